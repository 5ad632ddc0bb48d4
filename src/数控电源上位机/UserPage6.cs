/*
 * A 150×90 drop-down menu of three clickable labels, stacked 30 pixels apart. Each click hides the
 * menu and passes the main form (Class1.form2) a target page and a Language text. The page switch
 * itself then happens in showPage.
 */
namespace 数控电源上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserPage6 类：设置菜单。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserPage6 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// These fields are public, so code outside this class can reach each menu entry directly.
        /// </summary>
        public Label label1;
        public Label label2;
        public Label label3;
        #endregion

        #region 构造函数

        public UserPage6()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 菜单的回调函数

        private void label1_Click(object sender, EventArgs e)
        {
            // Hiding comes before showPage, so the menu closes whichever entry was picked.
            this.Visible = false;
            // The second argument is a Language text and not a literal, so the page is shown with
            // text that follows the current language.
            Class1.form2.showPage(Class1.form2.userPage12, Language.Text79);
        }

        private void label2_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            Class1.form2.showPage(Class1.form2.userPage11, Language.Text87);
        }

        private void label3_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            Class1.form2.showPage(Class1.form2.userPage9, Language.Text95);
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
        /// The control is 150×90 and each label is 150×30, so the three labels fill the menu
        /// exactly with no gap between entries.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Cursor = Cursors.Hand;
            this.label1.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 30);
            this.label1.Text = "参数设置";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.Cursor = Cursors.Hand;
            this.label2.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(0, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 30);
            this.label2.Text = "语言设置";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.Cursor = Cursors.Hand;
            this.label3.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(0, 60);
            this.label3.Name = "label3";
            this.label3.Size = new Size(150, 30);
            this.label3.Text = "关于";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.Click += new EventHandler(this.label3_Click);
            // 
            // UserPage6
            // 
            this.BackColor = Color.FromArgb(0, 42, 63);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Name = "UserPage6";
            this.Size = new Size(150, 90);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
