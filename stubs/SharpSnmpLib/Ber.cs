// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
using System.Collections.Generic;
using System.IO;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// Basic Encoding Rules: writes a tag, a length and the content, and reads them back into the
    /// data types of this library.
    /// </summary>
    internal static class Ber
    {
        public static void Write(Stream stream, SnmpType type, byte[] content)
        {
            stream.WriteByte((byte)type);
            if (content.Length < 0x80)
            {
                stream.WriteByte((byte)content.Length);
            }
            else
            {
                var length = new List<byte>();
                for (int n = content.Length; n > 0; n >>= 8)
                    length.Insert(0, (byte)n);
                stream.WriteByte((byte)(0x80 | length.Count));
                stream.Write(length.ToArray(), 0, length.Count);
            }
            stream.Write(content, 0, content.Length);
        }

        public static byte[] ToBytes(ISnmpData data)
        {
            using (var stream = new MemoryStream())
            {
                data.AppendBytesTo(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads one element at position and moves position past it. A truncated element or an
        /// unknown tag throws SnmpException.
        /// </summary>
        public static ISnmpData Read(byte[] buffer, ref int position)
        {
            if (position + 2 > buffer.Length)
                throw new SnmpException("Truncated SNMP data.");
            var type = (SnmpType)buffer[position++];
            int length = buffer[position++];
            if (length >= 0x80)
            {
                int count = length & 0x7F;
                if (count > 4 || position + count > buffer.Length)
                    throw new SnmpException("Bad BER length.");
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | buffer[position++];
            }
            if (length < 0 || position + length > buffer.Length)
                throw new SnmpException("Truncated SNMP data.");
            var content = new byte[length];
            System.Array.Copy(buffer, position, content, 0, length);
            position += length;
            switch (type)
            {
                case SnmpType.Integer32:
                    return new Integer32(content);
                case SnmpType.OctetString:
                    return new OctetString(content);
                case SnmpType.Null:
                case SnmpType.NoSuchObject:
                case SnmpType.NoSuchInstance:
                case SnmpType.EndOfMibView:
                    return new Null(type);
                case SnmpType.ObjectIdentifier:
                    return new ObjectIdentifier(content);
                case SnmpType.Sequence:
                    return new Sequence(ReadAll(content));
                case SnmpType.GetRequestPdu:
                case SnmpType.GetNextRequestPdu:
                case SnmpType.ResponsePdu:
                case SnmpType.SetRequestPdu:
                    return new Pdu(type, ReadAll(content));
                // Counter32, Gauge32, TimeTicks, IpAddress and other application types throw here
                // in this stub; the real library decodes them into data objects.
                default:
                    throw new SnmpException($"Unsupported SNMP type 0x{(int)type:X2}.");
            }
        }

        static List<ISnmpData> ReadAll(byte[] content)
        {
            var items = new List<ISnmpData>();
            int position = 0;
            while (position < content.Length)
                items.Add(Read(content, ref position));
            return items;
        }
    }
}
