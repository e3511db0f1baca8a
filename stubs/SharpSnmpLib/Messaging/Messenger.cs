// Stand-in for the SNMP library (Lextm.SharpSnmpLib): own code, written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Lextm.SharpSnmpLib.Messaging
{
    /// <summary>
    /// Sends SNMP v1 and v2c requests over UDP and waits for the matching response. A timeout or a
    /// response with a non-zero error status throws SnmpException.
    /// </summary>
    public static class Messenger
    {
        internal static int NextRequestId() => Random.Shared.Next(1, int.MaxValue);

        public static IList<Variable> Get(VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, int timeout) =>
            Check(Request(version, endpoint, community, SnmpType.GetRequestPdu, variables, timeout)).Variables;

        public static IList<Variable> Set(VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, int timeout) =>
            Check(Request(version, endpoint, community, SnmpType.SetRequestPdu, variables, timeout)).Variables;

        /// <summary>
        /// The task ends when the response arrives, or with OperationCanceledException when token
        /// is cancelled first.
        /// </summary>
        public static async Task<IList<Variable>> SetAsync(VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, CancellationToken token)
        {
            var request = new Pdu(SnmpType.SetRequestPdu, NextRequestId(), variables);
            using (var udp = new UdpClient(endpoint.AddressFamily))
            {
                byte[] message = request.ToMessage(version, community);
                await udp.SendAsync(message, endpoint, token).ConfigureAwait(false);
                while (true)
                {
                    var received = await udp.ReceiveAsync(token).ConfigureAwait(false);
                    var response = TryRead(received.Buffer, request.RequestId.ToInt32());
                    if (response != null)
                        return Check(response).Variables;
                }
            }
        }

        /// <summary>
        /// Sends GETNEXT from table onwards and appends each answer to list until one leaves the
        /// subtree (WithinSubtree mode) or the agent reports the end of its MIB. Returns the count
        /// appended.
        /// </summary>
        public static int Walk(VersionCode version, IPEndPoint endpoint, OctetString community, ObjectIdentifier table, IList<Variable> list, int timeout, WalkMode mode)
        {
            int count = 0;
            var next = table;
            while (true)
            {
                var response = Request(version, endpoint, community, SnmpType.GetNextRequestPdu, new List<Variable> { new Variable(next) }, timeout);
                // SNMPv1 agents answer noSuchName past the last object.
                if (version == VersionCode.V1 && response.ErrorStatus.ToInt32() == 2)
                    return count;
                var variable = Check(response).Variables[0];
                if (variable.Data.TypeCode == SnmpType.EndOfMibView)
                    return count;
                if (mode == WalkMode.WithinSubtree && !variable.Id.IsUnder(table))
                    return count;
                list.Add(variable);
                count++;
                next = variable.Id;
            }
        }

        static Pdu Request(VersionCode version, IPEndPoint endpoint, OctetString community, SnmpType type, IList<Variable> variables, int timeout)
        {
            var request = new Pdu(type, NextRequestId(), variables);
            using (var udp = new UdpClient(endpoint.AddressFamily))
            {
                udp.Client.ReceiveTimeout = timeout;
                byte[] message = request.ToMessage(version, community);
                udp.Send(message, message.Length, endpoint);
                var deadline = DateTime.UtcNow.AddMilliseconds(timeout);
                while (true)
                {
                    byte[] buffer;
                    try
                    {
                        IPEndPoint from = null;
                        buffer = udp.Receive(ref from);
                    }
                    catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut)
                    {
                        throw new SnmpException($"Request timed out after {timeout} ms.");
                    }
                    var response = TryRead(buffer, request.RequestId.ToInt32());
                    if (response != null)
                        return response;
                    int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0)
                        throw new SnmpException($"Request timed out after {timeout} ms.");
                    udp.Client.ReceiveTimeout = left;
                }
            }
        }

        /// <summary>
        /// The response PDU of a datagram when it answers the given request id, else null.
        /// </summary>
        internal static Pdu TryRead(byte[] buffer, int requestId)
        {
            Pdu pdu;
            try
            {
                pdu = Pdu.FromMessage(buffer);
            }
            catch (SnmpException)
            {
                return null;
            }
            return pdu.TypeCode == SnmpType.ResponsePdu && pdu.RequestId.ToInt32() == requestId ? pdu : null;
        }

        internal static Pdu Check(Pdu response)
        {
            int status = response.ErrorStatus.ToInt32();
            if (status == 0)
                return response;
            throw new SnmpException($"Error status {status} at index {response.ErrorIndex}.");
        }
    }
}
