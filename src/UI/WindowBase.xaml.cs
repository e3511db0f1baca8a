/*
 * Window base class with a CornerRadius dependency property, its own default style key, and a
 * handler that drags the window while the left button is held.
 */
using System.Windows;
using System.Windows.Input;
namespace SCommTest.UI
{
    public class WindowBase : Window
    {
        /// <summary>
        /// The default must be 0.0, a double; an int 0 would not match the registered type, and
        /// registration would throw.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(double), typeof(WindowBase), new PropertyMetadata(0.0));

        public double CornerRadius
        {
            get { return (double)GetValue(CornerRadiusProperty); }
            set
            {
                SetValue(CornerRadiusProperty, value);
            }
        }
        static WindowBase()
        {
            // Makes WPF look up a default style keyed on WindowBase rather than using Window's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(WindowBase),
                new FrameworkPropertyMetadata(typeof(WindowBase)));
        }
        public WindowBase()
        {
        }

        private void WindowBase_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, hence the check.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
    }
}
