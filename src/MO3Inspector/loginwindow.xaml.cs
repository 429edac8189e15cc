/*
 * Checks a user name and password against the IniControl given through SetIni, which must be
 * called before the first login attempt. On success it notifies the application's SettingWindow,
 * hides itself and sets IsLogInSuccess. Each attempt then clears both fields. IsLogInSuccess is
 * reset to false whenever the window becomes visible, so callers read it as the result of the
 * latest showing.
 */
using Inspector.Controler;
using System.Windows;
using System.Windows.Input;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for LoginWindow.xaml
    /// </summary>
    public partial class LoginWindow : Window
    {
        private IniControl IniControl;
        public bool IsLogInSuccess { get; set; }


        public LoginWindow()
        {
            InitializeComponent();
            IsLogInSuccess = false;
        }

        public void SetIni(IniControl iniControl)
        {
            IniControl = iniControl;
        }

        private void BtnLogIn_Click(object sender, RoutedEventArgs e)
        {
            if (IniControl.CheckPassword(username.Text, password.Password))
            {
                (Application.Current as App).SettingWindow.LogInSuccess();
                Hide();
                // This is set after Hide. Hiding raises IsVisibleChanged with false, which leaves
                // the flag untouched, so true survives until the next showing.
                IsLogInSuccess = true;
            }
            else
            {
                MessageBox.Show("로그인 정보가 일치하지 않습니다.");
            }
            // This runs after both outcomes, so a failed attempt also clears the typed password
            // and returns the cursor to the user name.
            username.Focus();
            TxtReset();
        }
        private void TxtReset()
        {
            username.Text = "";
            password.Password = "";
        }

        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            if (Key.Return == e.Key)
            {
                // The key event arguments are passed on as the routed arguments; the login handler
                // reads neither parameter.
                BtnLogIn_Click(sender, e);
            }
        }

        private void BtnChangePassword_Click(object sender, RoutedEventArgs e)
        {
            (Application.Current as App).PwChangeWindow.ShowDialog();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            TxtReset();
            Hide();
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
                IsLogInSuccess = false;
        }
    }
}
