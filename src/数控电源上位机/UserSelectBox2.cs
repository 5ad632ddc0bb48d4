namespace 数控电源上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserSelectBox2 类：数值输入框。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserSelectBox2 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        public TextBox textBox1;
        /// <summary>
        /// Holds the box's value; pages swap in a device-bound type from UserSelectBox2Data.cs.
        /// </summary>
        public UserSelectBox2Data data = new UserSelectBox2Data();
        private bool edited = false;
        #endregion

        #region 构造函数

        public UserSelectBox2()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 属性

        /// <summary>
        /// The unit shown after the number.
        /// </summary>
        public string InputFormat { get; set; } = "";
        /// <summary>
        /// The Up/Down step; it also sets the decimals shown, 0.01 shows two.
        /// </summary>
        public float InputStep { get; set; } = 1;
        public bool IsFloat { get; set; }
        /// <summary>
        /// -1 leaves that side unbounded.
        /// </summary>
        public float MaxValue { get; set; } = -1;
        public float MinValue { get; set; } = -1;

        /// <summary>
        /// Shows the text; when it holds a number, that number is shown formatted and stored in
        /// data.Value if it differs.
        /// </summary>
        public string InputText
        {
            get { return this.textBox1.Text; }
            set
            {
                float v;
                if (this.parse(value, out v))
                {
                    this.show(v);
                    if (this.data.Value != v)
                    {
                        this.data.Value = v;
                    }
                }
                else
                {
                    this.textBox1.Text = value;
                }
            }
        }
        #endregion

        #region 数值处理

        /// <summary>
        /// Shows v and stores it in data.Value.
        /// </summary>
        public void setValue(float v)
        {
            this.show(v);
            this.data.Value = v;
        }

        private void show(float v)
        {
            int decimals = this.InputStep > 0 ? Math.Max(0, (int)Math.Round(-Math.Log10(this.InputStep))) : 0;
            this.textBox1.Text = v.ToString("F" + decimals) + this.InputFormat;
            this.edited = false;
        }

        private bool parse(string text, out float v)
        {
            text = (text ?? "").Trim();
            if (this.InputFormat != "" && text.EndsWith(this.InputFormat))
            {
                text = text.Substring(0, text.Length - this.InputFormat.Length);
            }
            return float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out v);
        }

        /// <summary>
        /// Clamps v to MinValue/MaxValue, stores it in data.Value (which sends, for the device-bound
        /// types) and shows it.
        /// </summary>
        private void confirm(float v)
        {
            if (this.MaxValue != -1 && v > this.MaxValue)
            {
                v = this.MaxValue;
            }
            if (this.MinValue != -1 && v < this.MinValue)
            {
                v = this.MinValue;
            }
            this.setValue(v);
        }

        /// <summary>
        /// Text that is not a number puts the last value back and sends nothing.
        /// </summary>
        private void confirmText()
        {
            float v;
            if (this.parse(this.textBox1.Text, out v))
            {
                this.confirm(v);
            }
            else
            {
                this.show(this.data.Value);
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.confirmText();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                this.confirm(this.data.Value + (e.KeyCode == Keys.Up ? this.InputStep : -this.InputStep));
                e.Handled = true;
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.edited = true;
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            if (this.edited)
            {
                this.confirmText();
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
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.FromArgb(0, 30, 46);
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.textBox1.ForeColor = Color.White;
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 0;
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Leave += new EventHandler(this.textBox1_Leave);
            // 
            // UserSelectBox2
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.textBox1);
            this.Name = "UserSelectBox2";
            this.Size = new Size(80, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion
    }
    #endregion
}
