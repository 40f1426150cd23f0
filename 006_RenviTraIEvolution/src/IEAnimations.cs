/*
 * Wraps native animation objects behind managed properties. The abstract base routes every
 * property and RestartAnimation through getHandle, and each concrete class creates its native
 * object in its constructor and answers getHandle with the stored handle. Each property uses one
 * native entry point for both directions: a read passes false with 0 or false, and a write passes
 * true with the new value. The finalizers destroy the native object unless the internal
 * ExternalDestroy flag was set beforehand.
 */
using System;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Holds no handle of its own; every member here works on whatever the subclass returns from
    /// getHandle, so all calls go to that subclass's native object.
    /// </summary>
    public abstract class IEAnimation
    {
        /// <summary>
        /// Defaults to false, so a newly created wrapper destroys its native object when it is
        /// finalized unless code in this assembly sets the flag first.
        /// </summary>
        private bool m_externalDestroy = false;
        internal abstract UInt64 getHandle();

        /// <summary>
        /// When true, the subclass finalizers skip their destroy call, and the native object is
        /// left alive after this wrapper is collected.
        /// </summary>
        internal bool ExternalDestroy
        {
            get { return m_externalDestroy; }
            set { m_externalDestroy = value; }
        }

        /// <summary>
        /// The getter and setter call the same native entry point; only the bool flag and the value
        /// argument differ.
        /// </summary>
        public int Depth
        {
            get { return TIEAnimation.TIEAnimationDepth(getHandle(), false, (int)(0)); }
            set { TIEAnimation.TIEAnimationDepth(getHandle(), true, (int)(value)); }
        }

        public bool ShowBorder
        {
            get { return TIEAnimation.TIEAnimationShowBorder(getHandle(), false, (bool)(false)); }
            set { TIEAnimation.TIEAnimationShowBorder(getHandle(), true, (bool)(value)); }
        }

        public int ShadowAlphaMin
        {
            get { return TIEAnimation.TIEAnimationShadowAlphaMin(getHandle(), false, (int)(0)); }
            set { TIEAnimation.TIEAnimationShadowAlphaMin(getHandle(), true, (int)(value)); }
        }

        public int ShadowAlphaMax
        {
            get { return TIEAnimation.TIEAnimationShadowAlphaMax(getHandle(), false, (int)(0)); }
            set { TIEAnimation.TIEAnimationShadowAlphaMax(getHandle(), true, (int)(value)); }
        }

        public bool ShowScrollbar
        {
            get { return TIEAnimation.TIEAnimationShowScrollbar(getHandle(), false, (bool)(false)); }
            set { TIEAnimation.TIEAnimationShowScrollbar(getHandle(), true, (bool)(value)); }
        }

        public bool ShowText
        {
            get { return TIEAnimation.TIEAnimationShowText(getHandle(), false, (bool)(false)); }
            set { TIEAnimation.TIEAnimationShowText(getHandle(), true, (bool)(value)); }
        }

        /// <summary>
        /// The native int is cast straight to IEResampleFilter, and a C# enum cast does not check
        /// range, so an unknown number comes back as an unnamed enum value rather than an error.
        /// </summary>
        public IEResampleFilter LastFrameZoomFilter
        {
            get { return (IEResampleFilter)TIEAnimation.TIEAnimationLastFrameZoomFilter(getHandle(), false, (int)(0)); }
            set { TIEAnimation.TIEAnimationLastFrameZoomFilter(getHandle(), true, (int)(value)); }
        }

        /// <summary>
        /// Same cast rule as LastFrameZoomFilter; writing sends the enum's underlying int.
        /// </summary>
        public IEResampleFilter FramesZoomFilter
        {
            get { return (IEResampleFilter)TIEAnimation.TIEAnimationFramesZoomFilter(getHandle(), false, (int)(0)); }
            set { TIEAnimation.TIEAnimationFramesZoomFilter(getHandle(), true, (int)(value)); }
        }

        public int AnimDuration
        {
            get { return TIEAnimation.TIEAnimationAnimDuration(getHandle(), false, (int)(0)); }
            set { TIEAnimation.TIEAnimationAnimDuration(getHandle(), true, (int)(value)); }
        }

        /// <summary>
        /// Forwards only the handle; no value is passed or returned.
        /// </summary>
        public void RestartAnimation()
        {
            TIEAnimation.TIEAnimationRestartAnimation(getHandle());
        }
    }

    /// <summary>
    /// Owns the native object it creates: the constructor stores the handle that the create call
    /// returns, and the finalizer releases it.
    /// </summary>
    public class IEHorizontalFlow : IEAnimation
    {
        /// <summary>
        /// Stays 0 until the create call in the constructor returns; getHandle hands this value
        /// back unchanged.
        /// </summary>
        private UInt64 m_handle = 0;

        internal override UInt64 getHandle()
        {
            return (UInt64)(m_handle);
        }

        public IEHorizontalFlow()
        {
            m_handle = TIEHorizontalFlow.TIEHorizontalFlowCreate();
        }

        /// <summary>
        /// Runs on the garbage collector's finalizer thread at an unspecified time, not when the
        /// object goes out of scope, so the native object lives until collection; with
        /// ExternalDestroy true, no release happens here at all.
        /// </summary>
        ~IEHorizontalFlow()
        {
            if (!ExternalDestroy)
                TIEHorizontalFlow.TIEHorizontalFlowDestroy(getHandle());
        }

        public int HorizontalDistance
        {
            get { return TIEHorizontalFlow.TIEHorizontalFlowHorizontalDistance(getHandle(), false, (int)(0)); }
            set { TIEHorizontalFlow.TIEHorizontalFlowHorizontalDistance(getHandle(), true, (int)(value)); }
        }

        public double ImagesHorizontalPercentage
        {
            get { return TIEHorizontalFlow.TIEHorizontalFlowImagesHorizontalPercentage(getHandle(), false, (double)(0)); }
            set { TIEHorizontalFlow.TIEHorizontalFlowImagesHorizontalPercentage(getHandle(), true, (double)(value)); }
        }

        public double ImagesVerticalPercentage
        {
            get { return TIEHorizontalFlow.TIEHorizontalFlowImagesVerticalPercentage(getHandle(), false, (double)(0)); }
            set { TIEHorizontalFlow.TIEHorizontalFlowImagesVerticalPercentage(getHandle(), true, (double)(value)); }
        }

        public double RotateAngle
        {
            get { return TIEHorizontalFlow.TIEHorizontalFlowRotateAngle(getHandle(), false, (double)(0)); }
            set { TIEHorizontalFlow.TIEHorizontalFlowRotateAngle(getHandle(), true, (double)(value)); }
        }

        public double ImagesZoom
        {
            get { return TIEHorizontalFlow.TIEHorizontalFlowImagesZoom(getHandle(), false, (double)(0)); }
            set { TIEHorizontalFlow.TIEHorizontalFlowImagesZoom(getHandle(), true, (double)(value)); }
        }

        public double CurrentImageZoom
        {
            get { return TIEHorizontalFlow.TIEHorizontalFlowCurrentImageZoom(getHandle(), false, (double)(0)); }
            set { TIEHorizontalFlow.TIEHorizontalFlowCurrentImageZoom(getHandle(), true, (double)(value)); }
        }
    }

    /// <summary>
    /// Follows the same create, store and destroy lifecycle as IEHorizontalFlow, using the circular
    /// flow's own native entry points.
    /// </summary>
    public class IECircularFlow : IEAnimation
    {
        /// <summary>
        /// Stays 0 until the constructor stores the handle from the create call.
        /// </summary>
        private UInt64 m_handle = 0;

        internal override UInt64 getHandle()
        {
            return (UInt64)(m_handle);
        }

        public IECircularFlow()
        {
            m_handle = TIECircularFlow.TIECircularFlowCreate();
        }

        /// <summary>
        /// Skips the destroy call when ExternalDestroy is true, as in IEHorizontalFlow.
        /// </summary>
        ~IECircularFlow()
        {
            if (!ExternalDestroy)
                TIECircularFlow.TIECircularFlowDestroy(getHandle());
        }

        public double ImagesSizePercentage
        {
            get { return TIECircularFlow.TIECircularFlowImagesSizePercentage(getHandle(), false, (double)(0)); }
            set { TIECircularFlow.TIECircularFlowImagesSizePercentage(getHandle(), true, (double)(value)); }
        }

        public double ImagesZoom
        {
            get { return TIECircularFlow.TIECircularFlowImagesZoom(getHandle(), false, (double)(0)); }
            set { TIECircularFlow.TIECircularFlowImagesZoom(getHandle(), true, (double)(value)); }
        }

        public double CurrentImageZoom
        {
            get { return TIECircularFlow.TIECircularFlowCurrentImageZoom(getHandle(), false, (double)(0)); }
            set { TIECircularFlow.TIECircularFlowCurrentImageZoom(getHandle(), true, (double)(value)); }
        }

        /// <summary>
        /// Unlike the size and zoom settings, this is exchanged as an int.
        /// </summary>
        public int VisibleImages
        {
            get { return TIECircularFlow.TIECircularFlowVisibleImages(getHandle(), false, (int)(0)); }
            set { TIECircularFlow.TIECircularFlowVisibleImages(getHandle(), true, (int)(value)); }
        }

        public double EllipseAngle
        {
            get { return TIECircularFlow.TIECircularFlowEllipseAngle(getHandle(), false, (double)(0)); }
            set { TIECircularFlow.TIECircularFlowEllipseAngle(getHandle(), true, (double)(value)); }
        }
    }
}
