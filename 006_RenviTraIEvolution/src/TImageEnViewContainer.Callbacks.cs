/*
 * Gives the partial view container class a parameterless constructor and declares the delegate
 * types for its event callbacks. Each delegate returns void and carries only ints or a double.
 * Examples are a mouse button, shift state and coordinates, a progress percentage, or an object
 * handle named hobj.
 */
using System.Data.Sql;
using System.Runtime.Serialization.Formatters.Binary;
namespace RenviTra.IEvolution
{
        internal partial class TImageEnViewContainer
        {
            /// <summary>
            /// Empty constructor: creating an instance runs no setup here.
            /// </summary>
            public TImageEnViewContainer()
            {

            }            
            internal delegate void OnClickCallBack();
            internal delegate void OnDShowEventCallBack();
            internal delegate void OnDShowNewFrameCallBack();
            internal delegate void OnDblClickCallBack();
            internal delegate void OnDragLenEndCallBack(double Value);
            internal delegate void OnDrawLayerCallBack(int layer);
            internal delegate void OnFinishWorkCallBack();
            internal delegate void OnImageChangeCallBack(int chgsrc);
            internal delegate void OnLayerNotifyCallBack(int layer, int ev);
            internal delegate void OnLayerSelectionChangeCallBack();
            /// <summary>
            /// Mouse callbacks get button and shift as plain ints, followed by x and y.
            /// </summary>
            internal delegate void OnMouseCallBack(int button, int shift, int x, int y);
            internal delegate void OnNewObjectCallBack(int hobj);
            internal delegate void OnObjectDblClickCallBack(int hobj);
            internal delegate void OnObjectOverCallBack(int hobj);
            internal delegate void OnProgressCallBack(int percentage);
            internal delegate void OnSelectObjectCallBack();
            internal delegate void OnSelectionChangedCallBack();
            internal delegate void OnSelectionChangingCallBack();
            internal delegate void OnUserDeSelectObjectCallBack(int hobj);
            /// <summary>
            /// Event and Info arrive as raw ints with no enum mapping here.
            /// </summary>
            internal delegate void OnUserInteractionCallBack(int Event, int Info);
            internal delegate void OnUserSelectObjectCallBack(int hobj);
            internal delegate void OnViewChangeCallBack(int change);
        }
}
