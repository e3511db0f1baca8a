/*
 * Sends a Wake-on-LAN magic packet as a UDP broadcast from a chosen local address: six 0xFF bytes
 * followed by sixteen copies of the MAC address.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace SCommTest.Utils
{
    public class WakeupHelper
    {
        
        public static void WakeUp(string mac,string localip,int port = 0)
        {
            using UdpClient udc = new UdpClient(new IPEndPoint(IPAddress.Parse(localip), 0));
            // Binding to localip with port 0 takes a free local port on that address, so the
            // broadcast is sent from it.
            udc.Connect(IPAddress.Broadcast, port);
            //构建发送数据
            byte[] dgram = new byte[102];
            //头部6个byte都是0XFF
            for (int i = 0; i < 6; i++) dgram[i] = 0xFF;
            //按照16进制拆分出16个byte    
            byte[] buff = HexHelper.StrToHexs(mac);
            //复制
            for (int i = 1; i <= 16; i++)
            {
                // Copies i = 1 to 16 fill offsets 6 through 101, exactly the rest of the 102-byte
                // buffer. mac must be hex digits, optionally spaced, such as "AA BB CC DD EE FF".
                // An odd digit count makes StrToHexs return null, and fewer than 6 bytes runs past
                // the array, so either makes this indexing throw.
                for (int j = 0; j < 6; j++) dgram[i * 6 + j] = buff[j];
            }
            udc.Send(dgram, dgram.Length);
        }
    }
}
