/*
 * Provides managed views over list-valued settings held in native code, plus a wrapper that owns a
 * native rectangle list. The string, double and integer list classes each hold only a view handle,
 * a context and a property number. They forward every count, read, write, add, clear and delete to
 * TImageEnViewContainer and keep no list data of their own. The double and integer lists share one
 * sub-property numbering: 0 to 3 address the range minimum, maximum, step and current value, and
 * items start at 1000. IERectList instead owns its handle and frees it at most once, from Dispose
 * or from the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    // General class used with Array properties (an item of array properties is always a string)
    public class IEStringArray
    {
        /// <summary>
        /// The triple of hview, context and prop selects which native list every access targets. It
        /// is fixed at construction and never changes.
        /// </summary>
        private UInt64 hview;
        private Int32 context, prop;

        public IEStringArray(UInt64 hview, int context, int prop)
        {
            this.hview = hview;
            this.context = context;
            this.prop = prop;
        }

        public string this[int index]
        {
            get
            {
                // The native side returns an allocated UTF-16 string. It is copied by
                // PtrToStringUni and only then freed with IEFreeMem, so these two steps must keep
                // this order.
                IntPtr ptr = TImageEnViewContainer.StringListGetValue(hview, context, prop, index);
                string res = Marshal.PtrToStringUni(ptr);
                TImageEnViewContainer.IEFreeMem(ptr);
                return (res);
            }
            set
            {
                // No managed bounds check is made; the index and value go straight to the native
                // call.
                TImageEnViewContainer.StringListSetValue(hview, context, prop, index, value);
            }
        }

        public Int32 Count
        {
            get
            {
                return (TImageEnViewContainer.StringListCount(hview, context, prop));
            }
        }
    };

    // General class used with Array properties (an item of array properties is always a double)
    public class IEDoubleList
    {
        private UInt64 hview;
        private Int32 context, prop;

        public IEDoubleList(UInt64 hview, int context, int prop)
        {
            this.hview = hview;
            this.context = context;
            this.prop = prop;
        }

        public int Count
        {
            get
            {
                return (TImageEnViewContainer.DoubleListCount(hview, context, prop));
            }
        }

        public int Add(double item)
        {
            return (TImageEnViewContainer.DoubleListAdd(hview, context, prop, item));
        }

        public void Clear()
        {
            TImageEnViewContainer.DoubleListClear(hview, context, prop);
        }

        public void Delete(int index)
        {
            TImageEnViewContainer.DoubleListDelete(hview, context, prop, index);
        }

        public double this[int index]
        {
            get
            {
                // Any index from 0 upward maps to 1000 or more, which keeps list items apart from
                // sub-properties 0 to 3 used by the range accessors; for example, item 2 is sent
                // as 1002.
                return (TImageEnViewContainer.DoubleListGetSubProp(hview, context, prop, 1000 + index) );
            }
            set
            {
                TImageEnViewContainer.DoubleListSetSubProp(hview, context, prop, 1000 + index, value);
            }
        }

        public double RangeMin
        {
            get
            {
                // Sub-property 0 is the range minimum, and 1, 2 and 3 below are the maximum, step
                // and current value. All four are stored separately from the list items.
                return (TImageEnViewContainer.DoubleListGetSubProp(hview, context, prop, 0 ) );
            }
            set
            {
                TImageEnViewContainer.DoubleListSetSubProp(hview, context, prop, 0, value );
            }
        }

        public double RangeMax
        {
            get
            {
                return (TImageEnViewContainer.DoubleListGetSubProp(hview, context, prop, 1 ));
            }
            set
            {
                TImageEnViewContainer.DoubleListSetSubProp(hview, context, prop, 1, value);
            }
        }

        public double RangeStep
        {
            get
            {
                return (TImageEnViewContainer.DoubleListGetSubProp(hview, context, prop, 2));
            }
            set
            {
                TImageEnViewContainer.DoubleListSetSubProp(hview, context, prop, 2, value);
            }
        }

        public double CurrentValue
        {
            get
            {
                return ( TImageEnViewContainer.DoubleListGetSubProp(hview, context, prop, 3));
            }
            set
            {
                TImageEnViewContainer.DoubleListSetSubProp(hview, context, prop, 3, value);
            }
        }
    };

    // General class used with Array properties (an item of array properties is always an integer)
    public class IEIntList
    {
        private UInt64 hview;
        private Int32 context, prop;

        public IEIntList(UInt64 hview, int context, int prop)
        {
            this.hview = hview;
            this.context = context;
            this.prop = prop;
        }

        public int Count
        {
            get
            {
                return (TImageEnViewContainer.IntListCount(hview, context, prop));
            }
        }

        public int Add(int item)
        {
            return (TImageEnViewContainer.IntListAdd(hview, context, prop, item));
        }

        public void Clear()
        {
            TImageEnViewContainer.IntListClear(hview, context, prop);
        }

        public void Delete(int index)
        {
            TImageEnViewContainer.IntListDelete(hview, context, prop, index);
        }

        public int this[int index]
        {
            get
            {
                // Uses the same 1000 offset as IEDoubleList, so item 0 is sub-property 1000 and
                // the range values stay at 0 to 3.
                return (TImageEnViewContainer.IntListGetSubProp(hview, context, prop, 1000 + index));
            }
            set
            {
                TImageEnViewContainer.IntListSetSubProp(hview, context, prop, 1000 + index, value);
            }
        }

        public int RangeMin
        {
            get
            {
                return (TImageEnViewContainer.IntListGetSubProp(hview, context, prop, 0));
            }
            set
            {
                TImageEnViewContainer.IntListSetSubProp(hview, context, prop, 0, value);
            }
        }

        public int RangeMax
        {
            get
            {
                return (TImageEnViewContainer.IntListGetSubProp(hview, context, prop, 1));
            }
            set
            {
                TImageEnViewContainer.IntListSetSubProp(hview, context, prop, 1, value);
            }
        }

        public int RangeStep
        {
            get
            {
                return (TImageEnViewContainer.IntListGetSubProp(hview, context, prop, 2));
            }
            set
            {
                TImageEnViewContainer.IntListSetSubProp(hview, context, prop, 2, value);
            }
        }

        public int CurrentValue
        {
            get
            {
                return (TImageEnViewContainer.IntListGetSubProp(hview, context, prop, 3));
            }
            set
            {
                TImageEnViewContainer.IntListSetSubProp(hview, context, prop, 3, value);
            }
        }
    };

    /// <summary>
    /// Owns a native rectangle list handle and releases it through CleanUp.
    /// </summary>
    public class IERectList
    {
        UInt64 hobject;

        public IERectList(UInt64 hobject)
        {
            this.hobject = hobject;
        }

        public int Count
        {
            get
            {
                return (TIERectList.RectList_GetCount(hobject));
            }
        }
        public IERect this[int index]
        {
            get
            {
                IERect res = new IERect();
                // A new IERect is filled by the native call through the ref argument. Each read
                // therefore returns a fresh value taken from the list at that moment.
                TIERectList.RectList_GetItem(hobject, index, ref res);
                return (res);
            }
        }

        private void CleanUp()
        {
            // A zero handle means there is nothing to free, so the call is skipped. Resetting the
            // handle to zero afterwards means repeated Dispose calls, or Dispose followed by the
            // finalizer, free the list at most once.
            if (hobject != 0)
                TIERectList.RectList_Free(hobject);
            hobject = 0;
        }

        public void Dispose()
        {
            CleanUp();
            // After an explicit free the finalizer has no work left, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        ~IERectList()
        {
            // Runs only when Dispose was never called, and releases the native list when the
            // object is collected.
            CleanUp();
        }
    }
}
