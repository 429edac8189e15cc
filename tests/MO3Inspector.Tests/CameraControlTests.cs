/*
 * Tests CameraControl against the camera library: opening the device, setting feature registers,
 * grabbing, reading device information, the chipset and serial-echo inspections, turning a raw
 * frame buffer into an 8-bit grey bitmap, and finding bright defect pixels. Each test gets its own
 * copy of the shipped files from the WorkingFolder base class, so a test that rewrites the
 * threshold file affects only itself. Defect tests build their images in memory and need no
 * device.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Crevis.VirtualFG40Library;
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
        /// <summary>
        /// Opens a camera with a null owner, passing 3000 to CameraInit, and asserts it opened, so
        /// a failed open stops the test here and not at a later call.
        /// </summary>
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
            // Sets the frame to 64x48 with triggering off; the grab size and the trigger and
            // pixel-format properties below show that these writes reached the device.
            camera.SetUserReg(Const.USERFORMAT_INT, "Width", 64);
            camera.SetUserReg(Const.USERFORMAT_INT, "Height", 48);
            camera.SetUserReg(Const.USERFORMAT_ENUM, "TriggerSource", "Off");

            using (Bitmap frame = camera.GrabImage())
            {
                Assert.Equal(64, frame.Width);
                Assert.Equal(48, frame.Height);
            }
            // TriggerSource "Off" is expected to read back as TRG_MODE.NONE.
            Assert.Equal(TRG_MODE.NONE, camera.TriggerMode);
            Assert.Equal(PIXEL_FORMAT.MONO8, camera.McamPixelFormat);
            // A non-numeric value for an integer feature must throw; Assert.Throws wants exactly
            // Exception, so a subclass would fail the test.
            Assert.Throws<Exception>(() => camera.SetUserReg(Const.USERFORMAT_INT, "Width", "wide"));
        }

        [Fact]
        public void ModuleSerialNumberIsRead()
        {
            // The value read for id 10002 must start with "SN_", carry more than the prefix, and
            // hold no NUL character.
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
            // With the shipped threshold the echo passes. The file is then rewritten so its only
            // expected echo is HGFEDCBA, and the same open camera must now report FAIL, which
            // shows the threshold is read again on each call.
            Assert.Equal("OK", camera.InspSerialCommunication().Result);

            File.WriteAllText(FilePath.thresholdPath, "[Pass 기준]\nInspSerialCommunication=HGFEDCBA\n");
            Assert.Equal("FAIL", camera.InspSerialCommunication().Result);
        }

        [Fact]
        public void FrameStripsFromTheCameraMergeIntoOneGreyImage()
        {
            // Drives the frame-grabber library directly: init, device scan, open device 0 and set
            // FrameTriggerCount to 16 before acquisition starts.
            var vfg = new VirtualFG40Library();
            int hDevice = 0;
            vfg.InitSystem();
            vfg.UpdateDevice();
            vfg.OpenDevice(0, ref hDevice);
            vfg.SetIntReg(hDevice, "FrameTriggerCount", 16);
            byte[] frame = null;
            var received = new ManualResetEventSlim();
            VirtualFG40Library.CallbackFunc callback = (eventId, buffer, userData) =>
            {
                // The callback copies 512 * 4000 = 2,048,000 bytes from the delivered buffer and
                // then signals the waiting test.
                frame = new byte[512 * 4000];
                Marshal.Copy(buffer, frame, 0, frame.Length);
                received.Set();
                return 0;
            };
            vfg.SetCallbackFunction(hDevice, 0, callback, IntPtr.Zero);
            vfg.AcqStart(hDevice);
            // Waits at most 3000 ms for the first frame; a timeout fails the test before the
            // device is closed.
            Assert.True(received.Wait(3000));
            vfg.CloseDevice(hDevice);

            // The raw frame goes through JpegToBitmap and must come out as an 8bpp indexed
            // 512x4000 image.
            using (Bitmap image = new CameraControl(null).JpegToBitmap(frame))
            {
                Assert.Equal(PixelFormat.Format8bppIndexed, image.PixelFormat);
                Assert.Equal(512, image.Width);
                Assert.Equal(4000, image.Height);
                BitmapData data = image.LockBits(new Rectangle(0, 0, 512, 4000), ImageLockMode.ReadOnly, image.PixelFormat);
                // The copy is sized by Stride; for a 512-wide 8-bit image that is 512 bytes a row,
                // so every byte checked is a pixel and all must be 128.
                byte[] pixels = new byte[data.Stride * 4000];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                image.UnlockBits(data);
                Assert.All(pixels, p => Assert.Equal(128, p));
            }
        }

        [Fact]
        public void PlantedDefectPixelsAreFound()
        {
            var camera = new CameraControl(null);
            // A uniform grey 64x48 image must give no defects at all.
            Assert.Empty(camera.InspDefectAndClusterCenter(GreyBitmap(64, 48)));

            var defects = camera.InspDefectAndClusterCenter(GreyBitmap(64, 48, new Point(20, 10), new Point(40, 30)));
            Assert.Contains(defects, d => d.x == 20 && d.y == 10);
            Assert.Contains(defects, d => d.x == 40 && d.y == 30);
            // Exactly two results means each planted pixel is reported once and nothing else is.
            Assert.Equal(2, defects.Count);
        }

        [Fact]
        public void FirstUnskippedBorderPixelsAreChecked()
        {
            // On a 16x12 image, a left skip of 2 puts the first checked column at x = 2, so bright
            // pixels at (2, 0) and (2, 11) on the top and bottom rows must be found; a top skip of
            // 2 makes (0, 2) the first checked pixel of the left column.
            const int width = 16, height = 12;
            Assert.Contains(new SelriLio.DefectPoint(2, 0), MonoDefects(width, height, 0, 0, 2, new Point(2, 0)));
            Assert.Contains(new SelriLio.DefectPoint(2, height - 1), MonoDefects(width, height, 0, 0, 2, new Point(2, height - 1)));
            Assert.Contains(new SelriLio.DefectPoint(0, 2), MonoDefects(width, height, 2, 0, 0, new Point(0, 2)));
        }

        /// <summary>
        /// Builds a mono buffer whose stride equals its width, all 100 with one 250 pixel at Y *
        /// width + X, and runs the corner/side pass and the center pass with the given skips. The
        /// two result lists are joined, so a pixel hit by both passes appears twice; the caller
        /// only uses Contains.
        /// </summary>
        private static System.Collections.Generic.List<SelriLio.DefectPoint> MonoDefects(int width, int height, int skipTop, int skipBottom, int skipLeft, Point whitePixel)
        {
            byte[] pixels = new byte[width * height];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = 100;
            pixels[whitePixel.Y * width + whitePixel.X] = 250;
            var option = new ImageProcess.DEFECT_OPTION(skipTop, skipBottom, skipLeft, 0, -30.0, 30.0, 0.75, 1.25, ImageProcess.ColorOption.Mono);
            var points = ImageProcess.ImageProcess.CalcMonoCornerAndSideDefects(pixels, option, width, height, width, ImageProcess.BlackOrWhite.White);
            points.AddRange(ImageProcess.ImageProcess.CalcMonoCenterDefects(pixels, option, width, height, width, ImageProcess.BlackOrWhite.White));
            return points;
        }

        /// <summary>
        /// Builds an 8bpp indexed bitmap filled with index 100 and sets each given point to 250.
        /// Points are placed by Stride, not width, so rows padded by GDI+ still land right; for
        /// width 64 the stride is 64.
        /// </summary>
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
