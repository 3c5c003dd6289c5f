using System;
using System.Drawing;
using System.Windows.Forms;

namespace GEInfosExtra
{
    /// <summary>
    /// 颜色下拉框：列出颜色名称，每项前画出该颜色的色块
    /// </summary>
    public class coloredComboBox : ComboBox
    {
        public coloredComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Items.AddRange(new object[] { "White", "Black", "Red", "Yellow", "Green", "Blue", "Orange", "Purple" });
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string name = this.Items[e.Index].ToString();
                using (SolidBrush brush = new SolidBrush(Color.FromName(name)))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 4);
                }
                e.Graphics.DrawRectangle(Pens.Gray, e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 4);
                using (SolidBrush text = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(name, e.Font, text, e.Bounds.X + 30, e.Bounds.Y + 1);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
