/*
 * Exercises the SNMP and wake-on-LAN helpers over UDP against a panel answering on loopback: range
 * scans, gets, sets that are read back, a subtree walk, timeouts and the magic packet. The
 * constructor calls SNMPinit with version 1, port 1610 and a timeout of 3000 before every test.
 * The timeout test points the helpers at a different port and relies on the next instance
 * restoring these settings. Scan attaches to the static SNMPAgentFound event only while one scan
 * runs.
 */
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using SCommTest.Model;
using SCommTest.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace SCommTest.Tests
{
    /// <summary>
    /// The network jobs against the stand-in panel (stubs/panel) at 127.0.0.1, which tests/run.sh
    /// starts in a private network namespace.
    /// </summary>
    public class PanelTests
    {
        const string Panel = "127.0.0.1";
        /// <summary>
        /// This is the MAC the panel reports; the scan and walk results are compared with it.
        /// </summary>
        const string PanelMac = "A0:B1:C2:D3:E4:F5";

        public PanelTests()
        {
            // As MainWindow sets it up.
            SNMPHelper.SNMPinit(VersionCode.V1, 1610, 3000);
        }

        /// <summary>
        /// Gathers every agent the scan reports through the event. The handler is removed in
        /// finally, so a failing scan cannot leave it attached and add entries during later tests.
        /// </summary>
        static async Task<List<AgentFoundEventArgs>> Scan(int begin, int end)
        {
            var found = new List<AgentFoundEventArgs>();
            EventHandler<AgentFoundEventArgs> handler = (s, e) => found.Add(e);
            SNMPHelper.SNMPAgentFound += handler;
            try
            {
                await SNMPHelper.ScanAgentAsync(Panel, begin, end, 1610);
            }
            finally
            {
                SNMPHelper.SNMPAgentFound -= handler;
            }
            return found;
        }

        [Fact]
        public async Task ScanFindsThePanelInsideTheRangeOnly()
        {
            var found = Assert.Single(await Scan(1, 1));
            Assert.Equal(IPAddress.Loopback, found.Agent.Address);
            // The variable carried by a found agent holds the panel's MAC as text.
            Assert.Equal(PanelMac, found.Variable.Data.ToString());

            Assert.Empty(await Scan(2, 254));
        }

        [Fact]
        public async Task QueryGivesThePanelsNumbersAndText()
        {
            var volume = await SNMPHelper.GetAsync(Panel, OIDModel.GetVolume);
            Assert.Equal("30", volume.Single().Data.ToString());

            var firmware = await SNMPHelper.GetAsync(Panel, OIDModel.GetMainVer);
            // The Id returned is the OID that was requested, and Data holds the version text.
            Assert.Equal("1.3.6.1.4.1.12619.1.3.18.0", firmware.Single().Id.ToString());
            Assert.Equal("V1.0.3", firmware.Single().Data.ToString());
        }

        [Fact]
        public void GetOfAnObjectThePanelLacksThrows()
        {
            // Asking for an object the panel lacks throws SnmpException instead of returning an
            // empty list.
            Assert.Throws<SnmpException>(() => SNMPHelper.Get(Panel, "1.3.6.1.4.1.12619.1.3.99.0"));
        }

        [Fact]
        public async Task AsyncRequestsToASilentPanelReturnAtOnceAndEndAtTheTimeout()
        {
            // A bound socket that never replies. Port 0 lets the system pick a free port, and
            // SNMPinit then sends requests there with a timeout of 500.
            using (var silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                SNMPHelper.SNMPinit(VersionCode.V1, ((IPEndPoint)silent.Client.LocalEndPoint).Port, 500);

                var get = SNMPHelper.GetAsync(Panel, OIDModel.GetVolume);
                // GetAsync must hand back an unfinished task rather than block until the timeout.
                Assert.False(get.IsCompleted);
                await Assert.ThrowsAsync<SnmpException>(() => get);

                var set = SNMPHelper.SetAsync(Panel, HexHelper.StrToASCHexs("A5 0F 5A"), OIDModel.SetRs232);
                // SetAsync must finish on its own and win the race against the 5000 delay, which
                // is there only to stop a hang. It then ends with a cancellation.
                Assert.Same(set, await Task.WhenAny(set, Task.Delay(5000)));
                await Assert.ThrowsAnyAsync<OperationCanceledException>(() => set);
            }
        }

        [Fact]
        public void SentCommandAndUrlAreStoredByThePanel()
        {
            byte[] command = HexHelper.StrToASCHexs("A5 0F 5A");
            SNMPHelper.Set(Panel, command, OIDModel.SetRs232);
            // The command sent as bytes reads back as its hex text without spaces.
            Assert.Equal("A50F5A", SNMPHelper.Get(Panel, OIDModel.SetRs232).Single().Data.ToString());

            string url = "http://updates.example/panel/fw-1.0.4.bin";
            SNMPHelper.Set(Panel, Encoding.ASCII.GetBytes(url), OIDModel.SetOTAURL);
            Assert.Equal(url, SNMPHelper.Get(Panel, OIDModel.SetOTAURL).Single().Data.ToString());
        }

        [Fact]
        public void WalkReturnsThePanelsSubtreeInOrderAndStopsAtItsEnd()
        {
            // The expected order comes from the values file. Each line starting with a dot
            // contributes its first space-separated field, with the leading dot removed.
            var expected = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "values"))
                .Where(o => o.StartsWith("."))
                .Select(o => o.Split(' ')[0].TrimStart('.'))
                .ToList();

            var walked = SNMPHelper.Walk(Panel, "1.3.6.1.4.1.12619");

            Assert.Equal(expected, walked.Select(o => o.Id.ToString()));
            // The first walked entry is the volume, 30, the same value the query test reads.
            Assert.Equal("30", walked[0].Data.ToString());
            Assert.Equal(PanelMac, walked.Single(o => o.Id.ToString() == OIDModel.GetMAC).Data.ToString());
        }

        [Fact]
        public void WakeUpBroadcastsTheMagicPacket()
        {
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
            {
                // The receive timeout makes the test fail instead of hanging if no packet arrives.
                listener.Client.ReceiveTimeout = 3000;
                int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;

                // The MAC is given as space-separated hex, and the packet is aimed at the
                // listener's port.
                WakeupHelper.WakeUp("A0 B1 C2 D3 E4 F5", Panel, port);

                IPEndPoint from = null;
                byte[] packet = listener.Receive(ref from);
                byte[] mac = { 0xA0, 0xB1, 0xC2, 0xD3, 0xE4, 0xF5 };
                // The packet is 6 bytes of 0xFF followed by the six MAC bytes repeated 16 times,
                // 102 bytes in all.
                var expected = Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(mac, 16).SelectMany(o => o));
                Assert.Equal(expected, packet);
            }
        }
    }
}
