/*
 * Hosts three grouped panels: six quick-data buttons that open a group page in Form2, a metering
 * switch with capacity and energy readouts, and a brightness box ranging from 0 to 255. Both click
 * handlers first check that the serial port is open and otherwise show Form2's not-connected
 * message. All six group buttons share one handler, which takes the group number from the clicked
 * button's name.
 */
namespace 数控电源上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserPage3 类：快捷数据、计量和亮度。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserPage3 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        public UserControl2 userControl21;
        public UserControl2 userControl22;
        public UserControl2 userControl23;
        public UserButton1 userButton11;
        public UserButton1 userButton12;
        public UserButton1 userButton13;
        public UserButton1 userButton14;
        public UserButton1 userButton15;
        public UserButton1 userButton16;
        /// <summary>
        /// userButton17 and userButton18 get no click handler here; they show capacity (Ah) and
        /// energy (Wh) as their button text.
        /// </summary>
        public UserButton1 userButton17;
        public UserButton1 userButton18;
        public UserButton1 userButton19;
        public Label label1;
        public Label label2;
        public Label label3;
        public UserSelectBox2 userSelectBox21;
        #endregion

        #region 构造函数

        public UserPage3()
        {
            // Must run before the next line, which replaces the data of the userSelectBox21 that
            // it creates.
            this.InitializeComponent();
            // The brightness box sends register d6 when its value changes.
            this.userSelectBox21.data = new UserSelectBox2Data1();
        }

        #endregion

        #region 按钮的回调函数

        /// <summary>
        /// 数据组1..6: opens the group in Form2; the number comes from the button's name.
        /// </summary>
        private void userButton11_Button_Click(object sender, EventArgs e)
        {
            if (Serial.IsOpen == false)
            {
                Class1.form2.ShowSerialNoConnect();
                return;
            }
            // The event comes from a control inside the UserButton1, so its Parent is the button
            // whose name and text are read.
            UserButton1 userButton = (UserButton1)((Control)sender).Parent;
            // The name userButton14 minus userButton1 leaves 4, so userButton11 to userButton16
            // open groups 1 to 6; renaming a button changes its group.
            Class1.form2.userPage10.Init(int.Parse(userButton.Name.Replace("userButton1", "")));
            Class1.form2.showPage(Class1.form2.userPage10, userButton.ButtonText);
        }

        /// <summary>
        /// 计量开关: Status true switches metering on, false switches it off; CMD_3 then reads the
        /// new state back.
        /// </summary>
        private void userButton19_Button_Click(object sender, EventArgs e)
        {
            if (Serial.IsOpen == false)
            {
                Class1.form2.ShowSerialNoConnect();
                return;
            }
            Serial.send(this.userButton19.Status ? Command.CMD_10 : Command.CMD_11);
            Serial.send(Command.CMD_3);
        }
        #endregion

        #region 组件函数
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The six 数据组 buttons all attach userButton11_Button_Click, while userButton19 has its own
        /// handler that reads its Status.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControl21 = new UserControl2();
            this.userControl22 = new UserControl2();
            this.userControl23 = new UserControl2();
            this.userButton11 = new UserButton1();
            this.userButton12 = new UserButton1();
            this.userButton13 = new UserButton1();
            this.userButton14 = new UserButton1();
            this.userButton15 = new UserButton1();
            this.userButton16 = new UserButton1();
            this.userButton17 = new UserButton1();
            this.userButton18 = new UserButton1();
            this.userButton19 = new UserButton1();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.userSelectBox21 = new UserSelectBox2();
            this.SuspendLayout();
            // 
            // userControl21
            // 
            this.userControl21.Controls.Add(this.userButton11);
            this.userControl21.Controls.Add(this.userButton12);
            this.userControl21.Controls.Add(this.userButton13);
            this.userControl21.Controls.Add(this.userButton14);
            this.userControl21.Controls.Add(this.userButton15);
            this.userControl21.Controls.Add(this.userButton16);
            this.userControl21.Location = new Point(0, 0);
            this.userControl21.Name = "userControl21";
            this.userControl21.Size = new Size(523, 80);
            this.userControl21.Title = "快捷数据";
            // 
            // userButton11
            // 
            this.userButton11.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton11.ButtonText = "数据组1";
            this.userButton11.Location = new Point(10, 25);
            this.userButton11.Name = "userButton11";
            this.userButton11.Size = new Size(78, 40);
            this.userButton11.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton11.Button_Click += new EventHandler(this.userButton11_Button_Click);
            // 
            // userButton12
            // 
            this.userButton12.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton12.ButtonText = "数据组2";
            this.userButton12.Location = new Point(94, 25);
            this.userButton12.Name = "userButton12";
            this.userButton12.Size = new Size(78, 40);
            this.userButton12.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton12.Button_Click += new EventHandler(this.userButton11_Button_Click);
            // 
            // userButton13
            // 
            this.userButton13.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton13.ButtonText = "数据组3";
            this.userButton13.Location = new Point(178, 25);
            this.userButton13.Name = "userButton13";
            this.userButton13.Size = new Size(78, 40);
            this.userButton13.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton13.Button_Click += new EventHandler(this.userButton11_Button_Click);
            // 
            // userButton14
            // 
            this.userButton14.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton14.ButtonText = "数据组4";
            this.userButton14.Location = new Point(262, 25);
            this.userButton14.Name = "userButton14";
            this.userButton14.Size = new Size(78, 40);
            this.userButton14.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton14.Button_Click += new EventHandler(this.userButton11_Button_Click);
            // 
            // userButton15
            // 
            this.userButton15.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton15.ButtonText = "数据组5";
            this.userButton15.Location = new Point(346, 25);
            this.userButton15.Name = "userButton15";
            this.userButton15.Size = new Size(78, 40);
            this.userButton15.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton15.Button_Click += new EventHandler(this.userButton11_Button_Click);
            // 
            // userButton16
            // 
            this.userButton16.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton16.ButtonText = "数据组6";
            this.userButton16.Location = new Point(430, 25);
            this.userButton16.Name = "userButton16";
            this.userButton16.Size = new Size(78, 40);
            this.userButton16.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton16.Button_Click += new EventHandler(this.userButton11_Button_Click);
            // 
            // userControl22
            // 
            this.userControl22.Controls.Add(this.label3);
            this.userControl22.Controls.Add(this.userButton19);
            this.userControl22.Controls.Add(this.label1);
            this.userControl22.Controls.Add(this.userButton17);
            this.userControl22.Controls.Add(this.label2);
            this.userControl22.Controls.Add(this.userButton18);
            this.userControl22.Location = new Point(0, 88);
            this.userControl22.Name = "userControl22";
            this.userControl22.Size = new Size(523, 100);
            this.userControl22.Title = "计量";
            // 
            // label3
            // 
            this.label3.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.FromArgb(146, 156, 167);
            this.label3.Location = new Point(10, 25);
            this.label3.Name = "label3";
            this.label3.Size = new Size(160, 30);
            this.label3.Text = "计量开关";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton19
            // 
            this.userButton19.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton19.ButtonText = "开启";
            this.userButton19.ButtonText1 = "关闭";
            this.userButton19.Location = new Point(10, 58);
            this.userButton19.Name = "userButton19";
            this.userButton19.Size = new Size(100, 30);
            this.userButton19.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton19.Button_Click += new EventHandler(this.userButton19_Button_Click);
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.FromArgb(146, 156, 167);
            this.label1.Location = new Point(180, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(160, 30);
            this.label1.Text = "输出容量";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton17
            // 
            this.userButton17.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton17.ButtonText = "0.000Ah";
            this.userButton17.Location = new Point(180, 58);
            this.userButton17.Name = "userButton17";
            this.userButton17.Size = new Size(150, 30);
            this.userButton17.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // label2
            // 
            this.label2.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.FromArgb(146, 156, 167);
            this.label2.Location = new Point(350, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(160, 30);
            this.label2.Text = "输出能量";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton18
            // 
            this.userButton18.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton18.ButtonText = "0.000Wh";
            this.userButton18.Location = new Point(350, 58);
            this.userButton18.Name = "userButton18";
            this.userButton18.Size = new Size(150, 30);
            this.userButton18.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // userControl23
            // 
            this.userControl23.Controls.Add(this.userSelectBox21);
            this.userControl23.Location = new Point(0, 196);
            this.userControl23.Name = "userControl23";
            this.userControl23.Size = new Size(523, 70);
            this.userControl23.Title = "亮度";
            // 
            // userSelectBox21
            // 
            this.userSelectBox21.InputFormat = "";
            this.userSelectBox21.InputStep = 1F;
            this.userSelectBox21.InputText = "0";
            this.userSelectBox21.IsFloat = false;
            this.userSelectBox21.Location = new Point(10, 25);
            this.userSelectBox21.MaxValue = 255F;
            this.userSelectBox21.MinValue = 0F;
            this.userSelectBox21.Name = "userSelectBox21";
            this.userSelectBox21.Size = new Size(100, 30);
            // 
            // UserPage3
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.userControl21);
            this.Controls.Add(this.userControl22);
            this.Controls.Add(this.userControl23);
            this.Name = "UserPage3";
            this.Size = new Size(523, 267);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
