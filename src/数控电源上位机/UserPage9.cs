/*
 * A 370×218 About panel of four centered labels that get no text here. A bold white title sits at
 * the top, with three grey lines below it; the last line uses a smaller font.
 */
namespace 数控电源上位机
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserPage9 类：关于。Language.textRefresh 填写四行文字。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserPage9 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// These fields are public so their text can be set from outside the class. label4 is 40
        /// pixels tall, which leaves room for more than one line at 10pt.
        /// </summary>
        public Label label1;
        public Label label2;
        public Label label3;
        public Label label4;
        #endregion

        #region 构造函数

        public UserPage9()
        {
            this.InitializeComponent();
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(350, 30);
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.FromArgb(146, 156, 167);
            this.label2.Location = new Point(10, 70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(350, 25);
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.FromArgb(146, 156, 167);
            this.label3.Location = new Point(10, 105);
            this.label3.Name = "label3";
            this.label3.Size = new Size(350, 25);
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.FromArgb(146, 156, 167);
            this.label4.Location = new Point(10, 150);
            this.label4.Name = "label4";
            this.label4.Size = new Size(350, 40);
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UserPage9
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Name = "UserPage9";
            this.Size = new Size(370, 218);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
