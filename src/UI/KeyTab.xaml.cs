using SCommTest.UI.FunctionTabs.ViewModel;
using System.Windows.Controls;

namespace SCommTest.UI
{
    /// <summary>
    /// The remote-control keys: each button sends its PCmdStr key through KeyViewModel.KeyCommand
    /// to the checked panels.
    /// </summary>
    public partial class KeyTab : UserControl
    {
        public KeyTab()
        {
            InitializeComponent();
            DataContext = new KeyViewModel();
        }
    }
}
