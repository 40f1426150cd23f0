/*
 * Exposes a native paged result of CommonNameGroupFull entries to managed code through thin
 * wrappers over a pointer held in _pointer. Each property reads straight through a P/Invoke entry
 * point on that pointer, and Result wraps the returned list pointer in a CommonNameGroupFullList.
 * Native memory is freed either by Dispose, which also clears the pointer, or by the finalizer,
 * which releases only a non-zero pointer. The companion list class hands its native item, count
 * and release entry points to AbstractDalverexList and turns each item pointer into a bean.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultCommonNameGroupFull</summary>
  public class PagedResultCommonNameGroupFull : DalverexBean
  {
    /// <summary>
    /// Each import is bound by name in dorroro.dll and takes the instance pointer as its only
    /// argument.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCommonNameGroupFull_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCommonNameGroupFull_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultCommonNameGroupFull_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCommonNameGroupFull_getRowCount(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern void PagedResultCommonNameGroupFull_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultCommonNameGroupFull(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultCommonNameGroupFull()
    {
      // Dispose sets the pointer to zero after releasing it, so this check keeps the finalizer
      // from releasing the same native object a second time.
      if(_pointer != IntPtr.Zero){
        PagedResultCommonNameGroupFull_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      // Release comes before zeroing; once the pointer is zeroed, the finalizer's guard sees
      // IntPtr.Zero and skips its own release.
      PagedResultCommonNameGroupFull_release(_pointer);
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCommonNameGroupFull::getPageNumber()</summary>
    public int PageNumber { get {
        return PagedResultCommonNameGroupFull_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCommonNameGroupFull::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultCommonNameGroupFull_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCommonNameGroupFull::getResult()</summary>
    public CommonNameGroupFullList Result { get {
        // Every read builds a new CommonNameGroupFullList around the pointer the native call
        // returns, so two reads give two separate wrapper objects.
        IntPtr retval = PagedResultCommonNameGroupFull_getResult(_pointer);
        return new CommonNameGroupFullList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCommonNameGroupFull::getRowCount()</summary>
    public int RowCount { get {
        return PagedResultCommonNameGroupFull_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultCommonNameGroupFullList</summary>
  public class PagedResultCommonNameGroupFullList : AbstractDalverexList<PagedResultCommonNameGroupFull>
  {
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultCommonNameGroupFullList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCommonNameGroupFullList_getCount(
      IntPtr list);

    [DllImport("dorroro.dll")]
    internal static extern void PagedResultCommonNameGroupFullList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultCommonNameGroupFullList(IntPtr pointer) : 
      base(pointer, 
           PagedResultCommonNameGroupFullList_getItem,
           PagedResultCommonNameGroupFullList_getCount,
           PagedResultCommonNameGroupFullList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultCommonNameGroupFull GetInstance(IntPtr value)
    {
      // Each call makes a new bean whose finalizer will release the given item pointer if it is
      // still non-zero at collection.
      return new PagedResultCommonNameGroupFull(value);
    }
  }
}
