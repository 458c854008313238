/*
 * Shows or hides the window whose class name is "HHTaskBar" through P/Invoke calls into
 * coredll.dll, the Windows CE core library. ShowTopStatusbar looks the window up on each call. It
 * then changes the window's visibility and enables or disables its input to match, so a hidden bar
 * also stops taking input.
 */
using System;
using System.Runtime.InteropServices;

namespace GalbeTro
{
    class ShowHide
    {
        //
        // SHOW
        //
        private const int SW_HIDE = 0;
        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        private const int SW_SHOWMAXIMIZED = 3;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int SW_SHOW = 5;
        private const int SW_MINIMIZE = 6;
        private const int SW_SHOWMINNOACTIVATE = 7;
        private const int SW_SHOWNA = 8;
        private const int SW_RESTORE = 9;
        private const int GW_HWNDNEXT = 2;
        private const int GW_HWNDPREV = 3;
        /// <summary>
        /// Every import binds to coredll.dll, so these calls resolve only on a system that provides
        /// that library.
        /// </summary>
        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern bool EnableWindow(IntPtr hwnd, bool enabled);

        public static void ShowTopStatusbar(bool show)
        {
            IntPtr hStatus = IntPtr.Zero;
            try
            {
                // The handle is found again on every call and never kept between calls; an empty
                // title is passed alongside the class name.
                hStatus = FindWindow("HHTaskBar", "");
                if (show)
                {
                    ShowWindow(hStatus, SW_SHOWNORMAL);
                    EnableWindow(hStatus, true);
                }
                else
                {
                    // Hiding and disabling happen together, and showing re-enables the window
                    // after making it visible, so visibility and input stay in step.
                    ShowWindow(hStatus, SW_HIDE);
                    EnableWindow(hStatus, false);
                }
            }
            finally
            {
                hStatus = IntPtr.Zero;
            }
        }
    }
}
