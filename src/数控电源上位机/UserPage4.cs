/*
 * Lets the user pick a serial port and baud rate, connect to or disconnect from the device, and
 * switch the supply output, beside boxes whose text starts at zero readings for voltage, current,
 * power, temperature, model and firmware. The constructor fills the port list from Class1.ports
 * and the rate list from Serial.BaudRateArray. The connect button's Status holds the connection
 * state: true means the next click opens the port, and false means it closes it. A 500 ms timer,
 * enabled at construction, calls Serial.verifyClose on every tick whether or not a port is open.
 */
namespace 数控电源上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserPage4 类：串口连接和基础信息。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserPage4 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        private Timer timer1;
        public UserControl2 userControl24;
        public UserControl2 userControl25;
        public UserSelectBox1 userSelectBox11;
        public UserSelectBox1 userSelectBox12;
        public UserSelectBox2 userSelectBox21;
        public UserButton2 userButton21;
        public UserButton2 userButton22;
        public UserButton1 userButton19;
        public UserButton1 userButton110;
        public UserButton1 userButton113;
        public UserButton1 userButton114;
        public UserButton1 userButton115;
        public UserButton1 userButton116;
        public UserButton1 userButton117;
        public UserButton1 userButton118;
        public PictureBox pictureBox2;
        public PictureBox pictureBox3;
        public Label label1;
        public Label label2;
        public Label label3;
        public Label label4;
        public Label label5;
        public Label label6;
        public Label label7;
        public Label label8;
        public Label label9;
        public Label label10;
        public Label label11;
        public Label label12;
        public Label label13;
        public Label label14;
        #endregion

        #region 构造函数

        public UserPage4()
        {
            this.InitializeComponent();
            // The port list is read once here and is not refreshed by this page.
            foreach (string port in Class1.ports)
            {
                this.userSelectBox11.Items.Add(port);
            }
            foreach (int baudRate in Serial.BaudRateArray)
            {
                this.userSelectBox12.Items.Add(baudRate);
            }
            // With no ports nothing is selected, and a connect click then fails through the null
            // check.
            if (this.userSelectBox11.Items.Count > 0)
            {
                this.userSelectBox11.SelectedIndex = 0;
            }
            // Assumes Serial.BaudRateArray has at least one entry.
            this.userSelectBox12.SelectedIndex = 0;
        }

        #endregion

        #region 串口的回调函数

        /// <summary>
        /// 联机 opens the port; 断开连接 closes it.
        /// </summary>
        private void userButton21_Button_Click(object sender, EventArgs e)
        {
            if (this.userButton21.Status)
            {
                // The (int) cast unboxes the rate added above. Short-circuit evaluation skips
                // Serial.open when no port is selected.
                if (this.userSelectBox11.SelectedItem == null || Serial.open(this.userSelectBox11.SelectedItem.ToString(), (int)this.userSelectBox12.SelectedItem) == false)
                {
                    Class1.form2.Show(Language.Text102);
                    return;
                }
                // Status is cleared only after a successful open, so a failed attempt leaves the
                // button ready to connect again.
                this.userButton21.Status = false;
            }
            else
            {
                this.closeSerial();
            }
        }

        /// <summary>
        /// Public so other code can drop the connection. Resetting Status makes the next click
        /// connect again.
        /// </summary>
        public void closeSerial()
        {
            Serial.close();
            this.userButton21.Status = true;
        }

        /// <summary>
        /// Shows a line of text in label2, next to the connect button.
        /// </summary>
        public void setInfo(string text)
        {
            this.label2.Text = text;
        }

        /// <summary>
        /// Output switch: Status true switches the output on, false switches it off; CMD_3 then
        /// reads the new state back.
        /// </summary>
        private void userButton22_Button_Click(object sender, EventArgs e)
        {
            // While the port is closed, no command is sent and the user is prompted instead.
            if (Serial.IsOpen == false)
            {
                Class1.form2.ShowSerialNoConnect();
                return;
            }
            Serial.send(this.userButton22.Status ? Command.CMD_9 : Command.CMD_8);
            Serial.send(Command.CMD_3);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Serial.verifyClose();
        }
        #endregion

        #region 组件函数
        /// <summary>
        /// Disposing components also disposes timer1, which was created in that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.userControl24 = new UserControl2();
            this.userControl25 = new UserControl2();
            this.userSelectBox11 = new UserSelectBox1();
            this.userSelectBox12 = new UserSelectBox1();
            this.userSelectBox21 = new UserSelectBox2();
            this.userButton21 = new UserButton2();
            this.userButton22 = new UserButton2();
            this.userButton19 = new UserButton1();
            this.userButton110 = new UserButton1();
            this.userButton113 = new UserButton1();
            this.userButton114 = new UserButton1();
            this.userButton115 = new UserButton1();
            this.userButton116 = new UserButton1();
            this.userButton117 = new UserButton1();
            this.userButton118 = new UserButton1();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // userControl24
            // 
            this.userControl24.Controls.Add(this.label3);
            this.userControl24.Controls.Add(this.userSelectBox11);
            this.userControl24.Controls.Add(this.label4);
            this.userControl24.Controls.Add(this.userSelectBox12);
            this.userControl24.Controls.Add(this.label7);
            this.userControl24.Controls.Add(this.userSelectBox21);
            this.userControl24.Controls.Add(this.label8);
            this.userControl24.Controls.Add(this.userButton21);
            this.userControl24.Controls.Add(this.label2);
            this.userControl24.Location = new Point(0, 0);
            this.userControl24.Name = "userControl24";
            this.userControl24.Size = new Size(523, 105);
            this.userControl24.Title = "USB";
            // 
            // label3
            // 
            this.label3.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.FromArgb(146, 156, 167);
            this.label3.Location = new Point(10, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(90, 30);
            this.label3.Text = "通讯端口";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox11
            // 
            this.userSelectBox11.Location = new Point(100, 25);
            this.userSelectBox11.Name = "userSelectBox11";
            this.userSelectBox11.Size = new Size(120, 25);
            // 
            // label4
            // 
            this.label4.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.FromArgb(146, 156, 167);
            this.label4.Location = new Point(240, 22);
            this.label4.Name = "label4";
            this.label4.Size = new Size(90, 30);
            this.label4.Text = "通讯速率";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox12
            // 
            this.userSelectBox12.Location = new Point(330, 25);
            this.userSelectBox12.Name = "userSelectBox12";
            this.userSelectBox12.Size = new Size(100, 25);
            // 
            // label7
            // 
            this.label7.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label7.ForeColor = Color.FromArgb(146, 156, 167);
            this.label7.Location = new Point(10, 62);
            this.label7.Name = "label7";
            this.label7.Size = new Size(90, 30);
            this.label7.Text = "设备地址";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox21
            // 
            this.userSelectBox21.InputFormat = "";
            this.userSelectBox21.InputStep = 1F;
            this.userSelectBox21.InputText = "1";
            this.userSelectBox21.IsFloat = false;
            this.userSelectBox21.Location = new Point(100, 62);
            this.userSelectBox21.MaxValue = 255F;
            this.userSelectBox21.MinValue = 0F;
            this.userSelectBox21.Name = "userSelectBox21";
            this.userSelectBox21.Size = new Size(80, 30);
            // 
            // label8
            // 
            this.label8.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label8.ForeColor = Color.FromArgb(146, 156, 167);
            this.label8.Location = new Point(190, 62);
            this.label8.Name = "label8";
            this.label8.Size = new Size(10, 30);
            this.label8.Text = "按键锁定";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            this.label8.Visible = false;
            // 
            // userButton21
            // 
            this.userButton21.ButtonText = "联机";
            this.userButton21.ButtonText1 = "断开连接";
            this.userButton21.Location = new Point(240, 62);
            this.userButton21.Name = "userButton21";
            this.userButton21.Size = new Size(100, 30);
            this.userButton21.Button_Click += new EventHandler(this.userButton21_Button_Click);
            // 
            // label2
            // 
            this.label2.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.FromArgb(146, 156, 167);
            this.label2.Location = new Point(350, 62);
            this.label2.Name = "label2";
            this.label2.Size = new Size(170, 30);
            this.label2.Text = "";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userControl25
            // 
            this.userControl25.Controls.Add(this.label9);
            this.userControl25.Controls.Add(this.userButton113);
            this.userControl25.Controls.Add(this.label10);
            this.userControl25.Controls.Add(this.userButton114);
            this.userControl25.Controls.Add(this.label11);
            this.userControl25.Controls.Add(this.userButton115);
            this.userControl25.Controls.Add(this.label12);
            this.userControl25.Controls.Add(this.userButton116);
            this.userControl25.Controls.Add(this.label13);
            this.userControl25.Controls.Add(this.userButton117);
            this.userControl25.Controls.Add(this.userButton118);
            this.userControl25.Controls.Add(this.label5);
            this.userControl25.Controls.Add(this.userButton19);
            this.userControl25.Controls.Add(this.label6);
            this.userControl25.Controls.Add(this.userButton110);
            this.userControl25.Controls.Add(this.pictureBox2);
            this.userControl25.Controls.Add(this.label14);
            this.userControl25.Controls.Add(this.pictureBox3);
            this.userControl25.Controls.Add(this.label1);
            this.userControl25.Controls.Add(this.userButton22);
            this.userControl25.Location = new Point(0, 110);
            this.userControl25.Name = "userControl25";
            this.userControl25.Size = new Size(523, 155);
            this.userControl25.Title = "基础信息";
            // 
            // label9
            // 
            this.label9.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label9.ForeColor = Color.FromArgb(146, 156, 167);
            this.label9.Location = new Point(10, 20);
            this.label9.Name = "label9";
            this.label9.Size = new Size(80, 30);
            this.label9.Text = "输入电压";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton113
            // 
            this.userButton113.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton113.ButtonText = "0.00V";
            this.userButton113.Location = new Point(90, 20);
            this.userButton113.Name = "userButton113";
            this.userButton113.Size = new Size(85, 28);
            this.userButton113.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // label10
            // 
            this.label10.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label10.ForeColor = Color.FromArgb(146, 156, 167);
            this.label10.Location = new Point(180, 20);
            this.label10.Name = "label10";
            this.label10.Size = new Size(80, 30);
            this.label10.Text = "输出电压";
            this.label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton114
            // 
            this.userButton114.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton114.ButtonText = "0.00V";
            this.userButton114.Location = new Point(260, 20);
            this.userButton114.Name = "userButton114";
            this.userButton114.Size = new Size(85, 28);
            this.userButton114.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // label11
            // 
            this.label11.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label11.ForeColor = Color.FromArgb(146, 156, 167);
            this.label11.Location = new Point(10, 52);
            this.label11.Name = "label11";
            this.label11.Size = new Size(80, 30);
            this.label11.Text = "输出电流";
            this.label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton115
            // 
            this.userButton115.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton115.ButtonText = "0.000A";
            this.userButton115.Location = new Point(90, 52);
            this.userButton115.Name = "userButton115";
            this.userButton115.Size = new Size(85, 28);
            this.userButton115.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // label12
            // 
            this.label12.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label12.ForeColor = Color.FromArgb(146, 156, 167);
            this.label12.Location = new Point(180, 52);
            this.label12.Name = "label12";
            this.label12.Size = new Size(80, 30);
            this.label12.Text = "输出功率";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton116
            // 
            this.userButton116.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton116.ButtonText = "0.00W";
            this.userButton116.Location = new Point(260, 52);
            this.userButton116.Name = "userButton116";
            this.userButton116.Size = new Size(85, 28);
            this.userButton116.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // label13
            // 
            this.label13.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label13.ForeColor = Color.FromArgb(146, 156, 167);
            this.label13.Location = new Point(10, 84);
            this.label13.Name = "label13";
            this.label13.Size = new Size(80, 30);
            this.label13.Text = "系统温度";
            this.label13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton117
            // 
            this.userButton117.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton117.ButtonText = "0℃";
            this.userButton117.Location = new Point(90, 84);
            this.userButton117.Name = "userButton117";
            this.userButton117.Size = new Size(60, 28);
            this.userButton117.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // userButton118
            // 
            this.userButton118.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton118.ButtonText = "32℉";
            this.userButton118.Location = new Point(155, 84);
            this.userButton118.Name = "userButton118";
            this.userButton118.Size = new Size(60, 28);
            this.userButton118.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // label5
            // 
            this.label5.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label5.ForeColor = Color.FromArgb(146, 156, 167);
            this.label5.Location = new Point(350, 20);
            this.label5.Name = "label5";
            this.label5.Size = new Size(70, 30);
            this.label5.Text = "产品型号";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton19
            // 
            this.userButton19.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton19.ButtonText = "";
            this.userButton19.Location = new Point(420, 20);
            this.userButton19.Name = "userButton19";
            this.userButton19.Size = new Size(95, 28);
            this.userButton19.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // label6
            // 
            this.label6.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label6.ForeColor = Color.FromArgb(146, 156, 167);
            this.label6.Location = new Point(350, 52);
            this.label6.Name = "label6";
            this.label6.Size = new Size(70, 30);
            this.label6.Text = "固件版本";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton110
            // 
            this.userButton110.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton110.ButtonText = "";
            this.userButton110.Location = new Point(420, 52);
            this.userButton110.Name = "userButton110";
            this.userButton110.Size = new Size(95, 28);
            this.userButton110.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::数控电源上位机.Properties.Resources.绿灯亮;
            this.pictureBox2.Location = new Point(10, 120);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(20, 20);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // label14
            // 
            this.label14.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label14.ForeColor = Color.FromArgb(146, 156, 167);
            this.label14.Location = new Point(35, 115);
            this.label14.Name = "label14";
            this.label14.Size = new Size(110, 30);
            this.label14.Text = "正常";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::数控电源上位机.Properties.Resources.蓝灯亮;
            this.pictureBox3.Location = new Point(150, 120);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(20, 20);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.FromArgb(146, 156, 167);
            this.label1.Location = new Point(175, 115);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 30);
            this.label1.Text = "恒压";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton22
            // 
            this.userButton22.ButtonText = "开启";
            this.userButton22.ButtonText1 = "关闭";
            this.userButton22.Location = new Point(350, 100);
            this.userButton22.Name = "userButton22";
            this.userButton22.Size = new Size(165, 40);
            this.userButton22.Button_Click += new EventHandler(this.userButton22_Button_Click);
            // 
            // UserPage4
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.userControl24);
            this.Controls.Add(this.userControl25);
            this.Name = "UserPage4";
            this.Size = new Size(523, 267);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
