/*
 * Each subclass stores a float setting in the shared public value field and turns it into a serial
 * command built with the bytes 0xf1 and 0xb1. The subclasses differ in how they choose the third
 * byte and in when they send. Data1 sends one truncated byte, and only when the value changes.
 * Data4 sends on every set. Data3 sends on set only when its viewFlag is true. Data2 never sends
 * on set, so callers must call Send themselves. Data2, Data3 and Data4 send the float as the four
 * bytes from BitConverter.
 */
using System;
using System.Drawing;
namespace 数控电源上位机
{
    public  class UserSelectBox2Data
    {
        public float value;
        public virtual float Value { get; set; }
        /// <summary>
        /// The base Send does nothing, so Send on Data1 sends nothing.
        /// </summary>
        public virtual void Send() { }
    }

    public class UserSelectBox2Data1 : UserSelectBox2Data
    {
        public override float Value
        {
            get
            {
                return value;
            }
            set
            {
                // Setting an equal value sends nothing, so the same value is never resent.
                if (value != this.value)
                {
                    this.value = value;
                    Serial.send(new CmdMoudle(0xf1, 0xb1, 0xd6, (byte)this.value));
                }
            }
        }
    }

    public class UserSelectBox2Data2 : UserSelectBox2Data
    {
        int id;
        bool vFlag;
        byte start = 0xc3;
        public UserSelectBox2Data2(int id, bool vFlag)
        {
            this.id = id;
            this.vFlag = vFlag;
        }
        public override float Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }
        public override void Send()
        {
            // The command byte is 0xc3 + 2*id, plus 1 when vFlag is false. For example, id 1 with
            // vFlag false gives 0xc6.
            Serial.send(new CmdMoudle(0xf1, 0xb1, (byte)(start + 2 * id + (vFlag ? 0 : 1)), BitConverter.GetBytes(Value)));
        }
    }

    public class UserSelectBox2Data3 : UserSelectBox2Data
    {
        bool vFlag;
        bool viewFlag;
        /// <summary>
        /// viewFlag stays false here, so setting Value only stores it.
        /// </summary>
        public UserSelectBox2Data3(bool vFlag)
        {
            this.vFlag = vFlag;
        }
        public UserSelectBox2Data3(bool vFlag,bool viewFlag)
        {
            this.vFlag = vFlag;
            this.viewFlag = viewFlag;
        }
        public override float Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                if (viewFlag)
                {

                    Refresh();
                    Send();
                }
            }
        }
        public override void Send()
        {
              Serial.send(new CmdMoudle(0xf1, 0xb1, (byte)(vFlag ? 0xc1 : 0xc2), BitConverter.GetBytes(value)));
        }
        public void Refresh()
        {
            int data;
            if (vFlag)
            {
                // For example, a value of 5 with Data37 at 10 gives 5/10/2*100 = 25, which loads
                // the resource "1 (25)".
                data = (int)(value / SerialData.Data37 / 2 * 100);
                // Because data is an int, this test catches zero and negative results and clamps
                // them to 1.
                data = data < 0.01 ? 1 : data;
                Class1.form1.userPage1.panel1.BackgroundImage = (Image)Class1.resourceManager.GetObject("1 (" + data + ")");
            }
            else
            {
                data = (int)(value / SerialData.Data38 / 2 * 100);
                data = data < 0.001 ? 1 : data;
                Class1.form1.userPage1.panel2.BackgroundImage = (Image)Class1.resourceManager.GetObject("1 (" + data + ")");
            }
        }
    }
 

    public class UserSelectBox2Data4 : UserSelectBox2Data
    {
        byte moudle;
        public UserSelectBox2Data4(byte moudle)
        {
            this.moudle = moudle;
        }
        public override float Value
        {
            get
            {

                return value;
            }
            set
            {
                this.value = value;
                // Sends on every assignment, even when the value is unchanged.
                Send();
            }
        }
        public override void Send()
        {

            Serial.send(new CmdMoudle(0xf1, 0xb1, moudle,BitConverter.GetBytes( value)));
        }
    }
  

}
