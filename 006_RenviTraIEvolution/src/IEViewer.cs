/*
 * Wraps a native image-view container as a Windows Forms control. The constructor creates the
 * native view from the control's window handle and keeps its handle in hview. Nearly every
 * property, method and event then forwards to a static TImageEnViewContainer call that takes that
 * handle. Events use custom add/remove accessors that store the combined delegates in eventTable
 * under string keys, and they register a prebuilt callback with native code only while at least
 * one handler is attached; native code then calls the private On...Function methods, which turn
 * raw ints into .NET event arguments. Enums cross the boundary as ints, so their numbering is part
 * of the contract, and disposal destroys the native view once and zeroes hview.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// IEViewer is the main component. It can display, zoom and select the image.
    /// </summary>
    public class IEViewer : System.Windows.Forms.Control
    {
        #region Fields

        /// <summary>
        /// Native handle of the view container. It is zero before the constructor assigns it and
        /// again after CleanUp. Every forwarding call in this class passes it unchanged, so a call
        /// made after disposal passes zero. Being internal, it can also be read elsewhere in the
        /// assembly.
        /// </summary>
        internal ulong hview;
        /// <summary>
        /// One field per native callback. Each delegate is built once in the constructor and handed
        /// to native code whenever its event gains its first handler or loses its last. Keeping
        /// them in fields keeps the same delegate instance reachable for the control's whole
        /// lifetime, instead of a temporary object created at registration time.
        /// </summary>
        private TImageEnViewContainer.OnProgressCallBack onProgressCallBack;
        private TImageEnViewContainer.OnMouseCallBack onMouseDownCallBack;
        private TImageEnViewContainer.OnMouseCallBack onMouseUpCallBack;
        private TImageEnViewContainer.OnClickCallBack onClickCallBack;
        private TImageEnViewContainer.OnMouseCallBack onMouseClickCallBack;
        private TImageEnViewContainer.OnMouseCallBack onMouseDoubleClickCallBack;
        private TImageEnViewContainer.OnDblClickCallBack onDblClickCallBack;
        private TImageEnViewContainer.OnDragLenEndCallBack onDragLenEndCallBack;
        private TImageEnViewContainer.OnNewObjectCallBack onNewObjectCallBack;
        private TImageEnViewContainer.OnObjectDblClickCallBack onObjectDblClickCallBack;
        private TImageEnViewContainer.OnObjectOverCallBack onObjectOverCallBack;
        private TImageEnViewContainer.OnSelectObjectCallBack onSelectObjectCallBack;
        private TImageEnViewContainer.OnViewChangeCallBack onViewChangeCallBack;
        private TImageEnViewContainer.OnUserSelectObjectCallBack onUserSelectObjectCallBack;
        private TImageEnViewContainer.OnUserDeSelectObjectCallBack onUserDeSelectObjectCallBack;
        private TImageEnViewContainer.OnDShowNewFrameCallBack onDShowNewFrameCallBack;
        private TImageEnViewContainer.OnDShowEventCallBack onDShowEventCallBack;
        private TImageEnViewContainer.OnLayerNotifyCallBack onLayerNotifyCallBack;
        private TImageEnViewContainer.OnDrawLayerCallBack onDrawLayerCallBack;
        private TImageEnViewContainer.OnFinishWorkCallBack onFinishWorkCallBack;
        private TImageEnViewContainer.OnSelectionChangingCallBack onSelectionChangingCallBack;
        private TImageEnViewContainer.OnSelectionChangedCallBack onSelectionChangedCallBack;
        private TImageEnViewContainer.OnUserInteractionCallBack onUserInteractionCallBack;
        private TImageEnViewContainer.OnImageChangeCallBack onImageChangeCallBack;
        private TImageEnViewContainer.OnLayerSelectionChangeCallBack onLayerSelectionChangeCallBack;
        /// <summary>
        /// These three wrapper objects are created once in the constructor from hview. The Image,
        /// DirectShow and CropToolInteraction properties return them as they are, so every caller
        /// shares the same instances.
        /// </summary>
        private IEImage image;
        private IEDirectShow directShow;
        private CropToolInteraction cropToolInteraction;
        /// <summary>
        /// Holds the combined handler delegate for each event, keyed by the event name string. A
        /// missing key reads as null, and the add accessors rely on that: combining null with the
        /// new handler yields just that handler. Removing the last handler stores null back under
        /// the key, and that null is what unregisters the native callback.
        /// </summary>
        private Hashtable eventTable = new Hashtable();

        #endregion

        #region Constants

        /// <summary>
        /// Read and written through BackgroundStyle as a plain int cast. The members are therefore
        /// numbered implicitly from 0 through 14 in declaration order, and inserting or reordering
        /// members changes the numbers sent to native code.
        /// </summary>
        public enum BackgroundStyleType
        {
            Solid,
            Horizontal,
            Vertical,
            FDiagonal,
            BDiagonal,
            Cross,
            DiagCross,
            Chessboard,
            Diagonals,
            Cropped,
            CropShadow,
            Gradient,
            SoftShadow,
            PhotoLike,
            BlurredImage,
        }

        /// <summary>
        /// Numeric cursor identifiers meant for the InternalCursor property, which passes them to
        /// native code as long. The named cursors run consecutively upward from 1778, and the
        /// SysCursor entries run downward from -1 to -22. The numbers themselves are what native
        /// code receives, so renaming is harmless but renumbering changes behaviour.
        /// </summary>
        public class InternalCursorType
        {
            public const long ZoomOut = 1778;
            public const long ZoomIn = 1779;
            public const long Cross = 1780;
            public const long Eraser = 1781;
            public const long Hand = 1782;
            public const long Dropper1 = 1783;
            public const long Cross1 = 1784;
            public const long Cross2 = 1785;
            public const long Resize1 = 1786;
            public const long Resize2 = 1787;
            public const long Resize3 = 1788;
            public const long Resize4 = 1789;
            public const long Move = 1790;
            public const long Cross3 = 1791;
            public const long Cross4 = 1792;
            public const long Cross5 = 1793;
            public const long Cross6 = 1794;
            public const long Cross7 = 1795;
            public const long Cross8 = 1796;
            public const long Pen1 = 1797;
            public const long Pen2 = 1798;
            public const long Paint1 = 1799;
            public const long Paint2 = 1800;
            public const long Cut1 = 1801;
            public const long Add = 1802;
            public const long Arrow1 = 1803;
            public const long Arrow2 = 1804;
            public const long Dropper2 = 1805;
            public const long Dropper3 = 1806;
            public const long Cut2 = 1807;
            public const long Arrow3 = 1808;
            public const long Pen3 = 1809;
            public const long PlusSub = 1810;
            public const long SysCursor1 = -1;
            public const long SysCursor2 = -2;
            public const long SysCursor3 = -3;
            public const long SysCursor4 = -4;
            public const long SysCursor5 = -5;
            public const long SysCursor6 = -6;
            public const long SysCursor7 = -7;
            public const long SysCursor8 = -8;
            public const long SysCursor9 = -9;
            public const long SysCursor10 = -10;
            public const long SysCursor11 = -11;
            public const long SysCursor12 = -12;
            public const long SysCursor13 = -13;
            public const long SysCursor14 = -14;
            public const long SysCursor15 = -15;
            public const long SysCursor16 = -16;
            public const long SysCursor17 = -17;
            public const long SysCursor18 = -18;
            public const long SysCursor19 = -19;
            public const long SysCursor20 = -20;
            public const long SysCursor21 = -21;
            public const long SysCursor22 = -22;
        }

        /// <summary>
        /// LayersFastDrawing casts this enum to and from int, so the explicit values 0 to 2 are the
        /// ones exchanged with native code.
        /// </summary>
        public enum IEFastDrawing
        {
            Fast = 0,
            Delayed = 1,
            Normal = 2
        }

        /// <summary>
        /// SoftCrop casts this enum to and from int. The members carry no explicit values, so they
        /// are numbered 0 to 3 by declaration order.
        /// </summary>
        public enum IESoftCropMode
        {
            None,
            AlphaBlend,
            Grid,
            Add
        }

        /// <summary>
        /// RunTransition passes this enum as an int, so each explicit value from 0 to 250 is
        /// exactly what native code receives. New members need new values, and existing values must
        /// stay as they are.
        /// </summary>
        public enum Transition
        {
            None = 0,
            CrossDissolve = 1,
            FadeOut = 2,
            FadeIn = 3,
            FadeOutIn = 4,
            LeftRight1 = 5,
            LeftRight2 = 6,
            RightLeft1 = 7,
            RightLeft2 = 8,
            UpDown1 = 9,
            UpDown2 = 10,
            DownUp1 = 11,
            DownUp2 = 12,
            FromUpLeft = 13,
            FromUpRight = 14,
            FromBottomLeft = 15,
            FromBottomRight = 16,
            MoveLeftRight1 = 17,
            MoveLeftRight2 = 18,
            MoveRightLeft1 = 19,
            MoveRightLeft2 = 20,
            MoveUpDown1 = 21,
            MoveUpDown2 = 22,
            MoveDownUp1 = 23,
            MoveDownUp2 = 24,
            RandomPoints = 25,
            RandomBoxes = 26,
            Center1 = 27,
            Center2 = 28,
            CenterZoom1 = 29,
            CenterZoom2 = 30,
            ExpandFromLeft = 31,
            ExpandFromRight = 32,
            ExpandFromTop = 33,
            ExpandFromBottom = 34,
            ExpandFromTopLeft = 35,
            ExpandFromTopRight = 36,
            ExpandFromBottomLeft = 37,
            ExpandFromBottomRight = 38,
            ExpandInFromLeft = 39,
            ExpandInFromRight = 40,
            ExpandInFromTop = 41,
            ExpandInFromBottom = 42,
            ExpandInToVerticalCenter = 43,
            ExpandInToHorizon = 44,
            ExpandInFromSides = 45,
            ExpandInFromTopAndBottom = 46,
            ExpandOutFromHorizon = 47,
            ExpandOutFromVerticalCenter = 48,
            WipeFromTopLeft = 49,
            WipeFromTopRight = 50,
            WipeFromBottomLeft = 51,
            WipeFromBottomRight = 52,
            WipeInFromTopAndBottom = 53,
            WipeFromHorizon = 54,
            WipeInFromSides = 55,
            WipeOutFromVerticalCenter = 56,
            BuildUpFromLeft = 57,
            BuildUpFromRight = 58,
            BuildUpFromTop = 59,
            BuildUpFromBottom = 60,
            UnrollFromLeft = 61,
            UnrollFromRight = 62,
            UnrollFromTop = 63,
            UnrollFromBottom = 64,
            SlideInFromLeft = 65,
            SlideInFromRight = 66,
            SlideInFromTop = 67,
            SlideInFromBottom = 68,
            ShrinkToTopLeft = 69,
            ShrinkToTopRight = 70,
            ShrinkToBottomLeft = 71,
            ShrinkToBottomRight = 72,
            ShrinkToCenter = 73,
            QuartersWipeInToCenter = 74,
            QuartersExpandToCenter = 75,
            QuartersSlideInToCenter = 76,
            CurvedWipeFromLeft = 77,
            CurvedWipeFromRight = 78,
            CurvedWipeFromTop = 79,
            CurvedWipeFromBottom = 80,
            CurvedWipeFromTopLeft = 81,
            CurvedWipeFromTopRight = 82,
            CurvedWipeFromBottomLeft = 83,
            CurvedWipeFromBottomRight = 84,
            BarsInFromLeft = 85,
            BarsInFromRight = 86,
            BarsFromTop = 87,
            BarsFromBottom = 88,
            BarsLeftThenRight = 89,
            BarsRightThenLeft = 90,
            BarsTopThenBottom = 91,
            BarsBottomThenTop = 92,
            BarsFromBothSides = 93,
            BarsFromTopAndBottom = 94,
            ShreddedFromLeft = 95,
            ShreddedFromRight = 96,
            ShreddedFromTop = 97,
            ShreddedFromBottom = 98,
            ShreddedFromTopAndLeft = 99,
            ShreddedFromTopAndRight = 100,
            ShreddedFromBottomAndLeft = 101,
            ShreddedFromBottomAndRight = 102,
            ShreddedFromHorizonAndLeft = 103,
            ShreddedFromHorizonAndRight = 104,
            ShreddedFromTopAndVerticalCenter = 105,
            ShreddedFromBottomAndVerticalCenter = 106,
            ShreddedFromCenter = 107,
            ShreddedToCenter = 108,
            ShreddedInToHorizon = 109,
            ShreddedInToVerticalCenter = 110,
            ShreddedOutFromHorizon = 111,
            ShreddedOutFromVerticalCenter = 112,
            ExpandingRectangles = 113,
            ExpandingTriangles = 114,
            ExpandingCircles = 115,
            ExpandingDiamonds = 116,
            CircularWipeFromCenter = 117,
            CircularWipeToCenter = 118,
            CrisscrossWipeFromTopLeft = 119,
            CrisscrossWipeFromTopRight = 120,
            CrisscrossWipeFromBottomLeft = 121,
            CrisscrossWipeFromBottomRight = 122,
            CrisscrossWipeBounceFromTopLeft = 123,
            CrisscrossWipeBounceFromTopRight = 124,
            CrisscrossWipeBounceFromBottomLeft = 125,
            CrisscrossWipeBounceFromBottomRight = 126,
            CrisscrossWipeFromLeftRightAndTop = 127,
            CrisscrossWipeFromLeftRightAndBottom = 128,
            CrisscrossWipeFromLeftTopAndBottom = 129,
            CrisscrossWipeFromTopLeftRightAndBottom = 130,
            CrisscrossWipeFromRightTopAndBottom = 131,
            CrisscrossWipeFromBottomLeftTopRight = 132,
            WipeDiagonalFromTopLeft = 133,
            WipeDiagonalFromTopRight = 134,
            WipeDiagonalFromBottomLeft = 135,
            WipeDiagonalFromBottomRight = 136,
            DiagonalSweepClockwise = 137,
            DiagonalSweepCounterClockwise = 138,
            SweepClockwise = 139,
            SweepCounterClockwise = 140,
            StarburstClockwiseFromCenter = 141,
            StarburstCounterClockwiseFromCenter = 142,
            RotationalRectangle = 143,
            RotationalRectangleCounterClockwise = 144,
            RotationalStar = 145,
            RotationalStarCounterClockwise = 146,
            SpeckledWipeFromLeft = 147,
            SpeckledWipeFromRight = 148,
            SpeckledWipeFromTop = 149,
            SpeckledWipeFromBottom = 150,
            PushLeftAndSlideOut = 151,
            PushRightAndSlideOut = 152,
            PushUpAndSlideOut = 153,
            PushDownAndSlideOut = 154,
            PushAndSqueezeLeft = 155,
            PushAndSqueezeRight = 156,
            PushAndSqueezeUp = 157,
            PushAndSqueezeDown = 158,
            HorizontalBlinds = 159,
            VerticalBlinds = 160,
            UnevenBlindsFromLeft = 161,
            UnevenBlindsFromRight = 162,
            UnevenBlindsFromTop = 163,
            UnevenBlindsFromBottom = 164,
            RectanglesFromTheLeft = 165,
            RectanglesFromTheRight = 166,
            RectanglesFromTheTop = 167,
            RectanglesFromTheBottom = 168,
            SpirallingRectangleClockwise = 169,
            SpirallingRectangleCounterClockwise = 170,
            ArrowWipeFromLeft = 171,
            ArrowWipeFromRight = 172,
            ArrowWipeFromTop = 173,
            ArrowWipeFromBottom = 174,
            HorizontalBowTieWipe = 175,
            VerticalBowTieWipe = 176,
            DiagonalCrossFromCenter = 177,
            DiagonalCrossToCenter = 178,
            ZigzagWipeFromHorizon = 179,
            ZigzagWipeFromVerticalCenter = 180,
            DiamondWipeFromCenter = 181,
            DiamondWipeToCenter = 182,
            DiagonalBoxWipe = 183,
            TriangularWipe = 184,
            RandomBigBoxes = 185,
            PageFlip = 186,
            PageFlip2 = 187,
            ReversePageFlip = 188,
            ReversePageFlip2 = 189,
            ZigzagWipeToHorizon = 190,
            ZigzagWipeToVerticalCenter = 191,
            RandomHearts = 192,
            RandomStar5s = 193,
            RandomStar6s = 194,
            RandomExplosions = 195,
            ExpandingHearts = 196,
            ExpandingStar5 = 197,
            ExpandingStar6 = 198,
            ExpandingExplosions = 199,
            ExpandingLightningBolts = 200,
            HeartWipeOut = 201,
            HeartWipeIn = 202,
            Star5WipeOut = 203,
            Star5WipeIn = 204,
            Star6WipeOut = 205,
            Star6WipeIn = 206,
            ExplosionWipeOut = 207,
            ExplosionWipeIn = 208,
            CrossWipeOut = 209,
            CrossWipeIn = 210,
            HeartWipeInAndOut = 211,
            Star5WipeInAndOut = 212,
            Star6WipeInAndOut = 213,
            ExplosionWipeInAndOut = 214,
            CubeRotateFromLeft = 215,
            CubeRotateFromRight = 216,
            CubeRotateFromTop = 217,
            CubeRotateFromBottom = 218,
            SoftWipeFromLeft = 219,
            SoftWipeFromRight = 220,
            SoftWipeFromTop = 221,
            SoftWipeFromBottom = 222,
            AngledTwistIn = 223,
            AngledTwistOut = 224,
            MultipleAngledTwistIn = 225,
            MultipleAngledTwistOut = 226,
            RandomPuzzlePieces = 227,
            PacmanFromLeft = 228,
            PacmanFromRight = 229,
            Pacman3Row = 230,
            Pacman4Row = 231,
            Pacman2SimRow = 232,
            Pacman4SimRow = 233,
            Pacman6SimRow = 234,
            FullSweepClockwise = 235,
            ExpandingSweepClockwise = 236,
            CubeRotateFromLeft2 = 237,
            CubeRotateFromRight2 = 238,
            CubeRotateFromTop2 = 239,
            CubeRotateFromBottom2 = 240,
            RandomBoxesWithWord = 241,
            RandomWord = 242,
            ExpandingWord = 243,
            WordWipeOut = 244,
            WordWipeIn = 245,
            WordWipeInAndOut = 246,
            WordHalfSweep = 247,
            WordFullSweep = 248,
            WordFullExpandingSweep = 249,
            PanZoom = 250,
        }

        /// <summary>
        /// TransitionTiming casts this enum to int on set and back from int on get.
        /// </summary>
        public enum IETransitionTiming
        {
            Linear = 0,
            Exponential = 1,
            Logarithmic = 2
        }

        /// <summary>
        /// Signature of the Progress event. Its argument carries the percentage that native code
        /// reports through OnProgressFunction.
        /// </summary>
        public delegate void ProgressEventHandler(object sender, IEProgressEventArgs e);

        /// <summary>
        /// HAlign and VAlign are exchanged as ints by ImageHorizAlignment and
        /// ImageVerticalAlignment, so their values 0 to 2 are fixed by that exchange.
        /// </summary>
        public enum HAlign
        {
            Left = 0,
            Center = 1,
            Right = 2,
        }

        public enum VAlign
        {
            Top = 0,
            Center = 1,
            Bottom = 2,
        }

        /// <summary>
        /// MouseWheelActions, MouseWheelVariations and MouseWheelZoomPositions are cast to int for
        /// the MouseWheel... properties and cast back from the ints that native code returns.
        /// </summary>
        public enum MouseWheelActions
        {
            None = 0,
            VScroll = 1,
            Zoom = 2,
        }

        public enum MouseWheelVariations
        {
            Absolute = 0,
            Percentage = 1,
        }

        public enum MouseWheelZoomPositions
        {
            Center = 0,
            Mouse = 1
        }

        /// <summary>
        /// The EnableObjectInserting getter casts a loop index straight to this enum. Members 0 to
        /// 14 must therefore keep values equal to the native interaction indices. None is 1000,
        /// outside the loop range, so the getter returns it only when no index reports true. When
        /// None is assigned, the setter passes 1000 to native code.
        /// </summary>
        public enum ObjectInserting
        {
            None = 1000,
            MeasureArea = 0,
            MeasureLineLen = 1,
            Line = 2,
            Box = 3,
            Ellipse = 4,
            Image = 5,
            Text = 6,
            ObjectSelect = 7,
            DragLen = 8,
            Ruler = 9,
            PolyLine = 10,
            Angle = 11,
            Memo = 12,
            LineLabel = 13,
            EditPolyLine = 14
        }

        /// <summary>
        /// UserInteractionEventArgs casts the raw native event number to this enum, so the explicit
        /// values 0 to 43 must match what native code sends. A number with no matching member still
        /// casts without error and produces an unnamed enum value.
        /// </summary>
        public enum IEUserInteractionEvent
        {
            CropCreating = 0,
            CropSizing = 1,
            CropMoving = 2,
            CropRotating = 3,
            CropEnacted = 4,
            CropCanceled = 5,
            PaintStart = 6,
            Painting = 7,
            PaintEnd = 8,
            PaintCanceled = 9,
            CloneStart = 10,
            Cloning = 11,
            CloneEnd = 12,
            CloneCanceled = 13,
            RetouchStart = 14,
            Retouching = 15,
            RetouchEnd = 16,
            RetouchCanceled = 17,
            RotateStart = 18,
            Rotating = 19,
            RotateEnd = 20,
            Flipped = 21,
            RotateCanceled = 22,
            LayerCreateStart = 23,
            LayerCreating = 24,
            LayerCreateEnacted = 25,
            LayerCreateCanceled = 26,
            LayerPointsStart = 27,
            LayerPointAdded = 28,
            LayerPointMoving = 29,
            LayerPointRemoved = 30,
            LayerPointsCreated = 31,
            LayerPointsEdited = 32,
            LayerPointsCanceled = 33,
            MeasuringLength = 34,
            MeasuringArea = 35,
            ColorFill = 36,
            AlphaFill = 37,
            ColorPickerHover = 38,
            ColorPickerClick = 39,
            PDFAction = 40,
            PDFDocChanged = 41,
            PDFFormChanged = 42,
            PDFClickedLink = 43
        }

        /// <summary>
        /// DisplayGridKind casts this enum to int on set and back from int on get.
        /// </summary>
        public enum GridKind
        {
            None = 0,
            PixelGrid = 1,
            GuideLines = 2
        }

        /// <summary>
        /// LayersResizeAspectRatio casts this enum to int on set and back from int on get.
        /// </summary>
        public enum LayersResizeAspectRatioType
        {
            Disabled = 0,
            ALTKey = 1,
            Always = 2,
            AlwaysOnCornerGrip = 3
        }

        
        #endregion

        #region Properties

        /// <summary>
        /// These four overrides hide inherited properties from the designer's property grid by
        /// marking them non-browsable. Each getter just returns the base value. No setter is
        /// overridden, so assignment still goes to the base property.
        /// </summary>
        [Browsable(false)] public override Image   BackgroundImage   { get { return base.BackgroundImage    ; }   }
        [Browsable(false)] public override string  Text              { get { return base.Text               ; }   }
        [Browsable(false)] public override Font    Font              { get { return base.Font               ; }   }
        [Browsable(false)] public override Color   ForeColor         { get { return base.ForeColor          ; }   }
        /// <summary>
        /// The setter throws away whatever value it receives and always stores RightToLeft.No, so
        /// right-to-left layout cannot be switched on for this control. The constructor also
        /// assigns it once, through this same setter.
        /// </summary>
        public override RightToLeft RightToLeft { get { return base.RightToLeft; } set { value = RightToLeft.No; base.RightToLeft = value; } }

        #endregion

        #region Events

        /// <summary>
        /// Hides the inherited event with empty accessors, so handlers attached here are dropped
        /// and never raised. MouseHover, MouseLeave, Enter and Leave below work the same way.
        /// </summary>
        [Browsable(false)] public new event EventHandler MouseEnter      {add{} remove{}}
        [Browsable(false)] public new event EventHandler MouseHover      {add{} remove{}}
        [Browsable(false)] public new event EventHandler MouseLeave      {add{} remove{}}
        [Browsable(false)] public new event EventHandler Enter           {add{} remove{}}
        [Browsable(false)] public new event EventHandler Leave           {add{} remove{}}



        #endregion

        #region Public methods

        /// <summary>
        /// Builds the native view and sets its defaults. The order matters: hview must exist before
        /// the wrapper objects and the default property assignments, because all of them pass hview
        /// to native calls.
        /// </summary>
        public IEViewer()
        {
            // Compares the number reported by the native library with 10050, the number this
            // wrapper expects. A mismatch only shows a message box; construction carries on and
            // the control is still created.
            if (TImageEnViewContainer.IEGetVNumber() != 10050)
                System.Windows.Forms.MessageBox.Show("iecore.dll (" + TImageEnViewContainer.IEGetVNumber().ToString() + ") and IEvolution2.dll (" + 10050 + ") versions mismatch!");

            hview = 0;

            // Reading Handle makes Windows Forms create the control's window now if it does not
            // exist yet. The native container is therefore created against a real window handle.
            // That handle is also the one CreateHandle later replaces when the window is
            // recreated.
            hview = TImageEnViewContainer.TImageEnViewContainerCreate(Handle);

            // The image and DirectShow wrappers receive hview itself. The crop-tool wrapper
            // instead receives a separate handle obtained from the view through
            // TIECropToolInteraction.
            image = new IEImage(hview);
            directShow = new IEDirectShow(hview);
            cropToolInteraction = new CropToolInteraction(TIECropToolInteraction.TImageEnViewGetCropToolInteraction(hview));

            // Each callback delegate is bound to a private method of this instance. They are only
            // created here; native code receives none of them until an event's add accessor
            // registers it.
            onProgressCallBack = new TImageEnViewContainer.OnProgressCallBack(this.OnProgressFunction);
            onMouseDownCallBack = new TImageEnViewContainer.OnMouseCallBack(this.OnMouseDownFunction);
            onMouseUpCallBack = new TImageEnViewContainer.OnMouseCallBack(this.OnMouseUpFunction);
            onClickCallBack = new TImageEnViewContainer.OnClickCallBack(this.OnClickFunction);
            onMouseClickCallBack = new TImageEnViewContainer.OnMouseCallBack(this.OnMouseClickFunction);
            onMouseDoubleClickCallBack = new TImageEnViewContainer.OnMouseCallBack(this.OnMouseDoubleClickFunction);
            onDblClickCallBack = new TImageEnViewContainer.OnDblClickCallBack(this.OnDblClickFunction);
            onDragLenEndCallBack = new TImageEnViewContainer.OnDragLenEndCallBack(this.OnDragLenEndFunction);
            onNewObjectCallBack = new TImageEnViewContainer.OnNewObjectCallBack(this.OnNewObjectFunction);
            onObjectDblClickCallBack = new TImageEnViewContainer.OnObjectDblClickCallBack(this.OnObjectDblClickFunction);
            onObjectOverCallBack = new TImageEnViewContainer.OnObjectOverCallBack(this.OnObjectOverFunction);
            onSelectObjectCallBack = new TImageEnViewContainer.OnSelectObjectCallBack(this.OnSelectObjectFunction);
            onViewChangeCallBack = new TImageEnViewContainer.OnViewChangeCallBack(this.OnViewChangeFunction);
            onUserSelectObjectCallBack = new TImageEnViewContainer.OnUserSelectObjectCallBack(this.OnUserSelectObjectFunction);
            onUserDeSelectObjectCallBack = new TImageEnViewContainer.OnUserDeSelectObjectCallBack(this.OnUserDeSelectObjectFunction);
            onDShowNewFrameCallBack = new TImageEnViewContainer.OnDShowNewFrameCallBack(this.OnDShowNewFrameFunction);
            onDShowEventCallBack = new TImageEnViewContainer.OnDShowEventCallBack(this.OnDShowEventFunction);
            onLayerNotifyCallBack = new TImageEnViewContainer.OnLayerNotifyCallBack(this.OnLayerNotifyFunction);
            onDrawLayerCallBack = new TImageEnViewContainer.OnDrawLayerCallBack(this.OnDrawLayerFunction);
            onFinishWorkCallBack = new TImageEnViewContainer.OnFinishWorkCallBack(this.OnFinishWorkFunction);
            onSelectionChangingCallBack = new TImageEnViewContainer.OnSelectionChangingCallBack(this.OnSelectionChangingFunction);
            onSelectionChangedCallBack = new TImageEnViewContainer.OnSelectionChangedCallBack(this.OnSelectionChangedFunction);
            onUserInteractionCallBack = new TImageEnViewContainer.OnUserInteractionCallBack(this.OnUserInteractionFunction);
            onImageChangeCallBack = new TImageEnViewContainer.OnImageChangeCallBack(this.OnImageChangeFunction);
            onLayerSelectionChangeCallBack = new TImageEnViewContainer.OnLayerSelectionChangeCallBack(this.OnLayerSelectionChangeFunction);
            
           
            // Default settings pushed to the native view. They match the DefaultValue attributes
            // on Center, EnableAlphaChannel, ZoomFilter, ScrollBars and EnableSelectRectangle.
            // AutoCursors is also switched on, although it has no DefaultValue attribute.
            Center                   = true;
            EnableAlphaChannel       = true;           
            ZoomFilter               = IEResampleFilter.None;
            ScrollBars               = IEScrollBars.Both;
            EnableSelectRectangle    = true;
            AutoCursors              = true;

            // UserPaint and AllPaintingInWmPaint make the control paint itself and skip a separate
            // background-erase step. Selectable lets the control receive keyboard focus, which
            // IsInputKey below depends on for the arrow and paging keys.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.UserPaint, true);

            // Goes through the overriding setter above, which stores No whatever value is passed.
            RightToLeft = RightToLeft.No;
        }

        public IEDirectShow DirectShow
        {
            get
            {
                return directShow;
            }
        }

        /// <summary>
        /// The display properties read and write native state directly. Nothing is cached in the
        /// control, so each getter always reflects the current native value, including changes made
        /// by native code itself.
        /// </summary>
        [Category("Display"), Description("If True center the image")]  [Browsable(true)] [DefaultValue(true)]
        public bool Center
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetCenter(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetCenter(hview, value);
            }
        }

        [Category("Display"), Description("If True IEViewer shows the image using alpha channel")]  [Browsable(true)] [DefaultValue(true)]
        public bool EnableAlphaChannel
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetEnableAlphaChannel(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetEnableAlphaChannel(hview, value);
            }
        }

        [Category("Display"), Description("ZoomFilter specifies the filter to apply in zoom-in (Zoom property) operations")]  [Browsable(true)] [DefaultValue(IEResampleFilter.None)]
        public IEResampleFilter ZoomFilter
        {
            get
            {
                return (IEResampleFilter)TImageEnViewContainer.TImageEnViewGetZoomFilter(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetZoomFilter(hview, (int)value);
            }
        }

        [Category("Display"), Description("Specifies whether the component includes horizontal and vertical scroll bars")]  [Browsable(true)] [DefaultValue(IEScrollBars.Both)]
        public IEScrollBars ScrollBars
        {
            get
            {
                return (IEScrollBars)TImageEnViewContainer.TImageEnViewGetScrollBars(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetScrollBars(hview, (int)value);
            }
        }

        /// <summary>
        /// The mouse-interaction flags share one native function. Its first argument selects set
        /// (true) or get (false), the integer picks the interaction, and the last argument is the
        /// new value on set and a placeholder false on get. Each property in this group uses a
        /// different integer (0, 6, 1, 3, 4, 5, 7, 8, 2). RefreshProperties.All makes the property
        /// grid re-read every property after a change, so each flag shows its current native value.
        /// </summary>
        [Category("Mouse Interactions"), Description("Left click zoom-in the image, otherwise right click zoom-out")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableZoomOnClick
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 0, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 0, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can select an area, which will be zoomed-in. Click and move mouse to zoom the rectangle")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableZoomOnSelect
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 6, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 6, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can navigate the image with a left click and mouse movement")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableHandScroll
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 1, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 1, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can select a rectangular area. Click and move mouse to select the rectangle. SHIFT key allows to select multiple regions. Pressing ALT the selection maintains aspect ratio")]  [Browsable(true)] [DefaultValue(true)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableSelectRectangle
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 3, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 3, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can select a polygonal area. Press and release left mouse button for each vertex of polygon, otherwise press left button and move mouse to specify continuos irregular lines. SHIFT key allows to select multiple regions")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableSelectPolygon
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 4, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 4, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can select a circular (ellipse) area. Press left button and move mouse (press ALT to select a circle). SHIFT key allows to select multiple regions")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableSelectEllipse
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 5, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 5, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can select an irregular region with similar colors. Press and release left button over a point. SHIFT key allows to select multiple regions")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableSelectMagicWand
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 7, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 7, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can select a polygonal area. Press left button and move mouse to specify continuos irregular region")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableSelectLasso
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 8, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 8, value);
            }
        }

        /// <summary>
        /// The layer interactions use a separate native function with the same get/set convention.
        /// EnableMoveLayers, EnableResizeLayers and EnableRotateLayers use indices 0, 1 and 2.
        /// </summary>
        [Category("Mouse Interactions"), Description("User can move layers")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableMoveLayers
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 0, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 0, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can resize layers using grips")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableResizeLayers
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 1, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 1, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can rotate layers using grips.")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableRotateLayers
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 2, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 2, value);
            }
        }

        [Category("Mouse Interactions"), Description("User can smooth scroll (pan) image just moving mouse pointer.")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableMovingScroll
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 2, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 2, value);
            }
        }

        /// <summary>
        /// Zoom, ZoomX and ZoomY all go through the same native getter and setter, told apart by
        /// the trailing selector 0, 1 or 2. None of them is browsable, so they can only be set from
        /// code.
        /// </summary>
        [Browsable(false)] public double Zoom
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetZoom(hview, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetZoom(hview, value, 0);
            }
        }

        [Browsable(false)] public double ZoomX
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetZoom(hview, 1);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetZoom(hview, value, 1);
            }
        }

        [Browsable(false)] public double ZoomY
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetZoom(hview, 2);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetZoom(hview, value, 2);
            }
        }

        /// <summary>
        /// The getter passes false with a dummy zero and returns the native value; the setter
        /// passes true with the new value. The other paired get/set native functions further down,
        /// such as SmoothScrollValue and LayersCaching, follow the same convention.
        /// </summary>
        public int LayersRotateStep
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayersRotateStep(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayersRotateStep(hview, true, value);
            }
        }

        /// <summary>
        /// Passes the target view position to native code in a single call. ViewX and ViewY below
        /// set the position directly instead.
        /// </summary>
        public void SetViewXYSmooth(int x, int y)
            {
            TImageEnViewContainer.TImageEnViewSetViewXYSmooth(hview, x, y);
            }

        public int SmoothScrollValue
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSmoothScrollValue(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSmoothScrollValue(hview, true, value);
            }
        }

        public bool LayersRotationAntialias
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayersRotationAntialias(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayersRotationAntialias(hview, true, value);
            }
        }

        public bool ObjectsEnableFastDrawing
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectObjEnableFastDrawing(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectObjEnableFastDrawing(hview, true, value);
            }
        }

        public bool LayersSelectConstrains
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayersSelectConstrains(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayersSelectConstrains(hview, true, value);
            }
        }

        public int SelectionGridSize
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionGridSize(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionGridSize(hview, true, value);
            }
        }

        /// <summary>
        /// Alpha and color go to native code unchanged; no range check is made on this side.
        /// </summary>
        public void SetSelectionMarkOuterStyle(int alpha, IERGB color)
        {
            TImageEnViewContainer.TImageEnViewSetSelectionMarkOuterStyle(hview, alpha, color);
        }

        /// <summary>
        /// The file path goes to native code unchanged, and any file handling happens there.
        /// </summary>
        public void SaveState(
        string    filename)
        {
            TImageEnViewContainer.TImageEnViewSaveState1(hview, filename);
        }
        
        /// <summary>
        /// Wraps the .NET stream in a TIEXStream so native code can write through its delphistream.
        /// The wrapper is disposed as soon as the native call returns.
        /// </summary>
        public void SaveState (
            System.IO.Stream   stream) 
        {
            TIEXStream tiexstream = new TIEXStream(stream);
            TImageEnViewContainer.TImageEnViewSaveState2(hview, tiexstream.delphistream);
            tiexstream.Dispose();
        }

        /// <summary>
        /// Reads state from a file path, which goes to native code unchanged.
        /// </summary>
        public void LoadState(
        string    filename)
        {
            TImageEnViewContainer.TImageEnViewLoadState1(hview, filename);
        }

        /// <summary>
        /// Uses the same wrap, call and dispose sequence as the stream overload of SaveState, but
        /// for reading.
        /// </summary>
        public void LoadState (
            System.IO.Stream   stream) 
        {
            TIEXStream tiexstream = new TIEXStream(stream);
            TImageEnViewContainer.TImageEnViewLoadState2(hview, tiexstream.delphistream);
            tiexstream.Dispose();
        }

        /// <summary>
        /// Casts each enum to int and passes the width and color unchanged, so pen style and mode
        /// values depend on the enum numbering.
        /// </summary>
        public void SetLayersBoxStyle(
            IEPenStyles  penStyle,
            IEPenModes   penMode,
            int          penWidth,
            IERGB        penColor
            )
        {
            TImageEnViewContainer.TImageEnViewSetLayersBoxStyle(hview, (int) penStyle, (int) penMode, penWidth, penColor);
        }

        /// <summary>
        /// Both grip colors, the size and the casted brush style and grip shape go to native code
        /// in one call.
        /// </summary>
        public void SetLayersGripStyle(
            IERGB           gripColor1,
            IERGB           gripColor2,
            IEBrushStyles   gripBrushStyle,
            int             gripSize,
            IEGripShape     gripShape
            )
        {
            TImageEnViewContainer.TImageEnViewSetLayersGripStyle(hview, gripColor1, gripColor2, (int) gripBrushStyle, gripSize, (int) gripShape);
        }

        /// <summary>
        /// Cast to int on set and cast back from the native int on get. An int that matches no
        /// member still produces an enum value.
        /// </summary>
        public LayersResizeAspectRatioType LayersResizeAspectRatio 
        {
            get 
            {
                return (LayersResizeAspectRatioType)TImageEnViewContainer.TImageEnViewLayersResizeAspectRatio(hview, false, 0);
            }
            set 
            {
                TImageEnViewContainer.TImageEnViewLayersResizeAspectRatio(hview, true, (int)value);
            }
        }

        /// <summary>
        /// stretchSmall defaults to true and goes to the native fit unchanged.
        /// </summary>
        public void Fit(
        bool      stretchSmall = true)
        {
            TImageEnViewContainer.TImageEnViewFit(hview, stretchSmall);
        }        

        /// <summary>
        /// The different name means it does not hide Control.Update. It forwards to the native
        /// update call, the same update that the AutoFit description ties to an automatic fit.
        /// </summary>
        public void UpdateImage()
        {
            TImageEnViewContainer.TImageEnViewUpdate(hview);
        }

        /// <summary>
        /// Read-only; it reports the native selection flag. UnSelect below asks native code to drop
        /// the selection.
        /// </summary>
        [Browsable(false)]public bool Selected
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetSelected(hview);
            }
        }

        public void UnSelect()
        {
            TImageEnViewContainer.TImageEnViewDeselect(hview);
        }

        #endregion

        #region Events

        /// <summary>
        /// Custom accessors: each added handler is combined into eventTable, and the native
        /// progress callback stays registered only while the combined delegate is not null. Every
        /// event below follows this pattern with its own key and callback field.
        /// </summary>
        [Category("Interactions"), Description("Progress event is called on image processing or input/output operations")]  [Browsable(true)]
        public event ProgressEventHandler Progress
        {
            add
            {
                eventTable["Progress"] = (ProgressEventHandler)eventTable["Progress"] + value;
                TImageEnViewContainer.TImageEnViewSetOnProgress(hview, (eventTable["Progress"] == null) ? null : onProgressCallBack);
            }
            remove
            {
                eventTable["Progress"] = (ProgressEventHandler)eventTable["Progress"] - value;
                // Example: after two adds and one remove the entry still holds one handler, so the
                // callback stays registered. The second remove leaves null under the key and
                // passes null to native code, which unregisters it.
                TImageEnViewContainer.TImageEnViewSetOnProgress(hview, (eventTable["Progress"] == null) ? null : onProgressCallBack);
            }
        }
        /// <summary>
        /// Called by native code with a percentage and raises the stored handlers with this control
        /// as sender. The null check makes a callback with no handlers a no-op.
        /// </summary>
        void OnProgressFunction(int percentage)
        {
            if (eventTable["Progress"] != null)
            {
              ((ProgressEventHandler)eventTable["Progress"])(this, new IEProgressEventArgs(percentage));           
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Keeps the Windows Forms color and forwards the same color to native code as IERGB, so
        /// both sides agree. The base setter runs first, so base change handling has finished
        /// before the native update.
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                TImageEnViewContainer.TImageEnViewSetBackground(hview, new IERGB(value));
            }
        }

        /// <summary>
        /// Reads and writes the native selection-visibility flag directly.
        /// </summary>
        [Category("Selection"), Description("Show/hide selection.")]  [Browsable(true)] [DefaultValue(true)]  [RefreshProperties(RefreshProperties.All)]
        public bool SelectionVisible
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetVisibleSelection(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetVisibleSelection(hview, value);
            }
        }

        /// <summary>
        /// ViewX and ViewY move the scroll position directly, one axis per call. SetViewXYSmooth
        /// sets both axes at once.
        /// </summary>
        [Browsable(false)] public int ViewX
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetViewX(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetViewX(hview, value);
            }
        }

        [Browsable(false)] public int ViewY
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetViewY(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetViewY(hview, value);
            }
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// The parameterless overload passes true for the aspect-ratio flag.
        /// </summary>
        public void ZoomSelection()
        {
            TImageEnViewContainer.TImageEnViewZoomSelection(hview, true);
        }

        public void ZoomSelection(
        bool      aspectRatio)
        {
            TImageEnViewContainer.TImageEnViewZoomSelection(hview, aspectRatio);
        }

        /// <summary>
        /// This overload passes true for center. The overload below lets the caller choose.
        /// </summary>
        public void ZoomAt(
        int       x,
        int       y,
        double    zoomValue)
        {
            TImageEnViewContainer.TImageEnViewZoomAt(hview, x, y, zoomValue, true);
        }

        public void ZoomAt(
        int       x,
        int       y,
        double    zoomValue,
        bool      center)
        {
            TImageEnViewContainer.TImageEnViewZoomAt(hview, x, y, zoomValue, center);
        }

        /// <summary>
        /// LockPaint and UnLockPaint each forward one native call. UnLockPaint returns the int that
        /// native code reports, without interpreting it.
        /// </summary>
        public void LockPaint()
        {
            TImageEnViewContainer.TImageEnViewLockPaint(hview);
        }

        public int UnLockPaint()
        {
            return TImageEnViewContainer.TImageEnViewUnLockPaint(hview);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Forwards the always-visible flag; it works together with the ScrollBars setting above.
        /// </summary>
        [Category("Display"), Description("When this property is True the scroll bars specified in ScrollBars property will be always visible, even if this is not necessary.")]  [Browsable(true)] [DefaultValue(false)]
        public bool ScrollBarsAlwaysVisible
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetScrollBarsAlwaysVisible(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetScrollBarsAlwaysVisible(hview, value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes the rectangle as is for a partial update; no clipping to the control's bounds is
        /// done here.
        /// </summary>
        public void UpdateRectangle(
        Rectangle   rectangle)
        {
            TImageEnViewContainer.TImageEnViewUpdateRect(hview, rectangle);
        }

        /// <summary>
        /// Each conversion is a single native call. X and Y are converted separately, so mapping a
        /// point takes two calls: one for x and one for y.
        /// </summary>
        public int XClientToBitmap(
        int       x)
        {
            return TImageEnViewContainer.TImageEnViewXScr2Bmp(hview, x);
        }

        public int YClientToBitmap(
        int       y)
        {
            return TImageEnViewContainer.TImageEnViewYScr2Bmp(hview, y);
        }

        public int XBitmapToClient(
        int       x)
        {
            return TImageEnViewContainer.TImageEnViewXBmp2Scr(hview, x);
        }

        public int YBitmapToClient(
        int       y)
        {
            return TImageEnViewContainer.TImageEnViewYBmp2Scr(hview, y);
        }

        /// <summary>
        /// Both colors are converted from System.Drawing.Color to IERGB before the native call.
        /// </summary>
        public void SetSelectionColors(
        Color     color1,
        Color     color2)
        {
            TImageEnViewContainer.TImageEnViewSetSelColors(hview, new IERGB(color1), new IERGB(color2));            
        }

        #endregion

        #region Properties

        /// <summary>
        /// DisplayGrid is a plain bool flag. DisplayGridKind further down uses a separate native
        /// accessor with the GridKind enum.
        /// </summary>
        [Browsable(false)] public bool DisplayGrid
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetDisplayGrid(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetDisplayGrid(hview, value);
            }
        }

        /// <summary>
        /// ForceALTkey, DelayDisplaySelection and DelayZoomFilter are non-browsable bool flags that
        /// forward directly to native state.
        /// </summary>
        [Browsable(false)] public bool ForceALTkey
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetForceALTkey(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetForceALTkey(hview, value);
            }
        }

        [Browsable(false)] public bool DelayDisplaySelection
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetDelayDisplaySelection(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetDelayDisplaySelection(hview, value);
            }
        }

        /// <summary>
        /// The getter and setter forward directly, so the fit behaviour lives entirely in native
        /// code.
        /// </summary>
        [Category("Display"), Description("If AutoFit is True and the image is updated (Update method) the Fit is called.")]  [Browsable(true)] [DefaultValue(false)] 
        public bool AutoFit
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetAutoFit(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetAutoFit(hview, value);
            }
        }

        /// <summary>
        /// Casts BackgroundStyleType to int; see that enum for why member order matters.
        /// </summary>
        [Category("Display"), Description("Specifies the background style. The background is the component region around the image.")]  [Browsable(true)] [DefaultValue(BackgroundStyleType.Solid)] 
        public BackgroundStyleType BackgroundStyle
        {
            get
            {
                return (BackgroundStyleType)TImageEnViewContainer.TImageEnViewGetBackgroundStyle(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetBackgroundStyle(hview, (int) value);
            }
        }

        [Browsable(false)] public bool DelayZoomFilter
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetDelayZoomFilter(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetDelayZoomFilter(hview, value);
            }
        }

        /// <summary>
        /// IEBorderStyle is cast to int on set and back from int on get.
        /// </summary>
        [Category("Display"), Description("Specifies the border style")]  [Browsable(true)] [DefaultValue(IEBorderStyle.Ctl3D)] 
        public IEBorderStyle BorderStyle
        {
            get
            {
                return (IEBorderStyle)TImageEnViewContainer.TImageEnViewGetBorderStyle(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetBorderStyle(hview, (int) value);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Hides Control.MouseDown. Handlers go into eventTable instead of the base event, so they
        /// fire only when native code reports a press through OnMouseDownFunction.
        /// </summary>
        public new event MouseEventHandler MouseDown
        {
            add
            {
                eventTable["MouseDown"] = (MouseEventHandler)eventTable["MouseDown"] + value;
                TImageEnViewContainer.TImageEnViewSetOnMouseDown(hview, (eventTable["MouseDown"] == null) ? null : onMouseDownCallBack);
            }
            remove
            {
                eventTable["MouseDown"] = (MouseEventHandler)eventTable["MouseDown"] - value;
                TImageEnViewContainer.TImageEnViewSetOnMouseDown(hview, (eventTable["MouseDown"] == null) ? null : onMouseDownCallBack);
            }
        }

        /// <summary>
        /// Hides Control.MouseUp in the same way; releases arrive through OnMouseUpFunction.
        /// </summary>
        public new event MouseEventHandler MouseUp
        {
            add
            {
                eventTable["MouseUp"] = (MouseEventHandler)eventTable["MouseUp"] + value;
                TImageEnViewContainer.TImageEnViewSetOnMouseUp(hview, (eventTable["MouseUp"] == null) ? null : onMouseUpCallBack);
            }
            remove
            {
                eventTable["MouseUp"] = (MouseEventHandler)eventTable["MouseUp"] - value;
                TImageEnViewContainer.TImageEnViewSetOnMouseUp(hview, (eventTable["MouseUp"] == null) ? null : onMouseUpCallBack);
            }
        }
        
        /// <summary>
        /// Converts the native button number: 0 becomes Left, 1 Right, 2 Middle, and anything else
        /// None. The click count is always 1, the wheel delta 0, and the shift argument is not
        /// passed on. Example: a native call with (1, 0, 40, 25) raises MouseDown with Right at
        /// (40, 25).
        /// </summary>
        void OnMouseDownFunction(int button, int shift, int x, int y)
        {
            if (eventTable["MouseDown"] != null)
            {
                MouseButtons bt;

                switch (button)
                {
                case 0:
                    bt = MouseButtons.Left;
                    break;

                case 1:
                    bt = MouseButtons.Right;
                    break;

                case 2:
                    bt = MouseButtons.Middle;
                    break;

                default:
                    bt = MouseButtons.None;
                    break;
                }

                ((MouseEventHandler)(eventTable["MouseDown"]))(this, new MouseEventArgs(bt, 1, x, y, 0));
            }
        }

        /// <summary>
        /// Same button mapping as OnMouseDownFunction, raised under the MouseUp key.
        /// </summary>
        void OnMouseUpFunction(int button, int shift, int x, int y)
        {
            if (eventTable["MouseUp"] != null)
            {
                MouseButtons bt;

                switch (button)
                {
                case 0:
                    bt = MouseButtons.Left;
                    break;

                case 1:
                    bt = MouseButtons.Right;
                    break;

                case 2:
                    bt = MouseButtons.Middle;
                    break;

                default:
                    bt = MouseButtons.None;
                    break;
                }

                ((MouseEventHandler)(eventTable["MouseUp"]))(this, new MouseEventArgs(bt, 1, x, y, 0));
            }
        }

        /// <summary>
        /// Hides Control.Click. Native code reports a click without coordinates, so handlers
        /// receive a plain EventArgs.
        /// </summary>
        public new event EventHandler Click
        {
            add
            {
                eventTable["Click"] = (EventHandler)eventTable["Click"] + value;
                TImageEnViewContainer.TImageEnViewSetOnClick(hview, (eventTable["Click"] == null) ? null : onClickCallBack);
            }
            remove
            {
                eventTable["Click"] = (EventHandler)eventTable["Click"] - value;
                TImageEnViewContainer.TImageEnViewSetOnClick(hview, (eventTable["Click"] == null) ? null : onClickCallBack);
            }
        }

        /// <summary>
        /// MouseClick and MouseDoubleClick hide the base events, and their handlers receive
        /// MouseEventArgs built by the mapping functions below.
        /// </summary>
        public new event MouseEventHandler MouseClick
        {
            add
            {
                eventTable["MouseClick"] = (MouseEventHandler)eventTable["MouseClick"] + value;
                TImageEnViewContainer.TImageEnViewSetOnMouseClick(hview, (eventTable["MouseClick"] == null) ? null : onMouseClickCallBack);
            }
            remove
            {
                eventTable["MouseClick"] = (MouseEventHandler)eventTable["MouseClick"] - value;
                TImageEnViewContainer.TImageEnViewSetOnMouseClick(hview, (eventTable["MouseClick"] == null) ? null : onMouseClickCallBack);
            }
        }

        public new event MouseEventHandler MouseDoubleClick
        {
            add
            {
                eventTable["MouseDoubleClick"] = (MouseEventHandler)eventTable["MouseDoubleClick"] + value;
                TImageEnViewContainer.TImageEnViewSetOnMouseDoubleClick(hview, (eventTable["MouseDoubleClick"] == null) ? null : onMouseDoubleClickCallBack);
            }
            remove
            {
                eventTable["MouseDoubleClick"] = (MouseEventHandler)eventTable["MouseDoubleClick"] - value;
                TImageEnViewContainer.TImageEnViewSetOnMouseDoubleClick(hview, (eventTable["MouseDoubleClick"] == null) ? null : onMouseDoubleClickCallBack);
            }
        }

        /// <summary>
        /// FinishWork, SelectionChanging and SelectionChanged carry no data; their raise functions
        /// send a new EventArgs.
        /// </summary>
        public event EventHandler FinishWork
        {
            add
            {
                eventTable["FinishWork"] = (EventHandler)eventTable["FinishWork"] + value;
                TImageEnViewContainer.TImageEnViewSetOnFinishWork(hview, (eventTable["FinishWork"] == null) ? null : onFinishWorkCallBack);
            }
            remove
            {
                eventTable["FinishWork"] = (EventHandler)eventTable["FinishWork"] - value;
                TImageEnViewContainer.TImageEnViewSetOnFinishWork(hview, (eventTable["FinishWork"] == null) ? null : onFinishWorkCallBack);
            }
        }

        public event EventHandler SelectionChanging
        {
            add
            {
                eventTable["SelectionChanging"] = (EventHandler)eventTable["SelectionChanging"] + value;
                TImageEnViewContainer.TImageEnViewSetOnSelectionChanging(hview, (eventTable["SelectionChanging"] == null) ? null : onSelectionChangingCallBack);
            }
            remove
            {
                eventTable["SelectionChanging"] = (EventHandler)eventTable["SelectionChanging"] - value;
                TImageEnViewContainer.TImageEnViewSetOnSelectionChanging(hview, (eventTable["SelectionChanging"] == null) ? null : onSelectionChangingCallBack);
            }
        }

        public event EventHandler SelectionChanged
        {
            add
            {
                eventTable["SelectionChanged"] = (EventHandler)eventTable["SelectionChanged"] + value;
                TImageEnViewContainer.TImageEnViewSetOnSelectionChanged(hview, (eventTable["SelectionChanged"] == null) ? null : onSelectionChangedCallBack);
            }
            remove
            {
                eventTable["SelectionChanged"] = (EventHandler)eventTable["SelectionChanged"] - value;
                TImageEnViewContainer.TImageEnViewSetOnSelectionChanged(hview, (eventTable["SelectionChanged"] == null) ? null : onSelectionChangedCallBack);
            }
        }

        /// <summary>
        /// DblClick and DoubleClick share the "DblClick" key in eventTable. A handler added through
        /// either one is raised by OnDblClickFunction, and a remove through one can take out a
        /// handler added through the other.
        /// </summary>
        public event EventHandler DblClick
        {
            add
            {
                eventTable["DblClick"] = (EventHandler)eventTable["DblClick"] + value;
                TImageEnViewContainer.TImageEnViewSetOnDblClick(hview, (eventTable["DblClick"] == null) ? null : onDblClickCallBack);
            }
            remove
            {
                eventTable["DblClick"] = (EventHandler)eventTable["DblClick"] - value;
                TImageEnViewContainer.TImageEnViewSetOnDblClick(hview, (eventTable["DblClick"] == null) ? null : onDblClickCallBack);
            }
        }

        /// <summary>
        /// Hidden from the designer but otherwise identical to DblClick: it writes the same table
        /// entry and registers the same callback.
        /// </summary>
        [Browsable(false)] public new event EventHandler DoubleClick
        {
            add
            {
                eventTable["DblClick"] = (EventHandler)eventTable["DblClick"] + value;
                TImageEnViewContainer.TImageEnViewSetOnDblClick(hview, (eventTable["DblClick"] == null) ? null : onDblClickCallBack);
            }
            remove
            {
                eventTable["DblClick"] = (EventHandler)eventTable["DblClick"] - value;
                TImageEnViewContainer.TImageEnViewSetOnDblClick(hview, (eventTable["DblClick"] == null) ? null : onDblClickCallBack);
            }
        }

        /// <summary>
        /// Native code sends no coordinates for this callback, so a fresh EventArgs is sent.
        /// </summary>
        void OnClickFunction()
        {
            if (eventTable["Click"] != null)
            {
                ((EventHandler)(eventTable["Click"]))(this, new EventArgs());
            }
        }

        /// <summary>
        /// Same button mapping as OnMouseDownFunction, raised under the MouseClick key.
        /// </summary>
        void OnMouseClickFunction(int button, int shift, int x, int y)
        {
            if (eventTable["MouseClick"] != null)
            {
                MouseButtons bt;

                switch (button)
                {
                case 0:
                    bt = MouseButtons.Left;
                    break;

                case 1:
                    bt = MouseButtons.Right;
                    break;

                case 2:
                    bt = MouseButtons.Middle;
                    break;

                default:
                    bt = MouseButtons.None;
                    break;
                }

                ((MouseEventHandler)(eventTable["MouseClick"]))(this, new MouseEventArgs(bt, 1, x, y, 0));
            }
        }

        /// <summary>
        /// Same button mapping as OnMouseDownFunction, raised under the MouseDoubleClick key.
        /// </summary>
        void OnMouseDoubleClickFunction(int button, int shift, int x, int y)
        {
            if (eventTable["MouseDoubleClick"] != null)
            {
                MouseButtons bt;

                switch (button)
                {
                case 0:
                    bt = MouseButtons.Left;
                    break;

                case 1:
                    bt = MouseButtons.Right;
                    break;

                case 2:
                    bt = MouseButtons.Middle;
                    break;

                default:
                    bt = MouseButtons.None;
                    break;
                }

                ((MouseEventHandler)(eventTable["MouseDoubleClick"]))(this, new MouseEventArgs(bt, 1, x, y, 0));
            }
        }

        /// <summary>
        /// Raises handlers added through either DblClick or DoubleClick, since both store them
        /// under this key.
        /// </summary>
        void OnDblClickFunction()
        {
            if (eventTable["DblClick"] != null)
            {
                ((EventHandler)(eventTable["DblClick"]))(this, new EventArgs());
            }
        }

        void OnFinishWorkFunction()
        {
            if (eventTable["FinishWork"] != null)
            {
                ((EventHandler)(eventTable["FinishWork"]))(this, new EventArgs());
            }
        }

        void OnSelectionChangingFunction()
        {
            if (eventTable["SelectionChanging"] != null)
            {
                ((EventHandler)(eventTable["SelectionChanging"]))(this, new EventArgs());
            }
        }

        void OnSelectionChangedFunction()
        {
            if (eventTable["SelectionChanged"] != null)
            {
                ((EventHandler)(eventTable["SelectionChanged"]))(this, new EventArgs());
            }
        }

        #endregion

        #region Image annotation

        /// <summary>
        /// The annotation flags use a third native function, TImageEnVectMouseInteractVt, with the
        /// same get/set convention. This property uses index 0, which is also
        /// ObjectInserting.MeasureArea, so with this flag on EnableObjectInserting reads back
        /// MeasureArea.
        /// </summary>
        [Category("Mouse Interactions"), Description("If true shows the area of the selection")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableShowSelectionArea
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 0, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 0, value);
            }
        }

        /// <summary>
        /// Index 1, shared with ObjectInserting.MeasureLineLen, so it shows up through
        /// EnableObjectInserting in the same way.
        /// </summary>
        [Category("Mouse Interactions"), Description("If true shows the length (perimeter) of the selection")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableShowSelectionLen
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 1, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 1, value);
            }
        }

        /// <summary>
        /// Converts between the native per-index flags and a single enum value: the getter scans
        /// the indices and the setter enables one index.
        /// </summary>
        [Category("Mouse Interactions"), Description("A value of ObjectInserting enumeration.")]  [Browsable(true)] [DefaultValue(ObjectInserting.None)]  [RefreshProperties(RefreshProperties.All)]
        public ObjectInserting EnableObjectInserting
        {
            get
            {
                // Stops at the first index for which native code reports true, checking indices 0
                // through 13. Example: if only index 7 is active, indices 0 to 6 return false and
                // the getter returns ObjectSelect.
                for (int i = 0; i < 14; i++)
                    if (TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, i, false))
                        return (ObjectInserting)i;

                // Reached only when no scanned index reports true.
                return ObjectInserting.None;
            }
            set
            {
                // Always passes true as the value, so assigning only enables the chosen mode and
                // never clears another. Assigning None passes index 1000.
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, (int)value, true);
            }
        }

        /// <summary>
        /// Forwards directly to the native central-grip flag.
        /// </summary>
        [Category("Mouse Interactions"), Description("If True (default) allows to move an object only using the central grip. If False, allows to move an object just clicking on it (the central grip disappairs).")]  [Browsable(true)] [DefaultValue(true)] 
        public bool ObjectsUseCentralGrip
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectGetUseCentralGrip(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetUseCentralGrip(hview, value);
            }
        }

        /// <summary>
        /// Index 7, the same index as ObjectInserting.ObjectSelect, so setting either one is
        /// visible through the other.
        /// </summary>
        [Category("Mouse Interactions"), Description("If true allows objects selection or modify")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableObjectSelect
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 7, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 7, value);
            }
        }

        /// <summary>
        /// Index 8, shared with ObjectInserting.DragLen.
        /// </summary>
        [Category("Mouse Interactions"), Description("If true dynamically measure distance")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableMeasureDistance
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 8, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 8, value);
            }
        }

        /// <summary>
        /// Index 14, shared with ObjectInserting.EditPolyLine.
        /// </summary>
        [Category("Mouse Interactions"), Description("If true edit (add/move/delete) points of a poyline. Press CTRL to remove a point.")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool EnableEditPolyline
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 14, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 14, value);
            }
        }

        /// <summary>
        /// Area and length come back as native doubles with no unit conversion on this side.
        /// </summary>
        public double GetSelectionArea()
        {
            return TImageEnViewContainer.TImageEnVectGetSelectionArea(hview);
        }

        public double GetSelectionLen()
        {
            return TImageEnViewContainer.TImageEnVectGetSelectionLen(hview);
        }

        /// <summary>
        /// Builds the point from two separate native calls, one for the X coordinate and one for
        /// the Y coordinate of the centroid.
        /// </summary>
        public IEPoint GetSelectionCentroid()
        {
            return new IEPoint(TImageEnViewContainer.TImageEnVectGetSelectionCentroidX(hview), TImageEnViewContainer.TImageEnVectGetSelectionCentroidY(hview));
        }

        /// <summary>
        /// Forwards directly to the native measure-tracking flag.
        /// </summary>
        [Category("Measures"), Description("If True, on measurements will be also calculated the mouse movements")]  [Browsable(true)] [DefaultValue(true)] 
        public bool MeasureTrack
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectGetMeasureTrack(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetMeasureTrack(hview, value);
            }
        }

        /// <summary>
        /// Single native call; no state is kept on this side.
        /// </summary>
        public void CancelInteracts()
        {
            TImageEnViewContainer.TImageEnVectCancelInteracts(hview);
        }

        /// <summary>
        /// DefaultValue -1 is only designer metadata. The value read back always comes from native
        /// code.
        /// </summary>
        [Category("Selection"), Description("MaxSelectionDistance indicates the maximum distance (in bitmap pixels) from which an object may be selected")]  [Browsable(true)] [DefaultValue(-1)] 
        public int MaxSelectionDistance
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectGetMaxSelectionDistance(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetMaxSelectionDistance(hview, value);
            }
        }

        /// <summary>
        /// Not browsable; forwards to the native ZoomObjectsWidth getter and setter under a
        /// different public name.
        /// </summary>
        [Browsable(false)] public bool EnableAnnotationsZoom
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectGetZoomObjectsWidth(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetZoomObjectsWidth(hview, value);
            }
        }

        /// <summary>
        /// Declared as EventHandler, so handlers receive the argument typed as EventArgs and must
        /// cast it to IEDragLenEndEventArgs to read the length.
        /// </summary>
        public event EventHandler DragLenEnd
        {
            add
            {
                eventTable["DragLenEnd"] = (EventHandler)eventTable["DragLenEnd"] + value;
                TImageEnViewContainer.TImageEnViewSetOnDragLenEnd(hview, (eventTable["DragLenEnd"] == null) ? null : onDragLenEndCallBack);
            }
            remove
            {
                eventTable["DragLenEnd"] = (EventHandler)eventTable["DragLenEnd"] - value;
                TImageEnViewContainer.TImageEnViewSetOnDragLenEnd(hview, (eventTable["DragLenEnd"] == null) ? null : onDragLenEndCallBack);
            }
        }

        /// <summary>
        /// Wraps the measured length reported by native code in an IEDragLenEndEventArgs.
        /// </summary>
        void OnDragLenEndFunction(double length)
        {
            if (eventTable["DragLenEnd"] != null)
            {
                ((EventHandler)(eventTable["DragLenEnd"]))(this, new IEDragLenEndEventArgs(length));
            }
        }

        /// <summary>
        /// Handlers receive IEObjectEventArgs typed as EventArgs and must cast it to reach the
        /// object data.
        /// </summary>
        public event EventHandler NewObject
        {
            add
            {
                eventTable["NewObject"] = (EventHandler)eventTable["NewObject"] + value;
                TImageEnViewContainer.TImageEnViewSetOnNewObject(hview, (eventTable["NewObject"] == null) ? null : onNewObjectCallBack);
            }
            remove
            {
                eventTable["NewObject"] = (EventHandler)eventTable["NewObject"] - value;
                TImageEnViewContainer.TImageEnViewSetOnNewObject(hview, (eventTable["NewObject"] == null) ? null : onNewObjectCallBack);
            }
        }

        /// <summary>
        /// Passes the native object number hobj together with this viewer into IEObjectEventArgs.
        /// </summary>
        void OnNewObjectFunction(int hobj)
        {
            if (eventTable["NewObject"] != null)
            {
                ((EventHandler)(eventTable["NewObject"]))(this, new IEObjectEventArgs(this, hobj));
            }
        }

        /// <summary>
        /// ObjectDblClick and ObjectOver also deliver IEObjectEventArgs typed as EventArgs.
        /// </summary>
        public event EventHandler ObjectDblClick
        {
            add
            {
                eventTable["ObjectDblClick"] = (EventHandler)eventTable["ObjectDblClick"] + value;
                TImageEnViewContainer.TImageEnViewSetOnObjectDblClick(hview, (eventTable["ObjectDblClick"] == null) ? null : onObjectDblClickCallBack);
            }
            remove
            {
                eventTable["ObjectDblClick"] = (EventHandler)eventTable["ObjectDblClick"] - value;
                TImageEnViewContainer.TImageEnViewSetOnObjectDblClick(hview, (eventTable["ObjectDblClick"] == null) ? null : onObjectDblClickCallBack);
            }
        }

        void OnObjectDblClickFunction(int hobj)
        {
            if (eventTable["ObjectDblClick"] != null)
            {
                ((EventHandler)(eventTable["ObjectDblClick"]))(this, new IEObjectEventArgs(this, hobj));
            }
        }

        public event EventHandler ObjectOver
        {
            add
            {
                eventTable["ObjectOver"] = (EventHandler)eventTable["ObjectOver"] + value;
                TImageEnViewContainer.TImageEnViewSetOnObjectOver(hview, (eventTable["ObjectOver"] == null) ? null : onObjectOverCallBack);
            }
            remove
            {
                eventTable["ObjectOver"] = (EventHandler)eventTable["ObjectOver"] - value;
                TImageEnViewContainer.TImageEnViewSetOnObjectOver(hview, (eventTable["ObjectOver"] == null) ? null : onObjectOverCallBack);
            }
        }

        void OnObjectOverFunction(int hobj)
        {
            if (eventTable["ObjectOver"] != null)
            {
                ((EventHandler)(eventTable["ObjectOver"]))(this, new IEObjectEventArgs(this, hobj));
            }
        }

        /// <summary>
        /// Unlike the other object events, the native callback here passes no object number, so
        /// handlers get a plain EventArgs.
        /// </summary>
        public event EventHandler SelectObject
        {
            add
            {
                eventTable["SelectObject"] = (EventHandler)eventTable["SelectObject"] + value;
                TImageEnViewContainer.TImageEnViewSetOnSelectObject(hview, (eventTable["SelectObject"] == null) ? null : onSelectObjectCallBack);
            }
            remove
            {
                eventTable["SelectObject"] = (EventHandler)eventTable["SelectObject"] - value;
                TImageEnViewContainer.TImageEnViewSetOnSelectObject(hview, (eventTable["SelectObject"] == null) ? null : onSelectObjectCallBack);
            }
        }

        /// <summary>
        /// UserSelectObject and UserDeSelectObject deliver IEObjectEventArgs built from the object
        /// number that native code passes.
        /// </summary>
        public event EventHandler UserSelectObject
        {
            add
            {
                eventTable["UserSelectObject"] = (EventHandler)eventTable["UserSelectObject"] + value;
                TImageEnViewContainer.TImageEnViewSetOnUserSelectObject(hview, (eventTable["UserSelectObject"] == null) ? null : onUserSelectObjectCallBack);
            }
            remove
            {
                eventTable["UserSelectObject"] = (EventHandler)eventTable["UserSelectObject"] - value;
                TImageEnViewContainer.TImageEnViewSetOnUserSelectObject(hview, (eventTable["UserSelectObject"] == null) ? null : onUserSelectObjectCallBack);
            }
        }

        public event EventHandler UserDeSelectObject
        {
            add
            {
                eventTable["UserDeSelectObject"] = (EventHandler)eventTable["UserDeSelectObject"] + value;
                TImageEnViewContainer.TImageEnViewSetOnUserDeSelectObject(hview, (eventTable["UserDeSelectObject"] == null) ? null : onUserDeSelectObjectCallBack);
            }
            remove
            {
                eventTable["UserDeSelectObject"] = (EventHandler)eventTable["UserDeSelectObject"] - value;
                TImageEnViewContainer.TImageEnViewSetOnUserDeSelectObject(hview, (eventTable["UserDeSelectObject"] == null) ? null : onUserDeSelectObjectCallBack);
            }
        }

        /// <summary>
        /// Handlers receive LayerNotifyEventArgs typed as EventArgs.
        /// </summary>
        public event EventHandler LayerNotify
        {
            add
            {
                eventTable["LayerNotify"] = (EventHandler)eventTable["LayerNotify"] + value;
                TImageEnViewContainer.TImageEnViewSetOnLayerNotify(hview, (eventTable["LayerNotify"] == null) ? null : onLayerNotifyCallBack);
            }
            remove
            {
                eventTable["LayerNotify"] = (EventHandler)eventTable["LayerNotify"] - value;
                TImageEnViewContainer.TImageEnViewSetOnLayerNotify(hview, (eventTable["LayerNotify"] == null) ? null : onLayerNotifyCallBack);
            }
        }

        /// <summary>
        /// Handlers receive DrawLayerEventArgs typed as EventArgs, carrying only the layer index.
        /// </summary>
        public event EventHandler DrawLayer
        {
            add
            {
                eventTable["DrawLayer"] = (EventHandler)eventTable["DrawLayer"] + value;
                TImageEnViewContainer.TImageEnViewSetOnDrawLayer(hview, (eventTable["DrawLayer"] == null) ? null : onDrawLayerCallBack);
            }
            remove
            {
                eventTable["DrawLayer"] = (EventHandler)eventTable["DrawLayer"] - value;
                TImageEnViewContainer.TImageEnViewSetOnDrawLayer(hview, (eventTable["DrawLayer"] == null) ? null : onDrawLayerCallBack);
            }
        }

        void OnSelectObjectFunction()
        {
            if (eventTable["SelectObject"] != null)
            {
                ((EventHandler)(eventTable["SelectObject"]))(this, new EventArgs());
            }
        }

        void OnUserSelectObjectFunction(int hobj)
        {
            if (eventTable["UserSelectObject"] != null)
            {
                ((EventHandler)(eventTable["UserSelectObject"]))(this, new IEObjectEventArgs(this, hobj));
            }
        }

        void OnUserDeSelectObjectFunction(int hobj)
        {
            if (eventTable["UserDeSelectObject"] != null)
            {
                ((EventHandler)(eventTable["UserDeSelectObject"]))(this, new IEObjectEventArgs(this, hobj));
            }
        }

        /// <summary>
        /// Passes the layer index through unchanged and casts the native event number to
        /// LayerEvent. A number outside 0 to 29 still casts and produces an unnamed value.
        /// </summary>
        void OnLayerNotifyFunction(int layer, int ev)
        {
            if (eventTable["LayerNotify"] != null)
            {
                ((EventHandler)(eventTable["LayerNotify"]))(this, new LayerNotifyEventArgs(layer, (LayerEvent) ev));
            }
        }

        void OnDrawLayerFunction(int layer)
        {
            if (eventTable["DrawLayer"] != null)
            {
                ((EventHandler)(eventTable["DrawLayer"]))(this, new DrawLayerEventArgs(layer));
            }
        }

        /// <summary>
        /// Public fields rather than properties, set once by the constructor from the native
        /// callback values.
        /// </summary>
        public class LayerNotifyEventArgs : EventArgs
        {
            public int Layer;
            public LayerEvent Event;

            public LayerNotifyEventArgs(
                int layer,
                LayerEvent ev)
            {
                Layer = layer;
                Event = ev;
            }
        }

        /// <summary>
        /// Its values 0 to 29 must match the numbers native code sends, because
        /// OnLayerNotifyFunction casts them directly.
        /// </summary>
        public enum LayerEvent
        {
            Selected = 0,
            Moved = 1,
            Resized = 2,
            Moving = 3,
            Resizing = 4,
            Rotating = 5,
            Rotated = 6,
            BeginResizing = 7,
            BeginRotating = 8,
            BeginMoving = 9,
            Deselected = 10,
            Edited = 11,
            BeginCreating = 12,
            Creating = 13,
            Created = 14,

            Action = 15,
            LeftClicked = 16,
            RightClicked = 17,
            DblClicked = 18,
            MouseOver = 19,
            EditedPoints = 20,
            AddedPoint = 21,
            MovedPoint = 22,
            Arranged = 23,
            BeforeRemove = 24,
            Removed = 25,
            EditedProps = 26,

            TextEditorClick = 27,
            TextEditorChange = 28,

            NewLayer = 29
        }

        /// <summary>
        /// Carries only the layer index reported by native code.
        /// </summary>
        public class DrawLayerEventArgs : EventArgs
        {
            public int Layer;

            public DrawLayerEventArgs(
                int layer)
            {
                Layer = layer;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Forwards directly to the native centering flag for new objects.
        /// </summary>
        public bool CenterNewObjects
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectGetCenterNewObjects(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetCenterNewObjects(hview, value);
            }
        }

        /// <summary>
        /// Returns the IEImage created in the constructor, so every read gives the same object over
        /// this view's handle.
        /// </summary>
        [Browsable(false)] 
        public IEImage Image
        {
            get
            {
                return image;
            }
        }

        /// <summary>
        /// The base cursor is set first, then a copy of its handle is passed to native code, so the
        /// control and the native view get the same cursor.
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set
            {
                base.Cursor = value;
                TImageEnViewContainer.TImageEnViewSetCursor(hview, base.Cursor.CopyHandle());
            }
        }

        /// <summary>
        /// Read and written through one native function with the usual get/set flag. The values in
        /// InternalCursorType are the intended inputs.
        /// </summary>
        public long InternalCursor
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetSetInternalCursor(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewGetSetInternalCursor(hview, true, value);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// A single native call; there is no matching property here to read the stretched state.
        /// </summary>
        public void Stretch()
        {
            TImageEnViewContainer.TImageEnViewStretch(hview);
        }

        /// <summary>
        /// Wraps the native canvas device context in a new Graphics object on each call. The method
        /// keeps no reference to it, so the caller owns the returned Graphics.
        /// </summary>
        public Graphics GetGraphics()
        {
            IntPtr dc = TImageEnViewContainer.TImageEnViewGetCanvasHDC(hview);
            Graphics destGraphics = Graphics.FromHdc(dc);
            return destGraphics;
        }

        #endregion

        #region Properties

        /// <summary>
        /// TransitionTiming is cast to int on set and back from int on get.
        /// </summary>
        public IETransitionTiming TransitionTiming
        {
            get
            {
                return (IETransitionTiming)TImageEnViewContainer.TImageEnViewGetTransitionTiming(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetTransitionTiming(hview, (int)value);
            }
        }

        public bool ZoomSelectionAspectRatio
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetZoomSelectionAspectRatio(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetZoomSelectionAspectRatio(hview, value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The wallpaper style enum is cast to int, and the file name is passed unchanged.
        /// </summary>
        public void LoadWallPaper(
        string    fileName,
        IEWallPaperStyle  style)
        {
            TImageEnViewContainer.TImageEnViewLoadWallPaper(hview, fileName, (int) style);
        }

        /// <summary>
        /// SaveSelection, RestoreSelection, SavedSelectionsCount and DiscardSavedSelection work on
        /// native saved-selection state. Their bool and int results come straight from native code.
        /// </summary>
        public void SaveSelection()
        {
            TImageEnViewContainer.TImageEnViewSaveSelection(hview);
        }

        public bool RestoreSelection()
        {
            return TImageEnViewContainer.TImageEnViewRestoreSelection(hview);
        }

        [Browsable(false)] public int SavedSelectionsCount
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetSavedSelectionsCount(hview);
            }
        }

        public bool DiscardSavedSelection()
        {
            return TImageEnViewContainer.TImageEnViewDiscardSavedSelection(hview);
        }

        /// <summary>
        /// Uses the same wrap, call and dispose sequence as SaveState for streams.
        /// </summary>
        public void SaveSelection(
        Stream    stream)
        {
            TIEXStream tiexstream = new TIEXStream(stream);
            TImageEnViewContainer.TImageEnViewSaveSelectionToStream(hview, tiexstream.delphistream);
            tiexstream.Dispose();
        }

        public bool LoadSelection(
        Stream    stream)
        {
            TIEXStream tiexstream = new TIEXStream(stream);
            // The native result is stored before the wrapper is disposed, so it can still be
            // returned afterwards.
            bool result = TImageEnViewContainer.TImageEnViewLoadSelectionFromStream(hview, tiexstream.delphistream);
            tiexstream.Dispose();
            return result;
        }

        #endregion

        #region Properties

        /// <summary>
        /// SelectionMarkOuter and SelectTransparentLayers forward directly to native
        /// selection-option flags. SelectionOptions below exposes the same options through a
        /// wrapper object.
        /// </summary>
        [Category("Selection"), Description("Makes grayed the unselected area (the area out of selection).")]  [Browsable(true)] [DefaultValue(false)] 
        public bool SelectionMarkOuter
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetSelectionOptionsMarkOuter(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetSelectionOptionsMarkOuter(hview, value);
            }
        }

        [Category("Selection"), Description("If true then transparent areas of a layer are selectable.")]  [Browsable(true)] [DefaultValue(false)] 
        public bool SelectTransparentLayers
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetSelectionOptionsSelectTranspLayers(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetSelectionOptionsSelectTranspLayers(hview, value);
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Single native call. RunTransition below casts the Transition value to int and passes the
        /// duration unchanged.
        /// </summary>
        public void PrepareTransition()
        {
            TImageEnViewContainer.TImageEnViewPrepareTransition(hview);
        }

        public void RunTransition(
        Transition  transition,
        int  duration)
        {
            TImageEnViewContainer.TImageEnViewRunTransition(hview, (int)transition, duration);
        }

        /// <summary>
        /// Single native call with no state kept on this side.
        /// </summary>
        public void AbortTransition()
        {
            TImageEnViewContainer.TImageEnViewAbortTransition(hview);
        }

        /// <summary>
        /// The four coordinates go to native code unchanged, with no reordering if x1 is greater
        /// than x2.
        /// </summary>
        public void DisplayImageRect(
        int       x1,
        int       y1,
        int       x2,
        int       y2)
        {
            TImageEnViewContainer.TImageEnViewDisplayImageRect(hview, x1, y1, x2, y2);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Forwards to the native polyline out-of-bitmap flag.
        /// </summary>
        [Category("Mouse Interactions"), Description("When true polylines can be painted out of background bitmap bounding box")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool AllowOutOfBitmapPolylines
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectGetAllowOutOfBitmapPolylines(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetAllowOutOfBitmapPolylines(hview, value);
            }
        }

        /// <summary>
        /// Forwards to a native moving flag that is separate from the one behind
        /// AllowOutOfBitmapPolylines.
        /// </summary>
        [Category("Mouse Interactions"), Description("When true polylines can be painted out of background bitmap bounding box")]  [Browsable(true)] [DefaultValue(true)]  [RefreshProperties(RefreshProperties.All)]
        public bool AllowOutOfBitmapMoving
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectGetAllowOutOfBitmapMoving(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetAllowOutOfBitmapMoving(hview, value);
            }
        }
        #endregion

        /// <summary>
        /// Redirect the Focus to the Handle window
        /// </summary>
        public void Focus()
        {
            // Sends focus to the native view instead of calling Control.Focus. This method hides
            // the base one and returns nothing.
            TImageEnViewContainer.TImageEnViewSetFocus(hview);
        }

        /// <summary>
        /// Marks arrow, PageUp, PageDown, Home and End as input keys, so Windows Forms passes them
        /// to the control rather than using them for dialog navigation. Any other key falls back to
        /// the base decision.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            // Removes the modifier bits so Shift+Left or Ctrl+Home count as their plain keys.
            // Example: Keys.Shift | Keys.Left masks to Keys.Left and returns true.
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down || key == Keys.PageUp || key == Keys.PageDown || key == Keys.Home || key == Keys.End || base.IsInputKey(keyData);
        }

        public void SetExternalImage(IEImage externalImage)
        {
            // Reads externalImage.hview directly, so a null argument throws NullReferenceException
            // before any native call is made.
            TImageEnViewContainer.TImageEnViewSetExternalBitmap(hview, externalImage.hview);
        }

        #region Properties

        /// <summary>
        /// IEGripShape is cast to int on set and back from int on get.
        /// </summary>
        public IEGripShape ObjGripShape
        {
            get
            {
                return (IEGripShape)TImageEnViewContainer.TImageEnVectGetObjGripShape(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjGripShape(hview, (int)value);
            }
        }

        /// <summary>
        /// Forwards directly to the native interaction-hints flag.
        /// </summary>
        public bool EnableInteractionHints
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetEnableInteractionHints(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetEnableInteractionHints(hview, value);
            }
        }

        /// <summary>
        /// Static and takes no hview, so the value is not tied to any one viewer instance.
        /// </summary>
        static public bool UseGDIPlus
        {
            get
            {
                return TImageEnViewContainer.GetSet_iegUseGDIPlus(false, false);
            }
            set
            {
                TImageEnViewContainer.GetSet_iegUseGDIPlus(true, value);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// DShowNewFrame and DShowEvent carry no data; their raise functions send a new EventArgs.
        /// </summary>
        public event EventHandler DShowNewFrame
        {
            add
            {
                eventTable["DShowNewFrame"] = (EventHandler)eventTable["DShowNewFrame"] + value;
                TImageEnViewContainer.TImageEnViewSetOnDShowNewFrame(hview, (eventTable["DShowNewFrame"] == null) ? null : onDShowNewFrameCallBack);
            }
            remove
            {
                eventTable["DShowNewFrame"] = (EventHandler)eventTable["DShowNewFrame"] - value;
                TImageEnViewContainer.TImageEnViewSetOnDShowNewFrame(hview, (eventTable["DShowNewFrame"] == null) ? null : onDShowNewFrameCallBack);
            }
        }

        void OnDShowNewFrameFunction()
        {
            if (eventTable["DShowNewFrame"] != null)
            {
                ((EventHandler)(eventTable["DShowNewFrame"]))(this, new EventArgs());
            }
        }

        public event EventHandler DShowEvent
        {
            add
            {
                eventTable["DShowEvent"] = (EventHandler)eventTable["DShowEvent"] + value;
                TImageEnViewContainer.TImageEnViewSetOnDShowEvent(hview, (eventTable["DShowEvent"] == null) ? null : onDShowEventCallBack);
            }
            remove
            {
                eventTable["DShowEvent"] = (EventHandler)eventTable["DShowEvent"] - value;
                TImageEnViewContainer.TImageEnViewSetOnDShowEvent(hview, (eventTable["DShowEvent"] == null) ? null : onDShowEventCallBack);
            }
        }

        void OnDShowEventFunction()
        {
            if (eventTable["DShowEvent"] != null)
            {
                ((EventHandler)(eventTable["DShowEvent"]))(this, new EventArgs());
            }
        }

        #endregion

        #region Public members

        /// <summary>
        /// zoomX and zoomY default to -1 and go to native code unchanged alongside the zoom value.
        /// </summary>
        public void SetZoomSmooth(double zoom, int zoomX = -1, int zoomY = -1)
        {
            TImageEnViewContainer.TImageEnViewSetZoomSmooth(hview, zoom, zoomX, zoomY);
        }

        /// <summary>
        /// Cast to int on set and back to HAlign on get; ImageVerticalAlignment does the same with
        /// VAlign.
        /// </summary>
        public HAlign ImageHorizAlignment
        {
            get
            {
                return (HAlign)TImageEnViewContainer.TImageEnViewImageHorizAlignment(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewImageHorizAlignment(hview, true, (int)value);
            }
        }

        public VAlign ImageVerticalAlignment
        {
            get
            {
                return (VAlign)TImageEnViewContainer.TImageEnViewImageVertAlignment(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewImageVertAlignment(hview, true, (int)value);
            }
        }

        /// <summary>
        /// Uses the usual native get/set convention with a dummy zero on get.
        /// </summary>
        public int ObjectMaxMovingDistance
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectMaxMovingDistance(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectMaxMovingDistance(hview, true, value);
            }
        }

        /// <summary>
        /// Returns the wrapper built in the constructor from the separate crop-tool handle.
        /// </summary>
        [Browsable(false)] public CropToolInteraction CropToolInteraction 
        { 
            get 
            {
                return cropToolInteraction; 
            } 
        }

        /// <summary>
        /// Builds a new IELayerOptions around hview on every read, so two reads give two objects
        /// over the same native view.
        /// </summary>
        public IELayerOptions LayerOptions
        {
            get
            {
                return new IELayerOptions(hview);
            }
        }

        /// <summary>
        /// Also builds a new wrapper over hview on every read.
        /// </summary>
        public IEMouseInteract MouseInteract
        {
            get
            {
                return new IEMouseInteract(hview);
            }
        }

        /// <summary>
        /// A single native call that acts on the whole view state.
        /// </summary>
        public void ResetState()
        {
            TImageEnViewContainer.TImageEnViewResetState(hview);
        }

        public GridKind DisplayGridKind
        {
            get
            {
                return (GridKind)TImageEnViewContainer.TImageEnViewDisplayGridKind(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewDisplayGridKind(hview, true, (int)value);
            }
        }

        /// <summary>
        /// Uses the usual get/set convention; the int goes to native code unchanged.
        /// </summary>
        public int DisplayGridLyr
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewDisplayGridLyr(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewDisplayGridLyr(hview, true, value);
            }
        }

        /// <summary>
        /// Uses the usual get/set convention; the int goes to native code unchanged.
        /// </summary>
        public int DelayTimer
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewDelayTimer(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewDelayTimer(hview, true, value);
            }
        }

        /// <summary>
        /// ExtentX, ExtentY, OffsetX and OffsetY are read-only and query native code on each read,
        /// so they always reflect the current view.
        /// </summary>
        public int ExtentX 
        { 
            get 
            {
                return TImageEnViewContainer.TImageEnViewExtentX(hview);
            } 
        }

        public int ExtentY 
        { 
            get 
            {
                return TImageEnViewContainer.TImageEnViewExtentY(hview); 
            } 
        }

        public int OffsetX 
        { 
            get 
            {
                return TImageEnViewContainer.TImageEnViewOffsetX(hview);
            } 
        }

        public int OffsetY 
        { 
            get 
            {
                return TImageEnViewContainer.TImageEnViewOffsetY(hview);
            } 
        }

        /// <summary>
        /// The rulers share one native function, with index 0 for the horizontal ruler and 1 for
        /// the vertical ruler, plus the usual get/set flag.
        /// </summary>
        public bool ShowHorizontalRuler
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewShowRulers(hview, false, 0, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewShowRulers(hview, true, 0, value);
            }
        }

        public bool ShowVerticalRuler
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewShowRulers(hview, false, 1, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewShowRulers(hview, true, 1, value);
            }
        }

        /// <summary>
        /// Wraps the handle returned by a native call in a new IEViewRulerParams on each read.
        /// </summary>
        public IEViewRulerParams RulerParams
        {
            get
            {
                return new IEViewRulerParams(TImageEnViewContainer.TImageEnViewRulerParams(hview));
            }
        }

        /// <summary>
        /// Builds a new IESelectionOptions around hview on each read.
        /// </summary>
        public IESelectionOptions  SelectionOptions
        {
            get
            {
                return new IESelectionOptions (hview);
            }
        }

        /// <summary>
        /// saveChanges defaults to true and goes to native code unchanged.
        /// </summary>
        public void LayersCancelEditor(
        bool      saveChanges = true)
        {
            TImageEnViewContainer.TImageEnViewLayersCancelEditor(hview, saveChanges);
        }

        /// <summary>
        /// LayersCaching, LayersCropped, LayersFastDrawing and LayersRotationUseFilterOnPreview all
        /// use the usual get/set convention, with enums cast to int.
        /// </summary>
        public int LayersCaching
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayersCaching(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayersCaching(hview, true, value);
            }
        }

        public bool LayersCropped
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayersCropped(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayersCropped(hview, true, value);
            }
        }

        public IEFastDrawing LayersFastDrawing
        {
            get
            {
                return (IEFastDrawing)TImageEnViewContainer.TImageEnViewLayersFastDrawing(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayersFastDrawing(hview, true, (int) value);
            }
        }

        public bool LayersRotationUseFilterOnPreview
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewLayersRotationUseFilterOnPreview(hview, false, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewLayersRotationUseFilterOnPreview(hview, true, value);
            }
        }

        /// <summary>
        /// IESoftCropMode is cast to int; SoftCropValue below is the integer companion setting.
        /// </summary>
        public IESoftCropMode SoftCrop
        {
            get
            {
                return (IESoftCropMode)TImageEnViewContainer.TImageEnViewSoftCrop(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSoftCrop(hview, true, (int) value);
            }
        }

        public int SoftCropValue
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSoftCropValue(hview, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSoftCropValue(hview, true, value);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Converts the two native ints into UserInteractionEventArgs, where the event number
        /// becomes IEUserInteractionEvent and the info is kept as an int.
        /// </summary>
        void OnUserInteractionFunction(int Event, int Info)
        {
            if (eventTable["UserInteraction"] != null)
            {
                ((EventHandler)(eventTable["UserInteraction"]))(this, new UserInteractionEventArgs(Event, Info));
            }
        }

        /// <summary>
        /// Handlers receive UserInteractionEventArgs typed as EventArgs and must cast it to read
        /// Event and Info.
        /// </summary>
        public event EventHandler UserInteraction
        {
            add
            {
                eventTable["UserInteraction"] = (EventHandler)eventTable["UserInteraction"] + value;
                TImageEnViewContainer.TImageEnViewSetOnUserInteraction(hview, (eventTable["UserInteraction"] == null) ? null : onUserInteractionCallBack);
            }
            remove
            {
                eventTable["UserInteraction"] = (EventHandler)eventTable["UserInteraction"] - value;
                TImageEnViewContainer.TImageEnViewSetOnUserInteraction(hview, (eventTable["UserInteraction"] == null) ? null : onUserInteractionCallBack);
            }
        }

        /// <summary>
        /// Public fields set once by the constructor. The int-to-enum cast accepts numbers with no
        /// matching member.
        /// </summary>
        public class UserInteractionEventArgs : EventArgs
        {
            public IEUserInteractionEvent Event;
            public int Info;

            public UserInteractionEventArgs(
                int event_,
                int info_
                )
            {
                Event = (IEUserInteractionEvent) event_;
                Info = info_;
            }

        }

        /// <summary>
        /// ChangeSource stays the raw int from native code, with no enum mapping.
        /// </summary>
        public class ImageChangeEventArgs : EventArgs
        {
            public int ChangeSource;

            public ImageChangeEventArgs(
                int chgsrc)
            {
                ChangeSource = chgsrc;
            }
        }

        void OnImageChangeFunction(int chgsrc)
        {
            if (eventTable["ImageChange"] != null)
            {
                ((EventHandler)(eventTable["ImageChange"]))(this, new ImageChangeEventArgs(chgsrc));
            }
        }

        /// <summary>
        /// Handlers receive ImageChangeEventArgs typed as EventArgs.
        /// </summary>
        public event EventHandler ImageChange
        {
            add
            {
                eventTable["ImageChange"] = (EventHandler)eventTable["ImageChange"] + value;
                TImageEnViewContainer.TImageEnViewSetOnImageChange(hview, (eventTable["ImageChange"] == null) ? null : onImageChangeCallBack);
            }
            remove
            {
                eventTable["ImageChange"] = (EventHandler)eventTable["ImageChange"] - value;
                TImageEnViewContainer.TImageEnViewSetOnImageChange(hview, (eventTable["ImageChange"] == null) ? null : onImageChangeCallBack);
            }
        }

        void OnLayerSelectionChangeFunction()
        {
            if (eventTable["LayerSelectionChange"] != null)
            {
                ((EventHandler)(eventTable["LayerSelectionChange"]))(this, new EventArgs());
            }
        }

        /// <summary>
        /// Carries no data; handlers get a plain EventArgs.
        /// </summary>
        public event EventHandler LayerSelectionChange
        {
            add
            {
                eventTable["LayerSelectionChange"] = (EventHandler)eventTable["LayerSelectionChange"] + value;
                TImageEnViewContainer.TImageEnViewSetOnLayerSelectionChange(hview, (eventTable["LayerSelectionChange"] == null) ? null : onLayerSelectionChangeCallBack);
            }
            remove
            {
                eventTable["LayerSelectionChange"] = (EventHandler)eventTable["LayerSelectionChange"] - value;
                TImageEnViewContainer.TImageEnViewSetOnLayerSelectionChange(hview, (eventTable["LayerSelectionChange"] == null) ? null : onLayerSelectionChangeCallBack);
            }
        }

        #endregion

        #region Methods

        private void InitializeComponent()
        {
            
        }

        /// <summary>
        /// A single native call with no state kept on this side.
        /// </summary>
        public void CenterImage()
        {
            TImageEnViewContainer.TImageEnViewCenterImage(hview);
        }

        #endregion

        #region Properties

        [Category("Mouse Interactions"), Description("If True inverts wheel direction (default False).")]  [Browsable(true)] [DefaultValue(false)] 
        public bool MouseWheelInvertDirection
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewWheelGetInvertDirection(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewWheelSetInvertDirection(hview, value);
            }
        }

        /// <summary>
        /// Wheel settings forward to separate native getters and setters. The enums are cast to int
        /// both ways, and MouseWheelValue is passed as a plain int.
        /// </summary>
        [Category("Mouse Interactions"), Description("MouseWheelAction specifies the task to perform on mouse wheel events")]  [Browsable(true)] [DefaultValue(MouseWheelActions.Zoom)] 
        public MouseWheelActions MouseWheelAction
        {
            get
            {
                return (MouseWheelActions)TImageEnViewContainer.TImageEnViewWheelGetAction(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewWheelSetAction(hview, (int)value);
            }
        }

        [Category("Mouse Interactions"), Description("Specifies how much scrolls or zoom in response to mouse wheel rotation")]  [Browsable(true)] [DefaultValue(MouseWheelVariations.Percentage)] 
        public MouseWheelVariations MouseWheelVariation
        {
            get
            {
                return (MouseWheelVariations)TImageEnViewContainer.TImageEnViewWheelGetVariation(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewWheelSetVariation(hview, (int)value);
            }
        }

        [Category("Mouse Interactions"), Description("Value or percentage of variation")]  [Browsable(true)] [DefaultValue(8)] 
        public int MouseWheelValue
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewWheelGetValue(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewWheelSetValue(hview, value);
            }
        }

        [Category("Mouse Interactions"), Description("If MouseWheelAction is Zoom, MouseWheelZoomPosition specifies where the zoom act.")]  [Browsable(true)] [DefaultValue(MouseWheelZoomPositions.Center)] 
        public MouseWheelZoomPositions MouseWheelZoomPosition
        {
            get
            {
                return (MouseWheelZoomPositions)TImageEnViewContainer.TImageEnViewWheelGetZoomPosition(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewWheelSetZoomPosition(hview, (int)value);
            }
        }

        /// <summary>
        /// Non-browsable bool that forwards to the native layer-box flag.
        /// </summary>
        [Browsable(false)] public bool LayersDrawBox
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetLayersDrawBox(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetLayersDrawBox(hview, value);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the layer index that native code reports for the given coordinates, without
        /// interpreting it.
        /// </summary>
        public int FindLayerAt(
        int     x,
        int     y)
        {
            return TImageEnViewContainer.TImageEnViewFindLayerAt(hview, x, y);
        }

        public void FitToWidth()
        {
            TImageEnViewContainer.TImageEnViewFitToWidth(hview);
        }

        public void FitToHeight()
        {
            TImageEnViewContainer.TImageEnViewFitToHeight(hview);
        }

        #endregion

        #region Properties

        /// <summary>
        /// AutoStretch and AutoShrink forward to separate native flags.
        /// </summary>
        [Category("Display"), Description("If an image is bigger than IEViewer window it is displayed 100%; If an image is smaller than IEViewer window it is stretched to fit")]  [Browsable(true)] [DefaultValue(false)] 
        public bool AutoStretch
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetAutoStretch(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetAutoStretch(hview, value);
            }
        }

        [Category("Display"), Description("If an image is bigger than IEViewer window it is Shrink to fit; If an image is smaller than IEViewer window it is displayed 100%")]  [Browsable(true)] [DefaultValue(false)] 
        public bool AutoShrink
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetAutoShrink(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetAutoShrink(hview, value);
            }
        }

        /// <summary>
        /// Forwards directly to the native select-on-mouse-down flag.
        /// </summary>
        [Category("Mouse Interactions"), Description("If SelectOnMouseDown is True, then a mouse down action selects an object, otherwise it waits mouse up to select.")]  [Browsable(true)] [DefaultValue(false)]  [RefreshProperties(RefreshProperties.All)]
        public bool ObjectsSelectOnMouseDown
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectGetSelectOnMouseDown(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetSelectOnMouseDown(hview, value);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Unlike most events here, ViewChange has its own delegate type, so handlers receive
        /// IEViewChangeEventArgs directly without a cast.
        /// </summary>
        public delegate void ViewChangeEventHandler(object sender, IEViewChangeEventArgs e);

        [Category("Display"), Description("View changed event is called whenever zoom or scroll occurs")]  [Browsable(true)] 
        public event ViewChangeEventHandler ViewChange
        {
            add
            {
                eventTable["ViewChange"] = (ViewChangeEventHandler)eventTable["ViewChange"] + value;
                TImageEnViewContainer.TImageEnViewSetOnViewChange(hview, (eventTable["ViewChange"] == null) ? null : onViewChangeCallBack);
            }
            remove
            {
                eventTable["ViewChange"] = (ViewChangeEventHandler)eventTable["ViewChange"] - value;
                TImageEnViewContainer.TImageEnViewSetOnViewChange(hview, (eventTable["ViewChange"] == null) ? null : onViewChangeCallBack);
            }
        }

        /// <summary>
        /// Casts the native change number to IEViewChangeEventArgs.ViewChanged; a number with no
        /// matching member still casts.
        /// </summary>
        void OnViewChangeFunction(int Change)
        {
            if (eventTable["ViewChange"] != null)
            {
                ((ViewChangeEventHandler)(eventTable["ViewChange"]))(this, new IEViewChangeEventArgs((IEViewChangeEventArgs.ViewChanged) Change));
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Set to true by the constructor; forwards directly to native code.
        /// </summary>
        public bool AutoCursors
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetAutoCursors(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetAutoCursors(hview, value);
            }
        }

        /// <summary>
        /// SelectionAbsWidth and SelectionAbsHeight below are the fixed sizes that the 0 setting
        /// refers to.
        /// </summary>
        [Category("Display"), Description("Specifies the selection aspect ratio. -1 = normal behavior, 0 = fixed, >0 specified aspect ratio")]  [Browsable(true)] [DefaultValue(-1)]
        public double SelectionAspectRatio
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetSelectionAspectRatio(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetSelectionAspectRatio(hview, value);
            }
        }

        [Category("Display"), Description("Specifies the fixed selection width, when SelectionAspectRatio is 0.")]  [Browsable(true)] [DefaultValue(100)]
        public int SelectionAbsWidth
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetSelectionAbsWidth(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetSelectionAbsWidth(hview, value);
            }
        }

        [Category("Display"), Description("Specifies the fixed selection height, when SelectionAspectRatio is 0.")]  [Browsable(true)] [DefaultValue(100)]
        public int SelectionAbsHeight
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewGetSelectionAbsHeight(hview);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSetSelectionAbsHeight(hview, value);
            }
        }

        #endregion

        /// <summary>
        /// Dispose method override.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base control is disposed first. On the disposing path only, CleanUp then
            // destroys the native view.
            base.Dispose(disposing);
            if (disposing)
                CleanUp();
        }

        /// <summary>
        /// CreateHandle override. Used to recreate a ImageEn Handle when owner form is recreated.
        /// </summary>
        protected override void CreateHandle()
        {
            // The base call creates the new window first. Only when the window is being recreated,
            // and a native view already exists, is that view reparented to the new Handle; on the
            // first creation the constructor creates the view instead.
            base.CreateHandle();

            if (RecreatingHandle && hview != 0)
                TImageEnViewContainer.TImageEnViewResetParent(hview, Handle);
        }

        /// <summary>
        /// Destroys the native container once. Zeroing hview makes a second call a no-op and stops
        /// CreateHandle from reparenting a destroyed view.
        /// </summary>
        private void CleanUp()
        {
            if (hview != 0)
            {
                TImageEnViewContainer.TImageEnViewContainerDestroy(hview);
                hview = 0;
            }
        }

        /// <summary>
        /// OnResize method override
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // After base resizing, the native view is set to the control's full Size at the
            // origin, so it always covers the control.
            TImageEnViewContainer.TImageEnViewSetBounds(hview, 0, 0, Size.Width, Size.Height);
        }
    }
}
