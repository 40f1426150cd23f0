using System;

#pragma warning disable 649

namespace RenviTra.IEvolution {
    /// <summary>
    /// Wraps the mouse-interaction flags of one native view. Every property reads or writes
    /// straight through to the native library, so no value is cached here and each get reflects the
    /// current native state.
    /// </summary>
    public class IEMouseInteract {
        /// <summary>
        /// Native view handle passed to every call. It is set once by the constructor and never
        /// changed, so all properties of one instance act on the same view.
        /// </summary>
        private UInt64 hview = 0;
        /// <summary>
        /// Internal so that only code in this assembly can bind a wrapper to a handle. The handle
        /// is stored as given, with no check for zero.
        /// </summary>
        internal IEMouseInteract(UInt64 hview_) {
            hview =  hview_;    
        }
        /// <summary>If true zooming is allowed by mouse</summary>
        public bool Zoom {
            // The native call serves both get and set: false as the second argument means read,
            // and the last argument is then ignored, so false is passed only as a placeholder.
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 0, false); }
            // Passing true writes value to the flag selected by the index. The returned bool is
            // discarded on set.
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 0, value); }
        }

        /// <summary>If true scrolling is allowed by mouse dragging</summary>
        public bool Scroll {
            // Index 1 selects this flag. Each index must match the native ordering exactly,
            // because a wrong number silently toggles a different tool.
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 1, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 1, value); }
        }

        /// <summary>If true selection is allowed</summary>
        public bool Select {
            // Index 3 is used here while index 2 belongs to MovingScroll further down. The indices
            // follow the native ordering, not the order of the properties in this file.
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 3, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 3, value); }
        }

        /// <summary>If true selection is made with a polygon drawed by mouse clicking</summary>
        public bool SelectPolygon {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 4, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 4, value); }
        }

        /// <summary>If true selection is made with an ellipse drawed by mouse dragging</summary>
        public bool SelectCircle {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 5, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 5, value); }
        }

        /// <summary>If true selection is made with a rectangle drawed by mouse dragging</summary>
        public bool SelectZoom {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 6, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 6, value); }
        }

        /// <summary>If true selection is made with the magic wand</summary>
        public bool SelectMagicWand {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 7, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 7, value); }
        }

        /// <summary>If true selection is made with a freehand lasso</summary>
        public bool SelectLasso {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 8, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 8, value); }
        }

        /// <summary>If true selection is made by chroma key. Press left mouse key to produce the selection</summary>
        public bool SelectChromaKey {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 9, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 9, value); }
        }


        /// <summary>If true scrolling is allowed by mouse dragging</summary>
        public bool MovingScroll {
            // Index 2 fills the gap between Scroll and Select. Both scroll properties are separate
            // native flags even though their summaries read the same.
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 2, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 2, value); }
        }


        /// <summary>If true the mouse can use the selected drawing tool</summary>
        public bool CropTool {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 10, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 10, value); }
        }

        /// <summary>If true mouse can use the selected brush tool</summary>
        public bool BrushTool {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 11, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 11, value); }
        }

        /// <summary>If true mouse can use the selected clone tool</summary>
        public bool CloneTool {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 12, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 12, value); }
        }

        /// <summary>If true can use the selected rotation tool</summary>
        public bool RotateTool {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 13, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 13, value); }
        }

        /// <summary>If true color fill operation is permitted</summary>
        public bool ColorFill {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 14, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 14, value); }
        }

        /// <summary>If true alpha color fill operation is permitted</summary>
        public bool AlphaFill {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 15, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 15, value); }
        }


        /// <summary>If true mouse can use the selected measure vector length tool</summary>
        public bool MeasureLength {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 16, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 16, value); }
        }

        /// <summary>If true mouse can use the selected measure vector rectangle tool</summary>
        public bool MeasureRect {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 17, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 17, value); }
        }

        /// <summary>If true mouse can use the selected measure vector ellipse tool</summary>
        public bool MeasureEllipse {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 18, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 18, value); }
        }

        /// <summary>If true mouse can use the selected measure vector polygon tool</summary>
        public bool MeasurePath {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 19, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 19, value); }
        }

        /// <summary>If true mouse can use the selected measure vector angle tool</summary>
        public bool MeasureAngle {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 20, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 20, value); }
        }


        /// <summary>If true mouse can use the selected color picker tool</summary>
        public bool ColorPicker {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 21, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 21, value); }
        }

        /// <summary>If true mouse can use the selected retouch tool</summary>
        public bool RetouchTool {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 22, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 22, value); }
        }

        /// <summary>If true mouse zooming is made with antialias filter</summary>
        public bool SmoothZoom {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 23, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 23, value); }
        }

        /// <summary>If true you can use mouse to edit black and white points</summary>
        public bool AdjustBlackWhite {
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 24, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 24, value); }
        }

        /// <summary>If true (default) a double click on the control zoom the image 2x</summary>
        public bool DblClickZoom {
            // Indices 25 and 26 are not exposed, so this flag jumps from 24 to 27.
            get { return TImageEnViewContainer.TImageEnViewMouseInteract(hview, false, 27, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteract(hview, true, 27, value); }
        }



        /// <summary>If true mouse can move layers</summary>
        public bool MoveLayers {
            // Layer flags go through a different native entry point with its own index space
            // starting at 0. Index 0 here is not the same flag as Zoom.
            get { return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 0, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 0, value); }
        }

        /// <summary>If true mouse can resize layers</summary>
        public bool ResizeLayers {
            get { return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 1, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 1, value); }
        }

        /// <summary>If true mouse can rotate layers</summary>
        public bool RotateLayers {
            get { return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 2, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 2, value); }
        }

        /// <summary>If true mouse can create an image layer</summary>
        public bool CreateImageLayers {
            get { return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 3, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 3, value); }
        }

        /// <summary>If true mouse can create a shape layer</summary>
        public bool CreateShapeLayers {
            get { return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 4, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 4, value); }
        }

        /// <summary>If true mouse can create a line layer</summary>
        public bool CreateLineLayers {
            get { return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 5, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 5, value); }
        }

        /// <summary>If true mouse can create a polygon layer</summary>
        public bool CreatePolylineLayers {
            get { return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 6, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 6, value); }
        }

        /// <summary>If true mouse can create a text layer</summary>
        public bool CreateTextLayers {
            // Index 7 of the layer set is skipped, so the text-layer flag uses 8.
            get { return TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, false, 8, false); }
            set { TImageEnViewContainer.TImageEnViewMouseInteractLayers(hview, true, 8, value); }
        }


        /// <summary>If true mouse can use the measure vector area tool</summary>
        public bool MeasureArea {
            // Vector-object flags use a third entry point with its own indices from 0. Moving a
            // property between groups needs both the entry point and the index to change.
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 0, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 0, value); }
        }

        /// <summary>if true mouse can use the drag-line-length tool</summary>
        public bool MeasureLineLength {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 1, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 1, value); }
        }

        /// <summary>if true mouse can use the draw line test</summary>
        public bool PutLine {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 2, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 2, value); }
        }

        /// <summary>if true mouse can use the draw box tool</summary>
        public bool PutBox {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 3, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 3, value); }
        }

        /// <summary>if true mouse can use the draw ellipse tool</summary>
        public bool PutEllipse {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 4, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 4, value); }
        }

        /// <summary>if true mouse can use the put image tool</summary>
        public bool PutBitmap {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 5, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 5, value); }
        }

        /// <summary>if true mouse can use the put text tool</summary>
        public bool PutText {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 6, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 6, value); }
        }

        /// <summary>if true mouse can select, resize or move vector objects</summary>
        public bool ObjectSelect {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 7, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 7, value); }
        }

        /// <summary>Not used</summary>
        public bool DragLen {
            // Index 8 is still forwarded to the native library even though the summary marks the
            // flag as not used.
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 8, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 8, value); }
        }

        /// <summary>if true mouse can use the draw ruler tool</summary>
        public bool PutRuler {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 9, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 9, value); }
        }

        /// <summary>if true mouse can use the draw polyline tool</summary>
        public bool PutPolyline {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 10, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 10, value); }
        }

        /// <summary>if true mouse can use the draw angle tool</summary>
        public bool PutAngle {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 11, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 11, value); }
        }

        /// <summary>if true mouse can use the put memo tool</summary>
        public bool PutMemo {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 12, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 12, value); }
        }

        /// <summary>if true mouse can use the put line label tool</summary>
        public bool PutLineLabel {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 13, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 13, value); }
        }

        /// <summary>if true mouse can use the polyline/shape editing tool</summary>
        public bool EditPolyline {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 14, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 14, value); }
        }

        /// <summary>not used</summary>
        public bool UnStampMode {
            get { return TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, false, 15, false); }
            set { TImageEnViewContainer.TImageEnVectMouseInteractVt(hview, true, 15, value); }
        }

    }
}
