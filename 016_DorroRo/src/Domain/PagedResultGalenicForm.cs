using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DorroRo.Domain
{
  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultGalenicForm</summary>
  public class PagedResultGalenicForm : DalverexBean
  {
    /// <summary>
    /// These accessors forward the wrapped pointer to native code and cache nothing.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int PagedResultGalenicForm_getPageNumber(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultGalenicForm_getPageSize(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultGalenicForm_getResult(
      IntPtr instance);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultGalenicForm_getRowCount(
      IntPtr instance);

    /// <summary>
    /// Release is invoked from both the finalizer and Dispose.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultGalenicForm_release(IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultGalenicForm(IntPtr pointer) : base(pointer) {}

    /// <summary>Call native destructor before dying.</summary>
    ~PagedResultGalenicForm()
    {
      // A zero pointer marks an object that was already disposed, so the finalizer skips it.
      if(_pointer != IntPtr.Zero){
        PagedResultGalenicForm_release(_pointer);
      }
    }

    /// <summary>Explicitly release object over-riding garbage collector.</summary>
    public void Dispose(){
      PagedResultGalenicForm_release(_pointer);
      // Zeroing the pointer keeps the finalizer from running release a second time.
      _pointer = IntPtr.Zero;
    }

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultGalenicForm::getPageNumber()</summary>
    public int PageNumber { get {
        // Each read goes to native memory, so read values before disposing the object.
        return PagedResultGalenicForm_getPageNumber(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultGalenicForm::getPageSize()</summary>
    public int PageSize { get {
        return PagedResultGalenicForm_getPageSize(
          _pointer);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultGalenicForm::getResult()</summary>
    public GalenicFormList Result { get {
        // Each read of Result builds a new GalenicFormList wrapper over the returned pointer.
        IntPtr retval = PagedResultGalenicForm_getResult(_pointer);
        return new GalenicFormList(retval);
      }}

    /// <summary>Direct access to method CPP method DorroRo::domain::PagedResultGalenicForm::getRowCount()</summary>
    public int RowCount { get {
        // RowCount spans all pages. For example, 45 rows with PageSize 20 leave 5 items on page 3.
        return PagedResultGalenicForm_getRowCount(
          _pointer);
      }}
  }

  /// <summary>Auto-generated managed wrapper of DorroRo::domain::PagedResultGalenicFormList</summary>
  public class PagedResultGalenicFormList : AbstractDalverexList<PagedResultGalenicForm>
  {
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PagedResultGalenicFormList_getItem(
      IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int PagedResultGalenicFormList_getCount(
      IntPtr list);

    /// <summary>
    /// The base list uses these delegates to reach items, count them and free the list.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void PagedResultGalenicFormList_release(
      IntPtr list);

    /// <summary>Internal constructor. Use with care.</summary>
    internal PagedResultGalenicFormList(IntPtr pointer) : 
      base(pointer, 
           PagedResultGalenicFormList_getItem,
           PagedResultGalenicFormList_getCount,
           PagedResultGalenicFormList_release) {}

    /// <summary>Create item from given pointer.</summary>
    internal override PagedResultGalenicForm GetInstance(IntPtr value)
    {
      // Builds a bean around each native item pointer.
      return new PagedResultGalenicForm(value);
    }
  }
}
