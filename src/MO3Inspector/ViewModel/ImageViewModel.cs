/*
 * Turns camera frames into WPF images on the display canvas of the window passed to the
 * constructor. It also switches that canvas between a locked half-scale view and an interactive
 * 0.9-scale view. The constructor subscribes to static events on CameraControl and MainViewModel,
 * so these handlers run for this instance whenever those events fire.
 */
using SelriLio;
using Inspector.Controler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace MO3Inspector.ViewModel
{
    public class ImageViewModel : INotifyPropertyChanged
    {
        private BitmapImage imgDialog;
        public BitmapImage ImgDialog { get => imgDialog; set { if (object.Equals(imgDialog, value)) return; imgDialog = value; RaisePropertyChanged(nameof(ImgDialog)); } }

        /// <summary>
        /// The window whose cvsDisplay both handlers change; it is this class's only link to the
        /// UI.
        /// </summary>
        private ImageWindow parent;

        public event PropertyChangedEventHandler PropertyChanged;

        public ImageViewModel(ImageWindow Parent)
        {
            CameraControl.ImageDisplayEvent += CamCtrl_ImageDisplayEvent;
            MainViewModel.IsForDALMEVIAEvent += ViewCtrl_IsForDALMEVIAEvent;

            this.parent = Parent;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// True sets the scale to 0.5 and disables the canvas; false sets it to 0.9 and enables it
        /// again. Any exception is shown in a message box and not passed on.
        /// </summary>
        private void ViewCtrl_IsForDALMEVIAEvent(bool value)
        {
            try
            {
                if (value)
                {
                    parent.cvsDisplay.zoomAndPanControl.ContentScale = 0.5;
                    parent.cvsDisplay.IsEnabled = false;
                }
                else
                {
                    parent.cvsDisplay.zoomAndPanControl.ContentScale = 0.9;
                    parent.cvsDisplay.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void CamCtrl_ImageDisplayEvent(Queue<Bitmap> BitmapQueue)
        {
            try
            {
                // BeginInvoke returns at once, so the catch below only sees failures in scheduling
                // the work. The queue is drained later on the UI thread, and each frame in turn
                // replaces DisplayImage, leaving the last one shown.
                parent.Dispatcher.BeginInvoke((Delegate)new Action(() =>
                {
                    while (BitmapQueue.Count != 0)
                    {
                        var bm = BitmapQueue.Dequeue();

                        MemoryStream ms = new MemoryStream();

                        bm.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        bm.Dispose();

                        // Save leaves the stream positioned at its end; rewinding lets BitmapImage
                        // decode from the first byte.
                        ms.Seek(0, SeekOrigin.Begin);
                        BitmapImage bi = new BitmapImage();
                        bi.BeginInit();
                        bi.StreamSource = ms;
                        bi.EndInit();

                        bi.Freeze(); // avoid cross thread operations
                        parent.cvsDisplay.DisplayImage = bi;
                    }
                }));
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
