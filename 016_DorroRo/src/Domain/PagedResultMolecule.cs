using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultMolecule</summary>
  public class PagedResultMolecule : DalverexBean
  {
    /// <summary>
    /// Each accessor forwards the wrapped pointer to native code, with no caching on the managed
    /// side.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultMolecule_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultMolecule_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultMolecule_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultMolecule_getRowCount(
      IntPtr instance);

    /// <summary>
    /// Release is called from both the finalizer and Dispose.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultMolecule_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultMolecule(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultMolecule()
    {
      // The zero check skips release for an instance that Dispose has already freed.
      if(_pointer != IntPtr.Zero){
        PagedResultMolecule_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      PagedResultMolecule_release(_pointer);
      // Clearing the pointer is what keeps the finalizer from freeing the native object a second
      // time.
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultMolecule::getPageNumber()</summary>
    public int PageNumber { get {
        // Read live from native memory, so it is valid only while the pointer is set.
        return PagedResultMolecule_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultMolecule::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultMolecule_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultMolecule::getResult()</summary>
    public MoleculeList Result { get {
        // Each read of Result wraps the returned pointer in a new MoleculeList.
        IntPtr retval = PagedResultMolecule_getResult(_pointer);
        return new MoleculeList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultMolecule::getRowCount()</summary>
    public int RowCount { get {
        // RowCount is the total row count. For example, 45 rows with PageSize 20 span 3 pages.
        return PagedResultMolecule_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultMoleculeList</summary>
  public class PagedResultMoleculeList : AbstractDalverexList<PagedResultMolecule>
  {
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultMoleculeList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultMoleculeList_getCount(
      IntPtr list);

    /// <summary>
    /// The base list uses these delegates to reach items, count them and release the list.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultMoleculeList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultMoleculeList(IntPtr pointer) : 
      base(pointer, 
           PagedResultMoleculeList_getItem,
           PagedResultMoleculeList_getCount,
           PagedResultMoleculeList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultMolecule GetInstance(IntPtr value)
    {
      // Wraps each item pointer in its own bean.
      return new PagedResultMolecule(value);
    }
  }
}
