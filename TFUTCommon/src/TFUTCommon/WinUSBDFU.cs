/*
 * Issues USB DFU class requests as control transfers through a WinUsbDemo.WinUsbDevice that each
 * instance creates and owns; GetDeviceHandle opens a device path and CloseDeviceHandle releases
 * it. Host-to-device requests use bmRequestType 0x21 (class, interface) and device-to-host
 * requests use 0xA1, each with its DFU bRequest number written as a literal. DNLOAD, UPLOAD,
 * CLRSTATUS and ABORT throw Win32Exception when the transfer fails, while GETSTATUS and GETSTATE
 * return placeholder values instead. Every request except a successful DNLOAD writes a trace line
 * through OnLogMessage, and the static Description methods turn status and state codes into text.
 */
using System;
using System.Linq;

namespace TFUTCommon
{
    // The WinUSBDFU class implements the DFU specification 1.1.
    // More info on DFU 1.1 Specification: http://www.usb.org/developers/devclass_docs/DFU_1.1.pdf
    public class WinUSBDFU
    {
        /// <summary>
        /// This is a separate type from TFUTCommon.LogMessageHandler despite the same signature, so
        /// OnLogMessage accepts a method group or lambda but not an instance of the namespace-level
        /// delegate.
        /// </summary>
        public delegate void LogMessageHandler(string msg);

        /// <summary>
        /// Created once per instance and shared by every request method.
        /// </summary>
        WinUsbDemo.WinUsbDevice myWinUsbDevice;

        [Serializable()]
        public enum DFUState
        {
            /// <summary>
            /// The members take the values 0 to 10 in declaration order, matching the DFU state
            /// codes the device returns, so a raw state byte casts directly. dfuStateUnknown (-1)
            /// never comes from the device and marks a state that was not read.
            /// </summary>
            appIDLE, appDETACH, dfuIDLE, dfuDNLOAD_SYNC, dfuDNBUSY
            , dfuDNLOAD_IDLE, dfuMANIFEST_SYNC, dfuMANIFEST, dfuMANIFEST_WAIT_RESET, dfuUPLOAD_IDLE, dfuERROR, dfuStateUnknown = -1
        };

        public enum DFUStatus
        {
            /// <summary>
            /// The values 0 to 15 follow the DFU bStatus codes in order, so the first byte of a
            /// GETSTATUS reply casts directly to this type.
            /// </summary>
            OK, errTARGET, errFILE, errWRITE, errERASE, errCHECK_ERASED, errPROG, errVERIFY, errADDRESS
            , errNOTDONE, errFIRMWARE, errVENDOR, errUSBR, errPOR, errUNKNOWN, errSTALLEDPKT
        }

        public struct DFU_STATUS_T
        {
            public DFUStatus status;
            /// <summary>
            /// This is bwPollTimeout from the reply, which DFU defines in milliseconds as the wait
            /// before the next GETSTATUS.
            /// </summary>
            public Int32 pollTimeout;
            public DFUState state;
        }

        public event LogMessageHandler OnLogMessage;

        /// <summary>
        /// Lists the DFU request numbers 0 to 6 in spec order; the request methods write the same
        /// numbers as literals.
        /// </summary>
        enum DFURequest
        {
            DFU_DETACH, DFU_DNLOAD, DFU_UPLOAD, DFU_GETSTATUS, DFU_CLRSTATUS, DFU_GETSTATE, DFU_ABORT
        };

        //DfuOperation
        public enum DFU_OPSTS_T
        {
            DFU_OPSTS_CFG = 0x00,
            DFU_OPSTS_SENDSZ = 0x01,
            DFU_OPSTS_RECV = 0x02,
            DFU_OPSTS_ERASE = 0x03,
            DFU_OPSTS_PROG = 0x04,
            DFU_OPSTS_ERRER = 0x05,
            DFU_OPSTS_ERRAD = 0x06,
            DFU_OPSTS_ERRUN = 0x07,
            DFU_OPSTS_EXIT = 0x08,
            /// <summary>
            /// DONE and undefined lie outside the 0x00 to 0x08 steps, and undefined is the value
            /// held before a reply is decoded. Any other byte still casts to an unnamed value of
            /// this type.
            /// </summary>
            DFU_OPSTS_DONE = 0x3f,
            undefined = 0x40
        };


