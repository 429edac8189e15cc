/*
 * UserControl that shows a bitmap inside a ZoomAndPanControl; setting DisplayImage swaps only the
 * picture and leaves the current zoom unchanged.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ZoomPanCon;

namespace SelriLio
{
    /// <summary>
    /// Camera image display: the image in a ZoomAndPanControl.
    /// </summary>
    public class CvsDisplay : UserControl
    {
        /// <summary>
        /// Public, so callers can set ContentScale on it directly.
        /// </summary>
        public ZoomAndPanControl zoomAndPanControl;
        private readonly Image image = new Image();

        public CvsDisplay()
        {
            zoomAndPanControl = new ZoomAndPanControl { Content = image };
            Content = zoomAndPanControl;
        }

        public BitmapSource DisplayImage
        {
            // Returns null when nothing is set or the source is not a BitmapSource.
            get { return image.Source as BitmapSource; }
            set { image.Source = value; }
        }
    }
}
