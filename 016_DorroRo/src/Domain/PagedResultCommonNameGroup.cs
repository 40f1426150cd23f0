using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultCommonNameGroup</summary>
  public class PagedResultCommonNameGroup : DalverexBean
  {
    /// <summary>
    /// The native methods all take the pointer held by DalverexBean; every call goes straight to
    /// native code, and nothing is cached on the managed side.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCommonNameGroup_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCommonNameGroup_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultCommonNameGroup_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCommonNameGroup_getRowCount(
      IntPtr instance);

    /// <summary>
    /// The release entry point is shared by the finalizer and Dispose, so both free the same native
    /// object.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultCommonNameGroup_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultCommonNameGroup(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultCommonNameGroup()
    {
      // The zero check lets the finalizer skip release when Dispose has already run and cleared
      // the pointer.
      if(_pointer != IntPtr.Zero){
        PagedResultCommonNameGroup_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      PagedResultCommonNameGroup_release(_pointer);
      // Clearing the pointer after release is what stops the finalizer from freeing the same
      // native object a second time.
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCommonNameGroup::getPageNumber()</summary>
    public int PageNumber { get {
        // The value is read from native memory on every access, so read it before Dispose clears
        // the pointer.
        return PagedResultCommonNameGroup_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCommonNameGroup::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultCommonNameGroup_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCommonNameGroup::getResult()</summary>
    public CommonNameGroupList Result { get {
        // Each access wraps the native result pointer in a new list object, so two reads give two
        // distinct wrappers.
        IntPtr retval = PagedResultCommonNameGroup_getResult(_pointer);
        return new CommonNameGroupList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCommonNameGroup::getRowCount()</summary>
    public int RowCount { get {
        // RowCount is the total across all pages. For example, 45 rows with PageSize 20 span 3
        // pages, and the last page holds 5 items.
        return PagedResultCommonNameGroup_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultCommonNameGroupList</summary>
  public class PagedResultCommonNameGroupList : AbstractDalverexList<PagedResultCommonNameGroup>
  {
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultCommonNameGroupList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCommonNameGroupList_getCount(
      IntPtr list);

    /// <summary>
    /// The base list receives the item accessor, the count and the release delegates, and uses them
    /// to free the list.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultCommonNameGroupList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultCommonNameGroupList(IntPtr pointer) : 
      base(pointer, 
           PagedResultCommonNameGroupList_getItem,
           PagedResultCommonNameGroupList_getCount,
           PagedResultCommonNameGroupList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultCommonNameGroup GetInstance(IntPtr value)
    {
      // Each item wraps a pointer returned by the list's getItem call in its own bean.
      return new PagedResultCommonNameGroup(value);
    }
  }
}
