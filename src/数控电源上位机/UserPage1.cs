/*
 * Shows two side-by-side setpoint editors: a UserSelectBox2 with format "V" and step 0.01, and one
 * with format "A" and step 0.001. Each box gets a UserSelectBox2Data3 object in the constructor,
 * after InitializeComponent has created the boxes. setValue writes new numbers into both data
 * objects and both box texts. sendValue asks each data object to send itself, the V box first and
 * then the A box.
 */
namespace 数控电源上位机
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserPage1 类。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    /// <class_information>
    ///   <p>UserPage1 类。</p>
    ///     
    ///   <p>
    ///     <br>历史版本:1.0.0</br>
    ///     <br>完成日期:2024.07.20</br>
    ///   </p>
    /// </class_information>
    public class UserPage1 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanel3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        public Panel panel2;
        public Panel panel1;
        public UserSelectBox2 userSelectBox22;
        public UserSelectBox2 userSelectBox21;
        public Label label3;
        public Label label2;
        public Label label4;
        public Label label1;
        #endregion

        #region 构造函数

        public UserPage1()
        {
            this.InitializeComponent();
            // The first constructor argument is true for the V box and false for the A box below.
            // The second argument is true for both.
            this.userSelectBox21.data = new UserSelectBox2Data3(true, true);
            this.userSelectBox22.data = new UserSelectBox2Data3(false, true);
        }

        #endregion

        #region 更改面板的值(电压和电流)
        /// <summary>
        /// 强制更改面板的值
        /// </summary>
        /// <param name="v">电压</param>
        /// <param name="a">电流</param>
        public void setValue(float v, float a)
        {
            // The data objects are updated before the display text, so sendValue sends these
            // numbers even if the text is never re-read.
            this.userSelectBox21.data.Value = v;
            this.userSelectBox22.data.Value = a;
            // The text is the float's default ToString form, with no unit suffix or fixed
            // decimals; for example 12.5f becomes "12.5" rather than the designer-style "5.00V".
            this.userSelectBox21.InputText = v.ToString();
            this.userSelectBox22.InputText = a.ToString();
        }

        /// <summary>
        /// 发送当前面板的值
        /// </summary>
        public void sendValue()
        {
            // Send runs in a fixed order: the V box, then the A box.
            this.userSelectBox21.data.Send();
            this.userSelectBox22.data.Send();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPage1));
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.label3 = new Label();
            this.label4 = new Label();
            this.pictureBox2 = new PictureBox();
            this.userSelectBox22 = new UserSelectBox2();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.userSelectBox21 = new UserSelectBox2();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 267F));
            this.tableLayoutPanel3.Size = new Size(523, 267);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::数控电源上位机.Properties.Resources._1__1_;
            this.panel2.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.userSelectBox22);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(264, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(256, 261);
            this.panel2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.FromArgb(146, 156, 167);
            this.label3.Location = new Point(33, 169);
            this.label3.Name = "label3";
            this.label3.Size = new Size(189, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "上限 5.000A";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.FromArgb(2, 169, 248);
            this.label4.Location = new Point(36, 141);
            this.label4.Name = "label4";
            this.label4.Size = new Size(186, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "电流设置";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(108, 86);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(43, 35);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // userSelectBox22
            // 
            this.userSelectBox22.BackColor = Color.Transparent;
            this.userSelectBox22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userSelectBox22.BackgroundImage")));
            this.userSelectBox22.BackgroundImageLayout = ImageLayout.Stretch;
            this.userSelectBox22.InputFormat = "A";
            this.userSelectBox22.InputStep = 0.001F;
            this.userSelectBox22.InputText = "1.000A";
            this.userSelectBox22.IsFloat = true;
            this.userSelectBox22.Location = new Point(90, 215);
            this.userSelectBox22.MaxValue = -1F;
            this.userSelectBox22.MinValue = -1F;
            this.userSelectBox22.Name = "userSelectBox22";
            this.userSelectBox22.Size = new Size(80, 30);
            this.userSelectBox22.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::数控电源上位机.Properties.Resources._1__1_;
            this.panel1.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.userSelectBox21);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(255, 261);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.FromArgb(146, 156, 167);
            this.label2.Location = new Point(35, 169);
            this.label2.Name = "label2";
            this.label2.Size = new Size(190, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "上限 24.00V";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.FromArgb(2, 169, 248);
            this.label1.Location = new Point(38, 141);
            this.label1.Name = "label1";
            this.label1.Size = new Size(187, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "电压设置";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(108, 86);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(43, 35);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // userSelectBox21
            // 
            this.userSelectBox21.BackColor = Color.Transparent;
            this.userSelectBox21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userSelectBox21.BackgroundImage")));
            this.userSelectBox21.BackgroundImageLayout = ImageLayout.Stretch;
            this.userSelectBox21.InputFormat = "V";
            this.userSelectBox21.InputStep = 0.01F;
            this.userSelectBox21.InputText = "5.00V";
            this.userSelectBox21.IsFloat = true;
            this.userSelectBox21.Location = new Point(90, 215);
            this.userSelectBox21.MaxValue = -1F;
            this.userSelectBox21.MinValue = -1F;
            this.userSelectBox21.Name = "userSelectBox21";
            this.userSelectBox21.Size = new Size(80, 30);
            this.userSelectBox21.TabIndex = 0;
          

            // 
            // UserPage1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "UserPage1";
            this.Size = new Size(523, 267);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion

}
