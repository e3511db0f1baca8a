/*
 * Checks that the command-table loader chooses its XML file by the current command type and turns
 * command names into the ASCII bytes sent to the panel. The constructor points both file paths at
 * the Command folder beside the test binaries. Each test then sets ViewModelStatic.CurrentCMDType
 * and calls InitModel, in that order, before looking anything up. Both are shared static state, so
 * every test sets them itself rather than relying on an earlier test.
 */
using SCommTest.Model;
using SCommTest.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

namespace SCommTest.Tests
{
    public class ModelHelperTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these paths are set again before every
        /// test, whatever order the tests run in.
        /// </summary>
        public ModelHelperTests()
        {
            // The built-in paths join with a backslash, which is no separator on Linux.
            ModelHelper.JalleTraXml = Path.Combine(AppContext.BaseDirectory, "Command", "JalleTra.xml");
            ModelHelper.PublicXml = Path.Combine(AppContext.BaseDirectory, "Command", "Public.xml");
        }

        /// <summary>
        /// Decodes the returned bytes as ASCII so the asserts can compare readable text such as
        /// "3C0FC3".
        /// </summary>
        static string Sent(string name) => Encoding.ASCII.GetString(ModelHelper.GetCmdByCmdStr(name));

        [Fact]
        public void CommandTypeChoosesTheFileAndNamesGiveItsCodes()
        {
            ViewModelStatic.CurrentCMDType = "C";
            ModelHelper.InitModel();
            Assert.Equal("3C0FC3", Sent(PCmdStr.KEY_MENU));

            ViewModelStatic.CurrentCMDType = "P";
            ModelHelper.InitModel();
            // The same name, KEY_MENU, gives a different code under "P" than under "C", which
            // shows the type selects the file.
            Assert.Equal("A50F5A", Sent(PCmdStr.KEY_MENU));
            // The second argument fills a parameter: 26 appears as "1a", its lowercase hex,
            // between the fixed bytes.
            Assert.Equal("A5611a5A", Encoding.ASCII.GetString(ModelHelper.GetCmdByCmdStr("CMD_SET_VOL", 26)));

            // An unknown name throws a plain Exception with this message instead of returning
            // empty bytes.
            var error = Assert.Throws<Exception>(() => ModelHelper.GetCmdByCmdStr("CMD_NOT_THERE"));
            Assert.Equal("Command file error", error.Message);
        }

        /// <summary>
        /// Every name that the program sends: the key view's keys, the combo boxes' and timer
        /// modes' commands, and the fixed names of the settings and OTA screens.
        /// </summary>
        static IEnumerable<string> NamesSent()
        {
            // Reflection collects the value of each public static PCmdStr field whose name starts
            // with KEY_, so a new key constant is checked without changing this list.
            var keys = typeof(PCmdStr).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(o => o.Name.StartsWith("KEY_")).Select(o => (string)o.GetValue(null));
            return keys
                .Concat(ComboxListHelper.SourceSelectModes.Select(o => o.Command))
                .Concat(ComboxListHelper.PictureModles.Select(o => o.Command))
                .Concat(ComboxListHelper.SoundModles.Select(o => o.Command))
                .Concat(ComboxListHelper.TimerPowerOnModles.Select(o => o.Commamd))
                .Concat(ComboxListHelper.TimerPowerOffModles.Select(o => o.Commamd))
                .Concat(new[]
                {
                    "CMD_SET_PNP", "CMD_SET_PFP", "CMD_SET_VOL", "CMD_SET_BLV",
                    "CMD_SET_LOCKON", "CMD_SET_LOCKOFF", "CMD_SET_TOUCHLOCKON", "CMD_SET_TOUCHLOCKOFF",
                    "CMD_SET_IRLOCKON", "CMD_SET_IRLOCKOFF", "CMD_BLU_ON", "CMD_BLU_OFF",
                    "CMD_INFO_ON", "CMD_INFO_OFF", "CMD_SET_FDL"
                })
                .Distinct();
        }

        [Theory]
        [InlineData("C")]
        [InlineData("P")]
        public void EachFileDefinesEveryNameSentWithADistinctCode(string type)
        {
            ViewModelStatic.CurrentCMDType = type;
            ModelHelper.InitModel();
            var cmds = ModelHelper.JalleTraModel.Cmds;

            Assert.All(NamesSent(), name => Assert.Contains(cmds, o => o.Name == name));
            // Comparing the distinct count with the list size fails if two names share one code.
            Assert.Equal(cmds.Count, cmds.Select(o => o.Value).Distinct().Count());
            // Both files must keep these markers in the templates of CMD_SET_BLV and CMD_SET_PFP.
            Assert.Contains("XX", cmds.Single(o => o.Name == "CMD_SET_BLV").Value);
            Assert.Contains("HH MM", cmds.Single(o => o.Name == "CMD_SET_PFP").Value);
        }
    }
}
