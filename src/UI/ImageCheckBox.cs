using System.Windows.Controls;

namespace SCommTest.UI
{
    /// <summary>
    /// The screens' checkbox; it takes the default CheckBox look.
    /// </summary>
    public class ImageCheckBox : CheckBox
    {
    }
}
