using System;
using System.Collections.Generic;
using System.IO;

namespace SoldaNor.Launcher
{
    /// <summary>
    /// INI 파일 ([섹션] 아래 키=값) 읽기. ini["WEBFAX"]["WEB_IP"] 처럼 섹션과 키로 값을 찾는다.
    /// 섹션과 키 이름은 대소문자를 가리지 않고, ';' 또는 '#' 로 시작하는 줄은 주석이다.
    /// 없는 섹션이나 키를 찾으면 KeyNotFoundException 이 난다.
    /// </summary>
    public class IniFile : Dictionary<string, Dictionary<string, string>>
    {
        public IniFile() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        /// <summary>
        /// 파일을 읽는다. append 가 false 이면 전에 읽은 내용을 먼저 비운다.
        /// </summary>
        public void Load(string path, bool append)
        {
            if (!append)
                this.Clear();

            Dictionary<string, string> section = null;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                    continue;

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!this.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        this.Add(name, section);
                    }
                }
                else if (section != null && line.IndexOf('=') > 0)
                {
                    int pos = line.IndexOf('=');
                    section[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
                }
            }
        }
    }
}
