/*
 * Exposes the TWAIN scanning settings attached to one native view handle as managed properties.
 * Scalar settings use three numbered slot families on TImageEnViewContainer. Integer slots store
 * booleans as 1 or 0, double slots hold sizes and frame edges, and string slots are read into a
 * 256-byte buffer. Multi-valued settings are IEStringArray, IEDoubleList and IEIntList views.
 * These are built once in the constructor, each bound to the same handle with context 0 and its
 * own property number, and the list properties hand them out. Nothing is cached here, so every
 * read returns the current native value. The methods at the end pass whole operations to the same
 * handle, including defaults, copying, source selection, and settings load and save.
 */
using System;
using System.IO;

namespace RenviTra.IEvolution 
{
    public class TWainParams 
    {
        
        /// <summary>
        /// Paper-size codes. Several names share a value: TW_A4 and TW_A4LETTER are both 1,
        /// TW_ISOB3 and TW_B3 are both 12, and TW_JISB5 and TW_B5LETTER are both 2. A code read
        /// back therefore cannot tell these names apart.
        /// </summary>
        public static int TW_NONE = 0;
        public static int TW_A4LETTER = 1;
        public static int TW_B5LETTER = 2;
        public static int TW_USLETTER = 3;
        public static int TW_USLEGAL = 4;
        public static int TW_A5 = 5;
        public static int TW_B4 = 6;
        public static int TW_B6 = 7;
        public static int TW_USLEDGER = 9; 
        public static int TW_USEXECUTIVE = 10;
        public static int TW_A3 = 11;
        public static int TW_B3 = 12;
        public static int TW_A6 = 13;
        public static int TW_C4 = 14;
        public static int TW_C5 = 15;
        public static int TW_C6 = 16;
        public static int TW_4A0 = 17;
        public static int TW_2A0 = 18;
        public static int TW_A0 = 19;
        public static int TW_A1 = 20;
        public static int TW_A2 = 21;
        /// <summary>
        /// Static initializers run in textual order, so this reads TW_A4LETTER after it has been
        /// set to 1. Moving this line above TW_A4LETTER would leave TW_A4 as 0, and the same holds
        /// for TW_ISOB3, TW_ISOB4, TW_ISOB6 and TW_JISB5.
        /// </summary>
        public static int TW_A4 = TW_A4LETTER;
        public static int TW_A7 = 22;
        public static int TW_A8 = 23;
        public static int TW_A9 = 24;
        public static int TW_A10 = 25;
        public static int TW_ISOB0 = 26;
        public static int TW_ISOB1 = 27;
        public static int TW_ISOB2 = 28;
        public static int TW_ISOB3 = TW_B3;
        public static int TW_ISOB4 = TW_B4;
        public static int TW_ISOB5 = 29;
        public static int TW_ISOB6 = TW_B6;
        public static int TW_ISOB7 = 30;
        public static int TW_ISOB8 = 31;
        public static int TW_ISOB9 = 32;
        public static int TW_ISOB10 = 33;
        public static int TW_JISB0 = 34;
        public static int TW_JISB1 = 35;
        public static int TW_JISB2 = 36;
        public static int TW_JISB3 = 37;
        public static int TW_JISB4 = 38;
        public static int TW_JISB5 = TW_B5LETTER;
        public static int TW_JISB6 = 39;
        public static int TW_JISB7 = 40;
        public static int TW_JISB8 = 41;
        public static int TW_JISB9 = 42;
        public static int TW_JISB10 = 43;
        public static int TW_C0 = 44;
        public static int TW_C1 = 45;
        public static int TW_C2 = 46;
        public static int TW_C3 = 47;
        public static int TW_C7 = 48;
        public static int TW_C8 = 49;
        public static int TW_C9 = 50;
        public static int TW_C10 = 51;
        public static int TW_USSTATEMENT = 52;
        public static int TW_BUSINESSCARD = 53;


        /// <summary>
        /// Pixel-type codes, numbered 0 to 8 in the order listed.
        /// </summary>
        public static int TW_BlackWhite = 0;
        public static int TW_GrayScale = 1;
        public static int TW_RGB = 2;
        public static int TW_Palette = 3;
        public static int TW_CMY = 4;
        public static int TW_CMYK = 5;
        public static int TW_YUV = 6;
        public static int TW_YUVK = 7;
        public static int TW_CIEXYZ = 8;

        /// <summary>
        /// Rotation codes 0 to 3. The Rotation property below is a plain int and passes any value
        /// through, not only these.
        /// </summary>
        public static int TW_NoRotation = 0;
        public static int TW_Rotate90 = 1;
        public static int TW_Rotate180 = 2;
        public static int TW_Rotate270 = 3;

