/*
 * Wraps two native types from the dorroro library: a physico-chemical interaction with an id and a
 * name, and a couple that joins a comment string to one such interaction. Each wrapper holds a
 * pointer, reads its values through P/Invoke on every access, and releases its native object once
 * through Dispose or its finalizer. PhysicoChemicalInteractionList exposes a native list of
 * interactions, creating one wrapper per item pointer. The couple's interaction getter returns
 * null when the library gives back a zero pointer.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Physico-chemical interactions
    /// </summary>
    public class PhysicoChemicalInteraction : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int PhysicoChemicalInteraction_getId(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PhysicoChemicalInteraction_getName(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PhysicoChemicalInteraction_release(System.IntPtr list);

        internal PhysicoChemicalInteraction(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PhysicoChemicalInteraction()
        {
            // Dispose leaves the pointer at zero, so this skips objects already released.
            if (_pointer != System.IntPtr.Zero)
            {
                PhysicoChemicalInteraction_release(_pointer);
            }
        }

        public void Dispose()
        {
            PhysicoChemicalInteraction_release(_pointer);
            // Without this reset the finalizer would release the same native object a second time.
            _pointer = System.IntPtr.Zero;
        }

        public int Id => PhysicoChemicalInteraction_getId(_pointer);

        /// <summary>
        /// Marshal.PtrToStringAnsi copies the null-terminated ANSI text into a managed string and
        /// returns null for a zero pointer.
        /// </summary>
        public string Name => Marshal.PtrToStringAnsi(PhysicoChemicalInteraction_getName(_pointer));
    }

    public class PhysicoChemicalInteractionList : AbstractDalverexList<PhysicoChemicalInteraction>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PhysicoChemicalInteractionList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PhysicoChemicalInteractionList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PhysicoChemicalInteractionList_release(System.IntPtr list);

        /// <summary>
        /// The base list receives this type's item, count and release exports as delegates.
        /// </summary>
        internal PhysicoChemicalInteractionList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PhysicoChemicalInteractionList_getItem), new GetCountDelegate(PhysicoChemicalInteractionList_getCount), new ReleaseDelegate(PhysicoChemicalInteractionList_release))
        {
        }

        internal override PhysicoChemicalInteraction GetInstance(System.IntPtr value) =>
            new PhysicoChemicalInteraction(value);
    }

    /// <summary>
    /// Physico-chemical interaction couple comment.
    /// </summary>
    public class PhysicoChemicalInteractionCommentCouple : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PhysicoChemicalInteractionCommentCouple_getComment(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern
            System.IntPtr PhysicoChemicalInteractionCommentCouple_getPhysicoChemicalInteraction(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PhysicoChemicalInteractionCommentCouple_release(System.IntPtr list);

        internal PhysicoChemicalInteractionCommentCouple(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PhysicoChemicalInteractionCommentCouple()
        {
            if (_pointer != System.IntPtr.Zero)
            {
                PhysicoChemicalInteractionCommentCouple_release(_pointer);
            }
        }

        public void Dispose()
        {
            PhysicoChemicalInteractionCommentCouple_release(_pointer);
            // Cleared so the finalizer's zero check skips a second release.
            _pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Comment on the physico-chemical interaction.
        /// </summary>
        public string Comment => Marshal.PtrToStringAnsi(PhysicoChemicalInteractionCommentCouple_getComment(_pointer));

        /// <summary>
        /// Null when the library returns a zero pointer, so callers must check before use.
        /// Otherwise a new wrapper is built on each read, and that wrapper releases the pointer
        /// when disposed or finalized.
        /// </summary>
        public PhysicoChemicalInteraction PhysicoChemicalInteraction
        {
            get
            {
                var p = PhysicoChemicalInteractionCommentCouple_getPhysicoChemicalInteraction(_pointer);
                if (p != System.IntPtr.Zero)
                {
                    return new PhysicoChemicalInteraction(p);
                }

                return null;
            }
        }
    }
}
