/*
 * Drives a USB DFU device through WinUSBDFU to erase and program flash at the bank addresses in
 * FlashBankAddresses, and reports progress, messages and device arrivals or removals through three
 * events. Connect finds the device by interface GUID and opens a handle. Erase packs a
 * DFUSEC_PROGINFO_T parameter block into bytes and sends it as a download, while ProgramIAP sends
 * a whole file in 512-byte blocks; both go through the byte-array Program overload, which waits
 * for dfuDNLOAD_IDLE after each block and ends with a zero-length block. The upgradeType field and
 * marker substrings in the file name decide which bank and region an erase targets. Windows
 * device-change messages passed to OnDeviceChange are sorted by VID/PID substrings and start a
 * background WMI scan that reports matching devices without repeating names already in its list.
 * Several fields are static, so the notification handle, the path name and the instance used by
 * ShowUSBDeviceInfo are shared across instances.
 */
using System;
using System.ComponentModel.Design;
using FlashMagicARMCortexNET;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using WinUsbDemo;

namespace TFUTCommon
{
    /// <summary>
    /// Holds one WinUSBDFU handle plus connection flags; Erase and ProgramIAP talk to myDFUDevice
    /// directly, so the device must have been opened through Connect (or FindMyDevice via Reset)
    /// before they run.
    /// </summary>
    public class USBBootLoader : IBootLoader
    {
        /// <summary>
        /// Passed to the byte-array Program overload; both values lead to the same wait for
        /// dfuDNLOAD_IDLE after each block, and the block size is chosen separately by the caller
        /// (ISP_BLOCKSIZE or IAP_BLOCKSIZE).
        /// </summary>
        public enum DownloadType
        {
            ISP = 0,
            IAP = 1
        };
        /// <summary>
        /// Read by Erase: Factory_IAP first downloads the IAP bootloader image and erases from the
        /// bank B base, while Firmware picks the erase address from marker substrings in the file
        /// name.
        /// </summary>
        public enum FirmwareUpgradeType
        {
            Factory_IAP = 0,
            Firmware = 1
        };

        /// <summary>
        /// Erase targets; LPC1857_AppB lies 0x10000 above the bank B base, so its 448K region ends
        /// at 0x1B010000 + 0x70000 = 0x1B080000, the same end as a full 512K region from
        /// 0x1B000000.
        /// </summary>
        public enum FlashBankAddresses
        {
            LPC1857_A = 0x1A000000,
            LPC1857_B = 0x1B000000,
            LPC1857_AppB = 0x1B010000
        }

        /// <summary>
        /// Payload of an erase download: eight 4-byte fields in default sequential layout give
        /// Marshal.SizeOf a result of 32, and StructureToPtr writes them in declaration order, so
        /// field order is the byte order the device receives.
        /// </summary>
        public struct DFUSEC_PROGINFO_T
        {
            public int stepnum;
            public uint imagesize;
            public uint address;
            public int regionsize;
            public int eraseregion;
            public int erasefulldevice;
            public int parameter;
            public uint validatetag;
        }

        /// <summary>
        /// Copied into validatetag of both erase templates and sent unchanged.
        /// </summary>
        public const uint DFUPROG_VALIDVAL = 0xDB001843u;

        /// <summary>
        /// Public and only read in this class; its default value is Factory_IAP (0), so Erase loads
        /// the IAP bootloader first unless a caller sets Firmware.
        /// </summary>
        public FirmwareUpgradeType upgradeType;

        /// <summary>
        /// True once FindMyDevice has opened a handle; while it is true FindMyDevice skips the
        /// search and Connect succeeds without USB traffic, and only Disconnect clears it.
        /// </summary>
        private bool myDeviceDetected_;

        /// <summary>
        /// Result of the last GUID lookup; a device can be found yet fail to open, which leaves
        /// this true while myDeviceDetected_ stays false.
        /// </summary>
        private bool myDeviceFound_;

        /// <summary>
        /// Total latched by the single-argument ProgramProgressHandler on its first call while this
        /// is still zero.
        /// </summary>
        private uint bytesToProgram;

        public static int SleepBetweenTransferMsDefault = 40;

        /// <summary>
        /// Pause applied after every block download in Program; it is public and static, so a
        /// change affects all instances, and SleepBetweenTransferMsDefault lets callers restore 40
        /// ms.
        /// </summary>
        public static int SleepBetweenTransferMs = SleepBetweenTransferMsDefault;

        /// <summary>
        /// Block size for ISP downloads: Erase's 32-byte parameter block fits in one such block,
        /// and LoadIAPBootLoader's image is split into 2048-byte pieces.
        /// </summary>
        private const int ISP_BLOCKSIZE = 2048;
        /// <summary>
        /// Block size used by ProgramIAP; a 1300-byte file, for example, goes out as blocks of 512,
        /// 512 and 276 bytes.
        /// </summary>
        private const int IAP_BLOCKSIZE = 512;
        /// <summary>
        /// Region size of the full-bank template; Erase throws for any image longer than the region
        /// it ends up with.
        /// </summary>
        private const int FLASH_REGIONSIZE = 0x080000; // 512K
        /// <summary>
        /// 0x070000 is 458752 bytes, the limit for a bank-B application image in Erase.
        /// </summary>
        private const int FLASH_BANKB_APP_REGIONSIZE = 0x070000; // 448K, BankB boot+app.

        /// <summary>
        /// Overwritten by every constructor call, so ShowUSBDeviceInfo always works on the most
        /// recently constructed instance.
        /// </summary>
        private static USBBootLoader instance_;

        private WinUSBDFU myDFUDevice;

        /// <summary>
        /// Static and shared by all instances; it does the GUID search in FindMyDevice, the
        /// device-name lookups in OnDeviceChange and the notification registration.
        /// </summary>
        private static WinUsbDemo.DeviceManagement myDeviceManagement = new WinUsbDemo.DeviceManagement();

        /// <summary>
        /// Filled through the out parameter of RegisterForDeviceNotifications; static like the
        /// registration methods.
        /// </summary>
        private static IntPtr deviceNotificationHandle;

        /// <summary>
        /// Static, so each new instance resets it to the default path, and FindMyDevice replaces it
        /// with the path it actually opened.
        /// </summary>
        private static string myDevicePathName;

        public USBBootLoader()
        {
            myDFUDevice = new WinUSBDFU();
            myDevicePathName = defaultLpcDevicePathName;
            // Routes WinUSBDFU's own log output into this instance's LogMessage, so OnLogMessage
            // subscribers also see the low-level transfer messages.
            myDFUDevice.OnLogMessage += new WinUSBDFU.LogMessageHandler(LogMessage);
            instance_ = this;
        }


        //--------------------------------------------------------------------------
        // LPC Bootloader Specifics
        //--------------------------------------------------------------------------
        private const string LpcDevice_inf_ClassGuid = "{AEC8365D-BA41-4c74-A0CA-E2FA073E082D}";
        private const string LpcDevice_inf_DeviceInterfaceGUIDs = "{a01674b4-c5f6-485c-af94-3271701d57b4}";
        /// <summary>
        /// Same text as the interface GUID above; winUsbDemoGuid is built from it and is the GUID
        /// FindMyDevice searches for.
        /// </summary>
        private const string WINUSB_DEMO_GUID_STRING = "{a01674b4-c5f6-485c-af94-3271701d57b4}";

