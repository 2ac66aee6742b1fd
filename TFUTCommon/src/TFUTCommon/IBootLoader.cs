/*
 * Declares the contract for firmware loaders: connecting, reporting the connection type, erasing
 * and programming from a file, resetting, and switching a device between bootloader and
 * application code. Operations report Succeeded or Failed, and progress, user messages and log
 * lines go out through three events.
 */
using System;

namespace TFUTCommon
{
    public enum BootLoaderStatus
    {
        Succeeded,
        Failed
    };

    public enum BootLoaderConnectionType
    {
        NotConnected,
        ConnectedStandard,
        ConnectedNonStandard
    };

    public delegate void LogMessageHandler(string msg);
    /// <summary>
    /// bytesToProgram is the whole image size and bytesProgrammed the running count of bytes the
    /// device has accepted.
    /// </summary>
    public delegate void BootLoaderProgressHandler(UInt32 bytesToProgram, UInt32 bytesProgrammed, string msg);
    public delegate void BootLoaderMessageHandler(string msg);


    public interface IBootLoader
    {
        event BootLoaderProgressHandler OnBootLoaderProgressUpdate;
        event BootLoaderMessageHandler OnBootLoaderMessage;
        event LogMessageHandler OnLogMessage;

        BootLoaderStatus Connect(bool isServo = false);
        bool IsConnected();
        BootLoaderStatus Disconnect();
        BootLoaderConnectionType ConnectionType();

        BootLoaderStatus Erase(string filename);
        BootLoaderStatus Program(string filename);
        BootLoaderStatus Reset();

        BootLoaderStatus RunBootLoader();
        BootLoaderStatus RunApplicationCode();

        void OnDeviceChange(System.Windows.Forms.Message m);

    }
}
