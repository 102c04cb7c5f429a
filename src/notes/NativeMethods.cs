/*
 * Declares the two user32 calls that read and set a window's placement, and the structures they
 * pass. Sequential layout keeps each field in declared order, so the marshaller copies them to and
 * from native memory as they are.
 */
using System;
using System.Runtime.InteropServices;

namespace notes
{
    public static class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        // user32's WINDOWPLACEMENT, field for field
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            /// <summary>
            /// Win32 expects this to hold the size of the whole structure in bytes.
            /// </summary>
            public int   length;
            public int   flags;
            public int   showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public RECT  rcNormalPosition;
        }

        /// <summary>
        /// Returns false on failure; because SetLastError is set, Marshal.GetLastWin32Error then
        /// gives the reason.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetWindowPlacement(IntPtr hWnd, [In] ref WINDOWPLACEMENT lpwndpl);
    }
}