        // Currently used by WinUsbDemo.  This is allows us to talk to this one device.
        static Guid winUsbDemoGuid = new System.Guid(WINUSB_DEMO_GUID_STRING);


        //--------------------------------------------------------------------------
        // USBBootLodaer: LPC related events
        //--------------------------------------------------------------------------
        private const string lpcDeviceAttached_ = "    Device Arrival: ACS Device attached - Bootloader Mode";
        /// <summary>
        /// These strings double as state: OnDeviceChange stores the last one it showed in
        /// lastOnDeviceChangeString_ and suppresses an identical repeat.
        /// </summary>
        private const string cdcDeviceAttached_ = "    Device Arrival: ACS Drive attached";
        private const string unknownDeviceAttached_ = "    Device Arrival: Unknown device attached";
        private const string lpcDeviceRemoved_ = "    Device Removal: ACS Device removed";
        private const string cdcDeviceRemoved_ = "    Device Removal: ACS Drive removed";
        private const string unknownDeviceRemoved_ = "    Device Removal: Unknown device removed";

        //Events
        private const int WM_DEVICECHANGE = 537;
        /// <summary>
        /// RescanPortsOnDeviceChange matches this code and does nothing for it.
        /// </summary>
        private const int DBT_DEVNODES_CHANGED = 7;
        // Device Arrival Event
        private const int DBT_DEVICEARRIVAL = 0x8000; // Event Code
        private const int DBT_DEVICEREMOVEPENDING = 0x8003;
        // Device Removal Event
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004; // Event code
        // Device Type port
        private const int DBT_DEVTYP_PORT = 3;
        // Device Type device interface
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;

        /// <summary>
        /// Passed to RegisterForDeviceNotifications as the interface class to watch.
        /// </summary>
        static Guid GUID_DEVINTERFACE_COMPORT = new System.Guid(Guid_DevInterface_ComPort);
        private delegate ArrayList getFriendlyNameListDelegate();
        /// <summary>
        /// Delegate whose BeginInvoke started the background scan; getFriendlyNameListCallback
        /// calls EndInvoke on it to finish the call and collect any exception.
        /// </summary>
        private getFriendlyNameListDelegate mDeleg;
        /// <summary>
        /// One-shot timer started by getFriendlyNameList; its tick replaces deviceList with an
        /// empty list.
        /// </summary>
        private System.Threading.Timer FNL_BounceTimer;

        /// <summary>
        /// Raised once per block by Program with the total byte count, the bytes sent so far and a
        /// fixed message; OnBootLoaderMessage receives every SignalMessage text, and OnLogMessage
        /// receives LogMessage text plus SignalMessage text marked for logging.
        /// </summary>
        public event BootLoaderProgressHandler OnBootLoaderProgressUpdate;
        public event BootLoaderMessageHandler OnBootLoaderMessage;
        public event LogMessageHandler OnLogMessage;

        /// <summary>
        /// Registers CurrentWinForm.handle for notifications, so that window must exist first; this
        /// class has no window procedure, so messages reach OnDeviceChange only if the window
        /// passes them on.
        /// </summary>
        public static void RegisterForDeviceNotifications()
        {
            // Request to receive messages when a device is attached or removed.
            // Also see WM_DEVICECHANGE in WndProc.

            myDeviceManagement.RegisterForDeviceNotifications(
                defaultComDevicePathName,
                CurrentWinForm.handle,
                GUID_DEVINTERFACE_COMPORT,
                out deviceNotificationHandle);
        }

        /// <summary>
        /// Counterpart of RegisterForDeviceNotifications, using the same window handle.
        /// </summary>
        public static void StopReceivingDeviceNotifications()
        {
            myDeviceManagement.StopReceivingDeviceNotifications(CurrentWinForm.handle);
        }

        /// <summary>
        /// Filled by FindMyDevice from the device release number; stays empty until a device has
        /// been opened.
        /// </summary>
        public string myVersionNumber = string.Empty;

        // Check for arrival/removal of LPC device
        private const string defaultLpcDevicePathName =  "\\\\?\\USB#VID_2901&PID_0C6D#ABCD#{a01674b4-c5f6-485c-af94-3271701d57b4}";

        // Check for arrival/removal of any port
        private const string Guid_DevInterface_ComPort = "{86E0D1E0-8089-11D0-9CE4-08003E301F73}";
        /// <summary>
        /// Path name passed to RegisterForDeviceNotifications together with the port-class GUID.
        /// </summary>
        private const string defaultComDevicePathName = "\\\\?\\usb#vid_fffe&pid_1234#MI_00#{86E0D1E0-8089-11D0-9CE4-08003E301F73}";
        // Check for arrival/removal of specific USB device
        private const string whatIsThisComDevicePathName = "\\\\?\\USB#VID_2901&PID_0C69#1234567890ABCDEF#{a5dcbf10-6530-11d2-901f-00c04fb951ed}";

        /// <summary>
        /// Set only by Connect and Disconnect; IsConnected treats every value other than
        /// NotConnected as connected.
        /// </summary>
        private BootLoaderConnectionType _connectionType;

        /// <summary>
        /// Starts empty, so the first known arrival or removal after startup is always shown.
        /// </summary>
        private string lastOnDeviceChangeString_ = "";

        // Device Information
        // InstanceName (Name); Port Name(PortName)
        ArrayList deviceList = new ArrayList();
        /// <summary>
        /// One row per MSSerial_PortName WMI record; the constructor's deviceID argument fills
        /// InstanceName and pnpDeviceID fills PortName.
        /// </summary>
        private class USBDeviceInfo
        {
            public USBDeviceInfo(string deviceID, string pnpDeviceID, bool active)
            {
                this.InstanceName = deviceID;
                this.PortName = pnpDeviceID;
                this.Active = active;
            }
            public string InstanceName { get; private set; }
            public string PortName { get; private set; }
            public bool Active { get; private set; }
        }


        public BootLoaderConnectionType ConnectionType()
        {
            return _connectionType;
        }

        /// <summary>
        /// Attempt to connect to device
        /// </summary>
        /// <returns></returns>
        public BootLoaderStatus Connect(bool isServo=false)
        {
            // Searches only when no device is detected yet, so after a successful Connect a second
            // call returns Succeeded at once without talking to the device.
            BootLoaderStatus status = BootLoaderStatus.Failed;
            if (!myDeviceDetected_)
            {
                FindMyDevice();
            }
            if (!myDeviceDetected_)
            {
                _connectionType = BootLoaderConnectionType.NotConnected;
            }
            else
            {
                // ConnectedStandard is the only connected type this class sets.
                _connectionType = BootLoaderConnectionType.ConnectedStandard;
                status = BootLoaderStatus.Succeeded;
            }

            return status;
        }

        public bool IsConnected()
        {
            return (_connectionType != BootLoaderConnectionType.NotConnected);
        }

