/*
 * Scans an ini file line by line, keeping track of the current section header. It returns the
 * trimmed value of the first matching key in the requested section.
 */
using System.IO;

namespace Pub_Class
{
    /// <summary>
    /// ini 文件读取
    /// </summary>
    public static class ClsIni
    {
        /// <summary>
        /// 读 [sSection] 下 sKey 的值；文件或键不存在时返回 "没有找到！"
        /// </summary>
        public static string ReadIni(string sSection, string sKey, string sPath)
        {
            if (!File.Exists(sPath))
                return "没有找到！";
            string sCurSection = "";
            foreach (string sLine in File.ReadAllLines(sPath))
            {
                string s = sLine.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                    sCurSection = s.Substring(1, s.Length - 2).Trim();
                else if (sCurSection == sSection && s.Contains("=") && s.Substring(0, s.IndexOf('=')).Trim() == sKey)
                    return s.Substring(s.IndexOf('=') + 1).Trim();
            }
            return "没有找到！";
        }
    }
}
