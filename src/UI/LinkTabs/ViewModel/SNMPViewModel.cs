/*
 * View model behind the SNMP tab. When SNMPTab is built, it fills NetCardVM with local IPv4
 * adapters. During a scan it clears IPMacVM and refills it with the agents found, and it sets
 * IsScanAgent for the length of the scan. Each IPMacViewModel carries one agent's address,
 * hardware address, display text and check state, which the tab reads to pick the device to talk
 * to.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace SCommTest.UI.LinkTabs.ViewModel
{
    public class SNMPViewModel: ViewModelBase
    {
        private bool _isSelectAll;
        public bool IsSelectAll
        {
            get { return _isSelectAll; }
            set
            {
                // Compares before assigning so PropertyChanged fires only on a real change; each
                // notifying setter in this file uses the same guard.
                if (_isSelectAll != value)
                {
                    _isSelectAll = value;
                    RaisePropertyChanged(nameof(IsSelectAll));
                }
            }
        }

        private bool _isScanAgent;
        public bool IsScanAgent
        {
            get { return _isScanAgent; }
            set
            {
                if (_isScanAgent != value)
                {
                    _isScanAgent = value;
                    RaisePropertyChanged(nameof(IsScanAgent));
                }
            }
        }

        public ICommand SearchCmd { get; set; }

        /// <summary>
        /// Both collections are created with the view model, and the tab changes their contents
        /// rather than assigning new ones.
        /// </summary>
        public ObservableCollection<NetCardMode> NetCardVM { get; set; }= new ObservableCollection<NetCardMode>();

        public ObservableCollection<IPMacViewModel> IPMacVM { get; set; } = new ObservableCollection<IPMacViewModel>();

        public SNMPViewModel()
        {
            SearchCmd = new RelayCommand(SearchViewModel);
        }

        private void SearchViewModel()
        {

        }
    }

    public class NetCardMode
    {
        public string Ip { get; set; }

        public string Name { get; set; }
        public string IpWithName { get; set; }   //name(ip)


    }
    public class IPMacViewModel : ViewModelBase
    {
        /// <summary>
        /// Ip and Mac raise no PropertyChanged, so a bound view shows only the value present when
        /// it first read them; the tab sets both in the object initializer.
        /// </summary>
        private string _ip;
        public string Ip
        {
            get { return _ip; }
            set
            {
                if (_ip != value)
                {
                    _ip = value;
                }
            }
        }


        private string _mac;
        public string Mac
        {
            get { return _mac; }
            set
            {
                if (_mac != value)
                {
                    _mac = value;
                }
            }
        }

        private string _ipwithmac;
        public string IpWithMac
        {
            get { return _ipwithmac; }
            set
            {
                if (_ipwithmac != value)
                {
                    _ipwithmac = value;
                    RaisePropertyChanged(nameof(IpWithMac));
                }
            }
        }

        private bool _check;
        public bool Check
        {
            get { return _check; }
            set
            {
                if (_check != value)
                {
                    _check = value;
                    RaisePropertyChanged(nameof(Check));
                }
            }
        }


        /// <summary>
        /// Returns IpWithMac so a list without an item template shows the combined text.
        /// </summary>
        public override string ToString()
        {
            return this.IpWithMac;
        }
    }
}
