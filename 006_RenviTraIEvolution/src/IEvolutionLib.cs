/*
 * Declares the shared option types for the imaging library: enumerations that pick a shape,
 * filter, pen, language, measure unit or blend mode, plus two small value structs. Nothing here
 * holds state or runs logic; other code passes these values around and casts them to and from
 * integers. Where members have explicit numbers, those numbers fix the integer each name maps to.
 * Where they don't, numbering starts at 0 in declaration order, so inserting or reordering members
 * changes the stored integers.
 */
namespace RenviTra.IEvolution
{
	public enum IELabelPos
	{
		Begin = 0,
		End = 1
	}

	/// <summary>
	/// Numbered implicitly from System = 0 up to User = 26, so a new language added before User
	/// shifts User's value.
	/// </summary>
	public enum IELanguage
	{
		System,
		English,
		Italian,
		German,
		Spanish,
		French,
		Portuguese,
		Greek,
		Russian,
		Dutch,
		Swedish,
		Polish,
		Japanese,
		Czech,
		Finnish,
		Farsi,
		Chinese,
		ChineseTraditional,
		Danish,
		Turkish,
		Korean,
		Hungarian,
		Arabic,
		Serbian,
		Norwegian,
		Slovenian,
		User
	}

	public enum IELayerKind
	{
		Image = 0,
		Shape,
		Line,
		Polyline,
		Text,
		Angle
	}

	/// <summary>
	/// The order here is Top, Bottom, Center (0, 1, 2), unlike VertAlign below, where Center is 1
	/// and Bottom is 2. A direct integer cast between the two types would swap Center and Bottom.
	/// </summary>
	public enum IELayout
	{
		Top,
		Bottom,
		Center
	}

	public enum IELineEndShape
	{
		None = 0,
		Arrow,
		Circle,
		Diamond,
		Arrow2,
		ReverseArrow,
		Bar,
		Dot
	}

	public enum IEMagnifySource
	{
		BackgroundLayer,
		iemCanvas
	}

	public enum IEMagnifyStyle
	{
		Rectangle = 0,
		Ellipse = 1
	}

	public enum IEMeasureUnits
	{
		Pixels,
		Inches,
		Km,
		Meters,
		Centimeters,
		Millimeters,
		Microns,
		Nanometers,
		Feet,
		Yards,
		Miles
	}

	public enum IEObjectShape
	{
		None = 0,
		InArrow = 1,
		OutArrow = 2
	}

	/// <summary>
	/// Each style after None is a separate bit, so styles can be OR-ed together, for example
	/// Selectable | Visible = 9. Without a Flags attribute, ToString on such a combination prints
	/// the number rather than the names.
	/// </summary>
	public enum IEObjectStyles
	{
		None = 0,
		Selectable = 1,
		Moveable = 2,
		Sizeable = 4,
		Visible = 8
	}

	public enum IEObjectType
	{
		None = 0,
		Line = 1,
		Box = 2,
		Ellipse = 3,
		Arc = 4,
		Bitmap = 5,
		Text = 6,
		Ruler = 7,
		Polyline = 8,
		Angle = 9,
		Memo = 10,
		LineLabel = 11
	}

	/// <summary>
	/// Explicit values 0 through 15 cover sixteen pen modes, so a raw integer in that range maps to
	/// exactly one name.
	/// </summary>
	public enum IEPenModes
	{
		Black = 0,
		White = 1,
		Nop = 2,
		Not = 3,
		Copy = 4,
		NotCopy = 5,
		MergePenNot = 6,
		MaskPenNot = 7,
		MergeNotPen = 8,
		MaskNotPen = 9,
		Merge = 10,
		NotMerge = 11,
		Mask = 12,
		NotMask = 13,
		Xor = 14,
		NotXor = 15
	}

	public enum IEPenStyles
	{
		Solid,
		Dash,
		Dot,
		DashDot,
		DashDotDot,
		Clear,
		InsideFrame
	}

