// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// INTEGER: a signed 32-bit number, encoded big-endian in two's complement with the fewest
    /// bytes.
    /// </summary>
    public sealed class Integer32 : ISnmpData
    {
        readonly int _value;

        public Integer32(int value)
        {
            _value = value;
        }

        internal Integer32(byte[] content)
        {
            if (content.Length == 0 || content.Length > 4)
                throw new SnmpException("Bad INTEGER length.");
            int value = (sbyte)content[0];
            for (int i = 1; i < content.Length; i++)
                value = (value << 8) | content[i];
            _value = value;
        }

        public SnmpType TypeCode => SnmpType.Integer32;

        internal int ToInt32() => _value;

        public void AppendBytesTo(Stream stream)
        {
            var bytes = new List<byte>();
            int value = _value;
            do
            {
                bytes.Insert(0, (byte)value);
                value >>= 8;
            }
            while (!((value == 0 && bytes[0] < 0x80) || (value == -1 && bytes[0] >= 0x80)));
            Ber.Write(stream, TypeCode, bytes.ToArray());
        }

        public override string ToString() => _value.ToString(CultureInfo.InvariantCulture);
    }
}