        /// <summary>
        /// Disconnect from the device
        /// </summary>
        /// <returns></returns>
        public BootLoaderStatus Disconnect()
        {
            BootLoaderStatus status = BootLoaderStatus.Succeeded;

            // If CloseDeviceHandle throws, the result is Failed, but the flags below are cleared
            // anyway so the next Connect performs a fresh search.
            try
            {
                if (IsConnected())
                {
                    myDFUDevice.CloseDeviceHandle();
                    _connectionType = BootLoaderConnectionType.NotConnected;
                }
            }
            catch
            {
                status = BootLoaderStatus.Failed;
            }
            _connectionType = BootLoaderConnectionType.NotConnected;
            myDeviceDetected_ = false;

            return status;
        }

        /// <summary>
        /// Template for erasing bank B's application region, 448K from 0x1B010000; being a struct,
        /// Erase gets a copy and its edits never change this static.
        /// </summary>
        private static DFUSEC_PROGINFO_T bankb_erase_ProgInfo = new DFUSEC_PROGINFO_T()
        {
            stepnum = 1,                //Step 1: Erase Operations
            address = (uint)FlashBankAddresses.LPC1857_AppB,
            regionsize = FLASH_BANKB_APP_REGIONSIZE,    //448K, BankB boot+app
            eraseregion = 1,            //erase flash region
            erasefulldevice = 0,        //only erase region passed [not used when eraseregion = 1]
            validatetag = DFUPROG_VALIDVAL    //special value to validate tag
        };

        /// <summary>
        /// Full-bank template at the bank A base with a 512K region; Erase overrides its address
        /// and erase flags after copying, while LoadIAPBootLoader and ProgramIAP pass it unchanged
        /// to Program, which only logs it.
        /// </summary>
        private static DFUSEC_PROGINFO_T erase_ProgInfo = new DFUSEC_PROGINFO_T()
        {
            stepnum = 1,                //Step 1: Erase Operations
            address = (uint)FlashBankAddresses.LPC1857_A,        //bank A address: 0x1A000000
            regionsize = FLASH_REGIONSIZE,  //512K
            eraseregion = 1,            //erase flash region
            erasefulldevice = 1,        //erase full device
            validatetag = DFUPROG_VALIDVAL    //special value to validate tag
        };