        /// <summary>
        /// Only builds the wrapper; no device is opened until GetDeviceHandle.
        /// </summary>
        public WinUSBDFU()
        {
            myWinUsbDevice = new WinUsbDemo.WinUsbDevice();

        }

        public bool GetDeviceHandle(string devicePathName)
        {
            return myWinUsbDevice.GetDeviceHandle(devicePathName);

        }
        public void CloseDeviceHandle()
        {
            myWinUsbDevice.CloseDeviceHandle();
        }
        public bool InitializeDevice()
        {
            return myWinUsbDevice.InitializeDevice();
        }
        public string GetDeviceReleaseNumber()
        {
            return myWinUsbDevice.myDevInfo.deviceReleaseNumber;
        }

        public void DFU_DETACH(Int32 wTimeout)
        {
            LogMessage("DFU_DETACH");
        }

        /// <summary>
        /// Sends one firmware block with wValue set to the block number and wLength set to
        /// blockLength. Convert.ToUInt16 throws OverflowException when blockLength is negative or
        /// above 65535. Under DFU, a zero-length DNLOAD tells the device that the download is
        /// complete.
        /// </summary>
        public void DFU_DNLOAD(UInt16 wBlockNum, int blockLength, byte[] block)
        {
            UInt32 nBytesTransferred = 0; 
            WinUsbDemo.WinUsbDevice.WINUSB_SETUP_PACKET controlPacket; 

            controlPacket.RequestType = 0x21; 
            controlPacket.Request = 0x01;
            controlPacket.Index = 0;
            controlPacket.Length = Convert.ToUInt16(blockLength);
            controlPacket.Value = wBlockNum;

            if (!myWinUsbDevice.WinUsb_ControlTransfer(controlPacket, block, Convert.ToUInt16( blockLength), ref nBytesTransferred,IntPtr.Zero))
            {
                // The parameterless Win32Exception captures the last Win32 error code, so it is
                // built before logging runs handlers that could make other system calls.
                System.ComponentModel.Win32Exception Err = new System.ComponentModel.Win32Exception();
                string err = Err.Message;
                LogMessage(string.Format("Win_DFU_DNLOAD({0}, {1}) => {2})", wBlockNum, blockLength, err));
                throw Err;
            }

        }

        /// <summary>
        /// This function returns the operation status from the 
        /// firmware.
        /// </summary>
        /// <returns>DFU_OPSTS_T</returns>
        public DFU_OPSTS_T DFU_UPLOAD()
        {

            LogMessage("DFU_UPLOAD()");
            DFU_OPSTS_T status = DFU_OPSTS_T.undefined;
            // Requests up to 16 bytes with an UPLOAD (bRequest 2), but only byte 0 is decoded, as
            // the vendor operation code.
            byte[] inBuf = new byte[16];
            UInt32 nBytesTransferred = 0; 
            WinUsbDemo.WinUsbDevice.WINUSB_SETUP_PACKET controlPacket;

            try
            {
                controlPacket.RequestType = 0xA1;
                controlPacket.Request = 0x02;
                controlPacket.Index = 0;
                controlPacket.Length = Convert.ToUInt16(inBuf.Length);
                controlPacket.Value = 0;

                if (!myWinUsbDevice.WinUsb_ControlTransfer(controlPacket, inBuf, Convert.ToUInt16(inBuf.Length), ref nBytesTransferred, IntPtr.Zero))
                    throw new System.ComponentModel.Win32Exception();
            }
            catch (Exception err)
            {
                throw err; // might as well just pass it up
            }

            // MSB->LSB : bOperation, bLength, bState, bBlockIndex, bStatus
            status = (DFU_OPSTS_T)inBuf[0];

            LogMessage(String.Format("DFU_UPLOAD: {0}", status));

            return status;
        }

