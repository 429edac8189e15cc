/*
 * Code-behind of the setting screen: it keeps one SettingViewModel and forwards each click,
 * selection, drag and drop event to it. A number tells the three lists apart: 1 for the
 * selected-items list, -1 for the not-selected list and 0 for the model list, so one view model
 * method serves several lists. Add Model opens the shared AddModelWindow modally, while the public
 * LogInSuccess and GetStrWindowClose let other windows report a successful login or a new model
 * name.
 */
using MO3Inspector.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MO3Inspector
{
    /// <summary>
    /// SettingWindow.xaml 상호 작용 논리. The first screen: models, their inspection items, admin
    /// login and the start of the inspection.
    /// </summary>
    public partial class SettingWindow : Window
    {
        private SettingViewModel viewmodel;

        public SettingWindow()
        {
            InitializeComponent();
            viewmodel = new SettingViewModel();
            this.DataContext = viewmodel;
        }

        public void LogInSuccess()
        {
            viewmodel.LoginSuccess();
        }

        public void GetStrWindowClose(string text)
        {
            viewmodel.AddModel(text);
        }

        private void BtnAdmin_Click(object sender, RoutedEventArgs e)
        {
            // Passes the button's current caption rather than a flag.
            viewmodel.BtnAdmin_Click(BtnAdmin.Content.ToString());
        }

        private void BtnPCBWeek_Click(object sender, RoutedEventArgs e)
        {
            // A new window on each click rather than a shared one, and Show is modeless, so
            // several can be open at once.
            new PCBWeekWindow().Show();
        }

        private void BtnEnd_Click(object sender, RoutedEventArgs e)
        {
            // The name goes over exactly as typed in the InspectorName box, without trimming.
            viewmodel.ButtonEndClick(InspectorName.Text);
        }

        /// <summary>
        /// ShowDialog returns when the shared window is hidden; App cancels its close and hides it
        /// instead, so the same window and its state come back on the next click.
        /// </summary>
        private void BtnAddModel_Click(object sender, RoutedEventArgs e)
        {
            (Application.Current as App).AddModelWindow.ShowDialog();
        }

        private void BtnRemoveModel_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.RemoveModel();
        }

        private void BtnModelListSave_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.ModelListSave();
        }

        private void BtnModelListAllSave_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.ModelListAllSave();
        }

        private void BtnSearchModel_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.SearchModel();
        }

        private void BtnToSelected_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same 1 and -1 codes as the list handlers below.
            viewmodel.BtnToClick(1);
        }

        private void BtnToNotSelected_Click(object sender, RoutedEventArgs e)
        {
            viewmodel.BtnToClick(-1);
        }

        private void ModelListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            viewmodel.ModelListChange(ModelListView.SelectedIndex);
        }

        private void SelectedListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            viewmodel.SelectionChanged(1, SelectedListView.SelectedItems);
            viewmodel.UpdateListViewHeader(1, SelectedListView.SelectedItems);
        }

        private void NotSelectedListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            viewmodel.SelectionChanged(-1, NotSelectedListView.SelectedItems);
            viewmodel.UpdateListViewHeader(-1, NotSelectedListView.SelectedItems);
        }

        private void ModelListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Preview events tunnel, so the view model sees the press before the ListView handles
            // it and changes its selection.
            viewmodel.List_MouseLieftBtnDown(ModelListView, e);
        }

        private void SelectedListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            viewmodel.List_MouseLieftBtnDown(SelectedListView, e);
        }

        private void NotSelectedListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            viewmodel.List_MouseLieftBtnDown(NotSelectedListView, e);
        }

        /// <summary>
        /// One handler for all three lists; the sender tells which one is being dragged from.
        /// </summary>
        private void List_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            viewmodel.List_PreviewMouseMove(sender, e);
        }

        private void ModelListView_Drop(object sender, DragEventArgs e)
        {
            // Drops on the model list go to Observable_Drop with code 0, while drops on the item
            // lists go to List_Drop.
            viewmodel.Observable_Drop(sender, e, 0);
        }

        private void SelectedListView_Drop(object sender, DragEventArgs e)
        {
            viewmodel.List_Drop(sender, e, 1);
        }

        private void NotSelectedListView_Drop(object sender, DragEventArgs e)
        {
            viewmodel.List_Drop(sender, e, -1);
        }
    }
}
