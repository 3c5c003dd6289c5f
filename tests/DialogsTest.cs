/*
 * Drives the dialogs opened from the main form through a Harness. Each test clicks a form button,
 * lets the onDialog handler fill and press controls on the dialog that opens, then checks three
 * things: the calls sent to the map page, the message texts gathered in h.messages, and files
 * written under the working directory. Type and Press find dialog controls by their field names,
 * so these tests depend on those names.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace GEInfosExtra.Tests
{
    public class DialogsTest
    {
        /// <summary>
        /// Sets the text of a dialog's text box found by field name; onDialog handlers use it
        /// because they only get the Form.
        /// </summary>
        static void Type(Form dialog, string box, string text)
        {
            Harness.Field<TextBox>(dialog, box).Text = text;
        }

        static void Press(Form dialog, string button)
        {
            Harness.Field<Button>(dialog, button).PerformClick();
        }

        [Fact]
        public void LocalMapIsMadeLoadedAndDeleted()
        {
            using (Harness h = new Harness())
            {
                // Tab 1 forces map mode, and index 2 of comboBox3 selects the terrain style that
                // the saved map records below.
                h.Tab(1);
                h.Get<ComboBox>("comboBox3").SelectedIndex = 2;
                Assert.Equal("terrain", h.form.myMapMod);
                // North 31, south 30, west 100, east 101: the saved map's centre comes out as
                // 30.5, 100.5 in the setMymapParams call checked later.
                h.form.setMapBoundsCallback_("31", "30", "100", "101");
                h.Click("button33");
                h.Get<MapBrowser>("webBrowserCtrl").zoom = 5;
                h.Click("button34");
                string name = "";
                // The handler reads name each time a dialog opens, so one handler serves every
                // click: first an empty name, then 山区, then 山区 again.
                h.onDialog = f => { Type(f, "textBox1", name); Press(f, "button1"); };
                h.Click("button29");
                name = "山区";
                h.Click("button29");
                h.Click("button29");
                // The empty name is refused, the first 山区 is saved, and the repeat is reported as
                // existing, so exactly two messages appear.
                Assert.Equal(new[] { "请输入地图名称！", "地图“山区”已存在，请换一个名称！" }, h.messages);
                Assert.Equal("山区", h.Get<ComboBox>("comboBox8").Text);
                h.Click("button37");
                // Loading sends the stored style, centre, name and two numeric settings, then
                // switches the page to mymap mode.
                Assert.Equal(new[] { "setMymapParams(terrain, 30.5, 100.5, 山区, 10, 5)", "setMapMod(mymap)" }, h.Calls.Skip(h.Calls.Length - 2));
                name = "山";
                h.Click("button29");
                h.Get<ComboBox>("comboBox8").SelectedIndex = 1;
                // Answers Yes to the delete confirmation; deleting the map at index 1 must leave
                // 山区 as the map name in maps.ini.
                h.answer = DialogResult.Yes;
                h.Click("button39");
                Assert.Equal("山区", new iniClass("data/maps/maps.ini").IniReadValue("map", "mapname"));
                // North 30 is now below south 31, so the next save fails with the latitude-order
                // message.
                h.form.setMapBoundsCallback_("30", "31", "100", "101");
                h.Click("button29");
                Assert.Equal("北边（上边）纬度必须大于南边（下边）纬度！", h.messages.Last());
            }
        }

        [Fact]
        public void RegionIsShownAndItsTilesDownloaded()
        {
            using (Harness h = new Harness())
            {
                h.Tab(3);
                h.onDialog = f => h.messages.Add(f.Text);
                // With the coordinate boxes still empty, parsing fails and the exception text
                // becomes the first message.
                h.Click("button45");
                // The polygon call lists the boxes in the order 13, 21, 22, 27; the later change
                // of textBox27 to 9 shows that 22 and 27 hold west and east.
                h.Get<TextBox>("textBox13").Text = "10";
                h.Get<TextBox>("textBox21").Text = "5";
                h.Get<TextBox>("textBox22").Text = "10";
                h.Get<TextBox>("textBox27").Text = "20";
                h.Click("button30");
                Assert.Equal("addPolygonOnEarth(10, 5, 10, 20)", h.Last);
                // No zoom level is chosen in comboBox10 yet, so the download stops with the
                // zoom-level message.
                h.Click("button45");
                h.Get<ComboBox>("comboBox10").SelectedIndex = 1;
                h.onDialog = f => Press(f, "button1");
                // A level is now chosen and the dialog confirmed, but config.ini has no imageurl
                // yet, so the download stops with the missing-address message.
                h.Click("button45");
                // The tile at tiles/1/1/0.png is served through a file URL template filling
                // {z}/{x}/{y}; the download must copy it to data/images/1/1_0.jpg.
                Directory.CreateDirectory("tiles/1/1");
                File.WriteAllText("tiles/1/1/0.png", "tile");
                new iniClass("data/config.ini").IniWriteValue("option", "imageurl", new Uri(Path.GetFullPath("tiles")) + "/{z}/{x}/{y}.png");
                h.Click("button45");
                Assert.Equal("tile", File.ReadAllText("data/images/1/1_0.jpg"));
                // East 9 is now less than west 10, so both buttons refuse and the page keeps the
                // earlier polygon.
                h.Get<TextBox>("textBox27").Text = "9";
                h.Click("button45");
                h.Click("button30");
                Assert.Equal(new[] { "Input string was not in a correct format.", "请设置下载影像放大的级别！", "尚未设置影像下载地址，请在配置文件[option]的imageurl中设置！",
                    "东边（右边）经度必须大于西边（左边）经度！", "东边（右边）经度必须大于西边（左边）经度！" }, h.messages);
                Assert.Equal("addPolygonOnEarth(10, 5, 10, 20)", h.Last);
            }
        }

        [Fact]
        public void DegreesConvertBothWays()
        {
            using (Harness h = new Harness())
            {
                string[] seen = null;
                h.onDialog = f =>
                {
                    // Joins the degree, minute and second boxes into one string for comparison.
                    Func<string> dms = () => string.Join(" ", new[] { "textBox2", "textBox3", "textBox4" }.Select(b => Harness.Field<TextBox>(f, b).Text));
                    // 116.391667 gives 116 degrees; 0.391667 × 60 = 23.5 gives 23 minutes; 0.5 ×
                    // 60 = 30 seconds.
                    Type(f, "textBox1", "116.391667");
                    Press(f, "button1");
                    string first = dms();
                    // Clearing the decimal box first proves button2 rebuilds it from the three
                    // degree boxes alone.
                    Type(f, "textBox1", "");
                    Press(f, "button2");
                    string back = Harness.Field<TextBox>(f, "textBox1").Text;
                    // The sign stays on the degrees only: -33.5 becomes -33 30 0 and converts back
                    // to -33.5.
                    Type(f, "textBox1", "-33.5");
                    Press(f, "button1");
                    string negative = dms();
                    Type(f, "textBox1", "");
                    Press(f, "button2");
                    string negativeBack = Harness.Field<TextBox>(f, "textBox1").Text;
                    // Bad text in either direction leaves the boxes as typed and adds one error
                    // message per attempt.
                    Type(f, "textBox1", "1a");
                    Press(f, "button1");
                    Type(f, "textBox3", "3a");
                    Press(f, "button2");
                    seen = new[] { first, back, negative, negativeBack, Harness.Field<TextBox>(f, "textBox1").Text, dms() };
                };
                h.Click("button28");
                Assert.Equal(new[] { "116 23 30", "116.391667", "-33 30 0", "-33.5", "1a", "-33 3a 0" }, seen);
                Assert.Equal(new[] { "请输入正确的十进制度数！", "请输入正确的度、分、秒！" }, h.messages);
            }
        }

        [Fact]
        public void WorkbookOfPointsBecomesKml()
        {
            using (Harness h = new Harness())
            {
                // Both workbooks are copied from the test assembly's folder into the working
                // directory, so the KML is written beside them.
                foreach (string book in new[] { "points.xlsx", "header.xlsx" })
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, book), book);
                h.onDialog = f =>
                {
                    Type(f, "textBox1", "points.xlsx");
                    Press(f, "button2");
                    Type(f, "textBox1", "header.xlsx");
                    Press(f, "button2");
                };
                h.Click("button11");
                XNamespace ns = "http://www.opengis.net/kml/2.2";
                // Each placemark is read as its name plus coordinates in
                // longitude,latitude,altitude order.
                var points = XDocument.Load("points.kml").Descendants(ns + "Placemark")
                    .Select(p => p.Element(ns + "name").Value + " " + p.Descendants(ns + "coordinates").Single().Value);
                Assert.Equal(new[] { "山顶 116.39,39.91,0", "水库 116.5,40.1,0", "桥 116.45,39.8,0" }, points);
                // header.xlsx yields no KML file, only the no-point-data message.
                Assert.False(File.Exists("header.kml"));
                Assert.Equal("Excel文件中没有点数据（名称、经度、纬度）！", h.messages.Last());
            }
        }
    }
}