        public DFU_STATUS_T DFU_GETSTATUS()
        {

            // These defaults come back unchanged if the control transfer returns false; unlike
            // DNLOAD, no exception is thrown.
            DFU_STATUS_T ret;
            ret.status = DFUStatus.errUNKNOWN;
            ret.pollTimeout = 0;
            ret.state = DFUState.dfuStateUnknown;

            byte[] inBuf = new byte[6];
            UInt32 nBytesTransferred = 0;

            WinUsbDemo.WinUsbDevice.WINUSB_SETUP_PACKET controlPacket;
            
            try
            {
                controlPacket.RequestType = 0xA1;
                controlPacket.Request = 0x03;
                controlPacket.Index = 0;
                controlPacket.Length = Convert.ToUInt16(inBuf.Length);
                controlPacket.Value = 0;

                if (myWinUsbDevice.WinUsb_ControlTransfer(controlPacket, inBuf, Convert.ToUInt16(inBuf.Length), ref nBytesTransferred, IntPtr.Zero))
                {
                    ret.status = (DFUStatus)inBuf[0];
                    // bwPollTimeout is a 3-byte little-endian value: bytes E8 03 00 give 0xE8 +
                    // (0x03 << 8) = 1000 ms. Byte 5 of the reply is read but not decoded.
                    ret.pollTimeout = inBuf[1] + (inBuf[2] << 8) + (inBuf[3] << 16);
                    ret.state = (DFUState)inBuf[4];
                }
            }
            catch (Exception err)
            {
                throw err;
            }

            LogMessage(String.Format("win DFU_GETSTATUS() => {0}:{1}", ret.state, ret.status));

            return ret;
        }

        public DFUState DFU_GETSTATE()
        {

            // When the transfer fails, GETSTATE returns dfuERROR rather than the dfuStateUnknown
            // placeholder that GETSTATUS uses, so a caller can't tell a failed read from a device
            // in error.
            DFUState ret = DFUState.dfuERROR;
            byte[] inBuf = new byte[1];
            UInt32 nBytesTransferred = 0;

            WinUsbDemo.WinUsbDevice.WINUSB_SETUP_PACKET controlPacket;
            controlPacket.RequestType = 0xA1;
            controlPacket.Request = 0x05;
            controlPacket.Index = 0;
            controlPacket.Length = Convert.ToUInt16(inBuf.Length);
            controlPacket.Value = 0;

            //  5	DFU_GETSTATE
            if (myWinUsbDevice.WinUsb_ControlTransfer(controlPacket, inBuf, Convert.ToUInt16(inBuf.Length), ref nBytesTransferred, IntPtr.Zero))
            {
                ret = (DFUState)inBuf[0];
            }

            LogMessage(String.Format("DFU_GETSTATE() => {0}", ret));

            return ret;

        }

        /// <summary>
        /// Under DFU, CLRSTATUS moves a device from dfuERROR back to dfuIDLE; a failed transfer
        /// throws Win32Exception.
        /// </summary>
        public void DFU_CLRSTATUS()
        {
            LogMessage("DFU_CLRSTATUS()");

            UInt32 nBytesTransferred = 0;

            WinUsbDemo.WinUsbDevice.WINUSB_SETUP_PACKET controlPacket;
            byte[] outBuf = new byte[1];
            
            controlPacket.RequestType = 0x21;
            controlPacket.Request = 0x04;
            controlPacket.Index = 0;
            controlPacket.Length = Convert.ToUInt16(outBuf.Length);
            controlPacket.Value = 0;

            //  4	DFU_CLRSTATUS
            if (!myWinUsbDevice.WinUsb_ControlTransfer(controlPacket, outBuf, Convert.ToUInt16(outBuf.Length), ref nBytesTransferred, IntPtr.Zero))
                throw new System.ComponentModel.Win32Exception();

        }

        /// <summary>
        /// Under DFU, ABORT returns a device from an idle download or upload state to dfuIDLE.
        /// </summary>
        public void DFU_ABORT()
        {
            LogMessage("DFU_ABORT()");
            UInt32 nBytesTransferred = 0;

            WinUsbDemo.WinUsbDevice.WINUSB_SETUP_PACKET controlPacket;
            byte[] outBuf = new byte[1];
            
            controlPacket.RequestType = 0x21;
            controlPacket.Request = 0x06;
            controlPacket.Index = 0;
            controlPacket.Length = Convert.ToUInt16(outBuf.Length);
            controlPacket.Value = 0;

            //  6	DFU_ABORT
            if (!myWinUsbDevice.WinUsb_ControlTransfer(controlPacket, outBuf, Convert.ToUInt16(outBuf.Length), ref nBytesTransferred, IntPtr.Zero))
                throw new System.ComponentModel.Win32Exception();
        }

