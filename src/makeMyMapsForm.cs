using System;
using System.IO;
using System.Windows.Forms;

namespace GEInfosExtra
{
    /// <summary>
    /// 制作本地地图：用主窗口“本地地图”页的范围、级别和地图类型生成本地地图配置
    /// </summary>
    public partial class makeMyMapsForm : Form
    {
        /// <summary>
        /// 地图类型，与主窗口comboBox3的选项一一对应
        /// </summary>
        public String[] mapMods = new String[] { "satellite", "roadmap", "terrain", "hybrid" };

        public makeMyMapsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 检查经纬度范围，不正确时提示原因并返回false
        /// </summary>
        public bool validateLatLng(double north, double south, double west, double east)
        {
            String msg = "";
            if (north > 90 || north < -90 || south > 90 || south < -90)
                msg = "纬度必须在-90到90之间！";
            else if (west > 180 || west < -180 || east > 180 || east < -180)
                msg = "经度必须在-180到180之间！";
            else if (north <= south)
                msg = "北边（上边）纬度必须大于南边（下边）纬度！";
            else if (east <= west)
                msg = "东边（右边）经度必须大于西边（左边）经度！";
            if (msg != "")
            {
                MessageBox.Show(msg, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            mainForm main = (mainForm)this.Owner;
            String name = textBox1.Text.Trim();
            double north, south, west, east;
            try
            {
                north = Convert.ToDouble(main.label102.Text);
                south = Convert.ToDouble(main.label103.Text);
                west = Convert.ToDouble(main.label104.Text);
                east = Convert.ToDouble(main.label105.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("地图范围不正确，请先在地图上确定范围！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!validateLatLng(north, south, west, east))
                return;
            iniClass maps = new iniClass(main.localMapsConfigFile);
            String names = maps.IniReadValue("map", "mapname");
            if (name == "")
            {
                MessageBox.Show("请输入地图名称！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (Array.IndexOf(names.Split(','), name) >= 0)
            {
                MessageBox.Show("地图“" + name + "”已存在，请换一个名称！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Directory.CreateDirectory(main.localMapConfigFile + name);
            iniClass map = new iniClass(main.localMapConfigFile + name + Path.DirectorySeparatorChar + name + ".ini");
            map.IniWriteValue("map", "mapname", name);
            map.IniWriteValue("map", "mapmod", main.myMapMod);
            map.IniWriteValue("map", "mapcenterlat", ((north + south) / 2).ToString());
            map.IniWriteValue("map", "mapcenterlng", ((west + east) / 2).ToString());
            map.IniWriteValue("map", "mapzoommax", main.label108.Text);
            map.IniWriteValue("map", "mapzoommin", main.label109.Text);
            maps.IniWriteValue("map", "mapname", names == "" ? name : names + "," + name);
            main.getAllMyMap();
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
