/*
 * A user control that updates the shared current link type when its tabs change, choosing SNMP or
 * NULL by whether any IPMacVM entry is checked.
 */
using SCommTest.UI.LinkTabs.ViewModel;
using System.Linq;
using System.Windows.Controls;

namespace SCommTest.UI
{
  /// <summary>
  /// ShellFrame.xaml 的交互逻辑
  /// </summary>
  public partial class ShellFrame : UserControl
  {
    #region Ctor
    public ShellFrame()
    {
      InitializeComponent();
    }
    #endregion Ctor

    #region Private Member
    private void IOTabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Only the first tab is handled, so selecting any other tab leaves CurrentLinkType
      // unchanged.
      if (IOTabs.SelectedIndex == 0)
      {
        // An empty IPMacVM also yields NULL.
        if (ViewModelStatic.SNMPVM.IPMacVM.Any(o => o.Check))
        {
          ViewModelStatic.CurrentLinkType = LinkType.SNMP;
        }
        else
        {
          ViewModelStatic.CurrentLinkType = LinkType.NULL;
        }
      }
    }
    #endregion Private Member
  }
}
