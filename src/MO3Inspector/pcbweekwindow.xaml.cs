/*
 * Binds the window to a new PCBWeekViewModel constructed with a reference to this window.
 */
using System.Windows;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for PCBWeekWindow.xaml
    /// </summary>
    public partial class PCBWeekWindow : Window
    {
        public PCBWeekWindow()
        {
            InitializeComponent();
            this.DataContext = new PCBWeekViewModel(this);
        }
    }
}
