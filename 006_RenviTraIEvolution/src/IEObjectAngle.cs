/*
 * IEObjectAngle wraps one native vector object of kind 9 in the view that annotations.hview points
 * to, and reaches it only through the hobj handle. Each member makes a direct call into
 * TImageEnViewContainer and keeps no values of its own. The internal constructor sets the kind on
 * a handle that already exists. The public constructor sets the kind on -1 first and then creates
 * a new object.
 */
namespace RenviTra.IEvolution
{
    public class IEObjectAngle : IEObject
    {
        // internal constructor
        internal IEObjectAngle(IEAnnotations Annotations, int Hobj)
            : base(Annotations, Hobj)
        {
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, Hobj, 9); // ieobjangle
        }
        // public constructor
        public IEObjectAngle(IEAnnotations Annotations)
            : base(Annotations, -1)
        {
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, -1, 9); // ieobjangle
            // The kind is set on -1 before TImageEnVectAddNewObject runs, and hobj holds -1 until
            // the handle returned here replaces it.
            hobj = TImageEnViewContainer.TImageEnVectAddNewObject(annotations.hview); // just add
        }


        /// <summary>
        /// Angle in degrees
        /// </summary>
        public double Angle
        {
            get
            {
                // The value is read from the native object on every get, so it follows the latest
                // SetPoints call or user edit.
                return (TImageEnViewContainer.TImageEnVectGetObjAngleValue(annotations.hview, hobj));
            }
        }

        public void SetPoints(int x1, int y1, int x2, int y2, int x3, int y3)
        {
            // The three points are passed to the native call as six separate coordinates, in the
            // order first point, second point, third point.
            TImageEnViewContainer.TImageEnVectSetObjAnglePoints(annotations.hview, hobj,x1,y1,x2,y2,x3,y3);
        }
        public IEPoint GetPoint(int index)
        {
            // Each point takes two native calls, one for X and one for Y. No range check is made
            // on index in managed code.
            return (new IEPoint(
                TImageEnViewContainer.TImageEnVectGetObjAnglePointsX(annotations.hview, hobj, index),
                TImageEnViewContainer.TImageEnVectGetObjAnglePointsY(annotations.hview, hobj, index)
                ));
        }
    }
}
