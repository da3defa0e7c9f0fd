// Stand-in for the vendor's C1.WPF.DataGrid library, which no package registry here serves: only the
// members that the program calls, on top of WPF's own DataGrid. Replace it with the real library's reference.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF.DataGrid")]

namespace C1.WPF.DataGrid
{
    public enum ScaleMode
    {
        ActualSize
    }

    /// <summary>
    /// Content of one row's header.
    /// </summary>
    public class DataGridRowHeaderPresenter : ContentControl
    {
    }

    public class DataGridRow
    {
        public DataGridRowHeaderPresenter HeaderPresenter { get; set; }
    }

    public class DataGridRowEventArgs : EventArgs
    {
        public DataGridRow Row { get; set; }
    }

    /// <summary>
    /// WPF's DataGrid with fixed 20-px row headers, each a presenter handed to LoadedRowHeaderPresenter.
    /// </summary>
    public class C1DataGrid : System.Windows.Controls.DataGrid
    {
        public event EventHandler<DataGridRowEventArgs> LoadedRowHeaderPresenter;

        public C1DataGrid()
        {
            RowHeaderWidth = 20;
            LoadingRow += (sender, e) =>
            {
                // Its width bounds the header's content, which WPF lays out in a horizontal StackPanel.
                var presenter = new DataGridRowHeaderPresenter { Width = RowHeaderWidth };
                e.Row.Header = presenter;
                LoadedRowHeaderPresenter?.Invoke(this, new DataGridRowEventArgs { Row = new DataGridRow { HeaderPresenter = presenter } });
            };
        }

        /// <summary>
        /// Renders the whole grid, every row, at actual size (96 dpi) and cuts it into pages of pageSize
        /// less margin, down the grid and then across it; scaleMode and showPageInfo are taken as given.
        /// </summary>
        public List<FrameworkElement> GetPageImages(ScaleMode scaleMode, Size pageSize, Thickness margin, int maxPages, bool showPageInfo, out int verticalPageCount)
        {
            Rect slot = LayoutInformation.GetLayoutSlot(this);
            Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            Arrange(new Rect(DesiredSize));
            var picture = new RenderTargetBitmap((int)Math.Ceiling(DesiredSize.Width), (int)Math.Ceiling(DesiredSize.Height), 96, 96, PixelFormats.Pbgra32);
            picture.Render(this);
            Measure(slot.Size);
            Arrange(slot);

            int width = (int)(pageSize.Width - margin.Left - margin.Right);
            int height = (int)(pageSize.Height - margin.Top - margin.Bottom);
            verticalPageCount = (picture.PixelHeight + height - 1) / height;
            var pages = new List<FrameworkElement>();
            for (int x = 0; x < picture.PixelWidth; x += width)
            {
                for (int y = 0; y < picture.PixelHeight && pages.Count < maxPages; y += height)
                {
                    var part = new Int32Rect(x, y, Math.Min(width, picture.PixelWidth - x), Math.Min(height, picture.PixelHeight - y));
                    pages.Add(new Image { Source = new CroppedBitmap(picture, part), Stretch = Stretch.None, Margin = margin });
                }
            }
            return pages;
        }
    }
}
