/*
 * Collects constants and small enums shared by the inspection module. They cover sensor ROI
 * identifiers, report save modes, timing and threshold values, user-format type codes, and the
 * string names of test items. OK and FAIL are the result labels that go with those names.
 */
namespace Inspector.Module
{
    public static class Const
    {
        /// <summary>
        /// ROI identifiers are one-based, whereas the Sensor enum below is zero-based. Converting
        /// between them needs an offset of one.
        /// </summary>
        public const int ROI_SENSOR1 = 1;
        public const int ROI_SENSOR2 = 2;

        //for REPORT SAVE
        public const int REPORT_SAVE_MODE_NEW = 1;
        public const int REPORT_SAVE_MODE_SUBSEQUENTLY = 2;
        /// <summary>
        /// Cancel is negative, which keeps it apart from the two positive save modes.
        /// </summary>
        public const int REPORT_SAVE_MODE_CANCEL = -1;

        public const int REPORT_COLUNM_COUNT = 40;

        public const int SET_TRIG = 10;

        public const int BITMAP_TIMEOUT = 5000; // 이미지와 이미지 사이 타임아웃
        public const int HVFLIP_DIFF_THRESHOLD = 10; // 이미지 h v flip 시, 기준 pixel 값과 얼마나 차이 발생이 되면 flip 안돌리고 진행시킬지 기준 값.
        public const int THRESHOLD_AUTOBRIGHTNESS = 100; // 기준 100 픽셀 평균이 되라고 오토브라이트니스 적용
        public const float THRESHOLD_FRAMEMERGETRIG = 0;
        public const float FRAMEMERGETRIG_GRAB_COUNT = 10;
        public const float THRESHOLD_TEMPERATURE = 50;
        public const float THRESHOLD_ELECTRICCURRENT = 50;

        /// <summary>
        /// Type codes 1 to 6 are distinct, so each code identifies exactly one value kind.
        /// </summary>
        public const int USERFORMAT_INT = 1;
        public const int USERFORMAT_FLOAT = 2;
        public const int USERFORMAT_STRING = 3;
        public const int USERFORMAT_ENUM = 4;
        public const int USERFORMAT_CMD = 5;
        public const int USERFORMAT_BOOL = 6;

        public const int FRAMEMERGINGSETNUM = 16;
        public const int MAXDEFECTCOUNT = 12;

        // from manifest
        public const string BRIGHT = "Bright";
        public const string EXPOSURETIME = "ExposureTime";
        public const string GAIN = "Gain";
        public const string FRAMEMERGETRIG = "FrameMergeTRIG";
        public const string FRAMEMERGEEXPOSURE = "FrameMergeExposure";
        public const string AUTOBRIGHTNESS = "AutoBrightness";
        public const string TEMPERATURE = "Temperature";
        public const string HVFLIP = "HVFlip";
        public const string DEFECT = "Defect";
        public const string ELECTRICCURRENT = "ElectricCurrent";
        public const string FWVERSION = "FWVersion";
        public const string DEVICEINFO = "DeviceInfo";
        public const string TESTPATTERN = "TestPattern";
        public const string CONNECTIONINTEGRITY = "ConnectionIntegrity";
        public const string SERIALNUMBER = "SerialNumber";
        public const string DEFECTANDCLUSTER = "Defect/Cluster";
        public const string SERIALCOMMUNICATION = "SerialCommunication";
        public const string MFICHIPSET = "MFIChipset";
        public const string SENSOR1 = "Sensor1";
        public const string SENSOR2 = "Sensor2";
        public const string OK = "OK";
        public const string FAIL = "FAIL";

        /// <summary>
        /// Values 0 to 2 give red, green, blue order and can index per-channel arrays.
        /// </summary>
        public enum RGB_CHANNEL
        {
            RED = 0,
            GREEN = 1,
            BLUE = 2
        };
        public enum Sensor
        {
            Sensor1 = 0,
            Sensor2
        };
        /// <summary>
        /// Main is 0, so a default SerialNumberWrite value means Main.
        /// </summary>
        public enum SerialNumberWrite
        {
            Main = 0,
            Sensor,
            FPCB
        }
    }
}
