/*
 * Decodes frames received from the device and spreads their values over static properties whose
 * setters update controls on form1 and form2. setData splits a received chunk into frames using
 * the length byte at offset 3, strips the four header bytes and the trailing checksum byte, and
 * picks the property to set from the code byte at offset 2. Code 0xff carries a whole status block
 * that setAllData reads at fixed offsets. Each setter writes to its controls and then caches the
 * value for the getter, so setters must run on the UI thread after the forms exist. Data36 is
 * where the device is recognised and Serial is told to send its follow-up commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace 数控电源上位机
{
    public class SerialData
    {
        private static float data1;          //输入电压
        private static float data2;          //V限值
        private static float data3;          //A限值
        private static float data4;            //实时输出电压
        private static float data5;            //实时输出电流
        private static float data6;            //实时输出功率
        private static float data7;            //实时环境温度
        private static float data8;          //UFCP_V1
        private static float data9;          //UFCP_A1
        private static float data10;          //UFCP_V2
        private static float data11;          //UFCP_A2
        private static float data12;          //UFCP_V3
        private static float data13;          //UFCP_A3
        private static float data14;          //UFCP_V4
        private static float data15;          //UFCP_A4
        private static float data16;          //UFCP_V5
        private static float data17;          //UFCP_A5
        private static float data18;          //UFCP_V6
        private static float data19;          //UFCP_A6
        private static float data20;          //PPS_V
        private static float data21;          //PPS_A
        private static float data22;          //PPS_V1
        private static float data23;          //PPS_A1
        private static float data24;          //PPS时间
        private static uint data25;          //输出设置
        private static uint data26;          //保护状态
        /// <summary>
        /// A plain public field: assigning it in setAllData stores the value without touching any
        /// control, unlike the properties below.
        /// </summary>
        public static uint Data26;          //保护状态
        private static uint data27;          //开关阀门状态
        private static float data28;
        private static float data29;
        private static uint data30;          //UFCP状态
        private static uint data31;          //PPS状态
        private static uint data32;          //UFCPPPS软开关功能状态
        private static string data33;         //充电编号
        private static string data34;        //充电时间
        private static string data35;         //充电名称
        private static uint data36;          //指令集比对
        private static float data37;        //最大电压
        private static float data38;        //最大电流
        private static float data39;         //UFCP_V限压值
        private static float data40;         //UFCP_A限流值
        private static float data41;         //UFCP_V限压值1
        private static float data42;         //UFCP_A限流值1
        private static float data43;         //PPS时间
        

        /// <summary>
        /// Each property below follows one pattern: the setter pushes the value to its controls and
        /// then stores it, while the getter returns the cached value without reading the UI.
        /// </summary>
        public static float Data1
        {
            get
            {
                return data1;
            }
            set
            {
                // F2 gives two decimals, so 12.5 becomes "12.50V".
                Class1.form1.userPage4.userButton113.ButtonText = value.ToString("F2") + "V";
                data1 = value;
            }
        }
        public static float Data2
        {
            get
            {
                return data2;
            }
            set
            {
                Class1.form1.userPage1.userSelectBox21.setValue(value);
                data2 = value;
            }
        }
        public static float Data3
        {
            get
            {
                return data3;
            }
            set
            {
                Class1.form1.userPage1.userSelectBox22.setValue(value);
                data3 = value;
            }
        }
        public static float Data4
        {
            get
            {
                return data4;
            }
            set
            {
                Class1.form1.userPage4.userButton114.ButtonText = value.ToString("F2") + "V";
                // Invoke runs the chart update on the UI thread. It needs form1's window handle to
                // exist.
                Class1.form1.Invoke((MethodInvoker)delegate ()
                {
                    Class1.form1.userPage13.setChartV(value);
                });
                data4 = value;
            }
        }
        public static float Data5
        {
            get
            {
                return data5;
            }
            set
            {
                // Current uses three decimals: 1.2 shows as "1.200A".
                Class1.form1.userPage4.userButton115.ButtonText = value.ToString("F3") + "A";
                Class1.form1.Invoke((MethodInvoker)delegate ()
                {
                    Class1.form1.userPage13.setChartA(value);
                });
                data5 = value;
            }
        }
        public static float Data6
        {
            get
            {
                return data6;
            }
            set
            {
                Class1.form1.userPage4.userButton116.ButtonText = value.ToString("F2") + "W";
                data6 = value;

            }
        }
       
        public static float Data7
        {
            get
            {
                return data7;
            }
            set
            {
                // Converts Celsius to Fahrenheit. Both texts are truncated by the int cast, not
                // rounded: 25.9 gives 25℃, and its 78.62 gives 78℉.
                float F = value * 9.0F / 5 + 32;
                Class1.form1.userPage4.userButton117.ButtonText = ( (int)value ).ToString() + "℃";
                Class1.form1.userPage4.userButton118.ButtonText = ( (int)F ).ToString() + "℉";
                data7 = value;
            }
        }
        public static float Data8
        {
            get
            {
                return data8;
            }
            set
            {
                // datas entries 1 to 6 take the pairs Data8/Data9 through Data18/Data19; entry 0
                // is not written by this class.
                Class1.form2.userPage10.datas[1].V = value;
                data8 = value;
            }
        }
        public static float Data9
        {
            get
            {
                return data9;
            }
            set
            {
                Class1.form2.userPage10.datas[1].A = value;
                data9 = value;
            }
        }
        public static float Data10
        {
            get
            {
                return data10;
            }
            set
            {
                Class1.form2.userPage10.datas[2].V = value;
                data10 = value;
            }
        }
        public static float Data11
        {
            get
            {
                return data11;
            }
            set
            {
                Class1.form2.userPage10.datas[2].A = value;
                data11 = value;
            }
        }
        public static float Data12
        {
            get
            {
                return data12;
            }
            set
            {
                Class1.form2.userPage10.datas[3].V = value;
                data12 = value;
            }
        }
        public static float Data13
        {
            get
            {
                return data13;
            }
            set
            {
                Class1.form2.userPage10.datas[3].A = value;
                data13 = value;
            }
        }
        public static float Data14
        {
            get
            {
                return data14;
            }
            set
            {
                Class1.form2.userPage10.datas[4].V = value;
                data14 = value;
            }
        }
        public static float Data15
        {
            get
            {
                return data15;
            }
            set
            {
                Class1.form2.userPage10.datas[4].A = value;
                data15 = value;
            }
        }
        public static float Data16
        {
            get
            {
                return data16;
            }
            set
            {
                Class1.form2.userPage10.datas[5].V = value;
                data16 = value;
            }
        }
        public static float Data17
        {
            get
            {
                return data17;
            }
            set
            {
                Class1.form2.userPage10.datas[5].A = value;
                data17 = value;
            }
        }
        public static float Data18
        {
            get
            {
                return data18;
            }
            set
            {
                Class1.form2.userPage10.datas[6].V = value;
                data18 = value;
            }
        }
        public static float Data19
        {
            get
            {
                return data19;
            }
            set
            {
                Class1.form2.userPage10.datas[6].A = value;
                data19 = value;
            }
        }
        public static float Data20
        {
            get
            {
                return data20;
            }
            set
            {
                // Data20 to Data24 write values into userPage12's boxes, while Data39 to Data43
                // set the MaxValue of those same boxes.
                Class1.form2.userPage12.userSelectBox21.setValue(value);
                data20 = value;
            }
        }
        public static float Data21
        {
            get
            {
                return data21;
            }
            set
            {
                Class1.form2.userPage12.userSelectBox22.setValue(value);
                data21 = value;
            }
        }
        public static float Data22
        {
            get
            {
                return data22;
            }
            set
            {
                Class1.form2.userPage12.userSelectBox25.setValue(value);
                data22 = value;
            }
        }
        public static float Data23
        {
            get
            {
                return data23;
            }
            set
            {
                Class1.form2.userPage12.userSelectBox23.setValue(value);
                data23 = value;
            }
        }
        public static float Data24
        {
            get
            {
                return data24;
            }
            set
            {
                Class1.form2.userPage12.userSelectBox24.setValue(value);
                data24 = value;
            }
        }
        public static uint Data25
        {
            get
            {
                return data25 ;
            }
            set
            {
                Class1.form1.userPage3.userSelectBox21.setValue(value);
                data25 = value;
            }
        }
        public static uint Data27
        {
            get
            {
                return data27 ;
            }
            set
            {
                // Convert.ToBoolean is true for any non-zero value, so the Status is true only
                // when the device reports 0.
                Class1.form1.userPage3.userButton19.Status = Convert.ToBoolean(value) == false? true : false;
                data27 = value;
            }
        }
        public static float Data28
        {
            get
            {
                return data28;
            }
            set
            {
                // Three decimals with an "Ah" suffix, so 0.5 shows "0.500Ah"; Data29 does the same
                // with "Wh".
                Class1.form1.userPage3.userButton17.ButtonText = value.ToString("F3") + "Ah";
                data28 = value;
            }
        }
        public static float Data29
        {
            get
            {
                return data29;
            }
            set
            {
                Class1.form1.userPage3.userButton18.ButtonText = value.ToString("F3") + "Wh";
                data29 = value;
            }
        }
        public static uint Data30
        {
            get
            {
                return data30 ;
            }
            set
            {
                // Same inversion as Data27: the Status is true only for a reported 0.
                Class1.form1.userPage4.userButton22.Status = Convert.ToBoolean(value) == false ? true : false;
                data30 = value;
            }
        }
        public static uint Data31
        {
            get
            {
                return data31 ;
            }
            set
            {
                // Runs before data31 is overwritten, because setData31Info compares the new value
                // with the previous one.
                setData31Info(value);
                data31 = value;
                // 0 shows the green lamp and every other value the red one. The label text is read
                // back from data31 after it has been stored.
                Class1.form1.userPage4.pictureBox2.Image = value == 0 ? Properties.Resources.绿灯亮 : Properties.Resources.红灯亮;
                Class1.form1.userPage4.label14.Text = getData31String();
            }
        }
        public static uint Data32
        {
            get
            {
                return data32 ;
            }
            set
            {
                // Stored first because getData32String reads data32. A value of 1 shows the blue
                // lamp, anything else the red one.
                data32 = value;
                Class1.form1.userPage4.pictureBox3.Image = value == 1 ? Properties.Resources.蓝灯亮 : Properties.Resources.红灯亮;
                Class1.form1.userPage4.label1.Text = getData32String();
            }
        }
        public static string Data33
        {
            get
            {
                return data33 ;
            }
            set
            {
                Class1.form1.userPage4.userButton19.ButtonText = value;
                data33 = value;
            }
        }
        public static string Data34
        {
            get
            {
                return data34 ;
            }
            set
            {
                // Only cached; no control shows this value.
                data34 = value;
            }
        }
        public static string Data35
        {
            get
            {
                return data35 ;
            }
            set
            {
                Class1.form1.userPage4.userButton110.ButtonText = value;
                data35 = value;
            }
        }
        public static uint Data36
        {
            get
            {
                return data36 ;
            }
            set
            {
                // The device is accepted only when the reported value equals the one chosen in
                // userSelectBox21 of userPage4. On a mismatch the value is stored and
                // Serial.IsOpen keeps reading false.
                if( value == Class1.form1.userPage4.userSelectBox21.data.Value)
                {
                    Serial.IsSpecific = true;

                    Class1.form1.userPage4.setInfo(Language.Text124);
                    // commandInit writes its frames from inside this setter, which itself runs
                    // within a setData call on the UI thread.
                    Serial.commandInit();
                }
                data36 = value;
            }
        }
        public static float Data37
        {
            get
            {
                return data37 ;
            }
            set
            {
                Class1.form1.userPage1.label2.Text = Language.Text11 + " " + value.ToString("F2") + "V";
                // Besides the label, the same value becomes the MaxValue of the five boxes set
                // below.
                Class1.form1.userPage1.userSelectBox21.MaxValue = value;
                Class1.form1.userPage5.userSelectBox22.MaxValue = value;
                Class1.form1.userPage5.userSelectBox24.MaxValue = value;
                Class1.form1.userPage5.userSelectBox210.MaxValue = value;
                Class1.form2.userPage10.userSelectBox21.MaxValue = value;
                data37 = value;
            }
        }
        public static float Data38
        {
            get
            {
                return data38 ;
            }
            set
            {
                // Same as Data37 for Data38, with three decimals in the label text.
                Class1.form1.userPage1.label3.Text = Language.Text11 + " " + value.ToString("F3") + "A";
                Class1.form1.userPage1.userSelectBox22.MaxValue = value;
                Class1.form1.userPage5.userSelectBox21.MaxValue = value;
                Class1.form1.userPage5.userSelectBox28.MaxValue = value;
                Class1.form1.userPage5.userSelectBox29.MaxValue = value;
                Class1.form2.userPage10.userSelectBox22.MaxValue = value;
                data38 = value;
            }
        }
        public static float Data39
        {
            get
            {
                return data39 ;
            }
            set
            {
                Class1.form2.userPage12.userSelectBox21.MaxValue = value;
                data39 = value;
            }
        }
        public static float Data40
        {
            get
            {
                return data40 ;
            }
            set
            {
                Class1.form2.userPage12.userSelectBox22.MaxValue = value;
                data40 = value;
            }
        }
        public static float Data41
        {
            get
            {
                return data41 ;
            }
            set
            {
                Class1.form2.userPage12.userSelectBox25.MaxValue = value;
                data41 = value;
            }
        }
        public static float Data42
        {
            get
            {
                return data42 ;
            }
            set
            {
                Class1.form2.userPage12.userSelectBox23.MaxValue = value;
                data42 = value;
            }
        }
        public static float Data43
        {
            get
            {
                return data43 ;
            }
            set
            {
                Class1.form2.userPage12.userSelectBox24.MaxValue = value;
                data43 = value;
            }
        }

        /// <summary>
        /// Maps the stored data31 code 0 to 5 to its text; any other code gives an empty string.
        /// </summary>
        public static string getData31String()
        {
            string sInfo = "";
            switch (data31)
            {
                case 0:
                    sInfo = Language.Text34;
                    break;
                case 1:
                    sInfo = Language.Text37;
                    break;
                case 2:
                    sInfo = Language.Text36;
                    break;
                case 3:
                    sInfo = Language.Text39;
                    break;
                case 4:
                    sInfo = Language.Text35;
                    break;
                case 5:
                    sInfo = Language.Text38;
                    break;
            }
            return sInfo;
        }

        /// <summary>
        /// Only 0 and 1 have texts; any other stored value gives an empty string.
        /// </summary>
        public static string getData32String()
        {
            string sInfo = "";
            switch (data32)
            {
                case 0:
                    sInfo = Language.Text41;
                    break;
                case 1:
                    sInfo = Language.Text40;
                    break;
            }
            return sInfo;
        }

        //data31范围0-5
        private static void setData31Info(uint value)
        {
            string sInfo = "";
            switch (value)
            {
                case 0:
                    // Code 0 produces a message only on a change from a non-zero code while the
                    // device is recognised. A repeated 0, or a 0 before IsSpecific is set, stays
                    // silent.
                    if(data31 != 0 && Serial.IsOpen == true)
                    {
                        sInfo = Language.Text130;
                    }
                    break;
                // Codes 1 to 5 post their message each time they arrive, even if the code has not
                // changed.
                case 1:
                    sInfo = Language.Text106;
                    break;
                case 2:
                    sInfo = Language.Text108;
                    break;
                case 3:
                    sInfo = Language.Text110;
                    break;
                case 4:
                    sInfo = Language.Text109;
                    break;
                case 5:
                    sInfo = Language.Text107;
                    break;
            }
            // An empty text, from a silent 0 or a code above 5, leaves the info line as it was.
            if(sInfo != "")
            {
                Class1.form1.userPage4.setInfo(sInfo);
            }
        }

      

        /// <summary>
        /// Formats bytes as two-digit hex separated by spaces: {0xF1, 0x0A} gives "F1 0A".
        /// </summary>
        public static string dataToString(byte[] buffer)
        {
            List<string> listString = new List<string>();
            foreach (byte b in buffer)
            {
                listString.Add(b.ToString("X2"));
            }
            return string.Join(" ", listString.ToArray());
        }

        /// <summary>
        /// 把响应数据的字节数组拆分成单个指令的字节数组集
        /// 字节数组拆分
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static List<byte[]> getDatasArray(byte[] buffer)
        {
            // Each frame is 4 header bytes, then the payload whose length is at offset 3, then one
            // checksum byte. A 12-byte chunk holding two frames with length byte 1 is cut at 0 and
            // 6, and the loop stops when index reaches 12.
            int index = 0;
            List<byte[]> dataArray = new List<byte[]>();

            // The do-while reads at least one frame, so an empty buffer, or one shorter than 4
            // bytes, throws on the length byte. A length that runs past the end makes GetRange
            // throw.
            do
            {
                byte[] dataE = getFullDataArray(buffer, index);
                index += dataE.Length;
                dataArray.Add(dataE);
            }
            while (index < buffer.Length);


            return dataArray;
        }

        /// <summary>
        /// 截取一条指令数据
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="index">指令起始位</param>
        /// <returns></returns>
        public static byte[] getFullDataArray(byte[] buffer, int index)
        {
            // The 5 counts four header bytes plus the checksum, so a length byte of 4 gives a
            // 9-byte frame.
            int length = 5 + buffer[index + 3];
            return buffer.ToList().GetRange(index, length).ToArray();
        }

        /// <summary>
        /// 移除固定帧头数组
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static byte[] getDataArray(byte[] buffer)
        {
            // Skips the four header bytes and drops the last byte, so a 9-byte frame yields its
            // 4-byte payload from offsets 4 to 7.
            return buffer.ToList().GetRange(4, buffer.Length - 5).ToArray();
        }



        public static void setAllData(byte[] buffer)
        {
            // After the header is removed, the payload offsets are: floats every 4 bytes from 0 to
            // 92 (Data1 to Data24), single bytes at 96 to 98, floats at 99 and 103, bytes at 107
            // to 109, and floats from 111 to 135. Offset 110 is not read. The payload therefore
            // has to be at least 139 bytes, or BitConverter throws partway through.
            buffer = getDataArray(buffer);

            // The maximums are set first, so the MaxValue of userSelectBox21 and userSelectBox22
            // on userPage1 is already updated when Data2 and Data3 write their values into those
            // boxes.
            Data37 = BitConverter.ToSingle(buffer, 111);
            Data38 = BitConverter.ToSingle(buffer, 115);

            // If the block is too short, every setter that ran before the failing read has already
            // updated its control.
            Data1 = BitConverter.ToSingle(buffer, 0);
            Data2 = BitConverter.ToSingle(buffer, 4);
            Data3 = BitConverter.ToSingle(buffer, 8);
            Data4 = BitConverter.ToSingle(buffer, 12);
            Data5 = BitConverter.ToSingle(buffer, 16);
            Data6 = BitConverter.ToSingle(buffer, 20);
            Data7 = BitConverter.ToSingle(buffer, 24);
            Data8 = BitConverter.ToSingle(buffer, 28);
            Data9 = BitConverter.ToSingle(buffer, 32);
            Data10 = BitConverter.ToSingle(buffer, 36);
            Data11 = BitConverter.ToSingle(buffer, 40);
            Data12 = BitConverter.ToSingle(buffer, 44);
            Data13 = BitConverter.ToSingle(buffer, 48);
            Data14 = BitConverter.ToSingle(buffer, 52);
            Data15 = BitConverter.ToSingle(buffer, 56);
            Data16 = BitConverter.ToSingle(buffer, 60);
            Data17 = BitConverter.ToSingle(buffer, 64);
            Data18 = BitConverter.ToSingle(buffer, 68);
            Data19 = BitConverter.ToSingle(buffer, 72);
            Data20 = BitConverter.ToSingle(buffer, 76);
            Data21 = BitConverter.ToSingle(buffer, 80);
            Data22 = BitConverter.ToSingle(buffer, 84);
            Data23 = BitConverter.ToSingle(buffer, 88);
            Data24 = BitConverter.ToSingle(buffer, 92);
            Data25 = buffer[96];
            Data26 = buffer[97];
            Data27 = buffer[98];
            Data28 = BitConverter.ToSingle(buffer, 99);
            Data29 = BitConverter.ToSingle(buffer, 103);
            Data30 = buffer[107];
            Data31 = buffer[108];
            Data32 = buffer[109];

            Data39 = BitConverter.ToSingle(buffer, 119);
            Data40 = BitConverter.ToSingle(buffer, 123);
            Data41 = BitConverter.ToSingle(buffer, 127);
            Data42 = BitConverter.ToSingle(buffer, 131);
            Data43 = BitConverter.ToSingle(buffer, 135);
        }

        /// <summary>
        /// 把完整的响应数据放进相应属性
        /// </summary>
        /// <param name="fullBuffer"></param>
        public static void setData(byte[] fullBuffer)
        {
            // The whole chunk is split before any frame is applied. A chunk that does not end on a
            // frame boundary therefore makes getDatasArray throw, and nothing from it reaches the
            // properties.
            List<byte[]> listBuffers = getDatasArray(fullBuffer);

            foreach (byte[] bufferE in listBuffers)
            {
                // getDataArray already returns exactly bufferE[3] bytes, so GetRange keeps the
                // whole payload.
                byte[] buffer = getDataArray(bufferE).ToList().GetRange(0, bufferE[3]).ToArray();

                // Dispatches on the code byte at offset 2, and codes not listed are ignored.
                // Floats are read with BitConverter in the host's byte order.
                switch (bufferE[2])
                {
                    case 0xc0:
                        // 0xc0 carries one float. 0xc3 carries three floats at payload offsets 0,
                        // 4 and 8, so its payload must be at least 12 bytes.
                        Data1 = BitConverter.ToSingle( buffer, 0 );
                        break;
                    case 0xc3:
                        Data4 = BitConverter.ToSingle( buffer, 0 );
                        Data5 = BitConverter.ToSingle( buffer, 4 );
                        Data6 = BitConverter.ToSingle( buffer, 8 );
                        break;
                    case 0xc4:
                        Data7 = BitConverter.ToSingle(buffer, 0);
                        break;
                    case 0xd9:
                        Data28 = BitConverter.ToSingle(buffer, 0);
                        break;
                    case 0xda:
                        Data29 = BitConverter.ToSingle(buffer, 0);
                        break;
                    case 0xdb:
                        // The status codes 0xdb to 0xdd and 0xe1 read only the first payload byte.
                        Data30 = buffer[0];
                        break;
                    case 0xdc:
                        Data31 = buffer[0];
                        break;
                    case 0xdd:
                        Data32 = buffer[0];
                        break;
                    case 0xde:
                        // Text payloads are decoded with Encoding.Default, so the result depends
                        // on the platform's default encoding.
                        Data33 = Encoding.Default.GetString( buffer );
                        break;
                    case 0xdf:
                        Data34 = Encoding.Default.GetString(buffer);
                        break;
                    case 0xe0:
                        Data35 = Encoding.Default.GetString( buffer );
                        break;
                    case 0xe1:
                        Data36 = buffer[0];
                        break;
                    case 0xe2:
                        Data37 = BitConverter.ToSingle( buffer, 0 );
                        break;
                    case 0xe3:
                        Data38 = BitConverter.ToSingle( buffer, 0 );
                        break;
                    case 0xff:
                        // Passes the whole frame, because setAllData strips the header itself.
                        setAllData( bufferE );
                        break;
                }
            }
        }

        public static void init()
        {
            // Gives Data32, Data37 and Data38 starting values of 1, 24.0 and 5.0 before the device
            // reports any. This runs from Program.init after the forms are created, because each
            // of these setters writes to their controls.
            Data32 = 1;
            Data37 = 24.0f;
            Data38 = 5.0f;
        }
    }
}
