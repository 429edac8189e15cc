namespace Inspector.CameraDefine
{
    /// <summary>
    /// Commands sent over the camera's serial port.
    /// </summary>
    public static class MainStr
    {
        public const string WGAIN = "WGAIN";
        public const string WSHTSET = "WSHTSET";
    }
}
