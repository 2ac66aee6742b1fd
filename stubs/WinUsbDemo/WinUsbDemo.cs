// Stand-in for WinUsbDemo, the WinUSB/SetupAPI wrapper (P/Invoke) the firmware tools use to find and
// talk to the drive's USB DFU bootloader, and for that device itself, neither of which can be had
// here. Only the members the callers use. The device (VID_2901&PID_0C6D, LPC DFU bootloader) is
// attached while the environment variable WINUSBDEMO_DFU_DEVICE holds "<bcdDevice hex>:<device
// description>", e.g. "0102:LPC1857 DFU". It keeps a DFU 1.1 state: DNLOAD takes blocks
// (dfuDNLOAD_IDLE after each), the zero-length one ends the download (dfuIDLE) and carries it out:
// a DFUSEC_PROGINFO_T erase request erases its region (operation status RECV), an image is written
// into the erased region (DONE) or, with nothing erased to hold it, fails (ERRER, errWRITE,
// dfuERROR). GETSTATUS gives status, a 3-byte poll timeout and the state, GETSTATE the state,
// UPLOAD the operation status, CLRSTATUS leaves dfuERROR.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WinUsbDemo
{
    public class DeviceManagement
    {
        public bool FindDeviceFromGuid(Guid myGuid, out string devicePathName)
        {
            devicePathName = (myGuid == DfuDevice.InterfaceGuid && DfuDevice.Setting != null) ? DfuDevice.PathName : "";
            return devicePathName.Length > 0;
        }

        /// <summary>The device's description, null when no device has that path.</summary>
        public string DeviceDescription(string devicePathName)
        {
            return (DfuDevice.Setting != null && devicePathName == DfuDevice.PathName) ? DfuDevice.Setting[1] : null;
        }

        public bool RegisterForDeviceNotifications(string devicePathName, IntPtr formHandle, Guid classGuid, out IntPtr deviceNotificationHandle)
        {
            deviceNotificationHandle = formHandle;
            return true;
        }

        public void StopReceivingDeviceNotifications(IntPtr deviceNotificationHandle)
        {
        }

        /// <summary>dbcc_name of the DEV_BROADCAST_DEVICEINTERFACE a WM_DEVICECHANGE points at, else "".</summary>
        public string DeviceName(Message m)
        {
            const int DBT_DEVTYP_DEVICEINTERFACE = 5;
            if (m.LParam == IntPtr.Zero || Marshal.ReadInt32(m.LParam, 4) != DBT_DEVTYP_DEVICEINTERFACE) return "";
            return Marshal.PtrToStringUni(m.LParam + 28) ?? "";
        }
    }

    public class WinUsbDevice
    {
        public struct devInfo
        {
            public string deviceReleaseNumber;
        }

        public struct WINUSB_SETUP_PACKET
        {
            public byte RequestType;
            public byte Request;
            public ushort Value;
            public ushort Index;
            public ushort Length;
        }

        public devInfo myDevInfo;
        private bool handleOpen;

        public bool GetDeviceHandle(string devicePathName)
        {
            handleOpen = DfuDevice.Setting != null && devicePathName == DfuDevice.PathName;
            return handleOpen;
        }

        public void CloseDeviceHandle()
        {
            handleOpen = false;
        }

        /// <summary>Reads the device descriptor's bcdDevice, e.g. 0x0102 gives "1.02".</summary>
        public bool InitializeDevice()
        {
            if (!handleOpen) return false;
            ushort bcdDevice = Convert.ToUInt16(DfuDevice.Setting[0], 16);
            myDevInfo.deviceReleaseNumber = string.Format("{0:X}.{1:X2}", bcdDevice >> 8, bcdDevice & 0xFF);
            return true;
        }

        public bool WinUsb_ControlTransfer(WINUSB_SETUP_PACKET setupPacket, byte[] buffer, ushort bufferLength, ref uint lengthTransferred, IntPtr overlapped)
        {
            int transferred = handleOpen ? DfuDevice.Request(setupPacket.Request, buffer, Math.Min(setupPacket.Length, bufferLength)) : -1;
            lengthTransferred = (uint)Math.Max(transferred, 0);
            return transferred >= 0;
        }
    }

    /// <summary>The bootloader device; -1 from Request is a stalled (failed) transfer.</summary>
    internal static class DfuDevice
    {
        internal static readonly Guid InterfaceGuid = new Guid("a01674b4-c5f6-485c-af94-3271701d57b4");
        internal const string PathName = "\\\\?\\USB#VID_2901&PID_0C6D#ABCD#{a01674b4-c5f6-485c-af94-3271701d57b4}";

        private const byte dfuIDLE = 2, dfuDNLOAD_IDLE = 5, dfuERROR = 10;
        private const byte errWRITE = 3;
        private const byte OPSTS_CFG = 0, OPSTS_RECV = 2, OPSTS_ERRER = 5, OPSTS_DONE = 0x3f;
        private const uint ProgInfoValidTag = 0xDB001843u;
        private const int PollTimeoutMs = 20;

        private static byte state = dfuIDLE, status, operation = OPSTS_CFG;
        private static readonly List<byte> download = new List<byte>();
        private static uint erasedSize;

        internal static string[] Setting
        {
            get
            {
                string setting = System.Environment.GetEnvironmentVariable("WINUSBDEMO_DFU_DEVICE");
                return string.IsNullOrEmpty(setting) ? null : setting.Split(new[] { ':' }, 2);
            }
        }

        internal static int Request(byte request, byte[] buffer, int length)
        {
            switch (request)
            {
                case 1: // DNLOAD
                    if (state != dfuIDLE && state != dfuDNLOAD_IDLE) return -1;
                    if (length > 0)
                    {
                        for (int i = 0; i < length; i++) download.Add(buffer[i]);
                        state = dfuDNLOAD_IDLE;
                    }
                    else
                    {
                        Complete(download.ToArray());
                        download.Clear();
                    }
                    return length;
                case 2: // UPLOAD
                    buffer[0] = operation;
                    return 1;
                case 3: // GETSTATUS
                    buffer[0] = status;
                    buffer[1] = PollTimeoutMs & 0xFF;
                    buffer[2] = (PollTimeoutMs >> 8) & 0xFF;
                    buffer[3] = (PollTimeoutMs >> 16) & 0xFF;
                    buffer[4] = state;
                    return 6;
                case 4: // CLRSTATUS
                    status = 0;
                    state = dfuIDLE;
                    return 0;
                case 5: // GETSTATE
                    buffer[0] = state;
                    return 1;
                default:
                    return -1;
            }
        }

        /// <summary>Carries out a finished download: an erase request or an image.</summary>
        private static void Complete(byte[] data)
        {
            state = dfuIDLE;
            if (data.Length == 32 && BitConverter.ToInt32(data, 0) == 1 && BitConverter.ToUInt32(data, 28) == ProgInfoValidTag)
            {
                erasedSize = BitConverter.ToUInt32(data, 12);
                operation = OPSTS_RECV;
            }
            else if (data.Length <= erasedSize)
            {
                erasedSize = 0;
                operation = OPSTS_DONE;
            }
            else
            {
                status = errWRITE;
                state = dfuERROR;
                operation = OPSTS_ERRER;
            }
        }
    }
}
