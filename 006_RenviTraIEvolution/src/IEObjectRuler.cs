/*
 * IEObjectRuler wraps a native ruler object of kind 7 and reaches it through hobj on
 * annotations.hview. Its two properties turn the enums into the native int values and back.
 */
using System;

namespace RenviTra.IEvolution
{
    public class IEObjectRuler : IEObject
    {
        // internal constructor
        internal IEObjectRuler(IEAnnotations Annotations, int Hobj)
            : base(Annotations, Hobj)
        {
            // The kind is applied to an existing handle, so this constructor can retype an object
            // it is given.
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, Hobj, 7); // ieobjruler
        }

        // public constructor
        public IEObjectRuler(IEAnnotations Annotations)
            : base(Annotations, -1)
        {
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, -1, 7); // ieobjruler
            hobj = TImageEnViewContainer.TImageEnVectAddNewObject(annotations.hview); // just add
        }

        /// <summary>
        /// Ruler measure units
        /// </summary>
        public IEMeasureUnits Unit
        {
            get
            {
                // The native int is cast to IEMeasureUnits without a range check, so an unknown
                // value comes back as an unnamed enum value.
                return ((IEMeasureUnits)TImageEnViewContainer.TImageEnVectGetObjRulerUnit(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjRulerUnit(annotations.hview, hobj, (int)value);
            }
        }
        /// <summary>
        /// Type of the ruler
        /// </summary>
        public IERulerType Type
        {
            get
            {
                // The same unchecked cast applies here, to IERulerType.
                return ((IERulerType)TImageEnViewContainer.TImageEnVectGetObjRulerType(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjRulerType(annotations.hview, hobj, (int)value);
            }
        }
    }

}
