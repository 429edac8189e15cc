/*
 * Reads and writes section/key string values in one ini file through the Win32
 * GetPrivateProfileString and WritePrivateProfileString calls. The file defaults to Myini.ini in
 * the current directory, or a path can be given.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ini
{
    internal class iniFile
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// The path is built once, when the object is created, so later changes to the current
        /// directory don't move it.
        /// </summary>
        private string iniPath = Environment.CurrentDirectory + "\\" + "Myini.ini";

        public iniFile()
        {
        }

        public iniFile(string iniPath)
        {
            this.iniPath = iniPath;
        }

        public void iniWrite(string _Section, string _Key, string _Value)
        {
            WritePrivateProfileString(_Section, _Key, _Value, iniPath);
        }

        public string iniRead(string _Section, string _Key)
        {
            // Holds the 200 characters passed to GetPrivateProfileString as the buffer length.
            StringBuilder sb = new StringBuilder(200);
            // A missing key returns the default string given here. Longer values are cut to fit
            // the buffer, and the result is trimmed at both ends.
            GetPrivateProfileString(_Section, _Key, "값이 없다", sb, 200, iniPath);
            return sb.ToString().Trim();
            // trim()메서드는 양쪽 끝 공백을 지운 상태로 반환해준다.
        }
    }
}
