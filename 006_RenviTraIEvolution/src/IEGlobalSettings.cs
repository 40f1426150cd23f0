using System;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Global settings of the ImageEn engine.
    /// </summary>
    public static class IEGlobalSettings
    {
        /// <summary>
        /// The path of the directory used by ImageEn to create temporary files.
        /// </summary>
        public static String DefTempPath
        {
            get
            {
                // Engine-allocated path, copied and then freed; the empty string is unused on get.
                IntPtr rptr = TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefTempPath(false, "");
                String str = System.Runtime.InteropServices.Marshal.PtrToStringUni(rptr);
                TImageEnViewContainer.IEFreeMem(rptr);
                return str;
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefTempPath(true, value);
            }
        }

        /// the language of ImageEn error messages and of standard dialogs.
        public static IELanguage MsgLanguage
        {
            get
            {
                // The native integer is cast to IELanguage without checking that it is a defined
                // member.
                return (IELanguage)TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsMsgLanguage(false, 0);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsMsgLanguage(true, (int)value);
            }
        }

        /// TRUE if ImageEn copies the image in an internal buffer and apply the color profile before show it (this feature requires 2 or 3 times more memory).
        public static bool ApplyColorProfileOnRendering
        {
            get
            {
                // Every bool setting here calls one native function with a get/set flag; on get,
                // the second argument is ignored.
                return TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsApplyColorProfileOnRendering(false, false);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsApplyColorProfileOnRendering(true, value);
            }
        }

        /// Enable/disable CMS (color correction) interface
        public static bool EnableCMS
        {
            get
            {
                return TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsEnableCMS(false, false);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsEnableCMS(true, value);
            }
        }

        /// Scale of the preview histogram: Linear -> frequency(value), Logarithmic -> log(frequency(value)+1)
        public static IEHistogramScale DefaultPreviewHistogramScale
        {
            get
            {
                // Enum settings go through the native side as ints; values must match the native
                // ordering given by the enum numbers.
                return (IEHistogramScale)TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefaultPreviewHistogramScale(false, 0);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefaultPreviewHistogramScale(true, (int)value);
            }
        }

        /// Always true; the value set is ignored.
        public static bool UseLibRaw
        {
            get
            {
                // The getter is fixed to true, and the setter discards the value without reaching
                // the engine.
                return true;
            }
            set
            {

            }
        }

        /// Manage how Maker Notes tags are readed and written.
        public static IEEXIFMakerNotesHandling EXIFMakerNotesHandling
        {
            get
            {
                // The cast relies on IEEXIFMakerNotesHandling matching the native numbering 0 to
                // 3.
                return (IEEXIFMakerNotesHandling)TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsEXIFMakerNotesHandling(false, 0);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsEXIFMakerNotesHandling(true, (int)value);
            }
        }

        /// TRUE if you want to draw visual effect also if timer is disabled, you can use this feature, however, DON'T USE IT DURING A SCROLL or A ZOOM because it slows down these actions!!!
        public static bool TransitionsDrawAlternative
        {
            get
            {
                return TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsTransitionsDrawAlternative(false, false);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsTransitionsDrawAlternative(true, value);
            }
        }


        /// Default filter for temporary images - process with no time, better quality
        public static IEResampleFilter DefaultPreviewsZoomFilter
        {
            get
            {
                return (IEResampleFilter)TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefaultPreviewsZoomFilter(false, 0);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefaultPreviewsZoomFilter(true, (int)value);
            }
        }

        /// Default filter for destination image - more time, better quality
        public static IEResampleFilter DefaultResampleFilter
        {
            get
            {
                return (IEResampleFilter)TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefaultResampleFilter(false, 0);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefaultResampleFilter(true, (int)value);
            }
        }

        /// Default antialiasing method used by Rotate and RotateFree functions
        public static AntialiasMode DefaultRotateAntiAlias
        {
            get
            {
                // The cast relies on AntialiasMode matching the native numbering 0 to 3.
                return (AntialiasMode)TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefaultRotateAntiAlias(false, 0);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsDefaultRotateAntiAlias(true, (int)value);
            }
        }

        /// Use standard buttons icons in common dialogs (Save, Cancel, etc).
        public static bool UseButtonGlyphsInDialogs
        {
            get
            {
                return TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsUseButtonGlyphsInDialogs(false, false);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsUseButtonGlyphsInDialogs(true, value);
            }
        }

        /// Forces ImageEn to release Source to inform of its completeness.
        public static bool ReleaseTwainResources
        {
            get
            {
                return TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsReleaseTwainResources(false, false);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsReleaseTwainResources(true, value);
            }
        }

        /// TRUE for cropping the same size as original buffer
        public static bool TwainCropBufferedTransferedImage
        {
            get
            {
                return TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsTwainCropBufferedTransferedImage(false, false);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsTwainCropBufferedTransferedImage(true, value);
            }
        }

        /// camera raw engine selection
        public enum IECameraRawEngine { 
            /// <summary>
            /// The explicit numbers are sent to the native engine, so members must not be
            /// renumbered.
            /// </summary>
            Auto=0, 
            Native = 1, 
            DLL = 2 ,
            WIC= 3,
            Legacy=4
        };

        /// how Maker Notes tags are handled
        public enum IEEXIFMakerNotesHandling
        {
            /// <summary>
            /// The explicit numbers cross to the native side by int cast.
            /// </summary>
            Discard = 0,
            DecodeOrDiscardRaw = 1,
            DecodeOrMaintainRaw = 2,
            DecodeAndSaveRaw = 3
        };

        /// histogram scale
        public enum IEHistogramScale
        {
            /// <summary>
            /// The values are passed to the engine as ints and must stay fixed.
            /// </summary>
            Linear = 0,
            LinearClipped = 1,
            Logarithmic = 2
        };

        /// camera raw engine selection
        public static IECameraRawEngine CameraRawEngine
        {
            get
            {
                // This property calls a native name with an underscore, unlike the other settings.
                return (IECameraRawEngine)TIEImageEnGlobalSettings.TIEImageEnGlobalSettings_CameraRawEngine(false, 0);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettings_CameraRawEngine(true, (int)value);
            }
        }

        /// automatically set data type (8/24 or 16/48) for raw images
        public static bool AutoSetBitDepth
        {
            get
            {
                return TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsAutoSetBitDepth(false, false);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsAutoSetBitDepth(true, value);
            }
        }

        /// TRUE if you want to use the Windows open/save dialogs; false for ImageEn internal dialogs
        public static bool UseWindowsOpenSaveDialogs
        {
            get
            {
                return TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsUseWindowsOpenSaveDialogs(false, false);
            }
            set
            {
                TIEImageEnGlobalSettings.TIEImageEnGlobalSettingsUseWindowsOpenSaveDialogs(true, value);
            }
        }
    }
}
