/*
 * The main window is a top bar of clickable labels and two image buttons over a panel that fills
 * the rest and holds seven pages. The first two labels switch between two groups of pages through
 * showPages, which also recolors them so the active one is blue. The third label passes control to
 * the shared dialog in Class1.form2. The settings button toggles userPage6 and the close button
 * calls Class1.close. Pages placed at the same location are kept apart only by their Visible
 * flags.
 */
namespace 数控电源上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>Form1 类：主窗口。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class Form1 : Form
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        private Panel panel1;
        private Panel panel2;
        private UserButton1 userButton11;
        private UserButton1 userButton12;
        public Label label2;
        public Label label3;
        public Label label4;
        public Label label7;
        public UserPage1 userPage1;
        public UserPage2 userPage2;
        public UserPage3 userPage3;
        public UserPage4 userPage4;
        public UserPage5 userPage5;
        public UserPage6 userPage6;
        public UserPage13 userPage13;
        #endregion

        #region 构造函数

        public Form1()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 导航的回调函数

        /// <summary>
        /// 基础功能: the set values, the chart, the quick data and the connection.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            this.showPages(true);
        }

        /// <summary>
        /// 高级功能: the step list and the scans.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            this.showPages(false);
        }

        private void label4_Click(object sender, EventArgs e)
        {
            // The page opens inside the shared dialog instead of this window. showPages never
            // recolors label4, so it stays grey.
            Class1.form2.showPage(Class1.form2.userPage8, Language.Text114);
        }

        private void showPages(bool basic)
        {
            // The chained assignment gives all four basic pages the same flag, and userPage2 and
            // userPage5 get the opposite. Those pairs overlap at (5,5) and (538,5), so only one
            // group ever shows. userPage6 is left alone, so an open settings menu stays open after
            // a switch.
            this.userPage1.Visible = this.userPage13.Visible = this.userPage3.Visible = this.userPage4.Visible = basic;
            this.userPage2.Visible = this.userPage5.Visible = !basic;
            // The blue (2,169,248) marks the active label and the grey marks the other, always as
            // a pair. It matches the colors InitializeComponent gives for the initial basic view.
            this.label2.ForeColor = basic ? Color.FromArgb(2, 169, 248) : Color.FromArgb(146, 156, 167);
            this.label3.ForeColor = basic ? Color.FromArgb(146, 156, 167) : Color.FromArgb(2, 169, 248);
        }

        /// <summary>
        /// 设置: opens and closes the settings menu.
        /// </summary>
        private void userButton11_Button_Click(object sender, EventArgs e)
        {
            this.userPage6.Visible = !this.userPage6.Visible;
            // This raises the menu above its sibling pages in panel2 each time it is toggled.
            this.userPage6.BringToFront();
        }

        private void userButton12_Button_Click(object sender, EventArgs e)
        {
            Class1.close();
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

        /// <summary>
        /// panel1 is added after panel2. Docking handles later-added controls first, so the
        /// 40-pixel top bar is placed before panel2 fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label7 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.userButton11 = new UserButton1();
            this.userButton12 = new UserButton1();
            this.panel2 = new Panel();
            this.userPage6 = new UserPage6();
            this.userPage1 = new UserPage1();
            this.userPage13 = new UserPage13();
            this.userPage3 = new UserPage3();
            this.userPage4 = new UserPage4();
            this.userPage2 = new UserPage2();
            this.userPage5 = new UserPage5();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(0, 30, 46);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.userButton11);
            this.panel1.Controls.Add(this.userButton12);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1066, 40);
            this.panel1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Font = new Font("黑体", 14F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(10, 5);
            this.label7.Name = "label7";
            this.label7.Size = new Size(300, 30);
            this.label7.Text = "数控电源上位机";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Cursor = Cursors.Hand;
            this.label2.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.FromArgb(2, 169, 248);
            this.label2.Location = new Point(330, 5);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 30);
            this.label2.Text = "基础功能";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.Cursor = Cursors.Hand;
            this.label3.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.FromArgb(146, 156, 167);
            this.label3.Location = new Point(490, 5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(150, 30);
            this.label3.Text = "高级功能";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.Click += new EventHandler(this.label3_Click);
            // 
            // label4
            // 
            this.label4.Cursor = Cursors.Hand;
            this.label4.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.FromArgb(146, 156, 167);
            this.label4.Location = new Point(650, 5);
            this.label4.Name = "label4";
            this.label4.Size = new Size(150, 30);
            this.label4.Text = "固件升级";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.Click += new EventHandler(this.label4_Click);
            // 
            // userButton11
            // 
            this.userButton11.BackImage = global::数控电源上位机.Properties.Resources.设置弹窗_正常;
            this.userButton11.ButtonText = "设置";
            this.userButton11.ClickBackImage = global::数控电源上位机.Properties.Resources.设置弹窗_点击;
            this.userButton11.HoverBackImage = global::数控电源上位机.Properties.Resources.设置弹窗_hover;
            this.userButton11.Location = new Point(950, 5);
            this.userButton11.Name = "userButton11";
            this.userButton11.Size = new Size(60, 30);
            this.userButton11.Button_Click += new EventHandler(this.userButton11_Button_Click);
            // 
            // userButton12
            // 
            this.userButton12.ButtonText = "×";
            this.userButton12.Location = new Point(1020, 5);
            this.userButton12.Name = "userButton12";
            this.userButton12.Size = new Size(36, 30);
            this.userButton12.Button_Click += new EventHandler(this.userButton12_Button_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.userPage6);
            this.panel2.Controls.Add(this.userPage1);
            this.panel2.Controls.Add(this.userPage13);
            this.panel2.Controls.Add(this.userPage3);
            this.panel2.Controls.Add(this.userPage4);
            this.panel2.Controls.Add(this.userPage2);
            this.panel2.Controls.Add(this.userPage5);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 1;
            // 
            // userPage6
            // 
            this.userPage6.Location = new Point(906, 0);
            this.userPage6.Name = "userPage6";
            this.userPage6.Visible = false;
            // 
            // userPage1
            // 
            this.userPage1.Location = new Point(5, 5);
            this.userPage1.Name = "userPage1";
            // 
            // userPage13
            // 
            this.userPage13.Location = new Point(5, 280);
            this.userPage13.Name = "userPage13";
            // 
            // userPage3
            // 
            this.userPage3.Location = new Point(538, 5);
            this.userPage3.Name = "userPage3";
            // 
            // userPage4
            // 
            this.userPage4.Location = new Point(538, 280);
            this.userPage4.Name = "userPage4";
            // 
            // userPage2
            // 
            this.userPage2.Location = new Point(5, 5);
            this.userPage2.Name = "userPage2";
            this.userPage2.Visible = false;
            // 
            // userPage5
            // 
            this.userPage5.Location = new Point(538, 5);
            this.userPage5.Name = "userPage5";
            this.userPage5.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 20, 33);
            this.ClientSize = new Size(1066, 600);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数控电源上位机";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
