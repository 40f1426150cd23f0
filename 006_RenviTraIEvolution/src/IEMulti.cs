using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// IEMulti is a control where images may resemble a gallery.
    /// </summary>
    /// <remarks>
    /// Specify maximum thumbnail size with    IEMulti1.ThumbWidth and IEMulti1.ThumbHeight properties. <BR>
    /// Specify the style (flat, raised, sloped, etc) of thumbnails with IEMulti1.Style property.<BR>
    /// IEMulti1.ImageMode property specifies how images are handled.<BR>
    /// IEMulti1.DisplayMode property specifies how images are showed.<BR>
    /// If IEMulti1.EnableResamplingOnMinor is false, the thumbnail is resampled only if    IEMulti1.ThumbWidth and IEMulti1.ThumbHeight are less than source image dimensions. Otherwise the thumbnail is always resampled to fit    IEMulti1.ThumbWidth and IEMulti1.ThumbHeight valueas.<BR>
    /// Specify how many images will be showed on one row with IEMulti1.GridWidth property. If you specify -1 the gallery automatically calculate the number of images to fit its width.<BR>
    /// Specify vertical and horizontal distance of images with IEMulti1.HorizBorder and IEMulti1.VertBorder properties.<BR>
    /// Specify what text will appear near images with IEMulti1.SetTextFont (see related paragraphs).<BR>
    /// IMPORTANT! You can add a new image with IEMulti1.ImageList.Add method. You may also remove images, load new images using function provided by IEImageList object.
    /// </remarks>
    public class IEMulti : System.Windows.Forms.Control
    {

        /// <summary>
        /// This enum is used in DisplayMode property and specifies how the images are showed
        /// </summary>
        public enum DisplayModeType { Grid = 0, Single = 1 }
        /// <summary>
        /// This enum is used in ImageMode property and specifies how the images are stored
        /// </summary>
        public enum ImageModeType { Full = 0, Thumbnail = 1, FastThumb = 2 }
        /// <summary>
        /// This enum is used in SelectSeek function and specifies the direction of an image scroll
        /// </summary>
        public enum SelectSeekType
        {
            /// <summary>
            /// These values are passed to the engine as integers in SelectSeek, so they must not be
            /// renumbered.
            /// </summary>
            Left = 0, Right = 1, Up = 2, Down = 3, First = 4,
            Last = 5, PagDown = 6, PagUp = 7
        }
        /// <summary>
        /// This enum is used in Style and defines the style of thumbnails
        /// <BR>IEMTSFlat, IEMTSACD, IEMTSFlatWide (see also StyleType constants)
        /// </summary>
        public enum StyleType { Flat = 0, ACD = 1, FlatAndWide = 2 }
        /// <summary>
        /// This enum is used in <a href="IEMulti_TransitionEffect.html">Transition</a> Effect. 
        /// </summary>
        public enum Transition { None = 0, CrossDissolve = 1, FadeOut = 2, FadeIn = 3, FadeOutIn = 4, LeftRight1 = 5, LeftRight2 = 6, RightLeft1 = 7, RightLeft2 = 8, UpDown1 = 9, UpDown2 = 10, DownUp1 = 11, DownUp2 = 12, FromUpLeft = 13, FromUpRight = 14, FromBottomLeft = 15, FromBottomRight = 16, MoveLeftRight1 = 17, MoveLeftRight2 = 18, MoveRightLeft1 = 19, MoveRightLeft2 = 20, MoveUpDown1 = 21, MoveUpDown2 = 22, MoveDownUp1 = 23, MoveDownUp2 = 24, RandomPoints = 25, RandomBoxes = 26, Center1 = 27, Center2 = 28, CenterZoom1 = 29, CenterZoom2 = 30, ExpandFromLeft = 31, ExpandFromRight = 32, ExpandFromTop = 33, ExpandFromBottom = 34, ExpandFromTopLeft = 35, ExpandFromTopRight = 36, ExpandFromBottomLeft = 37, ExpandFromBottomRight = 38, ExpandInFromLeft = 39, ExpandInFromRight = 40, ExpandInFromTop = 41, ExpandInFromBottom = 42, ExpandInToVerticalCenter = 43, ExpandInToHorizon = 44, ExpandInFromSides = 45, ExpandInFromTopAndBottom = 46, ExpandOutFromHorizon = 47, ExpandOutFromVerticalCenter = 48, WipeFromTopLeft = 49, WipeFromTopRight = 50, WipeFromBottomLeft = 51, WipeFromBottomRight = 52, WipeFromHorizon = 53, WipeInFromSides = 54, WipeOutFromVerticalCenter = 55, BuildUpFromLeft = 56, BuildUpFromRight = 57, BuildUpFromTop = 58, BuildUpFromBottom = 59, UnrollFromLeft = 60, UnrollFromRight = 61, UnrollFromTop = 62, UnrollFromBottom = 63, SlideInFromLeft = 64, SlideInFromRight = 65, SlideInFromTop = 66, SlideInFromBottom = 67, SlideInFromTopAndBottom = 68, ShrinkToTopLeft = 69, ShrinkToTopRight = 70, ShrinkToBottomLeft = 71, ShrinkToBottomRight = 72, ShrinkToCenter = 73, QuartersWipeInToCenter = 74, QuartersExpandToCenter = 75, QuartersSlideInToCenter = 76, CurvedWipeFromLeft = 77, CurvedWipeFromRight = 78, CurvedWipeFromTop = 79, CurvedWipeFromBottom = 80, BarsInFromLeft = 81, BarsInFromRight = 82, BarsFromTop = 83, BarsFromBottom = 84, BarsLeftThenRight = 85, BarsRightThenLeft = 86, BarsTopThenBottom = 87, BarsBottomThenTop = 88, BarsFrombothSides = 89, BarsFromTopAndBottom = 90, ShreddedFromLeft = 91, ShreddedFromRight = 92, ShreddedFromTop = 93, ShreddedFromBottom = 94, ShreddedFromTopAndLeft = 95, ShreddedFromTopAndRight = 96, ShreddedFromBottomAndLeft = 97, ShreddedFromBottomAndRight = 98, ShreddedFromHorizonAndLeft = 99, ShreddedFromHorizonAndRight = 100, ShreddedFromTopAndVerticalCenter = 101, ShreddedFromBottomAndVerticalCenter = 102, ShreddedToCenter = 103, ShreddedFromCenter = 104, ShreddedInToHorizon = 105, ShreddedInToVerticalCenter = 106, ShreddedOutFromHorizon = 107, ShreddedOutFromVerticalCenter = 108, RectangularShred = 109, TriangularShredToTopLeft = 110, CurvedWipeFromTopLeft = 111, CurvedWipeFromTopRight = 112, CurvedWipeFromBottomLeft = 113, CurvedWipeFromBottomRight = 114, CircularWipeFromCenter = 115, CircularWipeToCenter = 116, CrisscrossWipeFromTopLeft = 117, CrisscrossWipeFromTopRight = 118, CrisscrossWipeFromBottomLeft = 119, CrisscrossWipeFromBottomRight = 120, CrisscrossWipeBounceFromTopLeft = 121, CrisscrossWipeBounceFromTopRight = 122, CrisscrossWipeBounceFromBottomLeft = 123, CrisscrossWipeBounceFromBottomRight = 124, CrisscrossWipeFromLeftRightAndTop = 125, CrisscrossWipeFromLeftRightAndBottom = 126, CrisscrossWipeFromLeftTopAndBottom = 127, CrisscrossWipeFromTopLeftRightAndBottom = 128, CrisscrossWipeFromRightTopAndBottom = 129, CrisscrossWipeFromBottomLeftTopRight = 130, WipeDiagonalFromTopLeft = 131, WipeDiagonalFromTopRight = 132, WipeDiagonalFromBottomLeft = 133, WipeDiagonalFromBottomRight = 134, DiagonalSweepClockwise = 135, DiagonalSweepCounterClockwise = 136, SweepClockwise = 137, SweepCounterClockwise = 138, StarburstClockwiseFromCenter = 139, RotationalRectangle = 140, RotationalStar = 141, SpeckledWipeFromLeft = 142, SpeckledWipeFromRight = 143, SpeckledWipeFromTop = 144, SpeckledWipeFromBottom = 145, PushLeftAndSlideOut = 146, PushRightAndSlideOut = 147, PushUpAndSlideOut = 148, PushDownAndSlideOut = 149, PushAndSqueezeLeft = 150, PushAndSqueezeRight = 151, PushAndSqueezeUp = 152, PushAndSqueezeDown = 153, HorizontalBlinds = 154, VerticalBlinds = 155, UnevenBlindsFromLeft = 156, UnevenBlindsFromRight = 157, UnevenBlindsFromTop = 158, UnevenBlindsFromBottom = 159, RectanglesFromTheLeft = 160, RectanglesFromTheRight = 161, RectanglesFromTheTop = 162, RectanglesFromTheBottom = 163 }

        /// <summary>
        /// This enum is used in <a href="IEMulti_WallPaperStyle.html">WallPaperStyle</a> property
        /// </summary>
        public enum WallPaperStyleType { Normal = 0, Stretch = 1, Tile = 2 }
        /// <summary>
        /// This enum is used when setting a <a href="IEMulti_SetTextFont.html">text</a> font
        /// </summary>
        public enum TextFontPos { Top = 0, Bottom = 1, Info = 2 }
        /// <summary>
        /// This enum is used in TruncSide property.
        /// </summary>
        public enum TruncSideMode { Left = 0, Right = 1 }

        /// <summary>
        /// A wrapper class for softshadow property
        /// </summary>
        public class SoftShadowProp {
            /// <summary>
            /// This is a copy of the owning control's native handle, taken when the wrapper is
            /// created.
            /// </summary>
            private UInt64 hmulti;
            internal SoftShadowProp(UInt64 in_hmulti)
            {
                hmulti = in_hmulti;
            }
            public bool Enabled {
                // Synchronized locks on this SoftShadowProp instance for the length of the call,
                // so only one thread at a time reads or writes the shadow settings through it.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                get { return TImageEnMultiContainer.TImageEnMultiGetSoftShadowEnabled(hmulti); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetSoftShadowEnabled(hmulti, value); }
            }
            public double Radius {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                get { return TImageEnMultiContainer.TImageEnMultiGetSoftShadowRadius(hmulti); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetSoftShadowRadius(hmulti, value); }
            }
            public int OffsetX {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                get { return TImageEnMultiContainer.TImageEnMultiGetSoftShadowOffsetX(hmulti); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetSoftShadowOffsetX(hmulti, value); }
            }
            public int OffsetY {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                get { return TImageEnMultiContainer.TImageEnMultiGetSoftShadowOffsetY(hmulti); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetSoftShadowOffsetY(hmulti, value); }
            }
        }

        UInt64 hmulti;

        /// <summary>
        /// Each delegate is stored in a field so it stays reachable while the native engine holds a
        /// pointer to it. A delegate referenced only by native code could be collected, and the
        /// engine would then call into freed memory.
        /// </summary>
        private TImageEnMultiContainer.OnProgressCallBack onProgressCallBack;
        private TImageEnMultiContainer.OnImageSelectCallBack onImageSelectCallBack;
        private TImageEnMultiContainer.OnClickCallBack onClickCallBack;
        private TImageEnMultiContainer.OnDblClickCallBack onDblClickCallBack;
        private TImageEnMultiContainer.OnImageIDRequestCallBack onImageIDRequestCallBack;
        private TImageEnMultiContainer.OnImageAtPosQueryCallBack onImageAtPosQueryCallBack;
        private TImageEnMultiContainer.OnViewChangeCallBack onViewChangeCallBack;
        private TImageEnMultiContainer.OnAcquireBitmapCallBack onAcquireBitmapCallBack;
        private TImageEnMultiContainer.OnMouseCallBack onMouseDownCallBack;
        private TImageEnMultiContainer.OnMouseCallBack onMouseUpCallBack;
        private TImageEnMultiContainer.OnImageDrawCallBack onImageDrawCallBack;
        private TImageEnMultiContainer.OnAfterAcquireBitmapCallBack onAfterAcquireBitmapCallBack;
        private TImageEnMultiContainer.OnFinishWorkCallBack onFinishWorkCallBack;

        IEImageList imagelist;

        SoftShadowProp softshadow;

        private Hashtable eventTable = new Hashtable();

        /// <summary>
        /// IEMulti constructor
        /// </summary>
        public IEMulti()
        {
            // The native core's version number must match the one this wrapper was built against.
            // On a mismatch the code shows a message but still goes on to create the control.
            if (TImageEnViewContainer.IEGetVNumber() != 10050)
            {
                System.Windows.Forms.MessageBox.Show("iecore.dll (" + TImageEnViewContainer.IEGetVNumber() + ") and IEvolution2.dll (" + 10050 + ") versions mismatch!");
            }

            // Reading this.Handle forces the window handle to exist, so the native container is
            // created as a child of this control's window.
            hmulti = TImageEnMultiContainer.TImageEnMultiContainerCreate(this.Handle);
            // The image list and the soft shadow wrapper hold a copy of the same native handle as
            // the control, so both act on the same native gallery.
            imagelist = new IEImageList(hmulti);
            softshadow = new SoftShadowProp(hmulti);

            // No animation is attached at first. The Animation setter is the only place that hands
            // one to the engine.
            animation = null;

            // The callback delegates are built once here and reused. The event accessors below
            // only register or clear these same instances with the engine, and never create new
            // ones.
            onProgressCallBack = new TImageEnMultiContainer.OnProgressCallBack(OnProgressFunction);
            onImageSelectCallBack = new TImageEnMultiContainer.OnImageSelectCallBack(OnImageSelectFunction);
            onClickCallBack = new TImageEnMultiContainer.OnClickCallBack(OnClickFunction);
            onDblClickCallBack = new TImageEnMultiContainer.OnDblClickCallBack(OnDblClickFunction);
            onImageIDRequestCallBack = new TImageEnMultiContainer.OnImageIDRequestCallBack(OnImageIDRequestFunction);
            onImageAtPosQueryCallBack = new TImageEnMultiContainer.OnImageAtPosQueryCallBack(OnImageAtPosQueryFunction);
            onViewChangeCallBack = new TImageEnMultiContainer.OnViewChangeCallBack(this.OnViewChangeFunction);
            onAcquireBitmapCallBack = new TImageEnMultiContainer.OnAcquireBitmapCallBack(OnAcquireBitmapFunction);
            onMouseDownCallBack = new TImageEnMultiContainer.OnMouseCallBack(this.OnMouseDownFunction);
            onMouseUpCallBack = new TImageEnMultiContainer.OnMouseCallBack(this.OnMouseUpFunction);
            onImageDrawCallBack = new TImageEnMultiContainer.OnImageDrawCallBack(this.OnImageDrawFunction);
            onAfterAcquireBitmapCallBack = new TImageEnMultiContainer.OnAfterAcquireBitmapCallBack(this.OnAfterAcquireBitmapFunction);
            onFinishWorkCallBack = new TImageEnMultiContainer.OnFinishWorkCallBack(OnFinishWorkFunction);

            // -1 lets the gallery work out how many images fit on one row from its current width.
            GridWidth = -1;

            // With AllPaintingInWmPaint and UserPaint set, Windows Forms does not erase or paint
            // the background on its own, and the native engine draws the whole area. Selectable
            // allows the control to receive focus.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.UserPaint, true);
            // This goes through the RightToLeft override below, which always stores No.
            RightToLeft = System.Windows.Forms.RightToLeft.No;
        }

        private void CleanUp()
        {
            // The zero check makes CleanUp safe to call more than once. The native container is
            // destroyed only once, and hmulti is then set to 0.
            if (hmulti != 0)
            {
                TImageEnMultiContainer.TImageEnMultiContainerDestroy(hmulti);
                hmulti = 0;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when disposing is true. The native container is
            // not destroyed from a finalizer path.
            base.Dispose(disposing);
            if (disposing)
                CleanUp();
        }


        /// <summary>
        /// OnCreateHandle override
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();

            // When Windows Forms recreates the window, the native container is still attached to
            // the old handle. It is moved to the new one here. On the first creation the
            // constructor already passed the handle.
            if (this.RecreatingHandle && hmulti != 0)
                TImageEnMultiContainer.TImageEnMViewResetParent(hmulti, this.Handle);
        }

        /// <summary>
        /// OnResize override
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // The native view always fills the whole control from its top-left corner. For
            // example, a 300x200 control gives bounds 0,0,300,200.
            TImageEnMultiContainer.TImageEnMultiSetBounds(hmulti, 0, 0, this.Size.Width, this.Size.Height);
        }

        /// <summary>
        /// OnIsInputKey override
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            // Returning true makes the control receive these navigation keys instead of the form
            // handling them; other keys, such as Tab, are left to the form.
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down || key == Keys.PageDown || key == Keys.PageUp || key == Keys.Home || key == Keys.End || base.IsInputKey(keyData);
        }

        [Browsable(false)]
        /// <summary>
        /// hide inherited BackgroundImage property from property browser (see also WallPaper property)
        /// </summary>
        public override System.Drawing.Image BackgroundImage {
            // Only a getter is overridden, so the property browser hides it while the inherited
            // setter still works.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.BackgroundImage; }
        }
        [Browsable(false)]
        /// <summary>
        /// hide inherited Text property from property browser
        /// </summary>
        public override string Text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.Text; }
        }
        [Browsable(false)]
        /// <summary>
        /// hide inherited Font property from property browser (see also TopTextFont, BottomTextFont and InfoTextFont properties)
        /// </summary>
        public override Font Font
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.Font; }
        }
        [Browsable(false)]
        /// <summary>
        /// hide inherited ForeColor
        /// </summary>
        public override Color ForeColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.ForeColor; }
        }
        /// <summary>
        /// RightToLeft is always set to No, whatever value is specified
        /// </summary>
        override public RightToLeft RightToLeft
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.RightToLeft; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Whatever value is passed in is replaced with No before it is stored, so the
                // control always lays out left to right.
                value = RightToLeft.No;
                base.RightToLeft = value;
            }
        }

        /// <summary>
        /// Hides inherited event handler from Event Browser 
        /// </summary>
        [Browsable(false)]
        public new event EventHandler MouseEnter { add { } remove { } }
        /// <summary>
        /// Hides inherited event handler from Event Browser 
        /// </summary>
        [Browsable(false)]
        public new event EventHandler MouseHover { add { } remove { } }
        /// <summary>
        /// Hides inherited event handler from Event Browser 
        /// </summary>
        [Browsable(false)]
        public new event EventHandler MouseLeave { add { } remove { } }
        /// <summary>
        /// Hides inherited event handler from Event Browser 
        /// </summary>
        [Browsable(false)]
        public new event EventHandler Enter { add { } remove { } }
        /// <summary>
        /// Hides inherited event handler from Event Browser 
        /// </summary>
        [Browsable(false)]
        public new event EventHandler Leave { add { } remove { } }
        /// <summary>
        /// Hides inherited event handler from Event Browser 
        /// </summary>
        [Browsable(false)]
        public new event EventHandler DoubleClick { add { } remove { } }


        /// <summary>
        /// ImageList contains the images to be showed by the gallery. Use Add member function to add an image.
        /// <para> ImageList is the working image of each item of the gallery, so changes are made only in that image.</para>
        /// </summary>
        [Browsable(false)]
        public IEImageList ImageList { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return imagelist; } }
        /// <summary>
        /// BackColor of the image gallery. it is the same of the control.
        /// </summary>
        public override Color BackColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return base.BackColor; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                base.BackColor = value;
                // The base property is set first so that Windows Forms and the native engine hold
                // the same background colour.
                TImageEnMultiContainer.TImageEnMultiSetBackground(hmulti, new IERGB(value));
            }
        }

        /// <summary>
        /// Specifies whether the component includes horizontal and vertical scroll bars
        /// </summary>
        [Category("Display"),
    Description("Specifies whether the component includes horizontal and vertical scroll bars"),
    Browsable(true),
    DefaultValue(IEScrollBars.Both)]
        public IEScrollBars ScrollBars
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return (IEScrollBars)(TImageEnMultiContainer.TImageEnMultiGetScrollBars(hmulti)); }
            // The enum is passed as an integer, so IEScrollBars values must match the engine's
            // numbering.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetScrollBars(hmulti, (int)value); }
        }

        /// <summary>
        /// When this property is True the scroll bars specified in ScrollBars property will be always visible, even if this is not necessary.
        /// </summary>
        [Category("Display"),
    Description("When this property is True the scroll bars specified in ScrollBars property will be always visible, even if this is not necessary."),
    Browsable(true),
    DefaultValue(false),
    RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        public bool ScrollBarsAlwaysVisible
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetScrollBarsAlwaysVisible(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetScrollBarsAlwaysVisible(hmulti, value); }
        }

        /// <summary>
        /// Specifies the border style
        /// </summary>
        [Category("Display"),
    Description("Specifies the border style"),
    Browsable(true),
    DefaultValue(IEBorderStyle.Ctl3D)]
        public IEBorderStyle BorderStyle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return (IEBorderStyle)(TImageEnMultiContainer.TImageEnMultiGetBorderStyle(hmulti)); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetBorderStyle(hmulti, (int)value); }
        }

        /// <summary>
        /// The number of images per row
        /// </summary>
        [Category("Display"),
    Description("The number of images per row"),
    Browsable(true),
    DefaultValue(-1)]
        public int GridWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetGridWidth(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetGridWidth(hmulti, value); }
        }

        /// <summary>
        /// Specify how the image is stored in memory
        /// </summary>
        [Category("Thumbnails"),
    Description("Specify how the image is stored in memory"),
    Browsable(true),
    DefaultValue(ImageModeType.Full)]
        public ImageModeType ImageMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return (ImageModeType)(TImageEnMultiContainer.TImageEnMultiGetStoreType(hmulti)); }
            // The ImageModeType values 0 to 2 are passed directly to the engine's store type.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetStoreType(hmulti, (int)value); }
        }
        /// <summary>
        /// The width of the thumbnail
        /// </summary>
        [Category("Thumbnails"),
    Description("The width of the thumbnail"),
    Browsable(true),
    DefaultValue(100)]
        public int ThumbWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetThumbWidth(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetThumbWidth(hmulti, value); }
        }
        /// <summary>
        /// The height of the thumbnail
        /// </summary>
        [Category("Thumbnails"),
    Description("The height of the thumbnail"),
    Browsable(true),
    DefaultValue(100)]
        public int ThumbHeight
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetThumbHeight(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetThumbHeight(hmulti, value); }
        }
        /// <summary>
        /// Specifies how the images are showed
        /// </summary>
        [Category("Thumbnails"),
    Description("Specifies how the images are showed"),
    Browsable(true),
    DefaultValue(DisplayModeType.Grid)]
        public DisplayModeType DisplayMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return (DisplayModeType)(TImageEnMultiContainer.TImageEnMultiGetDisplayMode(hmulti)); }
            // Grid = 0 and Single = 1 are passed as integers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetDisplayMode(hmulti, (int)value); }
        }
        /// <summary>
        /// Style specifies the thumbnails style. It can be flat or 3D.
        /// </summary>
        [Category("Thumbnails"),
    Description("Style specifies the thumbnails style. It can be flat or 3D."),
    Browsable(true),
    DefaultValue(StyleType.ACD)]
        public StyleType Style
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return (StyleType)(TImageEnMultiContainer.TImageEnMultiGetStyle(hmulti)); }
            // The StyleType values are passed as integers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetStyle(hmulti, (int)value); }
        }


        /// <summary>
        /// Position of the horizontal scroll bar.
        /// </summary>
        [Browsable(false)]
        public int ViewX {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetViewX(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetViewX(hmulti, value); }
        }
        /// <summary>
        /// Position of the vertical scroll bar.
        /// </summary>
        [Browsable(false)]
        public int ViewY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetViewY(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetViewY(hmulti, value); }
        }


        /// <summary>
        /// CenterSelected centres the view on the selected thumbnail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void CenterSelected() { TImageEnMultiContainer.TImageEnMultiCenterSelected(hmulti); }
        /// <summary>
        /// CenterVisibleFrame centre the view on the "current" frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void CenterVisibleFrame() { TImageEnMultiContainer.TImageEnMultiCenterFrame(hmulti); }
        /// <summary>
        /// InsertImage function creates a new thumbnail in Index position.<BR>If the image is available at IEMulti1.ImageList.Items[Index].IEBitmap.bitmap (internal image (the image with resolution required) it is updated (but not saved to disk) with the new content. <BR>The thumbnail is always updated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void InsertImage(int Index) { TImageEnMultiContainer.TImageEnMultiInsertImageEx(hmulti, Index); }
        /// <summary>
        /// UpdateImage function updates the thumbnail of the specified image. <BR>If the image is available at IEMulti1.ImageList.Items[Index].IEBitmap.bitmap (internal image (the image with resolution required) it is updated (but not saved to disk) with the new content. <BR>The thumbnail is always updated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void UpdateImage(int Index) { TImageEnMultiContainer.TImageEnMultiUpdateImage(hmulti, Index); }
        /// <summary>
        /// DeleteSelectedImages delete the selected image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void DeleteSelectedImages() { TImageEnMultiContainer.TImageEnMultiDeleteSelectedImages(hmulti); }
        /// <summary>
        /// Visibility function returns the thumbnail visibility based on current scroll.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public int GetImageVisibility(int Index) { return TImageEnMultiContainer.TImageEnMultiGetImageVisibility(hmulti, Index); }
        /// <summary>
        /// ImageAtPos determine the image under specified point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public int ImageAtPos(int x, int y) { return TImageEnMultiContainer.TImageEnMultiImageAtPos(hmulti, x, y); }
        /// <summary>
        /// ImageAtGridPos determines the cell of a grid of one image per row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public int ImageAtGridPos(int row, int col) { return TImageEnMultiContainer.TImageEnMultiImageAtGridPos(hmulti, row, col); }
        /// <summary>
        /// InsertingPoint is used to determine the insert position in thumbnail list, when a drag operation is going.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public int InsertingPoint(int x, int y) { return TImageEnMultiContainer.TImageEnMultiInsertingPoint(hmulti, x, y); }
        /// <summary>
        /// If True the images are resampled to fit thumbnail size, otherwise the image is resampled only if it is greater than thumbnail size.
        /// </summary>
        [Category("Thumbnails"),
    Description("If True the images are resampled to fit thumbnail size, otherwise the image is resampled only if it is greater than thumbnail size."),
    Browsable(true),
    DefaultValue(true)]
        public bool EnableResamplingOnMinor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetEnableResamplingOnMinor(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetEnableResamplingOnMinor(hmulti, value); }
        }
        /// <summary>
        /// Returns the selected image
        /// </summary>
        [Browsable(false)]
        public int SelectedImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetSelectedImage(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetSelectedImage(hmulti, value); }
        }
        /// <summary>
        /// Deselect an image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void Deselect() { TImageEnMultiContainer.TImageEnMultiDeselect(hmulti); }
        /// <summary>
        /// SelectSeek is used to scroll images: up, down, right, left, first, last...
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void SelectSeek(SelectSeekType position) { TImageEnMultiContainer.TImageEnMultiSelectSeek(hmulti, (int)position); }
        /// <summary>
        /// MultiSelecting is true if multi selection option is enabled (see EnableMultiSelect property).
        /// </summary>
        [Browsable(false)]
        public bool MultiSelecting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetMultiSelecting(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetMultiSelecting(hmulti, value); }
        }

        /// <summary>
        /// MultiSelectedImages returns the index of selected images. See GetMultiSelectedImagesCount property to know the number of selected images.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public int MultiSelectedImages(int index) { return TImageEnMultiContainer.TImageEnMultiGetMultiSelectedImages(hmulti, index); }
        /// <summary>
        /// MultiSelectedImagesCount returns the number of selected images. Use MultiSelectedImages function to know the index of selected images.
        /// </summary>
        [Browsable(false)]
        public int MultiSelectedImagesCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return TImageEnMultiContainer.TImageEnMultiGetMultiSelectedImagesCount(hmulti); } }
        /// <summary>
        /// UnSelectImage de-select specified images.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void UnSelectImage(int index) { TImageEnMultiContainer.TImageEnMultiUnSelectImage(hmulti, index); }
        /// <summary>
        /// SelectAll all images of the gallery.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void SelectAll() { TImageEnMultiContainer.TImageEnMultiSelectAll(hmulti); }
        /// <summary>
        /// Specify whether the gallery has to play a slideshow.
        /// </summary>
        [Browsable(false)]
        public bool Playing
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetPlaying(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetPlaying(hmulti, value); }
        }
        /// <summary>
        /// Specify whether the slideshow has to be cyclic.
        /// </summary>
        [Browsable(false)]
        public bool PlayLoop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetPlayLoop(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetPlayLoop(hmulti, value); }
        }
        /// <summary>
        /// Skip to a specified frame
        /// </summary>
        [Browsable(false)]
        public int VisibleFrame
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetVisibleFrame(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetVisibleFrame(hmulti, value); }
        }
        /// <summary>
        /// TransitionRunning is true if a transition effect between litImage is running.
        /// </summary>
        [Browsable(false)]
        public bool TransitionRunning { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return TImageEnMultiContainer.TImageEnMultiGetTransitionRunning(hmulti); } }

        /// <summary>
        /// HorizBorder is the horizontal distance of two images.
        /// </summary>
        [Category("Thumbnails"),
    Description("HorizBorder is the horizontal distance of two images."),
    Browsable(true),
    DefaultValue(4)]
        public int HorizBorder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetHorizBorder(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetHorizBorder(hmulti, value); }
        }
        /// <summary>
        /// VertBorder is the vertical distance of two images.
        /// </summary>
        [Category("Thumbnails"),
    Description("VertBorder is the vertical distance of two images."),
    Browsable(true),
    DefaultValue(4)]
        public int VertBorder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetVertBorder(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetVertBorder(hmulti, value); }
        }
        /// <summary>
        /// BottomGap is the distance from image and its border.
        /// </summary>
        [Category("Thumbnails"),
    Description("BottomGap is the distance from image and its border."),
    Browsable(true),
    DefaultValue(0)]
        public int BottomGap
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetBottomGap(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetBottomGap(hmulti, value); }
        }
        /// <summary>
        /// UpperGap is the distance from image and its border.
        /// </summary>
        [Category("Thumbnails"),
    Description("UpperGap is the distance from image and its border."),
    Browsable(true),
    DefaultValue(0)]
        public int UpperGap
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetUpperGap(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetUpperGap(hmulti, value); }
        }

        /// <summary>
        /// VisibleSelection is true if the selection of the thumbnail is marked visibile.
        /// </summary>
        [Browsable(false)]
        public bool VisibleSelection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetVisibleSelection(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetVisibleSelection(hmulti, value); }
        }
        /// <summary>
        /// if true allows hand scroll.
        /// </summary>
        [Category("Mouse Interactions"),
    Description("Enable mouse hand scroll"),
    Browsable(true),
    DefaultValue(false),
    RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        public bool EnableMouseScroll
        {
            // The second argument selects the mode: false reads the current state, true writes the
            // last argument. The third argument picks the option, with 0 for hand scroll.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiMouseInteract(hmulti, false, 0, false); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiMouseInteract(hmulti, true, 0, value); }
        }
        /// <summary>
        /// if true recognizes mouse clicks and selects an image.
        /// </summary>
        [Category("Mouse Interactions"),
    Description("Enable mouse image select"),
    Browsable(true),
    DefaultValue(true),
    RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        public bool EnableMouseSelect
        {
            // Option 1 of the same mouse call controls click selection.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiMouseInteract(hmulti, false, 1, false); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiMouseInteract(hmulti, true, 1, value); }
        }
        /// <summary>
        /// Clicking the cursor keys will move the selection to the next relevant thumbnail.
        /// </summary>
        [Category("Keyboard Interactions"),
    Description("Clicking the cursor keys will move the selection to the next relevant thumbnail."),
    Browsable(true),
    DefaultValue(true),
    RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        public bool EnableKeyScroll
        {
            // The key call uses the same layout as the mouse call: false reads, true writes.
            // Option 0 is the cursor key scroll.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiKeyInteract(hmulti, false, 0, false); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiKeyInteract(hmulti, true, 0, value); }
        }
        /// <summary>
        /// Clicking a letter will select the next filename starting with that letter.
        /// </summary>
        [Category("Keyboard Interactions"),
    Description("Clicking a letter will select the next filename starting with that letter."),
    Browsable(true),
    DefaultValue(true),
    RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        public bool LetterNavigation
        {
            // Option 1 of the key call controls letter navigation.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiKeyInteract(hmulti, false, 1, false); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiKeyInteract(hmulti, true, 1, value); }
        }

        /// <summary>
        /// Specifies the width of select indicator.
        /// </summary>
        [Browsable(false)]
        public int SelectionWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetSelectionWidth(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetSelectionWidth(hmulti, value); }
        }

        /// <summary>
        /// Specifies the color of select indicator.
        /// </summary>
        public void SetSelectionColor(Color color) { TImageEnMultiContainer.TImageEnMultiSetSelectionColor(hmulti, new IERGB(color)); }
        /// <summary>
        /// if True draw the image background after call DrawImage event.
        /// </summary>
        [Browsable(false)]
        public bool DrawImageBackground
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetDrawImageBackground(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetDrawImageBackground(hmulti, value); }
        }
        /// <summary>
        /// <a href="../TImageEnMulti.htm#sec_TIEMV_Slides">Further Reading</a>
        /// </summary>
        [Browsable(false)]
        public Transition TransitionEffect
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return (Transition)(TImageEnMultiContainer.TImageEnMultiGetTransitionEffect(hmulti)); }
            // Transition values 0 to 163 are passed as integers, so the enum order must stay as
            // declared.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetTransitionEffect(hmulti, (int)value); }
        }
        /// <summary>
        /// Specifies the duration of transition effects in milliseconds.
        /// </summary>
        [Browsable(false)]
        public int TransitionDuration
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiTransitionDuration(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetTransitionDuration(hmulti, value); }
        }
        /// <summary>
        /// Specifies the thumbnail background color.
        /// </summary>
        public void SetThumbnailsBackground(Color color) { TImageEnMultiContainer.TImageEnMultiSetThumbnailsBackground(hmulti, new IERGB(color)); }
        /// <summary>
        /// Specifies the thumbnail background color when it is selected.
        /// </summary>
        public void SetThumbnailsBackgroundSelected(Color color) { TImageEnMultiContainer.TImageEnMultiSetThumbnailsBackgroundSelected(hmulti, new IERGB(color)); }
        /// <summary>
        /// Enable the use of multiple selection
        /// </summary>
        [Category("Selection"),
    Description("Enable multi selections"),
    Browsable(true),
    DefaultValue(false)]
        public bool EnableMultiSelect
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetEnableMultiSelect(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetEnableMultiSelect(hmulti, value); }
        }
        /// <summary>
        /// EnableMultiSelectRegion specifies how user select more rows. Specifing false the entire row is selected. Specifing true only specified columns are selected.
        /// </summary>
        [Category("Selection"),
    Description("EnableMultiSelectRegion specifies how user select more rows. Specifing false the entire row is selected. Specifing true only specified columns are selected."),
    Browsable(true),
    DefaultValue(false)]
        public bool EnableMultiSelectRegion
        {
            // The getter and setter call different native entry points for the same setting.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetMultiSelectionOptions(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetMultiSelectRegion(hmulti, value); }
        }
        /// <summary>
        /// Specifies thumbnail border thickness.
        /// </summary>
        [Browsable(false)]
        public int ThumbnailsBorderWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetThumbnailsBorderWidth(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetThumbnailsBorderWidth(hmulti, value); }
        }
        /// <summary>
        /// Specifies thumbnail border color.
        /// </summary>
        public void SetThumbnailsBorderColor(Color color) { TImageEnMultiContainer.TImageEnMultiSetThumbnailsBorderColor(hmulti, new IERGB(color)); }
        /// <summary>
        /// Set the background of the control
        /// </summary>
        public void SetWallPaper(IEImage image) { TImageEnMultiContainer.TImageEnMultiSetWallPaper(hmulti, image.hview); }
        /// <summary>
        /// WallPaperStyle specifies how background image is rendered.
        /// </summary>
        [Browsable(false)]
        public WallPaperStyleType WallPaperStyle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return (WallPaperStyleType)(TImageEnMultiContainer.TImageEnMultiGetWallPaperStyle(hmulti)); }
            // The WallPaperStyleType values are passed as integers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetWallPaperStyle(hmulti, (int)value); }
        }
        /// <summary>
        /// Defines the method signature for Progress events.
        /// </summary>
        public delegate void ProgressEventHandler(object sender, IEProgressEventArgs e);
        /// <summary>
        /// Progress event is called on image processing or input/output operations
        /// </summary>
        [Category("Interactions"),
    Description("Progress event is called on image processing or input/output operations"),
    Browsable(true)]
        public event ProgressEventHandler Progress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // The handler list lives in eventTable. The native callback is registered only
                // while at least one handler exists. Once the list becomes empty, null is passed,
                // so the engine stops calling back.
                eventTable["Progress"] = (ProgressEventHandler)eventTable["Progress"] + value;
                TImageEnMultiContainer.TImageEnMultiSetOnProgress(hmulti, eventTable["Progress"] == null ? null : onProgressCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Removing the last handler leaves null in the table, and this unregisters the
                // native callback.
                eventTable["Progress"] = (ProgressEventHandler)eventTable["Progress"] - value;
                TImageEnMultiContainer.TImageEnMultiSetOnProgress(hmulti, eventTable["Progress"] == null ? null : onProgressCallBack);
            }
        }
        private void OnProgressFunction(Int32 percentage)
        {
            // The table is read again at call time, so handlers removed after registration are not
            // invoked. A null entry means the event is skipped.
            if (this.eventTable["Progress"] != null)
                ((ProgressEventHandler)this.eventTable["Progress"])(this, new IEProgressEventArgs(percentage));
        }
        /// <summary>
        /// Defines the method signature for ViewChange events.
        /// </summary>
        public delegate void ViewChangeEventHandler(object sender, IEViewChangeEventArgs e);
        /// <summary>
        /// View changed event is called whenever zoom or scroll occurs 
        /// </summary>
        [Category("Display"),
    Description("View changed event is called whenever zoom or scroll occurs"),
    Browsable(true)]
        public event ViewChangeEventHandler ViewChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["ViewChange"] = (ViewChangeEventHandler)eventTable["ViewChange"] + value;
                // This follows the same register-only-when-subscribed rule as Progress.
                TImageEnMultiContainer.TImageEnMultiSetOnViewChange(hmulti, eventTable["ViewChange"] == null ? null : onViewChangeCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["ViewChange"] = (ViewChangeEventHandler)eventTable["ViewChange"] - value;
                TImageEnMultiContainer.TImageEnMultiSetOnViewChange(hmulti, eventTable["ViewChange"] == null ? null : onViewChangeCallBack);
            }
        }
        private void OnViewChangeFunction(Int32 Change)
        {
            if (this.eventTable["ViewChange"] != null)
                ((ViewChangeEventHandler)this.eventTable["ViewChange"])(this, new IEViewChangeEventArgs((IEViewChangeEventArgs.ViewChanged)Change));
        }

        /// <summary>
        /// Defines the method signature for AfterAcquireBitmap events.
        /// </summary>
        public delegate void AfterAcquireBitmapEventHandler(object sender, IEAfterAcquireBitmapEventArgs e);
        /// <summary>
        /// Called whenever the item bitmap has been downloaded from IASource. After this event you can use ImageList.Items[].IEBitmap.bitmap 
        /// </summary>
        public event AfterAcquireBitmapEventHandler AfterAcquireBitmap {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["AfterAcquireBitmap"] = (AfterAcquireBitmapEventHandler)eventTable["AfterAcquireBitmap"] + value;
                // The native setter for this event belongs to the MView I/O family, but it follows
                // the same register or clear rule.
                TImageEnMultiContainer.TImageEnMViewMIOSetOnAfterAcquireBitmap(hmulti, eventTable["AfterAcquireBitmap"] == null ? null : onAfterAcquireBitmapCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["AfterAcquireBitmap"] = (AfterAcquireBitmapEventHandler)eventTable["AfterAcquireBitmap"] - value;
                TImageEnMultiContainer.TImageEnMViewMIOSetOnAfterAcquireBitmap(hmulti, eventTable["AfterAcquireBitmap"] == null ? null : onAfterAcquireBitmapCallBack);
            }
        }
        private void OnAfterAcquireBitmapFunction(Int32 Index)
        {
            if (eventTable["AfterAcquireBitmap"] != null)
                ((AfterAcquireBitmapEventHandler)eventTable["AfterAcquireBitmap"])(this, new IEAfterAcquireBitmapEventArgs(Index));
        }

        /// <summary>
        /// Defines the method signature for SelectImage events.
        /// </summary>
        public delegate void SelectImageEventHandler(object sender, IESelectImageEventArgs e);
        /// <summary>
        /// This event occurs when an image is selected.
        /// </summary>
        [Category("Interactions"),
    Description("This event occurs when an image is selected."),
    Browsable(true)]
        public event SelectImageEventHandler SelectImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["SelectImage"] = (SelectImageEventHandler)eventTable["SelectImage"] + value;
                // The callback is registered only while SelectImage has handlers.
                TImageEnMultiContainer.TImageEnMultiSetOnImageSelect(hmulti, eventTable["SelectImage"] == null ? null : onImageSelectCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["SelectImage"] = (SelectImageEventHandler)eventTable["SelectImage"] - value;
                TImageEnMultiContainer.TImageEnMultiSetOnImageSelect(hmulti, eventTable["SelectImage"] == null ? null : onImageSelectCallBack);
            }
        }
        /// <summary>
        /// Defines the method signature for DrawImage events.
        /// </summary>
        public delegate void DrawImageEventHandler(object sender, IEDrawImageEventArgs e);
        /// <summary>
        /// This event occurs when an image (thumbnail) is painted. 
        /// </summary>
        [Category("Interactions"),
    Description("This event occurs when an image (thumbnail) is painted."),
    Browsable(true)]
        public event DrawImageEventHandler DrawImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["DrawImage"] = (DrawImageEventHandler)eventTable["DrawImage"] + value;
                // The draw callback is registered only while there are DrawImage handlers.
                TImageEnMultiContainer.TImageEnMultiSetOnImageDraw(hmulti, eventTable["DrawImage"] == null ? null : onImageDrawCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["DrawImage"] = (DrawImageEventHandler)eventTable["DrawImage"] - value;
                TImageEnMultiContainer.TImageEnMultiSetOnImageDraw(hmulti, eventTable["DrawImage"] == null ? null : onImageDrawCallBack);
            }
        }

        /// <summary>
        /// Defines the method signature for ImageIDRequest events.
        /// </summary>
        public delegate void ImageIDRequestEventHandler(object sender, IEImageIDRequestEventArgs e);
        /// <summary>
        /// ImageIDRequest event is called when an image is with specified ID needs to be printed
        /// </summary>       
        [Category("Display"),
    Description("ImageIDRequest event is called when an image is with specified ID needs to be printed"),
    Browsable(true)]
        public event ImageIDRequestEventHandler ImageIDRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["ImageIDRequest"] = (ImageIDRequestEventHandler)eventTable["ImageIDRequest"] + value;
                // The request callback is registered only while there are handlers.
                TImageEnMultiContainer.TImageEnMultiSetOnImageIDRequest(hmulti, eventTable["ImageIDRequest"] == null ? null : onImageIDRequestCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["ImageIDRequest"] = (ImageIDRequestEventHandler)eventTable["ImageIDRequest"] - value;
                TImageEnMultiContainer.TImageEnMultiSetOnImageIDRequest(hmulti, eventTable["ImageIDRequest"] == null ? null : onImageIDRequestCallBack);
            }
        }
        
        private UInt64 OnImageIDRequestFunction(Int32 ID)
        {
            // 0 is returned when there is no handler, or when a handler leaves Image unset. In
            // either case no image handle goes back to the engine.
            UInt64 hview = 0;
            if (this.eventTable["ImageIDRequest"] != null)
            {
                // Image starts as null. A handler supplies a picture by assigning Image.
                IEImageIDRequestEventArgs Args = new IEImageIDRequestEventArgs(ID, null);
                ((ImageIDRequestEventHandler)this.eventTable["ImageIDRequest"])(this, Args);
                if (Args.Image != null)
                   hview = Args.Image.hview;
                return hview;
            }
            else
                return hview;
        }

        private void OnImageSelectFunction(Int32 index)
        {
            if (eventTable["SelectImage"] != null)
                ((SelectImageEventHandler)eventTable["SelectImage"])(this, new IESelectImageEventArgs(index));
        }

        private void OnImageDrawFunction(Int32 idx, Int32 Left, Int32 Top, Int32 x1, Int32 y1, Int32 x2, Int32 y2, Int32 hdc)
        {
            if (eventTable["DrawImage"] != null)
                ((DrawImageEventHandler)eventTable["DrawImage"])(
                    this,
                    new IEDrawImageEventArgs(idx, Left, Top, x1, y1, x2, y2, Graphics.FromHdc((IntPtr)hdc))
                );
        }


        /// <summary>
        /// Focus override
        /// </summary>
        new public void Focus()
        {
            // Focus is passed to the native view rather than to the base Control.
            TImageEnMultiContainer.TImageEnMultiSetFocus(hmulti);
        }

        /// <summary>
        /// Click event
        /// </summary>
        new public event System.EventHandler Click
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["Click"] = (System.EventHandler)eventTable["Click"] + value;
                // This replaces the inherited Click event. The native click callback is registered
                // only while handlers exist.
                TImageEnMultiContainer.TImageEnMViewSetOnClick(hmulti, eventTable["Click"] == null ? null : onClickCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["Click"] = (System.EventHandler)eventTable["Click"] - value;
                TImageEnMultiContainer.TImageEnMViewSetOnClick(hmulti, eventTable["Click"] == null ? null : onClickCallBack);
            }
        }
        /// <summary>
        /// FinishWork event
        /// </summary>
        public event System.EventHandler FinishWork
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["FinishWork"] = (System.EventHandler)eventTable["FinishWork"] + value;
                // This follows the same register-only-when-subscribed rule.
                TImageEnMultiContainer.TImageEnMultiSetOnFinishWork(hmulti, eventTable["FinishWork"] == null ? null : onFinishWorkCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["FinishWork"] = (System.EventHandler)eventTable["FinishWork"] - value;
                TImageEnMultiContainer.TImageEnMultiSetOnFinishWork(hmulti, eventTable["FinishWork"] == null ? null : onFinishWorkCallBack);
            }
        }
        /// <summary>
        /// DblClick event
        /// </summary>
        public event System.EventHandler DblClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["DblClick"] = (System.EventHandler)eventTable["DblClick"] + value;
                // DblClick uses the engine's callback, because the inherited DoubleClick event
                // above discards handlers.
                TImageEnMultiContainer.TImageEnMViewSetOnDblClick(hmulti, eventTable["DblClick"] == null ? null : onDblClickCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["DblClick"] = (System.EventHandler)eventTable["DblClick"] - value;
                TImageEnMultiContainer.TImageEnMViewSetOnDblClick(hmulti, eventTable["DblClick"] == null ? null : onDblClickCallBack);
            }
        }
        /// <summary>
        /// AcquireBitmap event
        /// </summary>
        public event System.EventHandler AcquireBitmap
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["AcquireBitmap"] = (System.EventHandler)eventTable["AcquireBitmap"] + value;
                // This follows the same register-only-when-subscribed rule.
                TImageEnMultiContainer.TImageEnMViewMIOSetOnAcquireBitmap(hmulti, eventTable["AcquireBitmap"] == null ? null : onAcquireBitmapCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["AcquireBitmap"] = (System.EventHandler)eventTable["AcquireBitmap"] - value;
                TImageEnMultiContainer.TImageEnMViewMIOSetOnAcquireBitmap(hmulti, eventTable["AcquireBitmap"] == null ? null : onAcquireBitmapCallBack);
            }
        }

        private void OnClickFunction()
        {
            if (this.eventTable["Click"] != null)
                ((EventHandler)this.eventTable["Click"])(this, new EventArgs());
        }
        private void OnDblClickFunction()
        {
            if (this.eventTable["DblClick"] != null)
                ((EventHandler)this.eventTable["DblClick"])(this, new EventArgs());
        }
        private void OnFinishWorkFunction()
        {
            if (this.eventTable["FinishWork"] != null)
                ((EventHandler)this.eventTable["FinishWork"])(this, new EventArgs());
        }
        private void OnAcquireBitmapFunction()
        {
            if (this.eventTable["AcquireBitmap"] != null)
                ((EventHandler)this.eventTable["AcquireBitmap"])(this, new EventArgs());
        }

        /// <summary>
        /// IEMulti provides soft shadow capabilities and control how this is drawn. You can enable or disable soft shadow, set blur radius and x, y offset.
        /// </summary>
        /// <seealso cref="T:RenviTra.IEvolution.IEMulti.SoftShadowProp" />
        public SoftShadowProp SoftShadow
        {
            // The same SoftShadowProp instance is returned on every call, and it shares the
            // control's native handle.
            get { return softshadow; }
        }
        /// <summary>
        /// Enable the alpha channel for thumbnail pictures. 
        /// </summary>
        public bool EnableAlphaChannel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetEnableAlphaChannel(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetEnableAlphaChannel(hmulti, value); }
        }
        /// <summary>
        /// Always zoom in or out to get the max area fill WITH the same aspect of the thumbnail
        /// </summary>
        public bool FillThumbnail
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMultiGetFillThumbnail(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetFillThumbnail(hmulti, value); }
        }
        /// <summary>
        /// Determinate if a thumbnail is selected.
        /// </summary>
        public bool IsSelected(int index)
        {
            // The answer comes from the engine's selection state for the given index.
            return TImageEnMultiContainer.TImageEnMViewIsSelected(hmulti, index);
        }
        /// <summary>
        /// Resort selected images by using the same image number in selection order.
        /// </summary>
        public void MultiSelectSortList()
        {
            TImageEnMultiContainer.TImageEnMViewMultiSelectSortList(hmulti);
        }
        /// <summary>
        /// Enable custom colors for the thumbnail background/foreground. This method affects the DoPreset method for the preset frame style (see related paragraph). 
        /// </summary>
        public void SetPresetThumbnailFrame(int presetIndex, IERGB unSelectedColor, IERGB selectedColor)
        {
            // The colours are passed as IERGB values, and presetIndex selects which preset frame
            // they apply to.
            TImageEnMultiContainer.TImageEnMViewSetPresetThumbnailFrame(hmulti, presetIndex, unSelectedColor, selectedColor);
        }
        /// <summary>
        /// Lookahead is the number of thumbnail clients that are updated with current Style property value.
        /// </summary>
        public int LookAhead
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMViewGetLookAhead(hmulti); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMViewSetLookAhead(hmulti, value); }
        }

        /// <summary>
        /// Hide and redefine MouseDown from property browser
        /// </summary>
        new public event System.Windows.Forms.MouseEventHandler MouseDown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["MouseDown"] = (System.Windows.Forms.MouseEventHandler)eventTable["MouseDown"] + value;
                // This replaces the inherited MouseDown event and is fed only by the engine's
                // callback.
                TImageEnMultiContainer.TImageEnMViewSetOnMouseDown(hmulti, eventTable["MouseDown"] == null ? null : onMouseDownCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["MouseDown"] = (System.Windows.Forms.MouseEventHandler)eventTable["MouseDown"] - value;
                TImageEnMultiContainer.TImageEnMViewSetOnMouseDown(hmulti, eventTable["MouseDown"] == null ? null : onMouseDownCallBack);
            }
        }
        /// <summary>
        /// Hide and redefine MouseUp from property browser
        /// </summary>
        new public event MouseEventHandler MouseUp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["MouseUp"] = (MouseEventHandler)eventTable["MouseUp"] + value;
                // This follows the same register-only-when-subscribed rule as MouseDown.
                TImageEnMultiContainer.TImageEnMViewSetOnMouseUp(hmulti, eventTable["MouseUp"] == null ? null : onMouseUpCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["MouseUp"] = (MouseEventHandler)eventTable["MouseUp"] - value;
                TImageEnMultiContainer.TImageEnMViewSetOnMouseUp(hmulti, eventTable["MouseUp"] == null ? null : onMouseUpCallBack);
            }
        }

        private void OnMouseDownFunction(Int32 button, Int32 shift, Int32 x, Int32 y)
        {
            if (eventTable["MouseDown"] != null)
            {
                System.Windows.Forms.MouseButtons btn;
                // The engine numbers buttons 0 = left, 1 = right and 2 = middle. Any other value
                // becomes None. The shift state is not passed on.
                switch (button)
                {
                    case 0: btn = System.Windows.Forms.MouseButtons.Left; break;
                    case 1: btn = System.Windows.Forms.MouseButtons.Right; break;
                    case 2: btn = System.Windows.Forms.MouseButtons.Middle; break;
                    default: btn = System.Windows.Forms.MouseButtons.None; break;
                }
                ((System.Windows.Forms.MouseEventHandler)this.eventTable["MouseDown"])(
                    this,
                    new System.Windows.Forms.MouseEventArgs(
                        btn, 1, x, y, 0
                    )
                );
            }
        }

        private void OnMouseUpFunction(Int32 button, Int32 shift, Int32 x, Int32 y)
        {
            if (eventTable["MouseUp"] != null)
            {
                System.Windows.Forms.MouseButtons btn;
                // This uses the same button mapping as OnMouseDownFunction.
                switch (button)
                {
                    case 0: btn = System.Windows.Forms.MouseButtons.Left; break;
                    case 1: btn = System.Windows.Forms.MouseButtons.Right; break;
                    case 2: btn = System.Windows.Forms.MouseButtons.Middle; break;
                    default: btn = System.Windows.Forms.MouseButtons.None; break;
                }
                ((MouseEventHandler)this.eventTable["MouseUp"])(
                    this,
                    new MouseEventArgs(
                        btn, 1, x, y, 0
                    )
                );
            }
        }

        /// <summary>
        /// Filter used to resample thumbnails.
        /// </summary>
        public IEResampleFilter ThumbnailDisplayFilter {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return (IEResampleFilter)(TImageEnMultiContainer.TImageEnMultiGetThumbnailDisplayFilter(hmulti)); }
            // The filter enum is passed as an integer.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetThumbnailDisplayFilter(hmulti, (int)value); }
        }
        /// <summary>
        /// Specify whether the border of the selected image must be antialiased.
        /// </summary>
        public bool SelectionAntialiased {
            // The first flag chooses write (true) or read (false). On a read, the value argument
            // is ignored.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMViewGetSetSelectionAntialiased(hmulti, false, false); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMViewGetSetSelectionAntialiased(hmulti, true, value); }
        }
        /// <summary>
        /// DisplayImageAt displays the specified image at position x, y.
        /// </summary>
        public void DisplayImageAt(int imageIndex, int x, int y)
        {
            TImageEnMultiContainer.TImageEnMViewDisplayImageAt(hmulti, imageIndex, x, y);
        }
        /// <summary>
        /// If it is True each image will have an information string below it, if available. Text may be colorized with SetTextFont function.
        /// </summary>
        public bool ShowText {
            // This follows the same read/write flag layout as SelectionAntialiased.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMViewShowText(hmulti, false, false); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMViewShowText(hmulti, true, value); }
        }
        /// <summary>
        /// This event is called to query the user to determine whether the specified coordinates are inside a thumbnail.
        /// </summary>
        /// <seealso cref="T:RenviTra.IEvolution.IEMulti" />
        public delegate void ImageAtPosQueryEventHandler(object sender, RenviTra.IEvolution.IEImageAtPosQueryEventArgs e);
        
        [Category("Display"),
    Description("Event called whenever it is necessary to check if specified coordinates are inside a thumbnail."),
    Browsable(true)]
        public event ImageAtPosQueryEventHandler ImageAtPosQuery
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                eventTable["ImageAtPosQuery"] = (ImageAtPosQueryEventHandler)eventTable["ImageAtPosQuery"] + value;
                // The query callback is registered only while handlers exist.
                TImageEnMultiContainer.TImageEnMultiSetOnImageAtPosQuery(hmulti, eventTable["ImageAtPosQuery"] == null ? null : onImageAtPosQueryCallBack);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                eventTable["ImageAtPosQuery"] = (ImageAtPosQueryEventHandler)eventTable["ImageAtPosQuery"] - value;
                TImageEnMultiContainer.TImageEnMultiSetOnImageAtPosQuery(hmulti, eventTable["ImageAtPosQuery"] == null ? null : onImageAtPosQueryCallBack);
            }
        }
        private int OnImageAtPosQueryFunction(Int32 idx, Int32 x, Int32 y)
        {
            if (eventTable["ImageAtPosQuery"] != null)
            {
                IEImageAtPosQueryEventArgs er = new IEImageAtPosQueryEventArgs(idx, x, y);
                ((ImageAtPosQueryEventHandler)eventTable["ImageAtPosQuery"])(this, er);
                // The index read back from the arguments is returned to the engine.
                return er.idx;
            }
            // With no handler, the engine's own hit-test index is returned unchanged.
            return idx;
        }

        IEAnimation animation;
        /// <summary>
        /// Assign an animation which will be displayed instead of a still image. Animations in TImageEnMulti are always cyclic and its animation does nopt start automatically when a thumbnail is created so you need to handle animation actions.
        /// </summary>
        public IEAnimation Animation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return animation; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // The managed reference is kept so that the getter returns the same object.
                animation = value;
                if (animation != null)
                {
                    TImageEnMultiContainer.TImageEnMViewSetAnimation(hmulti, animation.getHandle());
                    // After the handle is given to the engine, ExternalDestroy is set on the
                    // animation.
                    animation.ExternalDestroy = true;
                }
                else TImageEnMultiContainer.TImageEnMViewSetAnimation(hmulti, 0);
            }
        }
        /// <summary>
        /// If True a semi-transparent rectangle is show during mouse selection. Default is False.
        /// </summary>
        [Category("Mouse Interactions"),
    Description("If True a semi-transparent rectangle is show during mouse selection. Default is False."),
    Browsable(true),
    DefaultValue(false)]
        public bool TrackMouseSelection {
            // This follows the same read/write flag layout. false/false only reads.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return TImageEnMultiContainer.TImageEnMViewTrackMouseSelection(hmulti, false, false); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMViewTrackMouseSelection(hmulti, true, value); }
        }
        /// <summary>
        /// Calculate the number of images per row.
        /// </summary>
        public int CalcGridWidth()
        {
            return TImageEnMultiContainer.TImageEnMViewCalcGridWidth(hmulti);
        }
        /// <summary>
        /// Specify the font of text showed under images (text is taken from image.caption). Three lines of text are available, each of this has the same properties (color, background color, name, size and style).
        /// </summary>
        /// <param name="position">position the line of text (top, bottom or info)</param>
        /// <param name="color">Color of written text</param>
        /// <param name="name">font name (Verdana, Arial, ...)</param>
        /// <param name="height">The height of the font.<br />
        /// Height specifies the height, in logical units, of the font's character cell or character. The character height value (also known as the em height) is the character cell height value minus the internal-leading value. <br />
        /// </param>
        /// <param name="style">The style of the font</param>
        public void SetTextFont(TextFontPos position, IERGB color, string name, int height, IEFontStyle style) {
            // The enums are passed as their integer values, so TextFontPos and IEFontStyle must
            // keep numbering that the engine understands.
            TImageEnMultiContainer.TImageEnMultiSetImageTextFont(hmulti, (int) position, color, name, height, (int) style);
        }
        /// <summary>
        /// BackgroundColor defines the background color used to paint text rectangle. If the color is clnone the text background cannot be drawn.
        /// </summary>
        public IERGB Background {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get {
                // default(IERGB) is filled in by the native call through the ref argument.
                IERGB ret = default(IERGB); TImageEnMultiContainer.TImageEnMultiGetImageTextBackground(hmulti, ref ret);
                return ret;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { TImageEnMultiContainer.TImageEnMultiSetImageTextBackground(hmulti, value); }
        }
        /// <summary>
        /// Specifies whether the text will be truncated on left or right side.
        /// </summary>
        public TruncSideMode TruncSide {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return (TruncSideMode)(TImageEnMultiContainer.TImageEnMultiGetImageTextTruncSide(hmulti)); }
            // Left = 0 and Right = 1 are passed as integers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { TImageEnMultiContainer.TImageEnMultiSetImageTextTruncSide(hmulti, (int)value); }
        }
        /// <summary>
        /// Returns a IEFont object to set/get font of string positioned at top (the first line of text). <BR>Copy is the same of Font but it is used to set font properties of topTextFont string. Color, Background, Name and Size and Style are obviously allowed.
        /// </summary>
        /// <seealso cref="T:RenviTra.IEvolution.IEFont" />
        public IEFont TopTextFont {
            // A new IEFont wrapper is built on every read around the engine's top text font
            // handle.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return new IEFont(TImageEnMultiContainer.TImageEnMViewTopTextFont(hmulti)); }
        }
        /// <summary>
        /// Returns a IEFont object to set/get font of string positioned at bottom (the second line of text). <BR>Copy is the same of Font but it is used to set font properties of bottomTextFont string. Color, Background, Name and Size and Style are obviously allowed.
        /// </summary>
        /// <seealso cref="T:RenviTra.IEvolution.IEFont" />
        public IEFont BottomTextFont {
            // A new IEFont wrapper is built on every read around the bottom text font handle.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return new IEFont(TImageEnMultiContainer.TImageEnMViewBottomTextFont(hmulti)); }
        }
        /// <summary>
        /// Returns a IEFont object to set/get font of string positioned at info (the thrd line of text). <BR>Copy is the same of Font but it is used to set font properties of info string. Color, Background, Name and Size and Style are obviously allowed.
        /// </summary>
        /// <seealso cref="T:RenviTra.IEvolution.IEFont" />
        public IEFont InfoTextFont {
            // A new IEFont wrapper is built on every read around the info text font handle.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return new IEFont(TImageEnMultiContainer.TImageEnMViewInfoTextFont(hmulti)); }
        }

    }


}
