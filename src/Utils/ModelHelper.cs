/*
 * Loads the command table from an XML file beside the executable and turns a command name into the
 * bytes to send. InitModel fills the shared JalleTraModel, which both lookup overloads read. Each
 * lookup takes the first entry whose Name matches exactly and emits its Value as ASCII character
 * bytes.
 */
using SCommTest.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SCommTest.Utils
{
    public class ModelHelper
    {
        public static string JalleTraXml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Command\\JalleTra.xml");
        public static string PublicXml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Command\\Public.xml");
        public static JalleTraCmdModel JalleTraModel;
        /// <summary>
        /// Both branches fill JalleTraModel: "c" in any case selects JalleTra.xml, anything else
        /// Public.xml, both under the executable's folder. Must run before GetCmdByCmdStr.
        /// </summary>
        public static void InitModel()
        {
            if (ViewModelStatic.CurrentCMDType.ToLower() == "c")
            {
                if (!string.IsNullOrEmpty(JalleTraXml))
                {
                    JalleTraModel = XmlHelper.XmlDeserializeFromFile<JalleTraCmdModel>(JalleTraXml, Encoding.UTF8);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(PublicXml))
                {
                    JalleTraModel = XmlHelper.XmlDeserializeFromFile<JalleTraCmdModel>(PublicXml, Encoding.UTF8);
                }
            }
        }
        public static byte[] GetCmdByCmdStr(string cmdStr)
        {
            byte[] cmd = null;
            IEnumerable<CmdModel> matchedCmds = JalleTraModel.Cmds.Where(o => o.Name == cmdStr);
            CmdModel singleCmd;
            // When no entry matches, this throws with the message Command file error; if
            // JalleTraModel was never loaded, the Where call fails first on a null reference.
            if (matchedCmds.Any())
                singleCmd = matchedCmds.First();
            else
                throw new Exception("Command file error");
            cmd = HexHelper.StrToASCHexs(singleCmd.Value);
            return cmd;
        }
        public static byte[] GetCmdByCmdStr(string cmdStr, int value)
        {
            byte[] cmd = null;
            // Unlike the other overload, a missing name makes First() throw
            // InvalidOperationException.
            CmdModel singleCmd = JalleTraModel.Cmds.Where(o => o.Name == cmdStr).First();
            // Convert.ToString(value, 16) gives lowercase hex with no padding, so 10 replaces XX
            // with "a" and 255 with "ff"; negative values give the eight-digit two's complement
            // form.
            string str = singleCmd.Value.Replace("XX",Convert.ToString(value, 16));
            cmd = HexHelper.StrToASCHexs(str);
            return cmd;
        }
    }
}
