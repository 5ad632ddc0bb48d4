/*
 * An image button wraps a docked Button and chooses its background from four images. BackImage is
 * used normally and BanBackImage while disabled, if one is set. HoverBackImage is used while the
 * pointer is over the button and ClickBackImage while it is pressed. showBackImage restores the
 * resting image and is called from the image setters, EnabledChanged and mouse leave. showText
 * picks ButtonText or ButtonText1 by Status. Clicks on the inner button are passed on as
 * Button_Click.
 */
namespace 数控电源上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserButton1 类：图片按钮。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserButton1 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        public Button button1;
        private Image backImage;
        private Image banBackImage;
        private string buttonText = "";
        /// <summary>
        /// While this is null there is no alternate text, and ButtonText is shown whatever Status
        /// is.
        /// </summary>
        private string buttonText1;
        private bool status = true;

        /// <summary>
        /// Raised with the inner button1 as sender; a click does not change Status.
        /// </summary>
        public event EventHandler Button_Click;
        #endregion

        #region 构造函数

        public UserButton1()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 属性

        public Image BackImage
        {
            get { return this.backImage; }
            set
            {
                this.backImage = value;
                this.showBackImage();
            }
        }
        public Image BanBackImage
        {
            get { return this.banBackImage; }
            set
            {
                this.banBackImage = value;
                this.showBackImage();
            }
        }
        /// <summary>
        /// These two have no setter side effects, so a new image appears only at the next mouse
        /// event.
        /// </summary>
        public Image ClickBackImage { get; set; }
        public Image HoverBackImage { get; set; }

        /// <summary>
        /// Shown while Status is true.
        /// </summary>
        public string ButtonText
        {
            get { return this.buttonText; }
            set
            {
                this.buttonText = value;
                this.showText();
            }
        }
        /// <summary>
        /// Shown while Status is false; ButtonText stands in when this is null.
        /// </summary>
        public string ButtonText1
        {
            get { return this.buttonText1; }
            set
            {
                this.buttonText1 = value;
                this.showText();
            }
        }
        public bool Status
        {
            get { return this.status; }
            set
            {
                this.status = value;
                this.showText();
            }
        }
        public ContentAlignment TextAlign
        {
            get { return this.button1.TextAlign; }
            set { this.button1.TextAlign = value; }
        }
        public Color TextColor
        {
            get { return this.button1.ForeColor; }
            set { this.button1.ForeColor = value; }
        }
        public Font TextFont
        {
            get { return this.button1.Font; }
            set { this.button1.Font = value; }
        }
        #endregion

        #region 按钮的回调函数

        private void showText()
        {
            // For example, with Status false and ButtonText1 "Stop", the button reads "Stop". If
            // ButtonText1 is null, it falls back to ButtonText.
            this.button1.Text = this.status || this.buttonText1 == null ? this.buttonText : this.buttonText1;
        }

        private void showBackImage()
        {
            // When enabled, or when disabled with no BanBackImage, backImage is used. A null
            // backImage then leaves the button with no picture.
            this.button1.BackgroundImage = this.Enabled || this.banBackImage == null ? this.backImage : this.banBackImage;
        }

        private void button1_MouseEnter(object sender, EventArgs e)
        {
            // With no hover image, the current background is kept unchanged.
            if (this.HoverBackImage != null)
            {
                this.button1.BackgroundImage = this.HoverBackImage;
            }
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            // If neither image is set, the background was never replaced, so there is nothing to
            // restore.
            if (this.HoverBackImage != null || this.ClickBackImage != null)
            {
                this.showBackImage();
            }
        }

        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.ClickBackImage != null)
            {
                this.button1.BackgroundImage = this.ClickBackImage;
            }
        }

        private void button1_MouseUp(object sender, MouseEventArgs e)
        {
            // The order matters: first the resting image is restored, then hover is reapplied
            // because the pointer is still over the button. Without a hover image the button ends
            // on the resting image.
            this.button1_MouseLeave(sender, e);
            this.button1_MouseEnter(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is dropped. The sender passed on is button1, not this
            // control.
            if (this.Button_Click != null)
            {
                this.Button_Click(sender, e);
            }
        }

        private void UserButton1_EnabledChanged(object sender, EventArgs e)
        {
            // Enabling or disabling swaps between BackImage and BanBackImage at once.
            this.showBackImage();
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
            this.button1.BackColor = Color.FromArgb(0, 42, 63);
            this.button1.BackgroundImageLayout = ImageLayout.Stretch;
            this.button1.Dock = DockStyle.Fill;
            this.button1.FlatAppearance.BorderColor = Color.FromArgb(2, 169, 248);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 30);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button1.MouseDown += new MouseEventHandler(this.button1_MouseDown);
            this.button1.MouseEnter += new EventHandler(this.button1_MouseEnter);
            this.button1.MouseLeave += new EventHandler(this.button1_MouseLeave);
            this.button1.MouseUp += new MouseEventHandler(this.button1_MouseUp);
            // 
            // UserButton1
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.button1);
            this.Name = "UserButton1";
            this.Size = new Size(80, 30);
            this.EnabledChanged += new EventHandler(this.UserButton1_EnabledChanged);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
