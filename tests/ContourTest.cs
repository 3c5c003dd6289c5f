/*
 * Drives the main form through the Harness to make contours of a sampled hill, from a picked data
 * file, from typed columns and a boundary, or from values handed to the form's map callbacks. The
 * tests then check the contour.kml it writes, its message boxes and its script calls. Each test
 * opens its own Harness, so the working folder and files such as hill.csv start fresh. Contours
 * pumps messages until label136 shows its success text, so it must come after the click or
 * callback that starts a job.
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
    public class ContourTest
    {
        /// <summary>A hill rising 500 above 1000 at (100.25, 30.25), sampled every 0.05 degrees;
        /// order gives the file's columns as indexes of longitude, latitude and elevation.</summary>
        static string Hill(params int[] order)
        {
            // At i = j = 5 the exponent is 0, so the elevation is 1500 at (100.25, 30.25). At the
            // corner i = j = 0 it is 1000 + 500·exp(-6.25), about 1001. The 121 rows are joined by
            // newlines.
            return string.Join("\n", from i in Enumerable.Range(0, 11) from j in Enumerable.Range(0, 11)
                let p = new[] { 100 + 0.05 * i, 30 + 0.05 * j, 1000 + 500 * Math.Exp(-(Math.Pow(0.05 * i - 0.25, 2) + Math.Pow(0.05 * j - 0.25, 2)) / 0.02) }
                select string.Join(",", order.Select(k => p[k].ToString(CultureInfo.InvariantCulture))));
        }

        /// <summary>Waits for the job and gives each contour line of contour.kml as its level and points.</summary>
        static Tuple<string, double[][]>[] Contours(Harness h)
        {
            h.Pump(() => h.Get<Label>("label136").Text == "成功生成KML等值线");
            XNamespace ns = "http://www.opengis.net/kml/2.2";
            // The description next to each LineString gives the level. Its coordinates are
            // space-separated tuples of comma-separated numbers.
            return XDocument.Load("data/surfer/contour.kml").Descendants(ns + "LineString").Select(l => Tuple.Create(
                l.Parent.Element(ns + "description").Value,
                l.Element(ns + "coordinates").Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(c => c.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray())).ToArray();
        }

        [Fact]
        public void DataFileGivesContoursOnTheMap()
        {
            using (Harness h = new Harness())
            {
                File.WriteAllText("hill.csv", "lon,lat,z\n" + Hill(0, 1, 2));
                h.Click("button15");
                h.Get<RadioButton>("radioButton6").Checked = true;
                h.onDialog = f => Harness.PickFile(f, Path.GetFullPath("hill.csv"));
                h.Click("button55");
                h.Get<NumericUpDown>("numericUpDown3").Value = 100;
                h.Click("button47");
                var lines = Contours(h);
                // Several lines can share a level, so the levels are compared as a sorted,
                // distinct set. For the ring check below, 500·exp(-r²/0.02) = 300 gives r² =
                // 0.02·ln(5/3) ≈ 0.0102, so r ≈ 0.101 degrees.
                Assert.Equal(new[] { "1100", "1200", "1300", "1400" }, lines.Select(l => l.Item1).Distinct().OrderBy(l => l));
                Assert.Equal(new[] { "1000", "1500" }, h.form.args.value);
                // the 1300 line rings the top, about 0.1 degrees out
                Assert.All(lines.Where(l => l.Item1 == "1300").SelectMany(l => l.Item2),
                    p => Assert.InRange(Math.Sqrt(Math.Pow(p[0] - 100.25, 2) + Math.Pow(p[1] - 30.25, 2)), 0.05, 0.15));
                // No boundary was picked, and the boundary file holds the data's rectangle from
                // 100 to 100.5 by 30 to 30.5.
                Assert.StartsWith("5,0\r\n100 30.5\r\n100.5 30.5", File.ReadAllText("data/surfer/boundery.bln"));
                Assert.StartsWith("appendContourKml(<?xml", h.Last);
                Assert.True(h.Get<Button>("button7").Enabled);
            }
        }

        [Fact]
        public void CustomColumnsAndAPickedBoundaryAreUsed()
        {
            using (Harness h = new Harness())
            {
                // Order 2,1,0 puts elevation first and longitude third, and the file has no header
                // line. The values 3 and 1 are set below to match.
                File.WriteAllText("hill.txt", Hill(2, 1, 0));
                File.WriteAllText("box.bln", "5,0\n100.1 30.1\n100.4 30.1\n100.4 30.4\n100.1 30.4\n100.1 30.1");
                h.Click("button15");
                h.Get<RadioButton>("radioButton6").Checked = true;
                h.Get<TextBox>("textBox30").Text = "hill.txt";
                h.Get<TextBox>("textBox31").Text = "box.bln";
                h.Get<NumericUpDown>("numericUpDown4").Value = 3;
                h.Get<NumericUpDown>("numericUpDown6").Value = 1;
                h.Click("button47");
                var points = Contours(h).SelectMany(l => l.Item2).ToArray();
                Assert.NotEmpty(points);
                // The slack of 0.0001 lets points that lie on box.bln's edge pass.
                Assert.All(points, p => Assert.True(p[0] > 100.0999 && p[0] < 100.4001 && p[1] > 30.0999 && p[1] < 30.4001));
                // A boundary was picked, so no boundery.bln is written.
                Assert.False(File.Exists("data/surfer/boundery.bln"));
            }
        }

        [Fact]
        public void MapSamplingContoursAndRecontours()
        {
            using (Harness h = new Harness())
            {
                h.Click("button15");
                h.form.getContourRegionCallback_("5,0\r\n100 30.5\r\n100.5 30.5\r\n100.5 30\r\n100 30\r\n100 30.5");
                Assert.Equal("成功", h.Get<TextBox>("textBox28").Text);
                Assert.StartsWith("5,0\r\n100 30.5", File.ReadAllText("data/surfer/boundery.bln"));
                h.Click("button57");
                Assert.Equal("extractPolyElevationsForContour(100)", h.Last);
                h.Get<NumericUpDown>("numericUpDown3").Value = 100;
                // The hill is passed with spaces in place of its commas.
                h.form.getContourElevationOkCallback_("100,30,100.5,30.5", "1000,1500", Hill(0, 1, 2).Replace(',', ' '));
                Assert.Equal(new[] { "1100", "1200", "1300", "1400" }, Contours(h).Select(l => l.Item1).Distinct().OrderBy(l => l));
                h.Get<NumericUpDown>("numericUpDown3").Value = 250;
                h.Click("button7");
                Assert.Equal("正在生成CAD等值线文件···", h.Get<Label>("label136").Text);
                // Recontouring at 250 leaves only the level 1250.
                Assert.Equal(new[] { "1250" }, Contours(h).Select(l => l.Item1).Distinct());
                h.Get<NumericUpDown>("numericUpDown3").Value = 1000;
                // At an interval of 1000 the job stops, and the KML failure message is shown.
                h.Click("button7");
                h.Pump(() => !h.form.run);
                Assert.Equal("等高线KMl文件生成失败！", h.messages.Last());
                h.form.identifyRegionFailed();
                Assert.False(h.Get<Button>("button57").Enabled);
                h.form.run = true;
                h.form.stopProduce();
                Assert.False(h.form.run);
            }
        }

        [Fact]
        public void WrongFilesAndARunningJobAreRefused()
        {
            using (Harness h = new Harness())
            {
                h.Click("button15");
                h.Get<RadioButton>("radioButton6").Checked = true;
                h.Get<TextBox>("textBox30").Text = "missing.csv";
                h.Click("button47");
                File.WriteAllText("hill.csv", Hill(0, 1, 2));
                h.Get<TextBox>("textBox30").Text = "hill.csv";
                h.Get<NumericUpDown>("numericUpDown6").Value = 5;
                h.Click("button47");
                Assert.False(h.form.run);
                // Setting run by hand makes the form refuse the next stop request's counterpart,
                // so stopProduce must clear it.
                h.form.run = true;
                h.Click("button47");
                // The messages come in order: the missing file, then column 5 in a three-column
                // file together with the boundary failure from that same click, then the refusal
                // while run is set.
                Assert.Equal(new[] { "选择的数据文件不存在，请重新选择！", "经度、纬度或者数据列号不正确！", "边界文件生成失败！", "程序正在运行，请稍后！" }, h.messages);
            }
        }
    }
}
