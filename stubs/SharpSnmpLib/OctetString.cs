// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
using System.IO;
using System.Text;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// OCTET STRING: raw bytes; text goes in and comes out as UTF-8.
    /// </summary>
    public sealed class OctetString : ISnmpData
    {
        readonly byte[] _raw;

        public OctetString(string content) : this(Encoding.UTF8.GetBytes(content))
        {
        }

        public OctetString(byte[] raw)
        {
            _raw = (byte[])raw.Clone();
        }

        public SnmpType TypeCode => SnmpType.OctetString;

        public void AppendBytesTo(Stream stream) => Ber.Write(stream, TypeCode, _raw);

        public override string ToString() => Encoding.UTF8.GetString(_raw);
    }
}
