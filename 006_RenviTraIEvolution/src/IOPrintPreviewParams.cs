/*
 * Exposes print-preview settings held by a native object as typed .NET properties. Each property
 * reads and writes one numbered slot through the shared TIOPrintPreviewParamsGet and
 * TIOPrintPreviewParamsSet calls, which carry every value as a double. The getters and setters
 * convert that double to and from enums, integers and booleans. Slots 0 through 17 go one to each
 * property. Save and Load persist the whole set either to a file path or to a .NET stream wrapped
 * for the native side.
 */
using System;
using System.Drawing;

namespace RenviTra.IEvolution
{
    public class IOPrintPreviewParams
    {
        /// <summary>
        /// The numbers, not the names, are stored in slot 5, so renumbering a member changes what
        /// the native side receives.
        /// </summary>
        public enum IOSize : int
        {
            Normal = 0,
            FitToPage = 1,
            StretchToPage = 2,
            FillPage = 3,
            SpecifiedSize = 4,
            MultiplePages = 5
        }
        /// <summary>
        /// Nine anchor points read row by row: 0 to 2 along the top, 3 to 5 across the middle, 6 to
        /// 8 along the bottom. Stored in slot 4.
        /// </summary>
        public enum IOPosition : int
        {
            TopLeft = 0,
            Top = 1,
            TopRight = 2,
            Left = 3,
            Center = 4,
            Right = 5,
            BottomLeft = 6,
            Bottom = 7,
            BottomRight = 8
        }

        public enum IEThumbnailStyle : int
        {
            Flat = 0,
            SoftShadow = 1,
            Border = 2
        }

        /// <summary>
        /// Native handle shared by every property and by Save and Load; only the internal
        /// constructor sets it.
        /// </summary>
        private ulong hbase;

        internal IOPrintPreviewParams(ulong hBase)
        {
            hbase = hBase;
        }

        public double MarginTop
        {
            get
            {
                // Slots 0 to 3 hold the top, left, right and bottom margins, in that order.
                return TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 0);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 0, value);
            }
        }
        public double MarginLeft
        {
            get
            {
                return TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 1);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 1, value);
            }
        }
        public double MarginRight
        {
            get
            {
                return TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 2);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 2, value);
            }
        }
        public double MarginBottom
        {
            get
            {
                return TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 3);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 3, value);
            }
        }
        public IOPosition Position
        {
            get
            {
                // The stored double is narrowed to int before it becomes an enum. Example: Center
                // is written as 4.0, read back as 4 and cast to Center. A number with no matching
                // member still casts without error.
                return (IOPosition)(int)TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 4);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 4, (double)value);
            }
        }
        public IOSize Size
        {
            get
            {
                return (IOSize)(int)TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 5);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 5, (double)value);
            }
        }
        public double Width
        {
            get
            {
                return TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 6);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 6, value);
            }
        }
        public double Height
        {
            get
            {
                return TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 7);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 7, value);
            }
        }
        public double Gamma
        {
            get
            {
                return TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 8);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 8, value);
            }
        }
        public Int32 DlgWidth
        {
            get
            {
                // Casting a double to int truncates toward zero, so a stored 640.7 reads back as
                // 640. The setter widens the int to double implicitly.
                return (int)TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 9);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 9, value);
            }
        }
        public Int32 DlgHeight
        {
            get
            {
                return (int)TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 10);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 10, value);
            }
        }
        public bool PrintSelected
        {
            get
            {
                // Any non-zero stored value counts as true, while the setter only ever writes 1 or
                // 0.
                return !(TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 11) == 0);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 11, value ? 1 : 0);
            }
        }
        public bool PrintThumbnails
        {
            get
            {
                // Same 1/0 encoding as PrintSelected, written with != instead of a negated ==.
                return TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 12) != 0;
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 12, value ? 1 : 0);
            }
        }
        public Int32 ThumbnailColumns
        {
            get
            {
                // ThumbnailColumns and ThumbnailRows, in slots 13 and 14, use the same truncating
                // int conversion as DlgWidth.
                return (int)TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 13);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 13, value);
            }
        }
        public Int32 ThumbnailRows
        {
            get
            {
                return (int)TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 14);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 14, value);
            }
        }
        public double ThumbnailSpacing
        {
            get
            {
                return TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 15);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 15, value);
            }
        }
        public IEThumbnailStyle ThumbnailStyle
        {
            get
            {
                return (IEThumbnailStyle)(int)TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 16);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 16, (double)value);
            }
        }
        public bool ThumbnailShowText
        {
            get
            {
                return !(TImageEnViewContainer.TIOPrintPreviewParamsGet(hbase, 17) == 0);
            }
            set
            {
                TImageEnViewContainer.TIOPrintPreviewParamsSet(hbase, 17, value ? 1 : 0);
            }
        }
        public void Save(string fileName)
        {
            TImageEnViewContainer.TIOPrintPreviewParamsSaveToFile(hbase, fileName);
        }
        public void Save(System.IO.Stream stream)
        {
            // TIEXStream adapts the .NET stream so the native save can write through delphistream.
            // It is disposed once the native call returns.
            TIEXStream strstream = new TIEXStream(stream);
            TImageEnViewContainer.TIOPrintPreviewParamsSaveToStream(hbase, strstream.delphistream);
            strstream.Dispose();
        }
        public void Load(string fileName)
        {
            TImageEnViewContainer.TIOPrintPreviewParamsLoadFromFile(hbase, fileName);
        }
        public void Load(System.IO.Stream stream)
        {
            TIEXStream strstream = new TIEXStream(stream);
            // Same wrapping as the stream Save, here letting the native side read the settings
            // from the .NET stream.
            TImageEnViewContainer.TIOPrintPreviewParamsLoadFromStream(hbase, strstream.delphistream);
            strstream.Dispose();
        }
    }
}
