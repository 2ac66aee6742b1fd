/*
 * Prints the version and part number of a device in boot loader mode: it connects, prints both
 * values, then disconnects, and a failed connect or read prints a message and ends the program.
 */
using System;
using TFUTCommon;

using IxbeVik;
using Environment = IxbeVik.Environment;

namespace BLVERSION
{
    class Program
    {
        static void Main(string[] args)
        {
            // Any detection state other than a found boot loader goes straight to the not-found
            // message.
            if (Environment.UsbCommunicationsType == Environment.UsbDetectedType.DeviceFoundBootLoader)
            {
                USBBootLoader BootLoader = new USBBootLoader();
                try
                {
                    BootLoader.Connect(false);                 
                }
                catch
                {
                    Console.WriteLine("Connection Failed");
                    return;
                }
                try
                {
                    Console.WriteLine(BootLoader.myVersionNumber);
                    Console.WriteLine("Part #:" + Environment.LpcDeviceDescription);
                }
                catch
                {
                    Console.WriteLine("Version Failed");
                    return;
                }

                // Disconnect errors are ignored, because the results have already been printed by
                // this point.
                try
                {
                    BootLoader.Disconnect();                  
                }
                catch
                {
                }
            }

            else
            {
                Console.WriteLine("Device Not Found");
            }
        }
    }
}
