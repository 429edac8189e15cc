// Stand-in for the camera vendor's .NET SDK (Crevis VirtualFG40Library): one virtual camera with
// only the members that CameraControl calls. Registers are kept in a dictionary, memory-mapped
// parameters in a byte map; between AcqStart and AcqStop a thread hands the registered callback
// greyscale JPEG frames as the camera does. On the plant PC the vendor's DLL takes its place.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Crevis.VirtualFG40Library
{
    public class VirtualFG40Library
    {
        public delegate int CallbackFunc(int eventId, IntPtr buffer, IntPtr userData);

        private const int MCAM_ERR_GENERIC = -1;
        private const int INFO_SERIAL_NUMBER = 10002;
        private const byte GREY_LEVEL = 128;

        private readonly Dictionary<string, object> registers = new Dictionary<string, object>
        {
            { "Width", 512 }, { "Height", 4000 }, { "PixelFormat", "Mono8" }, { "TriggerSource", "Software" },
            { "ExposureTime", 1000.0 }, { "BalanceRatio", 1.0 }, { "GainRaw", 0 }, { "TriggerActive", false },
            { "SyncTriggerInterval", 3125000 }, { "FrameTriggerInterval", 189394 }, { "SyncTriggerCount", 1 },
            { "FrameTriggerCount", 1 }, { "Sensor0ReverseX", false }, { "Sensor0ReverseY", false },
            { "Sensor1ReverseX", false }, { "Sensor1ReverseY", false }, { "TestPattern", "Off" },
            { "ExposureAuto", "Off" }, { "BalanceWhiteAuto", "Off" }, { "GainAuto", "Off" }
        };
        private readonly Dictionary<long, byte> parameters = new Dictionary<long, byte>();
        private bool isInitSystem;
        private bool isOpen;
        private int cameraNum;
        private CallbackFunc callback;
        private IntPtr callbackUserData;
        private Thread acquisition;
        private volatile bool acquiring;

        public VirtualFG40Library()
        {
            byte[] mfiId = BitConverter.GetBytes(0x00030000);
            for (int i = 0; i < mfiId.Length; i++)
                parameters[0xE0000400 + i] = mfiId[i];
        }

        public int IsInitSystem(ref bool isInit) { isInit = isInitSystem; return 0; }
        public int InitSystem() { isInitSystem = true; return 0; }
        public int FreeSystem() { isInitSystem = false; return 0; }
        public int UpdateDevice() { cameraNum = isInitSystem ? 1 : 0; return isInitSystem ? 0 : MCAM_ERR_GENERIC; }
        public int GetAvailableCameraNum(ref uint num) { num = (uint)cameraNum; return 0; }

        public int OpenDevice(uint index, ref int hDevice)
        {
            if (index >= cameraNum)
                return MCAM_ERR_GENERIC;
            isOpen = true;
            hDevice = (int)index;
            return 0;
        }

        public int IsOpenDevice(int hDevice, ref bool open) { open = isOpen && hDevice == 0; return 0; }

        public int CloseDevice(int hDevice)
        {
            AcqStop(hDevice);
            isOpen = false;
            return 0;
        }

        public int AcqStart(int hDevice)
        {
            if (!Valid(hDevice))
                return MCAM_ERR_GENERIC;
            if (acquiring)
                return 0;
            acquiring = true;
            acquisition = new Thread(Acquire) { IsBackground = true };
            acquisition.Start();
            return 0;
        }

        public int AcqStop(int hDevice)
        {
            acquiring = false;
            if (acquisition != null && acquisition != Thread.CurrentThread)
                acquisition.Join();
            acquisition = null;
            return 0;
        }

        /// <summary>
        /// Fills the buffer with the flat grey level whatever the registers say, whereas the
        /// vendor's GrabImage copies a frame captured by the camera.
        /// </summary>
        public int GrabImage(int hDevice, IntPtr buffer, uint size)
        {
            if (!Valid(hDevice))
                return MCAM_ERR_GENERIC;
            byte[] frame = new byte[size];
            for (int i = 0; i < frame.Length; i++)
                frame[i] = GREY_LEVEL;
            Marshal.Copy(frame, 0, buffer, frame.Length);
            return 0;
        }

        public int GetIntReg(int hDevice, string name, ref int value)
        {
            object reg;
            if (!TryGet(hDevice, name, out reg))
                return MCAM_ERR_GENERIC;
            value = Convert.ToInt32(reg);
            return 0;
        }

        public int SetIntReg(int hDevice, string name, int value) { return Set(hDevice, name, value); }

        public int GetFloatReg(int hDevice, string name, ref double value)
        {
            object reg;
            if (!TryGet(hDevice, name, out reg))
                return MCAM_ERR_GENERIC;
            value = Convert.ToDouble(reg);
            return 0;
        }

        public int SetFloatReg(int hDevice, string name, double value) { return Set(hDevice, name, value); }
        public int GetStrReg(int hDevice, string name, byte[] buffer, ref uint size) { return GetText(hDevice, name, buffer, ref size); }
        public int SetStrReg(int hDevice, string name, string value) { return Set(hDevice, name, value); }
        public int GetEnumReg(int hDevice, string name, byte[] buffer, ref uint size) { return GetText(hDevice, name, buffer, ref size); }
        public int SetEnumReg(int hDevice, string name, string value) { return Set(hDevice, name, value); }
        /// <summary>
        /// Ignores the command name and has no effect, unlike the camera, where a command register
        /// such as a software trigger carries out an action.
        /// </summary>
        public int SetCmdReg(int hDevice, string name) { return Valid(hDevice) ? 0 : MCAM_ERR_GENERIC; }
        public int SetBoolReg(int hDevice, string name, bool value) { return Set(hDevice, name, value); }

        public int GetEnumDeviceInfo(uint index, int infoCmd, byte[] buffer, ref uint size)
        {
            if (index >= cameraNum || infoCmd != INFO_SERIAL_NUMBER)
                return MCAM_ERR_GENERIC;
            return CopyText("SN_" + SerialNumber(), buffer, ref size);
        }

        public int SetCallbackFunction(int hDevice, int eventId, CallbackFunc func, IntPtr userData)
        {
            if (!Valid(hDevice))
                return MCAM_ERR_GENERIC;
            callback = func;
            callbackUserData = userData;
            return 0;
        }

        public int ReadParam(int hDevice, byte[] buffer, long address, long length)
        {
            if (!Valid(hDevice))
                return MCAM_ERR_GENERIC;
            for (long i = 0; i < length; i++)
            {
                byte value;
                buffer[i] = parameters.TryGetValue(address + i, out value) ? value : (byte)0;
            }
            return 0;
        }

        public int WriteParam(int hDevice, byte[] buffer, long address, long length)
        {
            if (!Valid(hDevice))
                return MCAM_ERR_GENERIC;
            for (long i = 0; i < length; i++)
                parameters[address + i] = buffer[i];
            return 0;
        }

        private bool Valid(int hDevice)
        {
            return isOpen && hDevice == 0;
        }

        private bool TryGet(int hDevice, string name, out object value)
        {
            value = null;
            lock (registers)
                return Valid(hDevice) && registers.TryGetValue(name, out value);
        }

        private int Set(int hDevice, string name, object value)
        {
            if (!Valid(hDevice))
                return MCAM_ERR_GENERIC;
            lock (registers)
                registers[name] = value;
            return 0;
        }

        private int GetText(int hDevice, string name, byte[] buffer, ref uint size)
        {
            object reg;
            if (!TryGet(hDevice, name, out reg))
                return MCAM_ERR_GENERIC;
            return CopyText(reg.ToString(), buffer, ref size);
        }

        private static int CopyText(string text, byte[] buffer, ref uint size)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            if (buffer != null)
            {
                if (buffer.Length < bytes.Length)
                    return MCAM_ERR_GENERIC;
                Array.Copy(bytes, buffer, bytes.Length);
            }
            size = (uint)bytes.Length;
            return 0;
        }

        private static string SerialNumber()
        {
            return Environment.MachineName.GetHashCode().ToString("X8");
        }

        // Delivers a buffer of Width*Height bytes holding the frame's JPEG strips (one strip per
        // FrameTriggerCount when it is 16, else one whole frame), zero-filled after, about every 33 ms.
        private void Acquire()
        {
            while (acquiring)
            {
                int width = 0, height = 0, count = 0;
                GetIntReg(0, "Width", ref width);
                GetIntReg(0, "Height", ref height);
                GetIntReg(0, "FrameTriggerCount", ref count);
                int strips = count == 16 ? 16 : 1;
                byte[] buffer = new byte[width * height];
                byte[] strip = EncodeGreyJpeg(width, height / strips);
                for (int i = 0, offset = 0; i < strips && offset + strip.Length <= buffer.Length; i++, offset += strip.Length)
                    Array.Copy(strip, 0, buffer, offset, strip.Length);

                GCHandle pinned = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                try
                {
                    CallbackFunc func = callback;
                    if (func != null)
                        func(0, pinned.AddrOfPinnedObject(), callbackUserData);
                }
                finally
                {
                    pinned.Free();
                }
                Thread.Sleep(33);
            }
        }

        // A one-channel baseline JPEG of a flat GREY_LEVEL (128) image: quantisation all 1, a DC and
        // an AC Huffman table of one 1-bit code "0" each (DC difference category 0, end of block).
        // Level 128 is DC 0 after the level shift, so every 8x8 block is those two bits.
        private static byte[] EncodeGreyJpeg(int width, int height)
        {
            var jpeg = new List<byte> { 0xFF, 0xD8 };
            jpeg.AddRange(new byte[] { 0xFF, 0xDB, 0x00, 0x43, 0x00 });
            for (int i = 0; i < 64; i++)
                jpeg.Add(1);
            jpeg.AddRange(new byte[] { 0xFF, 0xC0, 0x00, 0x0B, 0x08, (byte)(height >> 8), (byte)height,
                (byte)(width >> 8), (byte)width, 0x01, 0x01, 0x11, 0x00 });
            jpeg.AddRange(new byte[] { 0xFF, 0xC4, 0x00, 0x26 });
            foreach (byte tableClassAndId in new byte[] { 0x00, 0x10 })
            {
                jpeg.Add(tableClassAndId);
                jpeg.Add(1);
                jpeg.AddRange(new byte[15]);
                jpeg.Add(0);
            }
            jpeg.AddRange(new byte[] { 0xFF, 0xDA, 0x00, 0x08, 0x01, 0x01, 0x00, 0x00, 0x3F, 0x00 });
            int bits = 2 * ((width + 7) / 8) * ((height + 7) / 8);
            jpeg.AddRange(new byte[bits / 8]);
            if (bits % 8 != 0)
                jpeg.Add((byte)((1 << (8 - bits % 8)) - 1));
            jpeg.AddRange(new byte[] { 0xFF, 0xD9 });
            return jpeg.ToArray();
        }
    }
}