        /// <summary>
        /// Sends an erase request sized to the file rather than its data: the file supplies only
        /// its length and, through marker substrings, the region. Example: a 300000-byte
        /// "__temporaryAppBankB.tmp" with upgradeType Firmware gives address 0x1B010000, regionsize
        /// 458752 and imagesize 300000, which passes the size check. Success needs dfuIDLE after
        /// the request and then DFU_OPSTS_RECV from a later poll.
        /// </summary>
        public BootLoaderStatus Erase(string filename)
        {
            LogMessage("USBBootLoader::Erase");
            // For Factory_IAP the IAP bootloader image is downloaded and the device reconnected
            // before any erase parameters are built.
            if (upgradeType == FirmwareUpgradeType.Factory_IAP)
            {
                LoadIAPBootLoader();
            }

            // FileInfo.Length throws FileNotFoundException for a missing file, so such a call
            // fails before any erase request is sent.
            FileInfo fileInfo = new FileInfo(filename);
            uint fileLength = ((uint)fileInfo.Length);
            BootLoaderStatus status = BootLoaderStatus.Failed;

            //Setup parameters for erase command
            DFUSEC_PROGINFO_T logStruct;

            logStruct.imagesize = fileLength;


            //Setup erase commmand buffer and parameters
            if (filename.IndexOf("__temporaryAppBankB.tmp") >= 0)
            {
                // We're erasing the BANK_B application region (448K)
                logStruct = bankb_erase_ProgInfo;
            }
            else
            {
                // The template fixes regionsize, stepnum and validatetag; the address and erase
                // flags are overwritten below, except that a Firmware file with neither marker
                // keeps the template's address.
                logStruct = erase_ProgInfo;
            }
            // Set after the template copy, because assigning the template replaces every field of
            // logStruct.
            logStruct.imagesize = fileLength;
            // Adjust the erase region based on Firmware or IAP upgrade
            switch (upgradeType)
            {
                // Factory_IAP erases from the bank B base with the template's region size: 512K
                // from erase_ProgInfo, or 448K for a bank-B application file.
                case FirmwareUpgradeType.Factory_IAP:
                    logStruct.address = ((uint)FlashBankAddresses.LPC1857_B);  // BANK_B address
                    logStruct.erasefulldevice = 0;      // erase partial range
                    logStruct.eraseregion = 1;          // erase region
                    break;
                // A Firmware file name with neither marker keeps the template address, which is
                // the bank A base from erase_ProgInfo.
                case FirmwareUpgradeType.Firmware:
                    if (filename.IndexOf("__temporaryBankAandBL.tmp") >= 0)
                    {
                        logStruct.address = ((uint)FlashBankAddresses.LPC1857_A) ; // ERASE BankA from startup pointing at Bootloader Address
                    }
                    else if (filename.IndexOf("__temporaryAppBankB.tmp") >= 0)
                    {
                        // We're erasing the BANK_B application region (448K)
                        logStruct.address = ((uint)FlashBankAddresses.LPC1857_AppB);  // BANK_B Application address
                    }
                    // Both upgrade types end with a region erase rather than a full-device erase,
                    // whatever the template said.
                    logStruct.erasefulldevice = 0;          // erase partial range
                    logStruct.eraseregion = 1;              // erase region
                    break;
            }

            // Checked before any USB traffic; a 524289-byte file against the 524288-byte region,
            // for example, throws here.
            if (logStruct.imagesize > logStruct.regionsize)  // Trying to erase too much flash memory.
            {
                throw new System.Exception("Error: Imagesize MUST be lessthan or equal to Regionsize (" +
                    logStruct.imagesize + ">" + logStruct.regionsize + ")");
            }

            LogMessage(string.Format("DFUSEC_PROGINFO_T:\n  stepnum={0}\n  imagesize=0x{1:X} ({1})\n  address=0x{2:X} ({2})\n  regionsize=0x{3:x} ({3})\n  eraseregion={4}\n  erasefulldevice={5}\n  validatetag=0x{6:X}",
                logStruct.stepnum, logStruct.imagesize, logStruct.address, logStruct.regionsize, logStruct.eraseregion, logStruct.erasefulldevice,
                            logStruct.validatetag));
            // Setup a buffer for the request packet
            int eSize = Marshal.SizeOf(logStruct);
            // The unmanaged buffer only turns the struct into bytes; the finally block frees it
            // even when Program throws.
            IntPtr eDataBuffer = Marshal.AllocHGlobal(eSize);

            WinUSBDFU.DFU_STATUS_T dfuStatus;
            dfuStatus.status = WinUSBDFU.DFUStatus.errUNKNOWN;
            dfuStatus.state = WinUSBDFU.DFUState.dfuStateUnknown;

            try
            {
                // fDeleteOld is false because the buffer was just allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(logStruct, eDataBuffer, false);

                byte[] eDataBytes = new byte[eSize];
                Marshal.Copy(eDataBuffer, eDataBytes, 0, eSize);

                // The 32-byte block fits in one 2048-byte download, so Program sends the
                // parameters as block 0 and a zero-length block 1; only a final state of dfuIDLE
                // counts as success here, even though Program also treats dfuDNLOAD_IDLE as done.
                dfuStatus =  Program(DownloadType.ISP, eDataBytes, ISP_BLOCKSIZE, logStruct);
                if (dfuStatus.state == WinUSBDFU.DFUState.dfuIDLE)
                {
                    status = BootLoaderStatus.Succeeded;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(eDataBuffer);

            }

            // Reset to Failed so that only a confirmed DFU_OPSTS_RECV from the polling below ends
            // as success.
            if (status == BootLoaderStatus.Succeeded)
            {
                status = BootLoaderStatus.Failed;

                // Wait for the IAP status to indicate erase has completed..
                int cnt = 0;
                // Up to 10 polls, each after a 500 ms sleep, so about 5 s in total; an exception
                // from DFU_UPLOAD returns Failed at once instead of retrying.
                while (cnt < 10)    // Wait at most a certain 'timeout'
                {
                    Thread.Sleep(500);
                    cnt++;
                    try
                    {
                        WinUSBDFU.DFU_OPSTS_T opSts = myDFUDevice.DFU_UPLOAD();

                        if (opSts == WinUSBDFU.DFU_OPSTS_T.DFU_OPSTS_RECV)
                        {
                            // Completed Request
                            status = BootLoaderStatus.Succeeded;
                            break;
                        }
                        else
                        {
                            status = BootLoaderStatus.Failed;
                        }
                    }
                    catch (Exception)
                    {
                        // Timeout
                        return BootLoaderStatus.Failed;
                    }
                };
            }
            return status;
        }

        /// <summary>
        /// Downloads an image from the application folder in 2048-byte ISP blocks, then closes the
        /// handle, waits 2 s and reconnects; because Disconnect clears myDeviceDetected_, the
        /// Connect call searches for the device afresh.
        /// </summary>
        public void LoadIAPBootLoader()
        {
            LogMessage("USBBootLoader::LoadIAPBootLoader()...");
            string blFilePath = IxbeVik.Environment.ApplicationFolderPathname("alg\\36043181.bin.hdr");
            // erase_ProgInfo goes along only for Program's log lines; the file's bytes are what is
            // sent.
            Program(DownloadType.ISP, blFilePath, ISP_BLOCKSIZE, erase_ProgInfo);
            Disconnect();
            Thread.Sleep(2000);

            // Now reconnect over the bootloader endpoint
            Connect(false);
            // Connect leaves the class not connected if the device is not visible yet after the
            // wait, and this method does not report that case.
            LogMessage("...LoadIAPBootLoader()... DONE");
        }

        /// <summary>
        /// Forwards progress and, only when a handler is attached, calls Application.DoEvents so
        /// the WinForms message queue is processed while the download blocks the calling thread.
        /// </summary>
        private void ProgramProgressHandler(uint bytesToProgram, uint bytesProgrammed, string msg)
        {
            if (OnBootLoaderProgressUpdate != null)
            {
                OnBootLoaderProgressUpdate(bytesToProgram, bytesProgrammed, msg);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Reports programming progress from the number of bytes remaining
        /// </summary>
        /// <param name="Value">bytes remaining to be programmed</param>
        /// <returns></returns>
        private int ProgramProgressHandler(uint Value)
        {
            // Turns a remaining-bytes count into progress: the first value seen while
            // bytesToProgram is zero becomes the total. Example: calls with 4096, 2048 and 0
            // report 0, 2048 and 4096 bytes done. Always returns 1.
            if (OnBootLoaderProgressUpdate != null)
            {
                if (bytesToProgram == 0)
                {
                    bytesToProgram = Value;
                }
                var programmed = bytesToProgram - Value;

                string msg = "Program status TBD";
                OnBootLoaderProgressUpdate(bytesToProgram, programmed, msg);
            }
            return 1;
        }

        //Assume all data is stored in a single file.
        public BootLoaderStatus ProgramIAP(string fileName)
        {
            // The device must already be open and in dfuIDLE; any other state throws before the
            // file is read, and the message tells the user to cycle power.
            BootLoaderStatus status = BootLoaderStatus.Failed;
            WinUSBDFU.DFUState dfuState = myDFUDevice.DFU_GETSTATE();
            SignalMessage(dfuState);
            if (dfuState != WinUSBDFU.DFUState.dfuIDLE)
            {
                throw new System.ApplicationException(string.Format("Current drive state is {0}.  For firmware download, drive must be in dfuIDLE.  Try cycling power to the drive.", dfuState.ToString()));
            }

            //Now write the file itself to our Bootloader over the USB Bus
            if (fileName.IndexOf("__temporaryAppBankB.tmp") >= 0)
            {
                // The template choice only affects Program's log lines; the file goes out in
                // 512-byte blocks, and an exception from Program leaves this method before the
                // Disconnect below.
                Program(DownloadType.IAP, fileName, IAP_BLOCKSIZE, bankb_erase_ProgInfo);
            }
            else
            {
                Program(DownloadType.IAP, fileName, IAP_BLOCKSIZE, erase_ProgInfo);
            }
            try
            {
                // Only the DFU_UPLOAD op status decides success (DFU_OPSTS_DONE); an exception
                // from any of these three calls is logged and leaves the result Failed.
                WinUSBDFU.DFU_STATUS_T dsStatus = myDFUDevice.DFU_GETSTATUS();
                WinUSBDFU.DFUState dState = myDFUDevice.DFU_GETSTATE();
                WinUSBDFU.DFU_OPSTS_T opSts = myDFUDevice.DFU_UPLOAD();
                if (opSts == WinUSBDFU.DFU_OPSTS_T.DFU_OPSTS_DONE)
                {
                    // Completed Request
                    status = BootLoaderStatus.Succeeded;
                }
            }
            catch (Exception ex)
            {
                SignalMessage(string.Format("download complete, unable to GetStatus"), false);
                LogMessage(string.Format( "download complete, unable to DFU_GETSTATUS"));
                LogMessage(string.Format("Exception: {0}\n{1}", ex.ToString(), ex.Message));
            }
            // Runs whether or not the status query succeeded, so the handle is closed after every
            // download that completed.
            Disconnect();
            return status;
        }


        public BootLoaderStatus Program(string filename)
        {
            // IBootLoader entry point; it always takes the IAP path with 512-byte blocks.
            return ProgramIAP(filename);
        }

        public void Program(DownloadType downloadType, string filename, int blockSize, DFUSEC_PROGINFO_T logStruct)
        {
            // Convert filename to a byte buffer.
            LogMessage(string.Format("DFU_DNLOAD({0}, {1})", filename, blockSize));
            // The whole file is read into memory with one Read call for its full length before any
            // block is sent.
            FileInfo fileInfo = new FileInfo(filename);
            byte[] downloadBuffer = null;
            int filePos = 0;

            downloadBuffer = new byte[fileInfo.Length];
            using (FileStream inFile = new FileStream(filename, FileMode.Open))
            {
                inFile.Read(downloadBuffer, filePos, (int)fileInfo.Length);
                inFile.Close();
            }

            // Now actually program the device
            Program(downloadType, downloadBuffer, blockSize, logStruct);
        }

        /// <summary>
        /// This does all the work for the program command here
        /// </summary>
        /// <param name="downloadBuffer"></param>
        /// <param name="blockSize"></param>
        /// <param name="logStruct"></param>
        public WinUSBDFU.DFU_STATUS_T Program(DownloadType downloadType, byte[] downloadBuffer, int blockSize, DFUSEC_PROGINFO_T logStruct)
        {
            // Block numbers start at 0 and grow by one per block, including the final zero-length
            // block. Example: 1300 bytes with blockSize 512 send blocks 0, 1 and 2 of 512, 512 and
            // 276 bytes, then an empty block 3.
            byte[] uploadData = new byte[blockSize];
            ushort _wblock = (ushort)0;

            int filePos = 0;
            uint totalBytesSent = 0;
            long fileLength = downloadBuffer.Length;
            while (fileLength > 0)
            {
                // Transfer chunks of .bin file across the USB bus until it has been programmed.
                int toRead = (int)Math.Min(fileLength, blockSize);
                // uploadData is reused, so a short last block leaves older bytes after toRead in
                // the buffer; only toRead is passed as the length.
                System.Buffer.BlockCopy(downloadBuffer, filePos, uploadData, 0, toRead);

                // Post-increment sends the current number and then advances it, which is why the
                // log line below shows the next block's number.
                myDFUDevice.DFU_DNLOAD(_wblock++, toRead, uploadData);

                LogMessage(string.Format("DFUSEC_PROGINFO_T:\n  stepnum={0}\n  imagesize=0x{1:X} ({1})\n  address=0x{2:X} ({2})\n  regionsize=0x{3:x} ({3})\n  eraseregion={4}\n  erasefulldevice={5}\n  validatetag=0x{6:X}",
                    logStruct.stepnum, logStruct.imagesize, logStruct.address, logStruct.regionsize, logStruct.eraseregion, logStruct.erasefulldevice,
                                logStruct.validatetag));
                // Applied after every block, so 1000 blocks at the 40 ms default add about 40 s to
                // the transfer.
                Thread.Sleep(SleepBetweenTransferMs);

                fileLength = fileLength - toRead;
                filePos = filePos + toRead;
                LogMessage(string.Format("DFU_DNLOAD\n\tblock[{0}], sent {1}, remaining: {2}", _wblock, toRead, fileLength));

                // Note: the status may need to be cleared whenever errors are encountered,
                // but the status should never get in a strange state unless the .bin file
                // was corrupted.

                switch (downloadType)
                {
                    // Both download types wait for dfuDNLOAD_IDLE; waitForState throws its own
                    // exception on timeout.
                    case DownloadType.ISP:
                        // Wait to exit the dfuDNBUSY.  Apparently we also need to wait for dfuDNLOAD_IDLE 
                        // if we are in ISP programming mode.
                        if (!waitForState(WinUSBDFU.DFUState.dfuDNLOAD_IDLE))
                        {
                            throw new System.ApplicationException(string.Format(" ISP Unexpected state following DFU_DNLOAD: {0}", (myDFUDevice.DFU_GETSTATE()).ToString()));
                        }
                        break;
                    case DownloadType.IAP:
                        if (!waitForState(WinUSBDFU.DFUState.dfuDNLOAD_IDLE))
                        {
                            throw new System.ApplicationException(string.Format("IAP Unexpected state following DFU_DNLOAD: {0}", (myDFUDevice.DFU_GETSTATE()).ToString()));
                        }
                        break;
                }

                // Progress is counted and reported only while a handler is attached.
                if (OnBootLoaderProgressUpdate != null)
                {
                    totalBytesSent += (uint)toRead;
                    string msg = "Program status TBD";
                    OnBootLoaderProgressUpdate((uint)downloadBuffer.Length, totalBytesSent, msg);
                }
            }

            // Send a final zero length packet
            myDFUDevice.DFU_DNLOAD(_wblock++, 0, uploadData);

            // After the zero-length block ends the transfer, status and state are read once;
            // dfuIDLE and dfuDNLOAD_IDLE return straight away.
            WinUSBDFU.DFU_STATUS_T dsStatus = myDFUDevice.DFU_GETSTATUS();
            WinUSBDFU.DFUState State = myDFUDevice.DFU_GETSTATE();
            switch (State)
            {
                case WinUSBDFU.DFUState.dfuIDLE:
                case WinUSBDFU.DFUState.dfuDNLOAD_IDLE:
                    // We're done.
                    return dsStatus;
                case WinUSBDFU.DFUState.dfuDNLOAD_SYNC:
                case WinUSBDFU.DFUState.dfuMANIFEST_SYNC:
                    // Seem to be stuck in dfuDNLOAD_IDLE, 
                    // need to send DFU_GETSTATUS to advance to dfuMANIFEST_IDLE
                    do
                    {
                        // Keeps querying with no delay or limit until the state is no longer
                        // dfuMANIFEST_SYNC, then returns the last status; from dfuDNLOAD_SYNC a
                        // single pass is enough unless the device moves into dfuMANIFEST_SYNC.
                        dsStatus = myDFUDevice.DFU_GETSTATUS();
                        State = myDFUDevice.DFU_GETSTATE();
                    } while (State == WinUSBDFU.DFUState.dfuMANIFEST_SYNC);
                    return dsStatus;
                default:
                    // Every other state, dfuERROR included, also returns a status, so callers must
                    // check its state field themselves.
                    return dsStatus;
            }
        }


        #region DFU Handling
        // DFU Handling

        private bool waitForState(WinUSBDFU.DFU_OPSTS_T iapState)
        {
            // Up to 100 polls 20 ms apart, about 2 s; the three error op statuses throw at once,
            // and a timeout returns false.
            bool result = false;
            for (int i = 0; i < 100; ++i)
            {
                myDFUDevice.DFU_GETSTATUS();
                myDFUDevice.DFU_GETSTATE();
                WinUSBDFU.DFU_OPSTS_T opSts = myDFUDevice.DFU_UPLOAD();
                if (opSts == iapState)
                {
                    result = true;
                    break;  // Expected state. Exit
                }

                switch (opSts)
                {
                    case WinUSBDFU.DFU_OPSTS_T.DFU_OPSTS_ERRER:
                    case WinUSBDFU.DFU_OPSTS_T.DFU_OPSTS_ERRAD:
                    case WinUSBDFU.DFU_OPSTS_T.DFU_OPSTS_ERRUN:
                        throw new System.ApplicationException(string.Format("IAP Error: {0}", opSts.ToString()));
                }

                // Still waiting...
                System.Threading.Thread.Sleep(20);
            }
            return result;
        }
        /// <summary>
        /// Polls every 20 ms until the state is dfuDNLOAD_IDLE, waiting silently through
        /// dfuDNLOAD_SYNC and logging any other state on each poll. After more than 1000 re-polls,
        /// over 20 s, it stops and throws, so it either returns true or throws.
        /// </summary>
        private bool waitForState(WinUSBDFU.DFUState dFUState)
        {
            bool result = false;

            // Seem to be stuck in dfuDNLOAD_IDLE, need to send DFU_GETSTATUS to advance to dfuMANIFEST_IDLE
            // When using the WinUsb interface, WinUSB seems to reply with junk much of the time.
            WinUSBDFU.DFU_STATUS_T dsStatus = myDFUDevice.DFU_GETSTATUS();
            // The first state is read before any delay, yet even a device already in
            // dfuDNLOAD_IDLE costs one 20 ms sleep.
            WinUSBDFU.DFUState State = myDFUDevice.DFU_GETSTATE();
            int interations = 0;
            int timeout = 1000;
            bool done = false;
            while (!done)
            {
                if (State != WinUSBDFU.DFUState.dfuDNLOAD_SYNC)
                {
                    if (State == WinUSBDFU.DFUState.dfuDNLOAD_IDLE)
                    {
                        // Were done.
                        done = true;
                        result = true;
                    }
                    else
                    {
                        LogMessage(string.Format("-- Unexpected state following DFU_DNLOAD: {0}", State.ToString()));
                    }
                }
                {
                    System.Threading.Thread.Sleep(20);
                    if (!done)
                    {
                        myDFUDevice.DFU_GETSTATUS();
                        State = myDFUDevice.DFU_GETSTATE();
                        ++interations;
                    }
                }

                // timeout
                if (interations > timeout)
                {
                    break;
                }
            }

            // did we timeout?
            if (State != WinUSBDFU.DFUState.dfuDNLOAD_IDLE)
            {
                // Reached only when the loop ended by timeout.
                throw new System.ApplicationException(string.Format("Unable to transition to dfuDNLOAD_IDLE: {0}", State.ToString()));
            }
            return result;
        }
        #endregion

        /// <summary>
        /// A device found by Connect is already running its bootloader.
        /// </summary>
        public BootLoaderStatus RunBootLoader()
        {
            // Reflects only whether Connect succeeded earlier; no USB traffic happens.
            return IsConnected() ? BootLoaderStatus.Succeeded : BootLoaderStatus.Failed;
        }

        /// <summary>
        /// Detaches from the bootloader so the device can start its application, and closes it.
        /// </summary>
        public BootLoaderStatus RunApplicationCode()
        {
            // Sends DFU_DETACH with a zero timeout, then Disconnect closes the handle and clears
            // the flags; Disconnect's status is returned.
            myDFUDevice.DFU_DETACH(0);
            return Disconnect();
        }

        public BootLoaderStatus Reset()
        {
            // Don't bother checking if device is detected..just try to open and see if it's there.
            if (!FindMyDevice())
            {
                // FindMyDevice returns true at once when a device is already detected; the
                // reported state then comes from the handle opened earlier.
                SignalMessage("No USB DFU device found.", true);
                return BootLoaderStatus.Failed;
            }
            WinUSBDFU.DFU_STATUS_T dsStatus = myDFUDevice.DFU_GETSTATUS();
            SignalMessage(dsStatus);
            WinUSBDFU.DFUState State = myDFUDevice.DFU_GETSTATE();
            SignalMessage(State);
            if (State == WinUSBDFU.DFUState.dfuERROR)
            {
                SignalMessage("Attempting to clear error condition", true);
                // In DFU, CLRSTATUS moves a device out of dfuERROR; status and state are read
                // again to report the result.
                myDFUDevice.DFU_CLRSTATUS();
                dsStatus = myDFUDevice.DFU_GETSTATUS();
                SignalMessage(dsStatus);
                State = myDFUDevice.DFU_GETSTATE();
                SignalMessage(State);
            }

            try
            {
                SignalMessage("Checking LPC DFU_OPSTS", true);
                WinUSBDFU.DFU_OPSTS_T opSts = myDFUDevice.DFU_UPLOAD();
                SignalMessage("  " + opSts.ToString(), true);
            }
            catch (Exception ex)
            {
                SignalMessage(ex.Message, true);
            }

            // Succeeded whenever a device was found, even if the op-status query threw; exceptions
            // from the status and state calls above propagate.
            return BootLoaderStatus.Succeeded;
        }

        private bool FindMyDevice()
        {
            // Searches only when nothing is detected; otherwise it just reports the earlier
            // detection and returns true.
            string devicePathName = "";
            try
            {
                if (!myDeviceDetected_)
                {
                    // Find the device.
                    myDeviceFound_ = myDeviceManagement.FindDeviceFromGuid(
                    winUsbDemoGuid,
                    out devicePathName);
                    if (myDeviceFound_)
                    {
                        // Detection means the handle opened; if the open fails the handle is
                        // closed so no partial state remains.
                        myDeviceDetected_ = (myDFUDevice.GetDeviceHandle(devicePathName)) ? true : false;
                        // device found, but is it open?
                        if (myDeviceDetected_)
                        {
                            SignalMessage("Device detected", true);
                            // replace any lingering path name with the most current value
                            myDevicePathName = devicePathName;
                        }
                        else
                        {
                            myDeviceDetected_ = false;
                            myDFUDevice.CloseDeviceHandle();
                        }
                    }
                    // If the device was found, get a Device Information String.
                    if (myDeviceDetected_)
                    {
                        IntPtr parentHandle = CurrentWinForm.handle;
                        // The version is read only after InitializeDevice on an opened handle and
                        // is stored in myVersionNumber.
                        myDFUDevice.InitializeDevice();
                        myVersionNumber = myDFUDevice.GetDeviceReleaseNumber();
                        SignalMessage("Bootloader Version: " + myVersionNumber, true);
                    }
                }
                else
                {
                    SignalMessage("Device previously detected.", true);
                }
                return myDeviceDetected_;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// whenever we receive a a new message from the OS, forward it                         
        /// </summary>
        /// <param name="m"></param>
        public void OnDeviceChange(System.Windows.Forms.Message m)
        {
            // For WM_DEVICECHANGE only, the background rescan starts first, then the event is
            // sorted by device name; exceptions, for example from DeviceName, are reported through
            // SignalMessage instead of escaping into the host's message loop.
            try
            {
                //first, we need to make sure this is a device event
                if (m.Msg == WM_DEVICECHANGE)
                {
                    // This will enumerate and pass all device changes
                    RescanPortsOnDeviceChange(m);
                    // Determine what type of event this is.
                    if (m.WParam.ToInt32() == DBT_DEVICEARRIVAL)
                    {
                        // Did it arrive?  Which device?
                        // Check if our kind of device now exists and isn't on the list.  
                        // It may have arrived before our application window initializes
                        if (myDeviceManagement.DeviceName(m).ToLower().Contains("VID_2901&PID_0C6D".ToLower()))
                        {
                            // Names are compared in lower case; a known device's text is shown
                            // only when it differs from the last one, so two bootloader arrivals
                            // followed by a removal give two messages, not three.
                            if (lastOnDeviceChangeString_ != lpcDeviceAttached_)
                            {
                                lastOnDeviceChangeString_ = lpcDeviceAttached_;
                                SignalMessage(lastOnDeviceChangeString_, false);
                                LogMessage(lastOnDeviceChangeString_ + " " + myDeviceManagement.DeviceName(m));
                            }
                        }
                        else if (myDeviceManagement.DeviceName(m).ToLower().Contains("VID_2901&PID_0C69".ToLower())
                                 || myDeviceManagement.DeviceName(m).ToLower().Contains("VID_2901&PID_0C6F".ToLower())
                                 || myDeviceManagement.DeviceName(m).ToLower().Contains("VID_2901&PID_0C63".ToLower()))
                        {
                            // The same repeat suppression covers the three drive IDs, which share
                            // one text.
                            if (lastOnDeviceChangeString_ != cdcDeviceAttached_)
                            {
                                lastOnDeviceChangeString_ = cdcDeviceAttached_;
                                SignalMessage(lastOnDeviceChangeString_, false);
                                LogMessage(lastOnDeviceChangeString_ + " " + myDeviceManagement.DeviceName(m));
                            }
                        }
                        else
                        {
                            // Don't do anything.  windows has succeeded in detecting an unknown device..not sure what it is
                            SignalMessage(unknownDeviceAttached_, false);
                            // Unknown devices are reported every time and do not update
                            // lastOnDeviceChangeString_, so a known event right after an unknown
                            // one is still suppressed if it repeats.
                            LogMessage("    Device Arrival: Unknown device attached " + myDeviceManagement.DeviceName(m));
                        }
                    }
                    else if (m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
                    {
                        // Did it get removed?  Which device?
                        if (myDeviceManagement.DeviceName(m).ToLower().Contains("VID_2901&PID_0C6D".ToLower()))
                        {
                            // Removals mirror arrivals; a bootloader removal after a bootloader
                            // arrival differs from the stored text and is always shown.
                            if (lastOnDeviceChangeString_ != lpcDeviceRemoved_)
                            {
                                lastOnDeviceChangeString_ = lpcDeviceRemoved_;
                                SignalMessage(lastOnDeviceChangeString_, false);
                                LogMessage(lastOnDeviceChangeString_ + " " + myDeviceManagement.DeviceName(m));
                            }
                        }
                        else if (myDeviceManagement.DeviceName(m).ToLower().Contains("VID_2901&PID_0C69".ToLower())
                                || myDeviceManagement.DeviceName(m).ToLower().Contains("VID_2901&PID_0C6F".ToLower())
                                || myDeviceManagement.DeviceName(m).ToLower().Contains("VID_2901&PID_0C63".ToLower()))
                        {
                            if (lastOnDeviceChangeString_ != cdcDeviceRemoved_)
                            {
                                lastOnDeviceChangeString_ = cdcDeviceRemoved_;
                                SignalMessage(lastOnDeviceChangeString_, false);
                                LogMessage(lastOnDeviceChangeString_ + " " + myDeviceManagement.DeviceName(m));
                            }
                        }
                        else
                        {
                            // Don't do anything.  windows has succeeded in detecting an unknown device..not sure what it is
                            SignalMessage(unknownDeviceRemoved_, false);
                            LogMessage("    Device Removal: Unknown device removed " + myDeviceManagement.DeviceName(m));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SignalMessage(string.Format("Exception: {0}\n{1}", ex.ToString(), ex.Message), true);
            }
        }

        public void RescanPortsOnDeviceChange(System.Windows.Forms.Message m)
        {
            // Capture WM_DEVICECHANGE; this is called whenever
            // hardware is added or removed.
            int DeviceType = 0;

            // LParam points to a DEV_BROADCAST_HDR whose dbch_devicetype sits at offset 4, after
            // dbch_size; a zero LParam leaves the type at 0, which matches no branch.
            switch (m.WParam.ToInt32())
            {
                case DBT_DEVICEARRIVAL:
                    if (m.LParam != IntPtr.Zero)
                    {
                        // get device type, to determine what type of device was changed:
                        DeviceType = Marshal.ReadInt32(m.LParam, 4);
                    }
                    // COM Port is added
                    if (DeviceType == DBT_DEVTYP_DEVICEINTERFACE)
                    {
                        // event DBT_DEVICEARRIVAL
                        mDeleg = new getFriendlyNameListDelegate(getFriendlyNameList);
                        // The WMI scan runs on a thread-pool thread through delegate BeginInvoke
                        // so it does not block the window's message loop; the SignalMessage events
                        // it raises therefore fire on that thread.
                        AsyncCallback cb = new AsyncCallback(getFriendlyNameListCallback);
                        mDeleg.BeginInvoke(cb, new object());
                    }
                    else if (DeviceType == DBT_DEVTYP_PORT)
                    {
                        mDeleg = new getFriendlyNameListDelegate(getFriendlyNameList);
                        AsyncCallback cb = new AsyncCallback(getFriendlyNameListCallback);
                        mDeleg.BeginInvoke(cb, new object());
                    }

                    break;
                case DBT_DEVICEREMOVECOMPLETE:
                    // COM device is removed
                    if (m.LParam != IntPtr.Zero)
                    {
                        // get device type, to determine what type of device was changed:
                        DeviceType = Marshal.ReadInt32(m.LParam, 4);
                    }

                    // Interface removals start no scan; only port removals do.
                    if (DeviceType == DBT_DEVTYP_DEVICEINTERFACE)
                    {
                        // event DBT_DEVICEREMOVECOMPLETE
                    }
                    else if (DeviceType == DBT_DEVTYP_PORT)
                    {
                        mDeleg = new getFriendlyNameListDelegate(getFriendlyNameList);
                        AsyncCallback cb = new AsyncCallback(getFriendlyNameListCallback);
                        mDeleg.BeginInvoke(cb, new object());
                    }
                    break;
                case DBT_DEVNODES_CHANGED:
                    // Ignoring Device change.
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Lists matching PnP entities by Name, reporting each name only when it is not already in
        /// deviceList; any exception ends the scan and is dropped in getFriendlyNameListCallback.
        /// </summary>
        private ArrayList getFriendlyNameList()
        {
            // Start a sort of debounce timer.  This is to prevent too many open and closes when windows is reporting multiple events.
            // the end result is we want no more than 1 event every 'x' seconds.
            if (FNL_BounceTimer == null)
            {
                // The Timer(TimerCallback) constructor passes the timer itself as the callback
                // state; Change(100, 0) fires it once after 100 ms, which lets FNL_BounceTick cast
                // state to Timer and dispose it.
                FNL_BounceTimer = new System.Threading.Timer(new System.Threading.TimerCallback(FNL_BounceTick));
                FNL_BounceTimer.Change(100, 0);     // start in 'x' seconds, no recurring events
            }
            // Drive IDs count only when the entity's Service contains "usbser", while the
            // bootloader ID counts regardless of service.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_PnpEntity");

            foreach (ManagementObject obj in searcher.Get())
            {
                if (!string.IsNullOrEmpty(obj.GetPropertyValue("DeviceID").ToString()))
                {
                    string vidPid = (obj.GetPropertyValue("DeviceID").ToString()).ToLower();
                    if (vidPid.Contains("VID_2901&PID_0C69".ToLower()) || vidPid.Contains("VID_2901&PID_0C6F".ToLower()) || vidPid.Contains("VID_2901&PID_0C63".ToLower()))
                    {
                        // We've found the drive
                        if (!string.IsNullOrEmpty(Convert.ToString(obj.GetPropertyValue("Service"))))
                        {
                            vidPid = (obj.GetPropertyValue("Service").ToString());
                            if (vidPid.ToLower().Contains("usbser"))
                            {

                                // Names are the duplicate key, so one drive seen through several
                                // events in a row is reported once.
                                if (!deviceList.Contains(obj.GetPropertyValue("Name").ToString()))
                                {
                                    deviceList.Add(obj.GetPropertyValue("Name").ToString());
                                    // Display this only once..we'll get a flood of these messages
                                    SignalMessage("  ---- ACS Drive/Controller ---", true);
                                    SignalMessage_Win32_PnpEntity(obj);
                                }
                            }
                        }

                        // Skips the bootloader test below for an entry already matched as a drive.
                        continue;
                    }

                    if (vidPid.Contains("VID_2901&PID_0C6D".ToLower()))
                    {
                        // We've found the drive
                        if (!deviceList.Contains(obj.GetPropertyValue("Name").ToString()))
                        {
                            deviceList.Add(obj.GetPropertyValue("Name").ToString());
                            // Display this only once..we'll get a flood of these messages
                            SignalMessage("  ---- ACS Device [Bootloader] ---", true);
                            SignalMessage_Win32_PnpEntity(obj);
                        }


                        continue;
                    }
                }
            }
            // Returns the shared list; the callback does not use it.
            searcher.Dispose();
            return deviceList;
        }

        /// <summary>
        /// Runs once on a thread-pool thread, giving later scans an empty list so devices already
        /// seen are reported again.
        /// </summary>
        private void FNL_BounceTick(Object state)
        {
            deviceList = new ArrayList();
            ((System.Threading.Timer)state).Dispose();
        }

        /// <summary>
        /// Sends Name, Manufacturer and Status, printing "null" for a missing value; each line also
        /// goes to the log.
        /// </summary>
        private void SignalMessage_Win32_PnpEntity(ManagementObject obj)
        {
            string[] WpeProperties = { "Name", "Manufacturer", "Status" };
            foreach (string s in WpeProperties)
            {
                var v = obj.GetPropertyValue(s);
                var p = (v == null) ? "null" : v.ToString();
                SignalMessage(String.Format("    ==> {0}: {1}", s, p), true);
            }
        }


        /// <summary>
        /// EndInvoke rethrows any exception that getFriendlyNameList raised on its thread, and the
        /// catch drops it.
        /// </summary>
        private void getFriendlyNameListCallback(IAsyncResult ar)
        {
            try
            {
                mDeleg.EndInvoke(ar);
            }
            catch
            {
                // Errors from the device enumeration are ignored.
            }
        }

        /// <summary>
        /// Display subscribers get every message; log subscribers get it only when logToFile is
        /// true.
        /// </summary>
        private void SignalMessage(string message, bool logToFile)
        {
            if (OnBootLoaderMessage != null)
            {
                OnBootLoaderMessage(message);
            }
            if (logToFile)
            {
                if (OnLogMessage != null)
                {
                    OnLogMessage(message);
                }
            }
        }

        /// <summary>
        /// The numeric and named state go to the log, and only the description goes to the display.
        /// </summary>
        private void SignalMessage(WinUSBDFU.DFUState value)
        {
            LogMessage(string.Format("DFUState[{0:x}:{0}]: {1}", value, WinUSBDFU.Description(value)));
            SignalMessage("Drive State: " + WinUSBDFU.Description(value), false);
        }

        /// <summary>
        /// Status, poll timeout and state each get a log line and a display line, the display lines
        /// holding only descriptions and the raw timeout.
        /// </summary>
        private void SignalMessage(WinUSBDFU.DFU_STATUS_T value)
        {
            LogMessage(string.Format("DFUStatus[{0:x}:{0}]: {1}", value.status, WinUSBDFU.Description(value.status)));
            LogMessage(string.Format("  DFUPollTimeout[{0:x}:{0}]", value.pollTimeout));
            LogMessage(string.Format("  DFUState[{0:x}:{0}]: {1}", value.state, WinUSBDFU.Description(value.state)));
            SignalMessage("Drive Status: " + WinUSBDFU.Description(value.status), false);
            SignalMessage(" Poll Timeout: " + value.pollTimeout, false);
            SignalMessage(" Drive State: " + WinUSBDFU.Description(value.state), false);
        }

        /// <summary>
        /// Log-only path; nothing reaches OnBootLoaderMessage.
        /// </summary>
        private void LogMessage(string message)
        {
            if (OnLogMessage != null)
            {
                OnLogMessage(message);
            }
        }

        private void LogMessage(WinUSBDFU.DFUState value)
        {
            LogMessage(string.Format("DFUState[{0:x}:{0}]: {1}", value, WinUSBDFU.Description(value)));
        }

        private void LogMessage(WinUSBDFU.DFU_STATUS_T value)
        {
            LogMessage(string.Format("DFUStatus[{0:x}:{0}]: {1}", value.status, WinUSBDFU.Description(value.status)));
            LogMessage(string.Format("  DFUPollTimeout[{0:x}:{0}]", value.pollTimeout));
            LogMessage(string.Format("  DFUState[{0:x}:{0}]: {1}", value.state, WinUSBDFU.Description(value.state)));
        }

        /// <summary>
        /// Static entry point that works through instance_: the heading and each matching port are
        /// shown and logged, and the closing blank line is shown only.
        /// </summary>
        public static void ShowUSBDeviceInfo(string str)
        {
            List<USBDeviceInfo> comDevices = instance_.GetUSBComDevices();

            instance_.SignalMessage(str,true);
            foreach (var device in comDevices)
            {
                instance_.SignalMessage(string.Format("    InstanceName: {0}, PortName: {1}, Active: {2}", device.InstanceName, device.PortName, device.Active), true);
            }
            instance_.SignalMessage("\n",false);
        }

        /// <summary>
        /// Reads serial port names from the root\WMI class MSSerial_PortName and keeps entries
        /// whose InstanceName contains one of the three drive IDs; any failure returns what was
        /// collected so far, possibly an empty list.
        /// </summary>
        private List<USBDeviceInfo> GetUSBComDevices()
        {
            var usbCommDevices = new List<USBDeviceInfo>();

            try
            {
                ManagementObjectCollection collection;
                // The searcher is disposed right after Get, while the returned collection is
                // enumerated afterwards and disposed only when the loop finishes without an
                // exception.
                using (var searcher = new ManagementObjectSearcher(@"root\WMI", "SELECT * FROM MSSerial_PortName"))
                    collection = searcher.Get();

                foreach (var device in collection)
                {
                    var InstanceName = (string)device.GetPropertyValue("InstanceName");
                    if (InstanceName.ToLower().Contains("VID_2901&PID_0C69".ToLower()) || InstanceName.ToLower().Contains("VID_2901&PID_0C6F".ToLower()) || InstanceName.ToLower().Contains("VID_2901&PID_0C63".ToLower()))
                        usbCommDevices.Add(new USBDeviceInfo(
                    (string)device.GetPropertyValue("InstanceName"),
                    (string)device.GetPropertyValue("PortName"),
                    (bool)device.GetPropertyValue("Active")
                    ));
                }
                collection.Dispose();
            }
            catch
            {
            }

            return usbCommDevices;
        }
    }
}
