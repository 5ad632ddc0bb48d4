/*
 * Runs a voltage scan, which steps the output voltage at a fixed current, or a current scan, which
 * steps the current at a fixed voltage. A 运行 click builds the whole value list with steps and sets
 * the shared Class1.scanStatus flag so that no other run can start. It then applies the first
 * value at once. After that, timer1 applies one value per tick, waiting the group's delay between
 * values. The stop method clears the flag and resets both buttons, either after the last value or
 * when 停止 is clicked. Each value reaches the device through Class1.form1.userPage1.setValue, with
 * voltage as the first argument and current as the second.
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
    ///   <para>UserPage5 类：电压扫描和电流扫描。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserPage5 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        private Timer timer1;
        public UserControl2 userControl21;
        public UserControl2 userControl22;
        public UserSelectBox2 userSelectBox21;
        public UserSelectBox2 userSelectBox22;
        public UserSelectBox2 userSelectBox23;
        public UserSelectBox2 userSelectBox24;
        public UserSelectBox2 userSelectBox25;
        public UserSelectBox2 userSelectBox26;
        public UserSelectBox2 userSelectBox27;
        public UserSelectBox2 userSelectBox28;
        public UserSelectBox2 userSelectBox29;
        public UserSelectBox2 userSelectBox210;
        public UserButton2 userButton21;
        public UserButton2 userButton22;
        public Label label1;
        public Label label2;
        public Label label3;
        public Label label4;
        public Label label5;
        public Label label6;
        public Label label7;
        public Label label8;
        public Label label9;
        public Label label10;

        /// <summary>
        /// The values the running scan still applies, the next one at index.
        /// </summary>
        private List<float> values = new List<float>();
        /// <summary>
        /// Position of the next value in values; reset to 0 by each run.
        /// </summary>
        private int index;
        /// <summary>
        /// Which group is running. It selects the setValue argument order and which delay box
        /// applies.
        /// </summary>
        private bool vScan;
        #endregion

        #region 构造函数

        public UserPage5()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 扫描

        /// <summary>
        /// The values from start toward stop in steps of step, ending on stop; a step of 0 gives
        /// the start alone.
        /// </summary>
        private static List<float> steps(float start, float stop, float step)
        {
            List<float> list = new List<float>() { start };
            // The sign of step is ignored and the direction comes from stop minus start. For start
            // 5, stop 1 and step 1, s is -1 and the list is 5, 4, 3, 2, 1.
            float s = Math.Abs(step) * Math.Sign(stop - start);
            for (int i = 1; s != 0; i++)
            {
                // Each value is computed from start rather than summed, so float error does not
                // pile up over many steps.
                float v = start + i * s;
                // The tolerance of s/1000 treats a value that lands on stop as stop, so stop is
                // not added twice. For start 1, stop 4.5 and step 1, the value 5 overshoots and
                // the list ends 1, 2, 3, 4, 4.5.
                if (Math.Abs(stop - v) < Math.Abs(s) / 1000 || (s > 0 ? v > stop : v < stop))
                {
                    list.Add(stop);
                    break;
                }
                list.Add(v);
            }
            return list;
        }

        /// <summary>
        /// The message for the run that holds Class1.scanStatus.
        /// </summary>
        private string runningText()
        {
            // A button with Status false is the one showing 停止. When neither button shows 停止,
            // Text103 covers a run whose flag was set elsewhere.
            if (this.userButton22.Status == false)
            {
                return Language.Text104;
            }
            return this.userButton21.Status == false ? Language.Text105 : Language.Text103;
        }

        /// <summary>
        /// A run (a scan or the step list) needs a connection and no other run; else a prompt.
        /// </summary>
        public bool canRun()
        {
            if (Serial.IsOpen == false)
            {
                Class1.form2.ShowSerialNoConnect();
                return false;
            }
            if (Class1.scanStatus)
            {
                Class1.form2.Show(this.runningText());
                return false;
            }
            return true;
        }

        private void userButton22_Button_Click(object sender, EventArgs e)
        {
            this.run(true, this.userButton22);
        }

        private void userButton21_Button_Click(object sender, EventArgs e)
        {
            this.run(false, this.userButton21);
        }

        /// <summary>
        /// 运行 starts the scan of the button's group, 停止 ends it.
        /// </summary>
        private void run(bool vScan, UserButton2 button)
        {
            // A click while the button shows 停止 ends whichever scan is running.
            if (button.Status == false)
            {
                this.stop();
                return;
            }
            if (this.canRun() == false)
            {
                return;
            }
            this.vScan = vScan;
            // Voltage group boxes: 22 is start, 24 is stop and 23 is step. Current group boxes: 29
            // is start, 28 is stop and 27 is step.
            this.values = vScan ? steps(this.userSelectBox22.data.Value, this.userSelectBox24.data.Value, this.userSelectBox23.data.Value)
                : steps(this.userSelectBox29.data.Value, this.userSelectBox28.data.Value, this.userSelectBox27.data.Value);
            this.index = 0;
            // The flag is set before the first value is applied, so canRun refuses any overlapping
            // run.
            Class1.scanStatus = true;
            button.Status = false;
            // Calling the handler directly applies the first value now instead of after one
            // interval.
            this.timer1_Tick(this.timer1, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the next value through the main panel and holds it for the delay; after the
        /// last one the scan ends.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped and then restarted with a fresh interval. This lets a delay
            // edited mid-scan take effect from the next value on.
            this.timer1.Stop();
            if (this.index >= this.values.Count)
            {
                this.stop();
                return;
            }
            float value = this.values[this.index++];
            if (this.vScan)
            {
                Class1.form1.userPage1.setValue(value, this.userSelectBox21.data.Value);
            }
            else
            {
                Class1.form1.userPage1.setValue(this.userSelectBox210.data.Value, value);
            }
            // The delay in seconds becomes milliseconds, for example 1.0S gives 1000. A delay of 0
            // is raised to 1 because Interval must be positive.
            this.timer1.Interval = Math.Max(1, (int)((this.vScan ? this.userSelectBox25 : this.userSelectBox26).data.Value * 1000));
            this.timer1.Start();
        }

        /// <summary>
        /// Public, so other code can end a scan. It frees Class1.scanStatus for other runs.
        /// </summary>
        public void stop()
        {
            this.timer1.Stop();
            this.userButton21.Status = true;
            this.userButton22.Status = true;
            Class1.scanStatus = false;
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
        /// The timer is wired but not enabled here; only run starts it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.userControl21 = new UserControl2();
            this.userControl22 = new UserControl2();
            this.userSelectBox21 = new UserSelectBox2();
            this.userSelectBox22 = new UserSelectBox2();
            this.userSelectBox23 = new UserSelectBox2();
            this.userSelectBox24 = new UserSelectBox2();
            this.userSelectBox25 = new UserSelectBox2();
            this.userSelectBox26 = new UserSelectBox2();
            this.userSelectBox27 = new UserSelectBox2();
            this.userSelectBox28 = new UserSelectBox2();
            this.userSelectBox29 = new UserSelectBox2();
            this.userSelectBox210 = new UserSelectBox2();
            this.userButton21 = new UserButton2();
            this.userButton22 = new UserButton2();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // userControl21
            // 
            this.userControl21.Controls.Add(this.label3);
            this.userControl21.Controls.Add(this.userSelectBox21);
            this.userControl21.Controls.Add(this.label1);
            this.userControl21.Controls.Add(this.userSelectBox22);
            this.userControl21.Controls.Add(this.label4);
            this.userControl21.Controls.Add(this.userSelectBox24);
            this.userControl21.Controls.Add(this.label2);
            this.userControl21.Controls.Add(this.userSelectBox23);
            this.userControl21.Controls.Add(this.label5);
            this.userControl21.Controls.Add(this.userSelectBox25);
            this.userControl21.Controls.Add(this.userButton22);
            this.userControl21.Location = new Point(0, 0);
            this.userControl21.Name = "userControl21";
            this.userControl21.Size = new Size(523, 265);
            this.userControl21.Title = "电压扫描";
            // 
            // label3
            // 
            this.label3.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.FromArgb(146, 156, 167);
            this.label3.Location = new Point(20, 25);
            this.label3.Name = "label3";
            this.label3.Size = new Size(150, 30);
            this.label3.Text = "输出电流";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox21
            // 
            this.userSelectBox21.InputFormat = "A";
            this.userSelectBox21.InputStep = 0.001F;
            this.userSelectBox21.InputText = "1.000A";
            this.userSelectBox21.IsFloat = true;
            this.userSelectBox21.Location = new Point(180, 25);
            this.userSelectBox21.MinValue = 0F;
            this.userSelectBox21.Name = "userSelectBox21";
            this.userSelectBox21.Size = new Size(120, 30);
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.FromArgb(146, 156, 167);
            this.label1.Location = new Point(20, 65);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 30);
            this.label1.Text = "电压开始值";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox22
            // 
            this.userSelectBox22.InputFormat = "V";
            this.userSelectBox22.InputStep = 0.01F;
            this.userSelectBox22.InputText = "1.00V";
            this.userSelectBox22.IsFloat = true;
            this.userSelectBox22.Location = new Point(180, 65);
            this.userSelectBox22.MinValue = 0F;
            this.userSelectBox22.Name = "userSelectBox22";
            this.userSelectBox22.Size = new Size(120, 30);
            // 
            // label4
            // 
            this.label4.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.FromArgb(146, 156, 167);
            this.label4.Location = new Point(20, 105);
            this.label4.Name = "label4";
            this.label4.Size = new Size(150, 30);
            this.label4.Text = "电压停止值";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox24
            // 
            this.userSelectBox24.InputFormat = "V";
            this.userSelectBox24.InputStep = 0.01F;
            this.userSelectBox24.InputText = "5.00V";
            this.userSelectBox24.IsFloat = true;
            this.userSelectBox24.Location = new Point(180, 105);
            this.userSelectBox24.MinValue = 0F;
            this.userSelectBox24.Name = "userSelectBox24";
            this.userSelectBox24.Size = new Size(120, 30);
            // 
            // label2
            // 
            this.label2.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.FromArgb(146, 156, 167);
            this.label2.Location = new Point(20, 145);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 30);
            this.label2.Text = "电压步进值";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox23
            // 
            this.userSelectBox23.InputFormat = "V";
            this.userSelectBox23.InputStep = 0.01F;
            this.userSelectBox23.InputText = "1.00V";
            this.userSelectBox23.IsFloat = true;
            this.userSelectBox23.Location = new Point(180, 145);
            this.userSelectBox23.MinValue = 0F;
            this.userSelectBox23.Name = "userSelectBox23";
            this.userSelectBox23.Size = new Size(120, 30);
            // 
            // label5
            // 
            this.label5.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label5.ForeColor = Color.FromArgb(146, 156, 167);
            this.label5.Location = new Point(20, 185);
            this.label5.Name = "label5";
            this.label5.Size = new Size(150, 30);
            this.label5.Text = "延时";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox25
            // 
            this.userSelectBox25.InputFormat = "S";
            this.userSelectBox25.InputStep = 0.1F;
            this.userSelectBox25.InputText = "1.0S";
            this.userSelectBox25.IsFloat = true;
            this.userSelectBox25.Location = new Point(180, 185);
            this.userSelectBox25.MinValue = 0F;
            this.userSelectBox25.Name = "userSelectBox25";
            this.userSelectBox25.Size = new Size(120, 30);
            // 
            // userButton22
            // 
            this.userButton22.ButtonText = "运行";
            this.userButton22.ButtonText1 = "停止";
            this.userButton22.Location = new Point(340, 105);
            this.userButton22.Name = "userButton22";
            this.userButton22.Size = new Size(120, 40);
            this.userButton22.Button_Click += new EventHandler(this.userButton22_Button_Click);
            // 
            // userControl22
            // 
            this.userControl22.Controls.Add(this.label10);
            this.userControl22.Controls.Add(this.userSelectBox210);
            this.userControl22.Controls.Add(this.label9);
            this.userControl22.Controls.Add(this.userSelectBox29);
            this.userControl22.Controls.Add(this.label8);
            this.userControl22.Controls.Add(this.userSelectBox28);
            this.userControl22.Controls.Add(this.label7);
            this.userControl22.Controls.Add(this.userSelectBox27);
            this.userControl22.Controls.Add(this.label6);
            this.userControl22.Controls.Add(this.userSelectBox26);
            this.userControl22.Controls.Add(this.userButton21);
            this.userControl22.Location = new Point(0, 275);
            this.userControl22.Name = "userControl22";
            this.userControl22.Size = new Size(523, 265);
            this.userControl22.Title = "电流扫描";
            // 
            // label10
            // 
            this.label10.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label10.ForeColor = Color.FromArgb(146, 156, 167);
            this.label10.Location = new Point(20, 25);
            this.label10.Name = "label10";
            this.label10.Size = new Size(150, 30);
            this.label10.Text = "输出电压";
            this.label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox210
            // 
            this.userSelectBox210.InputFormat = "V";
            this.userSelectBox210.InputStep = 0.01F;
            this.userSelectBox210.InputText = "5.00V";
            this.userSelectBox210.IsFloat = true;
            this.userSelectBox210.Location = new Point(180, 25);
            this.userSelectBox210.MinValue = 0F;
            this.userSelectBox210.Name = "userSelectBox210";
            this.userSelectBox210.Size = new Size(120, 30);
            // 
            // label9
            // 
            this.label9.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label9.ForeColor = Color.FromArgb(146, 156, 167);
            this.label9.Location = new Point(20, 65);
            this.label9.Name = "label9";
            this.label9.Size = new Size(150, 30);
            this.label9.Text = "电流开始值";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox29
            // 
            this.userSelectBox29.InputFormat = "A";
            this.userSelectBox29.InputStep = 0.001F;
            this.userSelectBox29.InputText = "0.100A";
            this.userSelectBox29.IsFloat = true;
            this.userSelectBox29.Location = new Point(180, 65);
            this.userSelectBox29.MinValue = 0F;
            this.userSelectBox29.Name = "userSelectBox29";
            this.userSelectBox29.Size = new Size(120, 30);
            // 
            // label8
            // 
            this.label8.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label8.ForeColor = Color.FromArgb(146, 156, 167);
            this.label8.Location = new Point(20, 105);
            this.label8.Name = "label8";
            this.label8.Size = new Size(150, 30);
            this.label8.Text = "电流停止值";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox28
            // 
            this.userSelectBox28.InputFormat = "A";
            this.userSelectBox28.InputStep = 0.001F;
            this.userSelectBox28.InputText = "1.000A";
            this.userSelectBox28.IsFloat = true;
            this.userSelectBox28.Location = new Point(180, 105);
            this.userSelectBox28.MinValue = 0F;
            this.userSelectBox28.Name = "userSelectBox28";
            this.userSelectBox28.Size = new Size(120, 30);
            // 
            // label7
            // 
            this.label7.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label7.ForeColor = Color.FromArgb(146, 156, 167);
            this.label7.Location = new Point(20, 145);
            this.label7.Name = "label7";
            this.label7.Size = new Size(150, 30);
            this.label7.Text = "电流步进值";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox27
            // 
            this.userSelectBox27.InputFormat = "A";
            this.userSelectBox27.InputStep = 0.001F;
            this.userSelectBox27.InputText = "0.100A";
            this.userSelectBox27.IsFloat = true;
            this.userSelectBox27.Location = new Point(180, 145);
            this.userSelectBox27.MinValue = 0F;
            this.userSelectBox27.Name = "userSelectBox27";
            this.userSelectBox27.Size = new Size(120, 30);
            // 
            // label6
            // 
            this.label6.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label6.ForeColor = Color.FromArgb(146, 156, 167);
            this.label6.Location = new Point(20, 185);
            this.label6.Name = "label6";
            this.label6.Size = new Size(150, 30);
            this.label6.Text = "延时";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox26
            // 
            this.userSelectBox26.InputFormat = "S";
            this.userSelectBox26.InputStep = 0.1F;
            this.userSelectBox26.InputText = "1.0S";
            this.userSelectBox26.IsFloat = true;
            this.userSelectBox26.Location = new Point(180, 185);
            this.userSelectBox26.MinValue = 0F;
            this.userSelectBox26.Name = "userSelectBox26";
            this.userSelectBox26.Size = new Size(120, 30);
            // 
            // userButton21
            // 
            this.userButton21.ButtonText = "运行";
            this.userButton21.ButtonText1 = "停止";
            this.userButton21.Location = new Point(340, 105);
            this.userButton21.Name = "userButton21";
            this.userButton21.Size = new Size(120, 40);
            this.userButton21.Button_Click += new EventHandler(this.userButton21_Button_Click);
            // 
            // UserPage5
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.userControl21);
            this.Controls.Add(this.userControl22);
            this.Name = "UserPage5";
            this.Size = new Size(523, 542);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
