using System;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// All options share one native entry point. The second argument picks read (false) or write
    /// (true), the third is the option index 0..16, and the fourth is the value written.
    /// </summary>
    public class IESelectionOptions
    {
        /// <summary>
        /// The view handle is stored unchanged. Every option is read from and written to the native
        /// view on each access.
        /// </summary>
        private UInt64 hview;
        internal IESelectionOptions(UInt64 hview_)
        {
            hview = hview_;
        }
        /// <summary>
        /// Selected objects will follows a constant animated red line around the object
        /// </summary>
        public bool Animated
        {
            get
            {
                // Reading passes false as the value. That argument is ignored because the write
                // flag is false.
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 0, false);
            }
            set
            {
                // Option index 0. Each property below has its own index, and reusing an index
                // would make two properties control the same setting.
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 0, value);
            }
        }
        /// <summary>
        /// Whether a selected object can be resized by the users at runtime, by dragging on the object handlers
        /// </summary>
        public bool Sizeable
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 1, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 1, value);
            }
        }
        /// <summary>
        /// Whether a selected object can be moved by clicking and dragging the mouse displacing it
        /// </summary>
        public bool Moveable
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 2, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 2, value);
            }
        }
        /// <summary>
        /// Whether the object should be filled with the selection color
        /// </summary>
        public bool Filled
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 3, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 3, value);
            }
        }
        /// <summary>
        /// Whether borders of the object should be rendered with selection color
        /// </summary>
        public bool CutBorders
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 4, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 4, value);
            }
        }
        /// <summary>
        /// Whether the continuos border of the selected object should be rendered with selection color
        /// </summary>
        public bool MarkOuter
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 5, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 5, value);
            }
        }
        /// <summary>
        /// Whether the object can be moved outside the image area
        /// </summary>
        public bool CanScroll
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 6, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 6, value);
            }
        }
        /// <summary>
        /// Whether transparent areas are selected with the magic wand and similar
        /// </summary>
        public bool SelectTranspLayers
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 7, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 7, value);
            }
        }
        /// <summary>
        /// Whether a region is selected when a right click is done with magic wand, brush, select region tools
        /// </summary>
        public bool RightButtonSelectLayers
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 8, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 8, value);
            }
        }
        /// <summary>
        /// Terminates a polygon selection by a right-click with the mouse, if this options is true, before terminating a new region is automatically selected (see also RightButtonSelectLayers)
        /// </summary>
        public bool RightButtonTerminatePolySelect
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 9, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 9, value);
            }
        }
        /// <summary>
        /// If true, the user, clicking a selected object, doesn't deselects it automatically, instead, a down-up traversal of _MouseSelection_SelTracker is required.
        /// </summary>
        public bool DisableOneClickDeselect
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 10, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 10, value);
            }
        }
        /// <summary>
        /// If True a new object can not be selected by the user clicking the drawing area. There is many utilities in IEP internal classes that work on selections. It is useful to disable new selections while doing an user specific operation on selection such as copy, cut, erase, and so on.
        /// Disabling new selections if false option on, disables the ability to call standard selection procedures like ieobjSelect and ieobjSelectBy..
        /// However the programmer can call ieobjSelectDir to build a new selection.
        /// </summary>
        public bool DisableNewSelection
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 11, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 11, value);
            }
        }
        /// <summary>
        /// Whether selected objects will shows a cross-handle at the object’s center.
        /// </summary>
        public bool ShowCenter
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 12, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 12, value);
            }
        }
        /// <summary>
        /// Whether the IEP library should stop the current polyline or polygon when the user clicks on the left mouse button near the starting-point of the polyline or polygon
        /// </summary>
        public bool AutoTerminatePolySelect
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 13, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 13, value);
            }
        }
        /// <summary>
        /// Whether it is possible to adjust the position of the selected objects using the keyboard arrow keys
        /// </summary>
        public bool AllowMoveByKeyboard
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 14, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 14, value);
            }
        }
        /// <summary>
        /// Whether a circle selection can be resized by moving the handlers with the mouse
        /// </summary>
        public bool CircleSizeable
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 15, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 15, value);
            }
        }
        /// <summary>
        /// Whether a polygon selection can be resized by moving the handlers with the mouse
        /// </summary>
        public bool PolygonSizeable
        {
            get
            {
                return TImageEnViewContainer.TImageEnViewSelectionOptions(hview, false, 16, false);
            }
            set
            {
                TImageEnViewContainer.TImageEnViewSelectionOptions(hview, true, 16, value);
            }
        }
    }// end of IESelectionOptions
}
