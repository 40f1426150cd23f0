/*
 * IEObjectPolyLine wraps a native polyline object of kind 8 and reaches it through hobj on
 * annotations.hview. Points can be set all at once, added or removed one at a time, and read back
 * by index. Length, area and centroid are calculated by the native side on each call and are never
 * cached. A third constructor can trace an image edge instead of creating an empty object.
 */
namespace RenviTra.IEvolution
{
    public class IEObjectPolyLine : IEObject
    {
        // internal constructor
        internal IEObjectPolyLine(IEAnnotations Annotations, int Hobj)
            : base(Annotations, Hobj)
        {
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, Hobj, 8); // ieobjPolyline
        }

        // public constructor
        public IEObjectPolyLine(IEAnnotations Annotations)
            : base(Annotations, -1)
        {
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, -1, 8); // ieobjpolyline
            hobj = TImageEnViewContainer.TImageEnVectAddNewObject(annotations.hview); // just add
        }

        /// <summary>
        /// When fromEdge is true, the handle comes from TImageEnVectCreatePolygonFromEdge using the
        /// seed point x,y, maxFilter and tolerance, and no kind call is made in managed code. When
        /// it is false, the parameters are ignored and the object is created as in the plain public
        /// constructor.
        /// </summary>
        public IEObjectPolyLine(IEAnnotations Annotations, bool fromEdge, int x, int y, bool maxFilter, int tolerance)
            : base(Annotations, -1)
        {
            if (fromEdge)
                hobj = TImageEnViewContainer.TImageEnVectCreatePolygonFromEdge(annotations.hview, x, y, maxFilter, tolerance);
            else
            {
                TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, -1, 8); // ieobjpolyline
                hobj = TImageEnViewContainer.TImageEnVectAddNewObject(annotations.hview); // just add
            }
        }

        public double CalculateLength()
        {
            return TImageEnViewContainer.TImageEnVectGetPolylineLen(annotations.hview, hobj);
        }
        public double CalculateArea()
        {
            return TImageEnViewContainer.TImageEnVectGetPolylineArea(annotations.hview, hobj);
        }
        public IEPoint CalculateCentroid()
        {
            // Two native calls produce X and Y separately. If the points change between the two
            // calls, the results can mismatch.
            return (new IEPoint(
            TImageEnViewContainer.TImageEnVectGetPolylineCentroidX(annotations.hview, hobj),
            TImageEnViewContainer.TImageEnVectGetPolylineCentroidY(annotations.hview, hobj)
            ));
        }
        /// <summary>
        /// The index goes to the native getters without any check.
        /// </summary>
        public IEPoint GetPoints(int index)
        {
            return (new IEPoint(
                TImageEnViewContainer.TImageEnVectGetObjPolylinePointsX(annotations.hview, hobj, index),
                TImageEnViewContainer.TImageEnVectGetObjPolylinePointsY(annotations.hview, hobj, index)
                ));
        }
        /// <summary>
        /// count is passed separately from points and is not compared with points.Length.
        /// </summary>
        public void SetPoints(IEPoint[] points, int count)
        {
            TImageEnViewContainer.TImageEnVectSetObjPolylinePoints(annotations.hview, hobj, points, count);
        }
        public int PointsCount
        {
            get
            {
                // The count is read from the native side each time, so it reflects AddPoint,
                // RemovePoint, Simplify and SetPoints.
                return TImageEnViewContainer.TImageEnVectGetObjPolylinePointsCount(annotations.hview, hobj);
            }
        }
        public bool Closed
        {
            get
            {
                return TImageEnViewContainer.TImageEnVectGetObjPolylineClosed(annotations.hview, hobj);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjPolylineClosed(annotations.hview, hobj, value);
            }
        }
        public bool RemoveJaggedEdges()
        {
            // The native result is returned as is.
            return TImageEnViewContainer.TImageEnVectRemovePolygonJaggedEdges(annotations.hview, hobj);
        }
        public void Simplify(int maxPoints)
        {
            // maxPoints is passed through without any validation.
            TImageEnViewContainer.TImageEnVectSimplifyPolygon(annotations.hview, hobj, maxPoints);
        }
        public void AddPoint(int x, int y)
        {
            TImageEnViewContainer.TImageEnVectAddPolyLinePoint(annotations.hview, hobj,x,y);
        }
        public void RemovePoint(int index)
        {
            TImageEnViewContainer.TImageEnVectRemovePolyLinePoint(annotations.hview, hobj, index);
        }
    }
}