	/// <summary>
	/// Holds four corner points as separate int pairs; point n is (xn, yn), for n from 0 to 3.
	/// </summary>
	public struct IEQuadCoords
	{
		public int x0;
		public int y0;
		public int x1;
		public int y1;
		public int x2;
		public int y2;
		public int x3;
		public int y3;
	}

	public enum IERCenter
	{
		Object = 0,
		Image = 1
	}

	public enum IEResampleFilter
	{
		None = 0,
		Triangle = 1,
		Hermite = 2,
		Bell = 3,
		BSpline = 4,
		Lanczos3 = 5,
		Mitchell = 6,
		Nearest = 7,
		Linear = 8,
		FastLinear = 9,
		Bilinear = 10,
		Bicubic = 11,
		ProjectBW = 12,
		ProjectWB = 13,
		WICNearestNeighbor = 14,
		WICLinear = 15,
		WICCubic = 16,
		WICFant = 17
	}

	public enum IERulerType
	{
		Ruler,
		QuoteBegin,
		QuoteCenter,
		QuoteEnd
	}

	/// <summary>
	/// Both is 3, which equals Horizontal | Vertical. A bitwise test such as (value &amp;
	/// Horizontal) != 0 is therefore true for both Horizontal and Both.
	/// </summary>
	public enum IEScrollBars
	{
		None = 0,
		Horizontal = 1,
		Vertical = 2,
		Both = 3
	}

	public enum IEShape
	{
		Ellipse = 0,
		HalfEllipse = 1,
		QuarterEllipse = 2,
		EllipseSegment = 3,
		Rectangle = 4,
		RoundRect = 5,
		Triangle = 6,
		Corner = 7,
		Diamond = 8,
		Pentagon = 9,
		Hexagon = 10,
		Heptagon = 11,
		Octagon = 12,
		CustomShape = 13,
		Star5 = 14,
		Star6 = 15,
		CustomStar = 16,
		ArrowLeft = 17,
		ArrowRight = 18,
		ArrowUp = 19,
		ArrowDown = 20,
		ArrowLeftRight = 21,
		ArrowUpDown = 22,
		ArrowNW = 23,
		ArrowNE = 24,
		ArrowSW = 25,
		ArrowSE = 26,
		FatArrowLeft = 27,
		FatArrowRight = 28,
		FatArrowUp = 29,
		FatArrowDown = 30,
		ShootingArrowNW = 31,
		ShootingArrowNE = 32,
		ShootingArrowSW = 33,
		ShootingArrowSE = 34,
		LightningLeft = 35,
		LightningRight = 36,
		Explosion = 37,
		CustomExplosion = 38,
		Cross = 39,
		Heart = 40,
		DoubleHeart = 41,
		Cloud = 42,
		Moon = 43,
		SpeechBubbleLeftInShort = 44,
		SpeechBubbleLeftOutShort = 45,
		SpeechBubbleRightInShort = 46,
		SpeechBubbleRightOutShort = 47,
		SpeechBubbleLeftInLong = 48,
		SpeechBubbleLeftOutLong = 49,
		SpeechBubbleRightInLong = 50,
		SpeechBubbleRightOutLong = 51,
		ThoughtBubbleLeft = 52,
		ThoughtBubbleRight = 53,
		Shield = 54,
		Badge = 55,
		NamePlate = 56,
		Frame = 57,
		NarrowFrame = 58,
		FatFrame = 59,
		CircularFrame = 60,
		PinLeft = 61,
		PinRight = 62,
		Marker = 63,
		RainDrop = 64,
		Banner = 65,
		Female = 66,
		Male = 67,
		Music = 68,
		Power = 69,
		Smile = 70,
		Rainbow = 71,
		Candy = 72,
		Sun = 73,
		Brooch = 74,
		Cog = 75,
		Cog2 = 76,
		CustomCog = 77,
		Asterisk = 78,
		CustomAsterisk = 79,
		Clover = 80,
		Flower = 81,
		Flower2 = 82,
		CustomFlower = 83,
		Radiance = 84,
		CustomRadiance = 85,
		CustomRadiance2 = 86,
		Splat = 87,
		Crown = 88,
		Envelope = 89,
		HandPointLeft = 90,
		HandPointRight = 91,
		TagLeft = 92,
		TagRight = 93,
		TagUp = 94,
		TagDown = 95,
		Tag2Left = 96,
		Tag2Right = 97,
		Tag2Up = 98,
		Tag2Down = 99,
		ChevronLeft = 100,
		ChevronRight = 101,
		ChevronUp = 102,
		ChevronDown = 103,
		SimpleArrowLeft = 104,
		SimpleArrowRight = 105,
		SimpleArrowUp = 106,
		SimpleArrowDown = 107,
		SimpleArrowNW = 108,
		SimpleArrowNE = 109,
		SimpleArrowSW = 110,
		SimpleArrowSE = 111
	}

