using System;
using System.Windows.Forms;

namespace GEInfosExtra
{
    /// <summary>
    /// 度与度分秒互相转换
    /// </summary>
    public partial class degreeUnitConvert : Form
    {
        public degreeUnitConvert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 十进制度转换为度分秒，负值保留符号，秒保留两位小数
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(textBox1.Text.Trim(), out value))
            {
                MessageBox.Show("请输入正确的十进制度数！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            double seconds = Math.Round(Math.Abs(value) * 3600, 2);
            double degree = Math.Floor(seconds / 3600);
            double minute = Math.Floor((seconds - degree * 3600) / 60);
            textBox2.Text = (value < 0 ? "-" : "") + degree;
            textBox3.Text = minute.ToString();
            textBox4.Text = Math.Round(seconds - degree * 3600 - minute * 60, 2).ToString();
        }

        /// <summary>
        /// 度分秒转换为十进制度，保留六位小数
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            double degree, minute, second;
            if (!double.TryParse(textBox2.Text.Trim(), out degree) || !double.TryParse(textBox3.Text.Trim(), out minute)
                || !double.TryParse(textBox4.Text.Trim(), out second))
            {
                MessageBox.Show("请输入正确的度、分、秒！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            double value = Math.Abs(degree) + minute / 60 + second / 3600;
            textBox1.Text = Math.Round(textBox2.Text.Trim().StartsWith("-") ? -value : value, 6).ToString();
        }
    }
}
