/*
 * Gives managed code read access to a native paged result of OtherIndication entries, held as a
 * pointer in _pointer. PageNumber, PageSize and RowCount each make a native call on every read,
 * and Result wraps the native list pointer in an OtherIndicationList. Releasing happens through
 * Dispose, which zeroes the pointer afterwards, or through the finalizer, which acts only on a
 * non-zero pointer. The list class supplies its native entry points to AbstractDalverexList and
 * wraps each item pointer as a PagedResultOtherIndication.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultOtherIndication</summary>
  public class PagedResultOtherIndication : DalverexBean
  {
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultOtherIndication_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultOtherIndication_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultOtherIndication_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultOtherIndication_getRowCount(
      IntPtr instance);

    /// <summary>
    /// Although its parameter is named list, this entry point is called with the bean's own
    /// instance pointer.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultOtherIndication_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultOtherIndication(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultOtherIndication()
    {
      // A zero pointer here means Dispose already ran, so skipping the call avoids a second native
      // release.
      if(_pointer != IntPtr.Zero){
        PagedResultOtherIndication_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      PagedResultOtherIndication_release(_pointer);
      // Clearing the pointer is what lets the finalizer's guard recognise this object as already
      // released.
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultOtherIndication::getPageNumber()</summary>
    public int PageNumber { get {
        return PagedResultOtherIndication_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultOtherIndication::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultOtherIndication_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultOtherIndication::getResult()</summary>
    public OtherIndicationList Result { get {
        IntPtr retval = PagedResultOtherIndication_getResult(_pointer);
        // No wrapper is cached: each access returns a fresh OtherIndicationList built from
        // whatever pointer the native getter gives back.
        return new OtherIndicationList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultOtherIndication::getRowCount()</summary>
    public int RowCount { get {
        return PagedResultOtherIndication_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultOtherIndicationList</summary>
  public class PagedResultOtherIndicationList : AbstractDalverexList<PagedResultOtherIndication>
  {
    /// <summary>
    /// getItem takes the list pointer and an item index and returns a pointer to that native item.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultOtherIndicationList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultOtherIndicationList_getCount(
      IntPtr list);

    [DllImport("dorroro.dll")]
    internal static extern void PagedResultOtherIndicationList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultOtherIndicationList(IntPtr pointer) : 
      base(pointer, 
           PagedResultOtherIndicationList_getItem,
           PagedResultOtherIndicationList_getCount,
           PagedResultOtherIndicationList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultOtherIndication GetInstance(IntPtr value)
    {
      // The new bean owns nothing but the pointer; its finalizer releases it when non-zero.
      return new PagedResultOtherIndication(value);
    }
  }
}
