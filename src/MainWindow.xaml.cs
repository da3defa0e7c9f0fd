/*
 * Fills twenty Foo items with the window as data context, then on load renders the data grid into
 * page images placed in three content hosts; a row-header handler swaps each header for wrapping
 * text.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using C1.WPF.DataGrid;
using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;

namespace ComponentOneDataGridPrintFailureDemo
{
    public partial class MainWindow
    {
        public List<Foo> Items { get; set; } = new List<Foo>();

        public MainWindow()
        {
            // Items is a plain List, so it is filled before binding sees it.
            for (int i = 0; i < 20; i++)
            {
                Items.Add(new Foo(i));
            }

            DataContext = this;

            Loaded += OnLoaded;

            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            int pageCount;
            // Pages are sized to the first host's rendered size with no margin and no page limit.
            var pageImages = DataGrid.GetPageImages(ScaleMode.ActualSize, PrintContent1.RenderSize, new Thickness(0), int.MaxValue, false, out pageCount);

            PrintContent1.Child = pageImages[0];
            PrintContent2.Child = pageImages[1];
            PrintContent3.Child = pageImages[2];
        }

        private void DataGrid_OnLoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            DataGridRowHeaderPresenter rowHead = e.Row.HeaderPresenter;

            // Each loaded row gets its own new TextBlock as header content.
            TextBlock tb = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Text = "Demo Header"
            };
            rowHead.Content = tb;
        }
    }
}
