using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultIndicationLes</summary>
  public class PagedResultIndicationLes : DalverexBean
  {
    /// <summary>
    /// The native accessors receive the wrapped pointer and are called on every property read.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultIndicationLes_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultIndicationLes_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultIndicationLes_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultIndicationLes_getRowCount(
      IntPtr instance);

    /// <summary>
    /// The finalizer and Dispose both free the native object through this call.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultIndicationLes_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultIndicationLes(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultIndicationLes()
    {
      // A pointer cleared by Dispose is skipped here, so the object is not released twice.
      if(_pointer != IntPtr.Zero){
        PagedResultIndicationLes_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      PagedResultIndicationLes_release(_pointer);
      // Zeroing after release is what the finalizer's check relies on.
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultIndicationLes::getPageNumber()</summary>
    public int PageNumber { get {
        // The value comes from native memory on each read and requires a pointer that has not been
        // disposed.
        return PagedResultIndicationLes_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultIndicationLes::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultIndicationLes_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultIndicationLes::getResult()</summary>
    public IndicationLesList Result { get {
        // A fresh IndicationLesList wrapper is created on each access to Result.
        IntPtr retval = PagedResultIndicationLes_getResult(_pointer);
        return new IndicationLesList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultIndicationLes::getRowCount()</summary>
    public int RowCount { get {
        // RowCount covers every page. For example, 45 rows with PageSize 20 make pages of 20, 20
        // and 5.
        return PagedResultIndicationLes_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultIndicationLesList</summary>
  public class PagedResultIndicationLesList : AbstractDalverexList<PagedResultIndicationLes>
  {
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultIndicationLesList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultIndicationLesList_getCount(
      IntPtr list);

    /// <summary>
    /// The base list calls these delegates for item access, counting and release.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultIndicationLesList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultIndicationLesList(IntPtr pointer) : 
      base(pointer, 
           PagedResultIndicationLesList_getItem,
           PagedResultIndicationLesList_getCount,
           PagedResultIndicationLesList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultIndicationLes GetInstance(IntPtr value)
    {
      // Wraps a native item pointer in a PagedResultIndicationLes bean.
      return new PagedResultIndicationLes(value);
    }
  }
}
