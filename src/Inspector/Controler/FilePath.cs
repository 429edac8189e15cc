/*
 * Builds the paths of the program's data files under a Files folder in the current working
 * directory and keeps them in static fields, which stay null until FilePathSetting runs, so it
 * must run before IniControl or WindowViewControler is created.
 */
using System;

namespace Inspector.Controler
{
    public class FilePath
    {
        public static string basePath;
        public static string logFilePath;
        public static string modelIniPath;
        public static string loginIniPath;
        public static string windowChangetxtPath;
        public static string thresholdPath;
        public static string TestPatternImagePath;

        public static void FilePathSetting()
        {
            // The working directory is read at call time, so calling again after it changes
            // rebuilds every path from the new directory.
            basePath = Environment.CurrentDirectory + @"\Files\";
            logFilePath = basePath + @"LogMsg\test.log";
            modelIniPath = basePath + "MO3_ModelInspectionList.ini";
            loginIniPath = basePath + "LoginInfo.ini";
            windowChangetxtPath = basePath + "ChangeMainWindow.txt";
            thresholdPath = basePath + @"MO3_검사 기준 (Min, Max).ini";
            TestPatternImagePath = basePath + "TestPatternImage.bmp";
        }
    }
}
