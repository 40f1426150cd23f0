using System;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// An image held by an engine view handle. The parameterless constructor creates (and owns) a
    /// view of its own; the handle constructor wraps the view of a control, which stays its owner.
    /// </summary>
    public class IEImage : IDisposable
    {
        internal ulong hview;
        private bool owned;
        private IEAnnotations annotations;

        /// <summary>Pixel formats, passed to the engine as their integer value.</summary>
        public enum PixelFormat { None, BlackWhite, Palette8, Gray8, Gray16, RGB24, Float32, CMYK, RGB48 }
        /// <summary>Vertical position of the image on the printed page.</summary>
        public enum PrintVerticalPos { Top, Center, Bottom }
        /// <summary>Horizontal position of the image on the printed page.</summary>
        public enum PrintHorizontalPos { Left, Center, Right }
        /// <summary>Size of the printed image: as is, stretched, fitted or the given width/height.</summary>
        public enum PrintSize { Normal, StretchToPage, FitToPage, SpecifiedSize }

        public IEImage()
        {
            hview = TImageEnViewContainer.TImageEnViewContainerCreate(IntPtr.Zero);
            owned = true;
        }

        internal IEImage(ulong hView)
        {
            hview = hView;
            owned = false;
        }

        /// <summary>
        /// The vectorial objects (annotations) drawn over this image.
        /// </summary>
        public IEAnnotations Annotations
        {
            get
            {
                if (annotations == null)
                    annotations = new IEAnnotations(hview);
                return annotations;
            }
        }

        public void Dispose()
        {
            if (owned && hview != 0)
                TImageEnViewContainer.TImageEnViewContainerDestroy(hview);
            hview = 0;
        }
    }
}
