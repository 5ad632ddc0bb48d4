/*
 * Owns one static SerialPort shared by the whole program and handles opening, closing, sending
 * frames and receiving data. open applies fixed 8N1 settings and sends CMD_1. IsOpen stays false
 * until a 0xe1 frame arrives whose value matches the selection checked in SerialData.Data36, which
 * sets IsSpecific and calls commandInit to send the follow-up requests. init must run once before
 * any open so that received bytes reach ReceiveData, which passes them to SerialData.setData on
 * the UI thread.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace 数控电源上位机
{
    public class Serial
    {
        private static SerialPort serialPort = new SerialPort();
        public static int[] BaudRateArray = new int[] { 9600, 19200, 38400, 57600, 115200 };
        public static string portName;
        public static int BaudRate;
        public static bool IsOpen
        {
            get
            {
                // True only when the port is physically open and the device has been recognised;
                // open and close both clear IsSpecific first.
                return serialPort.IsOpen && IsSpecific;
            }
        }
        public static bool IsSpecific { get; set; }

        /// <summary>
        /// Each call attaches the handler again, so calling this more than once would make every
        /// chunk be handled once per call.
        /// </summary>
        public static void init()
        {
            serialPort.DataReceived += ReceiveData;
        }

        public static void commandInit()
        {
            // The baud rate is sent as its 1-based position in BaudRateArray: 57600 is at index 3,
            // so the payload is 4. A rate that is not in the array gives IndexOf -1 and a payload
            // of 0. This changes the shared CMD_13 instance.
            Command.CMD_13.setContent((byte)(Array.IndexOf(BaudRateArray, BaudRate) + 1));
            send(Command.CMD_13);
            // The third bytes of CMD_5, CMD_6, CMD_16 and CMD_3 (0xde, 0xe0, 0xdf, 0xff) match
            // codes that SerialData.setData dispatches on.
            send(Command.CMD_5);
            send(Command.CMD_6);
            send(Command.CMD_16);
            send(Command.CMD_3);
        }

        public static bool open( string portName, int BaudRate )
        {
            Serial.portName = portName;
            Serial.BaudRate = BaudRate;
            return open();
        }

        public static bool open()
        {
            try
            {
            
                // The device on the new port has not answered yet, so IsOpen reads false until
                // SerialData.Data36 sets IsSpecific again.
                IsSpecific = false;
                if ( serialPort.IsOpen )
                {
                    serialPort.Close();
                }
                serialPort.PortName = portName;              //串口名
                serialPort.BaudRate = BaudRate;              //波特率
                serialPort.DataBits = 8;                     //数据位
                serialPort.Parity = Parity.None;             //校验位
                serialPort.StopBits = StopBits.One;          //停止位
                serialPort.RtsEnable = true;
                serialPort.ReadTimeout = 500;
                serialPort.Open();
                send( Command.CMD_1 );
                return true;
            }
            catch ( Exception )
            {
                // Any failure, such as a missing or busy port, reports false; IsSpecific has
                // already been cleared by then.
                return false;
            }
        }

        public static bool close()
        {
            try
            {
                if ( serialPort.IsOpen )
                {
                    IsSpecific = false;
                    // CMD_2 has to go out before Close, because send only writes while the port is
                    // open.
                    send( Command.CMD_2 );
                    serialPort.Close();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void verifyClose()
        {
            if( serialPort.IsOpen == false && Class1.form1.userPage4.userButton21.Status == false )
            {
                Class1.form1.userPage4.closeSerial();
            }
        }

        public static void send( CmdMoudle data )
        {
            // Frames sent while the port is closed are silently dropped. The bytes written are
            // whatever Command holds after the latest setContent.
            if( serialPort.IsOpen )
            {
                byte[] buffer = data.Command;
                serialPort.Write( buffer, 0, buffer.Length );
            }
        }


        /// <summary>
        /// This runs on a secondary thread, so the chunk is handed to the UI thread, where the
        /// SerialData setters write into the controls. Any exception while reading or parsing
        /// drops the whole chunk.
        /// </summary>
        private static void ReceiveData( object sender, SerialDataReceivedEventArgs e )
        {
            try
            {
                //读取接收缓冲区数据
                int count = serialPort.BytesToRead;
                byte[] data = new byte[count];
                serialPort.Read( data, 0, count );
                // The event can fire with nothing left to read, and in that case no UI work is
                // queued.
                if ( data.Length == 0 )
                {
                    return;
                }
                else
                {
                    // Invoke blocks this thread until setData has finished on the UI thread.
                    Class1.form1.Invoke( (MethodInvoker)delegate ()
                    {
                        SerialData.setData( data );
                    } );
                }
            }
            catch ( Exception )
            {
            }
        }
    }
}
