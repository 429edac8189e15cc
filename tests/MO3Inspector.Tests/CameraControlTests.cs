using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Inspector.Controler;
using Inspector.Module;
using Xunit;

namespace MO3Inspector.Tests
{
    /// <summary>
    /// CameraControl on the camera SDK and UART stand-ins (stubs/).
    /// </summary>
    public class CameraControlTests : WorkingFolder
    {
        private static CameraControl OpenCamera()
        {
            var camera = new CameraControl(null);
            camera.CameraInit(3000);
            Assert.True(camera.isCameraInit);
            return camera;
        }

        [Fact]
        public void OpenedCameraTakesFeatureValues()
        {
            var camera = OpenCamera();
            camera.SetUserReg(Const.USERFORMAT_INT, "Width", 64);
            camera.SetUserReg(Const.USERFORMAT_INT, "Height", 48);
            camera.SetUserReg(Const.USERFORMAT_ENUM, "TriggerSource", "Off");

            using (Bitmap frame = camera.GrabImage())
            {
                Assert.Equal(64, frame.Width);
                Assert.Equal(48, frame.Height);
            }
            Assert.Equal(TRG_MODE.NONE, camera.TriggerMode);
            Assert.Equal(PIXEL_FORMAT.MONO8, camera.McamPixelFormat);
            Assert.Throws<Exception>(() => camera.SetUserReg(Const.USERFORMAT_INT, "Width", "wide"));
        }

        [Fact]
        public void ModuleSerialNumberIsRead()
        {
            string serial = OpenCamera().GetDeviceInfo(10002);
            Assert.StartsWith("SN_", serial);
            Assert.True(serial.Length > 3);
            Assert.DoesNotContain("\0", serial);
        }

        [Fact]
        public void MFiChipsetIsRecognised()
        {
            Assert.Equal("OK", OpenCamera().InspMFIChipset().Result);
        }

        [Fact]
        public void SerialEchoIsComparedWithTheThreshold()
        {
            var camera = OpenCamera();
            Assert.Equal("OK", camera.InspSerialCommunication().Result);

            File.WriteAllText(FilePath.thresholdPath, "[Pass 기준]\nInspSerialCommunication=HGFEDCBA\n");
            Assert.Equal("FAIL", camera.InspSerialCommunication().Result);
        }

        [Fact]
        public void PlantedDefectPixelsAreFound()
        {
            var camera = new CameraControl(null);
            Assert.Empty(camera.InspDefectAndClusterCenter(GreyBitmap(64, 48)));

            var defects = camera.InspDefectAndClusterCenter(GreyBitmap(64, 48, new Point(20, 10), new Point(40, 30)));
            Assert.Contains(defects, d => d.x == 20 && d.y == 10);
            Assert.Contains(defects, d => d.x == 40 && d.y == 30);
            Assert.Equal(2, defects.Count);
        }

        private static Bitmap GreyBitmap(int width, int height, params Point[] whitePixels)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            byte[] pixels = new byte[data.Stride * height];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = 100;
            foreach (Point p in whitePixels)
                pixels[p.Y * data.Stride + p.X] = 250;
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
