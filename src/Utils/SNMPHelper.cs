/*
 * Wraps SharpSnmpLib set, get and walk calls against one device address, plus broadcast agent
 * discovery. Version, port and timeout are public static fields that SNMPinit overwrites together.
 * The set, get and walk methods read those fields on each call. Every request uses the community
 * string public. ScanAgentAsync broadcasts a discovery and passes replies whose last address byte
 * falls in a range to the static SNMPAgentFound event.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;

namespace SCommTest.Utils
{
    public class SNMPHelper
    {
        /// <summary>
        /// Defaults until SNMPinit runs: version 1, UDP port 1610 and a 2000 ms timeout.
        /// </summary>
        public static VersionCode SNMP_VER = VersionCode.V1;
        public static int SNMP_PORT = 1610;
        public static int SNMP_TIMEOUT = 2000;

        public static void SNMPinit(VersionCode ver,int port ,int timeout)
        {
            SNMP_VER = ver;
            SNMP_TIMEOUT = timeout;
            SNMP_PORT = port;
        }

        public static IList<Variable> Set(string ip, byte[] cmd, string oid)
        {
            // The command bytes go in as one OctetString bound to oid; IPAddress.Parse throws on a
            // malformed ip before anything is sent.
            IList<Variable> result = Messenger.Set(SNMP_VER,
                                        new IPEndPoint(IPAddress.Parse(ip), SNMP_PORT),
                                        new OctetString("public"),
                                        new List<Variable> { new Variable(new ObjectIdentifier(oid), new OctetString(cmd)) },
                                        SNMP_TIMEOUT);
            return result;
        }

        public static async Task<IList<Variable> > SetAsync(string ip, byte[] cmd, string oid)
        {
            // Cancelled after SNMP_TIMEOUT ms, like the timeout of Set.
            using var timeout = new CancellationTokenSource(SNMP_TIMEOUT);
            var result = await Messenger.SetAsync(SNMP_VER,
                                        new IPEndPoint(IPAddress.Parse(ip), SNMP_PORT),
                                        new OctetString("public"),
                                        new List<Variable> { new Variable(new ObjectIdentifier(oid), new OctetString(cmd)) },
                                        timeout.Token);
            return result;
        }

        public static IList<Variable> Get(string ip, string oid)
        {
            
            IList<Variable> result = Messenger.Get(SNMP_VER,
                                        new IPEndPoint(IPAddress.Parse(ip), SNMP_PORT),
                                        new OctetString("public"),
                                        new List<Variable> { new Variable(new ObjectIdentifier(oid)) },
                                        SNMP_TIMEOUT);

            return result;
        }

        public static IList<Variable> Walk(string ip, string oid)
        {
            IList<Variable> result = new List<Variable>();
            // WithinSubtree keeps only variables under oid, and each one is appended to result,
            // which is returned empty when the walk finds none.
            Messenger.Walk(SNMP_VER,
                                        new IPEndPoint(IPAddress.Parse(ip), SNMP_PORT), 
                                        new OctetString("public"),
                                        new ObjectIdentifier(oid),
                                        result,
                                        SNMP_TIMEOUT,
                                        WalkMode.WithinSubtree);
            return result;
        }
        public static async Task<IList<Variable> > GetAsync(string ip, string oid)
        {
            IList<Variable> result;
            try
            {
                // The blocking Get runs on the thread pool, so the caller gets the task at once.
                result = await Task.Run(() => Messenger.Get(SNMP_VER,
                                            new IPEndPoint(IPAddress.Parse(ip), SNMP_PORT),
                                            new OctetString("public"),
                                            new List<Variable> { new Variable(new ObjectIdentifier(oid)) },
                                            SNMP_TIMEOUT));
            }
            catch (SnmpException ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                throw e;
            }

            return result;
        }

        public static event EventHandler<AgentFoundEventArgs> SNMPAgentFound;

        public static async Task ScanAgentAsync(string ip,int begin,int end,int port)
        {
            Discoverer discoverer = new Discoverer(ip);
            discoverer.AgentFound += (s, e) =>
            {
                var v = e.Agent.Address.GetAddressBytes()[3];
                if (v >= begin && v <= end)
                {
                    // The event is raised with a null sender, and a handler added to the static
                    // event stays attached across scans until it is removed.
                    SNMPAgentFound?.Invoke(null, e);
                }
            };
            // Discovery uses version 1 and the port argument, not SNMP_VER or SNMP_PORT; the 1000
            // is the wait for replies in milliseconds.
            await discoverer.DiscoverAsync(VersionCode.V1, new IPEndPoint(IPAddress.Broadcast, port), new OctetString("public"), 1000);
        }
    }
}
