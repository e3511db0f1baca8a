/*
 * Maps an XML cmds root element's repeated cmd children onto a list of CmdModel.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SCommTest.Model
{
    [XmlRoot("cmds")]
    public class PublicCmdModel
    {
        [XmlElement("cmd")]
        public List<CmdModel> Cmds { get; set; }
    }
}
