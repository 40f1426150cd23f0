/*
 * Adapts a native facet list to the list base class. The base gets the native item, count and
 * release functions, and this class only turns each item pointer into an AvailableFacetDto.
 */
namespace DorroRo.Domain
{
public class AvailableFacetDtoList : AbstractDalverexList<AvailableFacetDto>
{
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern System.IntPtr AvailableFacetDtoList_getItem(System.IntPtr list, int index);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern int AvailableFacetDtoList_getCount(System.IntPtr list);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern void AvailableFacetDtoList_release(System.IntPtr list);
    
    internal AvailableFacetDtoList(System.IntPtr pointer) : base(pointer, AvailableFacetDtoList_getItem, AvailableFacetDtoList_getCount, AvailableFacetDtoList_release)
    {
        
    }
    
    /// <summary>
    /// Each call yields a new wrapper whose finalizer or Dispose later releases the pointer it was
    /// given.
    /// </summary>
    internal override AvailableFacetDto GetInstance(System.IntPtr value)
    {
        return new AvailableFacetDto(value);
    }
}
}
