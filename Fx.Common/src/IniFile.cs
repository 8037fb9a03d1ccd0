/*
 * Reads and writes key=value settings in an ini-style UTF-8 file, by default config.ini in the
 * program directory. Every call rereads the whole file and every write rewrites it, so there is no
 * in-memory copy to go stale. One static lock, shared by all instances, makes reads and writes
 * within the process take turns. Section and key names match case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Fx.Common
{
    /// <summary>
    /// 配置文件读写，文件为程序目录下的 config.ini (UTF-8)
    /// </summary>
    public class IniFile
    {
        private static readonly object locker = new object();
        private readonly string fileName;

        public IniFile()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"))
        {
        }

        public IniFile(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// 读取值，文件、节或键不存在时返回空串
        /// </summary>
        public string ReadValue(string section, string key)
        {
            // The lock is static, so different IniFile instances pointing at the same file still
            // take turns.
            lock (locker)
            {
                string[] lines = ReadLines();
                // Returns the first matching line; later duplicates of the key are ignored.
                int index = FindKey(lines, section, key);
                if (index < 0)
                {
                    return "";
                }
                // Everything after the first '=' is the value, trimmed, so "Name = a=b " gives
                // "a=b".
                return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// 读取长文本值
        /// </summary>
        public string ReadLongValue(string section, string key)
        {
            return ReadValue(section, key);
        }

        /// <summary>
        /// 写入值，节或键不存在时添加
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            lock (locker)
            {
                List<string> lines = new List<string>(ReadLines());
                // Line breaks are stripped so the value stays on one line; null is written as an
                // empty value.
                string line = key + "=" + (value ?? "").Replace("\r", "").Replace("\n", "");
                int index = FindKey(lines.ToArray(), section, key);
                if (index >= 0)
                {
                    lines[index] = line;
                }
                else
                {
                    int sectionIndex = lines.FindIndex(l => IsSection(l, section));
                    if (sectionIndex < 0)
                    {
                        lines.Add("[" + section + "]");
                        lines.Add(line);
                    }
                    else
                    {
                        // Finds where the section ends: the next header line or the end of the
                        // file.
                        int end = sectionIndex + 1;
                        while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                        {
                            end++;
                        }
                        // Steps back over trailing blank lines so the new key follows the
                        // section's last entry rather than the blank gap.
                        while (end > sectionIndex + 1 && lines[end - 1].Trim().Length == 0)
                        {
                            end--;
                        }
                        lines.Insert(end, line);
                    }
                }
                // Written as UTF-8 without a byte order mark; ReadLines reads it back as UTF-8.
                File.WriteAllLines(fileName, lines.ToArray(), new UTF8Encoding(false));
            }
        }

        private string[] ReadLines()
        {
            // A missing file reads as no lines, so ReadValue returns "" and WriteValue creates the
            // file.
            return File.Exists(fileName) ? File.ReadAllLines(fileName, Encoding.UTF8) : new string[0];
        }

        private static bool IsSection(string line, string section)
        {
            string text = line.Trim();
            // Spaces inside the brackets are ignored, so "[ Connect ]" matches section "connect".
            return text.StartsWith("[") && text.EndsWith("]")
                && string.Equals(text.Substring(1, text.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
        }

        private static int FindKey(string[] lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("["))
                {
                    // Any header line switches the state, so keys match only until the next
                    // section starts; a repeated section header turns matching back on.
                    inSection = IsSection(text, section);
                }
                else if (inSection && text.IndexOf('=') > 0
                    && string.Equals(text.Substring(0, text.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // Reached only for lines with a key before '='; lines with no '=' or starting
                    // with '=' are passed over.
                    return i;
                }
            }
            return -1;
        }
    }
}
