/*
 * Shows a report grid whose columns are generated from a DataView. The ReportViewModel receives
 * this window and the main view model and serves as the DataContext. As each column is generated,
 * the handler finds the DataTable column whose name matches the generated header and replaces that
 * header with the column's Caption. Some captions are turned into checkbox headers bound to view
 * model flags, so a header click sets a report option or select-all state. Editable boolean
 * columns are then swapped for template columns holding a centred CheckBox.
 */
using MO3Inspector.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OfficeOpenXml;
using Application = System.Windows.Application;
using System.Data;
using System.Windows.Data;

namespace MO3Inspector
{
    /// <summary>
    /// Interaction logic for ReportWindow.xaml
    /// </summary>
    public partial class ReportWindow : Window
    {
        public ReportViewModel viewmodel;
        public ReportWindow(MainViewModel mainViewModel)
        {
            InitializeComponent();
            viewmodel = new ReportViewModel(this);
            viewmodel.mainViewModel = mainViewModel;
            this.DataContext = viewmodel;
        }

        /// <summary>
        /// The grid's ItemsSource must be a DataView; otherwise the as cast yields null and reading
        /// Table throws.
        /// </summary>
        private void DataGrid_AutoGeneratingColumn(object sender, System.Windows.Controls.DataGridAutoGeneratingColumnEventArgs e)
        {

            foreach (var item in (((DataGrid)sender).ItemsSource as DataView).Table.Columns)
            {
                DataColumn col = item as DataColumn;
                if (col.ColumnName.Equals(e.Column.Header.ToString()))
                {
                    e.Column.Header = col.Caption;
                    // These comparisons use the Caption just assigned, not the column name.
                    if ((string)e.Column.Header == "선택")
                    {
                        var headerCheckBox = new CheckBox { Content = "모두" };
                        // The binding needs an explicit Source because a header does not share the
                        // row data's context. CheckBox.IsChecked binds two-way by default, so
                        // toggling the header writes IsAllCheckBoxChecked.
                        headerCheckBox.SetBinding(CheckBox.IsCheckedProperty,
                            new Binding("IsAllCheckBoxChecked") { Source = viewmodel });
                        e.Column.Header = headerCheckBox;

                    }
                    else if ((string)e.Column.Header == "Main")
                    {
                        // The Main, Sensor1 and Sensor2 headers follow the same pattern, each
                        // bound to its own IsReportWrite flag on the view model.
                        var headerCheckBox = new CheckBox { Content = "Main" };
                        headerCheckBox.SetBinding(CheckBox.IsCheckedProperty,
                            new Binding("IsReportWriteMain") { Source = viewmodel });
                        e.Column.Header = headerCheckBox;

                    }
                    else if ((string)e.Column.Header == "Sensor1")
                    {
                        var headerCheckBox = new CheckBox { Content = "Sensor1" };
                        headerCheckBox.SetBinding(CheckBox.IsCheckedProperty,
                            new Binding("IsReportWriteSensor1") { Source = viewmodel });
                        e.Column.Header = headerCheckBox;

                    }
                    else if ((string)e.Column.Header == "Sensor2")
                    {
                        var headerCheckBox = new CheckBox { Content = "Sensor2" };
                        headerCheckBox.SetBinding(CheckBox.IsCheckedProperty,
                            new Binding("IsReportWriteSensor2") { Source = viewmodel });
                        e.Column.Header = headerCheckBox;

                    }
                    else if ((string)e.Column.Header == "sReserved6")
                    {
                        // One header holds two checkboxes side by side, R and L, bound to separate
                        // flags; the right margin on R keeps them apart.
                        StackPanel sp = new StackPanel();
                        sp.Orientation = Orientation.Horizontal;
                        var headerCheckBox = new CheckBox { Content = "R" };
                        headerCheckBox.SetBinding(CheckBox.IsCheckedProperty,
                            new Binding("IsReportWriteFPCBR") { Source = viewmodel });
                        headerCheckBox.Margin = new Thickness(0, 0, 10, 0);
                        sp.Children.Add(headerCheckBox);
                        var headerCheckBox2 = new CheckBox { Content = "L" };
                        headerCheckBox2.SetBinding(CheckBox.IsCheckedProperty,
                            new Binding("IsReportWriteFPCBL") { Source = viewmodel });
                        sp.Children.Add(headerCheckBox2);

                        e.Column.Header = sp;

                    }
                }

                // This check sits inside the loop, so it runs once per table column. After the
                // first replacement, e.Column is a DataGridTemplateColumn, so later passes skip
                // it.
                if (e.Column is DataGridCheckBoxColumn && !e.Column.IsReadOnly)
                {
                    // A template CheckBox bound with PropertyChanged writes each click to the row
                    // at once, rather than waiting for a cell edit to commit.
                    var factory = new FrameworkElementFactory(typeof(CheckBox));
                    factory.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
                    factory.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
                    factory.SetBinding(CheckBox.IsCheckedProperty, new Binding(e.PropertyName)
                    {
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                    });
                    // The header, including any CheckBox header set above, and SortMemberPath
                    // carry over, so the replaced column keeps its label and still sorts.
                    e.Column = new DataGridTemplateColumn()
                    {
                        Header = e.Column.Header,
                        CellTemplate = new DataTemplate() { VisualTree = factory },
                        SortMemberPath = e.Column.SortMemberPath,
                    };
                }
            }
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyboardDevice.IsKeyDown(Key.LeftCtrl) || e.KeyboardDevice.IsKeyDown(Key.RightCtrl))
            {
                switch (e.Key)
                {
                }
            }
        }
    }
}
