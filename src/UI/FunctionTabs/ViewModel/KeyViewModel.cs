/*
 * Exposes one bindable command that forwards its string parameter to CMDIO.SetKey, so a view sends
 * a key by binding a control with a command parameter.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using SCommTest.UI.Globalization;
using SCommTest.UI.LinkTabs.ViewModel;
using SCommTest.Utils;
using System.Runtime.Serialization.Json;

namespace SCommTest.UI.FunctionTabs.ViewModel
{
    public class KeyViewModel : ViewModelBase
    {
        public RelayCommand<string> KeyCommand { get; set; }
        public KeyViewModel()
        {
            // The lambda passes the command parameter on unchanged, null included.
            KeyCommand = new RelayCommand<string>(s => KeyCommandMethod(s));
        }

        private void KeyCommandMethod(string cmdStr)
        {
            CMDIO.SetKey(cmdStr);
        }

        private void ScreenShotCmdViewModel()
        {
        }
    }
}
