/*
 * Binds the window to a new MinMaxSettingWindowViewModel constructed with a reference to this
 * window.
 */
using MO3Inspector.ViewModel;
using System.Windows;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for MinMaxSettingWindow.xaml
    /// </summary>
    public partial class MinMaxSettingWindow : Window
    {
        public MinMaxSettingWindow()
        {
            InitializeComponent();
            this.DataContext = new MinMaxSettingWindowViewModel(this);
        }
    }
}
