using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;
using Excel = Microsoft.Office.Interop.Excel;
using Surfer;

namespace GEInfosExtra
{
    public partial class mainForm
    {
        public void modifyContour(Object args)
        {
            Surfer.Application surferApp;
            try
            {
                //create this object in case it doesn't exist yet 
                surferApp = new Surfer.Application();
            }
            catch (Exception)
            {
                run = false;
                MessageBox.Show("您尚未安装或者注册Surfer软件，请安装并注册后重试！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }

            string file= ((threadArgs)args).BlankedGrid;
            if (!System.IO.File.Exists(file))
            {
                run = false;
                MessageBox.Show("数据文件丢失，请重新提取高程绘制等高线！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            double distance = ((threadArgs)args).distance;
            string OutCADFile = ((threadArgs)args).OutCADFile;
            try
            {
                string []value=((threadArgs)args).value;
                surferApp.Visible = false;
                surferApp.WindowState = Surfer.SrfWindowState.srfWindowStateMinimized;
                surferApp.ScreenUpdating = false;
                // Create a new plot document
                Surfer.PlotDocument plotDoc = (Surfer.PlotDocument)surferApp.Documents.Add(Surfer.SrfDocTypes.srfDocPlot);

                // Add contour map from grid
                Surfer.IMapFrame mapFrame = plotDoc.Shapes.AddContourMap(file);

                // Turn off axes, ticks, and labels
                mapFrame.Axes.Item(1).Visible = false;
                mapFrame.Axes.Item(2).Visible = false;
                mapFrame.Axes.Item(3).Visible = false;
                mapFrame.Axes.Item(4).Visible = false;

                // Set contour smoothing and export the CAD file
                Surfer.ContourMap contourMap = (Surfer.ContourMap)mapFrame.Overlays.Item(1);

                if (distance > 0)
                {
                    contourMap.Levels.AutoGenerate(Convert.ToDouble(value[0]), Convert.ToDouble(value[1]), distance);
                }
                
                contourMap.SmoothContours = Surfer.SrfConSmoothType.srfConSmoothHigh;
                contourMap.ExportContours(OutCADFile, Surfer.SrfConFormat.srfConFormatDXF2004);
                MethodInvoker mi = new MethodInvoker(createCADSuc);
                this.BeginInvoke(mi);

            }
            catch (Exception)
            {
                run = false;
                MessageBox.Show("等高线绘制错误！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            }
            finally
            {
                //close the document so we don't save it 
                surferApp.Documents.CloseAll(Surfer.SrfSaveTypes.srfSaveChangesNo);
                surferApp.Quit();
            }

        }

        private void button45_Click(object sender, EventArgs e)
        {
            try
            {

                double north = Convert.ToDouble(textBox13.Text);
                double south = Convert.ToDouble(textBox21.Text);
                double west = Convert.ToDouble(textBox22.Text);
                double east = Convert.ToDouble(textBox27.Text);

                makeMyMapsForm main = new makeMyMapsForm();
                if (!main.validateLatLng(north, south, west, east))
                {
                    return;
                }
                
                if (comboBox10.SelectedIndex == 0)
                {
                    MessageBox.Show("请设置下载影像放大的级别！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"信息提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                DownloadImages dlg = new DownloadImages();
                dlg.ShowDialog(this);
            }
            catch (Exception mess)
            {

                MessageBox.Show(mess.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// 填充矩形范围
        /// </summary>
        /// <param name="latMax"></param>
        /// <param name="latMin"></param>
        /// <param name="lngMin"></param>
        /// <param name="lngMax"></param>
        public void showDownloadImageRegion(string latMax, string latMin, string lngMin, string lngMax)
        {
            if (tabControl1.SelectedIndex == 3)
            {
                textBox13.Text = latMax;
                textBox21.Text = latMin;
                textBox22.Text = lngMin;
                textBox27.Text = lngMax;

                webBrowserCtrl.Document.InvokeScript("addPolygonOnEarth", new object[] { latMax, latMin, lngMin, lngMax });
            }
        }

        private void button30_Click(object sender, EventArgs e)
        {
            try
            {
                double north = Convert.ToDouble(textBox13.Text);
                double south = Convert.ToDouble(textBox21.Text);
                double west = Convert.ToDouble(textBox22.Text);
                double east = Convert.ToDouble(textBox27.Text);

                makeMyMapsForm main = new makeMyMapsForm();
                if (!main.validateLatLng(north, south, west, east))
                {
                    return;
                }
                webBrowserCtrl.Document.InvokeScript("addPolygonOnEarth", new object[] {textBox13.Text,textBox21.Text,textBox22.Text,textBox27.Text });
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message,"信息提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 在地图上显示鼠标移动时输出的消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="flag"></param>
        public void setMousemoveMsg(string msg, bool flag)
        {
            if (!checkBox13.Checked)
                return;
            if (flag)
            {
                label160.Text = msg;
            }
            else
            {
                label160.Text = "";
            }
            webBrowserCtrl.Document.InvokeScript("setOnEventListenerShowMsgMousemove", new object[] { flag});
        }
        public void showMsgTrackMouse()
        {
            Point ptPanel = new Point(panel2.Left, panel2.Top);
            Point pt = this.PointToScreen(ptPanel);
            label160.Location = new Point(Cursor.Position.X - pt.X+15, Cursor.Position.Y - pt.Y-15);
        }
        /// <summary>
        /// 收到web事件消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="f"></param>
        public void setMousemoveMsgByWeb(string msg, string f)
        {
            bool flag = System.Convert.ToBoolean(f);
            setMousemoveMsg(msg, flag);
        }

        private void checkBox13_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox13.Checked)
            {
                label160.Visible = true;
            }
            else
            {
                label160.Text = "";
                label160.Visible = false;
            }
        }
        /// <summary>
        /// 是否开启自动更新功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {
            iniClass cfg = new iniClass(configFilePath);
            if (checkBox14.Checked)
            {
                cfg.IniWriteValue("option", "autoupdata", "on");
            }
            else
            {
                cfg.IniWriteValue("option", "autoupdata", "off");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel5 = new ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new ToolStripStatusLabel();
            this.toolStripStatusLabel11 = new ToolStripStatusLabel();
            this.toolStripStatusLabel12 = new ToolStripStatusLabel();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage4 = new TabPage();
            this.panel2 = new Panel();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.panel11 = new Panel();
            this.panel12 = new Panel();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.checkBox6 = new CheckBox();
            this.checkBox7 = new CheckBox();
            this.checkBox8 = new CheckBox();
            this.checkBox9 = new CheckBox();
            this.checkBox10 = new CheckBox();
            this.checkBox11 = new CheckBox();
            this.checkBox12 = new CheckBox();
            this.textBox11 = new TextBox();
            this.button1 = new Button();
            this.button15 = new Button();
            this.button51 = new Button();
            this.button40 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button28 = new Button();
            this.button11 = new Button();
            this.checkBox13 = new CheckBox();
            this.checkBox14 = new CheckBox();
            this.label97 = new Label();
            this.comboBox3 = new ComboBox();
            this.label98 = new Label();
            this.label102 = new Label();
            this.label99 = new Label();
            this.label103 = new Label();
            this.label100 = new Label();
            this.label104 = new Label();
            this.label101 = new Label();
            this.label105 = new Label();
            this.button33 = new Button();
            this.label108 = new Label();
            this.button34 = new Button();
            this.label109 = new Label();
            this.button29 = new Button();
            this.label106 = new Label();
            this.comboBox8 = new ComboBox();
            this.button37 = new Button();
            this.button38 = new Button();
            this.button39 = new Button();
            this.label30 = new Label();
            this.comboBox1 = new ComboBox();
            this.label31 = new Label();
            this.comboBox2 = new ComboBox();
            this.label32 = new Label();
            this.label34 = new Label();
            this.label33 = new Label();
            this.label35 = new Label();
            this.label37 = new Label();
            this.label36 = new Label();
            this.label38 = new Label();
            this.label40 = new Label();
            this.label41 = new Label();
            this.textBox13 = new TextBox();
            this.label42 = new Label();
            this.textBox21 = new TextBox();
            this.label43 = new Label();
            this.textBox22 = new TextBox();
            this.label44 = new Label();
            this.textBox27 = new TextBox();
            this.label45 = new Label();
            this.comboBox10 = new ComboBox();
            this.button30 = new Button();
            this.button45 = new Button();
            this.label160 = new Label();
            this.panel15 = new Panel();
            this.radioButton5 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.panel17 = new Panel();
            this.label46 = new Label();
            this.textBox28 = new TextBox();
            this.label47 = new Label();
            this.numericUpDown2 = new NumericUpDown();
            this.panel20 = new Panel();
            this.button57 = new Button();
            this.panel18 = new Panel();
            this.label48 = new Label();
            this.textBox30 = new TextBox();
            this.button55 = new Button();
            this.label49 = new Label();
            this.textBox31 = new TextBox();
            this.button56 = new Button();
            this.panel19 = new Panel();
            this.label50 = new Label();
            this.numericUpDown4 = new NumericUpDown();
            this.label52 = new Label();
            this.numericUpDown5 = new NumericUpDown();
            this.label53 = new Label();
            this.numericUpDown6 = new NumericUpDown();
            this.button47 = new Button();
            this.label54 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.button7 = new Button();
            this.label136 = new Label();
            this.button58 = new Button();
            this.button50 = new Button();
            this.button35 = new Button();
            this.button49 = new Button();
            this.panel16 = new Panel();
            this.label55 = new Label();
            this.textBox29 = new TextBox();
            this.label56 = new Label();
            this.numericUpDown7 = new NumericUpDown();
            this.button54 = new Button();
            this.button53 = new Button();
            this.label140 = new Label();
            this.panel21 = new Panel();
            this.panel22 = new Panel();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.button61 = new Button();
            this.panel13 = new Panel();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.label57 = new Label();
            this.textBox14 = new TextBox();
            this.label58 = new Label();
            this.textBox15 = new TextBox();
            this.panel14 = new Panel();
            this.label59 = new Label();
            this.textBox16 = new TextBox();
            this.button41 = new Button();
            this.button42 = new Button();
            this.button44 = new Button();
            this.button43 = new Button();
            this.panel4 = new Panel();
            this.label60 = new Label();
            this.label5 = new Label();
            this.label61 = new Label();
            this.label9 = new Label();
            this.label62 = new Label();
            this.label51 = new Label();
            this.button14 = new Button();
            this.panel10 = new Panel();
            this.label63 = new Label();
            this.textBox12 = new TextBox();
            this.button8 = new Button();
            this.label64 = new Label();
            this.textBox25 = new TextBox();
            this.label65 = new Label();
            this.textBox26 = new TextBox();
            this.label66 = new Label();
            this.textBox8 = new TextBox();
            this.label67 = new Label();
            this.textBox17 = new TextBox();
            this.label68 = new Label();
            this.coloredComboBox1 = new coloredComboBox();
            this.label69 = new Label();
            this.numericUpDown8 = new NumericUpDown();
            this.label70 = new Label();
            this.numericUpDown9 = new NumericUpDown();
            this.label71 = new Label();
            this.coloredComboBox2 = new coloredComboBox();
            this.label72 = new Label();
            this.numericUpDown10 = new NumericUpDown();
            this.label73 = new Label();
            this.numericUpDown11 = new NumericUpDown();
            this.label74 = new Label();
            this.comboBox4 = new ComboBox();
            this.label75 = new Label();
            this.pictureBox1 = new PictureBox();
            this.button31 = new Button();
            this.label76 = new Label();
            this.textBox18 = new TextBox();
            this.label77 = new Label();
            this.comboBox5 = new ComboBox();
            this.button27 = new Button();
            this.button10 = new Button();
            this.panel3 = new Panel();
            this.panel5 = new Panel();
            this.panel6 = new Panel();
            this.panel7 = new Panel();
            this.panel8 = new Panel();
            this.webBrowserCtrl = new MapBrowser();
            this.saveFileDialog2 = new SaveFileDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // statusStrip1
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel9,
            this.toolStripStatusLabel11,
            this.toolStripStatusLabel12});
            this.statusStrip1.Location = new Point(0, 778);
            this.statusStrip1.Size = new Size(1280, 22);
            this.statusStrip1.Text = "statusStrip1";
            // toolStripStatusLabel5
            this.toolStripStatusLabel5.Text = "经度：";
            // toolStripStatusLabel6
            this.toolStripStatusLabel6.Text = "";
            // toolStripStatusLabel8
            this.toolStripStatusLabel8.Text = "纬度：";
            // toolStripStatusLabel9
            this.toolStripStatusLabel9.Text = "";
            // toolStripStatusLabel11
            this.toolStripStatusLabel11.Text = "海拔：";
            // toolStripStatusLabel12
            this.toolStripStatusLabel12.Text = "";
            // tabControl1
            this.tabControl1.Controls.AddRange(new Control[] {
            this.tabPage1,
            this.tabPage3,
            this.tabPage2,
            this.tabPage4});
            this.tabControl1.Dock = DockStyle.Left;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(300, 778);
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // tabPage1
            this.tabPage1.Controls.AddRange(new Control[] {
            this.radioButton1,
            this.radioButton2,
            this.panel11,
            this.panel12,
            this.textBox11,
            this.button1,
            this.button15,
            this.button51,
            this.button40,
            this.button2,
            this.button3,
            this.button28,
            this.button11,
            this.checkBox13,
            this.checkBox14});
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(292, 752);
            this.tabPage1.Text = "地图工具";
            // tabPage3
            this.tabPage3.Controls.AddRange(new Control[] {
            this.label97,
            this.comboBox3,
            this.label98,
            this.label102,
            this.label99,
            this.label103,
            this.label100,
            this.label104,
            this.label101,
            this.label105,
            this.button33,
            this.label108,
            this.button34,
            this.label109,
            this.button29,
            this.label106,
            this.comboBox8,
            this.button37,
            this.button38,
            this.button39});
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(292, 752);
            this.tabPage3.Text = "本地地图";
            // tabPage2
            this.tabPage2.Controls.AddRange(new Control[] {
            this.label30,
            this.comboBox1,
            this.label31,
            this.comboBox2,
            this.panel22});
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(292, 752);
            this.tabPage2.Text = "对象识别";
            this.tabPage2.Enter += new EventHandler(this.tabPage2_Enter);
            this.tabPage2.Layout += new LayoutEventHandler(this.tabPage2_Layout);
            // tabPage4
            this.tabPage4.Controls.AddRange(new Control[] {
            this.label41,
            this.textBox13,
            this.label42,
            this.textBox21,
            this.label43,
            this.textBox22,
            this.label44,
            this.textBox27,
            this.label45,
            this.comboBox10,
            this.button30,
            this.button45});
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(292, 752);
            this.tabPage4.Text = "影像下载";
            // panel2
            this.panel2.Controls.AddRange(new Control[] {
            this.label160,
            this.panel15,
            this.panel16,
            this.panel21,
            this.panel13,
            this.panel4,
            this.panel10,
            this.panel3,
            this.panel5,
            this.panel6,
            this.panel7,
            this.panel8,
            this.webBrowserCtrl});
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(300, 0);
            this.panel2.Size = new Size(980, 778);
            // radioButton1
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(10, 10);
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "地球";
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.Click += new EventHandler(this.radioButton1_Click);
            // radioButton2
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(140, 10);
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "地图";
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton2.Click += new EventHandler(this.radioButton1_Click);
            // panel11
            this.panel11.Controls.AddRange(new Control[] {
            this.checkBox1,
            this.checkBox2,
            this.checkBox3,
            this.checkBox4,
            this.checkBox5,
            this.checkBox6});
            this.panel11.BorderStyle = BorderStyle.FixedSingle;
            this.panel11.Location = new Point(6, 36);
            this.panel11.Size = new Size(276, 70);
            // panel12
            this.panel12.Controls.AddRange(new Control[] {
            this.checkBox7,
            this.checkBox8,
            this.checkBox9,
            this.checkBox10,
            this.checkBox11,
            this.checkBox12});
            this.panel12.BorderStyle = BorderStyle.FixedSingle;
            this.panel12.Location = new Point(6, 36);
            this.panel12.Size = new Size(276, 70);
            this.panel12.Visible = false;
            // checkBox1
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(8, 10);
            this.checkBox1.Text = "边界";
            this.checkBox1.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox2
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(98, 10);
            this.checkBox2.Text = "地名";
            this.checkBox2.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox3
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(188, 10);
            this.checkBox3.Text = "道路";
            this.checkBox3.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox4
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new Point(8, 38);
            this.checkBox4.Text = "三维建筑";
            this.checkBox4.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox5
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new Point(98, 38);
            this.checkBox5.Text = "地形";
            this.checkBox5.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox6
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new Point(188, 38);
            this.checkBox6.Text = "高程点";
            this.checkBox6.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox7
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new Point(8, 10);
            this.checkBox7.Text = "卫星影像";
            this.checkBox7.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            this.checkBox7.CheckedChanged += new EventHandler(this.checkBox7_CheckedChanged);
            // checkBox8
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new Point(98, 10);
            this.checkBox8.Text = "地名";
            this.checkBox8.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox9
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new Point(188, 10);
            this.checkBox9.Text = "道路";
            this.checkBox9.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox10
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new Point(8, 38);
            this.checkBox10.Text = "地形";
            this.checkBox10.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox11
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new Point(98, 38);
            this.checkBox11.Text = "交通";
            this.checkBox11.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // checkBox12
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new Point(188, 38);
            this.checkBox12.Text = "网格";
            this.checkBox12.CheckStateChanged += new EventHandler(this.checkBox1_CheckStateChanged);
            // textBox11
            this.textBox11.Location = new Point(8, 118);
            this.textBox11.Size = new Size(200, 21);
            // button1
            this.button1.Location = new Point(212, 116);
            this.button1.Size = new Size(70, 25);
            this.button1.Text = "搜索";
            this.button1.Click += new EventHandler(this.button1_Click);
            // button15
            this.button15.Location = new Point(8, 156);
            this.button15.Size = new Size(134, 30);
            this.button15.Text = "等高线";
            this.button15.Click += new EventHandler(this.button15_Click);
            // button51
            this.button51.Location = new Point(148, 156);
            this.button51.Size = new Size(134, 30);
            this.button51.Text = "地形剖面";
            this.button51.Click += new EventHandler(this.button51_Click);
            // button40
            this.button40.Location = new Point(8, 192);
            this.button40.Size = new Size(134, 30);
            this.button40.Text = "坐标纠偏";
            this.button40.Click += new EventHandler(this.button40_Click);
            // button2
            this.button2.Location = new Point(148, 192);
            this.button2.Size = new Size(134, 30);
            this.button2.Text = "测量";
            this.button2.Click += new EventHandler(this.button2_Click);
            // button3
            this.button3.Location = new Point(8, 228);
            this.button3.Size = new Size(134, 30);
            this.button3.Text = "编辑地标";
            this.button3.Click += new EventHandler(this.button3_Click);
            // button28
            this.button28.Location = new Point(148, 228);
            this.button28.Size = new Size(134, 30);
            this.button28.Text = "度分秒转换";
            this.button28.Click += new EventHandler(this.button28_Click);
            // button11
            this.button11.Location = new Point(8, 264);
            this.button11.Size = new Size(134, 30);
            this.button11.Text = "Excel转KML";
            this.button11.Click += new EventHandler(this.button11_Click);
            // checkBox13
            this.checkBox13.AutoSize = true;
            this.checkBox13.CheckState = CheckState.Checked;
            this.checkBox13.Checked = true;
            this.checkBox13.Location = new Point(10, 310);
            this.checkBox13.Text = "鼠标提示";
            this.checkBox13.CheckStateChanged += new EventHandler(this.checkBox13_CheckStateChanged);
            // checkBox14
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new Point(150, 310);
            this.checkBox14.Text = "自动更新";
            this.checkBox14.CheckedChanged += new EventHandler(this.checkBox14_CheckedChanged);
            // label97
            this.label97.AutoSize = true;
            this.label97.Location = new Point(8, 14);
            this.label97.Text = "地图类型：";
            // comboBox3
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Items.AddRange(new object[] {
            "卫星地图",
            "道路地图",
            "地形地图",
            "混合地图"});
            this.comboBox3.Location = new Point(90, 10);
            this.comboBox3.Size = new Size(190, 20);
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            // label98
            this.label98.AutoSize = true;
            this.label98.Location = new Point(8, 48);
            this.label98.Text = "上边纬度：";
            // label102
            this.label102.BorderStyle = BorderStyle.FixedSingle;
            this.label102.Location = new Point(90, 44);
            this.label102.Size = new Size(190, 20);
            this.label102.Text = "";
            // label99
            this.label99.AutoSize = true;
            this.label99.Location = new Point(8, 78);
            this.label99.Text = "下边纬度：";
            // label103
            this.label103.BorderStyle = BorderStyle.FixedSingle;
            this.label103.Location = new Point(90, 74);
            this.label103.Size = new Size(190, 20);
            this.label103.Text = "";
            // label100
            this.label100.AutoSize = true;
            this.label100.Location = new Point(8, 108);
            this.label100.Text = "左边经度：";
            // label104
            this.label104.BorderStyle = BorderStyle.FixedSingle;
            this.label104.Location = new Point(90, 104);
            this.label104.Size = new Size(190, 20);
            this.label104.Text = "";
            // label101
            this.label101.AutoSize = true;
            this.label101.Location = new Point(8, 138);
            this.label101.Text = "右边经度：";
            // label105
            this.label105.BorderStyle = BorderStyle.FixedSingle;
            this.label105.Location = new Point(90, 134);
            this.label105.Size = new Size(190, 20);
            this.label105.Text = "";
            // button33
            this.button33.Location = new Point(8, 162);
            this.button33.Size = new Size(76, 25);
            this.button33.Text = "最大级别";
            this.button33.Click += new EventHandler(this.button33_Click);
            // label108
            this.label108.BorderStyle = BorderStyle.FixedSingle;
            this.label108.Location = new Point(90, 164);
            this.label108.Size = new Size(190, 20);
            this.label108.Text = "";
            // button34
            this.button34.Location = new Point(8, 194);
            this.button34.Size = new Size(76, 25);
            this.button34.Text = "最小级别";
            this.button34.Click += new EventHandler(this.button34_Click);
            // label109
            this.label109.BorderStyle = BorderStyle.FixedSingle;
            this.label109.Location = new Point(90, 196);
            this.label109.Size = new Size(190, 20);
            this.label109.Text = "";
            // button29
            this.button29.Location = new Point(8, 232);
            this.button29.Size = new Size(272, 30);
            this.button29.Text = "制作本地地图";
            this.button29.Click += new EventHandler(this.button29_Click);
            // label106
            this.label106.AutoSize = true;
            this.label106.Location = new Point(8, 280);
            this.label106.Text = "本地地图：";
            // comboBox8
            this.comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox8.Location = new Point(90, 276);
            this.comboBox8.Size = new Size(190, 20);
            // button37
            this.button37.Location = new Point(8, 310);
            this.button37.Size = new Size(88, 28);
            this.button37.Text = "加载";
            this.button37.Click += new EventHandler(this.button37_Click);
            // button38
            this.button38.Location = new Point(100, 310);
            this.button38.Size = new Size(88, 28);
            this.button38.Text = "刷新";
            this.button38.Click += new EventHandler(this.button38_Click);
            // button39
            this.button39.Location = new Point(192, 310);
            this.button39.Size = new Size(88, 28);
            this.button39.Text = "删除";
            this.button39.Click += new EventHandler(this.button39_Click);
            // label30
            this.label30.AutoSize = true;
            this.label30.Location = new Point(8, 14);
            this.label30.Text = "提取内容：";
            // comboBox1
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "坐标",
            "高程"});
            this.comboBox1.Location = new Point(90, 10);
            this.comboBox1.Size = new Size(190, 20);
            // label31
            this.label31.AutoSize = true;
            this.label31.Location = new Point(8, 44);
            this.label31.Text = "对象类型：";
            // comboBox2
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] {
            "请选择",
            "单个对象",
            "多个地标"});
            this.comboBox2.Location = new Point(90, 40);
            this.comboBox2.Size = new Size(190, 20);
            this.comboBox2.SelectedValueChanged += new EventHandler(this.comboBox2_SelectedValueChanged);
            // panel22
            this.panel22.Controls.AddRange(new Control[] {
            this.label32,
            this.label34,
            this.label33,
            this.label35,
            this.label37,
            this.label36,
            this.label38,
            this.label40});
            this.panel22.Location = new Point(0, 70);
            this.panel22.Size = new Size(292, 120);
            // label32
            this.label32.AutoSize = true;
            this.label32.Location = new Point(8, 8);
            this.label32.Text = "名称：";
            // label34
            this.label34.BorderStyle = BorderStyle.FixedSingle;
            this.label34.Location = new Point(90, 4);
            this.label34.Size = new Size(190, 20);
            this.label34.Text = "";
            // label33
            this.label33.AutoSize = true;
            this.label33.Location = new Point(8, 38);
            this.label33.Text = "类型：";
            // label35
            this.label35.BorderStyle = BorderStyle.FixedSingle;
            this.label35.Location = new Point(90, 34);
            this.label35.Size = new Size(190, 20);
            this.label35.Text = "";
            // label37
            this.label37.AutoSize = true;
            this.label37.Location = new Point(8, 68);
            this.label37.Text = "已提取：";
            // label36
            this.label36.BorderStyle = BorderStyle.FixedSingle;
            this.label36.Location = new Point(90, 64);
            this.label36.Size = new Size(190, 20);
            this.label36.Text = "";
            // label38
            this.label38.AutoSize = true;
            this.label38.Location = new Point(8, 98);
            this.label38.Text = "数量：";
            // label40
            this.label40.BorderStyle = BorderStyle.FixedSingle;
            this.label40.Location = new Point(90, 94);
            this.label40.Size = new Size(190, 20);
            this.label40.Text = "";
            // label41
            this.label41.AutoSize = true;
            this.label41.Location = new Point(8, 14);
            this.label41.Text = "北边纬度：";
            // textBox13
            this.textBox13.Location = new Point(90, 10);
            this.textBox13.Size = new Size(190, 21);
            // label42
            this.label42.AutoSize = true;
            this.label42.Location = new Point(8, 44);
            this.label42.Text = "南边纬度：";
            // textBox21
            this.textBox21.Location = new Point(90, 40);
            this.textBox21.Size = new Size(190, 21);
            // label43
            this.label43.AutoSize = true;
            this.label43.Location = new Point(8, 74);
            this.label43.Text = "西边经度：";
            // textBox22
            this.textBox22.Location = new Point(90, 70);
            this.textBox22.Size = new Size(190, 21);
            // label44
            this.label44.AutoSize = true;
            this.label44.Location = new Point(8, 104);
            this.label44.Text = "东边经度：";
            // textBox27
            this.textBox27.Location = new Point(90, 100);
            this.textBox27.Size = new Size(190, 21);
            // label45
            this.label45.AutoSize = true;
            this.label45.Location = new Point(8, 134);
            this.label45.Text = "放大级别：";
            // comboBox10
            this.comboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox10.Items.AddRange(new object[] {
            "请选择",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18"});
            this.comboBox10.Location = new Point(90, 130);
            this.comboBox10.Size = new Size(190, 20);
            // button30
            this.button30.Location = new Point(8, 166);
            this.button30.Size = new Size(134, 30);
            this.button30.Text = "显示范围";
            this.button30.Click += new EventHandler(this.button30_Click);
            // button45
            this.button45.Location = new Point(148, 166);
            this.button45.Size = new Size(134, 30);
            this.button45.Text = "下载影像";
            this.button45.Click += new EventHandler(this.button45_Click);
            // label160
            this.label160.AutoSize = true;
            this.label160.BackColor = Color.LightYellow;
            this.label160.Location = new Point(340, 12);
            // panel15
            this.panel15.Controls.AddRange(new Control[] {
            this.radioButton5,
            this.radioButton6,
            this.panel17,
            this.panel20,
            this.panel18,
            this.panel19,
            this.label54,
            this.numericUpDown3,
            this.button7,
            this.label136,
            this.button58,
            this.button50,
            this.button35,
            this.button49});
            this.panel15.BorderStyle = BorderStyle.FixedSingle;
            this.panel15.Location = new Point(10, 10);
            this.panel15.Size = new Size(312, 262);
            this.panel15.Visible = false;
            this.panel15.VisibleChanged += new EventHandler(this.panel15_VisibleChanged);
            // radioButton5
            this.radioButton5.AutoSize = true;
            this.radioButton5.Checked = true;
            this.radioButton5.Location = new Point(10, 8);
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "地图取样";
            this.radioButton5.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
            // radioButton6
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new Point(150, 8);
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "数据文件";
            this.radioButton6.CheckedChanged += new EventHandler(this.radioButton6_CheckedChanged);
            // panel17
            this.panel17.Controls.AddRange(new Control[] {
            this.label46,
            this.textBox28,
            this.label47,
            this.numericUpDown2});
            this.panel17.Location = new Point(4, 32);
            this.panel17.Size = new Size(302, 62);
            // label46
            this.label46.AutoSize = true;
            this.label46.Location = new Point(6, 10);
            this.label46.Text = "区域：";
            // textBox28
            this.textBox28.Location = new Point(90, 6);
            this.textBox28.ReadOnly = true;
            this.textBox28.Size = new Size(120, 21);
            // label47
            this.label47.AutoSize = true;
            this.label47.Location = new Point(6, 38);
            this.label47.Text = "采样间距：";
            // numericUpDown2
            this.numericUpDown2.Location = new Point(90, 34);
            this.numericUpDown2.Maximum = new decimal(100);
            this.numericUpDown2.Minimum = new decimal(100);
            this.numericUpDown2.Size = new Size(120, 21);
            this.numericUpDown2.Value = new decimal(100);
            // panel20
            this.panel20.Controls.AddRange(new Control[] {
            this.button57});
            this.panel20.Location = new Point(4, 96);
            this.panel20.Size = new Size(302, 58);
            // button57
            this.button57.Enabled = false;
            this.button57.Location = new Point(90, 4);
            this.button57.Size = new Size(120, 28);
            this.button57.Text = "提取高程";
            this.button57.Click += new EventHandler(this.button57_Click);
            // panel18
            this.panel18.Controls.AddRange(new Control[] {
            this.label48,
            this.textBox30,
            this.button55,
            this.label49,
            this.textBox31,
            this.button56});
            this.panel18.Location = new Point(4, 32);
            this.panel18.Size = new Size(302, 62);
            this.panel18.Visible = false;
            // label48
            this.label48.AutoSize = true;
            this.label48.Location = new Point(6, 10);
            this.label48.Text = "数据文件：";
            // textBox30
            this.textBox30.Location = new Point(90, 6);
            this.textBox30.Size = new Size(170, 21);
            // button55
            this.button55.Location = new Point(264, 5);
            this.button55.Size = new Size(34, 23);
            this.button55.Text = "...";
            this.button55.Click += new EventHandler(this.button55_Click);
            // label49
            this.label49.AutoSize = true;
            this.label49.Location = new Point(6, 38);
            this.label49.Text = "边界文件：";
            // textBox31
            this.textBox31.Location = new Point(90, 34);
            this.textBox31.Size = new Size(170, 21);
            this.textBox31.Text = "可不选";
            // button56
            this.button56.Location = new Point(264, 33);
            this.button56.Size = new Size(34, 23);
            this.button56.Text = "...";
            this.button56.Click += new EventHandler(this.button56_Click);
            // panel19
            this.panel19.Controls.AddRange(new Control[] {
            this.label50,
            this.numericUpDown4,
            this.label52,
            this.numericUpDown5,
            this.label53,
            this.numericUpDown6,
            this.button47});
            this.panel19.Location = new Point(4, 96);
            this.panel19.Size = new Size(302, 58);
            this.panel19.Visible = false;
            // label50
            this.label50.AutoSize = true;
            this.label50.Location = new Point(6, 6);
            this.label50.Text = "经度列";
            // numericUpDown4
            this.numericUpDown4.Location = new Point(50, 2);
            this.numericUpDown4.Minimum = new decimal(1);
            this.numericUpDown4.Size = new Size(44, 21);
            this.numericUpDown4.Value = new decimal(1);
            // label52
            this.label52.AutoSize = true;
            this.label52.Location = new Point(106, 6);
            this.label52.Text = "纬度列";
            // numericUpDown5
            this.numericUpDown5.Location = new Point(150, 2);
            this.numericUpDown5.Minimum = new decimal(1);
            this.numericUpDown5.Size = new Size(44, 21);
            this.numericUpDown5.Value = new decimal(2);
            // label53
            this.label53.AutoSize = true;
            this.label53.Location = new Point(206, 6);
            this.label53.Text = "数值列";
            // numericUpDown6
            this.numericUpDown6.Location = new Point(250, 2);
            this.numericUpDown6.Minimum = new decimal(1);
            this.numericUpDown6.Size = new Size(44, 21);
            this.numericUpDown6.Value = new decimal(3);
            // button47
            this.button47.Location = new Point(90, 28);
            this.button47.Size = new Size(120, 28);
            this.button47.Text = "生成等高线";
            this.button47.Click += new EventHandler(this.button47_Click);
            // label54
            this.label54.AutoSize = true;
            this.label54.Location = new Point(10, 164);
            this.label54.Text = "等高距(米)：";
            // numericUpDown3
            this.numericUpDown3.Location = new Point(94, 160);
            this.numericUpDown3.Maximum = new decimal(10000);
            this.numericUpDown3.Minimum = new decimal(0);
            this.numericUpDown3.Size = new Size(90, 21);
            this.numericUpDown3.Value = new decimal(20);
            // button7
            this.button7.Enabled = false;
            this.button7.Location = new Point(194, 158);
            this.button7.Size = new Size(110, 25);
            this.button7.Text = "重新生成";
            this.button7.Click += new EventHandler(this.button7_Click);
            // label136
            this.label136.ForeColor = Color.Blue;
            this.label136.Location = new Point(10, 194);
            this.label136.Size = new Size(290, 20);
            // button58
            this.button58.Location = new Point(10, 224);
            this.button58.Size = new Size(90, 28);
            this.button58.Text = "保存KML";
            this.button58.Click += new EventHandler(this.button58_Click);
            // button50
            this.button50.Location = new Point(10, 224);
            this.button50.Size = new Size(90, 28);
            this.button50.Text = "保存KML";
            this.button50.Visible = false;
            this.button50.Click += new EventHandler(this.button50_Click);
            // button35
            this.button35.Location = new Point(110, 224);
            this.button35.Size = new Size(90, 28);
            this.button35.Text = "保存CAD";
            this.button35.Click += new EventHandler(this.button35_Click);
            // button49
            this.button49.Location = new Point(210, 224);
            this.button49.Size = new Size(90, 28);
            this.button49.Text = "关闭";
            this.button49.Click += new EventHandler(this.button49_Click);
            // panel16
            this.panel16.Controls.AddRange(new Control[] {
            this.label55,
            this.textBox29,
            this.label56,
            this.numericUpDown7,
            this.button54,
            this.button53,
            this.label140});
            this.panel16.BorderStyle = BorderStyle.FixedSingle;
            this.panel16.Location = new Point(10, 10);
            this.panel16.Size = new Size(312, 152);
            this.panel16.Visible = false;
            this.panel16.VisibleChanged += new EventHandler(this.panel16_VisibleChanged);
            // label55
            this.label55.AutoSize = true;
            this.label55.Location = new Point(10, 14);
            this.label55.Text = "剖面路线：";
            // textBox29
            this.textBox29.Location = new Point(110, 10);
            this.textBox29.ReadOnly = true;
            this.textBox29.Size = new Size(190, 21);
            // label56
            this.label56.AutoSize = true;
            this.label56.Location = new Point(10, 44);
            this.label56.Text = "采样间距(米)：";
            // numericUpDown7
            this.numericUpDown7.Increment = new decimal(100);
            this.numericUpDown7.Location = new Point(110, 40);
            this.numericUpDown7.Maximum = new decimal(100000);
            this.numericUpDown7.Minimum = new decimal(200);
            this.numericUpDown7.Size = new Size(100, 21);
            this.numericUpDown7.Value = new decimal(200);
            // button54
            this.button54.Enabled = false;
            this.button54.Location = new Point(10, 72);
            this.button54.Size = new Size(140, 28);
            this.button54.Text = "提取剖面";
            this.button54.Click += new EventHandler(this.button54_Click);
            // button53
            this.button53.Location = new Point(160, 72);
            this.button53.Size = new Size(140, 28);
            this.button53.Text = "关闭";
            this.button53.Click += new EventHandler(this.button53_Click);
            // label140
            this.label140.ForeColor = Color.Blue;
            this.label140.Location = new Point(10, 112);
            this.label140.Size = new Size(290, 20);
            // panel21
            this.panel21.Controls.AddRange(new Control[] {
            this.zedGraphControl1,
            this.button61});
            this.panel21.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.panel21.BorderStyle = BorderStyle.FixedSingle;
            this.panel21.Location = new Point(10, 440);
            this.panel21.Size = new Size(760, 320);
            this.panel21.Visible = false;
            this.panel21.VisibleChanged += new EventHandler(this.panel21_VisibleChanged);
            // zedGraphControl1
            this.zedGraphControl1.Location = new Point(4, 4);
            this.zedGraphControl1.Size = new Size(750, 278);
            // button61
            this.button61.Location = new Point(664, 286);
            this.button61.Size = new Size(90, 28);
            this.button61.Text = "关闭";
            this.button61.Click += new EventHandler(this.button61_Click);
            // panel13
            this.panel13.Controls.AddRange(new Control[] {
            this.radioButton3,
            this.radioButton4,
            this.label57,
            this.textBox14,
            this.label58,
            this.textBox15,
            this.panel14,
            this.button42,
            this.button44,
            this.button43});
            this.panel13.BorderStyle = BorderStyle.FixedSingle;
            this.panel13.Location = new Point(10, 10);
            this.panel13.Size = new Size(312, 206);
            this.panel13.Visible = false;
            this.panel13.VisibleChanged += new EventHandler(this.panel13_VisibleChanged);
            // radioButton3
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new Point(10, 8);
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "纠正图形";
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
            // radioButton4
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(150, 8);
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "纠正KML文件";
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
            // label57
            this.label57.AutoSize = true;
            this.label57.Location = new Point(10, 40);
            this.label57.Text = "源点(经,纬)：";
            // textBox14
            this.textBox14.Location = new Point(110, 36);
            this.textBox14.Size = new Size(190, 21);
            // label58
            this.label58.AutoSize = true;
            this.label58.Location = new Point(10, 70);
            this.label58.Text = "目标点(经,纬)：";
            // textBox15
            this.textBox15.Location = new Point(110, 66);
            this.textBox15.Size = new Size(190, 21);
            // panel14
            this.panel14.Controls.AddRange(new Control[] {
            this.label59,
            this.textBox16,
            this.button41});
            this.panel14.Enabled = false;
            this.panel14.Location = new Point(4, 94);
            this.panel14.Size = new Size(302, 34);
            // label59
            this.label59.AutoSize = true;
            this.label59.Location = new Point(6, 10);
            this.label59.Text = "KML文件：";
            // textBox16
            this.textBox16.Location = new Point(106, 6);
            this.textBox16.Size = new Size(152, 21);
            // button41
            this.button41.Location = new Point(262, 5);
            this.button41.Size = new Size(36, 23);
            this.button41.Text = "...";
            this.button41.Click += new EventHandler(this.button41_Click);
            // button42
            this.button42.Location = new Point(10, 136);
            this.button42.Size = new Size(90, 28);
            this.button42.Text = "纠偏";
            this.button42.Click += new EventHandler(this.button42_Click);
            // button44
            this.button44.Enabled = false;
            this.button44.Location = new Point(110, 136);
            this.button44.Size = new Size(90, 28);
            this.button44.Text = "返回上一步";
            this.button44.Click += new EventHandler(this.button42_Click);
            // button43
            this.button43.Location = new Point(210, 136);
            this.button43.Size = new Size(90, 28);
            this.button43.Text = "关闭";
            this.button43.Click += new EventHandler(this.button43_Click);
            // panel4
            this.panel4.Controls.AddRange(new Control[] {
            this.label60,
            this.label5,
            this.label61,
            this.label9,
            this.label62,
            this.label51,
            this.button14});
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Location = new Point(10, 10);
            this.panel4.Size = new Size(240, 132);
            this.panel4.Visible = false;
            this.panel4.VisibleChanged += new EventHandler(this.panel4_VisibleChanged);
            // label60
            this.label60.AutoSize = true;
            this.label60.Location = new Point(8, 12);
            this.label60.Text = "长度(米)：";
            // label5
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Location = new Point(100, 8);
            this.label5.Size = new Size(130, 20);
            this.label5.Text = "0";
            // label61
            this.label61.AutoSize = true;
            this.label61.Location = new Point(8, 40);
            this.label61.Text = "面积(平方米)：";
            // label9
            this.label9.BorderStyle = BorderStyle.FixedSingle;
            this.label9.Location = new Point(100, 36);
            this.label9.Size = new Size(130, 20);
            this.label9.Text = "0";
            // label62
            this.label62.AutoSize = true;
            this.label62.Location = new Point(8, 68);
            this.label62.Text = "周长(米)：";
            // label51
            this.label51.BorderStyle = BorderStyle.FixedSingle;
            this.label51.Location = new Point(100, 64);
            this.label51.Size = new Size(130, 20);
            this.label51.Text = "0";
            // button14
            this.button14.Location = new Point(140, 94);
            this.button14.Size = new Size(90, 28);
            this.button14.Text = "关闭";
            this.button14.Click += new EventHandler(this.button14_Click);
            // panel10
            this.panel10.Controls.AddRange(new Control[] {
            this.label63,
            this.textBox12,
            this.button8,
            this.label64,
            this.textBox25,
            this.label65,
            this.textBox26,
            this.label66,
            this.textBox8,
            this.label67,
            this.textBox17,
            this.label68,
            this.coloredComboBox1,
            this.label69,
            this.numericUpDown8,
            this.label70,
            this.numericUpDown9,
            this.label71,
            this.coloredComboBox2,
            this.label72,
            this.numericUpDown10,
            this.label73,
            this.numericUpDown11,
            this.label74,
            this.comboBox4,
            this.label75,
            this.pictureBox1,
            this.button31,
            this.label76,
            this.textBox18,
            this.label77,
            this.comboBox5,
            this.button27,
            this.button10});
            this.panel10.BorderStyle = BorderStyle.FixedSingle;
            this.panel10.Location = new Point(10, 10);
            this.panel10.Size = new Size(312, 470);
            this.panel10.Visible = false;
            this.panel10.VisibleChanged += new EventHandler(this.panel10_VisibleChanged);
            // label63
            this.label63.AutoSize = true;
            this.label63.Location = new Point(8, 12);
            this.label63.Text = "新名称：";
            // textBox12
            this.textBox12.Location = new Point(100, 8);
            this.textBox12.Size = new Size(130, 21);
            // button8
            this.button8.Location = new Point(236, 7);
            this.button8.Size = new Size(66, 23);
            this.button8.Text = "修改";
            this.button8.Click += new EventHandler(this.button8_Click);
            // label64
            this.label64.AutoSize = true;
            this.label64.Location = new Point(8, 48);
            this.label64.Text = "类型：";
            // textBox25
            this.textBox25.Location = new Point(100, 44);
            this.textBox25.ReadOnly = true;
            this.textBox25.Size = new Size(200, 21);
            this.textBox25.Text = "KmlPoint";
            // label65
            this.label65.AutoSize = true;
            this.label65.Location = new Point(8, 75);
            this.label65.Text = "名称：";
            // textBox26
            this.textBox26.Location = new Point(100, 71);
            this.textBox26.Size = new Size(200, 21);
            // label66
            this.label66.AutoSize = true;
            this.label66.Location = new Point(8, 102);
            this.label66.Text = "描述：";
            // textBox8
            this.textBox8.Location = new Point(100, 98);
            this.textBox8.Size = new Size(200, 21);
            // label67
            this.label67.AutoSize = true;
            this.label67.Location = new Point(8, 129);
            this.label67.Text = "坐标：";
            // textBox17
            this.textBox17.Location = new Point(100, 125);
            this.textBox17.Size = new Size(200, 21);
            // label68
            this.label68.AutoSize = true;
            this.label68.Location = new Point(8, 156);
            this.label68.Text = "文字颜色：";
            // coloredComboBox1
            this.coloredComboBox1.Location = new Point(100, 152);
            this.coloredComboBox1.SelectedIndex = 0;
            this.coloredComboBox1.Size = new Size(200, 22);
            // label69
            this.label69.AutoSize = true;
            this.label69.Location = new Point(8, 183);
            this.label69.Text = "文字大小：";
            // numericUpDown8
            this.numericUpDown8.Location = new Point(100, 179);
            this.numericUpDown8.Maximum = new decimal(100);
            this.numericUpDown8.Minimum = new decimal(0);
            this.numericUpDown8.Size = new Size(200, 21);
            this.numericUpDown8.Value = new decimal(1);
            // label70
            this.label70.AutoSize = true;
            this.label70.Location = new Point(8, 210);
            this.label70.Text = "文字透明度：";
            // numericUpDown9
            this.numericUpDown9.Location = new Point(100, 206);
            this.numericUpDown9.Maximum = new decimal(100);
            this.numericUpDown9.Minimum = new decimal(0);
            this.numericUpDown9.Size = new Size(200, 21);
            this.numericUpDown9.Value = new decimal(100);
            // label71
            this.label71.AutoSize = true;
            this.label71.Location = new Point(8, 237);
            this.label71.Text = "图标颜色：";
            // coloredComboBox2
            this.coloredComboBox2.Location = new Point(100, 233);
            this.coloredComboBox2.SelectedIndex = 2;
            this.coloredComboBox2.Size = new Size(200, 22);
            // label72
            this.label72.AutoSize = true;
            this.label72.Location = new Point(8, 264);
            this.label72.Text = "图标大小：";
            // numericUpDown10
            this.numericUpDown10.Location = new Point(100, 260);
            this.numericUpDown10.Maximum = new decimal(100);
            this.numericUpDown10.Minimum = new decimal(0);
            this.numericUpDown10.Size = new Size(200, 21);
            this.numericUpDown10.Value = new decimal(1);
            // label73
            this.label73.AutoSize = true;
            this.label73.Location = new Point(8, 291);
            this.label73.Text = "图标透明度：";
            // numericUpDown11
            this.numericUpDown11.Location = new Point(100, 287);
            this.numericUpDown11.Maximum = new decimal(100);
            this.numericUpDown11.Minimum = new decimal(0);
            this.numericUpDown11.Size = new Size(200, 21);
            this.numericUpDown11.Value = new decimal(100);
            // label74
            this.label74.AutoSize = true;
            this.label74.Location = new Point(8, 318);
            this.label74.Text = "高度模式：";
            // comboBox4
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.Items.AddRange(new object[] {
            "clampToGround",
            "relativeToGround",
            "absolute"});
            this.comboBox4.Location = new Point(100, 314);
            this.comboBox4.SelectedIndex = 0;
            this.comboBox4.Size = new Size(200, 20);
            // label75
            this.label75.AutoSize = true;
            this.label75.Location = new Point(8, 345);
            this.label75.Text = "图标：";
            // pictureBox1
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(100, 341);
            this.pictureBox1.Size = new Size(24, 24);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // button31
            this.button31.Location = new Point(130, 341);
            this.button31.Size = new Size(70, 24);
            this.button31.Text = "图标";
            this.button31.Click += new EventHandler(this.button31_Click);
            // label76
            this.label76.AutoSize = true;
            this.label76.Location = new Point(8, 372);
            this.label76.Text = "高度(米)：";
            // textBox18
            this.textBox18.Location = new Point(100, 368);
            this.textBox18.Size = new Size(200, 21);
            // label77
            this.label77.AutoSize = true;
            this.label77.Location = new Point(8, 399);
            this.label77.Text = "拉伸到地面：";
            // comboBox5
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.Items.AddRange(new object[] {
            "否",
            "是"});
            this.comboBox5.Location = new Point(100, 395);
            this.comboBox5.SelectedIndex = 0;
            this.comboBox5.Size = new Size(200, 20);
            // button27
            this.button27.Location = new Point(100, 428);
            this.button27.Size = new Size(96, 28);
            this.button27.Text = "更新";
            this.button27.Click += new EventHandler(this.button27_Click);
            // button10
            this.button10.Location = new Point(206, 428);
            this.button10.Size = new Size(96, 28);
            this.button10.Text = "关闭";
            this.button10.Click += new EventHandler(this.button10_Click);
            // panel3
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Location = new Point(10, 10);
            this.panel3.Size = new Size(200, 100);
            this.panel3.Visible = false;
            // panel5
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Location = new Point(10, 10);
            this.panel5.Size = new Size(200, 100);
            this.panel5.Visible = false;
            // panel6
            this.panel6.BorderStyle = BorderStyle.FixedSingle;
            this.panel6.Location = new Point(10, 10);
            this.panel6.Size = new Size(200, 100);
            this.panel6.Visible = false;
            // panel7
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            this.panel7.Location = new Point(10, 10);
            this.panel7.Size = new Size(200, 100);
            this.panel7.Visible = false;
            // panel8
            this.panel8.BorderStyle = BorderStyle.FixedSingle;
            this.panel8.Location = new Point(10, 10);
            this.panel8.Size = new Size(200, 100);
            this.panel8.Visible = false;
            this.panel8.VisibleChanged += new EventHandler(this.panel8_VisibleChanged);
            // webBrowserCtrl
            this.webBrowserCtrl.Dock = DockStyle.Fill;
            this.webBrowserCtrl.ItemHeight = 12;
            this.webBrowserCtrl.Location = new Point(0, 0);
            this.webBrowserCtrl.Size = new Size(980, 778);
            // saveFileDialog2
            // openFileDialog1
            // mainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "mainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GE信息提取（试用版）";
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private ToolStripStatusLabel toolStripStatusLabel11;
        private ToolStripStatusLabel toolStripStatusLabel12;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private TabPage tabPage2;
        private TabPage tabPage4;
        private Panel panel2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Panel panel11;
        private Panel panel12;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private TextBox textBox11;
        private Button button1;
        private Button button15;
        private Button button51;
        private Button button40;
        private Button button2;
        private Button button3;
        private Button button28;
        private Button button11;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private Label label97;
        private ComboBox comboBox3;
        private Label label98;
        public Label label102;
        private Label label99;
        public Label label103;
        private Label label100;
        public Label label104;
        private Label label101;
        public Label label105;
        private Button button33;
        public Label label108;
        private Button button34;
        public Label label109;
        private Button button29;
        private Label label106;
        private ComboBox comboBox8;
        private Button button37;
        private Button button38;
        private Button button39;
        private Label label30;
        private ComboBox comboBox1;
        private Label label31;
        private ComboBox comboBox2;
        private Label label32;
        private Label label34;
        private Label label33;
        private Label label35;
        private Label label37;
        private Label label36;
        private Label label38;
        private Label label40;
        private Label label41;
        public TextBox textBox13;
        private Label label42;
        public TextBox textBox21;
        private Label label43;
        public TextBox textBox22;
        private Label label44;
        public TextBox textBox27;
        private Label label45;
        public ComboBox comboBox10;
        private Button button30;
        private Button button45;
        private Label label160;
        private Panel panel15;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private Panel panel17;
        private Label label46;
        private TextBox textBox28;
        private Label label47;
        private NumericUpDown numericUpDown2;
        private Panel panel20;
        private Button button57;
        private Panel panel18;
        private Label label48;
        private TextBox textBox30;
        private Button button55;
        private Label label49;
        private TextBox textBox31;
        private Button button56;
        private Panel panel19;
        private Label label50;
        private NumericUpDown numericUpDown4;
        private Label label52;
        private NumericUpDown numericUpDown5;
        private Label label53;
        private NumericUpDown numericUpDown6;
        private Button button47;
        private Label label54;
        private NumericUpDown numericUpDown3;
        private Button button7;
        private Label label136;
        private Button button58;
        private Button button50;
        private Button button35;
        private Button button49;
        private Panel panel16;
        private Label label55;
        private TextBox textBox29;
        private Label label56;
        private NumericUpDown numericUpDown7;
        private Button button54;
        private Button button53;
        private Label label140;
        private Panel panel21;
        private Panel panel22;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private Button button61;
        private Panel panel13;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Label label57;
        private TextBox textBox14;
        private Label label58;
        private TextBox textBox15;
        private Panel panel14;
        private Label label59;
        private TextBox textBox16;
        private Button button41;
        private Button button42;
        private Button button44;
        private Button button43;
        private Panel panel4;
        private Label label60;
        private Label label5;
        private Label label61;
        private Label label9;
        private Label label62;
        private Label label51;
        private Button button14;
        private Panel panel10;
        private Label label63;
        private TextBox textBox12;
        private Button button8;
        private Label label64;
        private TextBox textBox25;
        private Label label65;
        private TextBox textBox26;
        private Label label66;
        private TextBox textBox8;
        private Label label67;
        private TextBox textBox17;
        private Label label68;
        private coloredComboBox coloredComboBox1;
        private Label label69;
        private NumericUpDown numericUpDown8;
        private Label label70;
        private NumericUpDown numericUpDown9;
        private Label label71;
        private coloredComboBox coloredComboBox2;
        private Label label72;
        private NumericUpDown numericUpDown10;
        private Label label73;
        private NumericUpDown numericUpDown11;
        private Label label74;
        private ComboBox comboBox4;
        private Label label75;
        private PictureBox pictureBox1;
        private Button button31;
        private Label label76;
        private TextBox textBox18;
        private Label label77;
        private ComboBox comboBox5;
        private Button button27;
        private Button button10;
        private Panel panel3;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private MapBrowser webBrowserCtrl;
        private SaveFileDialog saveFileDialog2;
        private OpenFileDialog openFileDialog1;
    }
}
