namespace RenviTra.IEvolution
{
    /// <summary>
    /// The vectorial objects of a view. Objects are named by the engine's object handle (hobj).
    /// </summary>
    public class IEAnnotations
    {
        internal ulong hview;

        internal IEAnnotations(ulong hView)
        {
            hview = hView;
        }

        /// <summary>
        /// Returns the wrapper matching the kind of the object hobj (text, ruler, polyline, angle,
        /// memo, labelled line); other kinds get the plain IEObject.
        /// </summary>
        public IEObject GetObj(int hobj)
        {
            switch ((IEObjectType)TImageEnViewContainer.TImageEnVectGetObjKind(hview, hobj))
            {
                case IEObjectType.Text: return new IEObjectText(this, hobj);
                case IEObjectType.Ruler: return new IEObjectRuler(this, hobj);
                case IEObjectType.Polyline: return new IEObjectPolyLine(this, hobj);
                case IEObjectType.Angle: return new IEObjectAngle(this, hobj);
                case IEObjectType.Memo: return new IEObjectMemo(this, hobj);
                case IEObjectType.LineLabel: return new IEObjectLineLabel(this, hobj);
                default: return new IEObject(this, hobj);
            }
        }
    }

    /// <summary>
    /// Base of the annotation objects: the annotations it belongs to and the object handle.
    /// </summary>
    public class IEObject
    {
        internal IEAnnotations annotations;
        internal int hobj;

        internal IEObject(IEAnnotations Annotations, int Hobj)
        {
            annotations = Annotations;
            hobj = Hobj;
        }
    }
}
