using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultIndication</summary>
  public class PagedResultIndication : DalverexBean
  {
    /// <summary>
    /// Every accessor calls into native code with the wrapped pointer, and no value is kept on the
    /// managed side.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultIndication_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultIndication_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultIndication_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultIndication_getRowCount(
      IntPtr instance);

    /// <summary>
    /// Release is shared by the finalizer and Dispose.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultIndication_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultIndication(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultIndication()
    {
      // The finalizer only releases a pointer that Dispose has not already cleared.
      if(_pointer != IntPtr.Zero){
        PagedResultIndication_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      PagedResultIndication_release(_pointer);
      // Setting the pointer to zero prevents a second native release from the finalizer.
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultIndication::getPageNumber()</summary>
    public int PageNumber { get {
        // This is read live from native memory, so it is valid only before Dispose.
        return PagedResultIndication_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultIndication::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultIndication_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultIndication::getResult()</summary>
    public IndicationList Result { get {
        // Result wraps the returned pointer in a new IndicationList on every read.
        IntPtr retval = PagedResultIndication_getResult(_pointer);
        return new IndicationList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultIndication::getRowCount()</summary>
    public int RowCount { get {
        // RowCount is the total across pages. For example, 45 rows with PageSize 20 give 3 pages.
        return PagedResultIndication_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultIndicationList</summary>
  public class PagedResultIndicationList : AbstractDalverexList<PagedResultIndication>
  {
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultIndicationList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultIndicationList_getCount(
      IntPtr list);

    /// <summary>
    /// These delegates let the base list read items, count them and release the list.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultIndicationList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultIndicationList(IntPtr pointer) : 
      base(pointer, 
           PagedResultIndicationList_getItem,
           PagedResultIndicationList_getCount,
           PagedResultIndicationList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultIndication GetInstance(IntPtr value)
    {
      // Wraps each native item pointer in its own bean.
      return new PagedResultIndication(value);
    }
  }
}
