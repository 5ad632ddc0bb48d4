/*
 * Plots live voltage and current readings as two spline series on a chart and, while recording is
 * on, collects them as rows that can be exported to an Excel workbook. Readings enter through
 * setChartV and setChartA. Each one appends a point, moves the X view to the newest five points
 * unless the pointer is over the chart, and passes the value on to UserPage13Data. UserPage13Data
 * pairs one voltage with one current, using -1 to mean "not received yet", and adds a six-column
 * row to datas while recording. userButton15.Status false means recording: starting a recording
 * clears datas, and clearing the chart or exporting turns recording off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using System.IO;
using 数控电源上位机.Properties;
using System.Drawing;

namespace 数控电源上位机
{
    public class UserPage13 : UserControl
    {
        /// <summary>
        /// Tells whether the voltage or current series is drawn. The toggle handlers flip these
        /// flags and set the series BorderWidth to 2 or 0 to match.
        /// </summary>
        public bool check_V = false;
        public bool check_A = false;
        /// <summary>
        /// Holds the largest voltage or current seen so far, shared by both series; the Y view is
        /// sized to twice this value. Clearing the chart does not reset it.
        /// </summary>
        public float maxValue_Y = 0;
        /// <summary>
        /// Each recorded row holds six strings in export column order: time, voltage, current,
        /// output state text and two SerialData strings.
        /// </summary>
        public List<string[]> datas=new List<string[]>();

        /**
         * 
         * Chart所属变量
         * 
        */
        private bool chartMouseMoveStatus = false;
        private ChartArea chartArea;
        private Series seriesV, seriesA;
        /// <summary>
        /// isMouseDown is set on MouseDown and cleared on MouseUp. lastMove keeps the pointer X
        /// from the previous drag event, and 0 means there is no previous event yet.
        /// </summary>
        public bool isMouseDown = false;
        public int lastMove = 0;

        private System.ComponentModel.IContainer components = null;
        private Panel panel16;
        private UserButton1 userButton16;
        private UserButton1 userButton18;
        private UserButton1 userButton19;
        private UserButton1 userButton17;
        private Panel panel14;
        private Chart chart1;
        private Panel panel17;
        public Panel panel12;
        public Panel panel15;
        public Panel panel13;
        private SaveFileDialog saveFileDialog1;
        public Label label6;
        public Label label5;
        public UserButton1 userButton15;
        public Label label8;
           
        /**
         * 
         * 构造方法
         * 
        */
        public UserPage13()
        {
            InitializeComponent();
            chartInit();
            // Starts with a 7-point X view; the first reading replaces it with Zoom unless the
            // pointer is over the chart.
            chartArea.AxisX.ScaleView.Size = 7;
            chartArea.AxisY.ScaleView.Size = 10;
            chart1.MouseWheel += new MouseEventHandler(this.chart1_MouseWheel);
            // The flags start false, so these calls switch both series to drawn with the selected
            // images, undoing the BorderWidth 0 set by chartInit. The sender must be the inner
            // button1 because the handlers cast its Parent to UserButton1.
            userButton18_Button_Click(userButton18.button1, new EventArgs());
            userButton19_Button_Click(userButton19.button1, new EventArgs());
        }

        /**
         * 
         * Chart方法
         * 
         */
        private void chart1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // One wheel notch (Delta ±120) changes the view size by one point, and integer
                // division drops partial deltas (60 gives 0). Scrolling down shrinks the view
                // while its size is above 0; scrolling up grows it until it reaches the larger
                // point count.
                int max = seriesV.Points.Count > seriesA.Points.Count ? seriesV.Points.Count : seriesA.Points.Count;
                if (chartArea.AxisX.ScaleView.Size > 0 && e.Delta < 0)
                {
                    chartArea.AxisX.ScaleView.Size += e.Delta / 120;
                }
                else if (e.Delta > 0 && chartArea.AxisX.ScaleView.Size < max)
                {
                    chartArea.AxisX.ScaleView.Size += e.Delta / 120;
                }
            }
            catch (Exception z)
            {
                Console.WriteLine(z.Message);
            }
        }
        
        /// <summary>
        /// Binds to the designer's first area, with series 0 as voltage and series 1 as current.
        /// Each series gets a (0,0) seed, so the first real reading lands at X 2. Both series stay
        /// hidden until toggled on.
        /// </summary>
        public void chartInit()
        {
            chartArea = chart1.ChartAreas[0];

            chartArea.AxisX.ScrollBar.Enabled = false;
            chartArea.AxisY.ScrollBar.Enabled = false;

            seriesV = chart1.Series[0];
            seriesA = chart1.Series[1];
            seriesV.Points.AddXY(0, 0);
            seriesA.Points.AddXY(0, 0);

            seriesV.BorderWidth = 0;
            seriesA.BorderWidth = 0;
        }

        /**
         *
         * 事件处理
         *
        */
        private void userButton18_Button_Click(object sender, EventArgs e)
        {
            // Restyles the UserButton1 that owns the clicked inner Button rather than the field of
            // the same name.
            UserButton1 userButton18 = (UserButton1)((Button)sender).Parent;
            if (check_V == false)
            {
                userButton18.BackImage = global::数控电源上位机.Properties.Resources.电压曲线_选中;
                userButton18.ClickBackImage = global::数控电源上位机.Properties.Resources.电压曲线_选中_点击;
                userButton18.HoverBackImage = global::数控电源上位机.Properties.Resources.电压曲线_选中_hover;
                check_V = true;
                seriesV.BorderWidth = 2;
            }
            else
            {
                userButton18.BackImage = global::数控电源上位机.Properties.Resources.电压曲线_未选中_正常;
                userButton18.ClickBackImage = global::数控电源上位机.Properties.Resources.电压曲线_未选中_点击;
                userButton18.HoverBackImage = global::数控电源上位机.Properties.Resources.电压曲线_未选中_hover;
                
                check_V = false;
                seriesV.BorderWidth = 0;
            }
        }

        private void userButton19_Button_Click(object sender, EventArgs e)
        {
            UserButton1 userButton19 = (UserButton1)((Button)sender).Parent;
            if (check_A == false)
            {
                userButton19.BackImage = global::数控电源上位机.Properties.Resources.电流曲线_选中;
                userButton19.ClickBackImage = global::数控电源上位机.Properties.Resources.电流曲线_选中_点击;
                userButton19.HoverBackImage = global::数控电源上位机.Properties.Resources.电流曲线_选中_hover;
                check_A = true;
                seriesA.BorderWidth = 2;
            }
            else
            {
                userButton19.BackImage = global::数控电源上位机.Properties.Resources.电流曲线_未选中_正常;
                userButton19.ClickBackImage = global::数控电源上位机.Properties.Resources.电流曲线_未选中_点击;
                userButton19.HoverBackImage = global::数控电源上位机.Properties.Resources.电流曲线_未选中_hover;
                check_A = false;
                seriesA.BorderWidth = 0;
            }
        }
        
        public void setChartV(float V)
        {
            // While userPage4.userButton22.Status is true, a reading is dropped completely: it
            // adds no point, changes no maximum and records no row.
            if (!Class1.form1.userPage4.userButton22.Status)
            {
                if (maxValue_Y < V)
                {
                    maxValue_Y = V;
                }
                try
                {
                    // X is one past the current count, so points stay evenly numbered even if the
                    // other series has a different length.
                    seriesV.Points.AddXY(seriesV.Points.Count + 1, V);
                    if (chartMouseMoveStatus == false)
                    {
                        int max = seriesV.Points.Count > seriesA.Points.Count ? seriesV.Points.Count : seriesA.Points.Count;
                        // Follows the newer end of both series. For example, 10 voltage points and
                        // 9 current points give a view from 5 to 10.
                        chartArea.AxisX.ScaleView.Zoom(max - 5, max);
                    }
                }
                catch (Exception z)
                {
                    Console.WriteLine(z.Message);
                }
                // With a largest reading of 12.5, the Y view becomes 25 units tall.
                chartArea.AxisY.ScaleView.Size = maxValue_Y * 2;

                // The setter stores the value and calls addData, which may record a row.
                UserPage13Data.V = V;
            }
        }
        /// <summary>
        /// Mirrors setChartV for the current series and shares maxValue_Y with it.
        /// </summary>
        public void setChartA(float A)
        {
            if (!Class1.form1.userPage4.userButton22.Status)
            {
                if (maxValue_Y < A)
                {
                    maxValue_Y = A;
                }
                try
                {
                    seriesA.Points.AddXY(seriesA.Points.Count + 1, A);
                    if (chartMouseMoveStatus == false)
                    {
                        int max = seriesV.Points.Count > seriesA.Points.Count ? seriesV.Points.Count : seriesA.Points.Count;
                        chartArea.AxisX.ScaleView.Zoom(max - 5, max);
                    }
                }
                catch (Exception z)
                {
                    Console.WriteLine(z.Message);
                }
                chartArea.AxisY.ScaleView.Size = maxValue_Y * 2;

                UserPage13Data.A = A;
            }
        }
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            AxisScaleView viewX = chartArea.AxisX.ScaleView;
            // Any pointer movement over the chart stops auto-follow in setChartV and setChartA
            // until MouseLeave.
            chartMouseMoveStatus = true;

            int max = seriesV.Points.Count > seriesA.Points.Count ? seriesV.Points.Count : seriesA.Points.Count;
            if (chartMouseMoveStatus == false)
            {
                viewX.Zoom(0, max);
                viewX.Position = max / 2;
            }

            // While the button is held, each move event shifts the view one point in the drag
            // direction, kept between 0 and the larger point count. The first event after
            // MouseDown only records X.
            if (isMouseDown)
            {
                if (lastMove != 0 && e.X - lastMove > 0 && viewX.Position < max)
                {
                    viewX.Position += 1;
                }
                else if (lastMove != 0 && e.X - lastMove < 0 && viewX.Position > 0)
                {
                    viewX.Position -= 1;
                }
                lastMove = e.X;
            }
        }

        private void chart1_MouseLeave(object sender, EventArgs e)
        {
            // Lets new readings move the view again.
            chartMouseMoveStatus = false;
        }

        private void userButton17_Button_Click(object sender, EventArgs e)
        {
            // Without an open serial port, a message is shown and nothing changes.
            if (Serial.IsOpen == false)
            {
                Class1.form2.ShowSerialNoConnect();
                return;
            }

            // Both series get the (0,0) seed back after clearing, as at start.
            seriesV.Points.Clear();
            seriesA.Points.Clear();
            seriesV.Points.AddXY(0, 0);
            seriesA.Points.AddXY(0, 0);
            // Clearing also drops recorded rows and sets Status true, which stops recording.
            datas.Clear();
            userButton15.Status = true;
        }

        private void userButton16_Button_Click(object sender, EventArgs e)
        {
            if (Serial.IsOpen == false)
            {
                Class1.form2.ShowSerialNoConnect();
                return;
            }

            // Stops recording before the dialog, so datas does not grow while it is written.
            userButton15.Status = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string FilePath = saveFileDialog1.FileName;
                if (FilePath != "")
                {
                    try
                    {
                        using (var excelPackage = new ExcelPackage())
                        {
                            var worksheet = excelPackage.Workbook.Worksheets.Add("Sheet1");
                            // EPPlus cells are 1-based: headers go in row 1 and data starts in row
                            // 2. Each row must have at least six entries, as toArray produces.
                            for (int i = 1; i <= 6; i++)
                            {
                                worksheet.Columns[i].Width = 30;
                            }
                            worksheet.Cells[1, 1].Value = Language.Text116;
                            worksheet.Cells[1, 2].Value = Language.Text117;
                            worksheet.Cells[1, 3].Value = Language.Text118;
                            worksheet.Cells[1, 4].Value = Language.Text119;
                            worksheet.Cells[1, 5].Value = Language.Text120;
                            worksheet.Cells[1, 6].Value = Language.Text121;
                            for (int i = 0; i < datas.Count; i++)
                            {
                                for (int j = 0; j < 6; j++)
                                {
                                    worksheet.Cells[i + 2, j + 1].Value = datas[i][j];
                                }
                            }

                            excelPackage.SaveAs(new FileInfo(FilePath));
                        }
                        Class1.form2.Show(Language.Text122);
                    }
                    catch (Exception)
                    {
                        // Any exception while building or saving shows this message instead of the
                        // success one.
                        Class1.form2.Show(Language.Text123);
                    }
                }
            }
        }

        private void userButton15_Button_Click(object sender, EventArgs e)
        {
            if (Serial.IsOpen == false)
            {
                Class1.form2.ShowSerialNoConnect();
                return;
            }

            // Status true means not recording, so starting a recording first clears old rows, and
            // the toggle then flips the state.
            if (userButton15.Status == true)
            {
                datas.Clear();
            }
            userButton15.Status = !userButton15.Status;
        }

        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            lastMove = 0;
            isMouseDown = true;
        }

        private void chart1_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top bar with the buttons and labels, and below it the chart with a
        /// bottom caption. Its two spline series are the ones chartInit takes by index.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPage13));
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            this.panel13 = new Panel();
            this.panel16 = new Panel();
            this.userButton15 = new UserButton1();
            this.userButton16 = new UserButton1();
            this.label6 = new Label();
            this.userButton18 = new UserButton1();
            this.userButton19 = new UserButton1();
            this.userButton17 = new UserButton1();
            this.label5 = new Label();
            this.panel15 = new Panel();
            this.panel14 = new Panel();
            this.chart1 = new Chart();
            this.panel17 = new Panel();
            this.label8 = new Label();
            this.panel12 = new Panel();
            this.saveFileDialog1 = new SaveFileDialog();
            this.panel13.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.panel17.SuspendLayout();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.panel16);
            this.panel13.Controls.Add(this.panel15);
            this.panel13.Dock = DockStyle.Top;
            this.panel13.Location = new Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(523, 32);
            this.panel13.TabIndex = 0;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.userButton15);
            this.panel16.Controls.Add(this.userButton16);
            this.panel16.Controls.Add(this.label6);
            this.panel16.Controls.Add(this.userButton18);
            this.panel16.Controls.Add(this.userButton19);
            this.panel16.Controls.Add(this.userButton17);
            this.panel16.Controls.Add(this.label5);
            this.panel16.Dock = DockStyle.Fill;
            this.panel16.Location = new Point(55, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(468, 32);
            this.panel16.TabIndex = 8;
            // 
            // userButton15
            // 
            this.userButton15.BackColor = Color.Transparent;
            this.userButton15.BackImage = ((Image)(resources.GetObject("userButton15.BackImage")));
            this.userButton15.BanBackImage = null;
            this.userButton15.ButtonText = "开始记录";
            this.userButton15.ButtonText1 = "停止记录";
            this.userButton15.ClickBackImage = ((Image)(resources.GetObject("userButton15.ClickBackImage")));
            this.userButton15.HoverBackImage = ((Image)(resources.GetObject("userButton15.HoverBackImage")));
            this.userButton15.Location = new Point(3, 2);
            this.userButton15.Name = "userButton15";
            this.userButton15.Size = new Size(80, 25);
            this.userButton15.Status = true;
            this.userButton15.TabIndex = 0;
            this.userButton15.TextAlign = ContentAlignment.MiddleCenter;
            this.userButton15.TextColor = Color.White;
            this.userButton15.TextFont = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userButton15.Button_Click += new EventHandler(this.userButton15_Button_Click);
            // 
            // userButton16
            // 
            this.userButton16.BackColor = Color.Transparent;
            this.userButton16.BackImage = ((Image)(resources.GetObject("userButton16.BackImage")));
            this.userButton16.BanBackImage = null;
            this.userButton16.ButtonText = "";
            this.userButton16.ButtonText1 = null;
            this.userButton16.ClickBackImage = ((Image)(resources.GetObject("userButton16.ClickBackImage")));
            this.userButton16.HoverBackImage = ((Image)(resources.GetObject("userButton16.HoverBackImage")));
            this.userButton16.Location = new Point(89, 2);
            this.userButton16.Name = "userButton16";
            this.userButton16.Size = new Size(25, 25);
            this.userButton16.Status = true;
            this.userButton16.TabIndex = 1;
            this.userButton16.TextAlign = ContentAlignment.MiddleCenter;
            this.userButton16.TextColor = Color.White;
            this.userButton16.TextFont = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userButton16.Button_Click += new EventHandler(this.userButton16_Button_Click);
            // 
            // label6
            // 
            this.label6.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(367, -1);
            this.label6.Name = "label6";
            this.label6.Size = new Size(84, 30);
            this.label6.TabIndex = 6;
            this.label6.Text = "输出电流(A)";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // userButton18
            // 
            this.userButton18.BackColor = Color.Transparent;
            this.userButton18.BackImage = global::数控电源上位机.Properties.Resources.电压曲线_未选中_正常;
            this.userButton18.BanBackImage = null;
            this.userButton18.ButtonText = "";
            this.userButton18.ButtonText1 = null;
            this.userButton18.ClickBackImage = global::数控电源上位机.Properties.Resources.电压曲线_未选中_点击;
            this.userButton18.HoverBackImage = global::数控电源上位机.Properties.Resources.电压曲线_未选中_hover;
            this.userButton18.Location = new Point(182, 5);
            this.userButton18.Name = "userButton18";
            this.userButton18.Size = new Size(20, 20);
            this.userButton18.Status = true;
            this.userButton18.TabIndex = 3;
            this.userButton18.TextAlign = ContentAlignment.MiddleCenter;
            this.userButton18.TextColor = Color.White;
            this.userButton18.TextFont = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userButton18.Button_Click += new EventHandler(this.userButton18_Button_Click);
            // 
            // userButton19
            // 
            this.userButton19.BackColor = Color.Transparent;
            this.userButton19.BackImage = global::数控电源上位机.Properties.Resources.电流曲线_未选中_正常;
            this.userButton19.BanBackImage = null;
            this.userButton19.ButtonText = "";
            this.userButton19.ButtonText1 = null;
            this.userButton19.ClickBackImage = global::数控电源上位机.Properties.Resources.电流曲线_未选中_点击;
            this.userButton19.HoverBackImage = global::数控电源上位机.Properties.Resources.电流曲线_未选中_hover;
            this.userButton19.Location = new Point(341, 5);
            this.userButton19.Name = "userButton19";
            this.userButton19.Size = new Size(20, 20);
            this.userButton19.Status = true;
            this.userButton19.TabIndex = 5;
            this.userButton19.TextAlign = ContentAlignment.MiddleCenter;
            this.userButton19.TextColor = Color.White;
            this.userButton19.TextFont = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userButton19.Button_Click += new EventHandler(this.userButton19_Button_Click);
            // 
            // userButton17
            // 
            this.userButton17.BackColor = Color.Transparent;
            this.userButton17.BackImage = ((Image)(resources.GetObject("userButton17.BackImage")));
            this.userButton17.BanBackImage = null;
            this.userButton17.ButtonText = "";
            this.userButton17.ButtonText1 = null;
            this.userButton17.ClickBackImage = ((Image)(resources.GetObject("userButton17.ClickBackImage")));
            this.userButton17.HoverBackImage = ((Image)(resources.GetObject("userButton17.HoverBackImage")));
            this.userButton17.Location = new Point(120, 2);
            this.userButton17.Name = "userButton17";
            this.userButton17.Size = new Size(25, 25);
            this.userButton17.Status = true;
            this.userButton17.TabIndex = 2;
            this.userButton17.TextAlign = ContentAlignment.MiddleCenter;
            this.userButton17.TextColor = Color.White;
            this.userButton17.TextFont = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.userButton17.Button_Click += new EventHandler(this.userButton17_Button_Click);
            // 
            // label5
            // 
            this.label5.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(208, -1);
            this.label5.Name = "label5";
            this.label5.Size = new Size(84, 30);
            this.label5.TabIndex = 4;
            this.label5.Text = "输出电压(V)";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel15
            // 
            this.panel15.Dock = DockStyle.Left;
            this.panel15.Location = new Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(55, 32);
            this.panel15.TabIndex = 7;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.chart1);
            this.panel14.Controls.Add(this.panel17);
            this.panel14.Dock = DockStyle.Fill;
            this.panel14.Location = new Point(0, 32);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(523, 235);
            this.panel14.TabIndex = 1;
            // 
            // chart1
            // 
            this.chart1.BackColor = Color.Transparent;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            chartArea1.AxisX.LabelStyle.ForeColor = Color.FromArgb(54, 177, 235);
            chartArea1.AxisX.LineColor = Color.FromArgb(0, 42, 63);
            chartArea1.AxisX.MajorGrid.LineColor = Color.FromArgb(0, 30, 46);
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            chartArea1.AxisY.LabelStyle.ForeColor = Color.FromArgb(54, 177, 235);
            chartArea1.AxisY.LineColor = Color.FromArgb(0, 42, 63);
            chartArea1.AxisY.MajorGrid.LineColor = Color.FromArgb(0, 30, 46);
            chartArea1.BackColor = Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(0, 0);
            this.chart1.Name = "chart1";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Spline;
            series1.Color = Color.FromArgb(2, 174, 255);
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Spline;
            series2.Color = Color.FromArgb(0, 216, 14);
            series2.IsVisibleInLegend = false;
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Size = new Size(523, 215);
            this.chart1.TabIndex = 7;
            this.chart1.Text = "chart1";
            this.chart1.MouseDown += new MouseEventHandler(this.chart1_MouseDown);
            this.chart1.MouseLeave += new EventHandler(this.chart1_MouseLeave);
            this.chart1.MouseMove += new MouseEventHandler(this.chart1_MouseMove);
            this.chart1.MouseUp += new MouseEventHandler(this.chart1_MouseUp);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label8);
            this.panel17.Dock = DockStyle.Bottom;
            this.panel17.Location = new Point(0, 215);
            this.panel17.Name = "panel17";
            this.panel17.Padding = new Padding(0, 0, 35, 0);
            this.panel17.Size = new Size(523, 20);
            this.panel17.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = DockStyle.Right;
            this.label8.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = Color.FromArgb(147, 157, 168);
            this.label8.Location = new Point(397, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(91, 14);
            this.label8.TabIndex = 7;
            this.label8.Text = "读取次数(次)";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel14);
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Dock = DockStyle.Fill;
            this.panel12.Location = new Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(523, 267);
            this.panel12.TabIndex = 6;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Excel文件(*.xlsx)|*.xlsx";
            // 
            // UserPage13
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panel12);
            this.Name = "UserPage13";
            this.Size = new Size(523, 267);
            this.panel13.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Holds the latest voltage and current; setting either property stores the value and then
    /// calls addData.
    /// </summary>
    public static class UserPage13Data
    {
        public static float V
        {
            get
            {
                return v;
            }
            set
            {
                v = value;
                addData();
            }
        }

        public static float A
        {
            get
            {
                return a;
            }
            set
            {
                a = value;
                addData();
            }
        }

        /// <summary>
        /// -1 marks a value not yet received, so a real reading of exactly -1 also counts as
        /// missing.
        /// </summary>
        public static float v = -1, a = -1;
        public static DateTime time;
        public static bool openStatus;
        public static UInt32 moudle;
        public static UInt32 status;

        public static string[] toArray()
        {
            time = DateTime.Now;
            openStatus = Class1.form1.userPage4.userButton22.Status;

            // Formats the row; for example, V 5 and A 0.1234 give "5.00V" and "0.123A". The output
            // state text comes from userButton22.Status at the moment the row is built.
            String[] row = new String[] { time.ToString("yyyy/MM/dd HH:mm:ss"), V.ToString("F2") + "V", A.ToString("F3") + "A", openStatus ? Language.Text112 : Language.Text111, SerialData.getData32String(), SerialData.getData31String() };
            // Resetting both values makes the next row wait for a fresh pair. A sequence V, V, A
            // therefore gives one row that holds the second voltage.
            v = -1;
            a = -1;
            return row;
        }

        public static void addData()
        {
            // A row is added only when both values are present and userButton15.Status is false,
            // which means recording.
            if (v != -1 && a != -1)
            {
                if (Class1.form1.userPage13.userButton15.Status == false)
                {
                    Class1.form1.userPage13.datas.Add(UserPage13Data.toArray());
                }
            }
        }
    }
}
