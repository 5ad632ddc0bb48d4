/*
 * Offers seven language buttons in panel1, all wired to one click handler. The handler turns the
 * clicked button's name into an index and sets Language.languageMode. setActivate highlights the
 * button whose name number equals index + 1 and resets every other button to userButton11's
 * BackImage. The constructor highlights userButton11 at start.
 */
namespace 数控电源上位机
{
    #region Designer generated code
    public class UserPage11 : System.Windows.Forms.UserControl
    {
        #region 声明区
        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UserButton1 userButton12;
        private UserButton1 userButton17;
        private UserButton1 userButton16;
        private UserButton1 userButton15;
        private UserButton1 userButton13;

        public System.Windows.Forms.Panel panel1;
        public UserButton1 userButton11;
        public UserButton1 userButton14;
        #endregion

        #region 构造函数

        public UserPage11()
        {
            this.InitializeComponent();
            // The inner button1 image is set directly, giving the same state as setActivate(0).
            this.userButton11.button1.BackgroundImage = global::数控电源上位机.Properties.Resources.语言设置_选中;
        }
        #endregion

        #region 语言选择的回调函数
        private void userButton11_Button_Click(object sender, System.EventArgs e)
        {
            // sender is the inner control, so its Parent is the UserButton1. For example
            // "userButton13" minus "userButton1" leaves "3", giving n = 2. For "userButton11" the
            // first match is removed and "1" remains, giving n = 0.
            int n = int.Parse(((System.Windows.Forms.Control)sender).Parent.Name.Replace("userButton1", "")) - 1;
            System.Console.WriteLine(n);
            Language.languageMode = (LanguageMode)n;
        }
        /// <summary>
        /// 设置选中的语言按钮
        /// </summary>
        /// <param name="index">选择语言</param>
        public void setActivate(int index)
        {
            foreach (System.Windows.Forms.Control c in panel1.Controls)
            {
                // The same name arithmetic applies: index 3 selects userButton14. The else branch
                // casts each control to UserButton1, and panel1 holds only UserButton1 controls.
                if (c is UserButton1 && int.Parse(c.Name.Replace("userButton1", "")) == index + 1)
                {
                    ((UserButton1)c).button1.BackgroundImage = global::数控电源上位机.Properties.Resources.语言设置_选中;
                }
                else
                {
                    ((UserButton1)c).button1.BackgroundImage = this.userButton11.BackImage;
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPage11));
            this.panel1 = new System.Windows.Forms.Panel();
            this.userButton17 = new UserButton1();
            this.userButton16 = new UserButton1();
            this.userButton15 = new UserButton1();
            this.userButton14 = new UserButton1();
            this.userButton13 = new UserButton1();
            this.userButton12 = new UserButton1();
            this.userButton11 = new UserButton1();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.userButton17);
            this.panel1.Controls.Add(this.userButton16);
            this.panel1.Controls.Add(this.userButton15);
            this.panel1.Controls.Add(this.userButton14);
            this.panel1.Controls.Add(this.userButton13);
            this.panel1.Controls.Add(this.userButton12);
            this.panel1.Controls.Add(this.userButton11);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 227);
            this.panel1.TabIndex = 0;
            // 
            // userButton17
            // 
            this.userButton17.BackColor = System.Drawing.Color.Transparent;
            this.userButton17.BackImage = ((System.Drawing.Image)(resources.GetObject("userButton17.BackImage")));
            this.userButton17.BanBackImage = null;
            this.userButton17.ButtonText = "한국어";
            this.userButton17.ButtonText1 = null;
            this.userButton17.ClickBackImage = null;
            this.userButton17.HoverBackImage = null;
            this.userButton17.Location = new System.Drawing.Point(44, 177);
            this.userButton17.Name = "userButton17";
            this.userButton17.Size = new System.Drawing.Size(130, 40);
            this.userButton17.Status = true;
            this.userButton17.TabIndex = 6;
            this.userButton17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userButton17.TextColor = System.Drawing.Color.White;
            this.userButton17.TextFont = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userButton17.Button_Click += new System.EventHandler(this.userButton11_Button_Click);
            // 
            // userButton16
            // 
            this.userButton16.BackColor = System.Drawing.Color.Transparent;
            this.userButton16.BackImage = ((System.Drawing.Image)(resources.GetObject("userButton16.BackImage")));
            this.userButton16.BanBackImage = null;
            this.userButton16.ButtonText = "日本語";
            this.userButton16.ButtonText1 = null;
            this.userButton16.ClickBackImage = null;
            this.userButton16.HoverBackImage = null;
            this.userButton16.Location = new System.Drawing.Point(195, 122);
            this.userButton16.Name = "userButton16";
            this.userButton16.Size = new System.Drawing.Size(130, 40);
            this.userButton16.Status = true;
            this.userButton16.TabIndex = 5;
            this.userButton16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userButton16.TextColor = System.Drawing.Color.White;
            this.userButton16.TextFont = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userButton16.Button_Click += new System.EventHandler(this.userButton11_Button_Click);
            // 
            // userButton15
            // 
            this.userButton15.BackColor = System.Drawing.Color.Transparent;
            this.userButton15.BackImage = ((System.Drawing.Image)(resources.GetObject("userButton15.BackImage")));
            this.userButton15.BanBackImage = null;
            this.userButton15.ButtonText = "Português";
            this.userButton15.ButtonText1 = null;
            this.userButton15.ClickBackImage = null;
            this.userButton15.HoverBackImage = null;
            this.userButton15.Location = new System.Drawing.Point(44, 122);
            this.userButton15.Name = "userButton15";
            this.userButton15.Size = new System.Drawing.Size(130, 40);
            this.userButton15.Status = true;
            this.userButton15.TabIndex = 4;
            this.userButton15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userButton15.TextColor = System.Drawing.Color.White;
            this.userButton15.TextFont = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userButton15.Button_Click += new System.EventHandler(this.userButton11_Button_Click);
            // 
            // userButton14
            // 
            this.userButton14.BackColor = System.Drawing.Color.Transparent;
            this.userButton14.BackImage = ((System.Drawing.Image)(resources.GetObject("userButton14.BackImage")));
            this.userButton14.BanBackImage = null;
            this.userButton14.ButtonText = "Русский язык";
            this.userButton14.ButtonText1 = null;
            this.userButton14.ClickBackImage = null;
            this.userButton14.HoverBackImage = null;
            this.userButton14.Location = new System.Drawing.Point(195, 65);
            this.userButton14.Name = "userButton14";
            this.userButton14.Size = new System.Drawing.Size(130, 40);
            this.userButton14.Status = true;
            this.userButton14.TabIndex = 3;
            this.userButton14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userButton14.TextColor = System.Drawing.Color.White;
            this.userButton14.TextFont = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userButton14.Button_Click += new System.EventHandler(this.userButton11_Button_Click);
            // 
            // userButton13
            // 
            this.userButton13.BackColor = System.Drawing.Color.Transparent;
            this.userButton13.BackImage = ((System.Drawing.Image)(resources.GetObject("userButton13.BackImage")));
            this.userButton13.BanBackImage = null;
            this.userButton13.ButtonText = "Deutsch";
            this.userButton13.ButtonText1 = null;
            this.userButton13.ClickBackImage = null;
            this.userButton13.HoverBackImage = null;
            this.userButton13.Location = new System.Drawing.Point(44, 65);
            this.userButton13.Name = "userButton13";
            this.userButton13.Size = new System.Drawing.Size(130, 40);
            this.userButton13.Status = true;
            this.userButton13.TabIndex = 2;
            this.userButton13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userButton13.TextColor = System.Drawing.Color.White;
            this.userButton13.TextFont = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userButton13.Button_Click += new System.EventHandler(this.userButton11_Button_Click);
            // 
            // userButton12
            // 
            this.userButton12.BackColor = System.Drawing.Color.Transparent;
            this.userButton12.BackImage = ((System.Drawing.Image)(resources.GetObject("userButton12.BackImage")));
            this.userButton12.BanBackImage = null;
            this.userButton12.ButtonText = "English";
            this.userButton12.ButtonText1 = null;
            this.userButton12.ClickBackImage = null;
            this.userButton12.HoverBackImage = null;
            this.userButton12.Location = new System.Drawing.Point(195, 12);
            this.userButton12.Name = "userButton12";
            this.userButton12.Size = new System.Drawing.Size(130, 40);
            this.userButton12.Status = true;
            this.userButton12.TabIndex = 1;
            this.userButton12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userButton12.TextColor = System.Drawing.Color.White;
            this.userButton12.TextFont = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userButton12.Button_Click += new System.EventHandler(this.userButton11_Button_Click);
            // 
            // userButton11
            // 
            this.userButton11.BackColor = System.Drawing.Color.Transparent;
            this.userButton11.BackImage = ((System.Drawing.Image)(resources.GetObject("userButton11.BackImage")));
            this.userButton11.BanBackImage = null;
            this.userButton11.ButtonText = "简体中文";
            this.userButton11.ButtonText1 = null;
            this.userButton11.ClickBackImage = null;
            this.userButton11.HoverBackImage = null;
            this.userButton11.Location = new System.Drawing.Point(44, 12);
            this.userButton11.Name = "userButton11";
            this.userButton11.Size = new System.Drawing.Size(130, 40);
            this.userButton11.Status = true;
            this.userButton11.TabIndex = 0;
            this.userButton11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userButton11.TextColor = System.Drawing.Color.White;
            this.userButton11.TextFont = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userButton11.Button_Click += new System.EventHandler(this.userButton11_Button_Click);
            // 
            // UserPage11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "UserPage11";
            this.Size = new System.Drawing.Size(370, 227);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
    #endregion
}
