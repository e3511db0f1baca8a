/*
 * Holds one shared serial port and writes raw command bytes to it. Init must succeed before Set
 * sends anything, because Set checks IsPortOpen and otherwise returns without writing.
 */
using System;
using System.IO.Ports;

namespace SCommTest.Utils
{
    public static class SerialPortHelper
    {
        public static SerialPort SPort;
        public static bool IsPortOpen = false;

        public static void Init(string portName,int baudRate)
        {
            SPort = new SerialPort(portName, baudRate);
            try
            {
                // If Open throws, IsPortOpen keeps its earlier value and the exception reaches the
                // caller.
                SPort.Open();
                SPort.DataReceived += new SerialDataReceivedEventHandler(SPort_DataReceived);
                IsPortOpen = true;
            }
            catch (Exception ex)
            {
                throw ex;
                
            }
        }

        private static void SPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
          
        }

        public static void Set(byte[] cmd)
        {
            if (IsPortOpen)
            {
                // Output still waiting in the buffer is dropped first, so this command is not
                // queued behind it.
                SPort.DiscardOutBuffer();
                SPort.Write(cmd, 0, cmd.Length);
                Log.InfoLog("COM send: " + HexHelper.HexsToStr(cmd));
            }
        }
    }
}