        //
        // Methods to create a string representation of the enums for debug purposes
        //
        public static string Description(DFUStatus value)
        {
            // errSTALLEDPKT has no case of its own and falls through to the default text.
            switch (value)
            {
                case DFUStatus.OK:
                    return "No error condition is present.";
                case DFUStatus.errTARGET:
                    return "File is not targeted for use by this device.";
                case DFUStatus.errFILE:
                    return "File is for this device but fails some vendor-specific verification test.";
                case DFUStatus.errWRITE:
                    return "Device is unable to write memory.";
                case DFUStatus.errERASE:
                    return "Memory erase function failed.";
                case DFUStatus.errCHECK_ERASED:
                    return "Memory erase check failed.";
                case DFUStatus.errPROG:
                    return "Program memory function failed.";
                case DFUStatus.errVERIFY:
                    return "Programmed memory failed verification.";
                case DFUStatus.errADDRESS:
                    return "Cannot program memory due to received address that is out of range.";
                case DFUStatus.errNOTDONE:
                    return "Received DFU_DNLOAD with wLength = 0, but device does not think it has all of the data yet.";
                case DFUStatus.errFIRMWARE:
                    return "Device’s firmware is corrupt. It cannot return to run-time (non-DFU) operations.";
                case DFUStatus.errVENDOR:
                    return "vendor-specific error.";
                case DFUStatus.errUSBR:
                    return "Device detected unexpected USB reset signaling.";
                case DFUStatus.errPOR:
                    return "Device detected unexpected power on reset.";
                case DFUStatus.errUNKNOWN:
                    return "Something went wrong, but the device does not know what it was.";
                default:
                    return "Unknown DFUStatus";
            }
        }

        public static string Description(DFUState value)
        {
            // Any value outside the named states, including dfuStateUnknown, gets the default
            // text.
            switch (value)
            {
                case DFUState.appIDLE:
                    return "Device is running its normal application.";
                case DFUState.appDETACH:
                    return "Device is running its normal application, has received the DFU_DETACH request, and is waiting for a USB reset.";
                case DFUState.dfuIDLE:
                    return "Device is operating in the DFU mode and is waiting for requests.";
                case DFUState.dfuDNLOAD_SYNC:
                    return "Device has received a block and is waiting for the host to solicit the status via DFU_GETSTATUS.";
                case DFUState.dfuDNBUSY:
                    return "Device is programming a control-write block into its nonvolatile memories.";
                case DFUState.dfuDNLOAD_IDLE:
                    return "Device is processing a download operation. Expecting DFU_DNLOAD requests.";
                case DFUState.dfuMANIFEST_SYNC:
                    return "Device has received the final block of firmware from the host and is waiting for receipt of DFU_GETSTATUS to begin the Manifestation phase; or device has completed the Manifestation phase and is waiting for receipt of DFU_GETSTATUS. (Devices that can enter this state after the Manifestation phase set bmAttributes bit bitManifestationTolerant to 1.)";
                case DFUState.dfuMANIFEST:
                    return "Device is in the Manifestation phase. (Not all devices will be able to respond to DFU_GETSTATUS when in this state.)";
                case DFUState.dfuMANIFEST_WAIT_RESET:
                    return "Device has programmed its memories and is waiting for a USB reset or a power on reset. (Devices that must enter this state clear bitManifestationTolerant to 0.)";
                case DFUState.dfuUPLOAD_IDLE:
                    return "The device is processing an upload operation. Expecting DFU_UPLOAD requests.";
                case DFUState.dfuERROR:
                    return "An error has occurred. Awaiting the DFU_CLRSTATUS request.";
                default:
                    return "Unknown DFUState";
            }
        }

        /// <summary>
        /// The event is copied to a local before the null check, so a handler removed in between
        /// can't cause a null call.
        /// </summary>
        void LogMessage(string str)
        {
            LogMessageHandler lg = OnLogMessage;
            if (lg != null)
                lg(str);
        
        }
    }
}
