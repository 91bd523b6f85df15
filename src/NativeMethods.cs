using System;
using System.Runtime.InteropServices;

namespace UserAccountsUI
{
    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Brings the window with this handle to the foreground.
        /// </summary>
        public static void ForceWindowToForeground(IntPtr handle)
        {
            SetForegroundWindow(handle);
        }
    }
}
