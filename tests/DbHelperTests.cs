using SCommTest.UI.LinkTabs.ViewModel;
using SCommTest.Utils;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SCommTest.Tests
{
    /// <summary>
    /// DbHelper keeps its file in a static path, so these tests run one at a time, each on a new
    /// file.
    /// </summary>
    [Collection("DbPath")]
    public class DbHelperTests : IDisposable
    {
        public DbHelperTests()
        {
            DbHelper.DbPath = Path.Combine(Path.GetTempPath(), "scommtest-" + Guid.NewGuid().ToString("N") + ".db");
        }

        public void Dispose()
        {
            File.Delete(DbHelper.DbPath);
        }

        [Fact]
        public void SavedCustomCommandsComeBackInOrder()
        {
            var list = ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM;
            DbHelper.GetSettingTitleWithCmdViewModel();
            list.Add(new TitleCmdViewModel { Title = "Power off", Cmd = "A5 02 5A" });
            list.Add(new TitleCmdViewModel { Title = "Mute", Cmd = "A5 03 5A" });
            DbHelper.SaveSettingTitleWithCmd();

            list.Clear();
            DbHelper.GetSettingTitleWithCmdViewModel();

            Assert.Equal(new[] { "Power off|A5 02 5A", "Mute|A5 03 5A" }, list.Select(o => o.Title + "|" + o.Cmd));
        }
    }
}
