/*
 * A firmware-upgrade prompt with one two-state button. While the button's Status is true, a press
 * sends Command.CMD_15 over the serial link and clears Status. The next press saves the
 * configuration, closes the port and restarts the program.
 */
namespace 数控电源上位机
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Designer generated code

    /// <summary>
    ///   <para>UserPage8 类：固件升级。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserPage8 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        public Label label1;
        public UserButton1 userButton12;
        #endregion

        #region 构造函数

        public UserPage8()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 按钮的回调函数

        /// <summary>
        /// BOOT sends the upgrade command; the button then reads 重启, which restarts the program.
        /// </summary>
        private void userButton12_Button_Click(object sender, EventArgs e)
        {
            // Status true is the first state, when the button offers BOOT.
            if (this.userButton12.Status)
            {
                if (Serial.IsOpen == false)
                {
                    // With no open port, the error is shown and Status stays true, so the next
                    // press tries BOOT again rather than restarting.
                    Class1.form2.ShowSerialNoConnect();
                    return;
                }
                Serial.send(Command.CMD_15);
                // Status is cleared only after the send call, so the restart state is reached only
                // once the command has gone out.
                this.userButton12.Status = false;
            }
            else
            {
                // The configuration is saved before Application.Restart ends this process, and the
                // port is closed first so that it is free for the new instance.
                Class1.config.saveConfig();
                Serial.close();
                Application.Restart();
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
            this.label1 = new Label();
            this.userButton12 = new UserButton1();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(330, 100);
            this.label1.Text = "点击“BOOT”按钮，将固件放入U盘，升级完成后重启上位机";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // userButton12
            // 
            this.userButton12.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton12.ButtonText = "BOOT";
            this.userButton12.ButtonText1 = "重启";
            this.userButton12.Location = new Point(145, 150);
            this.userButton12.Name = "userButton12";
            this.userButton12.Size = new Size(80, 30);
            this.userButton12.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton12.Button_Click += new EventHandler(this.userButton12_Button_Click);
            // 
            // UserPage8
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.userButton12);
            this.Name = "UserPage8";
            this.Size = new Size(370, 218);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
