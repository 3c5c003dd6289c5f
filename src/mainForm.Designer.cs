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
            catch (Exception e)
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

                if (((threadArgs)args).distance > 0)
                {
                    contourMap.Levels.AutoGenerate(Convert.ToDouble(value[0]), Convert.ToDouble(value[1]), distance);
                }
                
                contourMap.SmoothContours = Surfer.SrfConSmoothType.srfConSmoothHigh;
                contourMap.ExportContours(OutCADFile, Surfer.SrfConFormat.srfConFormatDXF2004);
                MethodInvoker mi = new MethodInvoker(createCADSuc);
                this.BeginInvoke(mi);

            }
            catch (Exception e)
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
    }
}
