/*
 * ContentControl whose ContentScale dependency property drives a ScaleTransform on the layout, so
 * the scaled content also takes up scaled space.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZoomPanCon
{
    /// <summary>
    /// Shows its content scaled by ContentScale (1 = actual size).
    /// </summary>
    public class ZoomAndPanControl : ContentControl
    {
        public static readonly DependencyProperty ContentScaleProperty =
            DependencyProperty.Register("ContentScale", typeof(double), typeof(ZoomAndPanControl),
                new FrameworkPropertyMetadata(1.0, (d, e) => ((ZoomAndPanControl)d).LayoutTransform = new ScaleTransform((double)e.NewValue, (double)e.NewValue)));

        public double ContentScale
        {
            get { return (double)GetValue(ContentScaleProperty); }
            set { SetValue(ContentScaleProperty, value); }
        }
    }
}
