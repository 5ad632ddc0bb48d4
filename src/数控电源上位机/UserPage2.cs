/*
 * Runs the voltage/current step list in the grid, either automatically on a timer or one row per
 * press. A run takes the rows whose number lies in the chosen range and passes each to apply,
 * which marks the row and hands its voltage and current to userPage1.setValue. In auto mode the
 * next row follows after the current row's delay. The fields rows, index, cycle and running hold
 * the position and are shared by both modes, so stop, the mode switch and manual stop all reset
 * index to 0. Either mode does nothing unless userPage5.canRun() returns true.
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
    ///   <para>UserPage2 类：步进列表，自动和手动模式。</para>
    /// </summary>
    /// <package>数控电源上位机</package>
    public class UserPage2 : UserControl
    {
        #region 声明区

        /// <summary>
        ///   <para>Required designer variable.</para>
        /// </summary>
        private IContainer components = null;

        private Timer timer1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        public DataGridView dataGridView1;
        /// <summary>
        /// Cycle count (循环次数), minimum 1.
        /// </summary>
        public UserSelectBox2 userSelectBox21;
        /// <summary>
        /// Start number (开始序号), inclusive.
        /// </summary>
        public UserSelectBox2 userSelectBox22;
        /// <summary>
        /// Stop number (停止序号), inclusive; defaults to 10.
        /// </summary>
        public UserSelectBox2 userSelectBox23;
        public UserButton1 userButton14;
        public UserButton1 userButton15;
        public UserButton1 userButton16;
        public UserButton1 userButton17;
        public UserButton1 userButton18;
        public UserButton1 userButton19;
        public UserButton1 userButton111;
        public UserButton1 userButton112;
        public Label label1;
        public Label label2;
        public Label label3;
        public Label label4;
        public Label label5;
        public Label label6;
        public Label label7;

        /// <summary>
        /// The rows of the range, the next one at index, in cycle number cycle.
        /// </summary>
        private List<DataGridViewRow> rows = new List<DataGridViewRow>();
        /// <summary>
        /// Position in rows of the next row to apply; 0 also tells single step to reread the range.
        /// </summary>
        private int index;
        /// <summary>
        /// Current pass, counted from 1; apply shows it on label7.
        /// </summary>
        private int cycle;
        /// <summary>
        /// True from 开始 until stop; lets 继续 resume only a started run, and makes stop clear
        /// Class1.scanStatus once.
        /// </summary>
        private bool running;
        #endregion

        #region 构造函数

        public UserPage2()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 步进列表

        /// <summary>
        /// The rows whose number lies from the start number to the stop number, in grid order.
        /// </summary>
        private List<DataGridViewRow> rangeRows()
        {
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in this.dataGridView1.Rows)
            {
                // Column 0 holds the row number as integer text. Both bounds are inclusive: start
                // 3 and stop 5 pick rows numbered 3, 4 and 5, while a start above the stop gives
                // an empty list.
                int sn = int.Parse(row.Cells[0].Value.ToString());
                if (sn >= this.userSelectBox22.data.Value && sn <= this.userSelectBox23.data.Value)
                {
                    list.Add(row);
                }
            }
            return list;
        }

        /// <summary>
        /// Sets the row's voltage and current on the main panel, which sends them, and marks it.
        /// </summary>
        private void apply(DataGridViewRow row)
        {
            // Clears every status cell first so exactly one row shows the marker.
            foreach (DataGridViewRow r in this.dataGridView1.Rows)
            {
                r.Cells[4].Value = "";
            }
            row.Cells[4].Value = "●";
            this.label6.Text = row.Cells[0].Value.ToString();
            this.label7.Text = this.cycle.ToString();
            // Column 1 is volts and column 2 amps, parsed when the row is applied, so edits to a
            // row take effect when it is reached.
            Class1.form1.userPage1.setValue(float.Parse(row.Cells[1].Value.ToString()), float.Parse(row.Cells[2].Value.ToString()));
        }

        /// <summary>
        /// 自动模式 / 手动模式: shows that mode's buttons; any run stops.
        /// </summary>
        private void userButton14_Button_Click(object sender, EventArgs e)
        {
            // Both mode buttons share this handler; the event comes from the inner button1 of a
            // UserButton1, so the comparison is against userButton14.button1.
            bool auto = sender == this.userButton14.button1;
            // Stopping first halts any auto run and puts index back to 0, so the new mode starts
            // at the first row of the range.
            this.stop();
            this.userButton16.Visible = this.userButton17.Visible = this.userButton18.Visible = this.userButton19.Visible = auto;
            this.userButton112.Visible = this.userButton111.Visible = !auto;
            this.userButton14.TextColor = auto ? Color.FromArgb(2, 169, 248) : Color.White;
            this.userButton15.TextColor = auto ? Color.White : Color.FromArgb(2, 169, 248);
        }

        /// <summary>
        /// 开始: runs the range for the number of cycles.
        /// </summary>
        private void userButton16_Button_Click(object sender, EventArgs e)
        {
            if (Class1.form1.userPage5.canRun() == false)
            {
                return;
            }
            // The range is fixed here; changing the start or stop number during a run does not
            // change which rows it covers.
            this.rows = this.rangeRows();
            this.index = 0;
            this.cycle = 1;
            this.running = true;
            Class1.scanStatus = true;
            // Calling the handler directly applies the first row at once instead of after a timer
            // interval.
            this.timer1_Tick(this.timer1, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the next row and holds it for its delay; after the last row of the last cycle
        /// the run ends.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer off on the paths that end the run, so it restarts
            // only with the new row's delay.
            this.timer1.Stop();
            // Wraps to the next pass. With 2 rows and 2 cycles, ticks apply rows 0 and 1 in cycle
            // 1, then rows 0 and 1 in cycle 2; the fifth tick wraps to cycle 3 and stops, so the
            // last row still holds for its full delay.
            if (this.index >= this.rows.Count)
            {
                this.index = 0;
                this.cycle++;
            }
            // An empty range stops at once, which also keeps the indexer below from running on an
            // empty list.
            if (this.rows.Count == 0 || this.cycle > this.userSelectBox21.data.Value)
            {
                this.stop();
                return;
            }
            DataGridViewRow row = this.rows[this.index++];
            this.apply(row);
            // The delay is in seconds, so 0.5 gives 500 ms; a delay of 0 would give 0, so the
            // interval is raised to 1 ms, the smallest a Timer accepts.
            this.timer1.Interval = Math.Max(1, (int)(float.Parse(row.Cells[3].Value.ToString()) * 1000));
            this.timer1.Start();
        }

        /// <summary>
        /// 暂停 stops only the timer; running stays true, so 继续 can restart it, and the current row's
        /// delay then begins again from its full interval.
        /// </summary>
        private void userButton17_Button_Click(object sender, EventArgs e)
        {
            this.timer1.Stop();
        }

        private void userButton18_Button_Click(object sender, EventArgs e)
        {
            if (this.running)
            {
                this.timer1.Start();
            }
        }

        private void userButton19_Button_Click(object sender, EventArgs e)
        {
            this.stop();
        }

        /// <summary>
        /// Used by 停止 and the mode switch, and public. Clearing scanStatus only when a run was
        /// active leaves it untouched in manual mode.
        /// </summary>
        public void stop()
        {
            this.timer1.Stop();
            this.index = 0;
            if (this.running)
            {
                this.running = false;
                Class1.scanStatus = false;
            }
        }

        /// <summary>
        /// 单步: applies the next row of the range at each press.
        /// </summary>
        private void userButton112_Button_Click(object sender, EventArgs e)
        {
            if (Class1.form1.userPage5.canRun() == false)
            {
                return;
            }
            // The range is read only at the start of a sequence, when index is 0, so changes to
            // the start or stop number apply after the sequence wraps or is reset.
            if (this.index == 0)
            {
                this.rows = this.rangeRows();
            }
            if (this.rows.Count == 0)
            {
                return;
            }
            // Manual steps always show pass 1 on label7.
            this.cycle = 1;
            this.apply(this.rows[this.index]);
            // Wraps around: with 3 rows, presses apply rows 0, 1 and 2, then row 0 again, and the
            // range is reread at that point.
            this.index = (this.index + 1) % this.rows.Count;
        }

        /// <summary>
        /// 停止 (manual): the next single step starts again from the start number.
        /// </summary>
        private void userButton111_Button_Click(object sender, EventArgs e)
        {
            // Touches neither the timer nor running, and leaves the last applied values and marker
            // in place.
            this.index = 0;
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
        /// Column order fixes the cell indices used above: 0 number, 1 voltage, 2 current, 3 delay,
        /// 4 status. 单步 and manual 停止 sit at the same positions as 开始 and 暂停, and the mode switch
        /// keeps only one of these sets visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.userSelectBox21 = new UserSelectBox2();
            this.userSelectBox22 = new UserSelectBox2();
            this.userSelectBox23 = new UserSelectBox2();
            this.userButton14 = new UserButton1();
            this.userButton15 = new UserButton1();
            this.userButton16 = new UserButton1();
            this.userButton17 = new UserButton1();
            this.userButton18 = new UserButton1();
            this.userButton19 = new UserButton1();
            this.userButton111 = new UserButton1();
            this.userButton112 = new UserButton1();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.FromArgb(0, 30, 46);
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5 });
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(523, 330);
            this.dataGridView1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "电压设置(V)";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "电流设置(A)";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "延时（S）";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "状态";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // userButton14
            // 
            this.userButton14.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton14.ButtonText = "自动模式";
            this.userButton14.Location = new Point(10, 340);
            this.userButton14.Name = "userButton14";
            this.userButton14.Size = new Size(100, 30);
            this.userButton14.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton14.Button_Click += new EventHandler(this.userButton14_Button_Click);
            // 
            // userButton15
            // 
            this.userButton15.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton15.ButtonText = "手动模式";
            this.userButton15.Location = new Point(120, 340);
            this.userButton15.Name = "userButton15";
            this.userButton15.Size = new Size(100, 30);
            this.userButton15.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton15.Button_Click += new EventHandler(this.userButton14_Button_Click);
            // 
            // label3
            // 
            this.label3.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.FromArgb(146, 156, 167);
            this.label3.Location = new Point(10, 380);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 30);
            this.label3.Text = "循环次数";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox21
            // 
            this.userSelectBox21.InputFormat = "";
            this.userSelectBox21.InputStep = 1F;
            this.userSelectBox21.InputText = "1";
            this.userSelectBox21.IsFloat = false;
            this.userSelectBox21.Location = new Point(90, 380);
            this.userSelectBox21.MinValue = 1F;
            this.userSelectBox21.Name = "userSelectBox21";
            this.userSelectBox21.Size = new Size(80, 30);
            // 
            // label1
            // 
            this.label1.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.FromArgb(146, 156, 167);
            this.label1.Location = new Point(180, 380);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 30);
            this.label1.Text = "开始序号";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox22
            // 
            this.userSelectBox22.InputFormat = "";
            this.userSelectBox22.InputStep = 1F;
            this.userSelectBox22.InputText = "1";
            this.userSelectBox22.IsFloat = false;
            this.userSelectBox22.Location = new Point(260, 380);
            this.userSelectBox22.MinValue = 1F;
            this.userSelectBox22.Name = "userSelectBox22";
            this.userSelectBox22.Size = new Size(80, 30);
            // 
            // label2
            // 
            this.label2.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.FromArgb(146, 156, 167);
            this.label2.Location = new Point(350, 380);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 30);
            this.label2.Text = "停止序号";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // userSelectBox23
            // 
            this.userSelectBox23.InputFormat = "";
            this.userSelectBox23.InputStep = 1F;
            this.userSelectBox23.InputText = "10";
            this.userSelectBox23.IsFloat = false;
            this.userSelectBox23.Location = new Point(430, 380);
            this.userSelectBox23.MinValue = 1F;
            this.userSelectBox23.Name = "userSelectBox23";
            this.userSelectBox23.Size = new Size(80, 30);
            // 
            // userButton16
            // 
            this.userButton16.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton16.ButtonText = "开始";
            this.userButton16.Location = new Point(10, 420);
            this.userButton16.Name = "userButton16";
            this.userButton16.Size = new Size(90, 30);
            this.userButton16.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton16.Button_Click += new EventHandler(this.userButton16_Button_Click);
            // 
            // userButton17
            // 
            this.userButton17.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton17.ButtonText = "暂停";
            this.userButton17.Location = new Point(110, 420);
            this.userButton17.Name = "userButton17";
            this.userButton17.Size = new Size(90, 30);
            this.userButton17.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton17.Button_Click += new EventHandler(this.userButton17_Button_Click);
            // 
            // userButton18
            // 
            this.userButton18.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton18.ButtonText = "继续";
            this.userButton18.Location = new Point(210, 420);
            this.userButton18.Name = "userButton18";
            this.userButton18.Size = new Size(90, 30);
            this.userButton18.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton18.Button_Click += new EventHandler(this.userButton18_Button_Click);
            // 
            // userButton19
            // 
            this.userButton19.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton19.ButtonText = "停止";
            this.userButton19.Location = new Point(310, 420);
            this.userButton19.Name = "userButton19";
            this.userButton19.Size = new Size(90, 30);
            this.userButton19.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton19.Button_Click += new EventHandler(this.userButton19_Button_Click);
            // 
            // userButton112
            // 
            this.userButton112.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton112.ButtonText = "单步";
            this.userButton112.Location = new Point(10, 420);
            this.userButton112.Name = "userButton112";
            this.userButton112.Size = new Size(90, 30);
            this.userButton112.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton112.Button_Click += new EventHandler(this.userButton112_Button_Click);
            this.userButton112.Visible = false;
            // 
            // userButton111
            // 
            this.userButton111.BackImage = global::数控电源上位机.Properties.Resources.提示弹窗按钮_正常;
            this.userButton111.ButtonText = "停止";
            this.userButton111.Location = new Point(110, 420);
            this.userButton111.Name = "userButton111";
            this.userButton111.Size = new Size(90, 30);
            this.userButton111.TextFont = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userButton111.Button_Click += new EventHandler(this.userButton111_Button_Click);
            this.userButton111.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.FromArgb(146, 156, 167);
            this.label4.Location = new Point(10, 460);
            this.label4.Name = "label4";
            this.label4.Size = new Size(90, 30);
            this.label4.Text = "当前序号";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label6.ForeColor = Color.FromArgb(146, 156, 167);
            this.label6.Location = new Point(100, 460);
            this.label6.Name = "label6";
            this.label6.Size = new Size(60, 30);
            this.label6.Text = "";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label5.ForeColor = Color.FromArgb(146, 156, 167);
            this.label5.Location = new Point(180, 460);
            this.label5.Name = "label5";
            this.label5.Size = new Size(90, 30);
            this.label5.Text = "当前循环";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label7.ForeColor = Color.FromArgb(146, 156, 167);
            this.label7.Location = new Point(270, 460);
            this.label7.Name = "label7";
            this.label7.Size = new Size(60, 30);
            this.label7.Text = "";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UserPage2
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.userButton14);
            this.Controls.Add(this.userButton15);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.userSelectBox21);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.userSelectBox22);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.userSelectBox23);
            this.Controls.Add(this.userButton16);
            this.Controls.Add(this.userButton17);
            this.Controls.Add(this.userButton18);
            this.Controls.Add(this.userButton19);
            this.Controls.Add(this.userButton112);
            this.Controls.Add(this.userButton111);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Name = "UserPage2";
            this.Size = new Size(523, 542);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
