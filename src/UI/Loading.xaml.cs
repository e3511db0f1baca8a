/*
 * Code-behind that only loads the XAML-defined loading view.
 */
using System.Windows.Controls;
namespace SCommTest.UI
{
    public partial class Loading : UserControl
    {
        public Loading()
        {
            InitializeComponent();
        }
    }
}
