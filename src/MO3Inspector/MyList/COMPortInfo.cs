using System.Collections.Generic;
using System.IO.Ports;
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
            var descriptions = new Dictionary<string, string>();
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_PnPEntity WHERE Caption LIKE '%(COM%'"))
                {
                    foreach (ManagementBaseObject device in searcher.Get())
                    {
                        string caption = device["Caption"] as string;
                        int start = caption.LastIndexOf("(COM");
                        int end = caption.IndexOf(')', start);
                        if (end > start)
                            descriptions[caption.Substring(start + 1, end - start - 1)] = caption;
                    }
                }
            }
            catch (ManagementException)
            {
                // No WMI answer: the ports are still listed, by name only.
            }

            var ports = new List<COMPortInfo>();
            foreach (string name in SerialPort.GetPortNames())
            {
                string description;
                ports.Add(new COMPortInfo { Name = name, Description = descriptions.TryGetValue(name, out description) ? description : name });
            }
            return ports;
        }
    }
}
