/*
 * Holds a bindable list of title and command pairs. Each TitleCmdViewModel raises PropertyChanged
 * only when Cmd or Title actually changes, so edits show up in bound views without replacing the
 * list item.
 */
using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;

namespace SCommTest.UI.LinkTabs.ViewModel
{
    public class SettingTitleWithCmdViewModel : ViewModelBase
    {
        /// <summary>
        /// Created with the view model; callers add pairs to this instance.
        /// </summary>
        public ObservableCollection<TitleCmdViewModel> TitleCmdVM { get; set; } = new ObservableCollection<TitleCmdViewModel>();

    }
    public class TitleCmdViewModel : ViewModelBase
    {
        private string _cmd;
        public string Cmd
        {
            get { return _cmd; }
            set
            {
                if (_cmd != value)
                {
                    _cmd = value;
                    RaisePropertyChanged(nameof(Cmd));
                }
            }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }
    }
}
