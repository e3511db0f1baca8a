/*
 * View model for the UART tab: a DisconnectCmd wired to DisconnectCmdViewModel and a SerialVM list
 * of port and baud-rate pairs. SerialMode is a plain data holder. SerialViewModel derives from
 * ViewModelBase, but its setters raise no PropertyChanged.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace SCommTest.UI.LinkTabs.ViewModel
{
    public class UARTViewModel : ViewModelBase
    {
        public ICommand DisconnectCmd { get; set; }

        public ObservableCollection<SerialMode> SerialVM { get; set; } = new ObservableCollection<SerialMode>();

        public UARTViewModel()
        {
            DisconnectCmd = new RelayCommand(DisconnectCmdViewModel);
        }
        private void DisconnectCmdViewModel()
        {

        }
    }

    public class SerialMode
    {
        public string SerialPort { get; set; }
        public string BaudRate { get; set; }
    }

    /// <summary>
    /// Setters only skip equal values. They send no notification, so bound controls do not see
    /// later changes.
    /// </summary>
    public class SerialViewModel : ViewModelBase
    {
        private string _serialPort;
        public string SerialPort
        {
            get { return _serialPort; }
            set
            {
                if (_serialPort != value)
                {
                    _serialPort = value;
                }
            }
        }

        private string _baudRate;
        public string BaudRate
        {
            get { return _baudRate; }
            set
            {
                if (_baudRate != value)
                {
                    _baudRate = value;
                }
            }
        }

    }
}
