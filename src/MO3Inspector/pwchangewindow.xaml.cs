/*
 * Changes a stored password through the IniControl supplied by SetIni, which must be set before
 * the completion handler runs. The user name and old password must pass CheckPassword, and the two
 * new-password fields must match, before ChangePassword is called. A failure shows a message and
 * leaves the window open. Every attempt clears all four fields and focuses the user name box, and
 * Cancel clears the fields and hides the window.
 */
using System.Windows;
using System.Windows.Input;
using Inspector.Controler;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for PwChangeWindow.xaml
    /// </summary>
    public partial class PwChangeWindow : Window
    {
        private IniControl IniControl;

        public PwChangeWindow()
        {
            InitializeComponent();

        }

        public void SetIni(IniControl iniControl)
        {
            IniControl = iniControl;
        }

        private void BtnCancle_Click(object sender, RoutedEventArgs e)
        {
            TxtReset();
            Hide();
        }

        private void BtnChangePasswordComplete_Click(object sender, RoutedEventArgs e)
        {
            if (IniControl.CheckPassword(username.Text, passwordBefore.Password))
            {
                // The two new entries are compared only with each other here.
                if (passwordAfter.Password == passwordAfterCheck.Password)
                {
                    IniControl.ChangePassword(username.Text, passwordAfter.Password);
                    MessageBox.Show("비밀번호 변경 성공!");
                    Hide();
                }
                else
                {
                    MessageBox.Show("새 비밀번호가 서로 일치하지 않습니다.");
                }
            }
            else
            {
                MessageBox.Show("아이디와 비밀번호가 일치하지 않습니다.");
            }
            // This runs on every outcome, including success after Hide, so a reopened window
            // starts empty.
            TxtReset();
            username.Focus();
        }

        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            if (Key.Return == e.Key)
            {
                // Enter in any field submits the form.
                BtnChangePasswordComplete_Click(null, null);
            }
        }

        private void TxtReset()
        {
            username.Text = "";
            passwordBefore.Password = "";
            passwordAfter.Password = "";
            passwordAfterCheck.Password = "";
        }

        private void PwChangeWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shows a message and leaves e.Cancel unset, so the close proceeds.
            MessageBox.Show("패스워드 변경 윈도우 종료");
        }
    }
}
