/*
 * Lists the PC's serial ports by asking WMI for Plug and Play devices whose caption contains
 * "(COM", then cutting the port name out of the last such bracket.
 */
using System.Collections.Generic;
using System.Management;

namespace MO3Inspector.MyList
{
    /// <summary>
    /// A serial port of this PC: Name is the port ("COM3"), Description its friendly name from WMI.
    /// </summary>
    public class COMPortInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }

        public static List<COMPortInfo> GetCOMPortsInfo()
        {
            var ports = new List<COMPortInfo>();
            using (var searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_PnPEntity WHERE Caption LIKE '%(COM%'"))
            {
                foreach (ManagementBaseObject device in searcher.Get())
                {
                    string caption = device["Caption"] as string;
                    // "USB Serial Port (COM3)" gives start at "(COM3)" and end at its ')', so Name
                    // is "COM3"; a caption with no ')' after the bracket gives end -1 and the
                    // device is skipped.
                    int start = caption.LastIndexOf("(COM");
                    int end = caption.IndexOf(')', start);
                    if (end > start)
                        ports.Add(new COMPortInfo { Name = caption.Substring(start + 1, end - start - 1), Description = caption });
                }
            }
            return ports;
        }
    }
}
