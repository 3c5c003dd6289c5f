// Stand-in for the Surfer program's automation interface (the Surfer namespace of its type
// library). Surfer is a whole host program that is not served and does not run here, so this file
// plays an installed Surfer with only the members that createCADContour and modifyContour call.
// It computes its results plainly from its input: ordinary kriging (linear variogram, the 16
// nearest points per node) into a 50 x 50 text grid of its own, blanking outside a .bln
// boundary, and marching-squares contours exported as DXF.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Surfer
{
    public enum SrfWindowState { srfWindowStateMinimized }
    public enum SrfDocTypes { srfDocPlot }
    public enum SrfSaveTypes { srfSaveChangesNo }
    public enum SrfDupMethod { srfDupAll }
    public enum SrfGridAlgorithm { srfKriging }
    public enum SrfGridFormat { srfGridFmtBinary }
    public enum SrfSplineMethod { srfSplineInsert }
    public enum SrfConSmoothType { srfConSmoothHigh }
    public enum SrfConFormat { srfConFormatDXF2004, srfConFmt3DDXF }

    public class Application
    {
        private Documents documents = new Documents();

        public bool Visible { get; set; }
        public SrfWindowState WindowState { get; set; }
        public bool ScreenUpdating { get; set; }
        public Documents Documents { get { return documents; } }
        private bool quit;

        public void Quit()
        {
            quit = true;
        }

        /// <summary>
        /// Positional arguments as Surfer takes them: the data file is the 1st, the 1-based x, y
        /// and value columns the 2nd to 4th, the output grid the 50th; the rest keep their defaults.
        /// </summary>
        public void GridData(params object[] args)
        {
            int[] cols = { Convert.ToInt32(args[1]), Convert.ToInt32(args[2]), Convert.ToInt32(args[3]) };
            List<double[]> points = new List<double[]>();
            foreach (string line in File.ReadAllLines((string)args[0]))
            {
                string[] fields = line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 0)
                    continue;
                double[] p = new double[3];
                bool parsed = true;
                for (int k = 0; k < 3; k++)
                {
                    if (cols[k] < 1 || cols[k] > fields.Length)
                        throw new ArgumentException("数据文件中没有第" + cols[k] + "列！");
                    parsed &= double.TryParse(fields[cols[k] - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out p[k]);
                }
                if (parsed)
                    points.Add(p);
            }
            if (points.Count < 3)
                throw new ArgumentException("数据点少于3个，无法生成网格！");
            Grid grid = new Grid(50, 50);
            grid.xMin = grid.xMax = points[0][0];
            grid.yMin = grid.yMax = points[0][1];
            foreach (double[] p in points)
            {
                grid.xMin = Math.Min(grid.xMin, p[0]); grid.xMax = Math.Max(grid.xMax, p[0]);
                grid.yMin = Math.Min(grid.yMin, p[1]); grid.yMax = Math.Max(grid.yMax, p[1]);
            }
            if (grid.xMin == grid.xMax || grid.yMin == grid.yMax)
                throw new ArgumentException("数据点的范围不能构成网格！");
            // Ordinary kriging with the linear variogram g(h) = h over each node's 16 nearest points.
            // Distances are taken in units of the grid's extent; the weights do not depend on it.
            int n = Math.Min(16, points.Count);
            double scale = grid.xMax - grid.xMin + grid.yMax - grid.yMin;
            for (int j = 0; j < grid.ny; j++)
                for (int i = 0; i < grid.nx; i++)
                {
                    double[] node = { grid.X(i), grid.Y(j) };
                    double[] near = new double[n];
                    double[][] chosen = new double[n][];
                    int count = 0;
                    foreach (double[] p in points)
                    {
                        double d = Distance(p, node) / scale;
                        if (count == n && d >= near[n - 1])
                            continue;
                        int k = count < n ? count++ : n - 1;
                        for (; k > 0 && near[k - 1] > d; k--)
                        {
                            near[k] = near[k - 1];
                            chosen[k] = chosen[k - 1];
                        }
                        near[k] = d;
                        chosen[k] = p;
                    }
                    // The weights w and the multiplier m: sum w[b] g(a, b) + m = g(a, node), sum w = 1.
                    double[,] system = new double[n + 1, n + 2];
                    for (int a = 0; a < n; a++)
                    {
                        for (int b = 0; b < n; b++)
                            system[a, b] = Distance(chosen[a], chosen[b]) / scale;
                        system[a, n] = system[n, a] = 1;
                        system[a, n + 1] = near[a];
                    }
                    system[n, n + 1] = 1;
                    double[] w = Solve(system, n + 1);
                    for (int a = 0; a < n; a++)
                        grid.z[j, i] += w[a] * chosen[a][2];
                }
            grid.Write((string)args[49]);
        }

        private static double Distance(double[] p, double[] q)
        {
            return Math.Sqrt((p[0] - q[0]) * (p[0] - q[0]) + (p[1] - q[1]) * (p[1] - q[1]));
        }

        // Gauss-Jordan elimination with partial pivoting of the m x (m + 1) augmented matrix. A
        // column left without a pivot, as duplicate points leave one, keeps its unknown at 0.
        private static double[] Solve(double[,] a, int m)
        {
            int[] pivotRow = new int[m];
            int row = 0;
            for (int c = 0; c < m; c++)
            {
                int best = row;
                for (int r = row + 1; r < m; r++)
                    if (Math.Abs(a[r, c]) > Math.Abs(a[best, c]))
                        best = r;
                pivotRow[c] = -1;
                if (best == m || Math.Abs(a[best, c]) < 1e-9)
                    continue;
                for (int k = 0; k <= m; k++)
                {
                    double t = a[best, k]; a[best, k] = a[row, k]; a[row, k] = t;
                }
                for (int r = 0; r < m; r++)
                    if (r != row)
                    {
                        double f = a[r, c] / a[row, c];
                        for (int k = 0; k <= m; k++)
                            a[r, k] -= f * a[row, k];
                    }
                pivotRow[c] = row++;
            }
            double[] x = new double[m];
            for (int c = 0; c < m; c++)
                if (pivotRow[c] >= 0)
                    x[c] = a[pivotRow[c], m] / a[pivotRow[c], c];
            return x;
        }

        public void GridSplineSmooth(string InGrid, int nRow, int nCol, SrfSplineMethod Method, string OutGrid, SrfGridFormat OutFmt)
        {
            if (quit)
                throw new InvalidOperationException("Surfer已退出");
            File.Copy(InGrid, OutGrid, true);
        }

        /// <summary>
        /// Blanks the nodes outside the boundary: its first line is "count,flag", then that many
        /// "x y" vertices.
        /// </summary>
        public void GridBlank(string InGrid, string BlankFile, string OutGrid, SrfGridFormat OutFmt)
        {
            Grid grid = Grid.Read(InGrid);
            string[] lines = File.ReadAllLines(BlankFile);
            List<double[]> polygon = new List<double[]>();
            for (int k = 1; k <= (int)Grid.Numbers(lines[0])[0]; k++)
                polygon.Add(Grid.Numbers(lines[k]));
            double eps = 1e-9 * (grid.xMax - grid.xMin + grid.yMax - grid.yMin);
            for (int j = 0; j < grid.ny; j++)
                for (int i = 0; i < grid.nx; i++)
                    if (!Inside(polygon, grid.X(i), grid.Y(j), eps))
                        grid.z[j, i] = double.NaN;
            grid.Write(OutGrid);
        }

        // A node on the boundary, within eps, counts as inside.
        private static bool Inside(List<double[]> polygon, double x, double y, double eps)
        {
            bool inside = false;
            for (int a = 0, b = polygon.Count - 1; a < polygon.Count; b = a++)
            {
                double[] p = polygon[a], q = polygon[b];
                double dx = q[0] - p[0], dy = q[1] - p[1], len2 = dx * dx + dy * dy;
                double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - p[0]) * dx + (y - p[1]) * dy) / len2));
                double ex = p[0] + t * dx - x, ey = p[1] + t * dy - y;
                if (ex * ex + ey * ey <= eps * eps)
                    return true;
                if ((p[1] > y) != (q[1] > y) && x < dx * (y - p[1]) / dy + p[0])
                    inside = !inside;
            }
            return inside;
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Documents
    {
        public object Add(SrfDocTypes DocType)
        {
            return new PlotDocument();
        }

        public void CloseAll(SrfSaveTypes SaveChanges)
        {
        }
    }

    public interface IPlotDocument
    {
        Shapes Shapes { get; }
    }

    public class PlotDocument : IPlotDocument
    {
        private Shapes shapes = new Shapes();

        public Shapes Shapes { get { return shapes; } }
    }

    public class Shapes
    {
        public IMapFrame AddContourMap(string GridFileName)
        {
            return new MapFrame(new ContourMap(Grid.Read(GridFileName)));
        }
    }

    public interface IMapFrame
    {
        Axes Axes { get; }
        Overlays Overlays { get; }
    }

    public class MapFrame : IMapFrame
    {
        private Axes axes = new Axes();
        private Overlays overlays;

        public MapFrame(object overlay)
        {
            overlays = new Overlays(overlay);
        }

        public Axes Axes { get { return axes; } }
        public Overlays Overlays { get { return overlays; } }
    }

    public class Axes
    {
        public Axis Item(object Index)
        {
            return new Axis();
        }
    }

    public class Axis
    {
        public bool Visible { get; set; }
    }

    public class Overlays
    {
        private object overlay;

        public Overlays(object overlay)
        {
            this.overlay = overlay;
        }

        public object Item(object Index)
        {
            return overlay;
        }
    }

    public class Levels
    {
        public List<double> values = new List<double>();

        /// <summary>The levels MinLevel, MinLevel + Interval, ... up to MaxLevel.</summary>
        public void AutoGenerate(double MinLevel, double MaxLevel, double Interval)
        {
            values.Clear();
            for (int k = 0; MinLevel + k * Interval <= MaxLevel + Interval * 1e-9; k++)
                values.Add(MinLevel + k * Interval);
        }
    }

    public interface IContourMap
    {
        Levels Levels { get; }
        SrfConSmoothType SmoothContours { get; set; }
        void ExportContours(string FileName, SrfConFormat Format);
    }

    public class ContourMap : IContourMap
    {
        private Grid grid;
        private Levels levels = new Levels();

        public ContourMap(Grid grid)
        {
            this.grid = grid;
            double min = double.MaxValue, max = double.MinValue;
            foreach (double v in grid.z)
                if (!double.IsNaN(v))
                {
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            // Without AutoGenerate: ten levels evenly over the grid's range.
            for (int k = 0; k < 10; k++)
                levels.values.Add(min + (max - min) * (k + 0.5) / 10);
        }

        public Levels Levels { get { return levels; } }
        public SrfConSmoothType SmoothContours { get; set; }

        /// <summary>
        /// Each contour line is a POLYLINE whose group 30 holds the level, then VERTEX entities with
        /// groups 10 and 20 only, then SEQEND.
        /// </summary>
        public void ExportContours(string FileName, SrfConFormat Format)
        {
            StringBuilder dxf = new StringBuilder("0\r\nSECTION\r\n2\r\nENTITIES\r\n");
            foreach (double level in levels.values)
                foreach (List<double[]> line in Trace(level))
                {
                    dxf.Append("0\r\nPOLYLINE\r\n8\r\n0\r\n66\r\n1\r\n30\r\n" + Grid.Text(level) + "\r\n");
                    foreach (double[] p in line)
                        dxf.Append("0\r\nVERTEX\r\n8\r\n0\r\n10\r\n" + Grid.Text(p[0]) + "\r\n20\r\n" + Grid.Text(p[1]) + "\r\n");
                    dxf.Append("0\r\nSEQEND\r\n");
                }
            dxf.Append("0\r\nENDSEC\r\n0\r\nEOF\r\n");
            File.WriteAllText(FileName, dxf.ToString());
        }

        // Marching squares over the cells whose four nodes are not blank. A segment joins two cell
        // edges, named by id: 2 * node for the edge to the right of a node, 2 * node + 1 for the one
        // above it. Segments that share an edge are joined into lines.
        private List<List<double[]>> Trace(double level)
        {
            List<int[]> segments = new List<int[]>();
            Dictionary<int, List<int>> ends = new Dictionary<int, List<int>>();
            for (int j = 0; j < grid.ny - 1; j++)
                for (int i = 0; i < grid.nx - 1; i++)
                {
                    double[] c = { grid.z[j, i], grid.z[j, i + 1], grid.z[j + 1, i + 1], grid.z[j + 1, i] };
                    if (double.IsNaN(c[0] + c[1] + c[2] + c[3]))
                        continue;
                    int node = j * grid.nx + i;
                    // bottom, right, top and left edges, in the order of the corners they join
                    int[] edge = { 2 * node, 2 * (node + 1) + 1, 2 * (node + grid.nx), 2 * node + 1 };
                    List<int> cut = new List<int>();
                    for (int k = 0; k < 4; k++)
                        if ((c[k] >= level) != (c[(k + 1) % 4] >= level))
                            cut.Add(edge[k]);
                    if (cut.Count == 4 && ((c[0] + c[1] + c[2] + c[3]) / 4 >= level) != (c[0] >= level))
                        cut = new List<int> { cut[3], cut[0], cut[1], cut[2] };
                    for (int k = 0; k < cut.Count; k += 2)
                    {
                        segments.Add(new int[] { cut[k], cut[k + 1] });
                        foreach (int e in new int[] { cut[k], cut[k + 1] })
                        {
                            if (!ends.ContainsKey(e))
                                ends[e] = new List<int>();
                            ends[e].Add(segments.Count - 1);
                        }
                    }
                }
            List<List<double[]>> lines = new List<List<double[]>>();
            bool[] used = new bool[segments.Count];
            // Open lines first, from an edge that only one segment reaches; then the closed ones.
            for (int pass = 0; pass < 2; pass++)
                for (int s = 0; s < segments.Count; s++)
                {
                    int edgeId = ends[segments[s][0]].Count > 1 ? segments[s][1] : segments[s][0];
                    if (used[s] || (pass == 0 && ends[edgeId].Count > 1))
                        continue;
                    List<double[]> line = new List<double[]> { Point(edgeId, level) };
                    for (int seg = s; seg >= 0; )
                    {
                        used[seg] = true;
                        edgeId = segments[seg][0] == edgeId ? segments[seg][1] : segments[seg][0];
                        line.Add(Point(edgeId, level));
                        seg = -1;
                        foreach (int next in ends[edgeId])
                            if (!used[next])
                                seg = next;
                    }
                    lines.Add(line);
                }
            return lines;
        }

        // The point where the level crosses an edge, interpolated between the edge's two nodes.
        private double[] Point(int edgeId, double level)
        {
            int i = edgeId / 2 % grid.nx, j = edgeId / 2 / grid.nx;
            int i2 = edgeId % 2 == 0 ? i + 1 : i, j2 = edgeId % 2 == 0 ? j : j + 1;
            double t = (level - grid.z[j, i]) / (grid.z[j2, i2] - grid.z[j, i]);
            return new double[] { grid.X(i) + t * (grid.X(i2) - grid.X(i)), grid.Y(j) + t * (grid.Y(j2) - grid.Y(j)) };
        }
    }

    /// <summary>
    /// A regular grid kept as text: "nx ny xMin xMax yMin yMax", then ny rows of nx values from
    /// south to north, NaN for a blank node.
    /// </summary>
    public class Grid
    {
        public int nx, ny;
        public double xMin, xMax, yMin, yMax;
        public double[,] z;

        public Grid(int nx, int ny)
        {
            this.nx = nx;
            this.ny = ny;
            z = new double[ny, nx];
        }

        public double X(int i) { return xMin + (xMax - xMin) * i / (nx - 1); }
        public double Y(int j) { return yMin + (yMax - yMin) * j / (ny - 1); }

        public static string Text(double v)
        {
            return v.ToString("R", CultureInfo.InvariantCulture);
        }

        public static double[] Numbers(string line)
        {
            string[] fields = line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            return Array.ConvertAll(fields, f => double.Parse(f, CultureInfo.InvariantCulture));
        }

        public static Grid Read(string file)
        {
            string[] lines = File.ReadAllLines(file);
            double[] head = Numbers(lines[0]);
            Grid grid = new Grid((int)head[0], (int)head[1]);
            grid.xMin = head[2]; grid.xMax = head[3]; grid.yMin = head[4]; grid.yMax = head[5];
            for (int j = 0; j < grid.ny; j++)
            {
                double[] row = Numbers(lines[j + 1]);
                for (int i = 0; i < grid.nx; i++)
                    grid.z[j, i] = row[i];
            }
            return grid;
        }

        public void Write(string file)
        {
            StringBuilder text = new StringBuilder(nx + " " + ny + " " + Text(xMin) + " " + Text(xMax) + " " + Text(yMin) + " " + Text(yMax) + "\r\n");
            for (int j = 0; j < ny; j++)
            {
                for (int i = 0; i < nx; i++)
                    text.Append(Text(z[j, i])).Append(' ');
                text.Append("\r\n");
            }
            File.WriteAllText(file, text.ToString());
        }
    }
}
