using System;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using ExcelDataReader;

namespace GEInfosExtra
{
    /// <summary>
    /// Excel点数据（名称、经度、纬度）转换为KML文件
    /// </summary>
    public partial class ExcelKmlConvert : Form
    {
        public ExcelKmlConvert()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "Excel文件(*.xls;*.xlsx)|*.xls;*.xlsx";
            this.openFileDialog1.FileName = "";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                this.textBox1.Text = this.openFileDialog1.FileName;
        }

        /// <summary>
        /// 读取第一个工作表，每行一个点；不能解析的行（如表头）跳过。KML文件与Excel文件同名同目录
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            StringBuilder placemarks = new StringBuilder();
            int count = 0;
            try
            {
                using (FileStream stream = File.Open(textBox1.Text, FileMode.Open, FileAccess.Read))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    while (reader.Read())
                    {
                        double lng, lat;
                        if (reader.FieldCount < 3
                            || !double.TryParse(Convert.ToString(reader.GetValue(1), CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out lng)
                            || !double.TryParse(Convert.ToString(reader.GetValue(2), CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out lat))
                            continue;
                        placemarks.Append("    <Placemark>\r\n      <name>" + SecurityElement.Escape(Convert.ToString(reader.GetValue(0))) + "</name>\r\n"
                            + "      <Point>\r\n        <coordinates>" + lng.ToString(CultureInfo.InvariantCulture) + "," + lat.ToString(CultureInfo.InvariantCulture)
                            + ",0</coordinates>\r\n      </Point>\r\n    </Placemark>\r\n");
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取Excel文件出错：" + ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (count == 0)
            {
                MessageBox.Show("Excel文件中没有点数据（名称、经度、纬度）！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            String kmlFile = Path.ChangeExtension(textBox1.Text, ".kml");
            File.WriteAllText(kmlFile, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<kml xmlns=\"http://www.opengis.net/kml/2.2\">\r\n  <Document>\r\n"
                + placemarks + "  </Document>\r\n</kml>\r\n", new UTF8Encoding(false));
            MessageBox.Show("成功生成KML文件，共" + count + "个点：\r\n" + kmlFile, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
