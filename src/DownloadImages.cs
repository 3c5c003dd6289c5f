using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace GEInfosExtra
{
    /// <summary>
    /// 下载主窗口“影像下载”页所选范围和级别的地图瓦片影像
    /// </summary>
    public partial class DownloadImages : Form
    {
        private mainForm main;
        private int zoom, xMin, xMax, yMin, yMax;
        private long count;
        private bool cancel;

        public DownloadImages()
        {
            InitializeComponent();
        }

        private void DownloadImages_Load(object sender, EventArgs e)
        {
            main = (mainForm)this.Owner;
            zoom = Convert.ToInt32(main.comboBox10.Text);
            xMin = tileX(Convert.ToDouble(main.textBox22.Text));
            xMax = tileX(Convert.ToDouble(main.textBox27.Text));
            yMin = tileY(Convert.ToDouble(main.textBox13.Text));
            yMax = tileY(Convert.ToDouble(main.textBox21.Text));
            label1.Text = "范围：北" + main.textBox13.Text + "，南" + main.textBox21.Text + "，西" + main.textBox22.Text + "，东" + main.textBox27.Text;
            count = (long)(xMax - xMin + 1) * (yMax - yMin + 1);
            label2.Text = "级别" + zoom + "，共需下载" + count + "张影像";
        }

        /// <summary>
        /// 经度所在瓦片的列号（Web墨卡托）
        /// </summary>
        private int tileX(double lng)
        {
            return clampTile((int)Math.Floor((lng + 180) / 360 * (1 << zoom)));
        }

        /// <summary>
        /// 纬度所在瓦片的行号（Web墨卡托，自北向南）
        /// </summary>
        private int tileY(double lat)
        {
            double rad = lat * Math.PI / 180;
            return clampTile((int)Math.Floor((1 - Math.Log(Math.Tan(rad) + 1 / Math.Cos(rad)) / Math.PI) / 2 * (1 << zoom)));
        }

        private int clampTile(int n)
        {
            return Math.Max(0, Math.Min((1 << zoom) - 1, n));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            String url = new iniClass(main.configFilePath).IniReadValue("option", "imageurl");
            if (url == "")
            {
                MessageBox.Show("尚未设置影像下载地址，请在配置文件[option]的imageurl中设置！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            String dir = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "data" + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + zoom;
            Directory.CreateDirectory(dir);
            button1.Enabled = false;
            cancel = false;
            long done = 0, failed = 0;
            using (WebClient client = new WebClient())
            {
                for (int x = xMin; x <= xMax && !cancel; x++)
                {
                    for (int y = yMin; y <= yMax && !cancel; y++)
                    {
                        try
                        {
                            client.DownloadFile(url.Replace("{x}", x.ToString()).Replace("{y}", y.ToString()).Replace("{z}", zoom.ToString()),
                                dir + Path.DirectorySeparatorChar + x + "_" + y + ".jpg");
                            done++;
                        }
                        catch (Exception)
                        {
                            failed++;
                        }
                        progressBar1.Value = (int)(100 * (done + failed) / count);
                        label3.Text = "已下载" + done + "张，失败" + failed + "张";
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            label3.Text += cancel ? "，已取消" : "，下载完成";
            button1.Enabled = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (!button1.Enabled)
                cancel = true;
            else
                this.Close();
        }
    }
}
