/*
 * Library-wide option accessors in iecore.dll. Unlike the per-object wrappers, none of them takes
 * a handle: each call passes only a write flag and a value, and returns a value of the same type
 * as that value.
 */
using System;
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TIEImageEnGlobalSettings
	{
		/// <summary>
		/// The path goes out as a UTF-16 string, while the result is a raw pointer rather than a
		/// managed string, so callers convert it themselves.
		/// </summary>
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIEImageEnGlobalSettingsDefTempPath(bool write, string val);
		[DllImport("iecore.dll")]
		public static extern int TIEImageEnGlobalSettingsMsgLanguage(bool write, int val);
		/// <summary>
		/// bool parameters and results use default marshalling, a 4-byte Win32 BOOL, so the native
		/// export must use that width for both.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern bool TIEImageEnGlobalSettingsApplyColorProfileOnRendering(bool write, bool val);
		[DllImport("iecore.dll")]
		public static extern bool TIEImageEnGlobalSettingsEnableCMS(bool write, bool val);
		[DllImport("iecore.dll")]
		public static extern int TIEImageEnGlobalSettingsDefaultPreviewHistogramScale(bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIEImageEnGlobalSettingsEXIFMakerNotesHandling(bool write, int val);
		[DllImport("iecore.dll")]
		public static extern bool TIEImageEnGlobalSettingsTransitionsDrawAlternative(bool write, bool val);
		[DllImport("iecore.dll")]
		public static extern int TIEImageEnGlobalSettingsDefaultPreviewsZoomFilter(bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIEImageEnGlobalSettingsDefaultResampleFilter(bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIEImageEnGlobalSettingsDefaultRotateAntiAlias(bool write, int val);
		[DllImport("iecore.dll")]
		public static extern bool TIEImageEnGlobalSettingsUseButtonGlyphsInDialogs(bool write, bool val);
		[DllImport("iecore.dll")]
		public static extern bool TIEImageEnGlobalSettingsReleaseTwainResources(bool write, bool val);
		[DllImport("iecore.dll")]
		public static extern bool TIEImageEnGlobalSettingsTwainCropBufferedTransferedImage(bool write, bool val);
		/// <summary>
		/// The underscore after Settings is part of the bound name, because DllImport binds by the
		/// method name when no EntryPoint is given.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern int TIEImageEnGlobalSettings_CameraRawEngine(bool write, int val);
		[DllImport("iecore.dll")]
		public static extern bool TIEImageEnGlobalSettingsAutoSetBitDepth(bool write, bool val);
		[DllImport("iecore.dll")]
		public static extern bool TIEImageEnGlobalSettingsUseWindowsOpenSaveDialogs(bool write, bool val);
	}
}
