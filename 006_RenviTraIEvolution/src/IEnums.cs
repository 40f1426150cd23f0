namespace RenviTra.IEvolution
{
    /// <summary>
    /// Antialiasing method.
    /// </summary>
    public enum AntialiasMode
    {
        /// <summary>
        /// No antialiasing.
        /// </summary>
        None = 0,
        /// <summary>
        /// Fast antialiasing.
        /// </summary>
        Fast = 1,
        /// <summary>
        /// Bilinear antialiasing.
        /// </summary>
        Bilinear = 2,
        /// <summary>
        /// Bicubic antialiasing.
        /// </summary>
        Bicubic = 3
    };

    /// <summary>
    /// Planned to be used in future (no need to be set).
    /// </summary>
    public enum CropAlgorithm
    {
        /// <summary>
        /// Can work even with "skewed" document.
        /// </summary>
        SkewedDocument,
        /// <summary>
        /// Optimised for angled photos.
        /// </summary>
        AngledPhoto
    };

    /// <summary>
    /// Interlace image type.
    /// </summary>
    public enum DeinterlaceMode
    {
        /// <summary>
        /// A scanline is discarded.
        /// </summary>
        Discard,
        /// <summary>
        /// Poor
        /// </summary>
        IntelliMerge
    };

    /// <summary>
    /// File format
    /// </summary>
    public enum IEFileFormats
    {
        /// <summary>
        /// Internal format.
        /// </summary>
        Internal = -1,
        /// <summary>
        /// File format unspecified, see IOParamsHandler.UnspecifiedFormatHandling to see how this file format is handled.
        /// </summary>
        Unspecified = -1,
        /// <summary>
        /// Unknown file format.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Tagged Interchange File Format.
        /// </summary>
        TIFF = 1,
        /// <summary>
        /// Graphical Interchange File Format.
        /// </summary>
        GIF = 2,
        /// <summary>
        /// Joint Photografic Expert Group File Format.
        /// </summary>
        JPEG = 3,
        /// <summary>
        /// PC Paintbrush File Format.
        /// </summary>
        PCX = 4,
        /// <summary>
        /// Bitmap File Format.
        /// </summary>
        BMP = 5,
        /// <summary>
        /// Icon File Format.
        /// </summary>
        ICO = 6,
        /// <summary>
        /// Cursor File Format.
        /// </summary>
        CUR = 7,
        /// <summary>
        /// Portable Network Graphic File Format.
        /// </summary>
        PNG = 8,
        /// <summary>
        /// Windows MetaFile File Format
        /// </summary>
        WMF = 9,
        /// <summary>
        /// Windows Enhanced MetaFile File Format
        /// </summary>
        EMF = 10,
        /// <summary>
        /// Targa File Format.
        /// </summary>
        TGA = 11,
        /// <summary>
        /// Portable Pixel Map File Format.
        /// </summary>
        PXM = 12,
        /// <summary>
        /// JPEG 2000 / Jpeg2000 part 12 File Format
        /// </summary>
        JP2 = 13,
        /// <summary>
        /// JPEG 2000 Codestream File Format
        /// </summary>
        J2K = 14,
        /// <summary>
        /// Audio Video Interleave File Format
        /// </summary>
        AVI = 15,
        /// <summary>
        /// Wireless Bitmap File Format
        /// </summary>
        WBMP = 16,
        /// <summary>
        /// Post Script File Format.
        /// </summary>
        PS = 17,
        /// <summary>
        /// Portable Document File Format.
        /// </summary>
        PDF = 18,
        /// <summary>
        /// PaintBrush File Format.
        /// </summary>
        DCX = 19,
        /// <summary>
        /// Raw Data File Format.
        /// </summary>
        RAW = 20,
        /// <summary>
        /// Windows Bitmap Raw Data File Format.
        /// </summary>
        BMPRAW = 21,
        /// <summary>
        /// Windows Media Video File Format
        /// </summary>
        WMV = 22,
        /// <summary>
        /// Generic Video Format, instance of Moving Pictures Experts Group format.
        /// </summary>
        MPEG = 23,
        /// <summary>
        /// Adobe Photoshop File Format
        /// </summary>
        PSD = 24,
        /// <summary>
        /// Image Enterprise 1 and above Multipage File Format
        /// </summary>
        IEV = 25,
        /// <summary>
        /// Image Enterprise 2 Multilayer File Format
        /// </summary>
        LYR = 26,
        /// <summary>
        /// all recognized file types
        /// </summary>
        ALL = 27,
        /// <summary>
        /// Digital Imaging & Communication in Medicine Format
        /// </summary>
        DICOM = 28,
        /// <summary>
        /// Microsoft High Definition Format
        /// </summary>
        HDP = 29,
        /// <summary>
        /// Sun Raster graphic file Format
        /// </summary>
        RAS = 30,
        /// <summary>
        /// Scalable Vector Graphics
        /// </summary>
        SVG = 31,
        /// <summary>
        /// DirectDraw File Format
        /// </summary>
        DDS = 32,
        /// <summary>
        /// High Efficiency Image Format
        /// </summary>
        HEIF = 33,
        /// <summary>
        /// Web P format
        /// </summary>
        WEBP = 34,
        /// <summary>
        /// Windows Imaging Component supported formats
        /// </summary>
        WIC = 99,
        /// <summary>
        /// Other plugin formats for special purposes
        /// </summary>
        OtherDLLPlugIns = 4097,
        /// <summary>
        /// Plugin formats for special purposes
        /// </summary>
        MiscDLLPlugIns = 8192,
        /// <summary>
        /// User-defined formats, see IOParamsHandler
        /// </summary>
        USER = 10000,
        /// <summary>
        /// These values lie outside the documented ranges and are not in ascending order within the
        /// enum; the values themselves, not the member order, are what the engine reads.
        /// </summary>
        WPPDF = 8222,
        /// <summary>
        /// Casting an int from the engine to IEFileFormats gives -1 as Internal and as Unspecified
        /// alike, since both share that value.
        /// </summary>
        DXF = 9001
    };

    /// <summary>
    /// Used to construct an alignment
    /// </summary>
    public enum IEAlignment
    {
        /// <summary>
        /// Set Horizontal alignment to left.
        /// </summary>
        Left,
        /// <summary>
        /// Set Horizontal alignment to right.
        /// </summary>
        Right,
        /// <summary>
        /// Set Horizontal alignment to center.
        /// </summary>
        Center,
        /// <summary>
        /// Set to horizontal justify for the text. The last line is always aligned to left but you should rarely use a single line, Justify.
        /// </summary>
        Justify
    };

    /// <summary>
    /// Used to construct a font style.
    /// </summary>
    public enum IEFontStyle
    {
        /// <summary>
        /// Set to bold type.
        /// </summary>
        Bold = 1,
        /// <summary>
        /// Set to italic type.
        /// </summary>
        Italic = 2,
        /// <summary>
        /// Set to underlmine.
        /// </summary>
        Underline = 4,
        /// <summary>
        /// Set to strikeOut.
        /// </summary>
        StrikeOut = 8
    };

    /// <summary>
    /// Possible shapes for pointers, such as TImageEnView.MouseInteractFree.Pointers.Shape.
    /// </summary>
    public enum IEGripShape
    {
        /// <summary>
        /// A square
        /// </summary>
        Box,
        /// <summary>
        /// A circle
        /// </summary>
        Circle
    };

    /// <summary>
    /// Label border.
    /// </summary>
    public enum IELabelBorder
    {
        /// <summary>
        /// No border
        /// </summary>
        None = 1,

        /// <summary>
        /// Standard rectangle
        /// </summary>
        Rectangle = 2,

        /// <summary>
        /// Rounded rectangle
        /// </summary>
        RoundRect = 3,

        /// <summary>
        /// Ellipse
        /// </summary>
        Ellipse = 4
    };

    /// <summary>
    /// Used for image alignment.
    /// </summary>
    public enum HorizAlign
    {
        /// <summary>
        /// Place images at the left.
        /// </summary>
        Left,
        /// <summary>
        /// Center image, in a fixed position.
        /// </summary>
        Center,
        /// <summary>
        /// Place images at the right.
        /// </summary>
        Right
    };

    /// <summary>
    /// Mouse action done on a pixel which color satisfies the tolerance conditions.
    /// </summary>
    public enum IEChromaKeySelectionMode
    {
        /// <summary>
        /// Retains only the sample parts.
        /// </summary>
        Subject,
        /// <summary>
        /// Erase sample part.
        /// </summary>
        Background,
    };


    /// <summary>
    /// Stipple Brush.
    /// </summary>
    public enum IEBrushStyles
    {
        /// <summary>
        /// Create a solid-filled brush.
        /// </summary>
        Solid,        
        /// <summary>
        /// Create a hollow brush.
        /// </summary>
        Clear,        
        /// <summary>
        /// Create a horizontal-hatched brush.
        /// </summary>
        Horizontal,   
        /// <summary>
        /// Create a vertical-hatched brush.
        /// </summary>
        Vertical,     
        /// <summary>
        /// Create a 45-degree upward hatch left to right.
        /// </summary>
        FDiagonal,    
        /// <summary>
        /// Create a 45-degree downward hatch left to right.
        /// </summary>
        BDiagonal,    
        /// <summary>
        /// Create cross-hatched brush.
        /// </summary>
        Cross,        
        /// <summary>
        /// Create a 45-degree crosshatched brush.
        /// </summary>
        DiagCross     
    };


    /// <summary>
    /// Border style.
    /// </summary>
    public enum IEBorderStyle
    {
        /// <summary>
        /// No border.
        /// </summary>
        None,
        /// <summary>
        /// Flat border.
        /// </summary>
        Simple,
        /// <summary>
        /// 3D border.
        /// </summary>
        Ctl3D
    };

    /// <summary>
    /// Font quality
    /// </summary>
    public enum IEFontQuality
    {
        /// <summary>
        /// Antialias font quality
        /// </summary>
        Antialiased = 0,
        /// <summary>
        /// ClearType font quality
        /// </summary>
        ClearType = 1,
        /// <summary>
        /// ClearType Natural font quality
        /// </summary>
        ClearTypeNatural = 2,
        /// <summary>
        /// Standard font quality
        /// </summary>
        Default = 3,
        /// <summary>
        /// Draft font quality
        /// </summary>
        Draft = 4,
        /// <summary>
        /// NonAntialias font quality
        /// </summary>
        NonAntialiased = 5,
        /// <summary>
        /// Proof font quality
        /// </summary>
        Proof = 6
    }
}
