/*
 * Wraps a native crop tool identified by a 64-bit handle and keeps no state of its own. Every
 * member forwards to a static function of TIECropToolInteraction and passes the handle, so each
 * getter reads the current value at the time of the call. Most settings use one function for both
 * reading and writing. A boolean argument picks the direction: false reads and true writes. The
 * five boolean options share a single function and are told apart by an integer index.
 */
using System;

namespace RenviTra.IEvolution {
    public class CropToolInteraction {
        /// <summary>
        /// Only the internal constructor assigns this, so code outside the assembly cannot wrap an
        /// arbitrary handle.
        /// </summary>
        private UInt64 handle = 0;
        internal CropToolInteraction(UInt64 handle_) {
            handle=handle_;
        }


        /// <summary>
        /// Rectangle is 0 and Perspective is 1, by position. Mode casts through int, so reordering
        /// these members changes the number the native side receives.
        /// </summary>
        public enum CropMode {
            /// <summary>Axis aligned rectangle crop</summary>
            Rectangle,
            /// <summary>Perspective crop</summary>
            Perspective
        }

        /// <summary>Crop mode</summary>
        public CropMode Mode {
            // With false, the call reads the value. The 0 only fills the value slot, and the
            // returned int is cast back to CropMode.
            get { return (CropMode)TIECropToolInteraction.TIECropToolInteractionGetSetMode(handle, false, 0); }
            // With true, the call writes the value. The setter discards whatever the call returns.
            set { TIECropToolInteraction.TIECropToolInteractionGetSetMode(handle, true, (int)value); }
        }


        // Methods 

        /// <summary>Crops the image</summary>
        public void Crop() {
            TIECropToolInteraction.TIECropToolInteractionCrop(handle);
        }

        /// <summary>Removes the crop rectangle</summary>
        public void Cancel() {
            TIECropToolInteraction.TIECropToolInteractionCancel(handle);
        }

        /// <summary>
        /// Like Crop and Cancel, this forwards only the handle, so any effect is decided on the
        /// native side.
        /// </summary>
        public void Refresh() {
            TIECropToolInteraction.TIECropToolInteractionRefresh(handle);
        }


        /// <summary>If false, the default cropping guides will not be drawn.</summary>
        public bool DrawGuides {
            get { return TIECropToolInteraction.TIECropToolInteractionDrawGuides(handle, false, false); }
            set { TIECropToolInteraction.TIECropToolInteractionDrawGuides(handle, true, value); }
        }

        /// <summary>Set to >0 to lock the aspect ratio (width / height)</summary>
        public double LockAspectRatio {
            // The ratio is width divided by height. For example, 16 / 9 gives about 1.78 to lock a
            // widescreen shape.
            get { return TIECropToolInteraction.TIECropToolInteractionLockAspectRatio(handle, false, 0); }
            set { TIECropToolInteraction.TIECropToolInteractionLockAspectRatio(handle, true, value); }
        }

        /// <summary>Set to >0 to lock the crop rectangle width</summary>
        public int LockWidth {
            get { return TIECropToolInteraction.TIECropToolInteractionLockWidth(handle, false, 0); }
            set { TIECropToolInteraction.TIECropToolInteractionLockWidth(handle, true, value); }
        }

        /// <summary>Set to >0 to lock the crop rectangle height</summary>
        public int LockHeight {
            get { return TIECropToolInteraction.TIECropToolInteractionLockHeight(handle, false, 0); }
            set { TIECropToolInteraction.TIECropToolInteractionLockHeight(handle, true, value); }
        }

        /// <summary>Returns or sets the antialiasing mode used for view</summary>
        public AntialiasMode AntialiasMode {
            // This is cast through int like Mode, so the native side sees the enum's numeric
            // value.
            get { return (AntialiasMode)TIECropToolInteraction.TIECropToolInteractionAntialiasMode(handle, false, 0); }
            set { TIECropToolInteraction.TIECropToolInteractionAntialiasMode(handle, true, (int)value); }
        }

        /// <summary>If false, the crop tool will be deselected.</summary>
        public bool Selected {
            get { return TIECropToolInteraction.TIECropToolInteractionSelected(handle, false, false); }
            set { TIECropToolInteraction.TIECropToolInteractionSelected(handle, true, value); }
        }



        /// <summary>
        /// Indexes 0 to 4 act as keys into the shared options function. Changing a number here
        /// would read or write a different option.
        /// </summary>
        public bool AllowResizing {
            get { return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 0, false); }
            set { TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 0, value); }
        }

        public bool AllowRotating {
            get { return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 1, false); }
            set { TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 1, value); }
        }

        public bool AllowMoving {
            get { return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 2, false); }
            set { TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 2, value); }
        }

        public bool SideGripsRespectLocks {
            get { return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 3, false); }
            set { TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 3, value); }
        }

        /// <summary>
        /// Index 4 is the last key used by this group.
        /// </summary>
        public bool SizeLocksAreMinimums {
            get { return TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, false, 4, false); }
            set { TIECropToolInteraction.TIECropToolInteractionOptionsGetSet(handle, true, 4, value); }
        }

    }
}
