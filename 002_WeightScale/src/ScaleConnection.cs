/*
 * Polls a serial-attached scale by sending a "W" command, collecting the reply, cutting out the
 * weight text, caching it and raising WeightAlert, then polling again. Init opens the port and
 * sends the first request. Each complete reply triggers the next request after a one-second pause,
 * so polling repeats until Close drops the port.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace WeightScale
{
    public class ScaleConnection
    {
        //use init()
        private SerialPort sPort;
        private string lastWeight = "0";
        public delegate void WeightEventHandler(string weight);
        public event WeightEventHandler WeightAlert;

        public void Init(string portName,int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            // A second Init call does nothing while a port exists, so call Close first to reopen
            // with other settings.
            if(sPort == null)
            {
                sPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
                sPort.DataReceived += scalePacketEvent;
                sPort.ReadTimeout = 6000;
                sPort.WriteTimeout = 6000;
                sPort.Open();
                sendReadPacket();
            }
        }

        public void Close()
        {
            if (sPort != null)
            {
                sPort.Close();
                sPort = null;
            }
        }

        public string GetRecentWeight()
        {
            return lastWeight;
        }

        private StringBuilder weightRawBuffer = new StringBuilder();
        private void scalePacketEvent(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                weightRawBuffer.Append(sPort.ReadExisting());
                string weightRaw = weightRawBuffer.ToString();
                // Character 3 ends a reply; until it arrives, partial reads stay in the buffer
                // across events.
                if (weightRaw.Contains((char)3))
                {
                    string weight = WeightString(weightRaw);
                    lastWeight = weight;
                    if (WeightAlert != null)
                    {
                        WeightAlert.Invoke(weight);
                    }
                    // The pause runs on the serial event thread and spaces requests about one
                    // second apart.
                    System.Threading.Thread.Sleep(1000);
                    weightRawBuffer.Clear();
                    sendReadPacket();
                }
            }
            catch(Exception) { System.Threading.Thread.Sleep(1000); sendReadPacket(); }
        }

        private void sendReadPacket()
        {
            if (sPort.IsOpen)
            {
                byte[] packet = Encoding.ASCII.GetBytes("W\r");
                sPort.Write(packet, 0, packet.Count()); 
            }
        }
        
        private string WeightString(string weightRaw)
        {
            // Weight is the text between the first newline and "KG", for example "\n 12.5KG" gives
            // " 12.5".
            int s = weightRaw.IndexOf("\n");
            int l = weightRaw.IndexOf("KG");
            return weightRaw.Substring(s + 1, l - s - 1);
        }

    }
}
