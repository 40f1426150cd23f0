namespace RenviTra.IEvolution
{
    /// <summary>
    /// The JPEG markers (APPn, COM...) of a file's parameters, bound to the engine's marker list.
    /// </summary>
    public class JPEGMarkers
    {
        internal ulong handle;

        internal JPEGMarkers(ulong handle_)
        {
            handle = handle_;
        }
    }
}
