/*
 * Wraps a native record that pairs one pack with a list of Lppr compositions. Each property reads
 * through _pointer with its own exported getter. Pack returns null on a zero pointer, but the list
 * property always builds a wrapper. Dispose releases the record and zeroes the pointer, which the
 * finalizer checks.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PackageLpprListCoupleSimplified : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern void PackageLpprListCoupleSimplified_release(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageLpprListCoupleSimplified_getLppCompositionsList(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageLpprListCoupleSimplified_getPack(IntPtr instance);

        internal PackageLpprListCoupleSimplified(IntPtr pointer) : base(pointer)
        {
        }

        ~PackageLpprListCoupleSimplified()
        {
            if (_pointer != IntPtr.Zero)
            {
                PackageLpprListCoupleSimplified_release(_pointer);
            }
        }

        public new void Dispose()
        {
            PackageLpprListCoupleSimplified_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }
        public LpprCompositionsList LppCompositionsList
        {
            get
            {
                // Unlike Pack below, there is no zero check here. A zero pointer still yields a
                // LpprCompositionsList wrapping zero, and each read builds a new list wrapper.
                return new LpprCompositionsList(PackageLpprListCoupleSimplified_getLppCompositionsList(_pointer));
            }

        }
        public Pack Pack
        {
            get
            {
                IntPtr pointer = PackageLpprListCoupleSimplified_getPack(_pointer);

                if (pointer != IntPtr.Zero)
                {
                    return new Pack(pointer);
                }
                else
                {
                    return null;
                }
            }

        }
    }
}