        /// <summary>
        /// Native view handle shared by every call and by all the list views below. This class
        /// never frees it, and FreeResources only hands it to TIETWainParamsFreeResources.
        /// </summary>
        private UInt64 hview;
        private IEStringArray sourceName;
        private IEDoubleList xresolution;
        private IEDoubleList yresolution;
        private IEDoubleList xscaling;
        private IEDoubleList yscaling;
        private IEDoubleList contrast;
        private IEDoubleList brightness;
        private IEIntList standardsize;
        private IEIntList orientation;
        private IEIntList pixeltype;
        private IEIntList bitdepth;

        internal TWainParams( UInt64 hView )
        {
            hview = hView;
            // Property numbers are counted per list kind. sourceName, xresolution and standardsize
            // all use property 0, but they go through the string, double and integer native
            // functions respectively.
            sourceName = new IEStringArray( hview, 0, 0 );
            xresolution = new IEDoubleList( hview, 0, 0 );
            yresolution = new IEDoubleList( hview, 0, 1 );
            xscaling = new IEDoubleList( hview, 0, 2 );
            yscaling = new IEDoubleList( hview, 0, 3 );
            contrast = new IEDoubleList( hview, 0, 4 );
            brightness = new IEDoubleList( hview, 0, 5 );
            standardsize = new IEIntList( hview, 0, 0 );
            orientation = new IEIntList( hview, 0, 1 );
            pixeltype = new IEIntList( hview, 0, 2 );
            bitdepth = new IEIntList( hview, 0, 3 );
        }

