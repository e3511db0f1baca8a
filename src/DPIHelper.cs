/*
 * Reads the screen DPI once from the desktop device context through User32 and GDI32 calls and
 * caches it. It uses that value to convert between physical pixels and WPF's 96-per-inch
 * device-independent units. SetWindowSize combines this conversion with an extra scale for screens
 * wider than 1920 physical pixels to resize an element and its minimum sizes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;


namespace SCommTest
{
    public class DPIHelper
    {
        /// <summary>
        /// Zero means the DPI has not been read yet; the getter fills it on first use, so a query
        /// that returns 0 is repeated on every call.
        /// </summary>
        private static int _dpi = 0;

        [DllImport("User32.dll")]
        private static extern IntPtr GetDC(HandleRef hWnd);

        [DllImport("User32.dll")]
        private static extern int ReleaseDC(HandleRef hWnd, HandleRef hDC);

        [DllImport("GDI32.dll")]
        private static extern int GetDeviceCaps(HandleRef hDC, int nIndex);

        public static int DPI
        {
            get
            {
                if (_dpi == 0)
                {
                    HandleRef desktop = new HandleRef(null, IntPtr.Zero);
                    // GetDC with a zero handle returns the desktop's device context, which is
                    // released once the capability has been read.
                    HandleRef deviceContext = new HandleRef(null, GetDC(desktop));
                    _dpi = GetDeviceCaps(deviceContext, 88);
                    ReleaseDC(desktop, deviceContext);
                }
                return _dpi;
            }
        }


        /// <summary>
        /// At 144 DPI, 150 pixels become 150 * 96 / 144 = 100 units.
        /// </summary>
        public static double ConvertPixelsToDIPixels(int pixels) => pixels * 96.0 / DPI;

        public static double ConvertDpiPixelsToPixels(int pixels) => (double)pixels * DPI / 96.0;

        public static void SetWindowSize(FrameworkElement window)
        {
            double scale = 1.0;
            // SystemParameters gives the width in device-independent units, so this converts it
            // back to physical pixels; for example, 2560 units at 96 DPI gives a scale of 2560 /
            // 1920 ≈ 1.33.
            double screenPixels = SystemParameters.PrimaryScreenWidth * DPI / 96.0;
            if (screenPixels > 1920.0)
                scale = screenPixels / 1920.0;
            // NaN marks an auto-sized dimension, which is left unchanged; the int casts drop any
            // fractional part of set sizes.
            if (!double.IsNaN(window.Width) && !double.IsNaN(window.Height))
            {
                window.Width = ConvertPixelsToDIPixels((int)window.Width) * scale;
                window.Height = ConvertPixelsToDIPixels((int)window.Height) * scale;
            }
            // The minimums are converted only when both are nonzero.
            if (window.MinWidth == 0.0 || window.MinHeight == 0.0)
                return;
            window.MinWidth = ConvertPixelsToDIPixels((int)window.MinWidth) * scale;
            window.MinHeight = ConvertPixelsToDIPixels((int)window.MinHeight) * scale;
        }

    }
}
