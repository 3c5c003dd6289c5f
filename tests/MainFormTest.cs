/*
 * Exercises the main form through a Harness. Each test sets controls, clicks buttons, or invokes
 * the public callbacks the map page would call. It then checks h.Calls (calls made into the page,
 * newest in h.Last), h.messages, or the controls those callbacks fill. An unchanged Calls.Length
 * is how a test proves nothing was sent. The tests rely on control field names, the exact call
 * text, and a data/config.ini in the working directory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GEInfosExtra.Tests
{
    public class MainFormTest
    {
        [Fact]
        public void MapModeAndLayerBoxesReachTheMap()
        {
            using (Harness h = new Harness())
            {
                // Switching to 2D map mode swaps the visible panel from panel11 to panel12.
                h.Get<RadioButton>("radioButton2").PerformClick();
                Assert.Equal("setMapMod(map)", h.Last);
                Assert.True(h.Get<Panel>("panel12").Visible);
                Assert.False(h.Get<Panel>("panel11").Visible);
                // Each layer box maps to one of twelve flags in setMapLayersStatus; checking
                // checkBox7 alone sets only the last one.
                h.Get<CheckBox>("checkBox7").CheckState = CheckState.Checked;
                Assert.Equal("setMapLayersStatus(False, False, False, False, False, False, False, False, False, False, False, True)", h.Last);
                int count = h.Calls.Length;
                // Clicking the radio button that is already checked sends nothing, so mode calls
                // follow only a real change.
                h.Get<RadioButton>("radioButton2").PerformClick();
                Assert.Equal(count, h.Calls.Length);
                h.Get<RadioButton>("radioButton1").PerformClick();
                Assert.Equal("setMapMod(earth)", h.Last);
            }
        }

        [Fact]
        public void PlaceSearchSendsEveryByteEncoded()
        {
            using (Harness h = new Harness())
            {
                // The space first becomes +, then every byte is percent-encoded: A, +, b become
                // %41%2B%62. The same query goes to the earth or the map search, depending on the
                // mode.
                h.Get<TextBox>("textBox11").Text = "A b";
                h.Click("button1");
                Assert.Equal("searchLatLngByLocation_earth(%41%2B%62)", h.Last);
                h.Get<RadioButton>("radioButton2").PerformClick();
                h.Click("button1");
                Assert.Equal("searchLatLngByLocation_map(%41%2B%62)", h.Last);
            }
        }

        [Fact]
        public void MouseHintsFollowTheirBox()
        {
            using (Harness h = new Harness())
            {
                Label hint = h.Get<Label>("label160");
                // The page shows the hint text, and the form answers by turning the mouse-move
                // listener on.
                h.form.setMousemoveMsgByWeb("右键取点", "true");
                Assert.Equal("右键取点", hint.Text);
                Assert.Equal("setOnEventListenerShowMsgMousemove(True)", h.Last);
                // Once the hint box is unchecked, later hints are blanked and no listener call is
                // sent.
                h.Get<CheckBox>("checkBox13").CheckState = CheckState.Unchecked;
                Assert.False(hint.Visible);
                int count = h.Calls.Length;
                h.form.setMousemoveMsgByWeb("再次提示", "true");
                Assert.Equal("", hint.Text);
                Assert.Equal(count, h.Calls.Length);
            }
        }

        [Fact]
        public void AutoUpdateOptionIsKeptInTheConfigFile()
        {
            using (Harness h = new Harness())
            {
                // The option is written to config.ini as autoupdata=on or off at once, and a new
                // mainForm reads it back on construction.
                h.Get<CheckBox>("checkBox14").Checked = true;
                Assert.Contains("autoupdata=on", File.ReadAllText("data/config.ini"));
                using (mainForm again = new mainForm())
                    Assert.True(Harness.Field<CheckBox>(again, "checkBox14").Checked);
                h.Get<CheckBox>("checkBox14").Checked = false;
                Assert.Contains("autoupdata=off", File.ReadAllText("data/config.ini"));
            }
        }

        [Fact]
        public void TabsForceTheirMapMode()
        {
            using (Harness h = new Harness())
            {
                // Tab 1 forces 2D map mode with the satellite style.
                h.Tab(1);
                Assert.Contains("setMapMod(map)", h.Calls);
                Assert.True(h.Get<RadioButton>("radioButton2").Checked);
                Assert.Equal("satellite", h.form.myMapMod);
                // Tab 2 returns to earth mode, turns the mouse-move listener on and sends identify
                // arguments 0, 0; tab 3 changes only the second argument, to 1.
                h.Tab(2);
                Assert.Equal(new[] { "setMapMod(earth)", "setOnEventListenerShowMsgMousemove(True)", "selectObjectToIdentify(0, 0)" }, h.Calls.Skip(h.Calls.Length - 3));
                h.Tab(3);
                Assert.Equal("selectObjectToIdentify(0, 1)", h.Last);
            }
        }

        [Fact]
        public void PageCallbacksFillTheForm()
        {
            using (Harness h = new Harness())
            {
                // Arguments arrive as latitude, longitude, altitude, but the status bar shows
                // longitude in label6 and latitude in label9.
                h.form.displayLatLngAlt("30.1", "100.2", "1500");
                Assert.Equal("100.2", h.Get<ToolStripStatusLabel>("toolStripStatusLabel6").Text);
                Assert.Equal("30.1", h.Get<ToolStripStatusLabel>("toolStripStatusLabel9").Text);
                Assert.Equal("1500", h.Get<ToolStripStatusLabel>("toolStripStatusLabel12").Text);
                h.form.setMapBoundsCallback_("31", "30", "100", "101");
                Assert.Equal("31|30|100|101", string.Join("|", h.form.label102.Text, h.form.label103.Text, h.form.label104.Text, h.form.label105.Text));
                // This callback's message box shows up later, so Pump runs the message loop until
                // the text is collected.
                h.form.showMessageCallback_("来自网页");
                h.Pump(() => h.messages.Contains("来自网页"));
                // Before tab 2 has been opened, the identify result is ignored and label34 stays
                // empty.
                h.form.autoIdentifyObjectsCallback_("山", "KmlPoint", "是", "1", "2");
                Assert.Equal("", h.Get<Label>("label34").Text);
                h.Tab(2);
                ComboBox type = h.Get<ComboBox>("comboBox2");
                // With the identify combo at index 1, a KmlPoint result fills four labels from the
                // first four arguments and sets objectType to 2. It leaves the combo and the page
                // call list untouched, and the combo can still be changed afterwards.
                type.SelectedIndex = 1;
                int sent = h.Calls.Length;
                h.form.autoIdentifyObjectsCallback_("山", "KmlPoint", "是", "1", "2");
                Assert.Equal("山|KmlPoint|是|1", string.Join("|", new[] { "label34", "label35", "label36", "label40" }.Select(n => h.Get<Label>(n).Text)));
                Assert.Equal(2, h.form.objectType);
                Assert.Equal(1, type.SelectedIndex);
                Assert.Equal(sent, h.Calls.Length);
                type.SelectedIndex = 2;
                Assert.Equal(2, type.SelectedIndex);
            }
        }

        [Fact]
        public void ProfileRunsFromThePathToTheChart()
        {
            using (Harness h = new Harness())
            {
                // The drawing listener is the second-to-last call, so one more call follows it.
                h.Click("button51");
                Assert.Equal("addEventListenerDrawFig_earth()", h.Calls[h.Calls.Length - 2]);
                // A failed path leaves the profile button disabled; a successful one enables it.
                h.form.getPathObjectCallBack_("失败");
                Assert.False(h.Get<Button>("button54").Enabled);
                h.form.getPathObjectCallBack_("成功");
                // Profiling asks the page for path elevations with argument 200, and runp stays
                // true until they come back.
                h.Click("button54");
                Assert.Equal("extractPathElevationsForProfile(200)", h.Last);
                Assert.True(h.form.runp);
                // Distances 0,200,400 become X and elevations 10,30,20 become Y of the single
                // curve, so the third point is (400, 20); runp is cleared and panel21 shown.
                h.form.getProfileElevationOkCallback_("0,200,400", "10,30,20");
                Assert.True(h.Get<Panel>("panel21").Visible);
                ZedGraph.CurveItem curve = h.Get<ZedGraph.ZedGraphControl>("zedGraphControl1").GraphPane.CurveList.Single();
                Assert.Equal(new[] { 10.0, 30, 20 }, Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].Y));
                Assert.Equal(400, curve.Points[2].X);
                Assert.False(h.form.runp);
                // Closing the profile tells the page to drop its profile points.
                h.Click("button61");
                Assert.Equal("disposeProfilePoints()", h.Last);
            }
        }

        [Fact]
        public void KmlFileIsCorrectedBesideItself()
        {
            using (Harness h = new Harness())
            {
                // The name 1,2 looks like a coordinate but lies outside coordinates, so it must
                // come through unchanged.
                File.WriteAllText("a.kml", "<kml><Placemark><name>1,2</name><LineString><coordinates>116,39,0 116.1,39.1,0</coordinates></LineString></Placemark></kml>");
                h.Click("button40");
                // radioButton4 selects file correction and enables panel14.
                h.Get<RadioButton>("radioButton4").Checked = true;
                Assert.True(h.Get<Panel>("panel14").Enabled);
                // The offset is target minus reference: 116.5 − 116 = 0.5 and 39.2 − 39 = 0.2, so
                // 116.1,39.1,0 becomes 116.6,39.3,0 with the altitude kept.
                h.Get<TextBox>("textBox14").Text = "116,39";
                h.Get<TextBox>("textBox15").Text = "116.5,39.2";
                h.Get<TextBox>("textBox16").Text = Path.GetFullPath("a.kml");
                // The result is written beside the input, with _纠偏 inserted before .kml.
                h.Click("button42");
                Assert.Equal("成功纠正KML文件坐标！", h.messages.First());
                Assert.Equal("<kml><Placemark><name>1,2</name><LineString><coordinates>116.5,39.2,0 116.6,39.3,0</coordinates></LineString></Placemark></kml>",
                    File.ReadAllText("a_纠偏.kml"));
                // A KML with no coordinates counts as a failure and gets the format message.
                File.WriteAllText("b.kml", "<kml/>");
                h.Get<TextBox>("textBox16").Text = "b.kml";
                h.Click("button42");
                Assert.Equal("纠正KML文件坐标失败，请检查KML文件格式！", h.messages.Last());
            }
        }

        [Fact]
        public void DrawnFigureIsCorrectedAndUndone()
        {
            using (Harness h = new Harness())
            {
                h.Click("button40");
                h.Get<TextBox>("textBox14").Text = "116,39";
                // A target without a latitude is rejected before anything reaches the page.
                h.Get<TextBox>("textBox15").Text = "116.5";
                h.Click("button42");
                Assert.Equal("目标点坐标输入有误！", h.messages.Single());
                h.Get<TextBox>("textBox15").Text = "116.5,39.2";
                // The figure is shifted with flag 1 and the correct button disables until button44
                // undoes the shift with flag 0.
                h.Click("button42");
                Assert.Equal("correctFigCoords_earth(116, 39, 116.5, 39.2, 1)", h.Last);
                Assert.False(h.Get<Button>("button42").Enabled);
                h.Click("button44");
                Assert.Equal("correctFigCoords_earth(116, 39, 116.5, 39.2, 0)", h.Last);
                Assert.True(h.Get<Button>("button42").Enabled);
            }
        }

        [Fact]
        public void RightClickPointGoesIntoTheFocusedBox()
        {
            using (Harness h = new Harness())
            {
                h.Click("button40");
                // Focusing the target box registers the right-click listener; the picked point
                // comes back through setCircleParamsCallback_ and fills only the focused box, as
                // lon,lat.
                h.Get<TextBox>("textBox15").Focus();
                Assert.Equal("addEventListenerSetCircleParams_earth()", h.Last);
                h.form.setCircleParamsCallback_("116.1", "39.2");
                Assert.Equal("116.1,39.2", h.Get<TextBox>("textBox15").Text);
                Assert.Equal("", h.Get<TextBox>("textBox14").Text);
            }
        }

        [Fact]
        public void PlacemarkNameAndPointStyleReachThePage()
        {
            using (Harness h = new Harness())
            {
                h.Click("button3");
                h.Get<TextBox>("textBox12").Text = "新名称";
                // Renaming sends modify, then end-edit; one further call follows them, hence the
                // Skip/Take window.
                h.Click("button8");
                Assert.Equal(new[] { "modifyPlacemark_earth(新名称)", "endEditPlacemark_earth()" }, h.Calls.Skip(h.Calls.Length - 3).Take(2));
                h.Click("button3");
                h.Get<TextBox>("textBox26").Text = "山顶";
                h.Get<PictureBox>("pictureBox1").ImageLocation = "icon.png";
                // updatePoint carries the name, default style values and the chosen icon location
                // in fixed positions; blank fields go through as empty arguments.
                h.Click("button27");
                Assert.Equal("updatePoint(山顶, , , White, 1, 100, Red, 1, 100, clampToGround, icon.png, , 否)", h.Last);
                // When the type box holds KmlLine, the point update is skipped and nothing is
                // sent.
                h.Get<TextBox>("textBox25").Text = "KmlLine";
                int count = h.Calls.Length;
                h.Click("button27");
                Assert.Equal(count, h.Calls.Length);
            }
        }

        [Fact]
        public void MeasurePanelShowsThePageResult()
        {
            using (Harness h = new Harness())
            {
                // Opening the measure panel sends page action 3; button14 hides panel4 and sends
                // action 0 among the last two calls.
                h.Click("button2");
                Assert.Contains("clickObjectDo_earth(3)", h.Calls);
                // The first result argument is shown in label5.
                h.form.setMeasureResultCallback_("1200", "0", "0");
                Assert.Equal("1200", h.Get<Label>("label5").Text);
                h.Click("button14");
                Assert.False(h.Get<Panel>("panel4").Visible);
                Assert.Contains("clickObjectDo_earth(0)", h.Calls.Skip(h.Calls.Length - 2));
            }
        }

        [Fact]
        public void IconIsPickedForThePoint()
        {
            using (Harness h = new Harness())
            {
                // Only the chosen path is checked, so a few bytes are enough for a file the picker
                // can select.
                File.WriteAllBytes("pin.png", new byte[] { 137, 80, 78, 71 });
                h.onDialog = f => Harness.PickFile(f, Path.GetFullPath("pin.png"));
                // InitialDirectory points the picker at the test directory, and PickFile chooses
                // pin.png in the open dialog.
                h.Get<OpenFileDialog>("openFileDialog1").InitialDirectory = h.dir;
                h.Click("button3");
                h.Click("button31");
                Assert.Equal(Path.GetFullPath("pin.png"), h.Get<PictureBox>("pictureBox1").ImageLocation);
            }
        }
    }
}