        public bool UseScannerDialog
        {
            get
            {
                // Any nonzero value in integer slot 0 reads as true, and the setter stores exactly
                // 1 or 0. Every boolean property in this class uses this same conversion.
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 0 ) != 0 ) return true;
                else return false
                    ;
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger( hview, 0, value ? 1 : 0 );
            }
        }

        public int ActiveSource
        {
            get
            {
                // Integer slot 1 holds the active source as a raw int. It is not checked against
                // Sources.Count here.
                return TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 1 );
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger( hview, 1, value ); 
            }
        }

        public bool FeederEnabled
        {
            get
            {
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 2 ) != 0 ) return true;
                else return false;
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger( hview, 2, value ? 1 : 0 );
            }
        }

        public bool FeederLoaded
        {
            get
            {
                // FeederLoaded, PaperDetectable, DuplexSupported and DeviceOnline have getters
                // only, so their slots can be read but not written from this class.
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 3 ) != 0 ) return true;
                else return false;
            }
        }

        public bool PaperDetectable
        {
            get
            {
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 4 ) != 0 ) return true;
                else return false;
            }
        }

        public bool ShowProgressIndicators
        {
            get
            {
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 5 ) != 0 ) return true;
                else return false;
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger( hview, 5, value ? 1 : 0 );
            }
        }

        public bool BufferedTransfer
        {
            get
            {
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 6 ) != 0 ) return true;
                else return false;
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger( hview, 6, value ? 1 : 0 );
            }
        }

        public bool DuplexEnabled
        {
            get
            {
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 7 ) != 0 ) return true;
                else return false;
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger( hview, 7, value ? 1 : 0 );
            }
        }

        public bool DuplexSupported
        {
            get
            {
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 8 ) != 0 ) return true;
                else return false;
            }
        }

        public bool UseAcquireFrameValues
        {
            get
            {
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 9 ) != 0 ) return true;
                else return false;
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger( hview, 9, value ? 1 : 0 );
            }
        }

        public int Threshold
        {
            get
            {
                // A plain integer slot, whereas AcquireParams exposes Threshold as a double.
                return TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 10 );
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger( hview, 10, value ); 
            }
        }

        public bool UseUndefinedImageSize
        {
            get
            {
                if ( TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 11 ) != 0 ) return true;
                else return false;
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger( hview, 11, value ? 1 : 0 );
            }
        }

        public double Gamma
        {
            get
            {
                // Double slots 0 to 2, holding Gamma, PhysicalHeight and PhysicalWidth, are
                // read-only. The frame edges in slots 3 to 6 can also be written.
                return TImageEnViewContainer.TIETWainParamsGetValDouble( hview, 0 );
            }
        }

        public double PhysicalHeight
        {
            get
            {
                return TImageEnViewContainer.TIETWainParamsGetValDouble( hview, 1 );
            }
        }

        public double PhysicalWidth
        {
            get
            {
                return TImageEnViewContainer.TIETWainParamsGetValDouble( hview, 2 );
            }
        }

        /// <summary>
        /// Each frame edge is written on its own, and nothing here checks the edges against each
        /// other or against the physical size.
        /// </summary>
        public double AcquireFrameLeft
        {
            get
            {
                return TImageEnViewContainer.TIETWainParamsGetValDouble( hview, 3 );
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValDouble( hview, 3, value );
            }
        }

        public double AcquireFrameTop
        {
            get
            {
                return TImageEnViewContainer.TIETWainParamsGetValDouble( hview, 4 );
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValDouble( hview, 4, value );
            }
        }

        public double AcquireFrameRight
        {
            get
            {
                return TImageEnViewContainer.TIETWainParamsGetValDouble( hview, 5 );
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValDouble( hview, 5, value );
            }
        }

        public double AcquireFrameBottom
        {
            get
            {
                return TImageEnViewContainer.TIETWainParamsGetValDouble( hview, 6 );
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValDouble( hview, 6, value );
            }
        }

        public string ApplicationVersionInfo
        {
            get
            {
                // A new 256-byte buffer is allocated on every read. The native call fills it, and
                // IEUtils.CreateStringFromByte converts it into the returned string.
                Byte[] array = new Byte[256];
                TImageEnViewContainer.TIETWainParamsGetValString(hview, 0, array);
                return IEUtils.CreateStringFromByte(array);
            }
            set
            {
                // The setter passes the managed string as is and does not use the 256-byte buffer
                // from the read path.
                TImageEnViewContainer.TIETWainParamsSetValString( hview, 0, value );
            }
        }

        public string ApplicationManufacturer
        {
            get
            {
                Byte[] array = new Byte[256];
                TImageEnViewContainer.TIETWainParamsGetValString(hview, 1, array);
                return IEUtils.CreateStringFromByte(array);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValString( hview, 1, value );
            }
        }

        public string ApplicationProductFamily
        {
            get
            {
                Byte[] array = new Byte[256];
                TImageEnViewContainer.TIETWainParamsGetValString(hview, 2, array);
                return IEUtils.CreateStringFromByte(array);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValString( hview, 2, value );
            }
        }

        public string ApplicationProductName
        {
            get
            {
                Byte[] array = new Byte[256];
                TImageEnViewContainer.TIETWainParamsGetValString(hview, 3, array);
                return IEUtils.CreateStringFromByte(array);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValString( hview, 3, value );
            }
        }

        public string LogFile
        {
            get
            {
                // Same buffer-and-convert read path as the application strings above, using string
                // slot 4.
                Byte[] array = new Byte[256];
                TImageEnViewContainer.TIETWainParamsGetValString(hview, 4, array);
                return IEUtils.CreateStringFromByte(array);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValString(hview, 4, value);
            }
        }

        public IEStringArray Sources
        {
            get
            {
                // Returns the view created in the constructor on every call. Because the view
                // reads through to native code, its contents and Count can change between calls
                // while the reference stays the same.
                return sourceName;
            }
        }

        public IEDoubleList XResolution
        {
            get
            {
                return xresolution;
            }
        }

        public IEDoubleList YResolution
        {
            get
            {
                return yresolution;
            }
        }

        public IEDoubleList XScaling
        {
            get
            {
                return xscaling;
            }
        }

        public IEDoubleList YScaling
        {
            get
            {
                return yscaling;
            }
        }

        public IEDoubleList Contrast
        {
            get
            {
                return contrast;
            }
        }

        public IEDoubleList Brightness
        {
            get
            {
                return brightness ;
            }
        }

        public IEIntList StandardSize
        {
            get
            {
                return standardsize;
            }
        }

        public IEIntList Orientation
        {
            get
            {
                return orientation;
            }
        }

        public IEIntList PixelType
        {
            get
            {
                return pixeltype;
            }
        }

        public IEIntList BitDepth
        {
            get
            {
                return bitdepth;
            }
        }

        public void SetToDefaultValues()
        {
            // One native call applies TIETWainParamsSetDefaultParams to this handle. The list
            // views need no refresh afterwards because they hold no data of their own.
            TImageEnViewContainer.TIETWainParamsSetDefaultParams( hview );
        }
        public void CopyTo(TWainParams dest) {
            // Only the two native handles are passed, so the whole copy happens on the native
            // side. A null dest throws NullReferenceException when dest.hview is read, before any
            // native call is made.
            TImageEnViewContainer.TIETWainParamsCopyTo(hview, dest.hview);
        }

        public void SelectSourceByName( string source )
        {
            // The name is handed to native code unchanged, and no result reports whether a
            // matching source was found.
            TImageEnViewContainer.TIETWainParamsSelectSourceByName( hview, source );
        }

        public int GetSystemDefaultSource()
        {
            // Returns the native default source as an int; the value is not written into
            // ActiveSource here.
            return TImageEnViewContainer.TIETWainParamsGetDefaultSource( hview );
        }

        public void CopyParametersToScanner()
        {
            // Property setters write individual slots, and this method makes a separate
            // TIETWainParamsUpdate call on the same handle. It returns nothing, so the caller gets
            // no success indication.
            TImageEnViewContainer.TIETWainParamsUpdate( hview );
        }

        public bool CopyParametersFromScanner()
        {
            // Returns the native result as a bool, unlike CopyParametersToScanner, which returns
            // nothing.
            return TImageEnViewContainer.TIETWainParamsGetFromScanner( hview );
        }

        // call this method when you want to free resources for good (ex: close the program)
        public void FreeResources()
        {
            // Only the handle is passed. This object and its list views keep the same handle
            // afterwards, and nothing here marks them as released.
            TImageEnViewContainer.TIETWainParamsFreeResources( hview );
        }

        public bool FileTransfer
        {
            get
            {
                // Integer slots 13 to 26 follow the same boolean and int patterns. Slot 12 is used
                // by no property in this class, and slot 23 (ShowSettingsOnly) appears after slot
                // 26 in the code.
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 13) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 13, (value)?(1):(0));
            }
        }


        public bool CompatibilityMode
        {
            get
            {
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 14) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 14, (value)?(1):(0));
            }
        }

        public bool AutoFeed
        {
            get
            {
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 15) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 15, (value)?(1):(0));
            }
        }

        public int Rotation
        {
            get
            {
                // A raw int, not an enum. The TW_NoRotation to TW_Rotate270 codes are 0 to 3, but
                // any integer is written as given.
                return (TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 16));
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 16, value);
            }
        }

        public bool UseMemoryHandle
        {
            get
            {
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 17) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 17, (value)?(1):(0));
            }
        }

        public bool AutoDeskew
        {
            get
            {
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 18) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 18, (value)?(1):(0));
            }
        }

        
        public bool AutoBorderDetection
        {
            get
            {
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 19) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 19, (value)?(1):(0));
            }
        }

        public bool AutoBright
        {
            get
            {
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 20) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 20, (value)?(1):(0));
            }
        }

        public bool AutoRotate
        {
            get
            {
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 21) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 21, (value)?(1):(0));
            }
        }

        public int AutoDiscardBlankPages
        {
            get
            {
                // Stored as an int rather than a boolean, so whatever integer the caller supplies
                // is written unchanged to slot 22.
                return (TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 22));
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 22, value);
            }
        }

        public int AcceptedImages
        {
            get
            {
                return (TImageEnViewContainer.TIETWainParamsGetValInteger( hview, 24));
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 24, value);
            }
        }


        public bool AutoScan
        {
            get
            {
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 25) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 25, (value)?(1):(0));
            }
        }

        public bool DeviceOnline
        {
            get
            {
                // DeviceOnline has no setter, so slot 26 is only read from this class.
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 26) != 0
                ) return(true); else
                    return(false);
            }
        }

        public bool ShowSettingsOnly
        {
            get
            {
                if (
                    TImageEnViewContainer.TIETWainParamsGetValInteger(hview, 23) != 0
                ) return(true); else
                    return(false);
            }
            set
            {
                TImageEnViewContainer.TIETWainParamsSetValInteger(hview, 23, (value)?(1):(0));
            }
        }

        public void SourceSettingsLoad( string fileName )
        {
            // Loading by file name calls the native entry point ending in 1, while the Stream
            // overload uses the one ending in 2.
            TImageEnViewContainer.TIETWainParamsSourceSettingsLoad1( hview, fileName );
        }

        public void SourceSettingsLoad( Stream stream )
        {
            // Wraps the .NET stream so that native code can work on it through
            // xstream.delphistream.
            TIEXStream xstream = new TIEXStream( stream );
            TImageEnViewContainer.TIETWainParamsSourceSettingsLoad2( hview, xstream.delphistream );
            // The wrapper is disposed right after the native call returns, so it exists only for
            // the span of that call.
            xstream.Dispose();
        }

        public void SourceSettingsSave( string fileName )
        {
            TImageEnViewContainer.TIETWainParamsSourceSettingsSave1( hview, fileName );
        }

        public void SourceSettingsSave( Stream stream )
        {
            TIEXStream xstream = new TIEXStream( stream );
            // Same wrap, call and dispose sequence as the Stream load, writing through the save
            // entry point ending in 2.
            TImageEnViewContainer.TIETWainParamsSourceSettingsSave2( hview, xstream.delphistream );
            xstream.Dispose();
        }

      }
}
