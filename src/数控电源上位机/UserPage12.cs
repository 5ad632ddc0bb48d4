/*
 * A page of five numeric boxes, each beside its label, uses InitializeComponent to give every box
 * its unit, step, minimum of zero, and float or integer mode. The constructor then attaches a
 * UserSelectBox2Data4 with a distinct code to each box. The codes follow the labels from top to
 * bottom, not the field numbers.
 */
namespace 数控电源上位机
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserPage12 类：保护参数设置。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserPage12 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        public Label label1;
        public Label label2;
        public Label label3;
        public Label label4;
        public Label label5;
        public UserSelectBox2 userSelectBox21;
        public UserSelectBox2 userSelectBox22;
        public UserSelectBox2 userSelectBox23;
        public UserSelectBox2 userSelectBox24;
        public UserSelectBox2 userSelectBox25;
        #endregion

        #region 构造函数

        /// <summary>
        /// Each box writes its own register when a value is entered; SerialData fills the values
        /// and their maxima from the supply.
        /// </summary>
        public UserPage12()
        {
            this.InitializeComponent();
            // The data objects are attached after InitializeComponent because the boxes do not
            // exist before it.
            this.userSelectBox21.data = new UserSelectBox2Data4(0xd1);
            this.userSelectBox22.data = new UserSelectBox2Data4(0xd2);
            // userSelectBox25 (W, third row) gets 0xd3 and userSelectBox23 (℃, fourth row) gets
            // 0xd4. Keep these pairs together if boxes are renamed or moved.
            this.userSelectBox25.data = new UserSelectBox2Data4(0xd3);
            this.userSelectBox23.data = new UserSelectBox2Data4(0xd4);
            this.userSelectBox24.data = new UserSelectBox2Data4(0xd5);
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
        /// Each label is added just before its box, and the rows sit 40 pixels apart from y 15 to y
        /// 175. userSelectBox23 is the only integer box, with a step of 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.userSelectBox21 = new UserSelectBox2();
            this.label1 = new Label();
            this.userSelectBox22 = new UserSelectBox2();
            this.label5 = new Label();
            this.userSelectBox25 = new UserSelectBox2();
            this.label2 = new Label();
            this.userSelectBox23 = new UserSelectBox2();
            this.label4 = new Label();
            this.userSelectBox24 = new UserSelectBox2();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.FromArgb(143, 153, 164);
            this.label3.Location = new Point(40, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(150, 30);
            this.label3.Text = "过压保护";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox21
            // 
            this.userSelectBox21.InputFormat = "V";
            this.userSelectBox21.InputStep = 0.01F;
            this.userSelectBox21.InputText = "0.00V";
            this.userSelectBox21.IsFloat = true;
            this.userSelectBox21.Location = new Point(200, 15);
            this.userSelectBox21.MinValue = 0F;
            this.userSelectBox21.Name = "userSelectBox21";
            this.userSelectBox21.Size = new Size(120, 30);
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.FromArgb(143, 153, 164);
            this.label1.Location = new Point(40, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 30);
            this.label1.Text = "过流保护";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox22
            // 
            this.userSelectBox22.InputFormat = "A";
            this.userSelectBox22.InputStep = 0.001F;
            this.userSelectBox22.InputText = "0.000A";
            this.userSelectBox22.IsFloat = true;
            this.userSelectBox22.Location = new Point(200, 55);
            this.userSelectBox22.MinValue = 0F;
            this.userSelectBox22.Name = "userSelectBox22";
            this.userSelectBox22.Size = new Size(120, 30);
            // 
            // label5
            // 
            this.label5.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label5.ForeColor = Color.FromArgb(143, 153, 164);
            this.label5.Location = new Point(40, 95);
            this.label5.Name = "label5";
            this.label5.Size = new Size(150, 30);
            this.label5.Text = "过功率保护";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox25
            // 
            this.userSelectBox25.InputFormat = "W";
            this.userSelectBox25.InputStep = 0.01F;
            this.userSelectBox25.InputText = "0.00W";
            this.userSelectBox25.IsFloat = true;
            this.userSelectBox25.Location = new Point(200, 95);
            this.userSelectBox25.MinValue = 0F;
            this.userSelectBox25.Name = "userSelectBox25";
            this.userSelectBox25.Size = new Size(120, 30);
            // 
            // label2
            // 
            this.label2.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.FromArgb(143, 153, 164);
            this.label2.Location = new Point(40, 135);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 30);
            this.label2.Text = "过温保护";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox23
            // 
            this.userSelectBox23.InputFormat = "℃";
            this.userSelectBox23.InputStep = 1F;
            this.userSelectBox23.InputText = "0℃";
            this.userSelectBox23.IsFloat = false;
            this.userSelectBox23.Location = new Point(200, 135);
            this.userSelectBox23.MinValue = 0F;
            this.userSelectBox23.Name = "userSelectBox23";
            this.userSelectBox23.Size = new Size(120, 30);
            // 
            // label4
            // 
            this.label4.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.FromArgb(143, 153, 164);
            this.label4.Location = new Point(40, 175);
            this.label4.Name = "label4";
            this.label4.Size = new Size(150, 30);
            this.label4.Text = "欠压保护";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox24
            // 
            this.userSelectBox24.InputFormat = "V";
            this.userSelectBox24.InputStep = 0.01F;
            this.userSelectBox24.InputText = "0.00V";
            this.userSelectBox24.IsFloat = true;
            this.userSelectBox24.Location = new Point(200, 175);
            this.userSelectBox24.MinValue = 0F;
            this.userSelectBox24.Name = "userSelectBox24";
            this.userSelectBox24.Size = new Size(120, 30);
            // 
            // UserPage12
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.userSelectBox21);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.userSelectBox22);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.userSelectBox25);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.userSelectBox23);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.userSelectBox24);
            this.Name = "UserPage12";
            this.Size = new Size(370, 218);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
