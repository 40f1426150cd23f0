using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultCompany</summary>
  public class PagedResultCompany : DalverexBean
  {
    /// <summary>
    /// All accessors pass the wrapped pointer to native code and store nothing on the managed side.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCompany_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCompany_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultCompany_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCompany_getRowCount(
      IntPtr instance);

    /// <summary>
    /// The finalizer and Dispose both call this release entry point.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultCompany_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultCompany(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultCompany()
    {
      // The zero check avoids a second release once Dispose has cleared the pointer.
      if(_pointer != IntPtr.Zero){
        PagedResultCompany_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      PagedResultCompany_release(_pointer);
      // Clearing the pointer here keeps the finalizer from freeing the object twice.
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCompany::getPageNumber()</summary>
    public int PageNumber { get {
        // The value is fetched from native memory on every access and needs a live pointer.
        return PagedResultCompany_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCompany::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultCompany_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCompany::getResult()</summary>
    public CompanyList Result { get {
        // Every read of Result creates a new CompanyList over the pointer that native code
        // returns.
        IntPtr retval = PagedResultCompany_getResult(_pointer);
        return new CompanyList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultCompany::getRowCount()</summary>
    public int RowCount { get {
        // RowCount is the total number of rows for the query. For example, 45 rows with PageSize
        // 20 means 3 pages.
        return PagedResultCompany_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultCompanyList</summary>
  public class PagedResultCompanyList : AbstractDalverexList<PagedResultCompany>
  {
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultCompanyList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultCompanyList_getCount(
      IntPtr list);

    /// <summary>
    /// The base class uses these delegates for item access, counting and release.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultCompanyList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultCompanyList(IntPtr pointer) : 
      base(pointer, 
           PagedResultCompanyList_getItem,
           PagedResultCompanyList_getCount,
           PagedResultCompanyList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultCompany GetInstance(IntPtr value)
    {
      // Wraps a native item pointer in a PagedResultCompany bean.
      return new PagedResultCompany(value);
    }
  }
}
