using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultPack</summary>
  public class PagedResultPack : DalverexBean
  {
    /// <summary>
    /// The native accessors take the wrapped pointer and are called on every property read.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultPack_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultPack_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultPack_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultPack_getRowCount(
      IntPtr instance);

    /// <summary>
    /// Release is shared by the finalizer and Dispose.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultPack_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultPack(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultPack()
    {
      // The finalizer skips a pointer that Dispose has already zeroed.
      if(_pointer != IntPtr.Zero){
        PagedResultPack_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      PagedResultPack_release(_pointer);
      // Zeroing the pointer keeps the finalizer from releasing the object again.
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultPack::getPageNumber()</summary>
    public int PageNumber { get {
        // Read from native memory on each access, so it needs a pointer that has not been
        // disposed.
        return PagedResultPack_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultPack::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultPack_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultPack::getResult()</summary>
    public PackList Result { get {
        // Each read of Result creates a new PackList wrapper over the returned pointer.
        IntPtr retval = PagedResultPack_getResult(_pointer);
        return new PackList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultPack::getRowCount()</summary>
    public int RowCount { get {
        // RowCount is the total across pages. For example, 45 rows with PageSize 20 make 3 pages.
        return PagedResultPack_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultPackList</summary>
  public class PagedResultPackList : AbstractDalverexList<PagedResultPack>
  {
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultPackList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultPackList_getCount(
      IntPtr list);

    /// <summary>
    /// The base list uses these delegates to access items, count them and free the list.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultPackList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultPackList(IntPtr pointer) : 
      base(pointer, 
           PagedResultPackList_getItem,
           PagedResultPackList_getCount,
           PagedResultPackList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultPack GetInstance(IntPtr value)
    {
      // Wraps each native item pointer in its own bean.
      return new PagedResultPack(value);
    }
  }
}
