// Stand-in for Syrevik.USBClassLibrary.USBClass, the USB arrival/removal notification library (Windows
// WM_DEVICECHANGE), which cannot be had here. There are no device-change messages under Mono, so no
// notification is ever raised; GetUSBDevice looks the device up in /sys/bus/usb/devices.
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Syrevik.USBClassLibrary
{
    public class USBClass : IDisposable
    {
        public class DeviceProperties
        {
        }

        public class USBDeviceEventArgs : EventArgs
        {
        }

        public delegate void USBDeviceEventHandler(object sender, USBDeviceEventArgs e);

        public event USBDeviceEventHandler USBDeviceAttached;
        public event USBDeviceEventHandler USBDeviceRemoved;

        /// <summary>there are no device-change messages to register for; false</summary>
        public bool RegisterForDeviceChange(bool register, Form form)
        {
            return false;
        }

        public void ProcessWindowsMessage(ref Message m)
        {
        }

        /// <summary>whether a USB device with this vendor and product id is plugged in</summary>
        public static bool GetUSBDevice(uint vid, uint pid, ref DeviceProperties properties, bool getComPort)
        {
            const string devices = "/sys/bus/usb/devices";
            if (!Directory.Exists(devices))
                return false;
            foreach (string dir in Directory.GetDirectories(devices))
            {
                uint v, p;
                if (readId(Path.Combine(dir, "idVendor"), out v) && readId(Path.Combine(dir, "idProduct"), out p)
                    && v == vid && p == pid)
                    return true;
            }
            return false;
        }

        private static bool readId(string file, out uint id)
        {
            id = 0;
            return File.Exists(file)
                && UInt32.TryParse(File.ReadAllText(file).Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id);
        }

        public void Dispose()
        {
        }
    }
}
