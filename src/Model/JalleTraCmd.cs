/*
 * XmlSerializer mapping for a cmds root holding repeated cmd elements. Each element's name, params
 * and desc attributes become Name, Value and Desc, so the params attribute lands in Value.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SCommTest.Model
{
    [XmlRoot("cmds")]
    public class JalleTraCmdModel
    {
        [XmlElement("cmd")]
        public List<CmdModel> Cmds { get; set; }
    }

    [XmlType("cmd")]
    public class CmdModel
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("params")]
        public string Value { get; set; }
        [XmlAttribute("desc")]
        public string Desc { get; set; }
    }
}
