// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// A GetRequest, GetNextRequest, SetRequest or Response PDU: request id, error status, error
    /// index and the variable bindings.
    /// </summary>
    internal sealed class Pdu : ISnmpPdu
    {
        public Pdu(SnmpType type, int requestId, IList<Variable> variables)
        {
            TypeCode = type;
            RequestId = new Integer32(requestId);
            ErrorStatus = new Integer32(0);
            ErrorIndex = new Integer32(0);
            Variables = variables;
        }

        public Pdu(SnmpType type, IList<ISnmpData> items)
        {
            if (items.Count != 4 || !(items[0] is Integer32 id) || !(items[1] is Integer32 status)
                || !(items[2] is Integer32 index) || !(items[3] is Sequence bindings))
                throw new SnmpException("Malformed PDU.");
            TypeCode = type;
            RequestId = id;
            ErrorStatus = status;
            ErrorIndex = index;
            Variables = new List<Variable>();
            for (int i = 0; i < bindings.Length; i++)
            {
                if (!(bindings[i] is Sequence binding) || binding.Length != 2 || !(binding[0] is ObjectIdentifier oid))
                    throw new SnmpException("Malformed variable binding.");
                Variables.Add(new Variable(oid, binding[1]));
            }
        }

        public SnmpType TypeCode { get; }

        public Integer32 RequestId { get; }

        public Integer32 ErrorStatus { get; }

        public Integer32 ErrorIndex { get; }

        public IList<Variable> Variables { get; }

        public void AppendBytesTo(Stream stream)
        {
            var bindings = new Sequence(Variables.Select(v => (ISnmpData)new Sequence(new ISnmpData[] { v.Id, v.Data })));
            var content = new ISnmpData[] { RequestId, ErrorStatus, ErrorIndex, bindings }.SelectMany(Ber.ToBytes).ToArray();
            Ber.Write(stream, TypeCode, content);
        }

        /// <summary>
        /// The message around a PDU: SEQUENCE of version, community and the PDU.
        /// </summary>
        public byte[] ToMessage(VersionCode version, OctetString community) =>
            Ber.ToBytes(new Sequence(new ISnmpData[] { new Integer32((int)version), community, this }));

        /// <summary>
        /// Reads a message and returns its PDU.
        /// </summary>
        public static Pdu FromMessage(byte[] buffer)
        {
            int position = 0;
            if (!(Ber.Read(buffer, ref position) is Sequence message) || message.Length != 3 || !(message[2] is Pdu pdu))
                throw new SnmpException("Malformed SNMP message.");
            return pdu;
        }
    }
}
