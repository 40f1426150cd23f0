/*
 * The event data holds only a viewer and a handle; Object looks the handle up in that viewer's
 * annotations every time it is read.
 */
using System;

namespace RenviTra.IEvolution
{
    public class IEObjectEventArgs : EventArgs
    {
        private int hobj;
        private IEViewer viewer;
        public IEObject Object
        {
            get
            {
                return viewer.Image.Annotations.GetObj(hobj);
            }
        }
        internal IEObjectEventArgs(IEViewer Viewer, int Hobj)
        {
            hobj = Hobj;
            viewer = Viewer;
        }

    } // end of IEObjectEventArgs
} // end of RenviTra.IEvolution
