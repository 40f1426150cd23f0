/*
 * Wraps a native dispensing-unit handle, exposing quantity and volume figures alongside the
 * PosologyUnit each is measured in, plus a list of ratio posology units. Every property calls
 * dorroro.dll again; the unit properties wrap a returned pointer in a new PosologyUnit or give
 * null for zero. Dispose releases the handle and clears _pointer, so the finalizer skips a second
 * release.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class UcdDispensingUnit : DalverexBean
    {
        [DllImport("dorroro.dll")]
		internal static extern IntPtr UcdDispensingUnit_getDispensingUnit (IntPtr instance);

        [DllImport("dorroro.dll")]
		internal static extern IntPtr UcdDispensingUnit_getPosologyUnits (IntPtr instance);

        [DllImport("dorroro.dll")]
		internal static extern float UcdDispensingUnit_getUcdItemQuantity (IntPtr instance);

        [DllImport("dorroro.dll")]
		internal static extern IntPtr UcdDispensingUnit_getUcdItemQuantityUnit (IntPtr instance);

        [DllImport("dorroro.dll")]
		internal static extern float UcdDispensingUnit_getUcdItemVolume (IntPtr instance);

        [DllImport("dorroro.dll")]
		internal static extern IntPtr UcdDispensingUnit_getUcdItemVolumeUnit (IntPtr instance);

        [DllImport("dorroro.dll")]
		internal static extern void UcdDispensingUnit_release (IntPtr list);

        internal UcdDispensingUnit(IntPtr pointer) : base(pointer) {}

        ~UcdDispensingUnit() {
            if(_pointer != IntPtr.Zero) UcdDispensingUnit_release(_pointer);
        }

        public void Dispose() {
            UcdDispensingUnit_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public PosologyUnit DispensingUnit { get {
                IntPtr p = UcdDispensingUnit_getDispensingUnit(_pointer);
                return (p != IntPtr.Zero ? new PosologyUnit(p) : null);
            } }

        /// <summary>
        /// Unlike the unit properties, this wraps the returned pointer without a zero test. It
        /// never yields null, and each read creates a new RatioPosologyUnitList.
        /// </summary>
        public RatioPosologyUnitList PosologyUnits { get { return new RatioPosologyUnitList(UcdDispensingUnit_getPosologyUnits(_pointer));} }

        public float UcdItemQuantity { get { return UcdDispensingUnit_getUcdItemQuantity(_pointer); } }

        public PosologyUnit UcdItemQuantityUnit { get {
                IntPtr p = UcdDispensingUnit_getUcdItemQuantityUnit(_pointer);
                return (p != IntPtr.Zero ? new PosologyUnit(p) : null);
            } }

        /// <summary>
        /// The volume figure and its unit come from separate native calls, so a null
        /// UcdItemVolumeUnit can sit beside any float volume.
        /// </summary>
        public float UcdItemVolume { get { return UcdDispensingUnit_getUcdItemVolume(_pointer); } }

        public PosologyUnit UcdItemVolumeUnit { get {
                IntPtr p = UcdDispensingUnit_getUcdItemVolumeUnit(_pointer);
                return (p != IntPtr.Zero ? new PosologyUnit(p) : null);
            } }
    }
}
