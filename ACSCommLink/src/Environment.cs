using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;

namespace IxbeVik
{
    /// <summary>
    /// Where the programs keep their files, and which kind of USB link to the drive this machine
    /// has. The data folder is per user; the application folder holds what ships with the program.
    /// </summary>
    public static class Environment
    {
        public enum UsbDetectedType
        {
            NoUsb,
            /// <summary>
            /// A USB serial adapter (a /dev/ttyUSB port) that the drive answers on like an RS-232
            /// port.
            /// </summary>
            STANDARD,
            /// <summary>
            /// A drive with its own USB CDC port (a /dev/ttyACM port), named by CDC_ComPort. Such a
            /// drive is a newer generation one, hence the equal values.
            /// </summary>
            CDCComPort, CDC = CDCComPort, NG_DRIVE = CDCComPort,
            BootLoaderMode, DeviceFoundBootLoader = BootLoaderMode,
            ACSInstallNotDetected,
            KeyspanUsbInstallNotDetected
        }

        private static string applicationFolder_ = null;

        public static string ApplicationFolder
        {
            get
            {
                if (applicationFolder_ == null)
                {
                    Assembly entry = Assembly.GetEntryAssembly();
                    applicationFolder_ = entry != null ? Path.GetDirectoryName(entry.Location) : AppDomain.CurrentDomain.BaseDirectory;
                }
                return applicationFolder_;
            }
            set { applicationFolder_ = value; }
        }

        public static string DataFolder
        {
            get { return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "IxbeVik"); }
        }

        public static void CreateDataFolders()
        {
            foreach (string folder in new[] { "", "Logs", "Configurations", "Catalogs" })
            {
                Directory.CreateDirectory(Path.Combine(DataFolder, folder));
            }
        }

        public static string DataFolderPathname(string name)
        {
            return Path.Combine(DataFolder, name);
        }

        public static string DataFolderLogPathname(string name)
        {
            return Path.Combine(DataFolder, "Logs", name);
        }

        public static string DataFolderCatalogPathname(string name)
        {
            return Path.Combine(DataFolder, "Catalogs", name);
        }

        public static string ApplicationFolderPathname(string name)
        {
            return Path.Combine(ApplicationFolder, name);
        }

        public static string ApplicationFolderCatalogPathname(string name)
        {
            return Path.Combine(ApplicationFolder, "Catalogs", name);
        }

        /// <summary>
        /// Ends in the separator and then name, so ApplicationFolderManualPathname(".") less its
        /// last character is the manual folder with a trailing separator.
        /// </summary>
        public static string ApplicationFolderManualPathname(string name)
        {
            return Path.Combine(ApplicationFolder, "Manuals", name);
        }

        /// <summary>
        /// The CDC port found by the last UsbCommunicationsType check.
        /// </summary>
        public static string CDC_ComPort { get; private set; }

        /// <summary>
        /// The WinUSB interface of the drive's USB update loader (VID_2901&amp;PID_0C6D).
        /// </summary>
        private static readonly Guid LpcDeviceInterfaceGuid = new Guid("{a01674b4-c5f6-485c-af94-3271701d57b4}");

        /// <summary>
        /// The update loader's device description, from the last UsbCommunicationsType check that
        /// found one.
        /// </summary>
        public static string LpcDeviceDescription { get; private set; }

        /// <summary>
        /// Looks at the serial ports on each call, so a drive plugged in later is seen.
        /// </summary>
        public static UsbDetectedType UsbCommunicationsType
        {
            get
            {
                // Devices that are not serial ports (an update loader, for one) are looked for
                // before the serial ports below.
                WinUsbDemo.DeviceManagement deviceManagement = new WinUsbDemo.DeviceManagement();
                string lpcDevicePathName;
                if (deviceManagement.FindDeviceFromGuid(LpcDeviceInterfaceGuid, out lpcDevicePathName))
                {
                    LpcDeviceDescription = deviceManagement.DeviceDescription(lpcDevicePathName);
                    return UsbDetectedType.DeviceFoundBootLoader;
                }
                string[] ports = SerialPort.GetPortNames();
                CDC_ComPort = ports.FirstOrDefault(p => p.Contains("ttyACM"));
                if (CDC_ComPort != null)
                    return UsbDetectedType.CDCComPort;
                if (ports.Any(p => p.Contains("ttyUSB")))
                    return UsbDetectedType.STANDARD;
                return UsbDetectedType.NoUsb;
            }
        }
    }
}
