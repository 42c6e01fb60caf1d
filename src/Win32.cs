/*
 * Declarations of the user32 and gdi32 functions, messages and flags the widget uses, with the
 * values Windows gives them. PerPixelAlphaForm uses the DC, bitmap and UpdateLayeredWindow parts.
 */
using System;
using System.Runtime.InteropServices;

namespace Weather
{
    public class Win32
    {
        /// <summary>
        /// Posted when the right mouse button is released over a window's non-client area.
        /// </summary>
        public const int WM_NCRBUTTONUP = 0x00A5;

        /// <summary>
        /// Tells UpdateLayeredWindow to blend with the BLENDFUNCTION instead of a colour key, so
        /// the crKey argument goes unused.
        /// </summary>
        public const int ULW_ALPHA = 0x00000002;
        public const byte AC_SRC_OVER = 0x00;
        /// <summary>
        /// Uses the picture's own per-pixel alpha, which GDI expects already multiplied into the
        /// colour values.
        /// </summary>
        public const byte AC_SRC_ALPHA = 0x01;

        public enum GetWindowLongFields
        {
            /// <summary>
            /// Index for GetWindowLong and SetWindowLong that reads or writes the extended style
            /// bits below.
            /// </summary>
            GWL_EXSTYLE = -20,
        }

        public enum ExtendedWindowStyles
        {
            /// <summary>
            /// Lets mouse clicks fall through to the windows underneath.
            /// </summary>
            WS_EX_TRANSPARENT = 0x00000020,
            WS_EX_TOOLWINDOW = 0x00000080,
            WS_EX_LAYERED = 0x00080000,
            WS_EX_NOACTIVATE = 0x08000000,
        }

        public enum SpecialWindowHandles
        {
            HWND_TOP = 0,
            HWND_BOTTOM = 1,
            /// <summary>
            /// Given to SetWindowPos as an IntPtr; -1 places the window above all windows that are
            /// not topmost.
            /// </summary>
            HWND_TOPMOST = -1,
        }

        /// <summary>
        /// Bit flags combined with |; NOSIZE with NOMOVE makes SetWindowPos change only the Z
        /// order.
        /// </summary>
        [Flags]
        public enum FlagsSetWindowPos : uint
        {
            SWP_NOSIZE = 0x0001,
            SWP_NOMOVE = 0x0002,
            SWP_NOACTIVATE = 0x0010,
            SWP_SHOWWINDOW = 0x0040,
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Point
        {
            public int x;
            public int y;

            public Point(int x, int y) { this.x = x; this.y = y; }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Size
        {
            public int cx;
            public int cy;

            public Size(int cx, int cy) { this.cx = cx; this.cy = cy; }
        }

        /// <summary>
        /// Pack = 1 keeps the four bytes in order with no padding, as in the native structure;
        /// BlendFlags stays zero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, FlagsSetWindowPos uFlags);

        [DllImport("user32.dll")]
        public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);

        /// <summary>
        /// A zero handle gives the screen DC, which goes back through ReleaseDC rather than
        /// DeleteDC.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Returns the object it replaces, which SetBitmap selects back before deleting its bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
