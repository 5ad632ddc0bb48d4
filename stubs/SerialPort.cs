// Stand-in, off Windows only, for the one part of System.IO.Ports.SerialPort that Mono lacks: Mono
// never raises DataReceived. Serial.cs writes `new SerialPort()` inside namespace 数控电源上位机, so
// it binds to this class. While the port is open a reader thread raises DataReceived whenever bytes
// are waiting; it lets a burst settle first, so that a handler reads whole frames. Mono keeps a port
// open after its device is gone; the reader closes it then.
using System.IO.Ports;
using System.Threading;

namespace 数控电源上位机
{
    public class SerialPort : System.IO.Ports.SerialPort
    {
        public new event SerialDataReceivedEventHandler DataReceived;

        public new void Open()
        {
            base.Open();
            new Thread(Read) { IsBackground = true }.Start();
        }

        private void Read()
        {
            try
            {
                while (IsOpen)
                {
                    int waiting = BytesToRead;
                    Thread.Sleep(20);
                    if (waiting > 0 && waiting == BytesToRead && DataReceived != null)
                    {
                        DataReceived(this, null);
                    }
                }
            }
            catch (System.Exception e)
            {
                // The port was closed under the reader, or its device is gone (a pulled USB cable,
                // a stopped stand-in): then it is closed here, so that it reads closed as on Windows.
                if (e is System.IO.IOException && IsOpen)
                {
                    Close();
                }
            }
        }
    }
}
