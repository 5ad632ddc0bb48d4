/*
 * A pop-up dialog shows one page at a time in panel1 under a title label. showPage empties panel1,
 * adds the given page, sets the title, then shows the form and raises it. Show(string) and
 * ShowSerialNoConnect both route text through userPage7. The close button only hides the form, so
 * the form and its pages are kept for the next call. InitializeComponent creates the six pages but
 * adds none of them to panel1, so panel1 stays empty until the first showPage.
 */
namespace 数控电源上位机
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>Form2 类：弹窗，一次显示 userPage7..12 中的一页。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class Form2 : Form
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        private Label label1;
        private UserButton1 userButton11;
        private Panel panel1;
        public UserPage7 userPage7;
        public UserPage8 userPage8;
        public UserPage9 userPage9;
        public UserPage10 userPage10;
        public UserPage11 userPage11;
        public UserPage12 userPage12;
        /// <summary>
        /// Every page the dialog can show.
        /// </summary>
        public List<Control> pages;
        #endregion

        #region 构造函数

        public Form2()
        {
            this.InitializeComponent();
            // The list is built after InitializeComponent because the page fields are null before
            // it runs.
            this.pages = new List<Control>() { this.userPage7, this.userPage8, this.userPage9, this.userPage10, this.userPage11, this.userPage12 };
        }

        #endregion

        #region 弹窗函数

        /// <summary>
        /// Shows one page under the title.
        /// </summary>
        public void showPage(Control page, string title)
        {
            // Clear detaches the previous page without disposing it, so that page can be shown
            // again later.
            this.panel1.Controls.Clear();
            this.panel1.Controls.Add(page);
            this.setTitle(title);
            // Calling Show on a form that is already visible just keeps it up, and the page and
            // title are swapped in place.
            this.Show();
            this.BringToFront();
        }

        /// <summary>
        /// 提示: shows the message with an OK button.
        /// </summary>
        public void Show(string text)
        {
            // The text is written before showPage so the message is already filled in when the
            // dialog appears.
            this.userPage7.label1.Text = text;
            this.showPage(this.userPage7, Language.Text115);
        }

        public void ShowSerialNoConnect()
        {
            this.Show(Language.Text100);
        }

        public void Hideing()
        {
            // Hide instead of Close keeps the form and its pages alive for reuse.
            this.Hide();
        }

        public void setTitle(string title)
        {
            this.label1.Text = title;
        }

        private void userButton11_Button_Click(object sender, EventArgs e)
        {
            this.Hideing();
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.userButton11 = new UserButton1();
            this.panel1 = new Panel();
            this.userPage7 = new UserPage7();
            this.userPage8 = new UserPage8();
            this.userPage9 = new UserPage9();
            this.userPage10 = new UserPage10();
            this.userPage11 = new UserPage11();
            this.userPage12 = new UserPage12();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(0, 30, 46);
            this.label1.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(10, 0, 0, 0);
            this.label1.Size = new Size(380, 36);
            this.label1.Text = "提示";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userButton11
            // 
            this.userButton11.ButtonText = "×";
            this.userButton11.Location = new Point(344, 3);
            this.userButton11.Name = "userButton11";
            this.userButton11.Size = new Size(30, 30);
            this.userButton11.Button_Click += new EventHandler(this.userButton11_Button_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new Point(5, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(370, 230);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 20, 33);
            this.ClientSize = new Size(380, 275);
            this.Controls.Add(this.userButton11);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
