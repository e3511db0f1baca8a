// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
using System.IO;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// NULL, the value of a variable in a request; also the empty SNMPv2 answers noSuchObject,
    /// noSuchInstance and endOfMibView, told apart by TypeCode.
    /// </summary>
    public sealed class Null : ISnmpData
    {
        public Null() : this(SnmpType.Null)
        {
        }

        internal Null(SnmpType type)
        {
            TypeCode = type;
        }

        public SnmpType TypeCode { get; }

        public void AppendBytesTo(Stream stream) => Ber.Write(stream, TypeCode, new byte[0]);

        public override string ToString() => TypeCode == SnmpType.Null ? "Null" : TypeCode.ToString();
    }
}
