using System;

namespace RenviTra.IEvolution {
    /// <summary>
    /// Wraps layer-editing options for one native view. Unlike the mouse flags, each option has its
    /// own native function, so there are no shared indices to keep aligned.
    /// </summary>
    public class IELayerOptions {
        /// <summary>
        /// Native view handle, set only by the internal constructor.
        /// </summary>
        private UInt64 hview=0;
        internal IELayerOptions(UInt64 hview_) {
            hview  = hview_;
        }
        /// <summary>If true you can select multiple layers with Ctrl key</summary>
        public bool AllowMultiSelect {
            // Each native option function takes a read/write flag first. With false the trailing
            // argument is a placeholder and the current value is returned.
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_AllowMultiSelect(hview, false, false); }
            // With true, value is stored in the native layer options and the result is discarded.
            set { TImageEnViewContainer.TImageEnViewLayerOptions_AllowMultiSelect(hview, true, value); }
        }

        /// <summary>If true (default) program automatically activates mask editing when user select a mask layer</summary>
        public bool AutoSelectMask {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_AutoSelectMask(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_AutoSelectMask(hview, true, value); }
        }

        /// <summary>If true user can undo changes made by layers in UserChanges mode</summary>
        public bool AutoUndoChangesByUser {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_AutoUndoChangesByUser(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_AutoUndoChangesByUser(hview, true, value); }
        }

        /// <summary>If true user can undo changes made by layers in ProgramChanges mode</summary>
        public bool AutoUndoChangesByCode {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_AutoUndoChangesByCode(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_AutoUndoChangesByCode(hview, true, value); }
        }

        /// <summary>If true program will automatically prompt the user to select an image file when the control needs to know the size of the new image layer. In some situations this causes an unwanted action if user incidentally click near the control.</summary>
        public bool AutoPromptForImage {
            // While this is true, clicking near the control can open a file prompt whenever a new
            // image layer needs a size. Setting it to false avoids unwanted prompts from stray
            // clicks.
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_AutoPromptForImage(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_AutoPromptForImage(hview, true, value); }
        }

        /// <summary>By default user can draw layers outside the canvas. If this option is true, layers are fixed to the canvas borders.</summary>
        public bool AutoFixBorders {
            // This interacts with DynamicCanvas and PreventOutOfBounds, which also govern layers
            // at the canvas edge. Each is stored separately on the native side.
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_AutoFixBorders(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_AutoFixBorders(hview, true, value); }
        }

        /// <summary>If true (default) user can resize a rotated layer even if one or more sides are partially outside the canvas</summary>
        public bool AutoFixRotation {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_AutoFixRotation(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_AutoFixRotation(hview, true, value); }
        }

        /// <summary>If true (default) user can resize and move layers over the edge of the canvas. This causes a canvas resize</summary>
        public bool DynamicCanvas {
            // Per the summary, moving or resizing a layer past the edge makes the native side
            // resize the canvas, so the canvas size can change because of user dragging.
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_DynamicCanvas(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_DynamicCanvas(hview, true, value); }
        }

        /// <summary>Returns or sets if user can use keyboard to change layers position</summary>
        public bool KeyboardShortcuts {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_KeyboardShortcuts(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_KeyboardShortcuts(hview, true, value); }
        }

        /// <summary>If true user cannot edit texts double clicking the layer</summary>
        public bool DisableTextEditOnDblClick {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_DisableTextEditOnDblClick(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_DisableTextEditOnDblClick(hview, true, value); }
        }

        /// <summary>If true user cannot move or drag a layer over one or more sides of the canvas</summary>
        public bool PreventOutOfBounds {
            // Per the summary, this stops a layer from being moved past any side of the canvas.
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_PreventOutOfBounds(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_PreventOutOfBounds(hview, true, value); }
        }

        /// <summary>If true if user double-clicks a layer the ILEditorForm displays the Properties.</summary>
        public bool PropsOnDblClick {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_PropsOnDblClick(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_PropsOnDblClick(hview, true, value); }
        }

        /// <summary>If true user can resize a layer even after or while it has been rotated.</summary>
        public bool ResizeOnRotate {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_ResizeOnRotate(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_ResizeOnRotate(hview, true, value); }
        }

        /// <summary>if true user can move multi-selected layers. If false it can only use rubber selection</summary>
        public bool DragSelection {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_DragSelection(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_DragSelection(hview, true, value); }
        }

        /// <summary>If true prevents selecting the Background layer</summary>
        public bool ProtectBackground {
            // Per the summary, this prevents the background layer from being selected, while
            // SwapBackgroundProps lets a click outside any layer select it. The two options set
            // separate native values.
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_ProtectBackground(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_ProtectBackground(hview, true, value); }
        }

        /// <summary>If true (default) user can select background layer clicking outside any layer</summary>
        public bool SwapBackgroundProps {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_SwapBackgroundProps(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_SwapBackgroundProps(hview, true, value); }
        }

        /// <summary>If true (default) user can write text without pressing a text layer first</summary>
        public bool AutoTextEditing {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_AutoTextEditing(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_AutoTextEditing(hview, true, value); }
        }

        /// <summary>If true user can only add layers with drag operations</summary>
        public bool StampMode {
            // Per the summary, this restricts adding layers to drag operations only.
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_StampMode(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_StampMode(hview, true, value); }
        }

        /// <summary>Ex: if you select a text layer and AutoTextEdit = true ImageEn will pick the focus, showing the rich-text toolbar</summary>
        public bool ShowRichTextToolbar {
            // Per the summary, the toolbar appears when a text layer is selected and automatic
            // text editing is on, so it depends on AutoTextEditing.
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_ShowRichTextToolbar(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_ShowRichTextToolbar(hview, true, value); }
        }

        /// <summary>If true user can write multiline text</summary>
        public bool AllowReturnsInRichText {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_AllowReturnsInRichText(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_AllowReturnsInRichText(hview, true, value); }
        }

        /// <summary>if true user can use the rotation grip</summary>
        public bool ShowRotationGrip {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_ShowRotationGrip(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_ShowRotationGrip(hview, true, value); }
        }

        /// <summary>
        /// Passes through to the native Ctrl-click copy option for layers.
        /// </summary>
        public bool CtrlClickToCopy {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_CtrlClickToCopy(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_CtrlClickToCopy(hview, true, value); }
        }

        /// <summary>
        /// Passes through to the native option controlling whether layers can be deleted.
        /// </summary>
        public bool PreventLayerDelete {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_PreventLayerDelete(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_PreventLayerDelete(hview, true, value); }
        }


        /// <summary>If true while dragging layers, the mouse will snap to the pixel grid</summary>
        public bool SnapToPos {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_SnapToPos(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_SnapToPos(hview, true, value); }
        }

        /// <summary>If true edge smoothing is enabled</summary>
        public bool EdgeSmoothing {
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_EdgeSmoothing(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_EdgeSmoothing(hview, true, value); }
        }

        /// <summary>If true a single layer cannot be deselected. A Background layer must exist.</summary>
        public bool PreventDeselection {
            // Per the summary, a background layer must exist for this option, since the native
            // side keeps a single layer always selected.
            get { return TImageEnViewContainer.TImageEnViewLayerOptions_PreventDeselection(hview, false, false); }
            set { TImageEnViewContainer.TImageEnViewLayerOptions_PreventDeselection(hview, true, value); }
        }



    }
}