	/// <summary>
	/// Unknown is 0 and the type codes run 1 to 12 without gaps, so an integer code outside 0 to 12
	/// has no name here.
	/// </summary>
	public enum IETagType
	{
		Unknown = 0,
		Byte = 1,
		Ascii = 2,
		Short = 3,
		Long = 4,
		Rational = 5,
		SByte = 6,
		Undefined = 7,
		SShort = 8,
		SLong = 9,
		SRational = 10,
		Float = 11,
		Double = 12
	}

	public enum IETextAlign
	{
		LeftJustify,
		RightJustify,
		Center,
		Justify
	}

	public enum IETextCurveShape
	{
		None,
		Ellipse,
		Cosine,
		Vertical,
		Horizontal,
		Arc
	}

	public enum IETextFileFormat
	{
		Pascal,
		HEX,
		Base64,
		ASCIIArt
	}

	public enum IEThreshMode
	{
		Mean,
		Median,
		MeanMinMax
	}

	public enum IEWallPaperStyle
	{
		Normal,
		Stretch,
		Tile
	}

	/// <summary>
	/// Members are distinct powers of two and can be combined bitwise. All is its own bit (1), not
	/// the union of the format bits.
	/// </summary>
	public enum IOPages
	{
		All = 1,
		Auto = 2,
		JPEG = 4,
		TIFF = 8,
		GIF = 16,
		BMP = 32,
		PCX = 64,
		PNG = 128,
		TGA = 256,
		J2000 = 512,
	}

	/// <summary>
	/// MarkOuter takes the implicit value 2, so the two options occupy separate bits. A third
	/// implicit member would get 3, which overlaps both bits.
	/// </summary>
	public enum NavigatorOptions
	{
		MouseWheelZoom = 1,
		MarkOuter
	}

	/// <summary>
	/// Implicitly numbered 0 to 43; Luminosity2 sits last at 43, so adding members at the end
	/// leaves existing numbers unchanged.
	/// </summary>
	public enum RenderOperation
	{
		Normal,
		Add,
		Sub,
		Div,
		Mul,
		OR,
		AND,
		XOR,
		MAX,
		MIN,
		Average,
		Screen,
		Negation,
		Exclusion,
		Overlay,
		HardLight,
		SoftLight,
		XFader,
		ColorEdge,
		ColorBurn,
		InverseColorDodge,
		InverseColorBurn,
		SoftDodge,
		SoftBurn,
		Reflect,
		Glow,
		Freeze,
		Eat,
		Subtractive,
		Interpolation,
		Stamp,
		Red,
		Green,
		Blue,
		Hue,
		Saturation,
		Color,
		Luminosity,
		StereoBW,
		StereoColor,
		StereoColorDubois,
		StereoEven,
		StereoOdd,
		Luminosity2
	}

	/// <summary>
	/// Internal, so it is visible only inside this assembly; it returns an IERGB and a double
	/// together as one value.
	/// </summary>
	internal struct RetVal1
	{
		public IERGB rgb;
		public double value;
	}

	public enum UndoModeType
	{
		Separated,
		Shared
	}

	public enum UndoSource
	{
		Unknown,
		Image,
		Selection,
		Object,
		Layer,
		FullLayer,
		ObjectsAndLayers
	}

	public enum VertAlign
	{
		Top,
		Center,
		Bottom
	}
}
