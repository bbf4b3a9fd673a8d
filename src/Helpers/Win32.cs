/*
 * Declares the user32 and gdi32 functions and window-style constants used for native painting and
 * window queries. GetWindowLong with GWL_STYLE returns the style bits, which can be tested against
 * WS_VSCROLL and WS_HSCROLL to see whether a window shows scrollbars.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace fenrevan.Winforms.Base.Helpers
{
    class Win32
    {
        #region System API functions

        /// <summary>
        /// The string overload marshals lParam as a pointer to a UTF-16 string, for messages that
        /// take text.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        [DllImport("user32.dll")]
        internal static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("gdi32.dll")]
        internal static extern int SelectClipRgn(IntPtr hDC, IntPtr hRgn);

        [DllImport("user32.dll")]
        internal static extern int GetUpdateRgn(IntPtr hwnd, IntPtr hrgn, bool fErase);

        /// <summary>
        /// Regions from CreateRectRgn and brushes from CreateSolidBrush are GDI objects that must
        /// be released here.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        internal static extern IntPtr CreateRectRgn(int x1, int y1, int x2, int y2);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);


        /// <summary>
        /// crColor is a Win32 COLORREF laid out as 0x00BBGGRR, not as an ARGB value.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true)]
        internal static extern IntPtr CreateSolidBrush(int crColor);
        #endregion
        public const int GWL_STYLE = -16;
        public const int WS_VSCROLL = 0x00200000;
        public const int WS_HSCROLL = 0x00100000;
    }
}
