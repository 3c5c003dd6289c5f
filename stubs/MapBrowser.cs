// Stand-in for the map page: the globe and 2D map that the embedded browser shows. That page is a
// host that cannot run here (Mono's WebBrowser has no engine and its Document is null), so this
// control takes the browser's place. It lists each script call the form makes, newest last, and
// answers the calls whose result the form reads: getMapZoom with its zoom (the mouse wheel moves
// it) and correctKmlCoords with the KML shifted by the two points' difference (nothing for a KML
// without coordinates). Every other call answers null, as a page function that returns nothing.
// The page's calls back into the form go through ObjectForScripting.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GEInfosExtra
{
    public class MapBrowser : ListBox
    {
        public int zoom = 10;

        public object ObjectForScripting { get; set; }

        public MapBrowser Document
        {
            get { return this; }
        }

        public object InvokeScript(string name)
        {
            return InvokeScript(name, new object[0]);
        }

        public object InvokeScript(string name, object[] args)
        {
            string[] texts = Array.ConvertAll(args, a => a == null ? "null" : a.ToString());
            string call = name + "(" + string.Join(", ", Array.ConvertAll(texts, t => t.Length > 60 ? t.Substring(0, 60) + "…" : t)) + ")";
            Items.Add(call.Replace("\r", "").Replace("\n", " "));
            TopIndex = Items.Count - 1;
            if (name == "getMapZoom")
                return zoom;
            if (name == "correctKmlCoords")
            {
                if (!texts[4].Contains("<coordinates>"))
                    return null;
                double dLng = Convert.ToDouble(args[2]) - Convert.ToDouble(args[0]);
                double dLat = Convert.ToDouble(args[3]) - Convert.ToDouble(args[1]);
                return Regex.Replace(texts[4], @"(?<=<coordinates>)[^<]*", m => Regex.Replace(m.Value, @"(-?[\d.]+),(-?[\d.]+)",
                    p => Shift(p.Groups[1].Value, dLng) + "," + Shift(p.Groups[2].Value, dLat)));
            }
            return null;
        }

        private static string Shift(string value, double delta)
        {
            return Math.Round(double.Parse(value, CultureInfo.InvariantCulture) + delta, 8).ToString(CultureInfo.InvariantCulture);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            zoom += Math.Sign(e.Delta);
            base.OnMouseWheel(e);
        }
    }
}
