/*
 * Wraps a few kernel32 and user32 calls. One call checks whether the Media Foundation platform
 * library can be loaded, and another adds the system-menu and minimize / maximize bits to a
 * window's style. Thread-window enumeration and the window-to-thread lookup are exposed as they
 * are.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrovan.Tools
{
    /// <summary>
    /// Windows API calls used by the application.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Searches only the System32 folder, so a mfplat.dll elsewhere on the search path, such as
        /// the application folder, does not count.
        /// </summary>
        private const uint LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800;
        /// <summary>
        /// Index of the window style for GetWindowLong / SetWindowLong; the three WS_ values are
        /// bits of that style.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_SYSMENU = 0x00080000;

        public delegate bool EnumThreadWndProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibraryEx(string lpLibFileName, IntPtr hFile, uint dwFlags);

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FreeLibrary(IntPtr hLibModule);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongW", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongW", SetLastError = true)]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool EnumThreadWindows(uint dwThreadId, EnumThreadWndProc lpfn, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        // Media Foundation is missing on the N editions of Windows without the Media Feature Pack.
        public static bool IsMediaFoundationAvailable()
        {
            // Loading only tests that the library exists, so the module is released at once; a
            // zero handle means it could not be loaded.
            IntPtr module = LoadLibraryEx("mfplat.dll", IntPtr.Zero, LOAD_LIBRARY_SEARCH_SYSTEM32);
            if (module == IntPtr.Zero)
            {
                return false;
            }
            FreeLibrary(module);
            return true;
        }

        // Gives a borderless window back its system menu and its minimize / maximize commands (taskbar menu, Win+arrow keys).
        public static void RestoreWindowSysCommands(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero)
            {
                return;
            }
            int style = GetWindowLong(hWnd, GWL_STYLE);
            // OR-ing adds the three bits and keeps every other style bit; a bit that is already
            // set stays set.
            SetWindowLong(hWnd, GWL_STYLE, style | WS_SYSMENU | WS_MINIMIZEBOX | WS_MAXIMIZEBOX);
        }
    }
}
