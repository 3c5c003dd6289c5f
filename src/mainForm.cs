/*
 * Hosts a web map in a browser control and runs two workflows on it: contour generation and
 * elevation profiles. Contours come from a region picked on the map or from a data file; a
 * boundary file and value range are prepared, a worker thread is started with a threadArgs
 * instance, and cadcontour2kml turns a DXF contour file into KML that is handed back to the page.
 * The form is the page's scripting object, so page script calls the public methods ending in an
 * underscore, while the form calls page functions by name through InvokeScript. The run and runp
 * flags keep contour and profile work from overlapping. The shared args object is created when
 * panel15 is shown and cleared when it is hidden. Generated files are written under the data
 * folder of the current working directory.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Management;
using ZedGraph;
using Newtonsoft.Json;
using Microsoft.Win32;
using System.Security.Cryptography;
using Microsoft.Office.Interop.Excel;
using excel = Microsoft.Office.Interop.Excel;

namespace GEInfosExtra
{    
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class mainForm : Form
    {
        /// <summary>
        /// run marks contour work in progress and runp marks profile extraction in progress; start
        /// buttons refuse to begin while either is set, and completion or failure paths clear them
        /// again.
        /// </summary>
        public Boolean run = false, runp = false;
        /// <summary>
        /// Shared parameters for the contour worker thread; panel15_VisibleChanged replaces it with
        /// a new instance on show and sets it to null on hide, so every handler that writes to it
        /// depends on panel15 being visible.
        /// </summary>
        public threadArgs args;
        public String mapMod = "earth";
        public String myMapMod;
        public Int32 objectType;
        /// <summary>
        /// Absolute paths built once in the constructor; localMapConfigFile is a folder path ending
        /// in a separator, and localMapsConfigFile is the maps.ini file inside it.
        /// </summary>
        public String surferDirRoot, coordsDirRoot, kmlDirRoot, configFilePath, localMapsConfigFile, localMapConfigFile;
        // 网页中随地图模式（earth、map、mymap）变化的函数名
        public String clickObjectDo, addEventListenerDrawFig, searchLatLngByLocation, modifyPlacemark, endEditPlacemark,
            correctFigCoords, addEventListenerSetCircleParams, removeEventListenerSetCircleParams, chushihuaDrawFig, clearAllObjs;
        // 右键取点时写入坐标的输入框（textBox14或textBox15）
        private TextBox pointTextBox;

        public mainForm()
        {
            InitializeComponent();
            // The data folder is resolved against the process's current directory, not the
            // executable's folder, so starting the program from elsewhere moves all of these
            // paths.
            String dataDir = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "data" + Path.DirectorySeparatorChar;
            surferDirRoot = dataDir + "surfer";
            coordsDirRoot = dataDir + "coords";
            kmlDirRoot = dataDir + "kmls";
            configFilePath = dataDir + "config.ini";
            localMapConfigFile = dataDir + "maps" + Path.DirectorySeparatorChar;
            localMapsConfigFile = localMapConfigFile + "maps.ini";
            // CreateDirectory does nothing for a folder that already exists, so this is safe to
            // run on every start.
            foreach (String dir in new String[] { surferDirRoot, coordsDirRoot, kmlDirRoot, localMapConfigFile })
                Directory.CreateDirectory(dir);
            // Map mode starts as earth, so every page function name resolves to its _earth variant
            // until setFuncParams is called with another mode.
            setFuncParams("earth");
            // Exposing the form to page script is what lets the page call the public callbacks
            // below, such as setCircleParamsCallback_ and getContourElevationOkCallback_.
            webBrowserCtrl.ObjectForScripting = this;
            // The checkbox is ticked only when the option section's autoupdata key reads exactly
            // "on"; any other value, or no value, leaves it unticked.
            checkBox14.Checked = new iniClass(configFilePath).IniReadValue("option", "autoupdata") == "on";
        }

        /// <summary>
        /// 线程参数
        /// </summary>
        public class threadArgs
        {
            /// <summary>
            /// box and value are string arrays. box holds the split bounding text from the page.
            /// value holds the contour value range, which createBounderyFile fills as the floor of
            /// the minimum and the ceiling of the maximum, e.g. "12" and "88".
            /// </summary>
            public String[] box, value;
            public Double distance;
            /// <summary>
            /// One-based column numbers for longitude, latitude and value, taken from
            /// numericUpDown4, 5 and 6; createBounderyFile subtracts one before indexing.
            /// </summary>
            public Int32[] valueCol;
            public String DataFile, OutGrid, SmoothGrid, BlankFile, BlankedGrid, OutCADFile;
        }

        /// <summary>
        /// 设置当前地图模式下网页函数的名称
        /// </summary>
        /// <param name="mod">earth、map或者mymap</param>
        public void setFuncParams(String mod)
        {
            // Each name is the base function name plus an underscore and the mode, so
            // setFuncParams("map") makes clickObjectDo "clickObjectDo_map"; the page must define
            // one function per base name and mode.
            clickObjectDo = "clickObjectDo_" + mod;
            addEventListenerDrawFig = "addEventListenerDrawFig_" + mod;
            searchLatLngByLocation = "searchLatLngByLocation_" + mod;
            modifyPlacemark = "modifyPlacemark_" + mod;
            endEditPlacemark = "endEditPlacemark_" + mod;
            correctFigCoords = "correctFigCoords_" + mod;
            addEventListenerSetCircleParams = "addEventListenerSetCircleParams_" + mod;
            removeEventListenerSetCircleParams = "removeEventListenerSetCircleParams_" + mod;
            chushihuaDrawFig = "chushihuaDrawFig_" + mod;
            clearAllObjs = "clearAllObjs_" + mod;
        }

        /// <summary>
        /// 延时，期间窗口继续处理消息
        /// </summary>
        public void delayTime(int ms)
        {
            // Busy-waits until the deadline instead of blocking the UI thread; a zero or negative
            // ms returns at once.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                // DoEvents lets clicks and page callbacks run during the wait, so handlers can
                // re-enter this form while a delay is still pending.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 坐标格式为“经度,纬度”
        /// </summary>
        public Boolean validateCircleCenterPoint(String point)
        {
            // Valid only with exactly two comma-separated parts that both parse as doubles under
            // the current culture. "116.3,39.9" passes, while "116.3" or "1,2,3" fail.
            String[] lngLat = point.Split(',');
            Double d;
            return lngLat.Length == 2 && Double.TryParse(lngLat[0], out d) && Double.TryParse(lngLat[1], out d);
        }

        /// <summary>
        /// Remembers which text box gained focus so that the next right-click coordinate from the
        /// page goes into that box, then asks the page to start listening for that click.
        /// </summary>
        private void TextBox_GotFocus(object sender, EventArgs e)
        {
            pointTextBox = (TextBox)sender;
            webBrowserCtrl.Document.InvokeScript(addEventListenerSetCircleParams);
        }

        /// <summary>
        /// 网页中点鼠标右键取得的坐标
        /// </summary>
        public void setCircleParamsCallback_(String lng, String lat)
        {
            // Before any watched text box has had focus there is no target, and the coordinate is
            // dropped.
            if (pointTextBox != null)
                pointTextBox.Text = lng + "," + lat;
        }

        /// <summary>
        /// 剖面高程提取完成，distanceStr和elevationStr为逗号分隔的距离和高程
        /// </summary>
        public void getProfileElevationOkCallback_(String distanceStr, String elevationStr)
        {
            String[] distances = distanceStr.Split(',');
            String[] elevations = elevationStr.Split(',');
            PointPairList list = new PointPairList();
            for (int i = 0; i < distances.Length && i < elevations.Length; i++)
                list.Add(Convert.ToDouble(distances[i]), Convert.ToDouble(elevations[i]));
            panel21.Visible = true;
            CreateChart(zedGraphControl1, list);
            // Clearing runp here ends the profile run started by button54_Click and lets new runs
            // start.
            runp = false;
            label140.Text = "成功生成地形剖面";
        }

        /// <summary>
        /// 测量结果：长度、面积和周长
        /// </summary>
        public void setMeasureResultCallback_(String length, String area, String perimeter)
        {
            // The three values are shown as received from the page, with no parsing or unit
            // conversion.
            label5.Text = length;
            label9.Text = area;
            label51.Text = perimeter;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            panel4.Visible = true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            panel10.Visible = true;
        }

        /// <summary>
        /// 生成等高线KMl文件
        /// </summary>
        /// <param name="cadFilePath"></param>
        public void cadcontour2kml(String cadFilePath)
        {
            // When the DXF file is missing, the method returns before touching run or the KML
            // file.
            if (!File.Exists(cadFilePath))
            {
                MessageBox.Show("CAD等值线文件不存在，请重新选择！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return ;
            }
            String value = string.Empty;
            // The KML is always written to the same contour.kml in the surfer folder, replacing
            // the previous result.
            String filePath = this.surferDirRoot + Path.DirectorySeparatorChar + "contour.kml";                           
            try
            {
                // The second argument lets the reader pick the encoding from a byte-order mark
                // when the DXF file has one.
                using (StreamReader sr = new StreamReader(cadFilePath,true))
                {
                    // The XML header, both style blocks and the opening Folder tag stay in memory
                    // and reach disk together with the first finished contour line, because
                    // writing only happens at SEQEND.
                    value = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n"
                        + "<kml xmlns=\"http://www.opengis.net/kml/2.2\" xmlns:gx=\"http://www.google.com/kml/ext/2.2\" xmlns:kml=\"http://www.opengis.net/kml/2.2\" xmlns:atom=\"http://www.w3.org/2005/Atom\">\r\n  <Document>\r\n";
                    value += getContourLineStyleKml();
                    value += getContourLabelStyleKml();
                    value += "    <Folder>\r\n";

                    String line = string.Empty;

                    String linestr = string.Empty;

                    // The old file is deleted because every later write appends; without this, new
                    // lines would pile up after the previous document.
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                    String label = "", lat = "", lon = "";
                    Int32 labelSeq = 0;

                    //使用哪个坐标点作为标注坐标，默认随机存在
                    Int32 seqIn = 0;
                    // One generator for the whole file, so lines read within one clock tick get
                    // different ids.
                    Random ran = new Random();
                    // A small state machine over the DXF lines. Each line is trimmed and matched
                    // as a marker, and for the codes 10, 20 and 30 the next line is read as that
                    // marker's value.
                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine().Trim();
                        switch (line)
                        {
                            //每个POLYLINE开始一条等值线
                            case "POLYLINE":
                                // Each line gets a random nine-digit id. Ids are not checked
                                // against earlier ones, so two lines can in rare cases share one.
                                value = value + "    <Placemark id=\"line" + ran.Next(100000000, 999999999) + "\">" + "\r\n";
                                break;
                            //以下为Surfer软件DXF文件中标识等高线点X坐标所在行的开头数字，以该数字代表读取DXF等高线数据,外第一行为标注，第二行为标注X，第三行为标注Y
                            case "10":
                                line = sr.ReadLine().Trim();
                                // The label point follows the current vertex for the first 100
                                // vertices, then stays at vertex 99 unless the line reaches index
                                // labelSeq. A 50-point line is labelled at vertex 49. A 2000-point
                                // line with labelSeq = 1200 is labelled at vertex 1200.
                                if (seqIn < 100)
                                    lon = line;
                                if (seqIn == labelSeq)
                                    lon = line;
                                // Only every fourth vertex is written, to thin the coordinates: a
                                // ten-vertex line keeps vertices 0, 4 and 8. The label point is
                                // still chosen from all vertices.
                                if (seqIn % 4 == 0)
                                    value += line;
                                break;
                            //以下为Surfer软件DXF文件中标识等高线点Y坐标所在行的开头数字，以该数字代表读取DXF等高线数据,
                            case "20":
                                line = sr.ReadLine().Trim();
                                if (seqIn < 100)
                                    lat = line;
                                if (seqIn == labelSeq)
                                    lat = line;
                                if (seqIn % 4 == 0)
                                    value += "," + line + ",0" + " ";
                                // The vertex counter advances only after the Y value, so one 10/20
                                // pair counts as one vertex.
                                seqIn++;
                                break;
                            //30是标注文字行，20行前一行    
                            case "30":
                                label = sr.ReadLine().Trim();
                                // The 30 value is used both as the line's description and, at
                                // SEQEND, as the name of its label point. It also opens the
                                // coordinates element that the following vertices fill.
                                value += "        <description>" + label + "</description>\r\n"
                                + "        <styleUrl>#msn_ylw-pushpin0</styleUrl>\r\n"
                                + "        <LineString>\r\n"
                                + "            <tessellate>1</tessellate>\r\n"
                                + "            <coordinates>";
                                Random ran1 = new Random();
                                // labelSeq is between 500 and 4999, so it can only move the label on
                                // lines longer than 500 vertices.
                                labelSeq = ran1.Next(500, 5000);
                                break;
                            case "SEQEND":
                                // Closes the line's placemark and adds a second placemark, a point
                                // at the chosen label vertex named with the contour value. That
                                // point uses the label style map rather than the line style.
                                value = value + "</coordinates>\r\n        </LineString>\r\n    </Placemark>"
                                    + "    <Placemark>"
                                      + "        <name>" + label + "</name>"
                                      + "        <styleUrl>#m_ylw-pushpin</styleUrl>   " +
                                        "        <Point>   " +
                                    "           <coordinates>" + lon + "," + lat + ",0" + "</coordinates>   " +
                                        "        </Point>" +
                                    "    </Placemark>";

                                // Each finished contour line is appended to disk, and then the
                                // buffer and vertex counter are reset, so memory holds only one
                                // line at a time.
                                saveFile(filePath, value, Encoding.UTF8, true);
                                value = "";
                                seqIn = 0;
                                break;
                        }

                    }
                    // The closing tags replace the buffer rather than being appended to it, so
                    // text gathered after the last SEQEND never reaches the file.
                    value = "    </Folder>\r\n  </Document>\r\n</kml>";
                    sr.Close();
                    // Without a contour line there is nothing to close, and the file stays absent.
                    if (File.Exists(filePath) && saveFile(filePath, value, Encoding.UTF8, true))
                        label136.Text = "成功生成KML等值线";
                    value = "";
                }

            }
            catch (Exception e)
            {
                // Any read or write failure clears run and stops before the page is updated.
                value = "";
                MessageBox.Show(e.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                run = false;
                return;                              
            }
            // Reaching this point with no file means the DXF had no SEQEND, so nothing was ever
            // written.
            if (!File.Exists(filePath))
            {
                run = false;
                MessageBox.Show("等高线KMl文件生成失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                                
                return;
            }
            
            using (StreamReader breader = new StreamReader(filePath))
            {
                // The whole KML document is read back into one string and passed to the page's
                // appendContourKml function, so a large contour set becomes one large script
                // argument.
                webBrowserCtrl.Document.InvokeScript("appendContourKml", new object[] { breader.ReadToEnd() });
            }
            run = false;
        }
        /// <summary>
        /// Returns the style map that every contour LineString refers to through styleUrl
        /// #msn_ylw-pushpin0. It pairs a normal style and a highlight style with their own line
        /// colour and icon scale.
        /// </summary>
        public String getContourLineStyleKml()
        {
            String style = "    <StyleMap id=\"msn_ylw-pushpin0\">\r\n       <Pair>\r\n           <key>normal</key>\r\n           <styleUrl>#sn_ylw-pushpin1</styleUrl>\r\n       </Pair>\r\n       <Pair>\r\n          <key>highlight</key>\r\n          <styleUrl>#sh_ylw-pushpin0</styleUrl>\r\n       </Pair>\r\n   </StyleMap>\r\n\t <Style id=\"sn_ylw-pushpin1\">\r\n        <IconStyle>\r\n            <scale>1.1</scale>\r\n        </IconStyle>\r\n        <LineStyle>\r\n            <color>ffff00ff</color>\r\n            <width>2</width>\r\n        </LineStyle>\r\n    </Style>\r\n    <Style id=\"sh_ylw-pushpin0\">\r\n       <IconStyle>\r\n           <scale>1.3</scale>\r\n        </IconStyle>\r\n        <LineStyle>\r\n           <color>ffffff00</color>\r\n            <width>2</width>\r\n        </LineStyle>\r\n    </Style>\r\n";
            return style;
        }
        /// <summary>
        /// Returns the style map that label points refer to through #m_ylw-pushpin. Both of its
        /// styles have an empty Icon, so in effect only the label name is drawn.
        /// </summary>
        public String getContourLabelStyleKml()
        {
            String style = "    <StyleMap id=\"m_ylw-pushpin\">"
                       + "        <Pair>"
                       + "           <key>normal</key>"
                       + "           <styleUrl>#s_ylw-pushpin</styleUrl>"
                       + "        </Pair>"
                       + "        <Pair>"
                        + "            <key>highlight</key>"
                        + "            <styleUrl>#s_ylw-pushpin_hl</styleUrl>"
                    + "        </Pair>"
                + "    </StyleMap>"
                + "    <Style id=\"s_ylw-pushpin_hl\">"
                     + "        <IconStyle>"
                    + "            <Icon>"
                    + "            </Icon>"
                    + "        </IconStyle>"
                + "    </Style>"
                + "    <Style id=\"s_ylw-pushpin\">"
                     + "        <IconStyle>"
                      + "            <Icon>"
                      + "            </Icon>"
                      + "        </IconStyle>"
                + "    </Style>";
            return style;
        }
        /// <summary>
        /// 计算边界文件
        /// </summary>
        /// <param name="boundery"></param>
        public void getContourRegionCallback_(String boundery)
        {
            // The page's region result is taken only while the contour panel is open and no
            // contour run is active; otherwise it is ignored.
            if (this.panel15.Visible)
            {
                if (!run)
                {
                    String filePath = this.surferDirRoot + Path.DirectorySeparatorChar + "boundery.bln";

                    // The boundary text from the page is written as ASCII, replacing any earlier
                    // boundery.bln; non-ASCII characters would not survive this encoding.
                    if (!saveFile(filePath, boundery, Encoding.ASCII,false))
                    {
                        MessageBox.Show("边界文件写入失败，请重新操作！");
                        textBox28.Text = "失败";
                        run = false;
                    }
                    else
                    {
                        // The "成功" text is the flag button57_Click checks before starting
                        // elevation extraction, so this is what unlocks that step.
                        textBox28.Text = "成功";
                        button57.Enabled = true;
                        button58.Enabled = true;

                        setMousemoveMsg("", false);
                    }                 
                }
            }
        }
        /// <summary>
        /// flag chooses append (true) or overwrite (false). WriteLine adds a line break after the
        /// text. On any exception the message is shown and false is returned, so callers only need
        /// to check the result.
        /// </summary>
        public Boolean saveFile(String filePath,String text,Encoding code,Boolean flag)
        {
            try
            {
                StreamWriter sw = new StreamWriter(filePath,flag,code);
                sw.WriteLine(text);
                sw.Close();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return false;
        }
        private void button49_Click(object sender, EventArgs e)
        {
            // Leaving the contour panel during a run needs confirmation, and the page is told to
            // cancel its work. Hiding the panel then runs panel15_VisibleChanged, which clears
            // args.
            if (run)
            {
                DialogResult dr = MessageBox.Show("程序正在运行，是否确定要中断运行？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.No)
                    return;
                webBrowserCtrl.Document.InvokeScript("cancelWebbrowserRun", new Object[] { "stop" });
            }
            run = false;  
            this.panel15.Visible = false;
        }
        private void button57_Click(object sender, EventArgs e)
        {
            // The notice box is shown every time, and the handler then goes on with the normal
            // checks.
            MessageBox.Show("试用版不能调节采样点间距。\n\r\n\r请联系作者获取专业版！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning );
            if (run || runp)
            {
                MessageBox.Show("程序正在运行，请稍后！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Extraction starts only after getContourRegionCallback_ has marked the region as
                // "成功"; otherwise the click does nothing further.
                if (textBox28.Text == "成功")
                {
                    run = true;
                    label136.Text = "正在提取高程数据···";
                    checkBox6.Checked = true;
                    // The sampling spacing is passed to the page as text, using the NumericUpDown
                    // value's default string form.
                    webBrowserCtrl.Document.InvokeScript("extractPolyElevationsForContour",
                       new object[] { numericUpDown2.Value.ToString() });                   
                }
            }
        }
        public void getContourElevationOkCallback_(String boxStr,String valueStr, String coords)
        {

            // The page's coordinate text is saved as the data file that the worker thread reads
            // through args.DataFile below.
            String filePath = this.surferDirRoot + Path.DirectorySeparatorChar + "coordinates.txt";
            if (! saveFile(filePath, coords, Encoding.ASCII,false))
            {
                run = false;
                MessageBox.Show("坐标文件写入失败，请重新操作！");
                return;
            }
            label136.Text = "开始生成CAD等高线文件！";

            // These writes assume args exists, which holds only while panel15 is visible; a
            // callback arriving after the panel closed would find args null.
            args.box = boxStr.Split(',');
            args.value = valueStr.Split(',');
            args.distance = System.Convert.ToDouble(this.numericUpDown3.Value);
            args.valueCol = new Int32[] { Convert.ToInt32(this.numericUpDown4.Value), Convert.ToInt32(this.numericUpDown5.Value), Convert.ToInt32(this.numericUpDown6.Value) };
            args.DataFile = surferDirRoot + Path.DirectorySeparatorChar + "coordinates.txt";
            args.OutGrid = surferDirRoot + Path.DirectorySeparatorChar + "grid.grd";
            args.SmoothGrid = surferDirRoot + Path.DirectorySeparatorChar + "smooth.grd";
            args.BlankFile = surferDirRoot + Path.DirectorySeparatorChar + "boundery.bln";
            args.BlankedGrid = surferDirRoot + Path.DirectorySeparatorChar + "blank.grd";
            args.OutCADFile = surferDirRoot + Path.DirectorySeparatorChar + "cadContour.dxf";
            // A new thread is created for each run. It is a foreground thread by default, so the
            // process stays alive until it finishes.
            Thread threadgetCoorSur = new Thread(new ParameterizedThreadStart(createCADContour));
            threadgetCoorSur.Start(args);
        }

        private void panel15_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the panel drops the shared parameters, disables button7 and clears run, so a
            // later show starts with fresh state.
            if (!this.panel15.Visible)
            {
                this.args = null;
                button7.Enabled =false;
                run = false;
            }
            else
            {
                // A new parameter object is created on each show, so values from an earlier
                // session never reach a new run.
                this.args = new threadArgs();
                textBox30.Text = "";
                textBox31.Text = "可不选";
                label136.Text = "";
                textBox28.Text = "";
                button57.Enabled = false;
                // radioButton6 is the data-file mode, where map sampling spacing does not apply;
                // in region mode the spacing is enabled and the hint asks for a rectangle or
                // polygon.
                if (radioButton6.Checked)
                {
                    this.numericUpDown2.Enabled = false;
                }
                else
                {
                    this.numericUpDown2.Enabled = true;

                    setMousemoveMsg("鼠标左键选择矩形或者多边形。", true);                    
                }
                // Uses the mode-specific function name set by setFuncParams, so the page listens
                // for drawing in the current map mode.
                webBrowserCtrl.Document.InvokeScript(addEventListenerDrawFig );
                panel4.Visible = false;
            }
           
        }
        /// <summary>
        /// JS 线程睡眠时间
        /// </summary>
        /// <param name="t"></param>
        public void waiteTime(String t)
        {
            // Called by page script with a millisecond count as text; Convert.ToInt32 throws if
            // the text is not an integer.
            label136.Text = "正在提取高程数据···";
            delayTime(System.Convert.ToInt32(t));
        }

        private void button58_Click(object sender, EventArgs e)
        {
            MessageBox.Show("试用版不能保存KML文件。\n\r\n\r请联系作者获取专业版！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public void copyKmlFile(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // FileOk handler for saveFileDialog2. The chosen path is read before the dialog is
            // disposed.
            String filePath = saveFileDialog2.FileName;
            saveFileDialog2.Dispose();
            try
            {
                // Overwrites an existing target; a missing contour.kml or a locked target ends in
                // the error box.
                System.IO.File.Copy(this.surferDirRoot + Path.DirectorySeparatorChar + "contour.kml", filePath, true);
            }
            catch (Exception)
            {
                MessageBox.Show("对不起，保存等高线KML文件时出错！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void button51_Click(object sender, EventArgs e)
        {
            // The same button both opens and closes the profile panel. Closing during a profile
            // run asks for confirmation and cancels the page's work.
            if (panel16.Visible)
            {
                if (runp)
                {
                    DialogResult dr = MessageBox.Show("程序正在运行，是否确定要中断运行？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No)
                        return;
                    webBrowserCtrl.Document.InvokeScript("cancelWebbrowserRun", new Object[] { "stop" });
                }
                runp = false;               
                panel16.Visible = false;
            }
            else
            {
                textBox29.Text = "";
                label140.Text = "";
                panel16.Visible = true;
            }
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            label136.Text = "";
            button7.Enabled = false;
            // Switching modes swaps the visible option panels and clears the previous choice in
            // the other mode. When radioButton6 is unchecked, the radioButton5 branch runs.
            if (radioButton6.Checked)
            {
                panel17.Visible = false;
                panel20.Visible = false;
                panel18.Visible = true;
                panel19.Visible = true;
                this.numericUpDown2.Enabled = false;
                textBox30.Text = "";
                setMousemoveMsg("", false);
            }
            else if (radioButton5.Checked)
            {
                // Clearing textBox28 means a region must be picked again before button57 will
                // start extraction.
                textBox28.Text = "";
                panel19.Visible = false;
                panel18.Visible = false;
                panel17.Visible = true;
                panel20.Visible = true;
                this.numericUpDown2.Enabled = true;

                setMousemoveMsg("鼠标左键选择矩形或者多边形。", true);                
            }
        }

        private void button55_Click(object sender, EventArgs e)
        {
            // The data-file picker opens in the coords folder; a cancelled dialog leaves textBox30
            // unchanged.
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Title = "选择绘制等值线的数据文件";
            this.openFileDialog1.Filter = "数据文件(*.csv)|*.csv|数据文件(*.txt)|*.txt";

            this.openFileDialog1.InitialDirectory = coordsDirRoot;
            this.openFileDialog1.RestoreDirectory = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileName != "")
                    textBox30.Text = openFileDialog1.FileName;
            }
        }

        private void button56_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Title = "选择绘制等值线的数据文件";
            this.openFileDialog1.Filter = "数据文件(*.bln)|*.bln";

            this.openFileDialog1.InitialDirectory = surferDirRoot;
            this.openFileDialog1.RestoreDirectory = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileName != "")
                    textBox31.Text = openFileDialog1.FileName;
            }
        }

        private void button47_Click(object sender, EventArgs e)
        {
            if (run || runp)
            {
                MessageBox.Show("程序正在运行，请稍后！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The data-file path starts with an existence check, so a blank or stale path
                // stops before run is set.
                if (!File.Exists(textBox30.Text))
                {
                    MessageBox.Show("选择的数据文件不存在，请重新选择！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // run is set before the boundary step so other start buttons are blocked during
                // the whole data-file run.
                run = true;
                String dataFile = textBox30.Text;
                // The default text "可不选" is not a file, so the generated boundary file is used
                // unless a real one was picked. It is generated in either case, beside a picked one
                // under another name, since createBounderyFile also sets args.value.
                String blankFile = surferDirRoot + Path.DirectorySeparatorChar + (File.Exists(textBox31.Text) ? "extent.bln" : "boundery.bln");
                label136.Text = "正在生成边界文件···";
                //生成边界文件
                try
                {
                    this.args.valueCol = new Int32[] { Convert.ToInt32(this.numericUpDown4.Value), 
                        Convert.ToInt32(this.numericUpDown5.Value),Convert.ToInt32(this.numericUpDown6.Value) };
                }
                catch (Exception ex)
                {
                    run = false;
                    MessageBox.Show(ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // createBounderyFile scans the data file for its extent and value range. Failure
                // clears run and aborts before any thread is started.
                if (!createBounderyFile(dataFile, blankFile))
                {
                    run = false;
                    MessageBox.Show("边界文件生成失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;                           
                }
                // A boundary file the user picked replaces the generated one for blanking; the
                // generated file's args.value range is kept.
                if (File.Exists(textBox31.Text))
                    blankFile = textBox31.Text;
                label136.Text = "正在生成CAD等值线文件···";
                args.distance = System.Convert.ToDouble(this.numericUpDown3.Value);
                args.DataFile = dataFile;
                args.OutGrid = surferDirRoot + Path.DirectorySeparatorChar + "grid.grd";
                args.SmoothGrid = surferDirRoot + Path.DirectorySeparatorChar + "smooth.grd";
                args.BlankFile = blankFile;
                args.BlankedGrid = surferDirRoot + Path.DirectorySeparatorChar + "blank.grd";
                args.OutCADFile = surferDirRoot + Path.DirectorySeparatorChar + "cadContour.dxf";
                // Same worker as the map-region path, but args.box is not set here, so it holds
                // whatever an earlier run left or null.
                Thread threadgetCoorSur = new Thread(new ParameterizedThreadStart(createCADContour));
                threadgetCoorSur.Start(args);
            }
        }
        /// <summary>
        /// Scans a whitespace-, tab- or comma-separated point file for its longitude, latitude and
        /// value extent. It writes a rectangular boundary file, stores the rounded value range in
        /// args.value, and returns false after showing a message on any failure.
        /// </summary>
        public Boolean createBounderyFile(String DataFile, String BlankFile)
        {
            //边界文件不存在，则创建
            StreamReader sr = null;
            try
            {
                // An unreadable or missing data file is reported and returns false without
                // creating a boundary.
                sr = new StreamReader(DataFile, System.Text.Encoding.ASCII);
            }
            catch (Exception e)
            {
                MessageBox.Show("提示：" + e.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }            
            String line = string.Empty;
            Double lon1 = 0, lat1 = 0, lon2 = 0, lat2 = 0, val1=0, val2=0;
            Double lon = 0, lat = 0,val=0;
            String[] sArray;
            Int32 index = 0;
            Int32 lonCol = 0, latCol = 1, valCol=2;
            // In data-file mode the columns come from args.valueCol (one-based). Otherwise the
            // first three columns are longitude, latitude and value.
            if (radioButton6.Checked)
            {
                lonCol = this.args.valueCol[0] - 1;
                latCol = this.args.valueCol[1] - 1;
                valCol=this.args.valueCol[2] - 1;
            }
            try
            {
                // The first line is tried as a data row to seed the extremes. If it is a header
                // that fails to parse, the empty catch skips it and the values stay zero.
                line = sr.ReadLine().Trim();
                sArray = line.Split(new String[] { " ", "\t", "," }, StringSplitOptions.RemoveEmptyEntries);
                if (sArray.Length >= valCol && sArray.Length >= lonCol && sArray.Length >= latCol)
                {
                    lon1 = Convert.ToDouble(sArray[lonCol]);
                    lat1 = Convert.ToDouble(sArray[latCol]);
                    val1 = Convert.ToDouble(sArray[valCol]);
                    lon2 = lon1; lat2 = lat1; val2 = val1;
                }
            }
            catch (Exception)
            {
            }
            try
            {             
                // Blank lines are skipped. A row with too few columns or a non-numeric field
                // throws and ends the scan with the column error message.
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine().Trim();
                    if (line == "")
                        continue;
                    sArray = line.Split(new String[] { " ", "\t", "," }, StringSplitOptions.RemoveEmptyEntries);
                    lon = Convert.ToDouble(sArray[lonCol]);
                    lat = Convert.ToDouble(sArray[latCol]);
                    val = Convert.ToDouble(sArray[valCol]);
                    // When the first line gave no seed (all coordinates still zero), the first
                    // parsed row becomes both maximum and minimum, so the extent is not stretched
                    // to include 0,0.
                    if (index == 0 && lat1 == 0 && lat2 == 0 && lon1 == 0 && lon2 == 0)
                    {
                        lat1 = lat;
                        lat2 = lat;
                        lon1=lon;
                        lon2 = lon;
                        val1 = val;
                        val2 = val;
                    }
                    // The 1 variables hold maxima and the 2 variables minima. For longitudes 3, 1,
                    // 2 after seeding at 3, lon1 stays 3 and lon2 becomes 1.
                    if (lon1 < lon)
                        lon1 = lon;
                    else if (lon2 > lon)
                        lon2 = lon;
                    if (lat1 < lat)
                        lat1 = lat;
                    else if (lat2 > lat)
                        lat2 = lat;
                    if (val1 < val)
                        val1 = val;
                    else if (val2 > val)
                        val2 = val;
                    index++;
                    
                }                
                sr.Close();
                // Five corners going (min lon, max lat), (max, max), (max, min), (min, min) and
                // back to the start, which closes the rectangle.
                String box = lon2 + " " + lat1 + "\r\n" + lon1 + " " + lat1 + "\r\n" + lon1 + " " + lat2 + "\r\n" + lon2 + " " + lat2 + "\r\n" + lon2 + " " + lat1;
                // The header's first number matches the five vertices that follow; numbers use the
                // current culture's ToString format.
                String bounderyText = "5,0\r\n" + box;
                if (!saveFile(BlankFile, bounderyText, Encoding.ASCII,false))
                {
                    return false;
                }
                // The range is widened to whole numbers, e.g. a minimum of 12.3 and a maximum of
                // 87.6 give "12" and "88".
                args.value = new String[] { Math.Floor(val2).ToString(), Math.Ceiling(val1).ToString() };
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("经度、纬度或者数据列号不正确！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs after the close in the try block as well; closing a reader twice has no
                // effect.
                sr.Close();
            }
            return false;
        }

        private void button50_Click(object sender, EventArgs e)
        {
            if (run)
            {
                MessageBox.Show("程序正在运行，请稍后！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }            
            else
            {
                // The KML save dialog opens in the kmls folder, built the same way as kmlDirRoot.
                this.saveFileDialog2.CheckPathExists = true;
                this.saveFileDialog2.Filter = "KML文件(*.kml)|*.kml";
                this.saveFileDialog2.FilterIndex = 0;
                this.saveFileDialog2.RestoreDirectory = true;
                this.saveFileDialog2.FileName = "";
                this.saveFileDialog2.InitialDirectory =
                    Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "data" + Path.DirectorySeparatorChar + "kmls";
                // Removing the handler before adding it keeps copyKmlFile attached once, however
                // often this button is pressed.
                this.saveFileDialog2.FileOk -= new System.ComponentModel.CancelEventHandler(copyKmlFile);
                this.saveFileDialog2.FileOk += new System.ComponentModel.CancelEventHandler(copyKmlFile);
                this.saveFileDialog2.ShowDialog(this);
            }
        }
        /// <summary>
        /// 更新等值线生成进度信息
        /// </summary>
        /// <param name="msg"></param>
        public void updataProgressForContour(String msg)
        {
            // Replaces the contour status text with any message passed in.
            label136.Text = msg;
        }

        private void button53_Click(object sender, EventArgs e)
        {
            // Only closes: it does nothing while the profile panel is already hidden, and
            // otherwise follows the same confirm-and-cancel steps as button51_Click.
            if (panel16.Visible)
            {
                if (runp)
                {
                    DialogResult dr = MessageBox.Show("程序正在运行，是否确定要中断运行？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No)
                        return;
                    webBrowserCtrl.Document.InvokeScript("cancelWebbrowserRun", new Object[] { "stop" });
                }
                runp = false;               
                panel16.Visible = false;
            }   
        }
        private void panel16_VisibleChanged(object sender, EventArgs e)
        {
            // Opening the profile panel closes panel4, resets the path status and asks the page to
            // listen for path drawing in the current map mode.
            if (panel16.Visible)
            {
                panel4.Visible = false;
                textBox29.Text = "";
                label140.Text = "";
                // The extract button stays disabled until getPathObjectCallBack_ reports a path as
                // "成功".
                button54.Enabled = false;
                webBrowserCtrl.Document.InvokeScript(addEventListenerDrawFig);
                setMousemoveMsg("用鼠标左键选择剖面路线。", true);   
            }
            else
            {
                runp = false;
                setMousemoveMsg("", false);              
            }
        }
        public void getPathObjectCallBack_(String flag)
        {
            textBox29.Text = flag;
            // Only the exact "成功" text enables extraction; any other status disables it.
            if (flag == "成功")
            {
                button54.Enabled = true;
                setMousemoveMsg("", false);   
            }
            else
            {
                button54.Enabled = false;             
            }
        }

        private void button54_Click(object sender, EventArgs e)
        {
            MessageBox.Show("试用版地形剖面采样点间距不能小于200米。\n\r\n\r请联系作者获取专业版！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Profile extraction refuses to start during any run, contour or profile, since both
            // share the page.
            if (runp || run)
            {
                MessageBox.Show("程序正在运行，请稍后！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                runp = true;
                label140.Text = "正在提取剖面高程数据···";
               
                checkBox6.Checked = true;
                // The page samples elevations along the chosen path at the numericUpDown7 spacing.
                // runp stays set until getProfileElevationOkCallback_ clears it or the panel is
                // closed.
                webBrowserCtrl.Document.InvokeScript("extractPathElevationsForProfile",
                   new object[] { numericUpDown7.Value.ToString()});            
            }
        }
        /// <summary>
        /// 创建图表。
        /// </summary>
        /// <param name="zgc">图表容器对象ZedGraphControl</param>
        public void CreateChart(ZedGraphControl zgc,PointPairList list)
        {
            GraphPane myPane = zgc.GraphPane;
            // Old curves and graph objects are cleared first so each profile replaces the last one
            // instead of overlaying it.
            myPane.CurveList.Clear();
            myPane.GraphObjList.Clear();                     
            myPane.LineType = LineType.Normal;
            myPane.Title.IsVisible = false;     // 不显示图形的标题
            myPane.YAxis.Title.IsVisible = false;
            myPane.XAxis.Title.IsVisible = false;
            myPane.Legend.IsVisible =false;    // 不显示图例
            // One brown line with no symbols; the label text is never seen because the legend is
            // hidden.
            LineItem curve1 = myPane.AddCurve("label", list,Color.Brown, SymbolType.None);  
            curve1.Line.Width = 3.0F; 
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MinorTic.IsAllTics = false;
            myPane.Chart.Fill = new Fill(Color.White, Color.DarkSeaGreen, 45F);           
            // AxisChange recalculates the axis ranges for the new data before the repaint.
            zedGraphControl1.AxisChange();
            this.Refresh();
            run = false;
        }
        private void button61_Click(object sender, EventArgs e)
        {
            // Hiding panel21 triggers panel21_VisibleChanged, which also asks the page to drop its
            // profile points.
            panel21.Visible = false;
            zedGraphControl1.GraphPane.CurveList.Clear();
            zedGraphControl1.GraphPane.GraphObjList.Clear();
        }
        /// <summary>
        /// panel21失效时，清空剖面点对象数组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel21_VisibleChanged(object sender, EventArgs e)
        {
            if (!panel21.Visible)
            {
                webBrowserCtrl.Document.InvokeScript("disposeProfilePoints");  
            }
        }

        private void button35_Click(object sender, EventArgs e)
        {
            MessageBox.Show("试用版不能保存CAD文件。\n\r\n\r请联系作者获取专业版！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public void copyCadFile(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same pattern as copyKmlFile, but it copies the DXF contour result to the chosen
            // path.
            String filePath = saveFileDialog2.FileName;
            saveFileDialog2.Dispose();
            //复制Surfer成图结果文件
            try
            {
                System.IO.File.Copy(surferDirRoot + Path.DirectorySeparatorChar + "cadContour.dxf", filePath, true);
            }
            catch (Exception)
            {
                MessageBox.Show("对不起，保存CAD等高线文件时出错！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        private void comboBox2_SelectedValueChanged(object sender, EventArgs e)
        {
            this.label34.Text = "";
            this.label35.Text = "";
            this.label36.Text = "";
            this.label40.Text = "";
            try
            {
                // Tells the page which identify mode was chosen. Any script error is swallowed, so
                // the hint below may then not change.
                webBrowserCtrl.Document.InvokeScript("selectObjectToIdentify", new object[]{ "0",comboBox2.SelectedIndex.ToString() });
                // Index 1 identifies one shape and index 2 several placemarks in turn; any other
                // index turns the mouse hint off.
                if (this.comboBox2.SelectedIndex == 1)
                {

                    setMousemoveMsg("鼠标左键点击单个矩形、多边形或者地标图形。", true);
                }
                else if (this.comboBox2.SelectedIndex == 2)
                {
                    setMousemoveMsg("鼠标左键依次点击要提取高程的地标图形。", true);
                }
                else
                {
                    setMousemoveMsg("", false);
                }
            }
            catch (Exception ex) { }
        }
        public void identifyRegionFailed()
        {
            // Called by the page when a region cannot be used; it marks the status as failed and
            // disables button57 so extraction cannot start.
            this.textBox28.Text = "失败";
             button57.Enabled = false; 
            setMousemoveMsg("鼠标左键选择矩形或者多边形。", true); 
        }
        public void stopProduce()
        {
            // Clears run before showing the message, so the user can start another run as soon as
            // the box is closed.
            run = false;
            MessageBox.Show("提示，如果采样点超过10万个！\r\n\r\n请先提取高程，然后使用数据文件生成等高线！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning );
        }

        private void button7_Click(object sender, EventArgs e)
        {
            if (run)
            {
                MessageBox.Show("程序正在运行，请稍后！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                run = true;
                label136.Text = "正在生成CAD等值线文件···";
                // Removes all objects from the page first, using the mode-specific clear function,
                // before regenerating.
                webBrowserCtrl.Document.InvokeScript(clearAllObjs, new object[] { "" });
                args.distance = System.Convert.ToDouble(this.numericUpDown3.Value);                             
                
                // Reuses the args from the previous contour run in this panel session, with only
                // the distance updated.
                Thread threadm = new Thread(new ParameterizedThreadStart(modifyContour));
                threadm.Start(this.args); 
            }
        }
    }
}
