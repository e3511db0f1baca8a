/*
 * Exposes DisconnectCmd as a RelayCommand wired to DisconnectCmdViewModel; TCPTab uses a new
 * instance as its DataContext.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;

namespace SCommTest.UI.LinkTabs.ViewModel
{
    public class TCPViewModel : ViewModelBase
    {
        public ICommand DisconnectCmd { get; set; }

        public TCPViewModel()
        {
            DisconnectCmd = new RelayCommand(DisconnectCmdViewModel);
        }
        private void DisconnectCmdViewModel()
        {

        }
    }
}
