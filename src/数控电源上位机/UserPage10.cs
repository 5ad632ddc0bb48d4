/*
 * Edits one of six stored voltage/current groups, each kept as a UserPage10Data in datas. Init(id)
 * must run before either button is pressed, because it creates the UserSelectBox2Data2 objects
 * that sendSaveCmd uses. Init then loads the group's stored V and A into the two boxes. The
 * "启用当前组" button also copies the box values to userPage1 on Class1.form1; both buttons then send
 * the values and CMD_3, and hide Class1.form2. UserPage10Data stores V rounded to two decimals and
 * A rounded to three.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace 数控电源上位机
{
    #region Designer generated code

    /// <summary>
    ///   <para>UserPage10 类。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    /// <class_information>
    ///   <p>UserPage10 类。</p>
    ///     
    ///   <p>
    ///     <br>历史版本:1.0.0</br>
    ///     <br>完成日期:2016.08.09</br>
    ///   </p>
    /// </class_information>
    public class UserPage10 : UserControl
    {
        #region 声明区
        
        /// <summary>
        /// Holds the group key last passed to Init; it stays 0 until Init runs.
        /// </summary>
        public int id;

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        private Label label3;
        private Label label1;
        public Panel panel1;
        public UserSelectBox2 userSelectBox21;
        public UserSelectBox2 userSelectBox22;
        public UserButton1 userButton11;
        public UserButton1 userButton12;

        /// <summary>
        /// Keys are 1 to 6, filled by the constructor, so Init with any other id throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<int, UserPage10Data> datas = new Dictionary<int, UserPage10Data>();
        #endregion

        #region 构造函数

        /// <summary>
        /// 电压电流的组
        /// </summary>
        public UserPage10()
        {
            this.InitializeComponent();

            // The loop bounds are inclusive, which creates exactly six groups keyed 1, 2, 3, 4, 5
            // and 6.
            for(int i=1;i<=6;i++)
            {
                this.datas.Add(i, new UserPage10Data());
            }
        }
        /// <summary>
        /// 获取ID
        /// </summary>
        public int getId()
        {
            return this.id;
        }

        #endregion

        #region 按钮的回调函数

        private void userButton12_Button_Click(object sender, EventArgs e)
        {
            this.sendSaveCmd();
            Class1.form2.Hideing();
        }
        /// <summary>
        /// 数控的初始化
        /// </summary>
        /// <param name="id"></param>
        public void Init(int id)
        {
            // New data objects are created on every Init, so the ones used by an earlier group are
            // dropped. The boolean picks the V box (true) or the A box (false).
            this.userSelectBox21.data = new UserSelectBox2Data2(id, true);
            this.userSelectBox22.data = new UserSelectBox2Data2(id, false);
            this.userSelectBox21.data.Value = this.datas[id].V;
            this.userSelectBox22.data.Value = this.datas[id].A;
            this.userSelectBox21.setValue(this.userSelectBox21.data.Value);
            this.userSelectBox22.setValue(this.userSelectBox22.data.Value);
            // id is set only after loading succeeds, so a bad key leaves the previous id
            // unchanged.
            this.id = id;
        }

        private void userButton11_Button_Click(object sender, EventArgs e)
        {
            // The main page is updated before anything is sent, so it shows the chosen group's
            // values.
            Class1.form1.userPage1.setValue(this.userSelectBox21.data.Value, this.userSelectBox22.data.Value);
            this.sendSaveCmd();
            Class1.form2.Hideing();
        }

        /// <summary>
        /// Both setpoints are sent before Command.CMD_3 goes out over Serial.
        /// </summary>
        private void sendSaveCmd()
        {
            this.userSelectBox21.data.Send();
            this.userSelectBox22.data.Send();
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPage10));
            this.panel1 = new Panel();
            this.userButton12 = new UserButton1();
            this.userSelectBox22 = new UserSelectBox2();
            this.label1 = new Label();
            this.userButton11 = new UserButton1();
            this.userSelectBox21 = new UserSelectBox2();
            this.label3 = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 

            this.panel1.Controls.Add(this.userButton12);
            this.panel1.Controls.Add(this.userSelectBox22);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.userButton11);
            this.panel1.Controls.Add(this.userSelectBox21);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(370, 218);
            this.panel1.TabIndex = 0;
            // 
            // userButton12
            // 
            this.userButton12.BackColor = Color.Transparent;
            this.userButton12.BackImage = ((System.Drawing.Image)(resources.GetObject("userButton12.BackImage")));
            this.userButton12.BanBackImage = null;
            this.userButton12.ButtonText = "保存当前组";
            this.userButton12.ButtonText1 = null;
            this.userButton12.ClickBackImage = ((System.Drawing.Image)(resources.GetObject("userButton12.ClickBackImage")));
            this.userButton12.HoverBackImage = ((System.Drawing.Image)(resources.GetObject("userButton12.HoverBackImage")));
            this.userButton12.Location = new Point(212, 138);
            this.userButton12.Name = "userButton12";
            this.userButton12.Size = new Size(80, 30);
            this.userButton12.Status = true;
            this.userButton12.TabIndex = 8;
            this.userButton12.TextAlign = ContentAlignment.MiddleCenter;
            this.userButton12.TextColor = Color.White;
            this.userButton12.TextFont = new Font("黑体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton12.Button_Click += new EventHandler(userButton12_Button_Click);
            // 
            // userSelectBox22
            // 
            this.userSelectBox22.BackColor = Color.Transparent;
            this.userSelectBox22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userSelectBox22.BackgroundImage")));
            this.userSelectBox22.BackgroundImageLayout = ImageLayout.Stretch;
            this.userSelectBox22.InputFormat = "A";
            this.userSelectBox22.InputStep = 0.001F;
            this.userSelectBox22.InputText = "0.000A";
            this.userSelectBox22.IsFloat = true;
            this.userSelectBox22.Location = new Point(212, 87);
            this.userSelectBox22.MaxValue = -1F;
            this.userSelectBox22.MinValue = -1F;
            this.userSelectBox22.Name = "userSelectBox22";
            this.userSelectBox22.Size = new Size(80, 30);
            this.userSelectBox22.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.FromArgb(143, 153, 164);
            this.label1.Location = new Point(219, 56);
            this.label1.Name = "label1";
            this.label1.Size = new Size(71, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "I-SET(A)";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // userButton11
            //
            this.userButton11.BackColor = Color.Transparent;
            this.userButton11.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton11.BanBackImage = null;
            this.userButton11.ButtonText = "启用当前组";
            this.userButton11.ButtonText1 = null;
            this.userButton11.ClickBackImage = ((System.Drawing.Image)(resources.GetObject("userButton11.ClickBackImage")));
            this.userButton11.HoverBackImage = ((System.Drawing.Image)(resources.GetObject("userButton11.HoverBackImage")));
            this.userButton11.Location = new Point(86, 138);
            this.userButton11.Name = "userButton11";
            this.userButton11.Size = new Size(80, 30);
            this.userButton11.Status = true;
            this.userButton11.TabIndex = 5;
            this.userButton11.TextAlign = ContentAlignment.MiddleCenter;
            this.userButton11.TextColor = Color.White;
            this.userButton11.TextFont = new Font("黑体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton11.Button_Click += new EventHandler(userButton11_Button_Click);
            // 
            // userSelectBox21
            //
            this.userSelectBox21.BackColor = Color.Transparent;
            this.userSelectBox21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userSelectBox21.BackgroundImage")));
            this.userSelectBox21.BackgroundImageLayout = ImageLayout.Stretch;
            this.userSelectBox21.InputFormat = "V";
            this.userSelectBox21.InputStep = 0.01F;
            this.userSelectBox21.InputText = "0.00V";
            this.userSelectBox21.IsFloat = true;
            this.userSelectBox21.Location = new Point(86, 87);
            this.userSelectBox21.MaxValue = -1F;
            this.userSelectBox21.MinValue = -1F;
            this.userSelectBox21.Name = "userSelectBox21";
            this.userSelectBox21.Size = new Size(80, 30);
            this.userSelectBox21.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.FromArgb(143, 153, 164);
            this.label3.Location = new Point(93, 56);
            this.label3.Name = "label3";
            this.label3.Size = new Size(71, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "V-SET(V)";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UserPage10
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "UserPage10";
            this.Size = new Size(370, 218);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }

    #endregion

    /// <summary>
    ///   <para>UserPage10Data 类。</para>
    /// </summary>
    /// <class_information>
    ///   <p>UserPage10Data 类。</p>
    ///
    ///   <p>
    ///     <br>历史版本:1.0.0</br>
    ///     <br>完成日期:2016.08.09</br>
    ///   </p>
    /// </class_information>
    public class UserPage10Data
    {
        #region 声明区

        private float v;
        private float a;
        #endregion

        #region 属性
        public float V
        {
            get
            {
                return this.v;
            }
            set
            {
                // The value is rounded through a two-decimal string, for example 3.14159f becomes
                // "3.14" and then 3.14f. Parse and format both use the current culture, so the
                // round trip stays consistent.
                this.v = float.Parse(value.ToString("F2"));
            }
        }
        public float A
        {
            get
            {
                return this.a;
            }
            set
            {
                // Same string round trip with three decimals, for example 1.23456f becomes "1.235"
                // and then 1.235f.
                this.a = float.Parse(value.ToString("F3"));
            }
        }
        #endregion
    }

}
