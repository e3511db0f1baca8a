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
    /// Finds agents by broadcasting a GET of sysDescr.0 from a local address and collecting the
    /// answers.
    /// </summary>
    public sealed class Discoverer
    {
        static readonly ObjectIdentifier SysDescr = new ObjectIdentifier("1.3.6.1.2.1.1.1.0");

        readonly IPAddress _local;

        /// <summary>
        /// localIp is the address the broadcast leaves from, which picks the network card.
        /// </summary>
        public Discoverer(string localIp)
        {
            _local = IPAddress.Parse(localIp);
        }

        public event EventHandler<AgentFoundEventArgs> AgentFound;

        /// <summary>
        /// Raises AgentFound for each answer that arrives within interval milliseconds.
        /// </summary>
        public async Task DiscoverAsync(VersionCode version, IPEndPoint broadcastAddress, OctetString community, int interval)
        {
            var request = new Pdu(SnmpType.GetRequestPdu, Messenger.NextRequestId(), new List<Variable> { new Variable(SysDescr) });
            using (var udp = new UdpClient(new IPEndPoint(_local, 0)))
            using (var cancel = new CancellationTokenSource(interval))
            {
                udp.EnableBroadcast = true;
                byte[] message = request.ToMessage(version, community);
                await udp.SendAsync(message, message.Length, broadcastAddress).ConfigureAwait(false);
                while (true)
                {
                    UdpReceiveResult received;
                    try
                    {
                        received = await udp.ReceiveAsync(cancel.Token).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    var response = Messenger.TryRead(received.Buffer, request.RequestId.ToInt32());
                    if (response != null && response.ErrorStatus.ToInt32() == 0 && response.Variables.Count > 0)
                        AgentFound?.Invoke(this, new AgentFoundEventArgs(received.RemoteEndPoint, response.Variables[0]));
                }
            }
        }
    }
}
