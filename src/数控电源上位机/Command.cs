/*
 * Builds serial command frames and keeps a fixed table of them for the rest of the program to
 * send. Each frame is laid out as c1, c2, c3, a length byte c4, the payload c5 and a final
 * checksum c6. init recomputes c4, c6 and the Command array every time the payload changes, so
 * Command always matches the current fields. The static fields of Command are single shared
 * instances, so a setContent call on one of them changes what every later sender writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace 数控电源上位机
{
    public class CmdMoudle
    {
        public byte[] Command { get; set; }

        private byte c1;
        private byte c2;
        private byte c3;
        private byte c4;
        private byte[] c5;
        private byte c6;

        /// <summary>
        /// c6 is the byte sum of c3, c4 and every payload byte, wrapping modulo 256, and c1 and c2
        /// are not part of it. For CMD_1 (payload 0x01): c4 = 1 and c6 = 0x00 + 0x01 + 0x01 = 0x02,
        /// giving F1 C1 00 01 01 02.
        /// </summary>
        private void init(byte c1, byte c2, byte c3, byte[] c5)
        {
            this.c1 = c1;
            this.c2 = c2;
            this.c3 = c3;
            this.c5 = c5;
            // Throws OverflowException for a payload longer than 255 bytes, and a null payload
            // fails here on Length.
            this.c4 = Convert.ToByte(c5.Length);
            // The cast wraps: for CMD_3, c3 = 0xFF plus c4 = 1 gives 0x00, so its frame is F1 A1
            // FF 01 00 00.
            this.c6 = (byte)(this.c3 + this.c4);
            foreach (byte b in this.c5)
            {
                this.c6 += b;
            }

            Command = getCmd();
        }


        public CmdMoudle(byte c1, byte c2, byte c3, byte[] c5)
        {
            init(c1, c2, c3, c5);
        }

        public CmdMoudle(byte c1, byte c2, byte c3, byte c5)
        {
            init(c1, c2, c3, new byte[] { c5 });
        }

        private byte[] getCmd()
        {
            List<byte> cmd = new List<byte>() { c1, c2, c3, c4 };
            cmd.AddRange(c5);
            cmd.Add(c6);
            return cmd.ToArray();
        }

        /// <summary>
        /// Keeps the first three bytes and rebuilds the length, checksum and Command around the new
        /// payload.
        /// </summary>
        public void setContent(byte[] content)
        {
            init(c1, c2, c3, content);
        }

        public void setContent(byte content)
        {
            init(c1, c2, c3, new byte[] { content });
        }

        public override string ToString()
        {
            // Format "X" does not pad, so a byte below 0x10 prints as one digit: CMD_1 reads "F1
            // C1 0 1 1 2".
            List<string> listString = new List<string>() { c1.ToString("X"), c2.ToString("X"), c3.ToString("X"), c4.ToString("X") };
            foreach(byte b in c5)
            {
                listString.Add(b.ToString("X"));
            }
            listString.Add(c6.ToString("X"));
            return string.Join(" ", listString.ToArray());
        }
    }

    /// <summary>
    /// 串口指令集
    /// </summary>
    public class Command
    {
        public static CmdMoudle CMD_1 = new CmdMoudle(0xf1, 0xc1, 0x00, 0x01);
        public static CmdMoudle CMD_2 = new CmdMoudle(0xf1, 0xc1, 0x00, 0x00);
        public static CmdMoudle CMD_3 = new CmdMoudle(0xf1, 0xa1, 0xff, 0x00);
        public static CmdMoudle CMD_4 = new CmdMoudle(0xf1, 0xa1, 0xc0, 0x00);
        public static CmdMoudle CMD_5 = new CmdMoudle(0xf1, 0xa1, 0xde, 0x00);
        public static CmdMoudle CMD_6 = new CmdMoudle(0xf1, 0xa1, 0xe0, 0x00);
        public static CmdMoudle CMD_7 = new CmdMoudle(0xf1, 0xa1, 0xe1, 0x00);
        public static CmdMoudle CMD_8 = new CmdMoudle(0xf1, 0xb1, 0xdb, 0x00);
        public static CmdMoudle CMD_9 = new CmdMoudle(0xf1, 0xb1, 0xdb, 0x01);
        public static CmdMoudle CMD_10 = new CmdMoudle(0xf1, 0xb1, 0xd8, 0x01);
        public static CmdMoudle CMD_11 = new CmdMoudle(0xf1, 0xb1, 0xd8, 0x00);
        public static CmdMoudle CMD_12 = new CmdMoudle(0xf1, 0xa1, 0xd6, 0x00);
        public static CmdMoudle CMD_13 = new CmdMoudle(0xf1, 0xb0, 0x00, 0x00);
        public static CmdMoudle CMD_14 = new CmdMoudle(0xf1, 0xa1, 0xc3, 0x00);
        public static CmdMoudle CMD_15 = new CmdMoudle(0xf1, 0xc0, 0x00, 0x01);
        public static CmdMoudle CMD_16 = new CmdMoudle(0xf1, 0xa1, 0xdf, 0x00);

        //增加采集命令
        public static CmdMoudle CMD_17 = new CmdMoudle(0xf1, 0xa1, 0xc1, 0x00);
        public static CmdMoudle CMD_18 = new CmdMoudle(0xf1, 0xa1, 0xc2, 0x00);

    }
}
