/*
 * A two-state button uses Status to choose both its text and its back color. The text comes from
 * ButtonText, or from ButtonText1 when Status is false and ButtonText1 is set. The color is blue
 * for true and green for false. Both text setters reapply the display by assigning Status to
 * itself, so every visible change goes through the Status setter. A click is only passed on;
 * Status changes only when a caller sets it.
 */
namespace 数控电源上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserButton2 类：两种状态的开关按钮。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserButton2 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        public Button button1;
        private string buttonText = "";
        private string buttonText1;
        private bool status = true;

        /// <summary>
        /// Raised with the inner button as sender; a click does not change Status.
        /// </summary>
        public event EventHandler Button_Click;
        #endregion

        #region 构造函数

        public UserButton2()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 属性

        /// <summary>
        /// Shown while Status is true, ButtonText1 while it is false (ButtonText when that is null).
        /// </summary>
        public string ButtonText
        {
            get { return this.buttonText; }
            set
            {
                this.buttonText = value;
                // The self-assignment reruns the Status setter with the current state. If Status
                // is false and ButtonText1 is set, the button keeps showing ButtonText1 rather
                // than the new ButtonText.
                this.Status = this.status;
            }
        }
        public string ButtonText1
        {
            get { return this.buttonText1; }
            set
            {
                this.buttonText1 = value;
                this.Status = this.status;
            }
        }
        /// <summary>
        /// The button is blue while Status is true and green while it is false.
        /// </summary>
        public bool Status
        {
            get { return this.status; }
            set
            {
                this.status = value;
                // For example, Status false with ButtonText1 "Off" reads "Off". With ButtonText1
                // null it reads ButtonText.
                this.button1.Text = value || this.buttonText1 == null ? this.buttonText : this.buttonText1;
                // The true color equals the initial BackColor in InitializeComponent, so the
                // default status of true already looks right before any setter runs.
                this.button1.BackColor = value ? Color.FromArgb(2, 120, 200) : Color.FromArgb(0, 150, 60);
            }
        }
        #endregion

        #region 按钮的回调函数

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.Button_Click != null)
            {
                // Without subscribers the click does nothing. The sender passed on is button1.
                this.Button_Click(sender, e);
            }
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
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = Color.FromArgb(2, 120, 200);
            this.button1.Dock = DockStyle.Fill;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.button1.ForeColor = Color.White;
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // UserButton2
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.button1);
            this.Name = "UserButton2";
            this.Size = new Size(100, 30);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
