/*
 * Wraps a native record that pairs a pack with Lppr data, read through exported getters on
 * _pointer. Id and NbLppr are plain integers. Lppr and Pack build a new wrapper on every read and
 * return null when the native getter returns zero. Dispose releases the record and zeroes the
 * pointer so the finalizer skips it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PackageLpprCouple : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern void PackageLpprCouple_release(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern Int32 PackageLpprCouple_getId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageLpprCouple_getLppr(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern Int32 PackageLpprCouple_getNbLppr(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageLpprCouple_getPack(IntPtr instance);

        internal PackageLpprCouple(IntPtr pointer) : base(pointer)
        {
        }

        ~PackageLpprCouple()
        {
            if (_pointer != IntPtr.Zero)
            {
                PackageLpprCouple_release(_pointer);
            }
        }

        public new void Dispose()
        {
            PackageLpprCouple_release(this._pointer);
            // With the pointer at zero, the finalizer does not release the record again.
            this._pointer = IntPtr.Zero;
        }
        public Int32 Id
        {
            get
            {
                return PackageLpprCouple_getId(_pointer);
            }

        }
        public Lppr Lppr
        {
            get
            {
                // Every read builds a separate Lppr object around whatever pointer the getter
                // returns.
                IntPtr pointer = PackageLpprCouple_getLppr(_pointer);

                if (pointer != IntPtr.Zero)
                {
                    return new Lppr(pointer);
                }
                else
                {
                    return null;
                }
            }

        }
        public Int32 NbLppr
        {
            get
            {
                return PackageLpprCouple_getNbLppr(_pointer);
            }

        }
        public Pack Pack
        {
            get
            {
                // The returned Pack has its own finalizer, which calls Pack_release on this
                // pointer once that wrapper is collected. It is therefore released apart from the
                // couple.
                IntPtr pointer = PackageLpprCouple_getPack(_pointer);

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
