/*
 * Hosts an ImageViewModel that is built with a reference to this window and bound as DataContext.
 * Once the window has loaded, it greys out the Close item of the window's system menu through the
 * user32 calls GetSystemMenu and EnableMenuItem.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for ImageWindow.xaml
    /// </summary>
    public partial class ImageWindow : Window
    {
        private const uint MF_BYCOMMAND = 0x00000000;
        private const uint MF_GRAYED = 0x00000001;
        private const uint SC_CLOSE = 0x0000F060;

        private ViewModel.ImageViewModel viewmodel;
      
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        public ImageWindow()
        {
            InitializeComponent();
            viewmodel = new ViewModel.ImageViewModel(this);
            this.DataContext = viewmodel;
         
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This is done in Loaded rather than the constructor because a window handle exists
            // only after the window is created; bRevert false returns the menu copy used for
            // changes.
            IntPtr hMenu = GetSystemMenu
                (new WindowInteropHelper(this).Handle, false);
            if (hMenu != IntPtr.Zero)
            {
                // The flag carries MF_GRAYED alone; since MF_BYCOMMAND is zero, SC_CLOSE is taken
                // as a command ID rather than a menu position.
                EnableMenuItem(hMenu, SC_CLOSE, MF_GRAYED);
            }
        }
    }
}
