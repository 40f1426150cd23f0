/*
 * Exposes scanner and camera acquisition settings for one native acquisition object, identified by
 * a 64-bit handle. Every property getter and setter forwards straight to a TIEAcquireParams entry
 * point. No setting is cached on the managed side, so each read returns the native value at that
 * moment and each write takes effect there at once. Most read/write properties share one call
 * shape: the same native function is called with a false flag to read, or with a true flag and the
 * new value to write. Apart from the handle, the only managed state is the source list, which is
 * created once and filled by UpdateSources or by the first read of Sources while it is empty.
 */
using System;

namespace RenviTra.IEvolution
{
    public class AcquireParams
    {
        /// <summary>
        /// Native handle supplied by the creator and passed to every call. This class stores it but
        /// never releases it.
        /// </summary>
        private UInt64 handle;
        /// <summary>
        /// Created once in the constructor and kept for the object's lifetime. UpdateSources fills
        /// it through its own native handle instead of replacing the instance, so every read of
        /// Sources returns the same object.
        /// </summary>
        private IEStringList sources;

        /// <summary>
        /// Internal, so instances are created only by code in this assembly that already holds a
        /// native acquisition handle.
        /// </summary>
        internal AcquireParams(UInt64 handle_)
        {
            handle = handle_;
            sources = new IEStringList();
        }
        // Properties
        public bool Aborting
        {
            get
            {
                // A false second argument selects a read, and the native result is returned
                // unchanged. Every other read/write property below follows the same flag
                // convention.
                return TIEAcquireParams.TIEAcquireParamsAbortingGetSet(handle, false, false);
            }
            set
            {
                // With the flag set to true, the same entry point stores the value passed as the
                // third argument.
                TIEAcquireParams.TIEAcquireParamsAbortingGetSet(handle, true, value);
            }
        }

        public bool IsPixelTypeSupported(AcquirePixelType pixelType)
        {
            // The enum is sent as its declaration-order integer; for example, FullColor is sent as
            // 3.
            return TIEAcquireParams.TIEAcquireParamsIsPixelTypeSupported(handle, (int)pixelType);
        }

