/*
 * Static P/Invoke declarations into iecore.dll for an animation object identified by a 64-bit
 * handle; nothing here creates or destroys that handle, so callers must get one elsewhere and keep
 * it valid across calls. Each accessor sends the handle, a doset flag and a new value to the
 * native export of the same name and returns its result unchanged.
 */
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    internal class TIEAnimation
    {
        /// <summary>
        /// With no MarshalAs attribute, each bool parameter and return is marshalled as a four-byte
        /// Win32 BOOL; int is always 32 bits and ulong 64 bits.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationDepth")]    
        public static extern int TIEAnimationDepth(ulong handle,  bool doset,  int newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationShowBorder")]    
        public static extern bool TIEAnimationShowBorder(ulong handle,  bool doset,  bool newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationShadowAlphaMin")]    
        public static extern int TIEAnimationShadowAlphaMin(ulong handle,  bool doset,  int newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationShadowAlphaMax")]    
        public static extern int TIEAnimationShadowAlphaMax(ulong handle,  bool doset,  int newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationShowScrollbar")]    
        public static extern bool TIEAnimationShowScrollbar(ulong handle,  bool doset,  bool newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationShowText")]    
        public static extern bool TIEAnimationShowText(ulong handle,  bool doset,  bool newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationLastFrameZoomFilter")]    
        public static extern int TIEAnimationLastFrameZoomFilter(ulong handle,  bool doset,  int newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationFramesZoomFilter")]    
        public static extern int TIEAnimationFramesZoomFilter(ulong handle,  bool doset,  int newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationAnimDuration")]    
        public static extern int TIEAnimationAnimDuration(ulong handle,  bool doset,  int newValue);
        /// <summary>
        /// This call takes only the handle and returns nothing.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIEAnimationRestartAnimation")]    
        public static extern void TIEAnimationRestartAnimation(ulong handle);
        };
    }
