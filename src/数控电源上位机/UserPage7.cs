/*
 * A 370×218 prompt panel. label1 holds the message and the 确定 button dismisses the prompt. label1
 * gets no text here, so it starts empty; its text is set through the public field.
 */
namespace 数控电源上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserPage7 类：提示。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserPage7 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        public Label label1;
        public UserButton1 userButton11;
        #endregion

        #region 构造函数

        public UserPage7()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 按钮的回调函数

        /// <summary>
        /// The panel does not hide itself; closing is left to the main form's Hideing.
        /// </summary>
        private void userButton11_Button_Click(object sender, EventArgs e)
        {
            Class1.form2.Hideing();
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
            this.label1 = new Label();
            this.userButton11 = new UserButton1();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(330, 90);
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // userButton11
            // 
            this.userButton11.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton11.ButtonText = "确定";
            this.userButton11.Location = new Point(145, 150);
            this.userButton11.Name = "userButton11";
            this.userButton11.Size = new Size(80, 30);
            this.userButton11.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton11.Button_Click += new EventHandler(this.userButton11_Button_Click);
            // 
            // UserPage7
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.userButton11);
            this.Name = "UserPage7";
            this.Size = new Size(370, 218);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