        public bool VisibleDialog
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsVisibleDialog(handle, false, false);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsVisibleDialog(handle, true, value);
            }
        }
        // fills the source list
        //  nameOnly: if true sources are deinfed by their names
        //  Twain: include TWAIN sources
        //  WIA: include WIA sources
        //  DCIM : include DIGITAL CAMERA SOURCES
        public void UpdateSources(bool nameOnly=false, bool Twain=true, bool WIA=true, bool DCIM=true)
        {
            // Builds a bit mask of source families: Twain adds 1, WIA adds 2 and DCIM adds 4. With
            // the defaults all three are set, giving 7. Twain with DCIM alone gives 5, and all
            // false gives 0.
            int sourcetype = 0;
            if (Twain) sourcetype = sourcetype+1;
            if (WIA) sourcetype  = sourcetype+2;
            if (DCIM) sourcetype = sourcetype + 4;

            // The native call writes the matching sources into the shared list through that list's
            // handle, and nameOnly is passed through unchanged.
            TIEAcquireParams.TIEAcquireParamsFillListWithSources(handle, sources.GetHandle(), sourcetype, nameOnly);
        }

        public IEStringList Sources
        {
            get
            {
                // Lazy fill: the first read while the list is empty queries every source family.
                // If the native side reports no sources, the list stays empty and every later read
                // repeats the query.
                if (sources.Count == 0)
                    UpdateSources(false, true, true, true);
                return (sources);
            }
        }

        public string SelectedSource
        {
            get
            {
                // The native side returns a pointer to a UTF-16 string that this getter must
                // release.
                IntPtr ptr = TIEAcquireParams.TIEAcquireParamsGetSelectedSource(handle);
                // The text is copied into a managed string before the pointer is freed on the next
                // line. Swapping the two steps would read memory that has already been released.
                string outt= System.Runtime.InteropServices.Marshal.PtrToStringUni(ptr);
                TImageEnViewContainer.IEFreeMem(ptr);
                return(outt);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsSetSelectedSource(handle, value);
            }
        }

        public bool AcquireFrameEnabled
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsAcquireFrameEnabled(handle, false, false);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsAcquireFrameEnabled(handle, true, value);
            }
        }

        public double AcquireFrameLeft
        {
            get
            {

                // The four frame edges are separate doubles, each read and written on its own.
                // Nothing here checks that left is below right or that top is below bottom.
                return TIEAcquireParams.TIEAcquireParamsAcquireFrameLeft(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsAcquireFrameLeft(handle, true, value);
            }
        }

        public double AcquireFrameTop
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsAcquireFrameTop(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsAcquireFrameTop(handle, true, value);
            }
        }

        public double AcquireFrameBottom
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsAcquireFrameBottom(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsAcquireFrameBottom(handle, true, value);
            }
        }

        public double AcquireFrameRight
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsAcquireFrameRight(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsAcquireFrameRight(handle, true, value);
            }
        }

        public bool AutoFeed
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsAutoFeed(handle, false, false);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsAutoFeed(handle, true, value);
            }
        }

        public int BitDepth
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsBitDepth(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsBitDepth(handle, true, value);
            }
        }

        public double Brightness
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsBrightness(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsBrightness(handle, true, value);
            }
        }

        public double Contrast
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsContrast(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsContrast(handle, true, value);
            }
        }

        public bool DuplexEnabled
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsDuplexEnabled(handle, false, false);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsDuplexEnabled(handle, true, value);
            }
        }

        /// <summary>
        /// Read-only, because the native call takes only the handle. FeederLoaded, PaperDetectable,
        /// PhysicalHeight and PhysicalWidth follow the same getter-only pattern.
        /// </summary>
        public bool DuplexSupported
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsDuplexSupported(handle);
            }
        }

        public bool FeederEnabled
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsFeederEnabled(handle, false, false);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsFeederEnabled(handle, true, value);
            }
        }

        public bool FeederLoaded
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsFeederLoaded(handle);
            }
        }

        public IEOrientation Orientation
        {
            get
            {
                // The native integer is cast straight to IEOrientation with no range check. A
                // value outside 0 to 3 becomes an unnamed enum value instead of raising an error.
                return (IEOrientation)TIEAcquireParams.TIEAcquireParamsOrientation(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsOrientation(handle, true, (int)value);
            }
        }

        public bool PaperDetectable
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsPaperDetectable(handle);
            }
        }

        public double PhysicalHeight
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsPhysicalHeight(handle);
            }
        }

        public double PhysicalWidth
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsPhysicalWidth(handle);
            }
        }

        public AcquirePixelType PixelType
        {
            get
            {
                // Same unchecked cast, so only native values 0 to 5 map to named pixel types.
                return (AcquirePixelType)TIEAcquireParams.TIEAcquireParamsPixelType(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsPixelType(handle, true, (int)value);
            }
        }

        public AcquireRotation Rotation
        {
            get
            {
                return (AcquireRotation)TIEAcquireParams.TIEAcquireParamsRotation(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsRotation(handle, true, (int)value);
            }
        }

        public double Threshold
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsThreshold(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsThreshold(handle, true, value);
            }
        }

        public double XResolution
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsXResolution(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsXResolution(handle, true, value);
            }
        }

        public double YResolution
        {
            get
            {
                return TIEAcquireParams.TIEAcquireParamsYResolution(handle, false, 0);
            }
            set
            {
                TIEAcquireParams.TIEAcquireParamsYResolution(handle, true, value);
            }
        }

        /// <summary>
        /// Member order fixes the integers exchanged with the native side, from Monochrome as 0
        /// through Other as 5. Inserting or reordering members changes what PixelType and
        /// IsPixelTypeSupported send, and how values read back are interpreted.
        /// </summary>
        public enum AcquirePixelType
        {
            Monochrome,
            GrayScale8Bit,
            GrayScale16Bit,
            FullColor,
            FullColor16,
            Other
        }

        /// <summary>
        /// None is 0 and CW270 is 3, and Rotation casts these to and from the native integer in
        /// that order.
        /// </summary>
        public enum AcquireRotation
        {
            None,
            CW90,
            CW180,
            CW270
        }

        /// <summary>
        /// Portrait is 0 and Rotate180 is 3, exchanged as plain integers by the Orientation
        /// property.
        /// </summary>
        public enum IEOrientation
        {
            Portrait,
            Landscape,
            Rotate90,
            Rotate180
        }

    }
}
