/*
 * Wraps a native list handle behind a read-only, enumerable collection. The handle and three
 * native callbacks are supplied by a subclass's constructor: one reads an item, one reads the
 * count and one releases the list. The indexer reads the native item for an index and passes it to
 * the subclass's GetInstance, which builds the managed value. The handle is released either by
 * Dispose or by the finalizer, and Dispose zeroes it so the finalizer does not release it again.
 * AbstractDalverexListE works the same way, except that its native item callback returns an int
 * instead of a pointer.
 */
using System;
using System.Collections.Generic;

namespace DorroRo {
	public abstract class AbstractDalverexList<T> : IDalverexList<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable {
		#region Public Static Members
    #endregion

		#region Public Instance Members
    /// <summary>
    /// Native list handle; it is set to zero by Dispose, and the finalizer checks it so the list is
    /// not released twice.
    /// </summary>
    public IntPtr _pointer;

    internal AbstractDalverexList(
        IntPtr                    pointer,
        GetItemDelegate           getItemFunction,
		 		GetCountDelegate          getCountFunction,
        ReleaseDelegate           releaseFunction
    )
    {
        _pointer          = pointer; 
				GetItemFunction   = getItemFunction;
		 		GetCountFunction  = getCountFunction;
        ReleaseFunction   = releaseFunction;
    }

    /// <summary>
    /// No bounds check is made here, so the index goes straight to the native callback; every read
    /// calls native code again and builds a new managed value.
    /// </summary>
    public T this[int index]
    {
        get {
            IntPtr p = GetItemFunction(_pointer, (int)index);
            return GetInstance(p);
        }
    }

    ~AbstractDalverexList()
    {
      if (IntPtr.Zero != _pointer)
      {
        ReleaseFunction(_pointer);
      }
    }

    /// <summary>
    /// Releases the handle and zeroes it so the finalizer skips it; a second call passes a zero
    /// handle to the release callback.
    /// </summary>
    public void Dispose() {
      ReleaseFunction(_pointer);
      _pointer = IntPtr.Zero;
    }
		#endregion
    
  	#region Protected Static Members
    #endregion
    
		#region Protected Instance Members
    /// <summary>
    /// Each subclass converts the raw item pointer returned by the native callback into its managed
    /// element type.
    /// </summary>
    internal    abstract T    GetInstance (IntPtr value);
   	#endregion

		#region Internal Delegates And Native Entry Points
    internal delegate IntPtr   GetItemDelegate(IntPtr pointer, int index);
    internal delegate int      GetCountDelegate(IntPtr pointer);
    internal delegate void     ReleaseDelegate(IntPtr pointer);

	private readonly GetItemDelegate GetItemFunction;
	private readonly GetCountDelegate GetCountFunction;
	private readonly ReleaseDelegate ReleaseFunction;
		#endregion
	
		#region Internal Static Members
    #endregion
    
		#region Internal Instance Members
     
    #endregion

		#region IEnumerable<T>

    	IEnumerator<T> IEnumerable<T>.GetEnumerator() 
    	{
    		// Count is read again on every pass of the loop, so each step makes two native calls;
    		// with 3 items, Count is called 4 times and the indexer 3 times.
    		for (int index = 0; index < this.Count; index++) 
    		{
    			yield return this[index];
    		}
    	}

    #endregion

		#region IEnumerable
    	
    	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			// The non-generic enumerator just goes through the generic one, so both yield the same
			// items in the same order.
			foreach (T item in (IEnumerable<T>)this)
			{
				yield return item;
			}
		}	    	
    #endregion

		#region IDalverexList<T>

      	/// <summary>
      	/// The count is not cached, so every read queries the native list again.
      	/// </summary>
      	public int Count
      	{
      		get {
      			int p = GetCountFunction(_pointer);
      			return p;
      		}
      	}

 
    #endregion
	}
  /// <summary>
  /// Same as AbstractDalverexList except GetItem in AbstracyDalverexList return internal pointers and not values
  /// </summary>
  public abstract class AbstractDalverexListE<T> : IDalverexList<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable {
    #region Public Static Members
    #endregion

    #region Public Instance Members

    public IntPtr _pointer;

    internal AbstractDalverexListE(
        IntPtr                    pointer,
        GetItemDelegate           getItemFunction,
         GetCountDelegate          getCountFunction,
        ReleaseDelegate           releaseFunction
    )
    {
        _pointer          = pointer; 
        GetItemFunction   = getItemFunction;
         GetCountFunction  = getCountFunction;
        ReleaseFunction   = releaseFunction;
    }

    /// <summary>
    /// The native callback returns an int, and it goes to the int overload of GetInstance instead
    /// of being read as a pointer.
    /// </summary>
    public T this[int index]
    {
        get {
            int p = GetItemFunction(_pointer, (int)index);
            return GetInstance(p);
        }
    }

    ~AbstractDalverexListE()
    {
      if (IntPtr.Zero != _pointer)
      {
        ReleaseFunction(_pointer);
      }
    }

    public void Dispose() {
      ReleaseFunction(_pointer);
      _pointer = IntPtr.Zero;
    }
    #endregion
    
    #region Protected Static Members
    #endregion
    
    #region Protected Instance Members
    /// <summary>
    /// Subclasses of the E variant build their element from the int value returned by the native
    /// item callback.
    /// </summary>
    internal    abstract T    GetInstance (int value);
    #endregion

    #region Internal Delegates And Native Entry Points
    internal delegate int      GetItemDelegate(IntPtr pointer, int index);
    internal delegate int      GetCountDelegate(IntPtr pointer);
    internal delegate void     ReleaseDelegate(IntPtr pointer);

  private readonly GetItemDelegate GetItemFunction;
  private readonly GetCountDelegate GetCountFunction;
  private readonly ReleaseDelegate ReleaseFunction;
    #endregion
  
    #region Internal Static Members
    #endregion
    
    #region Internal Instance Members
     
    #endregion

    #region IEnumerable<T>

      IEnumerator<T> IEnumerable<T>.GetEnumerator() 
      {
        // Same as above: Count is read on every iteration, so the list size is queried again for
        // each item.
        for (int index = 0; index < this.Count; index++) 
        {
          yield return this[index];
        }
      }

    #endregion

    #region IEnumerable
      
      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      foreach (T item in (IEnumerable<T>)this)
      {
        yield return item;
      }
    }       
    #endregion

    #region IDalverexList<T>

        public int Count
        {
          get {
            int p = GetCountFunction(_pointer);
            return p;
          }
        }
    #endregion

  
  }
	
}
