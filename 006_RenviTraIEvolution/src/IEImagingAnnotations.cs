/*
 * Wraps a native imaging-annotation set by its handle and forwards every member to a
 * TIEImagingAnnot call. Annotations copy between instances, move to and from an IEAnnotations
 * object through its hview handle, and can be drawn onto an IEImage.
 */
namespace RenviTra.IEvolution
{
    public class IEImagingAnnotations
    {
        private ulong handle=0;
        internal IEImagingAnnotations(ulong handle_)
        {
            handle = handle_;
        }

        public bool UserChanged {
            get {
                return TIEImagingAnnot.TIOParamsValsImagingAnnotGetUserChanged(handle);
            }
            set {
                TIEImagingAnnot.TIOParamsValsImagingAnnotSetUserChanged(handle, value);
            }
        }

        public void Clear() {
            TIEImagingAnnot.TIOParamsValsImagingAnnotClear(handle);
        }

        public void CopyFrom(IEImagingAnnotations source) {
            // The target handle comes first and the source second, so data flows from source into
            // this instance.
            TIEImagingAnnot.TIOParamsValsImagingAnnotAssign(this.handle, source.handle);
        }

    public void CopyFrom(IEAnnotations source) {
            TIEImagingAnnot.TIOParamsValsImagingAnnotCopyFromTImageEnVect(this.handle, source.hview);
        }

    public void CopyTo(IEAnnotations target) {
            TIEImagingAnnot.TIOParamsValsImagingAnnotCopyToTImageEnVect(this.handle, target.hview);
        }

        public void DrawTo(IEImage image, bool antialias) {
            TIEImagingAnnot.TIOParamsValsImagingAnnotDrawToBitmap(this.handle, image.hview, antialias);
        }

        public void DrawTo(IEImage image) {
            // Same as the two-argument overload, with antialiasing turned off.
            TIEImagingAnnot.TIOParamsValsImagingAnnotDrawToBitmap(this.handle, image.hview, false);
        }

        public int ObjectsCount {
            get {
                return TIEImagingAnnot.TIOParamsValsImagingAnnotGetObjectsCount(this.handle);
            }
        }
    }
}
