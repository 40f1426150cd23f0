using System;
using System.Runtime.InteropServices;
using RallaLin.database;

namespace RallaLin.UI
{
    /// <summary>What a screen may ask of the administration window it is docked in.</summary>
    public interface IMedyAdminMainForm
    {
        /// <summary>Opens (or shows) the screen of a menu key.</summary>
        void InterfaceAddTab(string typeTab);
    }

    /// <summary>Services the running program shares with its screens.</summary>
    public static class ApplicationServiceProvider
    {
        public static IMedyAdminMainForm MedyAdminMainForm;
        /// <summary>The database holds the INSi trace table (INS_TRACE_PATIENT).</summary>
        public static bool gTLSi_INSi;
    }
}

namespace RallaLin.UI.help
{
    public static class Const_Help_MedyAdmin
    {
        /// <summary>Help file of MedyAdmin, beside the program.</summary>
        public const string MedyAdminHelpFileName = "MedyAdmin.chm";
    }
}

namespace MedyAdmin
{
    /// <summary>
    /// Kinds of communication medium, numbered as the channel types of PAR_COMCANAL.canal_type:
    /// SMS, and MIMO (mail in / mail out), the SMTP mail channel.
    /// </summary>
    public enum MediumType
    {
        MIMO = ComCanalType_Enum.EMail,
        SMS = ComCanalType_Enum.SMS
    }

    internal static class NativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>Restores and brings forward the top-level window that has this title.</summary>
        public static void ShowToFront(string windowTitle)
        {
            try
            {
                IntPtr hWnd = FindWindow(null, windowTitle);
                if (hWnd == IntPtr.Zero) return;
                ShowWindow(hWnd, 9); // SW_RESTORE
                SetForegroundWindow(hWnd);
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }
    }
}
