using System.Windows.Controls;

namespace SCommTest.UI
{
    /// <summary>
    /// The screens' button; it takes the default Button look.
    /// </summary>
    public class ImageButton : Button
    {
    }
}
