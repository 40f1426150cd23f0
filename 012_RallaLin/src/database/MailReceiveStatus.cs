namespace RallaLin.database
{
    /// <summary>
    /// Counters and last error from a mail fetch run, held in memory only; the class carries no
    /// table attribute.
    /// </summary>
    public class MailReceiveStatus
    {
        public string LastErrorMessage { get; set; }

        public int NbErrors { get; set; }

        public int NbNewMails { get; set; }
        public int NbSentMails { get; set; }

        /// <summary>
        /// Indique si une erreur de taille est survenu lors de l'envoi 
        /// </summary>
        public bool AlertApicryptV2Size { get; set; }
    }
}
