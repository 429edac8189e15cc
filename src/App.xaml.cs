using Inspector.Controler;
using Inspector.Module;
using MO3Inspector.ViewModel;
using System.Windows;

namespace MO3Inspector
{
    /// <summary>
    /// App.xaml 상호 작용 논리. Builds the paths and the log, then the shared windows in the order
    /// their view models need each other, and shows SettingWindow, the first screen.
    /// </summary>
    public partial class App : Application
    {
        public LoginWindow LoginWindow { get; private set; }
        public PwChangeWindow PwChangeWindow { get; private set; }
        public AddModelWindow AddModelWindow { get; private set; }
        public DirectCameraGetSetWindow DirectCameraGetSetWindow { get; private set; }
        public ImageWindow ImageWindow { get; private set; }
        public SettingWindow SettingWindow { get; private set; }
        public new MainWindow MainWindow { get; private set; }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            FilePath.FilePathSetting();
            LogLog.Init(FilePath.logFilePath);

            LoginWindow = Shared(new LoginWindow());
            PwChangeWindow = Shared(new PwChangeWindow());
            AddModelWindow = Shared(new AddModelWindow());
            DirectCameraGetSetWindow = Shared(new DirectCameraGetSetWindow());
            ImageWindow = Shared(new ImageWindow());
            SettingWindow = new SettingWindow();
            MainWindow = Shared(new MainWindow());

            // Closing the first screen ends the program.
            base.MainWindow = SettingWindow;
            SettingWindow.Show();
        }

        /// <summary>
        /// MainWindow is only hidden between runs, so its view model's threads end with the program.
        /// </summary>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
            ((MainViewModel)MainWindow.DataContext).Dispose();
        }

        /// <summary>
        /// The shared windows are shown again and again, so a close hides them instead.
        /// </summary>
        private static T Shared<T>(T window) where T : Window
        {
            window.Closing += (s, e) =>
            {
                e.Cancel = true;
                window.Hide();
            };
            return window;
        }
    }
}
