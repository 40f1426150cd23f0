namespace RenviTra.IEvolution
{
    /// <summary>
    /// Video capture and playback of a viewer (the engine's DirectShow part), bound to the viewer's
    /// view handle.
    /// </summary>
    public class IEDirectShow
    {
        internal ulong hview;

        internal IEDirectShow(ulong hView)
        {
            hview = hView;
        }
    }
}
