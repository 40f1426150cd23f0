/*
 * Presents a native message list as an AbstractDalverexList<Message>. The native get-item, count
 * and release entry points go to the base class, and each raw item pointer is wrapped in a new
 * Message.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class MessageList : AbstractDalverexList<Message>
    {

        [DllImport("dorroro.dll")]
        internal static extern nint MessageList_getItem(nint list, int index);

        [DllImport("dorroro.dll")]
        internal static extern Int32 MessageList_getCount(nint list);

        [DllImport("dorroro.dll")]
        internal static extern void MessageList_release(nint list);

        internal MessageList(nint pointer) : base(pointer, MessageList_getItem, MessageList_getCount, MessageList_release)
        {
        }

        internal override Message GetInstance(nint value)
        {
            return new Message(value);
        }
    }
}
