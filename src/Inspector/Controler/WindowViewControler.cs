/*
 * Keeps two screen working areas, one for main and one for sub windows, and restyles the
 * application's dialog windows. The constructor fills the areas only when more than one screen
 * exists, starting with screen 0 as main and then applying the layout stored in the file at
 * FilePath.windowChangetxtPath, so FilePathSetting must run first. ChangeWindow swaps the two
 * areas, flips the stored value between 1 and -1, rewrites the file and reapplies WindowSetting.
 * The private Show methods place a window centred in, or filling, the main or sub area.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using MO3Inspector;

namespace Inspector.Controler
{
    public class WindowViewControler
    {
        string txtFilePath;
        private System.Drawing.Rectangle secondaryScreenRectangleMain;
        private System.Drawing.Rectangle secondaryScreenRectangleSub;
        /// <summary>
        /// The stored file text split at '&gt;'; index 1 holds the layout value and index 0 is
        /// written back unchanged.
        /// </summary>
        string[] textArr;
        public WindowViewControler()
        {
            // With one monitor the rectangles stay empty, so the Show methods place windows using
            // empty rectangles.
            this.txtFilePath = FilePath.windowChangetxtPath;
            if (System.Windows.Forms.Screen.AllScreens.Length > 1)
            {
                this.secondaryScreenRectangleMain = System.Windows.Forms.Screen.AllScreens[0].WorkingArea;
                this.secondaryScreenRectangleSub = System.Windows.Forms.Screen.AllScreens[1].WorkingArea;

                if (File.Exists(this.txtFilePath))
                {
                    string str = File.ReadAllText(this.txtFilePath);
                    MainSubSetting(str);
                }
            }
        }
        /// <summary>
        /// Expects a '&gt;' followed by 1 (screen 0 main, screen 1 sub) or -1 (the reverse); other
        /// numbers or unparsable text leave the areas as they were. It reads screens 0 and 1, so
        /// two screens must exist.
        /// </summary>
        public void MainSubSetting(string text)
        {
            if (text != null && text != "")
            {
                this.textArr = text.Split('>');
                text = textArr[1];

                int num = 0;
                // TryParse accepts surrounding white space, so the value "1\r\n" left by
                // ChangeWindow's WriteLine still parses as 1.
                if (int.TryParse(text, out num))
                {
                    if (num == 1)
                    {
                        this.secondaryScreenRectangleMain = System.Windows.Forms.Screen.AllScreens[0].WorkingArea;
                        this.secondaryScreenRectangleSub = System.Windows.Forms.Screen.AllScreens[1].WorkingArea;
                    }
                    else if (num == -1)
                    {
                        this.secondaryScreenRectangleMain = System.Windows.Forms.Screen.AllScreens[1].WorkingArea;
                        this.secondaryScreenRectangleSub = System.Windows.Forms.Screen.AllScreens[0].WorkingArea;
                    }
                }
            }
        }

        public void ChangeWindow()
        {
            // The areas are swapped directly; the file value below is flipped separately to record
            // the new layout.
            var tmp = this.secondaryScreenRectangleMain;
            
            this.secondaryScreenRectangleMain = this.secondaryScreenRectangleSub;
            this.secondaryScreenRectangleSub = tmp;

            // No file, or an empty one, means the first layout ("text>1").
            if (textArr == null)
                textArr = new[] { "text", "1" };
            // Trim removes the line break WriteLine left after the value; anything other than 1,
            // including -1, becomes 1.
            if(textArr[1].Trim() == "1")
                textArr[1] = "-1";
            else
                textArr[1] = "1";

            // Opening a StreamWriter on a path overwrites the file, leaving a single line such as
            // "text>-1".
            using (System.IO.StreamWriter writer = new StreamWriter(this.txtFilePath))
            {
                writer.WriteLine(textArr[0] + ">" + textArr[1]);
            }

            WindowSetting();
        }
        public void WindowSetting()
        {
            // Application.Current must be the App class; each of its four windows is made
            // fixed-size and borderless.
            this.WindowBase(((App)System.Windows.Application.Current).SettingWindow);
            this.WindowBase(((App)System.Windows.Application.Current).PwChangeWindow);
            this.WindowBase(((App)System.Windows.Application.Current).AddModelWindow);
            this.WindowBase(((App)System.Windows.Application.Current).LoginWindow);
        }
        private void WindowBase(Window window)
        {
            window.ResizeMode = System.Windows.ResizeMode.NoResize;
            window.WindowStyle = System.Windows.WindowStyle.None;
        }
        private void ShowMainWindowCenter(Window window)
        {
            window.Left = this.secondaryScreenRectangleMain.Left;
            window.Top = this.secondaryScreenRectangleMain.Top;
            // Area sizes are integers, so their halves use integer division; for an area at Left
            // 1920 with Width 1920 and an 800-wide window, Left becomes 1920 + 960 - 400 = 2480.
            window.Left += this.secondaryScreenRectangleMain.Width / 2 - window.Width / 2;
            window.Top += this.secondaryScreenRectangleMain.Height / 2 - window.Height / 2;
        }
        private void ShowSubWindowCenter(Window window)
        {
            window.Left = this.secondaryScreenRectangleSub.Left;
            window.Top = this.secondaryScreenRectangleSub.Top;
            window.Left += this.secondaryScreenRectangleSub.Width / 2 - window.Width / 2;
            window.Top += this.secondaryScreenRectangleSub.Height / 2 - window.Height / 2;
        }
        private void ShowMainWindowMax(Window window)
        {
            window.Left = this.secondaryScreenRectangleMain.Left;
            window.Top = this.secondaryScreenRectangleMain.Top;
            window.Width = this.secondaryScreenRectangleMain.Width;
            // The window gets the area's full width but a height 50 units short of it, with its
            // top-left corner at the area's corner.
            window.Height = this.secondaryScreenRectangleMain.Height - 50;

        }
        private void ShowSubWindowMax(Window window)
        {
            window.Left = this.secondaryScreenRectangleSub.Left;
            window.Top = this.secondaryScreenRectangleSub.Top;
            window.Width = this.secondaryScreenRectangleSub.Width;
            window.Height = this.secondaryScreenRectangleSub.Height - 50;

        }
    }

}
