using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultPackLpprCouple</summary>
  public class PagedResultPackLpprCouple : DalverexBean
  {
    /// <summary>
    /// Every accessor forwards the wrapped pointer to native code, and values are never cached on
    /// the managed side.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultPackLpprCouple_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultPackLpprCouple_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultPackLpprCouple_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultPackLpprCouple_getRowCount(
      IntPtr instance);

    /// <summary>
    /// The finalizer and Dispose both call this release entry point.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultPackLpprCouple_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultPackLpprCouple(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultPackLpprCouple()
    {
      // The zero check stops the finalizer from releasing an object that was already disposed.
      if(_pointer != IntPtr.Zero){
        PagedResultPackLpprCouple_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      PagedResultPackLpprCouple_release(_pointer);
      // Clearing the pointer after release is what the finalizer's zero check depends on.
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultPackLpprCouple::getPageNumber()</summary>
    public int PageNumber { get {
        // The value is read from native memory on every access and needs a live pointer.
        return PagedResultPackLpprCouple_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultPackLpprCouple::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultPackLpprCouple_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultPackLpprCouple::getResult()</summary>
    public PackageLpprCoupleList Result { get {
        // A new PackageLpprCoupleList wrapper is built on every read of Result.
        IntPtr retval = PagedResultPackLpprCouple_getResult(_pointer);
        return new PackageLpprCoupleList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultPackLpprCouple::getRowCount()</summary>
    public int RowCount { get {
        // RowCount is the total row count for the query. For example, 45 rows with PageSize 20
        // span 3 pages, the last holding 5 items.
        return PagedResultPackLpprCouple_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultPackLpprCoupleList</summary>
  public class PagedResultPackLpprCoupleList : AbstractDalverexList<PagedResultPackLpprCouple>
  {
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultPackLpprCoupleList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultPackLpprCoupleList_getCount(
      IntPtr list);

    /// <summary>
    /// The base list calls these delegates for item access, counting and release.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultPackLpprCoupleList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultPackLpprCoupleList(IntPtr pointer) : 
      base(pointer, 
           PagedResultPackLpprCoupleList_getItem,
           PagedResultPackLpprCoupleList_getCount,
           PagedResultPackLpprCoupleList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultPackLpprCouple GetInstance(IntPtr value)
    {
      // Wraps a native item pointer in a PagedResultPackLpprCouple bean.
      return new PagedResultPackLpprCouple(value);
    }
  }
}
