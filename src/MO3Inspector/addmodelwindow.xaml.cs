/*
 * Collects a model name and, on OK or Enter, passes it to the application's SettingWindow through
 * GetStrWindowClose. Both OK and Cancel clear the box and hide the window, so the same instance
 * can be shown again empty.
 */
using System.Windows;
using System.Windows.Input;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for AddModelWindow.xaml
    /// </summary>
    public partial class AddModelWindow : Window
    {
        public AddModelWindow()
        {
            InitializeComponent();    
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            (Application.Current as App).SettingWindow.GetStrWindowClose(ModelNameTextBox.Text);
            ModelNameTextBox.Text = "";
            Hide();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            ModelNameTextBox.Text = "";
            Hide();
        }

        private void ModelNameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter reuses the OK path; null sender and arguments are passed because
                // BtnOK_Click reads neither.
                BtnOK_Click(null, null);
            }
        }
    }
}
