using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;


namespace SCommTest
{
    public class DPIHelper
    {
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
                // Read once and cached; later DPI changes are not picked up.
                if (_dpi == 0)
                {
                    HandleRef href1 = new HandleRef(null, IntPtr.Zero);
                    HandleRef href2 = new HandleRef(null, DPIHelper.GetDC(href1));
                    _dpi = DPIHelper.GetDeviceCaps(href2, 88);
                    DPIHelper.ReleaseDC(href1, href2);
                }
                return _dpi;
            }
        }


        public static double ConvertPixelsToDIPixels(int pixels) => (double)pixels * 96.0 / (double)DPI;

        public static double ConvertDpiPixelsToPixes(int pixels) => (double)pixels * (double)DPI / 96.0;

        public static void SetWindowSize(FrameworkElement window)
        {
            double num1 = 1.0;
            // Screen width in DIPs times DPI/96 gives physical pixels. Above 1920 the layout grows
            // by width/1920, e.g. 1920 DIPs at 144 DPI is 2880 pixels, a factor of 1.5.
            double num2 = SystemParameters.PrimaryScreenWidth * (double)DPI / 96.0;
            if (num2 > 1920.0)
                num1 = num2 / 1920.0;
            // NaN means Auto size, so windows sized to their content are left alone.
            if (!double.IsNaN(window.Width) && !double.IsNaN(window.Height))
            {
                window.Width = ConvertPixelsToDIPixels((int)window.Width) * num1;
                window.Height = ConvertPixelsToDIPixels((int)window.Height) * num1;
            }
            // Minimums are rescaled only when both are nonzero.
            if (window.MinWidth == 0.0 || window.MinHeight == 0.0)
                return;
            window.MinWidth = ConvertPixelsToDIPixels((int)window.MinWidth) * num1;
            window.MinHeight = ConvertPixelsToDIPixels((int)window.MinHeight) * num1;
        }

    }
}
