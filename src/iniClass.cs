using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GEInfosExtra
{
    /// <summary>
    /// ini配置文件读写（UTF-8），不依赖Windows的配置文件API
    /// </summary>
    public class iniClass
    {
        public string path;

        public iniClass(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// 写入键值，文件或节不存在时创建，其余内容保持不变
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            int index = Find(lines, Section, Key);
            if (index >= 0)
            {
                lines[index] = Key + "=" + Value;
            }
            else
            {
                int at = Find(lines, Section, null);
                if (at < 0)
                {
                    lines.Add("[" + Section + "]");
                    at = lines.Count;
                }
                lines.Insert(at, Key + "=" + Value);
            }
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }

        /// <summary>
        /// 读取键值，文件、节或键不存在时返回空字符串
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            int index = Find(new List<string>(lines), Section, Key);
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 键所在的行；Key为null时返回该节末尾（插入新键的位置）；找不到时返回-1
        /// </summary>
        private static int Find(List<string> lines, string Section, string Key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (inSection && Key == null)
                        return i;
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && Key != null && line.Contains("=")
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return inSection && Key == null ? lines.Count : -1;
        }
    }
}
