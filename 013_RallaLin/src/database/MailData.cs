/*
 * Defines mail lifecycle states and folder kinds; folder values start at 1, while status uses 0
 * for None.
 */
namespace RallaLin.database
{
    public enum MailStatus
    {
        None = 0,
        ToSend = 1,
        Sended = 2,
        Received = 3,
        Deleted = 4
    }

    public enum MailFolderType
    {
        Inbox = 1,
        Outbox = 2,
        Sended = 3,
        Trash = 4
    }

}
