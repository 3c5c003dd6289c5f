/*
 * Handlers for the main form's map tools, most of which pass control to the page in webBrowserCtrl
 * by calling its script functions through InvokeScript and show any results in labels or message
 * boxes. The mapMod field holds the current view mode ("earth", "map" or "mymap"). Tab changes,
 * the radio buttons and the local-map loader keep it in step with the page by calling "setMapMod"
 * whenever it changes. Showing or hiding a tool panel starts or ends its drawing mode in the page
 * through the panel's VisibleChanged handler, so close buttons only hide the panel. Contour
 * building runs Surfer automation in createCADContour and returns to the form through BeginInvoke.
 */
using Surfer;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace GEInfosExtra
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Does nothing when the panel becomes visible. When it is hidden, calls the clickObjectDo
        /// script with "0" to end object clicking in the page.
        /// </summary>
        private void panel8_VisibleChanged(object sender, EventArgs e)
        {
            if (this.panel8.Visible)
            {
                return;
            }
            this.webBrowserCtrl.Document.InvokeScript(this.clickObjectDo, new object[]
			{
				"0"
			});
        }

        /// <summary>
        /// Opens the degree unit converter as a modal dialog owned by this form. Any exception from
        /// building or showing it is reported in an error box.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            try
            {
                new degreeUnitConvert().ShowDialog(this);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Acts only when textBox25 holds exactly "KmlPoint". The page's updatePoint function
        /// receives thirteen arguments by position, so their order here must match the script. Each
        /// combo box must have a selection, because its item is read through SelectedIndex.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            if (this.textBox25.Text == "KmlPoint")
            {
                this.webBrowserCtrl.Document.InvokeScript("updatePoint", new object[]
				{
					this.textBox26.Text,
					this.textBox8.Text,
					this.textBox17.Text,
					this.coloredComboBox1.Items[this.coloredComboBox1.SelectedIndex].ToString(),
					this.numericUpDown8.Value.ToString(),
					this.numericUpDown9.Value.ToString(),
					this.coloredComboBox2.Items[this.coloredComboBox2.SelectedIndex].ToString(),
					this.numericUpDown10.Value.ToString(),
					this.numericUpDown11.Value.ToString(),
					this.comboBox4.Items[this.comboBox4.SelectedIndex].ToString(),
					this.pictureBox1.ImageLocation,
					this.textBox18.Text,
					this.comboBox5.Items[this.comboBox5.SelectedIndex].ToString()
				});
            }
        }

        /// <summary>
        /// Hiding the measuring panel ends object clicking and clears the mouse-move prompt.
        /// Showing it hides panels 3 and 5, resets the three result labels to "0", and switches the
        /// page to mode 3. Unlike the other calls, that mode is passed as an integer, not a string.
        /// It then attaches the drawing listener and prompts the user to pick a line (measured for
        /// length) or a polygon (measured for area and perimeter).
        /// </summary>
        private void panel4_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.panel4.Visible)
            {
                this.webBrowserCtrl.Document.InvokeScript(this.clickObjectDo, new object[]
				{
					"0"
				});
                this.setMousemoveMsg("", false);
                return;
            }
            this.panel3.Visible = false;
            this.panel5.Visible = false;
            this.label5.Text = "0";
            this.label9.Text = "0";
            this.label51.Text = "0";
            this.webBrowserCtrl.Document.InvokeScript(this.clickObjectDo, new object[]
			{
				3
			});
            this.webBrowserCtrl.Document.InvokeScript(this.addEventListenerDrawFig, new object[0]);
            this.setMousemoveMsg("请用鼠标左键选择要测量的线或面图形（线图形测量长度，面图形测量面积和周长）。", true);
            this.panel15.Visible = false;
            this.panel16.Visible = false;
        }

        /// <summary>
        /// Sets up the shared openFileDialog1 for PNG or ICO icons and returns the chosen path. It
        /// returns an empty string when the dialog is not confirmed with OK.
        /// </summary>
        public string openOwnIconFileDialogs()
        {
            this.openFileDialog1.Filter = "PNG文件(*.png)|*.png|ICO文件(*.ico)|*.ico";
            this.openFileDialog1.FilterIndex = 0;
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.FileName = "";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                return this.openFileDialog1.FileName;
            }
            return "";
        }

        /// <summary>
        /// Loads the chosen icon into pictureBox1 through ImageLocation, which button27 later sends
        /// to the page. A cancelled dialog leaves the current image unchanged.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            string text = this.openOwnIconFileDialogs();
            if (text != "")
            {
                this.pictureBox1.ImageLocation = text;
            }
        }

        /// <summary>
        /// Hiding panel4 runs panel4_VisibleChanged, which does the cleanup.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            this.panel4.Visible = false;
        }

        /// <summary>
        /// Only fills the labels while tab 2 is selected, so results that arrive on any other tab
        /// are dropped. extractWhat must be an integer string, or Convert.ToInt32 throws.
        /// </summary>
        public void autoIdentifyObjectsCallback_(string name, string type, string isExtract, string count, string extractWhat)
        {
            if (this.tabControl1.SelectedIndex == 2)
            {
                this.label34.Text = name;
                this.label35.Text = type;
                this.label36.Text = isExtract;
                this.label40.Text = count;
                this.objectType = Convert.ToInt32(extractWhat);
            }
        }

        /// <summary>
        /// Entering this tab selects the first item in both combo boxes.
        /// </summary>
        private void tabPage2_Enter(object sender, EventArgs e)
        {
            this.comboBox1.SelectedIndex = 0;
            this.comboBox2.SelectedIndex = 0;
        }

        /// <summary>
        /// All twelve layer flags go to setMapLayersStatus by position, in the order 1 to 6, then 8
        /// to 12, then 7. The script must expect that order.
        /// </summary>
        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {
            this.webBrowserCtrl.Document.InvokeScript("setMapLayersStatus", new object[]
			{
				this.checkBox1.Checked,
				this.checkBox2.Checked,
				this.checkBox3.Checked,
				this.checkBox4.Checked,
				this.checkBox5.Checked,
				this.checkBox6.Checked,
				this.checkBox8.Checked,
				this.checkBox9.Checked,
				this.checkBox10.Checked,
				this.checkBox11.Checked,
				this.checkBox12.Checked,
				this.checkBox7.Checked
			});
        }

        /// <summary>
        /// Opens the Excel/KML converter modally and reports any exception.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            try
            {
                new ExcelKmlConvert().ShowDialog(this);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// On layout, comboBox1 is set to its second item. The Enter handler sets it to the first.
        /// </summary>
        private void tabPage2_Layout(object sender, LayoutEventArgs e)
        {
            this.comboBox1.SelectedIndex = 1;
            this.comboBox2.SelectedIndex = 0;
        }

        /// <summary>
        /// Does nothing when the search box is empty. Spaces become "+" before encoding, so each
        /// one is then sent as "%2B".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.textBox11.Text != "")
            {
                string s = this.textBox11.Text.Replace(" ", "+");
                this.webBrowserCtrl.Document.InvokeScript(this.searchLatLngByLocation, new object[]
				{
					this.getUft8String(s)
				});
            }
        }

        /// <summary>
        /// Percent-encodes the UTF-8 bytes of s, one "%" plus uppercase hex per byte. For example,
        /// "中" encodes to bytes E4 B8 AD and gives "%E4%B8%AD". Because the format has no width, a
        /// byte below 0x10, such as 0x0A, gives a single digit ("%A").
        /// </summary>
        public string getUft8String(string s)
        {
            string text = "";
            foreach (byte b in Encoding.GetEncoding("utf-8").GetBytes(s))
            {
                text += string.Format("%{0:X}", b);
            }
            return text;
        }

        /// <summary>
        /// Sends the edited placemark text to the page, then hides panel10. Hiding it runs
        /// panel10_VisibleChanged, which calls endEditPlacemark. The prompt set afterwards replaces
        /// the one that handler shows when the panel opens.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            this.webBrowserCtrl.Document.InvokeScript(this.modifyPlacemark, new object[]
			{
				this.textBox12.Text
			});
            this.panel10.Visible = false;
            this.setMousemoveMsg("用鼠标左键选择地标进行编辑。", true);
        }

        /// <summary>
        /// Hiding the panel ends placemark editing in the page. Showing it tells the user that
        /// placemarks can be dragged with the left mouse button.
        /// </summary>
        private void panel10_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.panel10.Visible)
            {
                this.webBrowserCtrl.Document.InvokeScript(this.endEditPlacemark, new object[0]);
                return;
            }
            this.setMousemoveMsg("用鼠标左键可拖动地标。", true);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            this.panel10.Visible = false;
        }

        /// <summary>
        /// Shows the given text in an information box with an asterisk icon.
        /// </summary>
        public void showMessageCallback_(string msg)
        {
            MessageBox.Show(msg, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Toggles panel15. While run is true, closing asks for confirmation first: answering No
        /// keeps the job and the panel, and answering Yes sends "stop" to cancelWebbrowserRun.
        /// Closing always resets run to false.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if (this.panel15.Visible)
            {
                if (this.run)
                {
                    if (MessageBox.Show("程序正在运行，是否确定要中断运行？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        return;
                    }
                    this.webBrowserCtrl.Document.InvokeScript("cancelWebbrowserRun", new object[]
					{
						"stop"
					});
                }
                this.run = false;
                this.panel15.Visible = false;
                return;
            }
            this.panel15.Visible = true;
        }

        /// <summary>
        /// radioButton2 is checked first, so it takes precedence. setMapMod is sent only when the
        /// mode actually changes, which avoids reloading the same view.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            if (this.radioButton2.Checked && this.mapMod != "map")
            {
                this.mapMod = "map";
                this.webBrowserCtrl.Document.InvokeScript("setMapMod", new object[]
				{
					this.mapMod
				});
                return;
            }
            if (this.radioButton1.Checked && this.mapMod != "earth")
            {
                this.mapMod = "earth";
                this.webBrowserCtrl.Document.InvokeScript("setMapMod", new object[]
				{
					this.mapMod
				});
            }
        }

        /// <summary>
        /// When neither radio button is checked, the mode is treated as "mymap" and both option
        /// panels are hidden. Every change of mode hides the six tool panels, and their
        /// VisibleChanged handlers then end any drawing mode in progress.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
            {
                this.setFuncParams("earth");
                this.panel11.Visible = true;
                this.panel12.Visible = false;
            }
            else if (this.radioButton2.Checked)
            {
                this.setFuncParams("map");
                this.panel11.Visible = false;
                this.panel12.Visible = true;
            }
            else
            {
                this.setFuncParams("mymap");
                this.panel11.Visible = false;
                this.panel12.Visible = false;
            }
            this.panel3.Visible = false;
            this.panel4.Visible = false;
            this.panel5.Visible = false;
            this.panel6.Visible = false;
            this.panel7.Visible = false;
            this.panel8.Visible = false;
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the local map maker form modally and reports any exception.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            try
            {
                new makeMyMapsForm().ShowDialog(this);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reloads comboBox8 from the comma-separated "mapname" key in the "map" section of
        /// localMapsConfigFile. An empty value still gives one empty entry. button37 and button39
        /// treat an empty entry as no selection. Any error while reading is shown in a message box,
        /// and the list is left cleared.
        /// </summary>
        public void getAllMyMap()
        {
            this.comboBox8.Items.Clear();
            iniClass ini = new iniClass(this.localMapsConfigFile);
            try
            {
                string[] mapNames = ini.IniReadValue("map", "mapname").Split(',');
                if (mapNames.Length == 0)
                {
                    this.comboBox8.Items.Add("没有本地地图");
                }
                for (int i = 0; i < mapNames.Length; i++)
                {
                    this.comboBox8.Items.Add(mapNames[i]);
                }
                this.comboBox8.SelectedIndex = 0;
            }
            catch (System.Exception)
            {
                MessageBox.Show("读取地图配置文件时出错！");
            }
        }

        /// <summary>
        /// Shows the four bounds sent from the page, in the order top, bottom, left, right.
        /// </summary>
        public void setMapBoundsCallback_(string topLat, string bottomLat, string leftLng, string rightLng)
        {
            this.label102.Text = topLat;
            this.label103.Text = bottomLat;
            this.label104.Text = leftLng;
            this.label105.Text = rightLng;
        }

        /// <summary>
        /// Reads the current zoom from the page into label108. This is refused in earth mode
        /// because getMapZoom applies only to the flat map. An empty result leaves the label
        /// unchanged.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            if (this.mapMod == "earth")
            {
                MessageBox.Show("请将视图切换至歌谷地图状态！");
                return;
            }
            string zoom = this.webBrowserCtrl.Document.InvokeScript("getMapZoom", new object[0]).ToString();
            if (zoom != "")
            {
                this.label108.Text = zoom;
            }
        }

        /// <summary>
        /// Same as button33, but stores the zoom in label109.
        /// </summary>
        private void button34_Click(object sender, EventArgs e)
        {
            if (this.mapMod == "earth")
            {
                MessageBox.Show("请将视图切换至歌谷地图状态！");
                return;
            }
            string zoom = this.webBrowserCtrl.Document.InvokeScript("getMapZoom", new object[0]).ToString();
            if (zoom != "")
            {
                this.label109.Text = zoom;
            }
        }

        /// <summary>
        /// The try block turns a missing selection into an empty name, and the check below then
        /// rejects it.
        /// </summary>
        private void button37_Click(object sender, EventArgs e)
        {
            string mapName = "";
            try
            {
                mapName = this.comboBox8.Items[this.comboBox8.SelectedIndex].ToString();
            }
            catch (System.Exception)
            {
            }
            if (mapName == "")
            {
                MessageBox.Show("您选择的地图不存在！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The config file for a local map is found at localMapConfigFile + name + separator +
            // name + ".ini". On Windows, map "a" becomes localMapConfigFile + "a\a.ini". This
            // field is different from localMapsConfigFile, which holds the list of map names.
            string mapConfigFile = this.localMapConfigFile + mapName + Path.DirectorySeparatorChar + mapName + ".ini";
            if (!File.Exists(mapConfigFile))
            {
                MessageBox.Show("地图配置文件不存在！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            iniClass ini = new iniClass(mapConfigFile);
            string name = ini.IniReadValue("map", "mapname");
            string mod = ini.IniReadValue("map", "mapmod");
            string centerLat = ini.IniReadValue("map", "mapcenterlat");
            string centerLng = ini.IniReadValue("map", "mapcenterlng");
            string zoomMax = ini.IniReadValue("map", "mapzoommax");
            string zoomMin = ini.IniReadValue("map", "mapzoommin");
            // The values are read in one order but sent in the order mod, centre lat, centre lng,
            // name, max zoom, min zoom, which setMymapParams expects by position.
            this.webBrowserCtrl.Document.InvokeScript("setMymapParams", new object[]
			{
				mod,
				centerLat,
				centerLng,
				name,
				zoomMax,
				zoomMin
			});
            // Clearing both radio buttons leaves neither mode selected, which is the state
            // radioButton1_CheckedChanged reads as "mymap". The tool panels are then hidden, as on
            // any other change of mode.
            this.mapMod = "mymap";
            this.radioButton1.Checked = false;
            this.radioButton2.Checked = false;
            this.webBrowserCtrl.Document.InvokeScript("setMapMod", new object[]
			{
				this.mapMod
			});
            this.panel3.Visible = false;
            this.panel4.Visible = false;
            this.panel5.Visible = false;
            this.panel6.Visible = false;
            this.panel7.Visible = false;
            this.panel8.Visible = false;
        }

        /// <summary>
        /// Reloads the local map list from the config file.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            this.getAllMyMap();
        }

        /// <summary>
        /// Asks before deleting. This removes the name from the list in localMapsConfigFile only,
        /// and then reloads comboBox8.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            string mapName = "";
            try
            {
                mapName = this.comboBox8.Items[this.comboBox8.SelectedIndex].ToString();
            }
            catch (System.Exception)
            {
            }
            if (mapName == "")
            {
                return;
            }
            if (MessageBox.Show("您确认要删除“" + mapName + "”地图吗？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }
            if (this.comboBox8.Items.Count > 0)
            {
                try
                {
                    iniClass ini = new iniClass(this.localMapsConfigFile);
                    string mapNames = ini.IniReadValue("map", "mapname");
                    // Drops only the entries equal to the name; for example "a,b,c" without "b"
                    // becomes "a,c", and "ab,b" without "b" becomes "ab".
                    ini.IniWriteValue("map", "mapname", string.Join(",", Array.FindAll(mapNames.Split(','), name => name != mapName)));
                    this.getAllMyMap();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Builds a makeMyMapsForm only to read its mapMods table at the selected index. The combo
        /// box order must match that table.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.myMapMod = new makeMyMapsForm().mapMods[this.comboBox3.SelectedIndex];
        }

        /// <summary>
        /// lng goes to toolStripStatusLabel6 and lat to toolStripStatusLabel9, the reverse of the
        /// parameter order.
        /// </summary>
        public void displayLatLngAlt(string lat, string lng, string alt)
        {
            this.toolStripStatusLabel6.Text = lng;
            this.toolStripStatusLabel9.Text = lat;
            this.toolStripStatusLabel12.Text = alt;
        }

        private void button40_Click(object sender, EventArgs e)
        {
            if (this.panel13.Visible)
            {
                this.panel13.Visible = false;
                // The handlers are attached on show and detached on hide. Showing removes them
                // first, as other ways of hiding leave them, so each text box has one subscription.
                this.textBox14.GotFocus -= new System.EventHandler(this.TextBox_GotFocus);
                this.textBox15.GotFocus -= new System.EventHandler(this.TextBox_GotFocus);
            }
            else
            {
                this.panel13.Visible = true;
                this.textBox14.GotFocus -= new System.EventHandler(this.TextBox_GotFocus);
                this.textBox15.GotFocus -= new System.EventHandler(this.TextBox_GotFocus);
                this.textBox14.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
                this.textBox15.GotFocus += new System.EventHandler(this.TextBox_GotFocus);
            }
        }

        /// <summary>
        /// Enables the KML options in panel14 only in KML-file mode (radioButton4), and disables
        /// them in figure mode (radioButton3).
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton4.Checked)
            {
                this.panel14.Enabled = true;
                return;
            }
            if(this.radioButton3.Checked)
            {
                this.panel14.Enabled = false;
            }
        }

        /// <summary>
        /// Both points must pass validateCircleCenterPoint and be written as "lng,lat". The first
        /// part is read as longitude and the second as latitude.
        /// </summary>
        private void button42_Click(object sender, EventArgs e)
        {
            if (!this.validateCircleCenterPoint(this.textBox14.Text))
            {
                MessageBox.Show("源点坐标输入有误！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!this.validateCircleCenterPoint(this.textBox15.Text))
            {
                MessageBox.Show("目标点坐标输入有误！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string[] source = this.textBox14.Text.Split(',');
            string[] target = this.textBox15.Text.Split(',');
            double sourceLng;
            double sourceLat;
            double targetLng;
            double targetLat;
            try
            {
                sourceLng = Convert.ToDouble(source[0]);
                sourceLat = Convert.ToDouble(source[1]);
                targetLng = Convert.ToDouble(target[0]);
                targetLat = Convert.ToDouble(target[1]);
            }
            catch (System.Exception)
            {
                MessageBox.Show("参考点坐标输入有误！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Figure mode: the caption of the clicked button decides the flag. The "back one step"
            // caption sends "0" to correctFigCoords and enables button42 again. Any other caption
            // sends "1", disables button42 and enables button44 so the correction can be undone.
            if (this.radioButton3.Checked)
            {
                if (((Button)sender).Text == "返回上一步")
                {
                    this.webBrowserCtrl.Document.InvokeScript(this.correctFigCoords, new object[]
					{
						sourceLng,
						sourceLat,
						targetLng,
						targetLat,
						"0"
					});
                    this.button42.Enabled = true;
                    this.button44.Enabled = false;
                    return;
                }
                this.button42.Enabled = false;
                this.button44.Enabled = true;
                this.webBrowserCtrl.Document.InvokeScript(this.correctFigCoords, new object[]
				{
					sourceLng,
					sourceLat,
					targetLng,
					targetLat,
					"1"
				});
                return;
            }
            else if (this.radioButton4.Checked)
            {
                // KML mode needs the file named in textBox16 to exist.
                if (!File.Exists(this.textBox16.Text))
                {
                    MessageBox.Show("选择的KML文件不存在！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string kml;
                using (StreamReader streamReader = new StreamReader(this.textBox16.Text))
                {
                    // The whole KML text is passed to the script, and the corrected text comes back
                    // as the return value, empty when the script returns nothing.
                    kml = Convert.ToString(this.webBrowserCtrl.Document.InvokeScript("correctKmlCoords", new object[]
				{
					sourceLng,
					sourceLat,
					targetLng,
					targetLat,
					streamReader.ReadToEnd()
				}));
                }
                // A null or empty result means the script could not correct the file.
                if (kml != "" && kml != null)
                {
                    // The result is written next to the source file with "_纠偏" added to the name,
                    // so "C:\d\x.kml" gives "C:\d\x_纠偏.kml". StreamWriter overwrites any file
                    // already at that path.
                    string correctedFile = Path.GetDirectoryName(this.textBox16.Text) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(this.textBox16.Text) + "_纠偏";
                    using (StreamWriter streamWriter = new StreamWriter(correctedFile + ".kml"))
                    {
                        streamWriter.Write(kml);
                    }
                    MessageBox.Show("成功纠正KML文件坐标！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    MessageBox.Show("纠正KML文件坐标失败，请检查KML文件格式！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Hiding the panel removes the listener for clicks on the map and resets the drawing
        /// state. Showing it hides panel5, enables button42 again, and explains how to fill the
        /// point boxes by right-clicking the map.
        /// </summary>
        private void panel13_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.panel13.Visible)
            {
                this.webBrowserCtrl.Document.InvokeScript(this.removeEventListenerSetCircleParams, new object[0]);
                this.webBrowserCtrl.Document.InvokeScript(this.chushihuaDrawFig, new object[0]);
                this.setMousemoveMsg("", false);
                return;
            }
            this.panel5.Visible = false;
            this.button42.Enabled = true;
            this.setMousemoveMsg("可先点击输入框，移动鼠标，点鼠标右键获取坐标。", true);
        }

        /// <summary>
        /// Hiding panel13 runs its VisibleChanged cleanup.
        /// </summary>
        private void button43_Click(object sender, EventArgs e)
        {
            this.panel13.Visible = false;
        }

        /// <summary>
        /// Every tab change clears the prompt and ends object clicking. Tab 1 needs the flat map,
        /// so leaving earth mode switches to "map" and reloads the local maps. Tabs 2 and 3 need
        /// earth mode. selectObjectToIdentify receives "0" as its second argument on tab 2 and "1"
        /// on tab 3.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setMousemoveMsg("", false);
            this.webBrowserCtrl.Document.InvokeScript(this.clickObjectDo, new object[]
			{
				"0"
			});
            if (this.tabControl1.SelectedIndex == 1)
            {
                this.comboBox3.SelectedIndex = 0;
                if (this.mapMod == "earth")
                {
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = true;
                    this.panel11.Visible = false;
                    this.panel12.Visible = true;
                    this.mapMod = "map";
                    this.webBrowserCtrl.Document.InvokeScript("setMapMod", new object[]
					{
						this.mapMod
					});
                    this.panel3.Visible = false;
                    this.panel4.Visible = false;
                    this.panel5.Visible = false;
                    this.panel6.Visible = false;
                    this.panel7.Visible = false;
                    this.panel8.Visible = false;
                }
                this.getAllMyMap();
                return;
            }
            if (this.tabControl1.SelectedIndex == 2 || this.tabControl1.SelectedIndex == 3)
            {
                if (this.mapMod != "earth")
                {
                    this.radioButton1.Checked = true;
                    this.radioButton2.Checked = false;
                    this.panel11.Visible = true;
                    this.panel12.Visible = false;
                    this.mapMod = "earth";
                    this.webBrowserCtrl.Document.InvokeScript("setMapMod", new object[]
					{
						this.mapMod
					});
                    this.panel3.Visible = false;
                    this.panel4.Visible = false;
                    this.panel5.Visible = false;
                    this.panel6.Visible = false;
                    this.panel7.Visible = false;
                    this.panel8.Visible = false;
                    this.comboBox10.SelectedIndex = 0;
                }
                if (this.tabControl1.SelectedIndex != 3)
                {
                    this.setMousemoveMsg("对象识别->选择对象类型，线或面图形只能选择第一个选项（单个对象）。", true);
                    this.webBrowserCtrl.Document.InvokeScript("selectObjectToIdentify", new object[]
					{
						"0",
						"0"
					});
                    return;
                }
                this.comboBox10.SelectedIndex = 0;
                this.webBrowserCtrl.Document.InvokeScript("selectObjectToIdentify", new object[]
				{
					"0",
					"1"
				});
            }
        }

        /// <summary>
        /// Fills textBox16 with the KML file chosen in the shared dialog, which starts in
        /// kmlDirRoot.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Title = "选择KML文件";
            this.openFileDialog1.Filter = "KML文件(*.kml)|*.kml";
            this.openFileDialog1.InitialDirectory = this.kmlDirRoot;
            this.openFileDialog1.RestoreDirectory = true;
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK && this.openFileDialog1.FileName != "")
            {
                this.textBox16.Text = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Builds a contour DXF from a data file with the Surfer automation object, taking every
        /// path from the threadArgs passed in as object. It grids the data by kriging, smooths the
        /// grid with a 5 by 5 spline and blanks it with BlankFile. It then draws a contour map with
        /// its four axes hidden and exports 3D DXF contours. Any failure sets run to false and
        /// shows a message. Success is passed to the form through BeginInvoke.
        /// </summary>
        private void createCADContour(object args)
        {
            threadArgs jobArgs = (threadArgs)args;
            string[] value = jobArgs.value;
            string dataFile = jobArgs.DataFile;
            string outGrid = jobArgs.OutGrid;
            string smoothGrid = jobArgs.SmoothGrid;
            string blankFile = jobArgs.BlankFile;
            string blankedGrid = jobArgs.BlankedGrid;
            string outCADFile = jobArgs.OutCADFile;
            // If Surfer cannot be created, the method returns before the try/finally below, so
            // Quit is never called on a null object.
            ApplicationClass applicationClass = null;
            try
            {
                applicationClass = new ApplicationClass();
            }
            catch (System.Exception)
            {
                this.run = false;
                MessageBox.Show("您尚未安装或者注册Surfer软件，请安装并注册后重试！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // By default, columns 1, 2 and 3 hold x, y and the value. radioButton6 switches to the
            // user's columns in valueCol.
            int valueX = 1;
            int valueY = 2;
            int valueC = 3;
            if (this.radioButton6.Checked)
            {
                valueX = jobArgs.valueCol[0];
                valueY = jobArgs.valueCol[1];
                valueC = jobArgs.valueCol[2];
            }
            try
            {
                try
                {
                    applicationClass.Visible = false;
                    applicationClass.WindowState = SrfWindowState.srfWindowStateMinimized;
                    applicationClass.ScreenUpdating = false;
                    // All duplicate points are kept, kriging is the method, and outGrid is saved
                    // in binary format. Every other GridData option is left at its default through
                    // Type.Missing.
                    applicationClass.GridData(dataFile, valueX, valueY, valueC, Type.Missing, SrfDupMethod.srfDupAll, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, SrfGridAlgorithm.srfKriging, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, outGrid, SrfGridFormat.srfGridFmtBinary, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                catch (System.Exception ex2)
                {
                    this.run = false;
                    // With the default columns, a failure is reported as wrong column numbers.
                    // With the user's columns, Surfer's own message is shown.
                    if (!this.radioButton6.Checked)
                    {
                        MessageBox.Show("经度、纬度或者数据值列号不正确！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show(ex2.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                try
                {
                    applicationClass.GridSplineSmooth(outGrid, 5, 5, SrfSplineMethod.srfSplineInsert, smoothGrid, SrfGridFormat.srfGridFmtBinary);
                    applicationClass.GridBlank(smoothGrid, blankFile, blankedGrid, SrfGridFormat.srfGridFmtBinary);
                    IPlotDocument plotDocument = (IPlotDocument)applicationClass.Documents.Add(SrfDocTypes.srfDocPlot);
                    IMapFrame mapFrame = plotDocument.Shapes.AddContourMap(blankedGrid);
                    mapFrame.Axes.Item(1).Visible = false;
                    mapFrame.Axes.Item(2).Visible = false;
                    mapFrame.Axes.Item(3).Visible = false;
                    mapFrame.Axes.Item(4).Visible = false;
                    IContourMap contourMap = (IContourMap)mapFrame.Overlays.Item(1);
                    // Levels run from value[0] to value[1] in steps of distance. When distance is
                    // 0 or less, Surfer's default levels are used.
                    if (jobArgs.distance > 0.0)
                    {
                        contourMap.Levels.AutoGenerate(Convert.ToDouble(value[0]), Convert.ToDouble(value[1]), jobArgs.distance);
                    }
                    contourMap.SmoothContours = SrfConSmoothType.srfConSmoothHigh;
                    contourMap.ExportContours(outCADFile, SrfConFormat.srfConFmt3DDXF);
                    // Only the raw and smoothed grids are deleted. The blanked grid is kept.
                    File.Delete(outGrid);
                    File.Delete(smoothGrid);
                    MethodInvoker method = new MethodInvoker(this.createCADSuc);
                    this.BeginInvoke(method);
                }
                catch (System.Exception)
                {
                    this.run = false;
                    MessageBox.Show("绘制等值线出错，请检查数据文件格式是否规范！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            finally
            {
                applicationClass.Documents.CloseAll(SrfSaveTypes.srfSaveChangesNo);
                applicationClass.Quit();
            }
        }
        /// <summary>
        /// Runs on the UI thread after a successful export. It converts the fixed cadContour.dxf
        /// under surferDirRoot to KML and enables button7 again.
        /// </summary>
        public void createCADSuc()
        {
            this.label136.Text = "成功生成CAD等值线文件！";
            this.cadcontour2kml(this.surferDirRoot + Path.DirectorySeparatorChar + "cadContour.dxf");
            this.button7.Enabled = true;
        }
    }
}
