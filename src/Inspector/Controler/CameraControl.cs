/*
 * Drives one camera through a VirtualFG40Library handle and runs a set of pass/fail inspections on
 * it. While acquisition runs, CamCallback receives each buffer, cuts out the JPEG frames, stacks
 * them vertically into one 8-bit grayscale image and stores it in _bitmap under _lockObj, then
 * signals _frameReadyEvent. GrabBitmap waits on that event and returns a clone of _bitmap, and a
 * 33 ms timer clones the same frame into a display queue. The image checks crop the left half
 * (Sensor1) or right half (Sensor2) of a grab, sometimes in horizontal bands, and measure
 * averages, difference counts or neighbour-based defects. Each result is compared with limits read
 * fresh from the threshold INI file and returned as an InspResult marked "OK" or "FAIL". The
 * device must be opened (CameraInit), the callback registered (SetCamCallback) and acquisition
 * running before any grab can return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Interop;
using System.Windows;
using Color = System.Drawing.Color;
using System.Runtime.InteropServices;
using System.IO;
using Inspector.Module;
using System.Timers;
using MO3Inspector.ViewModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Diagnostics;
using SelriLio;

namespace Inspector.Controler
{
    /// <summary>
    /// Owns the camera handle, the latest decoded frame and the inspection routines. It reaches
    /// back into the parent view model, which is cast to MainViewModel at each use, for text
    /// commands (m_Cam), the jig and acquisition control.
    /// </summary>
    public class CameraControl : IDisposable
    {
        /// <summary>
        /// Filled by GetAvailableCameraNum in OpenDevice. Zero there stops initialisation with an
        /// exception.
        /// </summary>
        private uint camNum;
        /// <summary>
        /// Native library wrapper. CameraInit replaces it with a fresh instance after each failed
        /// open attempt, so code must not cache the reference elsewhere.
        /// </summary>
        private Crevis.VirtualFG40Library.VirtualFG40Library vfg;
        private int width;
        private int height;
        private System.Drawing.Bitmap m_bmp;
        /// <summary>
        /// Timer_Elapsed appends a clone of the latest frame every tick. The queue is handed as a
        /// whole to ImageDisplayEvent subscribers, who decide when to take frames out.
        /// </summary>
        public Queue<System.Drawing.Bitmap> m_QueueDisp;
        /// <summary>
        /// Several inspections and SetCamDefault clear this queue before returning a result, so its
        /// contents never survive from one inspection step to the next.
        /// </summary>
        public Queue<System.Drawing.Bitmap> m_QueueInsp;
        /// <summary>
        /// Static, so it is shared by every CameraControl instance. ImageDisp invokes it directly,
        /// so a subscriber must be attached before acquisition starts the timer; an event with no
        /// subscribers is null and invoking it throws.
        /// </summary>
        public static event ImageDisplay ImageDisplayEvent;
        public static event Trigger TriggerEvent;
        /// <summary>
        /// Reads the "PixelFormat" enum register in two calls: the first passes a null buffer so
        /// the library writes the needed length into size, and the second fills a buffer of that
        /// length. The text is then matched by substring: "Mono8" gives MONO8, "Mono10" gives
        /// MONO10, and anything else falls through to BAYER_RG8.
        /// </summary>
        public PIXEL_FORMAT McamPixelFormat
        {
            get
            {
                uint size = 256;
                byte[] result = new byte[size];
                // hDevice stays -1 until OpenDevice succeeds, so reading this property before the
                // camera is opened throws.
                if (hDevice == -1)
                {
                    throw new Exception();
                }
                status = vfg.GetEnumReg(hDevice, "PixelFormat", null, ref size);
                if (status != 0)
                {
                    throw new Exception("Read Register failed : " + status);
                }
                result = new byte[size];
                vfg.GetEnumReg(hDevice, "PixelFormat", result, ref size);
                string temp = Encoding.Default.GetString(result);
                if (temp.Contains("Mono8"))
                {
                    return PIXEL_FORMAT.MONO8;
                }
                else if (temp.Contains("Mono10"))
                {
                    return PIXEL_FORMAT.MONO10;
                }
                else
                {
                    return PIXEL_FORMAT.BAYER_RG8;
                }
            }
        }
        /// <summary>
        /// Uses the same two-call enum read on "TriggerSource". A value containing "Software" maps
        /// to SW and one containing "Off" maps to NONE. Every other source name, including any
        /// hardware line, maps to HW.
        /// </summary>
        public TRG_MODE TriggerMode
        {
            get
            {
                uint size = 256;
                byte[] result = new byte[size];
                if (hDevice == -1)
                {
                    throw new Exception();
                }
                status = vfg.GetEnumReg(hDevice, "TriggerSource", null, ref size);
                if (status != 0)
                {
                    throw new Exception("Get TriggerMode failed : " + status);
                }
                result = new byte[size];
                vfg.GetEnumReg(hDevice, "TriggerSource", result, ref size);

                string temp = Encoding.Default.GetString(result);
                if (temp.Contains("Software"))
                    return TRG_MODE.SW;
                else if (temp.Contains("Off"))
                    return TRG_MODE.NONE;

                return TRG_MODE.HW;
            }
        }
        /// <summary>
        /// Last status code from the native library. Many methods overwrite it, and the exception
        /// messages quote it, so after a failure it holds the code of the call that failed.
        /// </summary>
        private int status = -1;
        /// <summary>
        /// Auto-reset, so each Set from CamCallback releases exactly one WaitOne in GrabBitmap.
        /// Sets that arrive while nobody waits collapse into a single pending signal.
        /// </summary>
        private AutoResetEvent _frameReadyEvent = new AutoResetEvent(false);
        /// <summary>
        /// Guards _bitmap, which is swapped on the driver's callback thread and read on the timer
        /// thread and by GrabBitmap.
        /// </summary>
        private object _lockObj = new object();
        private byte[] m_pImg;
        /// <summary>
        /// Latest merged frame, owned by this class. CamCallback disposes the old frame before
        /// storing a new clone, so readers must clone it inside the lock and never keep the
        /// reference itself.
        /// </summary>
        private System.Drawing.Bitmap _bitmap;
        /// <summary>
        /// Both counts are overwritten by every JpegToBitmap call. InspFrameMergeTRIG therefore
        /// judges only the most recent buffer.
        /// </summary>
        private int _soiCount = 0;
        private int _eoiCount = 0;
        /// <summary>
        /// Created in the constructor. It is started by AcqStart and stopped by AcqStop, so display
        /// frames flow only while acquisition is marked as running.
        /// </summary>
        private System.Timers.Timer _timer;
        //Main Parent : MainViewModel 
        private object Parent;
        /// <summary>
        /// -1 means no device is open. OpenDevice writes the real handle here, and every register
        /// call passes it.
        /// </summary>
        public int hDevice = -1;
        /// <summary>
        /// Shared in/out length for the two-call string, enum and device-info reads. Each first
        /// call rewrites it with the length the next read needs.
        /// </summary>
        private uint size = 256;
        /// <summary>
        /// Keeps the callback delegate passed to the native library reachable so the garbage
        /// collector cannot reclaim it while the driver may still call it. IsAllocated doubles as
        /// the "callback already registered" flag in SetCamCallback.
        /// </summary>
        private GCHandle gch;
        /// <summary>
        /// Tracks whether this class started acquisition. AcqStart and AcqStop use it to make
        /// repeated calls do nothing, and the timer follows it.
        /// </summary>
        private bool isAcqStart = false;
        public bool isCameraInit = false;
        /// <summary>
        /// Relative tolerance for the neighbour-mean defect scans: a pixel counts as a defect when
        /// it lies more than 30% above or below the mean of its block. SearchCluster5x5 also uses
        /// it when the INI has no gain entry.
        /// </summary>
        private const double DEFECTTHRESHOLD = 0.3;
        private IntPtr m_dataPtr = IntPtr.Zero;
        private int m_Sensor1Min = 0;
        private int m_Sensor2Min = 0;
        /// <summary>
        /// Both lock objects are static but are replaced with new objects in every constructor
        /// call, so a lock is only shared by code that runs after the same construction.
        /// </summary>
        public static object m_CamCallbacklock;
        public static object m_lockObjHVFlip;
        private AutoResetEvent GrabTaskStop;
        /// <summary>
        /// Only builds objects; no device call is made here. The display timer gets its 33 ms
        /// period (about 30 ticks per second) but does not start until AcqStart.
        /// </summary>
        public CameraControl(object parent)
        {
            _timer = new System.Timers.Timer();
            _timer.Interval = 33;
            _timer.Elapsed += Timer_Elapsed;
            Parent = parent;
            vfg = new Crevis.VirtualFG40Library.VirtualFG40Library();
            m_CamCallbacklock = new object();
            m_lockObjHVFlip = new object();
            GrabTaskStop = new AutoResetEvent(false);
            m_dataPtr = IntPtr.Zero;

            m_QueueDisp = new Queue<Bitmap>();
            m_QueueInsp = new Queue<Bitmap>();
        }

        /// <summary>
        /// Runs on the finalizer thread and goes through the full close path, so the device is
        /// released even when the owner never calls CloseCameraAndFreeLibrary.
        /// </summary>
        ~CameraControl()
        {
            CloseCameraAndFreeLibrary();
        }

        public void Dispose()
        {

        }

        /// <summary>
        /// Runs on a thread-pool thread every 33 ms while acquisition is on. It clones the current
        /// frame under the lock, because CamCallback may dispose the original at any moment, then
        /// passes the whole queue to the display event.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (_lockObj)
                {
                    // Before the first frame has been decoded _bitmap is null and no frame is
                    // queued, but the event is still raised with the unchanged queue.
                    if (_bitmap != null)
                        m_QueueDisp.Enqueue((Bitmap)_bitmap.Clone());
                }
                ImageDisp(m_QueueDisp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Finds defect points in one mono bitmap by running the ImageProcess library twice with
        /// the same options: once for corners and sides, once for the centre area, both for the
        /// white case. The two lists are concatenated without merging duplicates.
        /// </summary>
        public List<DefectPoint> InspDefectAndClusterCenter(Bitmap bitmap)
        {
            try
            {
                int Width = bitmap.Width;
                int Height = bitmap.Height;
                int BitsPerPixel = CalcBitsPerPixel(bitmap);

                // Row length rounded up to a multiple of 4 bytes, as GDI+ stores rows. For an 8bpp
                // image CalcBitsPerPixel returns 1, so width 641 gives 4 * ((641 + 3) / 4) = 644
                // bytes per row, and width 640 stays 640.
                int stride = (int)(4 * ((Width * BitsPerPixel + 3) / 4));

                byte[] bytes = GetData(bitmap);

                ImageProcess.DEFECT_OPTION option = new ImageProcess.DEFECT_OPTION(
                0, 0, 0, 0,
                -30.0,
                30.0,
                 0.75,
                 1.25,
                 ImageProcess.ColorOption.Mono
                 );


                List<DefectPoint> points = new List<DefectPoint>();

                points.AddRange(
                    ImageProcess.ImageProcess.CalcMonoCornerAndSideDefects(bytes, option, Width, Height, stride,
                    ImageProcess.BlackOrWhite.White));

                points.AddRange(
                    ImageProcess.ImageProcess.CalcMonoCenterDefects(
                       bytes, option, Width, Height, stride,
                    ImageProcess.BlackOrWhite.White));

                return points;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Checks the brightness of the left half (Sensor1) using only the central 100x100 block of
        /// that half. That block's mean must lie in the inclusive range InspBrightMin to
        /// InspBrightMax from the INI file.
        /// </summary>
        public InspResult InspBrightSensor1()
        {
            try
            {
                Bitmap bitmap = GrabBitmap();
                // The side-by-side frame holds Sensor1 on the left and Sensor2 on the right. With
                // an odd width the right half loses nothing from the left crop, and integer
                // division drops the last column from both.
                Bitmap leftHalf = ROI(bitmap, 0, 0, bitmap.Width / 2, bitmap.Height);
                Bitmap b100x100 = Get100x100(leftHalf);
                // CalcAverage returns the mean of the row means, so the value is in 0..255 for
                // 8-bit data.
                int average = CalcAverage(b100x100);
                int min = GetMinMaxInt32("Pass 기준", "InspBrightMin");
                int max = GetMinMaxInt32("Pass 기준", "InspBrightMax");
                // Both limits are inclusive. A missing key reads as 0 for both, which passes only
                // a block with average 0.
                if (average >= min && average <= max)
                    return new InspResult("Bright", "Sensor1", $"Min : {min} Max : {max}", average.ToString(), "OK");
                else
                    return new InspResult("Bright", "Sensor1", $"Min : {min} Max : {max}", average.ToString(), "FAIL");
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Same as InspBrightSensor1 but on the right half. The limits are read through its own
        /// IniFile load instead of GetMinMaxInt32; the section and keys are the same.
        /// </summary>
        public InspResult InspBrightSensor2()
        {
            try
            {
                Bitmap bitmap = GrabBitmap();
                Bitmap rightHalf = ROI(bitmap, bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height);
                Bitmap b100x100 = Get100x100(rightHalf);
                int average = CalcAverage(b100x100);



                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                int min = ini["Pass 기준"]["InspBrightMin"].ToInt(0);
                int max = ini["Pass 기준"]["InspBrightMax"].ToInt(0);
                if (average >= min && average <= max)
                    return new InspResult("Bright", "Sensor2", $"Min : {min} Max : {max}", average.ToString(), "OK");
                else
                    return new InspResult("Bright", "Sensor2", $"Min : {min} Max : {max}", average.ToString(), "FAIL");
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Steps the exposure through three settings with text commands, grabs after each and
        /// checks the left-half mean against a separate range per setting. All three steps always
        /// run, so the result string lists three averages even when the first already fails.
        /// </summary>
        public InspResult InspExposureSensor1()
        {
            try
            {
                bool isPass = true;
                List<int> average = new List<int>();
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                List<int> minList = new List<int>();
                List<int> maxList = new List<int>();
                int min1000 = ini["Pass 기준"]["InspExposure1000Min"].ToInt(0);
                int min1500 = ini["Pass 기준"]["InspExposure1500Min"].ToInt(0);
                int min2000 = ini["Pass 기준"]["InspExposure2000Min"].ToInt(0);
                minList.Add(min1000);
                minList.Add(min1500);
                minList.Add(min2000);
                int max1000 = ini["Pass 기준"]["InspExposure1000Max"].ToInt(0);
                int max1500 = ini["Pass 기준"]["InspExposure1500Max"].ToInt(0);
                int max2000 = ini["Pass 기준"]["InspExposure2000Max"].ToInt(0);
                maxList.Add(max1000);
                maxList.Add(max1500);
                maxList.Add(max2000);


                // The exposure value is 1000 + i * 500, so i = 0, 1, 2 sends 1000, 1500 and 2000,
                // matching the order of the min and max lists.
                for (int i = 0; i < minList.Count; i++)
                {
                    (Parent as MainViewModel).m_Cam.SetCmd("WSHTSET", 1000 + i * 500);
                    // Gives the camera time to apply the new exposure. GrabBitmap then also waits
                    // for a run of new frames, so the measured image comes from after the change.
                    System.Threading.Thread.Sleep(200);
                    Bitmap bitmap = GrabBitmap();
                    Bitmap leftHalf = ROI(bitmap, 0, 0, bitmap.Width / 2, bitmap.Height);
                    // Here the whole left half is averaged, not the 100x100 centre used by the
                    // brightness check.
                    average.Add(CalcAverage(leftHalf));
                    // Limits are inclusive. A failure only clears isPass and the loop continues,
                    // so every step is measured.
                    if (average[i] < minList[i] || average[i] > maxList[i])
                    {
                        isPass = false;
                    }
                }

                // Builds the limit text in the order 1000, 1500, 2000, matching the indexes of the
                // loop above.
                StringBuilder minString = new StringBuilder();
                minString.Append("  Exposure1000 Min:");
                minString.Append(minList[0]);
                minString.Append(" Max:");
                minString.Append(maxList[0]);
                minString.Append("   Exposure1500 Min:");
                minString.Append(minList[1]);
                minString.Append(" Max:");
                minString.Append(maxList[1]);
                minString.Append("   Exposure2000 Min:");
                minString.Append(minList[2]);
                minString.Append(" Max:");
                minString.Append(maxList[2]);
                StringBuilder resultString = new StringBuilder();
                resultString.Append(average[0].ToString());
                resultString.Append(", ");
                resultString.Append(average[1].ToString());
                resultString.Append(", ");
                resultString.Append(average[2].ToString());

                if (isPass)
                {
                    return new InspResult("ExposureTime", "Sensor1", minString.ToString(), resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("ExposureTime", "Sensor1", minString.ToString(), resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Same three-step exposure check as InspExposureSensor1 with the same INI limits, but it
        /// measures the right half of each grab.
        /// </summary>
        public InspResult InspExposureSensor2()
        {
            try
            {
                bool isPass = true;
                List<int> average = new List<int>();
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                List<int> minList = new List<int>();
                List<int> maxList = new List<int>();
                int min1000 = ini["Pass 기준"]["InspExposure1000Min"].ToInt(0);
                int min1500 = ini["Pass 기준"]["InspExposure1500Min"].ToInt(0);
                int min2000 = ini["Pass 기준"]["InspExposure2000Min"].ToInt(0);
                minList.Add(min1000);
                minList.Add(min1500);
                minList.Add(min2000);
                int max1000 = ini["Pass 기준"]["InspExposure1000Max"].ToInt(0);
                int max1500 = ini["Pass 기준"]["InspExposure1500Max"].ToInt(0);
                int max2000 = ini["Pass 기준"]["InspExposure2000Max"].ToInt(0);
                maxList.Add(max1000);
                maxList.Add(max1500);
                maxList.Add(max2000);


                for (int i = 0; i < minList.Count; i++)
                {
                    (Parent as MainViewModel).m_Cam.SetCmd("WSHTSET", 1000 + i * 500);
                    System.Threading.Thread.Sleep(200);
                    Bitmap bitmap = GrabBitmap();
                    // The offset Width/2 selects the right half (Sensor2) despite the local
                    // variable's name.
                    Bitmap leftHalf = ROI(bitmap, bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height);
                    average.Add(CalcAverage(leftHalf));
                    if (average[i] < minList[i] || average[i] > maxList[i])
                    {
                        isPass = false;
                    }
                }

                StringBuilder minString = new StringBuilder();
                minString.Append("  Exposure1000 Min:");
                minString.Append(minList[0]);
                minString.Append(" Max:");
                minString.Append(maxList[0]);
                minString.Append("   Exposure1500 Min:");
                minString.Append(minList[1]);
                minString.Append(" Max:");
                minString.Append(maxList[1]);
                minString.Append("   Exposure2000 Min:");
                minString.Append(minList[2]);
                minString.Append(" Max:");
                minString.Append(maxList[2]);
                StringBuilder resultString = new StringBuilder();
                resultString.Append(average[0].ToString());
                resultString.Append(", ");
                resultString.Append(average[1].ToString());
                resultString.Append(", ");
                resultString.Append(average[2].ToString());

                if (isPass)
                {
                    return new InspResult("ExposureTime", "Sensor2", minString.ToString(), resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("ExposureTime", "Sensor2", minString.ToString(), resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Steps the gain through 0, 35 and 60 with "WGAIN" commands, grabs after each and checks
        /// the left-half mean against the InspGain limits for that step. Every step is measured
        /// before the verdict.
        /// </summary>
        public InspResult InspGainSensor1()
        {
            try
            {
                bool isPass = true;
                List<int> average = new List<int>();
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                List<int> minList = new List<int>();
                List<int> maxList = new List<int>();
                int min0 = ini["Pass 기준"]["InspGain0Min"].ToInt(0);
                int min35 = ini["Pass 기준"]["InspGain35Min"].ToInt(0);
                int min60 = ini["Pass 기준"]["InspGain60Min"].ToInt(0);
                minList.Add(min0);
                minList.Add(min35);
                minList.Add(min60);
                int max0 = ini["Pass 기준"]["InspGain0Max"].ToInt(0);
                int max35 = ini["Pass 기준"]["InspGain35Max"].ToInt(0);
                int max60 = ini["Pass 기준"]["InspGain60Max"].ToInt(0);
                maxList.Add(max0);
                maxList.Add(max35);
                maxList.Add(max60);


                for (int i = 0; i < minList.Count; i++)
                {
                    // The index chooses the gain value, so the order 0, 35, 60 must stay in line
                    // with the min and max lists built above.
                    if (i == 0)
                        (Parent as MainViewModel).m_Cam.SetCmd("WGAIN", 0);
                    else if (i == 1)
                        (Parent as MainViewModel).m_Cam.SetCmd("WGAIN", 35);
                    else
                        (Parent as MainViewModel).m_Cam.SetCmd("WGAIN", 60);
                    System.Threading.Thread.Sleep(200);
                    Bitmap bitmap = GrabBitmap();
                    Bitmap leftHalf = ROI(bitmap, 0, 0, bitmap.Width / 2, bitmap.Height);
                    average.Add(CalcAverage(leftHalf));
                    if (average[i] < minList[i] || average[i] > maxList[i])
                    {
                        isPass = false;
                    }
                }

                StringBuilder minString = new StringBuilder();
                minString.Append("  Gain0 Min:");
                minString.Append(minList[0]);
                minString.Append(" Max:");
                minString.Append(maxList[0]);
                minString.Append("  Gain35 Min:");
                minString.Append(minList[1]);
                minString.Append(" Max:");
                minString.Append(maxList[1]);
                minString.Append("  Gain60 Min:");
                minString.Append(minList[2]);
                minString.Append(" Max:");
                minString.Append(maxList[2]);
                StringBuilder resultString = new StringBuilder();
                resultString.Append(average[0].ToString());
                resultString.Append(", ");
                resultString.Append(average[1].ToString());
                resultString.Append(", ");
                resultString.Append(average[2].ToString());

                if (isPass)
                {
                    return new InspResult("Gain", "Sensor1", minString.ToString(), resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("Gain", "Sensor1", minString.ToString(), resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Right-half counterpart of InspGainSensor1 with the same gain steps and the same INI
        /// limits.
        /// </summary>
        public InspResult InspGainSensor2()
        {
            try
            {
                bool isPass = true;
                List<int> average = new List<int>();
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                List<int> minList = new List<int>();
                List<int> maxList = new List<int>();
                int min0 = ini["Pass 기준"]["InspGain0Min"].ToInt(0);
                int min35 = ini["Pass 기준"]["InspGain35Min"].ToInt(0);
                int min60 = ini["Pass 기준"]["InspGain60Min"].ToInt(0);
                minList.Add(min0);
                minList.Add(min35);
                minList.Add(min60);
                int max0 = ini["Pass 기준"]["InspGain0Max"].ToInt(0);
                int max35 = ini["Pass 기준"]["InspGain35Max"].ToInt(0);
                int max60 = ini["Pass 기준"]["InspGain60Max"].ToInt(0);
                maxList.Add(max0);
                maxList.Add(max35);
                maxList.Add(max60);


                for (int i = 0; i < minList.Count; i++)
                {
                    if (i == 0)
                        (Parent as MainViewModel).m_Cam.SetCmd("WGAIN", 0);
                    else if (i == 1)
                        (Parent as MainViewModel).m_Cam.SetCmd("WGAIN", 35);
                    else
                        (Parent as MainViewModel).m_Cam.SetCmd("WGAIN", 60);
                    System.Threading.Thread.Sleep(200);
                    Bitmap bitmap = GrabBitmap();
                    Bitmap leftHalf = ROI(bitmap, bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height);
                    average.Add(CalcAverage(leftHalf));
                    if (average[i] < minList[i] || average[i] > maxList[i])
                    {
                        isPass = false;
                    }
                }

                StringBuilder minString = new StringBuilder();
                minString.Append("  Gain0 Min:");
                minString.Append(minList[0]);
                minString.Append(" Max:");
                minString.Append(maxList[0]);
                minString.Append("  Gain35 Min:");
                minString.Append(minList[1]);
                minString.Append(" Max:");
                minString.Append(maxList[1]);
                minString.Append("  Gain60 Min:");
                minString.Append(minList[2]);
                minString.Append(" Max:");
                minString.Append(maxList[2]);
                StringBuilder resultString = new StringBuilder();
                resultString.Append(average[0].ToString());
                resultString.Append(", ");
                resultString.Append(average[1].ToString());
                resultString.Append(", ");
                resultString.Append(average[2].ToString());

                if (isPass)
                {
                    return new InspResult("Gain", "Sensor2", minString.ToString(), resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("Gain", "Sensor2", minString.ToString(), resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Passes when the last decoded buffer held exactly FRAMEMERGINGSETNUM start markers and
        /// the same number of end markers, that is, when one trigger burst delivered the expected
        /// number of frames. No new grab is made here; the counts come from whatever CamCallback
        /// decoded last.
        /// </summary>
        public InspResult InspFrameMergeTRIG()
        {
            try
            {
                // Clearing the queue first means the display backlog is dropped whether or not the
                // check passes.
                m_QueueInsp.Clear();
                if (_soiCount == Const.FRAMEMERGINGSETNUM && _eoiCount == Const.FRAMEMERGINGSETNUM)
                {
                    return new InspResult("FrameMergeTRIG", "", "16", $"_soiCount:{_soiCount} _eoiCount:{_eoiCount}", "OK");
                }
                else
                    return new InspResult("FrameMergeTRIG", "", "16", $"_soiCount:{_soiCount} _eoiCount:{_eoiCount}", "FAIL");
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Splits one merged grab into FRAMEMERGINGSETNUM horizontal bands, one per merged frame,
        /// and checks each band of the left half against its own minimum and maximum from the INI
        /// file.
        /// </summary>
        public InspResult InspFrameMergeExposure1()
        {
            try
            {

                bool isPass = true;
                List<int> average = new List<int>();
                // Both lists hold 16 entries, so FRAMEMERGINGSETNUM must not exceed 16 or the
                // comparison below indexes past their end.
                List<int> minList = GetInspFrameMergeExposureMins();
                List<int> maxList = GetInspFrameMergeExposureMaxs();
                Bitmap bitmap = GrabBitmap();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    // Band height is Height / N with integer division. For example, a 1600-row
                    // image with N = 16 gives 100-row bands, and band i starts at row 100 * i; any
                    // rows left over by the division are never examined.
                    Bitmap leftHalfLine = ROI(bitmap, 0, bitmap.Height / Const.FRAMEMERGINGSETNUM * i, bitmap.Width / 2, bitmap.Height / Const.FRAMEMERGINGSETNUM);
                    average.Add(CalcAverage(leftHalfLine));
                }

                // Stops at the first band out of range; the result string still shows every band's
                // average.
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    if (average[i] < minList[i] || average[i] > maxList[i])
                    {
                        isPass = false;
                        break;
                    }
                }

                StringBuilder minString = new StringBuilder();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    minString.Append($"{i}Min : {minList[i]} {i}Max : {maxList[i]} ");
                }

                StringBuilder resultString = new StringBuilder();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    resultString.Append($"{average[i].ToString()}, ");
                }

                if (isPass)
                {
                    return new InspResult("FrameMergeExposure", "Sensor1", minString.ToString(), resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("FrameMergeExposure", "Sensor1", minString.ToString(), resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Right-half version of InspFrameMergeExposure1 with the same band layout and per-band
        /// limits.
        /// </summary>
        public InspResult InspFrameMergeExposure2()
        {
            try
            {

                bool isPass = true;
                List<int> average = new List<int>();
                List<int> minList = GetInspFrameMergeExposureMins();
                List<int> maxList = GetInspFrameMergeExposureMaxs();
                Bitmap bitmap = GrabBitmap();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    Bitmap rightHalf = ROI(bitmap, bitmap.Width / 2, bitmap.Height / Const.FRAMEMERGINGSETNUM * i, bitmap.Width / 2, bitmap.Height / Const.FRAMEMERGINGSETNUM);
                    average.Add(CalcAverage(rightHalf));
                }
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    if (average[i] < minList[i] || average[i] > maxList[i])
                    {
                        isPass = false;
                        break;
                    }
                }

                StringBuilder minString = new StringBuilder();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    minString.Append($"{i}Min : {minList[i]} {i}Max : {maxList[i]} ");
                }

                StringBuilder resultString = new StringBuilder();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    resultString.Append($"{average[i].ToString()}, ");
                }

                if (isPass)
                {
                    return new InspResult("FrameMergeExposure", "Sensor2", minString.ToString(), resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("FrameMergeExposure", "Sensor2", minString.ToString(), resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Applies one InspAutoBrightness range to every horizontal band of the left half. All
        /// bands are checked without stopping early, so the result lists each band's mean.
        /// </summary>
        public InspResult InspAutoBrightnessSensor1()
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                int min = ini["Pass 기준"]["InspAutoBrightnessMin"].ToInt(0);
                int max = ini["Pass 기준"]["InspAutoBrightnessMax"].ToInt(0);
                bool isPass = true;
                List<int> average = new List<int>();
                Bitmap bitmap = GrabBitmap();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    Bitmap leftHalfLine = ROI(bitmap, 0, bitmap.Height / Const.FRAMEMERGINGSETNUM * i, bitmap.Width / 2, bitmap.Height / Const.FRAMEMERGINGSETNUM);
                    average.Add(CalcAverage(leftHalfLine));
                }

                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    if (average[i] < min || average[i] > max)
                    {
                        isPass = false;
                    }
                }

                StringBuilder resultString = new StringBuilder();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    resultString.Append($"{average[i].ToString()}, ");
                }

                if (isPass)
                {
                    return new InspResult("AutoBrightness", "Sensor1", $"Min : {min} Max : {max}", resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("AutoBrightness", "Sensor1", $"Min : {min} Max : {max}", resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Right-half version of the auto-brightness band check. It also clears the inspection
        /// queue before returning.
        /// </summary>
        public InspResult InspAutoBrightnessSensor2()
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                int min = ini["Pass 기준"]["InspAutoBrightnessMin"].ToInt(0);
                int max = ini["Pass 기준"]["InspAutoBrightnessMax"].ToInt(0);
                bool isPass = true;
                List<int> average = new List<int>();
                Bitmap bitmap = GrabBitmap();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    Bitmap rightHalf = ROI(bitmap, bitmap.Width / 2, bitmap.Height / Const.FRAMEMERGINGSETNUM * i, bitmap.Width / 2, bitmap.Height / Const.FRAMEMERGINGSETNUM);
                    average.Add(CalcAverage(rightHalf));
                }
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    if (average[i] < min || average[i] > max)
                    {
                        isPass = false;
                    }
                }

                StringBuilder resultString = new StringBuilder();
                for (int i = 0; i < Const.FRAMEMERGINGSETNUM; i++)
                {
                    resultString.Append($"{average[i].ToString()}, ");
                }
                m_QueueInsp.Clear();

                if (isPass)
                {
                    return new InspResult("AutoBrightness", "Sensor2", $"Min : {min} Max : {max}", resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("AutoBrightness", "Sensor2", $"Min : {min} Max : {max}", resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Reads three temperatures with "RTEMP" at indexes 0, 1 and 2, labelled Sensor0, Sensor1
        /// and Mainboard, and checks each against its own integer range from the INI file.
        /// </summary>
        public InspResult InspTemperature()
        {
            try
            {
                bool isPass = true;
                List<string> tempStr = new List<string>();
                tempStr.Add("Sensor0");
                tempStr.Add("Sensor1");
                tempStr.Add("Mainboard");
                List<double> tempValue = new List<double>();
                for (int i = 0; i < tempStr.Count; i++)
                {
                    // The raw reading is scaled by 0.001, so a reply of 45250 becomes 45.25. The
                    // comparison below is done in that scaled unit against integer limits.
                    tempValue.Add((Parent as MainViewModel).m_Cam.ReadCmd("RTEMP", (int)i) * 0.001);
                }
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                List<int> minList = new List<int>
                {
                    ini["Pass 기준"]["InspTemperatureSensor0Min"].ToInt(0),
                    ini["Pass 기준"]["InspTemperatureSensor1Min"].ToInt(0),
                    ini["Pass 기준"]["InspTemperatureMainboardMin"].ToInt(0)
                };
                List<int> maxList = new List<int>
                {
                    ini["Pass 기준"]["InspTemperatureSensor0Max"].ToInt(0),
                    ini["Pass 기준"]["InspTemperatureSensor1Max"].ToInt(0),
                    ini["Pass 기준"]["InspTemperatureMainboardMax"].ToInt(0)
                };
                for (int i = 0; i < tempValue.Count; i++)
                {
                    // Limits are inclusive. For example, 45.25 against a range of 20 to 45 fails,
                    // because 45.25 is greater than 45.
                    if (tempValue[i] < minList[i] || tempValue[i] > maxList[i])
                    {
                        isPass = false;
                    }
                }
                StringBuilder minString = new StringBuilder();
                minString.Append("  Sensor0 Min:");
                minString.Append(minList[0]);
                minString.Append(" Max:");
                minString.Append(maxList[0]);
                minString.Append("  Sensor1 Min:");
                minString.Append(minList[1]);
                minString.Append(" Max:");
                minString.Append(maxList[1]);
                minString.Append("  Mainboard Min:");
                minString.Append(minList[2]);
                minString.Append(" Max:");
                minString.Append(maxList[2]);
                StringBuilder resultString = new StringBuilder();
                for (int i = 0; i < tempValue.Count; i++)
                {

                    // Formats each temperature with two decimals, in the order Sensor0, Sensor1,
                    // Mainboard.
                    resultString.Append($"{tempValue[i].ToString("0.00")}, ");
                }
                if (isPass)
                {
                    return new InspResult("Temperature", "", minString.ToString(), resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("Temperature", "", minString.ToString(), resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Passes only when the 32-bit value read by GetMFIChipset equals 0x00030000 exactly. Read
        /// failures raise exceptions there and do not produce a FAIL result here.
        /// </summary>
        public InspResult InspMFIChipset()
        {
            try
            {
                bool isPass = true;

                int MFIChipset = GetMFIChipset();
                if (MFIChipset != 0x00030000)
                {
                    isPass = false;
                }

                if (isPass)
                {
                    return new InspResult("MFIChipset", "", "> Pass Value : 0x00030000 (196608)", MFIChipset.ToString(), "OK");
                }
                else
                {
                    return new InspResult("MFIChipset", "", "> Pass Value : 0x00030000 (196608)", MFIChipset.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Checks that each flip mode visibly changes the image. It builds an averaged unflipped
        /// reference per sensor, then for the X, Y and XY reverse modes grabs one frame and counts
        /// the pixels that differ from the reference by more than 10. Each count must be strictly
        /// above InspHVFlipMin for both sensors. Afterwards the reverse setting is written back,
        /// sensor 0 to 1 and sensor 1 to 2.
        /// </summary>
        public InspResult InspHVFlipSensor()
        {
            try
            {
                bool isPass = true;
                //이미지 초기화
                List<int> Sensor1 = new List<int>();
                List<int> Sensor2 = new List<int>();
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                int limit = ini["Pass 기준"]["InspHVFlipMin"].ToInt(0);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 0, 0);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 1, 0);

                // GetNormalBitmaps returns [Sensor1 reference, Sensor2 reference], each the mean
                // of the middle three of five grabs, so one odd frame does not skew the reference.
                List<Bitmap> normal = GetNormalBitmaps();
                var NormalSensor1 = normal[0];
                var NormalSensor2 = normal[1];

                // Each SetReverse call first writes 0 to both sensors and then writes the mode, so
                // the three grabs below do not depend on the previous mode.
                SetReverseX();
                Bitmap bitmap = GrabOnlyOneBitmap();
                Bitmap AFlip = ROI(bitmap, 0, 0, bitmap.Width / 2, bitmap.Height);
                Bitmap BFlip = ROI(bitmap, bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height);
                // Compares the reference with the flipped left half and stores the number of
                // changed pixels, not an average.
                Sensor1.Add(CalcBitmapSubAndAverage(NormalSensor1, AFlip));
                Sensor2.Add(CalcBitmapSubAndAverage(NormalSensor2, BFlip));

                SetReverseY();
                bitmap = GrabOnlyOneBitmap();
                Bitmap CFlip = ROI(bitmap, 0, 0, bitmap.Width / 2, bitmap.Height);
                Bitmap DFlip = ROI(bitmap, bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height);
                Sensor1.Add(CalcBitmapSubAndAverage(NormalSensor1, CFlip));
                Sensor2.Add(CalcBitmapSubAndAverage(NormalSensor2, DFlip));


                SetReverseXY();
                bitmap = GrabOnlyOneBitmap();
                Bitmap EFlip = ROI(bitmap, 0, 0, bitmap.Width / 2, bitmap.Height);
                Bitmap FFlip = ROI(bitmap, bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height);
                Sensor1.Add(CalcBitmapSubAndAverage(NormalSensor1, EFlip));
                Sensor2.Add(CalcBitmapSubAndAverage(NormalSensor2, FFlip));


                //검사 진행 후 원래 값으로 돌리기
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 0, 1);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 1, 2);

                // The comparison is strict: a count equal to the limit fails. The first failing
                // mode stops the check, but all counts still go into the result text.
                for (int i = 0; i < Sensor1.Count; i++)
                {
                    if (Sensor1[i] <= limit || Sensor2[i] <= limit)
                    {
                        isPass = false;
                        break;
                    }
                }

                // The labels line up by index with the three modes measured above: X, then Y, then
                // XY.
                List<string> sensor = new List<string>();
                sensor.Add("HFilp");
                sensor.Add("VFilp");
                sensor.Add("HVFilp");
                StringBuilder resultString = new StringBuilder();
                for (int i = 0; i < Sensor1.Count; i++)
                {
                    resultString.Append($"{sensor[i].ToString()}:");
                    resultString.Append($"{Sensor1[i].ToString()}, ");
                    resultString.Append($"{Sensor2[i].ToString()}, ");
                }
                if (isPass)
                {
                    return new InspResult("HVFlip", "Sensor1, 2", $"Min : {limit}", resultString.ToString(), "OK");
                }
                else
                {
                    return new InspResult("HVFlip", "Sensor1, 2", $"Min : {limit}", resultString.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Counts single-pixel defects in the left half with three neighbour-mean scans and
        /// requires the total to lie within the inclusive INI range InspDefectMin to InspDefectMax.
        /// </summary>
        public InspResult InspDefectSensor1()
        {
            try
            {
                bool isPass = true;
                List<DEFECT> defectList = new List<DEFECT>();
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                int min = ini["Pass 기준"]["InspDefectMin"].ToInt(0);
                int max = ini["Pass 기준"]["InspDefectMax"].ToInt(0);
                Bitmap bitmap = GrabBitmap();
                Bitmap leftHalf = ROI(bitmap, 0, 0, bitmap.Width / 2, bitmap.Height);
                // The three scans cover disjoint pixels: the centre scan skips the outer ring, the
                // corner scan handles the four corners, and the side scans skip the corners. A
                // pixel is therefore counted at most once.
                List<DEFECT> centerDefects = InspDefectCenter(leftHalf);
                List<DEFECT> cornerDefects = InspDefectCorner(leftHalf);
                List<DEFECT> sideDefects = InspDefectSide(leftHalf);

                defectList.AddRange(centerDefects);
                defectList.AddRange(cornerDefects);
                defectList.AddRange(sideDefects);

                // The verdict depends only on the count. Defect positions are not reported here.
                if (defectList.Count < min || defectList.Count > max)
                {
                    isPass = false;
                }
                if (isPass)
                {
                    return new InspResult("Defect", "Sensor1", $"Min : {min} Max : {max}", defectList.Count.ToString(), "OK");
                }
                else
                {
                    return new InspResult("Defect", "Sensor1", $"Min : {min} Max : {max}", defectList.Count.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Right-half version of InspDefectSensor1. It also clears the inspection queue before
        /// returning.
        /// </summary>
        public InspResult InspDefectSensor2()
        {
            try
            {
                bool isPass = true;
                List<DEFECT> defectList = new List<DEFECT>();
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                int min = ini["Pass 기준"]["InspDefectMin"].ToInt(0);
                int max = ini["Pass 기준"]["InspDefectMax"].ToInt(0);
                Bitmap bitmap = GrabBitmap();
                Bitmap rightHalf = ROI(bitmap, bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height);
                List<DEFECT> centerDefects = InspDefectCenter(rightHalf);
                List<DEFECT> cornerDefects = InspDefectCorner(rightHalf);
                List<DEFECT> sideDefects = InspDefectSide(rightHalf);
                defectList.AddRange(centerDefects);
                defectList.AddRange(cornerDefects);
                defectList.AddRange(sideDefects);

                if (defectList.Count < min || defectList.Count > max)
                {
                    isPass = false;
                }
                m_QueueInsp.Clear();
                if (isPass)
                {
                    return new InspResult("Defect", "Sensor2", $"Min : {min} Max : {max}", defectList.Count.ToString(), "OK");
                }
                else
                {
                    return new InspResult("Defect", "Sensor2", $"Min : {min} Max : {max}", defectList.Count.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Looks for defects and clusters in bands 4 through 11 of a merged image (eight bands), on
        /// the half that belongs to the given sensor. It then runs an extra saturation check at a
        /// fixed exposure, and either stage can turn the result into "FAIL". The coordinates of
        /// every band with findings are appended to the text that is logged and returned.
        /// </summary>
        public InspResult InspDefectAndClusterSensor(Bitmap Origin, Const.Sensor Sensor)
        {
            try
            {
                string result = "OK";

                List<DefectInfo> DefectLists = new List<DefectInfo>();

                List<DefectInfo> ClusterLists = new List<DefectInfo>();
                string DefectAndClusterCoordinate = string.Empty;
                List<int> sensor = new List<int>();

                // Band indexes start at 0, so this loop takes the fifth to the twelfth band. The
                // labels below use picCount + 1 so they read from 1.
                for (int picCount = 4; picCount <= 11; picCount++)
                {
                    int offsetX = 0;
                    offsetX = (Sensor == Const.Sensor.Sensor1) ? 0 : Origin.Width / 2;

                    // Each band is Height / FRAMEMERGINGSETNUM rows tall and half the image wide.
                    Bitmap divisionBitmap = ROI(Origin, offsetX, Origin.Height / Const.FRAMEMERGINGSETNUM * picCount, Origin.Width / 2, Origin.Height / Const.FRAMEMERGINGSETNUM);
                    // Logs the green channel of the band's centre pixel. For an 8bpp grayscale
                    // palette this equals the grey level.
                    LogLog.Info("Index/DN(0,0) : " + picCount.ToString() + "/" + divisionBitmap.GetPixel(Origin.Width / 2 / 2, Origin.Height / Const.FRAMEMERGINGSETNUM / 2).G);

                    List<DefectPoint> OriginalPoints = InspDefectAndClusterCenter(divisionBitmap);

                    //Defect 좌표가 있다면.
                    if (OriginalPoints.Count > 0)
                    {
                        DefectLists.Add(new DefectInfo(divisionBitmap, OriginalPoints,
                            string.Format(Sensor.ToString() + "_{0}번째_Defect", picCount + 1)));
                    }

                    // A defect point counts as a cluster only when enough pixels in its 5x5
                    // neighbourhood also deviate from the local median level. Cluster points are
                    // therefore a subset of the defect points of the same band.
                    List<DefectPoint> ClusterPoints = SearchCluster5x5(divisionBitmap, OriginalPoints);
                    //Cluster 좌표가 있다면
                    if (ClusterPoints.Count > 0)
                    {
                        ClusterLists.Add(new DefectInfo(divisionBitmap, ClusterPoints,
                            string.Format(Sensor.ToString() + "_{0}번째_Cluster", picCount + 1)));
                    }
                }


                List<DefectPoint> ResultDefect = new List<DefectPoint>();

                foreach (var items in DefectLists)
                {
                    ResultDefect.AddRange(items.defectList);
                }

                // Distinct removes duplicates according to DefectPoint's own equality, and the
                // counts below are taken after that step.
                List<DefectPoint> RemoveDefect = ResultDefect.Distinct().ToList();

                List<DefectPoint> ResultCluster = new List<DefectPoint>();

                foreach (var items in ClusterLists)
                {
                    ResultCluster.AddRange(items.defectList);
                }

                List<DefectPoint> RemoveCluster = ResultCluster.Distinct().ToList();
                // The returned text starts with the two counts, followed by one coordinate line
                // per band that had defects and then per band that had clusters.
                DefectAndClusterCoordinate += string.Format("DefectCount:{0} ClusterCount:{1} ", RemoveDefect.Count, RemoveCluster.Count);

                foreach (var items in DefectLists)
                {
                    DefectAndClusterCoordinate += items.CreateDefectCoordinateString() + "\n";
                }

                foreach (var items in ClusterLists)
                {
                    DefectAndClusterCoordinate += items.CreateDefectCoordinateString() + "\n";
                }

                // Falls back to Const.MAXDEFECTCOUNT when the INI has no InspDefectMax value.
                int intMaxDefectCount = Const.MAXDEFECTCOUNT; //기본 12
                if(string.IsNullOrEmpty(GetMinMaxString("Pass 기준", "InspDefectMax")) == false)
                {
                    intMaxDefectCount = GetMinMaxInt32("Pass 기준", "InspDefectMax"); //설정 파일 적용
                }
                // With no InspClusterMax in the INI the cluster limit is 0, so a single cluster
                // point fails the inspection.
                int intMaxClusterCount = 0;
                if(string.IsNullOrEmpty(GetMinMaxString("Pass 기준", "InspClusterMax")) == false)
                {
                    intMaxClusterCount = GetMinMaxInt32("Pass 기준", "InspClusterMax");
                }
                
                // Both limits are inclusive maximums; there is no minimum.
                if (RemoveDefect.Count > intMaxDefectCount || RemoveCluster.Count > intMaxClusterCount)
                {
                    result = "FAIL";
                }

                // Runs even when the count check has already failed, so its coordinates always
                // reach the log and the result.
                if (!SaturationDefectInspect(Sensor, ref DefectAndClusterCoordinate))
                {
                    result = "FAIL";
                }
                LogLog.Info(DefectAndClusterCoordinate);

                return new InspResult("Defect/Cluster", Sensor.ToString(), "Defect And Cluster ini 참고", DefectAndClusterCoordinate, result);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Sets the exposure to 2000, grabs one frame and scans the sensor's whole half for
        /// defects. It returns false when any defect is found and appends those coordinates to the
        /// caller's text. The exposure is left at 2000 when the method returns.
        /// </summary>
        public bool SaturationDefectInspect(Const.Sensor Sensor, ref string DefectAndClusterCoordinate)
        {
            try
            {
                (Parent as MainViewModel).m_Cam.SetCmd("WSHTSET", 2000);
                // GrabOnlyOneBitmap starts and stops acquisition around the grab.
                Bitmap Origin = GrabOnlyOneBitmap();
                int offsetX = 0;
                // Sensor1 uses the left half and any other value the right half.
                offsetX = (Sensor == Const.Sensor.Sensor1) ? 0 : Origin.Width / 2;
                Bitmap divisionBitmap = ROI(Origin, offsetX, 0, Origin.Width / 2, Origin.Height);

                List<DefectPoint> OriginalPoints = InspDefectAndClusterCenter(divisionBitmap);

                if (OriginalPoints.Count > 0)
                {
                    DefectInfo defectInfo = new DefectInfo(divisionBitmap, OriginalPoints,
                        string.Format(Sensor.ToString() + "_포화_Defect"));
                    DefectAndClusterCoordinate += defectInfo.CreateDefectCoordinateString() + "\n";
                }

                // Any defect at all counts as a failure; no INI limit applies to this check.
                if (OriginalPoints.Count > 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex) { throw; }
        }


        /// <summary>
        /// Opens UART channel 0 at 115200 baud, writes eight ASCII bytes, waits 100 ms and reads
        /// back into an eight-byte buffer. The decoded text must equal the InspSerialCommunication
        /// value from the INI file exactly. Any non-zero return code from the UART calls throws
        /// instead of producing a FAIL.
        /// </summary>
        public InspResult InspSerialCommunication()
        {
            try
            {
                int result = 0;
                string inspResult = "OK";
                // The INI value is the expected reply text. It is compared as a whole string, not
                // parsed as a number.
                string strBaud = GetMinMaxString("Pass 기준", "InspSerialCommunication");
                int intUartBaud = 115200; // UART BaudRate;    
                result = MO3Inspector.U3VUART.UartInit(0, intUartBaud); // Uart열기
                if (result != 0)
                {
                    throw new Exception("U3VUART.UartInit failed : " + result);
                }

                string pbBuf = "ABCDEFGH"; //쓰는 문자.
                result = MO3Inspector.U3VUART.UartWrite(0, Encoding.UTF8.GetBytes(pbBuf), pbBuf.Length, true);
                if (result != 0)
                {
                    throw new Exception("U3VUART.UartWrite failed : " + result);
                }
                // Gives the other end time to answer before the read. A reply that arrives later
                // is missed.
                System.Threading.Thread.Sleep(100);
                // The buffer has the length of the sent text, so at most eight bytes are compared.
                byte[] pbReadBuf = new byte[pbBuf.Length];
                int pdwNumberOfBytesRead = 0;
                result = MO3Inspector.U3VUART.UartRead(0, pbReadBuf, out pdwNumberOfBytesRead);

                if (result != 0)
                {
                    throw new Exception("U3VUART.UartRead failed : " + result);
                }
                // The comparison uses the full eight-byte buffer, so a short read leaves zero
                // bytes in the decoded text and it no longer equals the expected value.
                string strReadBuf = Encoding.Default.GetString(pbReadBuf);
                if (strBaud != strReadBuf)
                {
                    inspResult = "FAIL";
                }
                return new InspResult("SerialCommunication", "", "ini 참고 : InspSerialComm", strReadBuf, inspResult);

            }
            catch (Exception ex) { throw; }
        }


        /// <summary>
        /// Reads receive and transmit current from the jig. Only the receive value decides the
        /// verdict against the InspElectricCurrentRx range. Both values and their ranges are also
        /// added to the parent's MinMaxValueLists for display.
        /// </summary>
        public InspResult InspElectricCurrent()
        {
            try
            {
                bool isPass = true;
                // Convert.ToInt32 on the INI text throws when the value is empty or not an
                // integer, so all four keys must be present and numeric.
                int min = Convert.ToInt32(GetMinMax("Pass 기준", "InspElectricCurrentRxMin"));
                int max = Convert.ToInt32(GetMinMax("Pass 기준", "InspElectricCurrentRxMax"));
                int minTx = Convert.ToInt32(GetMinMax("Pass 기준", "InspElectricCurrentTxMin"));
                int maxTx = Convert.ToInt32(GetMinMax("Pass 기준", "InspElectricCurrentTxMax"));
                MainViewModel main = Parent as MainViewModel;

                int rx = 0;
                int tx = 0;
                main.m_Jig.GetCurrent(ref rx, ref tx);

                // Limits are inclusive. The transmit value is recorded below but never compared.
                if (rx < min || rx > max)
                {
                    isPass = false;
                }
                main.MinMaxValueLists.Add(new MO3Inspector.ViewModel.MinMaxValue(min.ToString(), max.ToString(), rx.ToString(), "ElectricCurrent Rx"));
                main.MinMaxValueLists.Add(new MO3Inspector.ViewModel.MinMaxValue(minTx.ToString(), maxTx.ToString(), tx.ToString(), "ElectricCurrent Tx"));

                if (isPass)
                {
                    return new InspResult("ElectricCurrent", "", $"Min : {min} Max : {max}", rx.ToString(), "OK");
                }
                else
                {
                    return new InspResult("ElectricCurrent", "", $"Min : {min} Max : {max}", rx.ToString(), "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Passes when the camera's "VER" reply equals the InspFWVersion INI text character for
        /// character, including case and any spacing.
        /// </summary>
        public InspResult InspFWVersion()
        {
            try
            {
                bool isPass = true;
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                string fwPass = ini["Pass 기준"]["InspFWVersion"].ToString();
                string fwReal = (Parent as MainViewModel).m_Cam.ReadStrCmd("VER");
                if (fwPass != fwReal)
                {
                    isPass = false;
                }
                if (isPass)
                {
                    return new InspResult("FWVersion", "", $"Pass 기준 : {fwPass}", fwReal, "OK");
                }
                else
                {
                    return new InspResult("FWVersion", "", $"Pass 기준 : {fwPass}", fwReal, "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Compares the parent's ModelName with the InspDeviceInfo INI text. An empty INI value
        /// turns the check off and always passes.
        /// </summary>
        public InspResult InspDeviceInfo()
        {
            try
            {
                bool isPass = true;
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                string infoPass = ini["Pass 기준"]["InspDeviceInfo"].ToString();
                string infoReal = (Parent as MainViewModel).ModelName;
                string infoRealShow = infoReal;
                if (string.IsNullOrEmpty(infoPass) == false)
                {
                    if (infoPass != infoReal)
                    {
                        isPass = false;
                    }
                }
                if (isPass)
                {
                    return new InspResult("DeviceInfo", "", $"Pass 기준 : {infoPass}", infoRealShow, "OK");
                }
                else
                {
                    return new InspResult("DeviceInfo", "", $"Pass 기준 : {infoPass}", infoRealShow, "FAIL");
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Compares a grabbed frame byte for byte with a reference BMP stored on disk, so the size,
        /// pixel format and row padding must match as well as the pixels. A missing reference file
        /// gives a FAIL result without grabbing.
        /// </summary>
        public InspResult InspTestPattern(Const.RGB_CHANNEL Channel)
        {
            try
            {
                MainViewModel main = Parent as MainViewModel;
                FileInfo fileInfo = new FileInfo(FilePath.TestPatternImagePath);
                if(fileInfo.Exists == false)
                {
                    return new InspResult("TestPattern", "", "Pass 기준 : 테스트패턴 이미지파일"
                        , "Files 폴더에 TestPatternImage.bmp 파일 없음", "FAIL");
                }
                // The file is decoded, its raw bytes are copied out, and the bitmap is disposed
                // right away so the file is not kept open.
                Bitmap pattenImage = new Bitmap(FilePath.TestPatternImagePath);
                byte[] pattenImageBytes = GetBitmapData(pattenImage);
                pattenImage.Dispose();

                Bitmap Image = GrabBitmap();
                byte[] imageBytes = GetBitmapData(Image);

                // The display backlog is cleared before the result is decided, on both the pass
                // and the fail path.
                m_QueueInsp.Clear();
                if (!pattenImageBytes.SequenceEqual(imageBytes))
                {
                    // The failing frame is saved under a name that includes the channel, relative
                    // to the process's current directory, and overwrites a file of the same name.
                    Image.Save($"{Channel} TestPattern Fail.bmp", ImageFormat.Bmp);
                    return new InspResult("TestPattern", "", "Pass 기준 : 테스트패턴 이미지파일"
                        , $"Channel : {Channel} TestPattern Fail.bmp 확인바람", "FAIL");
                }
                return new InspResult("TestPattern", "", "Pass 기준 : 테스트패턴 이미지파일"
                    , $"Channel : {Channel}", "OK");
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Reads the serial number from device info entry 10002 and removes the "SN_" prefix. It
        /// then shows a modal window where the operator enters the barcode, and passes only when
        /// that window's view model reports the background colour "Green".
        /// </summary>
        public InspResult InspSerialNumber()
        {
            try
            {
                string strMainBarcode = string.Empty;
                string MainSNBackGroundColor = string.Empty;
                string strMainRead = GetDeviceInfo(10002).Replace("SN_", "");

                // Dispatcher.Invoke runs the window on the UI thread and blocks this thread until
                // ShowDialog returns. The two locals are therefore filled before the code below
                // reads them.
                Application.Current.Dispatcher.Invoke(new Action(() => 
                {
                    MO3Inspector.SerialNumberInspWindow serialNumberInspWindow = new MO3Inspector.SerialNumberInspWindow();
                    serialNumberInspWindow.viewmodel.strReadMainSN = strMainRead;
                    serialNumberInspWindow.ShowDialog();

                    strMainBarcode = serialNumberInspWindow.viewmodel.strBarcodeMainSN;
                    MainSNBackGroundColor = serialNumberInspWindow.viewmodel.BackgroundMainSN;
                }));

                StringBuilder ResultString = new StringBuilder();

                ResultString.Append($" Read Main : {strMainRead}");
                ResultString.Append($" 입력 Main : {strMainBarcode}");
                

                // The window's view model sets this colour, so the comparison with the read value
                // happens in that window, not here.
                if(MainSNBackGroundColor == "Green")
                    return new InspResult("SerialNumber", "", $"Pass 기준 : Read SerialNumber", ResultString.ToString(), "OK");
                
                return new InspResult("SerialNumber", "", $"Pass 기준 : Read SerialNumber", ResultString.ToString(), "FAIL");
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Copies the bitmap's pixel memory, including row padding, into a managed array of
        /// |stride| * height bytes. For example, 641x480 at 8bpp gives 644 * 480 = 309120 bytes.
        /// </summary>
        public byte[] GetBitmapData(Bitmap bitmap)
        {
            try
            {
                // The whole bitmap is locked in its own pixel format, so no conversion happens and
                // the bytes are raw palette indexes for 8bpp images.
                System.Drawing.Imaging.BitmapData bmpData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);

                int size = Math.Abs(bmpData.Stride) * bitmap.Height;
                byte[] byteData = new byte[size];

                Marshal.Copy(bmpData.Scan0, byteData, 0, size);

                bitmap.UnlockBits(bmpData);
                return byteData;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes grey ramp entries into the palette. The modified palette object has to be
        /// assigned back to Bitmap.Palette, because GDI+ hands out a copy and changes to it alone
        /// do not reach the image.
        /// </summary>
        private void SetGrayscalePalette(Bitmap bitmap)
        {
            System.Drawing.Imaging.ColorPalette palette = bitmap.Palette;
            for (int i = 0; i < 255; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            bitmap.Palette = palette;
        }
        /// <summary>
        /// Cuts a 100x100 block centred on the bitmap. Both sides must be at least 100 pixels; for
        /// a 640x480 input the block starts at (270, 190).
        /// </summary>
        public Bitmap Get100x100(Bitmap bitmap)
        {
            try
            {
                //100x100 Size Crop
                System.Drawing.Rectangle rt = new System.Drawing.Rectangle(new System.Drawing.Point(bitmap.Width / 2 - 50, bitmap.Height / 2 - 50), new System.Drawing.Size(100, 100));
                return bitmap.Clone(rt, bitmap.PixelFormat);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Copies the source pixels into a fresh bitmap of the same size and format that carries
        /// the source palette, then clones the requested rectangle from it. The returned crop does
        /// not share pixel memory with the source. The rectangle must lie inside the bitmap.
        /// </summary>
        public Bitmap ROI(Bitmap bitmap, int OffsetX, int OffsetY, int Width, int Height)
        {
            try
            {
                // Locks the whole source in its own format, so the copy keeps the exact byte
                // layout, stride included.
                System.Drawing.Imaging.BitmapData bmpData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
                int size = Math.Abs(bmpData.Stride) * bitmap.Height;
                byte[] byteData = new byte[size];

                Marshal.Copy(bmpData.Scan0, byteData, 0, size);
                Marshal.Copy(byteData, 0, bmpData.Scan0, size);
                bitmap.UnlockBits(bmpData);

                Bitmap result = new Bitmap(bitmap.Width, bitmap.Height, bitmap.PixelFormat);
                // The new bitmap would otherwise get the default palette. Copying it keeps 8bpp
                // grey levels displaying as grey.
                result.Palette = bitmap.Palette;

                System.Drawing.Imaging.BitmapData resultbmpData = result.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
                Marshal.Copy(byteData, 0, resultbmpData.Scan0, size);
                result.UnlockBits(resultbmpData);

                // Crop
                Rectangle rt = new Rectangle(new System.Drawing.Point(OffsetX, OffsetY), new System.Drawing.Size(Width, Height));
                Bitmap cropped = result.Clone(rt, result.PixelFormat);
                // Only the intermediate copy is disposed here; the caller owns the returned crop
                // and the source.
                result.Dispose();
                return cropped;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Averages each row, then averages the row means, with integer division at both steps. For
        /// example, rows with sums 250 and 255 over a width of 2 give row means 125 and 127, and
        /// the result is (125 + 127) / 2 = 126. Only the first Width bytes of each row are read,
        /// which is one byte per pixel, so the method suits 8bpp images.
        /// </summary>
        public int CalcAverage(Bitmap bitmap)
        {
            try
            {
                int Width = bitmap.Width;
                int Height = bitmap.Height;
                int BitsPerPixel = CalcBitsPerPixel(bitmap);
                int stride = (int)(4 * ((Width * BitsPerPixel + 3) / 4));
                byte[] bytes = GetData(bitmap);

                uint total = 0;
                // Row means are kept as bytes, which holds any mean of 8-bit values.
                byte[] mean = new byte[Height];
                for (int y = 0; y < mean.Length; y++)
                {
                    uint temp = 0;
                    for (int x = 0; x < Width; x++)
                    {
                        // The 32-bit sum holds a row of up to about 16 million pixels at 255
                        // before it wraps.
                        temp += bytes[y * stride + x];
                    }
                    mean[y] = (byte)(temp / ((uint)Width));
                }
                total = 0;
                for (int y = 0; y < mean.Length; y++)
                {
                    total += mean[y];
                }
                // The final value is cast to byte, so the returned int is always in 0..255.
                return (byte)(total / mean.Length);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Returns bytes per pixel despite the name: 1 for 8bpp indexed, 3 for 24bpp RGB, 4 for
        /// both 32bpp ARGB formats, and 0 for anything else. Callers multiply it by the width to
        /// get row lengths, so an unknown format gives a stride of 0.
        /// </summary>
        public int CalcBitsPerPixel(Bitmap bitmap)
        {
            try
            {
                int BitsPerPixel = 0;
                switch (bitmap.PixelFormat)
                {
                    case PixelFormat.Format8bppIndexed:
                        BitsPerPixel = 1;
                        break;
                    case PixelFormat.Format24bppRgb:
                        BitsPerPixel = 3;
                        break;
                    case PixelFormat.Format32bppArgb:
                    case PixelFormat.Format32bppPArgb:
                        BitsPerPixel = 4;
                        break;
                    default:
                        BitsPerPixel = 0;
                        break;
                }

                return BitsPerPixel;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Same raw copy as GetBitmapData: it locks the whole bitmap and returns |stride| * height
        /// bytes, padding included. Every scan in this class indexes into this array as y * stride
        /// + x.
        /// </summary>
        public byte[] GetData(Bitmap bitmap)
        {
            try
            {
                Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                System.Drawing.Imaging.BitmapData bmpData = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);

                IntPtr ptr = bmpData.Scan0;
                int size = Math.Abs(bmpData.Stride) * bitmap.Height;
                byte[] byteArray = new byte[size];

                Marshal.Copy(ptr, byteArray, 0, size);
                bitmap.UnlockBits(bmpData);

                return byteArray;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Compares the raw bytes of two bitmaps over the length of the first. The second must be
        /// at least as long, and it counts as equal if it only has extra bytes at the end.
        /// </summary>
        public bool IsSameBitmap(Bitmap Bitmap1, Bitmap Bitmap2)
        {
            try
            {
                byte[] Bitmap1Bytes = GetData(Bitmap1);
                byte[] Bitmap2Bytes = GetData(Bitmap2);
                for (int i = 0; i < Bitmap1Bytes.Length; i++)
                {
                    if (Bitmap1Bytes[i] != Bitmap2Bytes[i])
                        return false;
                }
                return true;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Returns how many bytes differ by more than 10 between two bitmaps of the same layout; it
        /// does not compute an average. For example, 100 against 115 counts and 100 against 108
        /// does not. InspHVFlipSensor uses the count to tell flipped frames from the reference.
        /// </summary>
        public int CalcBitmapSubAndAverage(Bitmap Bitmap1, Bitmap Bitmap2)
        {
            try
            {
                byte[] Bitmap1Bytes = GetData(Bitmap1);
                byte[] Bitmap2Bytes = GetData(Bitmap2);

                byte[] result = new byte[Bitmap1Bytes.Length];
                int intResult = 0;
                for (int i = 0; i < result.Length; i++)
                {
                    int temp = Math.Abs(Bitmap1Bytes[i] - Bitmap2Bytes[i]);
                    if (temp != 0 && temp > 10)
                    {
                        intResult = intResult + 1;
                    }

                }
                return intResult;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Starts acquisition through the parent, takes five grabs and splits each into left and
        /// right halves. It then stops acquisition and returns the trimmed mean image per sensor as
        /// [Sensor1, Sensor2].
        /// </summary>
        public List<Bitmap> GetNormalBitmaps()
        {
            try
            {
                List<Bitmap> ListOfSensor1 = new List<Bitmap>();
                List<Bitmap> ListOfSensor2 = new List<Bitmap>();

                (Parent as MainViewModel).AcqStart(false);

                // Each GrabBitmap waits for its own run of new frames, so the five samples are
                // separate frames and not copies of one.
                for (int i = 0; i < 5; i++)
                {
                    Bitmap original = GrabBitmap();
                    Bitmap leftHalf = ROI(original, 0, 0, original.Width / 2, original.Height);
                    ListOfSensor1.Add(leftHalf);
                    Bitmap rightHalf = ROI(original, original.Width / 2, 0, original.Width / 2, original.Height);
                    ListOfSensor2.Add(rightHalf);

                }


                (this.Parent as MainViewModel).AcqStop();


                // GetAverageBitmap drops the darkest and the brightest of the five samples before
                // averaging.
                Bitmap BitmapOfSensor1 = GetAverageBitmap(ListOfSensor1);
                Bitmap BitmapOfSensor2 = GetAverageBitmap(ListOfSensor2);

                List<Bitmap> result = new List<Bitmap>
                {
                    BitmapOfSensor1,
                    BitmapOfSensor2
                };

                return result;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Builds a bitmap whose every byte is the integer mean of that byte across all inputs. For
        /// example, 100, 101 and 103 give 304 / 3 = 101. All inputs must share size, format and
        /// stride, and an empty list returns null.
        /// </summary>
        public Bitmap CreateAverageBitmap(List<Bitmap> Bitmaps)
        {
            try
            {
                if (Bitmaps.Count == 0)
                    return null;

                List<byte[]> BytesList = new List<byte[]>();

                foreach (Bitmap item in Bitmaps)
                {
                    BytesList.Add(GetData(item));
                }

                byte[] resultBytes = new byte[BytesList[0].Length];

                for (int pixel = 0; pixel < BytesList[0].Length; pixel++)
                {
                    int sum = 0;
                    for (int frame = 0; frame < BytesList.Count; frame++)
                    {
                        // The sum is an int, so even very many 8-bit frames cannot overflow it in
                        // practice.
                        sum += BytesList[frame][pixel];
                    }
                    byte mean = (byte)(sum / BytesList.Count);
                    resultBytes[pixel] = mean;
                }

                // Size, format and palette come from the first input, matching the byte layout
                // copied below.
                Bitmap result = new Bitmap(Bitmaps[0].Width, Bitmaps[0].Height, Bitmaps[0].PixelFormat);
                result.Palette = Bitmaps[0].Palette;
                System.Drawing.Imaging.BitmapData bmpData = result.LockBits(new Rectangle(0, 0, Bitmaps[0].Width, Bitmaps[0].Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, Bitmaps[0].PixelFormat);
                Marshal.Copy(resultBytes, 0, bmpData.Scan0, BytesList[0].Length);
                result.UnlockBits(bmpData);
                return result;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Drops the frames with the lowest and highest mean brightness and averages the rest. When
        /// all means are equal, both index searches land on the last frame, so only one frame is
        /// removed and four of five remain.
        /// </summary>
        public Bitmap GetAverageBitmap(List<Bitmap> Bitmaps)
        {
            try
            {
                List<int> list = new List<int>();
                for (int i = 0; i < Bitmaps.Count; i++)
                    list.Add(CalcAverage(Bitmaps[i]));

                // Ties resolve to the last matching index in both searches, because they compare
                // with <= and >=.
                int MinIndex = CalcMinIndex(list);
                int MaxIndex = CalcMaxIndex(list);

                List<Bitmap> temp = new List<Bitmap>();
                for (int i = 0; i < Bitmaps.Count; i++)
                {
                    if (i == MinIndex || i == MaxIndex)
                        continue;

                    temp.Add(Bitmaps[i]);
                }

                return CreateAverageBitmap(temp);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Checks every interior pixel against the mean of its 3x3 block, the pixel included, and
        /// flags it when it lies more than 30% above or below that mean. For example, eight
        /// neighbours at 100 and a centre at 150 give a mean of 105.6 and an upper bound of 137.2,
        /// so the centre is flagged. The outer ring of pixels is left to the corner and side scans.
        /// </summary>
        private List<DEFECT> InspDefectCenter(Bitmap bitmap)
        {
            try
            {
                List<DEFECT> Defects = new List<DEFECT>();

                int Width = bitmap.Width;
                int Height = bitmap.Height;
                int BitsPerPixel = CalcBitsPerPixel(bitmap);

                int stride = (int)(4 * ((Width * BitsPerPixel + 3) / 4));

                // Indexing assumes one byte per pixel laid out with the stride computed above, so
                // the input must be 8bpp.
                byte[] bytes = GetData(bitmap);
                byte[] ByteList = new byte[9];

                double data = 0;

                for (int j = 1; j < Height - 1; j++)
                {
                    for (int i = 1; i < Width - 1; i++)
                    {
                        ByteList[0] = bytes[(j - 1) * stride + (i - 1)];
                        ByteList[1] = bytes[(j - 1) * stride + (i + 0)];
                        ByteList[2] = bytes[(j - 1) * stride + (i + 1)];
                        ByteList[3] = bytes[(j + 0) * stride + (i - 1)];
                        ByteList[4] = bytes[(j + 0) * stride + (i + 0)];
                        ByteList[5] = bytes[(j + 0) * stride + (i + 1)];
                        ByteList[6] = bytes[(j + 1) * stride + (i - 1)];
                        ByteList[7] = bytes[(j + 1) * stride + (i + 0)];
                        ByteList[8] = bytes[(j + 1) * stride + (i + 1)];
                        foreach (var item in ByteList)
                            data += item;
                        data = data / ByteList.Length;

                        if (bytes[j * stride + i] > data + data * DEFECTTHRESHOLD ||
                            bytes[j * stride + i] < data - data * DEFECTTHRESHOLD)
                        {
                            Defects.Add(new DEFECT(i, j));
                        }
                        // The accumulator is reset for the next pixel; without this the block
                        // means would add up across the row.
                        data = 0;
                    }
                }

                return Defects;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Handles the four corner pixels, each against the mean of the 2x2 block in that corner.
        /// The bitmap must be at least 2x2.
        /// </summary>
        private List<DEFECT> InspDefectCorner(Bitmap bitmap)
        {
            try
            {
                List<DEFECT> Defects = new List<DEFECT>();

                int Width = bitmap.Width;
                int Height = bitmap.Height;
                int BitsPerPixel = CalcBitsPerPixel(bitmap);

                int stride = (int)(4 * ((Width * BitsPerPixel + 3) / 4));

                byte[] bytes = GetData(bitmap);
                byte[] ByteList = new byte[4];

                double data = 0;
                //(0, 0)
                ByteList[0] = bytes[0];
                ByteList[1] = bytes[1];
                ByteList[2] = bytes[stride + 0];
                ByteList[3] = bytes[stride + 1];
                foreach (var item in ByteList)
                    data += item;
                data = data / ByteList.Length;

                // Element 0 is the corner pixel itself, at (0, 0).
                if (ByteList[0] > data + data * DEFECTTHRESHOLD
                    || ByteList[0] < data - data * DEFECTTHRESHOLD)
                {
                    Defects.Add(new DEFECT(0, 0));
                }
                data = 0;

                //(0, 일직선 끝)
                ByteList[0] = bytes[(Height - 2) * stride + 0];
                ByteList[1] = bytes[(Height - 2) * stride + 1];
                ByteList[2] = bytes[(Height - 1) * stride + 0];
                ByteList[3] = bytes[(Height - 1) * stride + 1];
                foreach (var item in ByteList)
                    data += item;
                data = data / ByteList.Length;

                // Element 2 is the bottom-left pixel, at row Height - 1 and column 0.
                if (ByteList[2] > data + data * DEFECTTHRESHOLD ||
                    ByteList[2] < data - data * DEFECTTHRESHOLD)
                {
                    Defects.Add(new DEFECT(0, Height - 1));
                }
                data = 0;

                //(일직선 끝, 0)
                ByteList[0] = bytes[(Width - 2) + 0];
                ByteList[1] = bytes[(Width - 1) + 0];
                ByteList[2] = bytes[stride + (Width - 2)];
                ByteList[3] = bytes[stride + (Width - 1)];
                foreach (var item in ByteList)
                    data += item;
                data = data / ByteList.Length;

                // Element 1 is the top-right pixel, at column Width - 1 of row 0.
                if (ByteList[1] > data + data * DEFECTTHRESHOLD ||
                    ByteList[1] < data - data * DEFECTTHRESHOLD)
                {
                    Defects.Add(new DEFECT(Width - 1, 0));
                }
                data = 0;

                //(Width 일직선 끝, Height 일직선 끝)
                ByteList[0] = bytes[(Height - 2) * stride + (Width - 2)];
                ByteList[1] = bytes[(Height - 2) * stride + (Width - 1)];
                ByteList[2] = bytes[(Height - 1) * stride + (Width - 2)];
                ByteList[3] = bytes[(Height - 1) * stride + (Width - 1)];

                foreach (var item in ByteList)
                    data += item;
                data = data / ByteList.Length;

                // Element 3 is the bottom-right pixel.
                if (ByteList[3] > data + data * DEFECTTHRESHOLD ||
                    ByteList[3] < data - data * DEFECTTHRESHOLD)
                {
                    Defects.Add(new DEFECT(Width - 1, Height - 1));
                }
                data = 0;

                return Defects;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Gathers the edge results in the order top, bottom, right, left. Each side skips its two
        /// end pixels, which the corner scan covers.
        /// </summary>
        private List<DEFECT> InspDefectSide(Bitmap bitmap)
        {
            try
            {
                List<DEFECT> Defects = new List<DEFECT>();

                List<DEFECT> Top = SideTop(bitmap);
                List<DEFECT> Bottom = SideBottom(bitmap);
                List<DEFECT> Right = SideRight(bitmap);
                List<DEFECT> Left = SideLeft(bitmap);

                Defects.AddRange(Top);
                Defects.AddRange(Bottom);
                Defects.AddRange(Right);
                Defects.AddRange(Left);

                return Defects;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Tests each top-row pixel except the two ends against the mean of a 3-wide, 2-tall block
        /// made of it, its row neighbours and the three pixels below. Element 1 of that block is
        /// the pixel under test.
        /// </summary>
        private List<DEFECT> SideTop(Bitmap bitmap)
        {
            try
            {
                List<DEFECT> Defects = new List<DEFECT>();

                int Width = bitmap.Width;
                int Height = bitmap.Height;
                int BitsPerPixel = CalcBitsPerPixel(bitmap);

                int stride = (int)(4 * ((Width * BitsPerPixel + 3) / 4));

                byte[] bytes = GetData(bitmap);
                byte[] ByteList = new byte[6];

                double data = 0;

                for (int i = 1; i < Width - 1; i++)
                {
                    ByteList[0] = bytes[i - 1];
                    ByteList[1] = bytes[i];
                    ByteList[2] = bytes[i + 1];
                    ByteList[3] = bytes[stride + (i - 1)];
                    ByteList[4] = bytes[stride + i];
                    ByteList[5] = bytes[stride + (i + 1)];
                    foreach (var item in ByteList)
                        data += item;
                    data = data / ByteList.Length;

                    if (ByteList[1] > data + data * DEFECTTHRESHOLD ||
                        ByteList[1] < data - data * DEFECTTHRESHOLD)
                    {
                        Defects.Add(new DEFECT(i, 0));
                    }

                    data = 0;
                }

                return Defects;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Bottom-row version of SideTop. The block takes the last two rows, and element 4 is the
        /// bottom-row pixel under test.
        /// </summary>
        private List<DEFECT> SideBottom(Bitmap bitmap)
        {
            try
            {
                List<DEFECT> Defects = new List<DEFECT>();

                int Width = bitmap.Width;
                int Height = bitmap.Height;
                int BitsPerPixel = CalcBitsPerPixel(bitmap);

                int stride = (int)(4 * ((Width * BitsPerPixel + 3) / 4));

                byte[] bytes = GetData(bitmap);
                byte[] ByteList = new byte[6];

                double data = 0;

                for (int i = 1; i < Width - 1; i++)
                {
                    ByteList[0] = bytes[(Height - 2) * stride + (i - 1)];
                    ByteList[1] = bytes[(Height - 2) * stride + (i)];
                    ByteList[2] = bytes[(Height - 2) * stride + (i + 1)];
                    ByteList[3] = bytes[(Height - 1) * stride + (i - 1)];
                    ByteList[4] = bytes[(Height - 1) * stride + (i)];
                    ByteList[5] = bytes[(Height - 1) * stride + (i + 1)];
                    foreach (var item in ByteList)
                        data += item;
                    data = data / ByteList.Length;

                    if (ByteList[4] > data + data * DEFECTTHRESHOLD ||
                        ByteList[4] < data - data * DEFECTTHRESHOLD)
                    {
                        Defects.Add(new DEFECT(i, Height - 1));
                    }
                    data = 0;
                }

                return Defects;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Tests each right-column pixel except the two ends against a 2-wide, 3-tall block from
        /// the last two columns. Element 3 is the right-column pixel in the middle row.
        /// </summary>
        private List<DEFECT> SideRight(Bitmap bitmap)
        {
            try
            {
                List<DEFECT> Defects = new List<DEFECT>();

                int Width = bitmap.Width;
                int Height = bitmap.Height;
                int BitsPerPixel = CalcBitsPerPixel(bitmap);

                int stride = (int)(4 * ((Width * BitsPerPixel + 3) / 4));

                byte[] bytes = GetData(bitmap);
                byte[] ByteList = new byte[6];

                double data = 0;

                for (int i = 1; i < Height - 1; i++)
                {
                    ByteList[0] = bytes[(i - 1) * stride + (Width - 2)];
                    ByteList[1] = bytes[(i - 1) * stride + (Width - 1)];
                    ByteList[2] = bytes[(i) * stride + (Width - 2)];
                    ByteList[3] = bytes[(i) * stride + (Width - 1)];
                    ByteList[4] = bytes[(i + 1) * stride + (Width - 2)];
                    ByteList[5] = bytes[(i + 1) * stride + (Width - 1)];
                    foreach (var item in ByteList)
                        data += item;
                    data = data / ByteList.Length;

                    if (ByteList[3] > data + data * DEFECTTHRESHOLD ||
                        ByteList[3] < data - data * DEFECTTHRESHOLD)
                    {
                        Defects.Add(new DEFECT(Width - 1, i));
                    }
                    data = 0;
                }

                return Defects;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Left-column version of SideRight using the first two columns. Element 2 is the
        /// left-column pixel in the middle row.
        /// </summary>
        private List<DEFECT> SideLeft(Bitmap bitmap)
        {
            try
            {
                List<DEFECT> Defects = new List<DEFECT>();

                int Width = bitmap.Width;
                int Height = bitmap.Height;
                int BitsPerPixel = CalcBitsPerPixel(bitmap);

                int stride = (int)(4 * ((Width * BitsPerPixel + 3) / 4));

                byte[] bytes = GetData(bitmap);
                byte[] ByteList = new byte[6];

                double data = 0;

                for (int i = 1; i < Height - 1; i++)
                {
                    ByteList[0] = bytes[(i - 1) * stride + 0];
                    ByteList[1] = bytes[(i - 1) * stride + 1];
                    ByteList[2] = bytes[(i) * stride + 0];
                    ByteList[3] = bytes[(i) * stride + 1];
                    ByteList[4] = bytes[(i + 1) * stride + 0];
                    ByteList[5] = bytes[(i + 1) * stride + 1];
                    foreach (var item in ByteList)
                        data += item;
                    data = data / ByteList.Length;

                    if (ByteList[2] > data + data * DEFECTTHRESHOLD ||
                        ByteList[2] < data - data * DEFECTTHRESHOLD)
                    {
                        Defects.Add(new DEFECT(0, i));
                    }
                    data = 0;
                }

                return Defects;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Keeps a defect point when at least a set number of pixels in its 5x5 neighbourhood
        /// deviate from a local median level. The neighbourhood includes the point itself. The
        /// limits are read from the INI file for each point.
        /// </summary>
        public List<DefectPoint> SearchCluster5x5(Bitmap bitmap, List<DefectPoint> DefectList)
        {
            try
            {
                List<DefectPoint> listResult = new List<DefectPoint>();
                int Width = bitmap.Width;
                int Height = bitmap.Height;
                int BitsPerPixel = CalcBitsPerPixel(bitmap);
                int stride = (int)(4 * ((Width * BitsPerPixel + 3) / 4));
                byte[] bytes = GetData(bitmap);

                foreach (var item in DefectList)
                {
                    List<byte> TestByte = new List<byte>();
                    // i walks columns and j walks rows, so bytes are read at i + j * stride.
                    // Positions outside the bitmap are filled with 0.
                    for (int i = item.x - 2; i < item.x + 3; i++)
                    {
                        for (int j = item.y - 2; j < item.y + 3; j++)
                        {
                            if (i < 0 || j < 0 || i > Width - 1 || j > Height - 1)
                            {
                                TestByte.Add((byte)0);
                            }
                            else
                            {
                                TestByte.Add(bytes[i + j * stride]);
                            }
                        }
                    }
                    // Removing zeros drops the out-of-bounds fill and also any real pixel with
                    // value 0.
                    List<byte> nonZeroBytes = new List<byte>();
                    foreach (byte value in TestByte)
                    {
                        if (value != 0)
                        {
                            nonZeroBytes.Add(value);
                        }
                    }

                    // The median level is the mean of the three middle sorted values. For example,
                    // with 25 values halfLength is 12 and indexes 11, 12 and 13 are used. This
                    // needs at least three non-zero values in the window.
                    byte[] sortedBytes = ImageProcess.ImageProcess.SelectionSort(nonZeroBytes.ToArray());

                    int halfLength = nonZeroBytes.Count / 2;

                    double reference = (sortedBytes[halfLength - 1] + sortedBytes[halfLength] + sortedBytes[halfLength + 1]) / 3.0;

                    // InspDefectGain is a percentage: an INI value of 25 gives a tolerance of
                    // 0.25, and with no value the 30% default applies.
                    double percentage = DEFECTTHRESHOLD;
                    if(string.IsNullOrEmpty(GetMinMaxString("Pass 기준", "InspDefectGain")) == false)
                    {
                        percentage = GetMinMaxDouble("Pass 기준", "InspDefectGain") / 100;
                    }

                    int intAdjacentDefectPixelCount = 2;
                    if(string.IsNullOrEmpty(GetMinMaxString("Pass 기준", "InspClusterAdjacentDefectPixelCount")) == false)
                    {
                        intAdjacentDefectPixelCount = GetMinMaxInt32("Pass 기준", "InspClusterAdjacentDefectPixelCount");
                    }

                    int cnt = 0;
                    foreach(byte value in nonZeroBytes)
                    {
                        double pixel = System.Convert.ToDouble(value);
                        // A pixel counts when its ratio to the median level is outside 1 +/-
                        // tolerance. For example, with a level of 100 and a tolerance of 0.3, a
                        // pixel at 140 counts and one at 125 does not.
                        if (pixel / reference > 1.0 + percentage || pixel / reference < 1.0 - percentage)
                        {
                            cnt++;
                        }
                    }

                    // With the default of 2, the defect pixel itself plus one more deviating pixel
                    // in the window is enough to report a cluster.
                    if (intAdjacentDefectPixelCount <= cnt)
                        listResult.Add(item);
                }

                return listResult;
            }
            catch (Exception ex) { throw; }
        }


        /// <summary>
        /// Joins points as "[x,y]" with no separator, for example "[3,4][10,2]". An empty list
        /// gives an empty string.
        /// </summary>
        public string DefectPointToString(List<DEFECT> Defects)
        {
            try
            {
                string result = string.Empty;
                foreach (var item in Defects)
                {
                    result += "[" + item.x + "," + item.y + "]";
                }

                return result;
            }
            catch (Exception ex) { throw; }
        }

        private byte[] StringToByte(string str)
        {
            byte[] str_byte = Encoding.UTF8.GetBytes(str);
            return str_byte;
        }

        /// <summary>
        /// Starts from 1000, which is above any byte mean, so the first element always becomes the
        /// candidate. An empty list returns 0.
        /// </summary>
        public int CalcMinIndex(List<int> Average)
        {
            try
            {
                int minIndex = 0;
                int Min = 1000;
                for (int i = 0; i < Average.Count; i++)
                {
                    if (Average[i] <= Min)
                    {
                        Min = Average[i];
                        minIndex = i;
                    }
                }

                return minIndex;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Starts from -1, so the first element always becomes the candidate. An empty list returns
        /// 0.
        /// </summary>
        public int CalcMaxIndex(List<int> Average)
        {
            try
            {
                int maxIndex = 0;
                int Max = -1;
                for (int i = 0; i < Average.Count; i++)
                {
                    if (Average[i] >= Max)
                    {
                        Max = Average[i];
                        maxIndex = i;
                    }
                }

                return maxIndex;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Passes the display queue to the static ImageDisplayEvent on the calling thread, which is
        /// the timer thread when called from Timer_Elapsed.
        /// </summary>
        public void ImageDisp(Queue<Bitmap> Queue)
        {
            try
            {
                ImageDisplayEvent(Queue);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Grabs one frame synchronously with the library's GrabImage into a native buffer of Width
        /// * Height bytes, wraps that memory as an 8bpp bitmap, clones it with a grey palette and
        /// frees the buffer. This path does not go through CamCallback.
        /// </summary>
        public Bitmap GrabImage()
        {
            try
            {
                int width = 0;
                int height = 0;
                this.vfg.GetIntReg(this.hDevice, "Width", ref width);
                this.vfg.GetIntReg(this.hDevice, "Height", ref height);
                uint num = (uint)(width * height);
                // Rows are padded to a multiple of 4 bytes; width 642 gives 4 * ((642 + 3) / 4) =
                // 644.
                int stride = 4 * ((width + 3) / 4);
                IntPtr intPtr = default(IntPtr);


                intPtr = Marshal.AllocHGlobal((int)num);
                this.status = this.vfg.GrabImage(this.hDevice, intPtr, num);

                // The buffer is freed before throwing, so a failed grab does not keep native
                // memory.
                if (this.status != 0)
                {
                    Marshal.FreeHGlobal(intPtr);
                    throw new Exception("vfg.GrabImage failed : " + this.status);
                }
                
                // This constructor makes the bitmap read straight from the native buffer, so it
                // must not be used after FreeHGlobal.
                Bitmap image = new Bitmap(width, height, stride, System.Drawing.Imaging.PixelFormat.Format8bppIndexed, intPtr);
                // The clone is what gets the palette and is returned; the buffer is freed only
                // after it exists.
                Bitmap bitmap = (image.Clone() as Bitmap);
                this.SetGrayscalePalette(bitmap);
                Marshal.FreeHGlobal(intPtr);
                intPtr = IntPtr.Zero;
                return (Bitmap)bitmap;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Reads a feature by its declared format and returns it boxed: int, double or decoded
        /// string. An unknown format shows a message and returns -1. Every read is logged with its
        /// value.
        /// </summary>
        public object GetUserReg(int userFormat, string FeatureName)
        {
            object obj;

            int outIntValue = -1;
            double outFloatValue = -1;
            byte[] outStrValue;

            switch (userFormat)
            {
                case Const.USERFORMAT_INT:
                    this.status = this.vfg.GetIntReg(this.hDevice, FeatureName, ref outIntValue);
                    if (this.status != 0)
                    {
                        throw new Exception("GetUserReg-GetIntReg failed : " + this.status);
                    }
                    obj = outIntValue;
                    break;
                case Const.USERFORMAT_FLOAT:
                    this.status = this.vfg.GetFloatReg(this.hDevice, FeatureName, ref outFloatValue);
                    if (this.status != 0)
                    {
                        throw new Exception("GetUserReg-GetFloatReg failed : " + this.status);
                    }
                    obj = outFloatValue;
                    break;
                case Const.USERFORMAT_STRING:
                    // String and enum reads use the two-call length pattern through the shared
                    // size field, so the second call receives exactly the length the first
                    // reported.
                    this.status = this.vfg.GetStrReg(this.hDevice, FeatureName, null, ref this.size);
                    if (this.status != 0)
                    {
                        throw new Exception("GetUserReg-GetStrReg failed : " + this.status);
                    }
                    outStrValue = new byte[this.size];
                    this.status = this.vfg.GetStrReg(this.hDevice, FeatureName, outStrValue, ref this.size);
                    if (this.status != 0)
                    {
                        throw new Exception("GetUserReg-GetStrReg failed : " + this.status);
                    }
                    obj = Encoding.Default.GetString(outStrValue);
                    break;
                case Const.USERFORMAT_ENUM:
                    this.status = this.vfg.GetEnumReg(this.hDevice, FeatureName, null, ref this.size);
                    if (this.status != 0)
                    {
                        throw new Exception("GetUserReg-GetEnumReg failed : " + this.status);
                    }
                    outStrValue = new byte[this.size];
                    this.status = this.vfg.GetEnumReg(this.hDevice, FeatureName, outStrValue, ref this.size);
                    if (this.status != 0)
                    {
                        throw new Exception("GetUserReg-GetEnumReg failed : " + this.status);
                    }
                    obj = Encoding.Default.GetString(outStrValue);
                    break;

                default:
                    MessageBox.Show("GetUserReg Error!! Check UserFormat.");
                    obj = -1;
                    break;
            }
            LogLog.Info("Get " + FeatureName + " ==> " + obj);
            return obj;
        }

        /// <summary>
        /// Writes a feature value. Names containing "Auto" are handled as auto features: the enum
        /// value is written and a related register is watched for a change. All other names are
        /// dispatched by format, parsing the value where needed. Every failure throws with the
        /// status and feature name, and every success is logged.
        /// </summary>
        public void SetUserReg(int userFormat, string FeatureName, object setValue)
        {
            #region 
            if (FeatureName.Contains("Auto"))
            {
                string TargetReg = "";

                // Maps each auto feature to the register that the automatic control changes.
                // Another name containing "Auto" leaves the target empty.
                if (FeatureName == "ExposureAuto")
                    TargetReg = "ExposureTime";
                else if (FeatureName == "BalanceWhiteAuto")
                    TargetReg = "BalanceRatio";
                else if (FeatureName == "GainAuto")
                    TargetReg = "GainRaw";

                double a = -1, b = -1;
                int cnt = 0;
                bool bIsSucceed = true;
                // Up to nine tries: read the target, write the auto mode, read the target again.
                // The loop ends early when the two reads are equal; if the value changed on all
                // nine tries, the timeout exception below is thrown.
                while (cnt < 9)
                {
                    status = this.vfg.GetFloatReg(this.hDevice, TargetReg, ref a);
                    if (status != 0)
                    {
                        throw new Exception("GetUserReg - " + FeatureName + " : " + this.status);
                    }

                    status = this.vfg.SetEnumReg(this.hDevice, FeatureName, (string)setValue);
                    if (status != 0)
                    {
                        throw new Exception("SetUserReg - " + FeatureName + " : " + this.status);
                    }

                    status = this.vfg.GetFloatReg(this.hDevice, TargetReg, ref b);
                    if (status != 0)
                    {
                        throw new Exception("SetUserReg - " + FeatureName + " : " + this.status);
                    }

                    // Equal readings before and after the write end the loop and clear the flag,
                    // which prevents the timeout exception.
                    if (a == b)
                    {
                        bIsSucceed = false;
                        break;
                    }
                    cnt++;
                }

                if (bIsSucceed)
                {
                    throw new Exception("SetUserReg - Auto Set TimeOut");
                }
            }
            else
            {
                // Int and float values may arrive as any object whose ToString parses. String and
                // enum values must already be strings, because the as-cast yields null otherwise.
                switch (userFormat)
                {
                    case Const.USERFORMAT_INT:
                        int _int = -1;
                        if (!int.TryParse(setValue.ToString(), out _int))
                        {
                            throw new Exception("SetUserReg-CastInt failed : " + status
        + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }

                        this.status = this.vfg.SetIntReg(this.hDevice, FeatureName, _int);
                        if (this.status != 0)
                        {
                            throw new Exception("SetUserReg-SetIntReg failed : " + this.status
                            + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }
                        break;
                    case Const.USERFORMAT_FLOAT:
                        double _double = -1;
                        if (!double.TryParse(setValue.ToString(), out _double))
                        {
                            throw new Exception("SetUserReg-CastDouble failed : " + status
        + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }

                        this.status = this.vfg.SetFloatReg(this.hDevice, FeatureName, _double);
                        if (this.status != 0)
                        {
                            throw new Exception("SetUserReg-SetFloatReg failed : " + this.status
                            + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }
                        break;

                    case Const.USERFORMAT_STRING:
                        string str = setValue as string;

                        if (str == null)
                        {
                            throw new Exception("SetUserReg - CastString failed : " + status
    + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }

                        this.status = this.vfg.SetStrReg(this.hDevice, FeatureName, str);
                        if (this.status != 0)
                        {
                            throw new Exception("SetUserReg - SetStrReg failed : " + this.status
                            + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }
                        break;
                    case Const.USERFORMAT_ENUM:
                        string str2 = setValue as string;

                        if (str2 == null)
                        {
                            throw new Exception("SetUserReg - CastString failed : " + status
    + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }

                        this.status = this.vfg.SetEnumReg(this.hDevice, FeatureName, str2);
                        if (this.status != 0)
                        {
                            throw new Exception("SetUserReg - SetEnumReg failed : " + this.status
                             + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }
                        break;

                    // Commands carry no value, so anything but null is rejected before the command
                    // register is triggered.
                    case Const.USERFORMAT_CMD:
                        if (setValue != null)
                        {
                            throw new Exception("SetUserReg - SetCmd must be NULL : " + status
         + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }

                        this.status = this.vfg.SetCmdReg(this.hDevice, FeatureName);
                        if (this.status != 0)
                        {
                            throw new Exception("SetUserReg - trigger command failed : " + this.status
                            + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }
                        break;

                    // setValue must be a boxed bool; it is unboxed before the null check runs.
                    case Const.USERFORMAT_BOOL:
                        bool _bool = (bool)setValue;
                        if (setValue == null)
                        {
                            throw new Exception("SetUserReg - SetBool Cast Bool failed : " + status
    + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }

                        this.status = this.vfg.SetBoolReg(this.hDevice, FeatureName, _bool);
                        if (this.status != 0)
                        {
                            throw new Exception("SetUserReg - SetBool failed : " + this.status
                            + string.Format("\n userFormat:{0} FeatureName:{1}", userFormat, FeatureName));
                        }
                        break;

                    default:
                        throw new Exception("SetUserReg - userFormat is invalid : " + this.status);
                }
            }
            LogLog.Info("Set " + FeatureName + " to " + setValue);
            #endregion
        }
        /// <summary>
        /// Reads a device-info entry by numeric id with the two-call length pattern. The id is
        /// passed through unchanged.
        /// </summary>
        public string GetDeviceInfo(int FeatureName)
        {
            this.status = this.vfg.GetEnumDeviceInfo((uint)this.hDevice, FeatureName, null, ref this.size);
            if (this.status != 0)
            {
                throw new Exception("GetDeviceInfo failed : " + this.status);
            }

            byte[] EnumString = new byte[this.size];
            this.status = this.vfg.GetEnumDeviceInfo((uint)this.hDevice, FeatureName, EnumString, ref this.size);
            if (this.status != 0)
            {
                throw new Exception("GetDeviceInfo failed : " + this.status);
            }

            return Encoding.Default.GetString(EnumString);
        }
        /// <summary>
        /// Returns true while no more than maxTimeOut milliseconds have passed since startTickTime,
        /// a value from DateTime.Now.Ticks. For example, 1500 ms after the start with a limit of
        /// 1000 gives false.
        /// </summary>
        public bool TickTimeCheck(long startTickTime, int maxTimeOut)
        {
            try
            {
                long currentTickTime = DateTime.Now.Ticks - startTickTime;
                TimeSpan span = new TimeSpan(currentTickTime);
                if (span.TotalMilliseconds > maxTimeOut)
                    return false;
                return true;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Initialises the library only when it reports that it is not initialised yet, so repeated
        /// calls do nothing.
        /// </summary>
        public void InitSystem()
        {
            try
            {
                bool isInitSystem = false;
                vfg.IsInitSystem(ref isInitSystem);
                if (!isInitSystem)
                {
                    status = vfg.InitSystem();
                    if (status != 0)
                    {
                        throw new Exception("Init failed : " + status);
                    }
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Opens the first camera when no handle is held yet or the library reports the current
        /// handle as closed. It refreshes the device list first so a camera attached after startup
        /// is found.
        /// </summary>
        public void OpenDevice()
        {
            try
            {
                bool isOpenDevice = false;
                vfg.IsOpenDevice(this.hDevice, ref isOpenDevice);
                if (hDevice == -1 || !isOpenDevice)
                {
                    status = vfg.UpdateDevice();
                    if (status != 0)
                    {
                        throw new Exception("Update device failed : " + status);
                    }

                    status = vfg.GetAvailableCameraNum(ref camNum);
                    if (camNum == 0)
                    {
                        throw new Exception("AvailableCameraNum is 0.");
                    }

                    // Always opens index 0, whatever the number of cameras found.
                    status = vfg.OpenDevice(0, ref hDevice);
                    if (status != 0)
                    {
                        throw new Exception("Open device failed : " + status);
                    }
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Initialises the library, then keeps trying OpenDevice until it succeeds or maxTimeOut
        /// milliseconds pass. Between failures it creates a fresh library instance and waits one
        /// second. When the time runs out it throws with the last status.
        /// </summary>
        public void CameraInit(int maxTimeOut)
        {
            try
            {
                // Cleared first so a failed attempt never leaves an earlier true value behind.
                isCameraInit = false;
                InitSystem();

                long startTickTime = DateTime.Now.Ticks;

                // The timeout is checked only at the start of each attempt, so one slow attempt
                // plus the one-second pause can run past the limit.
                while (TickTimeCheck(startTickTime, maxTimeOut))
                {
                    try
                    {
                        OpenDevice();
                        isAcqStart = false;

                        isCameraInit = true;
                        System.Threading.Thread.Sleep(100);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // A new wrapper instance is used for the next attempt. InitSystem is not
                        // called again on it.
                        vfg = new Crevis.VirtualFG40Library.VirtualFG40Library();
                        System.Threading.Thread.Sleep(1000);
                    }
                }

                if (!isCameraInit)
                {
                    throw new Exception("관리자에게 문의하세요. CameraInit failed : " + status);
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Stops acquisition and closes the device if it is open, frees the library system, resets
        /// both flags and releases the callback handle. Also called from the finalizer.
        /// </summary>
        public void CloseCameraAndFreeLibrary()
        {
            bool isInitSystem = false;
            vfg.IsInitSystem(ref isInitSystem);
            if (isInitSystem)
            {
                bool isOpenDevice = false;
                vfg.IsOpenDevice(hDevice, ref isOpenDevice);
                if (isOpenDevice)
                {
                    System.Threading.Thread.Sleep(100);
                    // Acquisition is stopped before the handle is closed, and the device is closed
                    // before the callback handle is freed. The driver therefore stops calling
                    // CamCallback before its delegate may be collected.
                    AcqStop();
                    vfg.CloseDevice(hDevice);
                }
                vfg.FreeSystem();
            }

            isAcqStart = false;
            isCameraInit = false;
            // Freeing the handle also allows SetCamCallback to register again later.
            if (gch.IsAllocated)
            {
                gch.Free();
            }
            LogLog.Info("----- End Inspection -----");
        }

        //화면 캡처도 그랩을 받아서 하기 때문에 취급 주의
        public Bitmap GrabBitmap()
        {
            // Waits for ten frame signals, each within 3 seconds, then returns a clone of the
            // latest frame, or null if none has been decoded. The event may already hold one
            // signal from an earlier frame, so at least nine of the ten waits need frames that
            // arrive after the call.
            try
            {
                for (int i = 0; i < 10; i++)
                {
                    // A three-second gap between frames aborts the grab with an exception. The
                    // message box below shows the stack before the exception is rethrown.
                    if (!_frameReadyEvent.WaitOne(3000))
                    {
                        throw new Exception("영상이 들어오지 않았습니다.");
                    }
                }
                // Cloning inside the lock keeps CamCallback from disposing the source halfway
                // through the copy.
                Bitmap result = null;
                lock (_lockObj)
                {
                    if(_bitmap != null)
                        result = (Bitmap)_bitmap.Clone();
                }
                return result;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Starts acquisition through the parent view model, grabs one frame and stops acquisition
        /// again.
        /// </summary>
        public Bitmap GrabOnlyOneBitmap()
        {
            try
            {
                (Parent as MO3Inspector.ViewModel.MainViewModel).AcqStart(false);
                Bitmap result = GrabBitmap();
                (Parent as MO3Inspector.ViewModel.MainViewModel).AcqStop();

                return result;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Loads the trigger timing defaults by writing four integer registers. The frame trigger
        /// count equals FRAMEMERGINGSETNUM, which is the number of frames per buffer that
        /// InspFrameMergeTRIG expects.
        /// </summary>
        public void SetCamDefault()
        {
            LogLog.Info("카메라 기본설정 로드...");
            SetUserReg(Const.USERFORMAT_INT, "SyncTriggerInterval", 3125000);
            SetUserReg(Const.USERFORMAT_INT, "FrameTriggerInterval", 189394);
            SetUserReg(Const.USERFORMAT_INT, "SyncTriggerCount", int.MaxValue);
            SetUserReg(Const.USERFORMAT_INT, "FrameTriggerCount", Const.FRAMEMERGINGSETNUM);
            m_QueueInsp.Clear();
        }

        /// <summary>
        /// Registers CamCallback for event 0 and pins its delegate with a GCHandle. A second call
        /// while the handle exists only shows a message and returns, so the callback is registered
        /// at most once per handle.
        /// </summary>
        public void SetCamCallback()
        {
            try
            {
                if (gch.IsAllocated)
                {
                    System.Windows.MessageBox.Show("Callback 이미 선언됨. 다음으로 넘어감.");
                    return;
                }
                Crevis.VirtualFG40Library.VirtualFG40Library.CallbackFunc cb = new Crevis.VirtualFG40Library.VirtualFG40Library.CallbackFunc(CamCallback);
                status = vfg.SetCallbackFunction(hDevice, 0, cb, (IntPtr)0);
                if (status != 0)
                {
                    throw new Exception("Set Cam CallBack failed : " + status);
                }
                // The handle is allocated only after registration succeeds, so a failed
                // registration leaves no handle and can be retried.
                gch = GCHandle.Alloc(cb);
                LogLog.Info("콜백 등록");
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Copies length bytes from native memory into a new array; the source must hold at least
        /// that many bytes.
        /// </summary>
        public static byte[] CopyIntPtrToByteArray(System.IntPtr source, int length)
        {
            byte[] dest = new byte[length];
            System.Runtime.InteropServices.Marshal.Copy(source, dest, 0, length);
            return dest;
        }

        /// <summary>
        /// Returns the start index of every occurrence of needle in haystack, overlapping ones
        /// included. For example, needle FF D8 in FF D8 FF D8 gives [0, 2]. Null or empty inputs
        /// and a needle longer than the haystack give an empty list.
        /// </summary>
        public static List<int> FindAllByteArrayOccurrences(byte[] haystack, byte[] needle)
        {
            try
            {
                List<int> result = new List<int>();

                if (haystack == null || needle == null || haystack.Length == 0 || needle.Length == 0 || needle.Length > haystack.Length)
                {
                    return result;
                }

                // The last start position is Length - needle.Length, so the inner comparison never
                // reads past the end.
                for (int i = 0; i < haystack.Length - needle.Length + 1; i++)
                {
                    if (haystack[i] == needle[0])
                    {
                        bool matchFound = true;
                        for (int j = 1; j < needle.Length; j++)
                        {
                            if (haystack[i + j] != needle[j])
                            {
                                matchFound = false;
                                break;
                            }
                        }

                        if (matchFound)
                        {
                            result.Add(i);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Splits a buffer holding several JPEG images into separate images by pairing the i-th
        /// start marker (FF D8) with the i-th end marker (FF D9), decodes each and stacks them top
        /// to bottom. It returns null when either marker is missing. The marker counts are stored
        /// for InspFrameMergeTRIG.
        /// </summary>
        public Bitmap JpegToBitmap(byte[] jpegData)
        {
            try
            {
                byte[] soi = { 0xFF, 0xD8 };
                List<int> soiIndices = FindAllByteArrayOccurrences(jpegData, soi);

                byte[] eoi = { 0xFF, 0xD9 };
                List<int> eoiIndices = FindAllByteArrayOccurrences(jpegData, eoi);

                // Stored before any decoding, so the counts describe the raw buffer even when
                // decoding fails later.
                _soiCount = soiIndices.Count;
                _eoiCount = eoiIndices.Count;

                if (_soiCount == 0 || _eoiCount == 0)
                    return null;

                Console.WriteLine("_soiCount : " + _soiCount);
                Console.WriteLine("_eoiCount : " + _eoiCount);

                int count = 0;

                // More end markers than start markers means the buffer begins in the middle of an
                // image. Dropping the first end marker lines the remaining pairs up; only one is
                // dropped.
                if (soiIndices.Count < eoiIndices.Count)
                    eoiIndices.RemoveAt(0);

                // The pair count follows the end markers. Extra start markers at the end of the
                // buffer, which have no end, are ignored.
                count = eoiIndices.Count;

                List<Bitmap> result = new List<Bitmap>();
                for (int i = 0; i < count; i++)
                {
                    // Covers the start marker through both bytes of the end marker. For example, a
                    // start at 0 and an end marker at 98 give (98 + 1) - 0 + 1 = 100 bytes,
                    // indexes 0 to 99.
                    int imageSize = (eoiIndices[i] + 1) - soiIndices[i] + 1;
                    byte[] temp = new byte[imageSize];
                    Array.Copy(jpegData, soiIndices[i], temp, 0, imageSize);
                    result.Add(CreateBitmap(temp));
                }

                // The merged image has its own pixel memory, so the decoded pieces can be disposed
                // right after.
                Bitmap merged = MergeBitmapsVertically(result.ToArray());
                result.ForEach(b => b.Dispose());
                return merged;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Stacks bitmaps vertically into one new 8bpp grey image as wide as the first input. Rows
        /// are copied as raw bytes at the merged stride, so every input must be 8bpp with the same
        /// width as the first.
        /// </summary>
        public Bitmap MergeBitmapsVertically(Bitmap[] bitmaps)
        {
            if (bitmaps == null || bitmaps.Length == 0)
                return null;

            int width = bitmaps[0].Width;
            int height = bitmaps.Sum(b => b.Height);

            // The merged height is the sum of all input heights; for example, 16 frames of 100
            // rows give 1600 rows.
            Bitmap merged = new Bitmap(width, height, PixelFormat.Format8bppIndexed);

            // Writes all 256 grey entries so index n displays as grey level n.
            ColorPalette palette = merged.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            merged.Palette = palette;

            BitmapData mergedData = merged.LockBits(new Rectangle(0, 0, merged.Width, merged.Height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

            int offset = 0;
            foreach (Bitmap b in bitmaps)
            {
                BitmapData bData = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
                int byteCount = bData.Stride * bData.Height;
                byte[] buffer = new byte[byteCount];
                Marshal.Copy(bData.Scan0, buffer, 0, byteCount);
                // offset counts rows already written, so each input starts directly below the
                // previous one in the merged buffer.
                Marshal.Copy(buffer, 0, new IntPtr(mergedData.Scan0.ToInt64() + offset * mergedData.Stride), byteCount);
                b.UnlockBits(bData);
                offset += b.Height;
            }

            merged.UnlockBits(mergedData);
            return merged;
        }

        /// <summary>
        /// The stream is left open for the life of the Bitmap, which GDI+ may decode from later.
        /// </summary>
        public Bitmap CreateBitmap(byte[] array)
        {
            try
            {
                // Data that cannot be decoded makes the Bitmap constructor throw. The exception
                // passes through JpegToBitmap to CamCallback, which drops the frame.
                return new Bitmap(new System.IO.MemoryStream(array));
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Native callback run on the driver's thread for each acquisition event. Event 0 carries a
        /// buffer of Width * Height bytes, which holds the JPEG frames of one trigger burst. The
        /// frames are merged, stored as the current frame under the lock, and GrabBitmap is woken.
        /// </summary>
        private int CamCallback(int nEventID, IntPtr pBuffer, IntPtr pUserData)
        {
            try
            {
                // Any event other than 0 is logged and answered with -1 without reading the
                // buffer.
                if (nEventID != 0)
                {
                    LogLog.Info("EventID != VirtualFG40Library.EVENT_NEW_IMAGE");
                    return -1;
                }

                // Width and height are read from the device on every event, so the copy size
                // follows the current register values.
                vfg.GetIntReg(hDevice, "Width", ref width);
                vfg.GetIntReg(hDevice, "Height", ref height);

                // Copies exactly Width * Height bytes. The JPEG data must fit inside that span for
                // its end markers to be found.
                int size = (int)(width * height);
                byte[] result = CopyIntPtrToByteArray(pBuffer, size);
                Bitmap bitmap = JpegToBitmap(result);
                // A buffer with no complete marker pair returns 0 without signalling, so
                // GrabBitmap keeps waiting for a usable frame.
                if(bitmap == null)
                {
                    return 0;
                }

                lock (_lockObj)
                {
                    // The previous frame is disposed inside the lock. Readers that clone under the
                    // same lock therefore never see it disposed halfway through.
                    _bitmap?.Dispose();
                    _bitmap = bitmap.Clone() as System.Drawing.Bitmap; //그랩 이미지 나오는 곳.
                }
                bitmap.Dispose();
                // Signalled only after the new frame is stored, so a woken GrabBitmap always finds
                // the new image.
                _frameReadyEvent.Set();

            }
            catch (Exception ex)
            {
                // Thrown back into the driver's thread the exception would end the process; the
                // frame is dropped instead, as for an unknown event.
                LogLog.Info("Callback Exception!!!!!!!!! " + ex.Message);
                return -1;
            }
            return 0;
        }

       
        /// <summary>
        /// Starts acquisition when this class has not already started it, waits 100 ms and starts
        /// the display timer. Errors are shown in a message box and not rethrown, so callers carry
        /// on as if it had worked.
        /// </summary>
        public void AcqStart()
        {
            try
            {
                if (isAcqStart == false)
                {
                    status = this.vfg.AcqStart(this.hDevice);
                    if (status != 0)
                    {
                        AcqStop();
                        throw new Exception("Acqusition Start failed : " + this.status);
                    }

                    LogLog.Info("AcqStart!!");
                    // The pause runs before the flag and timer are set, so the first display ticks
                    // come at least 100 ms after the start.
                    System.Threading.Thread.Sleep(100);
                    isAcqStart = true;
                    _timer.Start();
                }

            }
            catch (Exception ex) 
            {
                System.Windows.MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// Stops acquisition and the display timer only when this class marked acquisition as
        /// started. Failures are shown in a message box and not rethrown, and then the flag stays
        /// true.
        /// </summary>
        public void AcqStop()
        {
            try
            {
                if (isAcqStart == true)
                {
                    status = vfg.AcqStop(hDevice);
                    if (status != 0)
                    {
                        throw new Exception("Acqusition Stop failed : " + status);
                    }

                    LogLog.Info("AcqStop!!");
                    isAcqStart = false;
                    _timer.Stop();
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes the X-reverse register for both sensors under the shared flip lock. A failed
        /// write is logged and shown, but the second sensor is still written and nothing is thrown.
        /// </summary>
        public void SetHFlip(bool Value)
        {
            try
            {
                lock(m_lockObjHVFlip)
                {
                    status = vfg.SetBoolReg(hDevice, "Sensor0ReverseX", Value);
                    if (status != 0)
                    {
                        string strResult = "Error!! --> " + $"SetUserReg - SetBool failed : ";
                        LogLog.Error(strResult);
                        System.Windows.MessageBox.Show(strResult);
                    }
                    status = vfg.SetBoolReg(hDevice, "Sensor1ReverseX", Value);
                    if (status != 0)
                    {
                        string strResult = "Error!! --> " + $"SetUserReg - SetBool failed : ";
                        LogLog.Error(strResult);
                        System.Windows.MessageBox.Show(strResult);
                    }
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Y-reverse counterpart of SetHFlip for both sensors, with the same lock and error
        /// handling.
        /// </summary>
        public void SetVFlip(bool Value)
        {
            try
            {
                lock(m_lockObjHVFlip)
                {
                    status = vfg.SetBoolReg(hDevice, "Sensor0ReverseY", Value);
                    if (status != 0)
                    {
                        string strResult = "Error!! --> " + $"SetUserReg - SetBool failed : ";
                        LogLog.Error(strResult);
                        System.Windows.MessageBox.Show(strResult);
                    }
                    status = vfg.SetBoolReg(hDevice, "Sensor1ReverseY", Value);
                    if (status != 0)
                    {
                        string strResult = "Error!! --> " + $"SetUserReg - SetBool failed : ";
                        LogLog.Error(strResult);
                        System.Windows.MessageBox.Show(strResult);
                    }

                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Writes the same value to both X and Y reverse registers of both sensors, without taking
        /// the flip lock. Each failure is logged and shown, and the remaining writes still run.
        /// </summary>
        public void SetHVFlipFalse(bool Value)
        {
            try
            {
                status = vfg.SetBoolReg(hDevice, "Sensor0ReverseX", Value);
                if (status != 0)
                {
                    string strResult = "Error!! --> " + $"SetUserReg - SetBool failed : ";
                    LogLog.Error(strResult);
                    System.Windows.MessageBox.Show(strResult);
                }
                status = vfg.SetBoolReg(hDevice, "Sensor1ReverseX", Value);
                if (status != 0)
                {
                    string strResult = "Error!! --> " + $"SetUserReg - SetBool failed : ";
                    LogLog.Error(strResult);
                    System.Windows.MessageBox.Show(strResult);
                }
                status = vfg.SetBoolReg(hDevice, "Sensor0ReverseY", Value);
                if (status != 0)
                {
                    string strResult = "Error!! --> " + $"SetUserReg - SetBool failed : ";
                    LogLog.Error(strResult);
                    System.Windows.MessageBox.Show(strResult);
                }
                status = vfg.SetBoolReg(hDevice, "Sensor1ReverseY", Value);
                if (status != 0)
                {
                    string strResult = "Error!! --> " + $"SetUserReg - SetBool failed : ";
                    LogLog.Error(strResult);
                    System.Windows.MessageBox.Show(strResult);
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Resets both sensors to reverse mode 0 and then sets mode 2 on both through text
        /// commands, followed by a 100 ms pause so the next grab sees the change. InspHVFlipSensor
        /// uses this as the first of its three flip modes.
        /// </summary>
        public void SetReverseX()
        {
            try
            {
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 0, 0);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 1, 0);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 0, 2);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 1, 2);
                System.Threading.Thread.Sleep(100);
            }
            catch (Exception ex) { throw; } 
        }

        /// <summary>
        /// Same reset-then-set sequence as SetReverseX with mode 1.
        /// </summary>
        public void SetReverseY()
        {
            try
            {
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 0, 0);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 1, 0);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 0, 1);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 1, 1);
                System.Threading.Thread.Sleep(100);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Same reset-then-set sequence with mode 3, the last mode measured by InspHVFlipSensor.
        /// </summary>
        public void SetReverseXY()
        {
            try
            {
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 0, 0);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 1, 0);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 0, 3);
                (Parent as MainViewModel).m_Cam.SetCmd("WROIREVERSEXY", 1, 3);
                System.Threading.Thread.Sleep(100);
            }
            catch (Exception ex) { throw; }
        }

        public void EnterGodMode()
        {
            try
            {
                (Parent as MainViewModel).m_Cam.SetCmd("su god PASSWORD_PLACEHOLDER");
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Reads four bytes from register address 0x1000878 and decodes them with BitConverter in
        /// the host's byte order.
        /// </summary>
        public int GetRGBChannel()
        {
            try
            {
                byte[] reg = new byte[4];
                long length = 4;
                long addr = 0x1000878;
                status = vfg.ReadParam(hDevice, reg, addr, length);
                if (status != 0)
                {
                    throw new Exception("GetRGBChannel failed : " + status);
                }
                return BitConverter.ToInt32(reg, 0);
            }
            catch (Exception ex) { throw; }

        }

        /// <summary>
        /// Writes the channel's integer value as four bytes to the register address that
        /// GetRGBChannel reads.
        /// </summary>
        public void SetRGBChannel(Const.RGB_CHANNEL Channel)
        {
            try
            {
                byte[] reg = null;
                long length = 4;
                long addr = 0;

                reg = BitConverter.GetBytes((int)Channel);
                addr = 0x1000878;
                status = vfg.WriteParam(hDevice, reg, addr, length);
                if (status != 0)
                {
                    throw new Exception("SetRGBChannel failed : " + status);
                }

            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Reads four bytes from address 0xE0000400 and returns them as an int. Two specific status
        /// codes get extra guidance appended to the exception message; any other failure throws
        /// with the code alone.
        /// </summary>
        public int GetMFIChipset()
        {
            try
            {
                byte[] reg = new byte[4];
                long length = 4;
                long addr = 0xE0000400;
                status = vfg.ReadParam(hDevice, reg, addr, length);
                if (status != 0)
                {

                    if (status == -1015)
                    {
                        throw new Exception("GetMFIChipset failed : " + status + "\r\n 펌웨어 업데이트 후 재시도 해주십시오.");
                    }
                    else if (status == -1001)
                    {
                        throw new Exception("GetMFIChipset failed : " + status + "\r\n 하드웨어를 상태를 확인해주십시오.");
                    }
                    else
                    {
                        throw new Exception("GetMFIChipset failed : " + status);
                    }

                }
                return BitConverter.ToInt32(reg, 0);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Sets the "TestPattern" enum register to "GreyHorizontalRamp"; TestPatternOff sets it
        /// back to "Off".
        /// </summary>
        public void TestPatternOn()
        {
            try
            {
                status = vfg.SetEnumReg(hDevice, "TestPattern", "GreyHorizontalRamp");
                if (status != 0)
                {
                    throw new Exception(string.Format("Write Register failed : {0}", status));
                }
            }
            catch (Exception ex) { throw; }
        }

        public void TestPatternOff()
        {
            try
            {
                status = vfg.SetEnumReg(hDevice, "TestPattern", "Off");
                if (status != 0)
                {
                    throw new Exception(string.Format("Write Register failed : {0}", status));
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Sends the serial number with a "0" prepended. ReadSNFromCamera removes the first
        /// character again, so writing "ABC123" stores "0ABC123" and reading it back gives
        /// "ABC123".
        /// </summary>
        public void WriteSNToCamera(string SerialNumber)
        {
            try
            {
                (Parent as MainViewModel).m_Cam.SetCmd("WSN", "0" + SerialNumber);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Substring(1) throws if the reply is empty.
        /// </summary>
        public string ReadSNFromCamera()
        {
            try
            {
                return (Parent as MainViewModel).m_Cam.ReadStrCmd("RSN").Substring(1);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Each of these four getters reloads the threshold file and returns one gain value from
        /// the "Pass 기준" section, or 0 when the key is missing or not a number.
        /// </summary>
        public int GetSensor0GainRawForLight1()
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                IniValue value = ini["Pass 기준"]["Sensor0GainRawForLight1"];
                return value.ToInt(0);
            }
            catch (Exception ex) { throw; }
        }

        public int GetSensor1GainRawForLight1()
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                IniValue value = ini["Pass 기준"]["Sensor1GainRawForLight1"];
                return value.ToInt(0);
            }
            catch (Exception ex) { throw; }
        }
        public int GetSensor0GainRawForLight2()
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                IniValue value = ini["Pass 기준"]["Sensor0GainRawForLight2"];
                return value.ToInt(0);
            }
            catch (Exception ex) { throw; }
        }
        public int GetSensor1GainRawForLight2()
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                IniValue value = ini["Pass 기준"]["Sensor1GainRawForLight2"];
                return value.ToInt(0);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Reloads the INI file on every call, so edits to the file affect the next inspection
        /// without a restart. Callers test this text for emptiness to decide whether a key is set.
        /// </summary>
        public string GetMinMaxString(string section, string name)
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                IniValue value = ini[section][name];
                return value.ToString();
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Returns 0 when the key is missing or not an integer, which every limit check here treats
        /// as a real limit.
        /// </summary>
        public int GetMinMaxInt32(string section, string name)
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                IniValue value = ini[section][name];
                return value.ToInt(0);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Returns 0 when the key is missing or not a number.
        /// </summary>
        public double GetMinMaxDouble(string section, string name)
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                IniValue value = ini[section][name];
                return value.ToDouble(0);
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Returns 16 band minimums in band order 0 to 15. A missing key gives 0, which any band
        /// average meets.
        /// </summary>
        public List<int> GetInspFrameMergeExposureMins()
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                return new List<int>()
                {
                    ini["Pass 기준"]["InspFrameMergeExposure0Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure1Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure2Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure3Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure4Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure5Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure6Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure7Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure8Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure9Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure10Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure11Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure12Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure13Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure14Min"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure15Min"].ToInt(0)
                };
            }
            catch (Exception ex) { throw; }
        }
        /// <summary>
        /// Returns 16 band maximums in band order 0 to 15. A missing key gives 0, so that band
        /// passes only when its average is 0.
        /// </summary>
        public List<int> GetInspFrameMergeExposureMaxs()
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                return new List<int>()
                {
                    ini["Pass 기준"]["InspFrameMergeExposure0Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure1Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure2Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure3Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure4Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure5Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure6Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure7Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure8Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure9Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure10Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure11Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure12Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure13Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure14Max"].ToInt(0),
                ini["Pass 기준"]["InspFrameMergeExposure15Max"].ToInt(0)
                };
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Returns the same text as GetMinMaxString; InspElectricCurrent parses its result with
        /// Convert.ToInt32.
        /// </summary>
        public string GetMinMax(string section, string name)
        {
            try
            {
                IniFile ini = new IniFile();
                ini.Load(FilePath.thresholdPath, false);
                IniValue value = ini[section][name];
                return value.ToString();
            }
            catch (Exception ex) { throw; }
        }

        #region delegate
        /// <summary>
        /// Signature of ImageDisplayEvent. Subscribers receive the live display queue, not a copy
        /// of it.
        /// </summary>
        public delegate void ImageDisplay(Queue<Bitmap> BitmapQueue);
        public delegate void Trigger();
        #endregion
    }
}
