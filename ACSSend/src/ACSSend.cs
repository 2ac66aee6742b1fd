using ACSCommLink;
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace ACSSend
{
    /// <summary>
    /// This is a console application for sending a command to an ACS motor drive.
    ///
    /// ACSSend Command Usage:
    ///    -port=   = COm# or IP address of drive (e.g. -port=3 or -port=192.168.1.1)
    ///    -scan    = overrides port switch, searches all COM ports for ACS drive
    ///    -baud=   = Set the BAUD rate for RS-232 communication, default is 38,400
    ///    -reset   = Sends an RTS signal which resets the drive.  Requires the RS-232 adapter from Fenlenex.
    ///    -wait=   = The number of seconds to wait after sending the command
    ///    -file=   = Path to file of commands
    /// </summary>
    class ACSSend
    {
        private static bool resetDrive = false;
        private static bool autobaud = false;
        private static bool scanDrive = false;
        private static int waitTimeInSeconds = 0;

        private static string commandFilePath = "";

        /// <summary>
        /// With no arguments, Main prints the usage text and returns without touching the drive.
        /// </summary>
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: ACSSend [-port=[COM]#] [-scan] [-baud=#] [-autobaud] ... \n" +
                    "\t ... [-reset] [-wait=<seconds>] [-file=<commandFilePath>] <command>");

                Console.WriteLine("  -port: defines the connection to the drive.  COM# indicates RS232 connection, ###.###.###.### indicates a UDP Socket Connection");
                Console.WriteLine("  -scan: overrides -port, scanning all known COM\n\tports until an ACS drive is found.");
                Console.WriteLine("  -reset: resets the ACS drive process \n\t(requires the Fenlenex-specified RS-232 adapter).");
                Console.WriteLine("  -wait: number of seconds to wait after completing execution (default 0).");
                Console.WriteLine("  -file: pathname of a file of commands to execute.\n\tAny <command> items execute after the items in this file.");

                return;
            }

            // get access to the ACS Communications Library to command the drive
            ACSCommAPI commApi = ACSCommAPI.Instance;

            // process the command line arguments (those we know) to setup the COM port comms
            int processedArgsCount = ProcessSwitches(args, commApi);

            
            // A scan replaces any -port value with the first port that answers.
            if (scanDrive)
            {
                bool found = false;

                // With a CDC USB link, the port comes from the environment and is not probed.
                if (IxbeVik.Environment.UsbCommunicationsType == IxbeVik.Environment.UsbDetectedType.CDC)
                {
                    found = true;
                    Console.WriteLine(IxbeVik.Environment.CDC_ComPort);
                    ACSLinkManager.Instance.RS232Link().PortName = IxbeVik.Environment.CDC_ComPort;
                }

                else
                {
                    // look for the drive on each serial port, at the current baud rate, 
                    // until it is found or all ports are tested
                    foreach (string comPortName in SerialPort.GetPortNames())
                    {
                        ACSLinkManager.Instance.RS232Link().PortName = comPortName;
                        Console.Write(string.Format("Checking for ACS drive on port {0} at {1} baud... ",ACSLinkManager.Instance.RS232Link().PortName, ACSLinkManager.Instance.RS232Link().BaudRate));
                        if (ConnectToACSDrive())
                        {
                            found = true;
                            Console.WriteLine("Found");
                            // Closes the probe connection but keeps PortName on the found port, so
                            // the ConnectToACSDrive call after the scan reopens that same port.
                            ACSLinkManager.Instance.RS232Link().Disconnect();
                            break;
                        }
                        ACSLinkManager.Instance.RS232Link().Disconnect();
                        Console.WriteLine("Not Found");
                    }
                }

                // if no ACS drive was found on the ports, fail
                if (!found)
                {
                    // The failure message names only the baud rate in use, because every listed
                    // port was tried at that rate.
                    Console.WriteLine(string.Format("\nNo ACS drive found at {0} baud", ACSLinkManager.Instance.RS232Link().BaudRate));
                    return;
                }
            }

            // check if we have a specified Comport to command (RS-232 mode)
            if (IxbeVik.Environment.UsbCommunicationsType != IxbeVik.Environment.UsbDetectedType.CDC
                && String.IsNullOrEmpty(ACSLinkManager.Instance.RS232Link().PortName) 
                && ACSLinkManager.Instance.CurrentLinkType == ACSLinkManager.LinkSelectionType.LinkTypeRS232)
            {
                Console.WriteLine("Please specify a COM port (e.g. -port=3) ");
                return;
            }

            // attempt to connect to drive
            Console.WriteLine("Attempting to connect to drive...");
            // Even if this connection fails, Main does not return, so the disconnect and the
            // optional wait below still run.
            if (!ConnectToACSDrive())
            {
                if (ACSLinkManager.Instance.CurrentLinkType == ACSLinkManager.LinkSelectionType.LinkTypeRS232)
                {
                    Console.WriteLine(string.Format("Unable to connect to ACS drive on port {0} at {1} baud", ACSLinkManager.Instance.RS232Link().PortName, ACSLinkManager.Instance.RS232Link().BaudRate));
                }
                else
                {
                    Console.WriteLine("Unable to connect to ACS drive at address {0} at port {1}",
                        ACSLinkManager.Instance.EthernetUDPLink().Address.ToString(), ACSLinkManager.Instance.EthernetUDPLink().Port.ToString());
                }
            }
            else
            {
                // otherwise start interacting with drive
                Console.WriteLine("Connection Established!");

                // see if the user requested a file of commands to execute first
                try
                {
                    // File commands run before any command-line commands. An exception, such as a
                    // missing file, stops the remaining file lines, but the command-line commands
                    // below still run.
                    if (commandFilePath.Length > 0)
                    {
                        // Open the file to read from.
                        string[] commandFileItems = File.ReadAllLines(commandFilePath);
                        
                        foreach (string commandFileItem in commandFileItems)
                        {
                            ACSCommand thisCommand = new ACSCommand(commandFileItem);
                            ACSCommandResponse result = thisCommand.Send();
                            // Carriage returns are shown as "\r" so that each reply prints on one
                            // line.
                            Console.WriteLine("{0} ==> {1}", result.Command, result.Response.Replace("\r", "\\r"));
                        }
                    }
                }
                catch ( Exception ex)
                {
                    Console.WriteLine( string.Format( "Exception: {0}", ex.Message));
                    // The second argument is in seconds, so this pause lasts up to about 1000
                    // seconds unless a key is pressed.
                    WaitForKeyOrTimeout("Press any key...", 1000);
                }

                // start with whatever item in the command line args is next (assumes commands) and go from there
                for (int ii = processedArgsCount; ii < args.Length; ii++)
                {
                    ACSCommand thisCommand = new ACSCommand(args[ii]);
                    ACSCommandResponse result = thisCommand.Send();
                    Console.WriteLine("{0} ==> {1}", result.Command, result.Response.Replace("\r","\\r"));
                }
            }
            
            // done with the connection, so return to event mode (drive will break out of this mode if another com session is requested)
            ACSLinkManager.Instance.RS232Link().Disconnect();
            
            // optionally pause before exiting
            if (waitTimeInSeconds > 0)
            {
                // This only pauses when -wait is a positive number of seconds; 0 or a negative
                // value exits at once.
                WaitForKeyOrTimeout( "Press any key to continue...", waitTimeInSeconds);
            }
        }

        /// <summary>
        /// This processes the command line arguments for this application
        /// </summary>
        /// <param name="args">the command line stuff</param>
        /// <param name="commApi">ACS API access to set port and speed</param>
        /// <returns> the count of switches processed, so we know where the "params" begin</returns>
        private static int ProcessSwitches(string[] args, ACSCommAPI commApi)
        {
            // Counts only recognised switches; Main uses the result as the index of the first
            // drive command, so every matched branch must increment it exactly once.
            int processedArgsCount = 0;

            //loop through the args check them for valid switches
            foreach (string strArg in args)
            {
                //see if the next arg is the BAUD rate specifier
                Match baudMatch = Regex.Match(strArg, @"-baud=([0-9\-]+)$", RegexOptions.IgnoreCase);

                if (baudMatch.Success)
                {
                    // this is a baud specification, set the specification
                    ACSLinkManager.Instance.RS232Link().BaudRate = int.Parse(baudMatch.Groups[1].Value);
                    processedArgsCount++;
                    continue;

                }
                else
                {
                    //see if the next arg is the com port specifier
                    Match portMatch = Regex.Match(strArg, @"-port=([0-9\-]+)$", RegexOptions.IgnoreCase);
                    if (portMatch.Success)
                    {
                        // this is a port specification, prepend it with "COM"
                        ACSLinkManager.Instance.RS232Link().PortName = string.Format("COM{0}", portMatch.Groups[1].Value);
                        processedArgsCount++;
                    }

                    else
                    {
                        //see if the next arg is the com port specifier
                        Match portMatch2 = Regex.Match(strArg, @"-port=COM([0-9\-]+)$", RegexOptions.IgnoreCase);
                        if (portMatch2.Success)
                        {
                            // this is a port specification
                            ACSLinkManager.Instance.RS232Link().PortName = "COM" + portMatch2.Groups[1].Value;
                            processedArgsCount++;
                        }

                        else
                        {
                            //See if its an IP address
                            Match portMatchIP = Regex.Match(strArg, @"port=\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b", RegexOptions.IgnoreCase);

                            if (portMatchIP.Success)
                            {
                                //Set the IP address
                                ACSLinkManager.Instance.EthernetUDPLink().Address = IPAddress.Parse(portMatchIP.Value.Substring("port=".Length));

                                //set the communication type 
                                ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.LinkTypeEthernetUDP;

                                //increment the counter
                                processedArgsCount++;

                                continue;
                            }

                            // the user doesn't care about the baud rate being used,
                            // they just want it to work
                            else if (Regex.Match(strArg, @"-autobaud", RegexOptions.IgnoreCase).Success)
                            {
                                autobaud = true;
                                processedArgsCount++;
                            }

                            // the user want to scan all com ports
                            else if (Regex.Match(strArg, @"-scan", RegexOptions.IgnoreCase).Success)
                            {
                                scanDrive = true;
                                processedArgsCount++; ;
                            }

                            // see if the user wants to reset the drive
                            else if (Regex.Match(strArg, @"-reset", RegexOptions.IgnoreCase).Success)
                            {
                                resetDrive = true;
                                processedArgsCount++;
                            }


                            // how long to wait after sending commands?
                            else
                            {
                                Match waitTimeMatch = Regex.Match(strArg, @"-wait=([0-9\-]+)$", RegexOptions.IgnoreCase);
                                if (waitTimeMatch.Success)
                                {
                                    waitTimeInSeconds = int.Parse(waitTimeMatch.Groups[1].Value);
                                    processedArgsCount++;
                                }
                                // if user specified a file of commands to execute
                                else
                                {
                                    Match commandFileMatch = Regex.Match(strArg, @"-file=""?(.*)""?$", RegexOptions.IgnoreCase);
                                    if (commandFileMatch.Success)
                                    {
                                        // this is a command file to open
                                        commandFilePath = commandFileMatch.Groups[1].Value;
                                        processedArgsCount++;
                                    }

                                    // If we get here we aren't going to be processing this as a switch
                                    // all future commands are going to be commands to send to the ACS drive.
                                    else break;
                                }
                            }
                        }
                    }
                }
            }

            return processedArgsCount;
        }

        /// <summary>
        /// This allows the user to decide how to connect to tell if the drive is there.
        /// </summary>
        /// <returns></returns>
        private static bool ConnectToACSDrive()
        {
            // assume it is not found
            bool found = false;

            // get access to the ACS Communications Library to command the drive
            ACSCommAPI commApi = ACSCommAPI.Instance;

            // if the user wants to reset the drive, do that first
            if (resetDrive)
            {
                ResetACSDrive();
            }

            if (ACSLinkManager.Instance.CurrentLinkType == ACSLinkManager.LinkSelectionType.LinkTypeRS232)
            {
                // open a serial port and create the event thread
                ACSLinkManager.Instance.RS232Link().Connect(autobaud);

                // if the user wants to know a success/failure message, tell the results
                if (!ACSLinkManager.Instance.RS232Link().IsConnected())
                {
                    Console.WriteLine("Unable to connect to {0} at {1}", ACSLinkManager.Instance.RS232Link().PortName,
                        ACSLinkManager.Instance.RS232Link().BaudRate);
                }
                else if (autobaud || scanDrive)
                {
                    //if they are asking the tell if the drive is there at this com port setting
                    //so tell them
                    for (int ii = 0; ii < 3; ii++)
                    {
                        string commResult = (new ACSCommand("?DRVMDL")).Send().Response;
                        if (commResult.Contains("ACS"))
                        {
                            found = true;
                            break;
                        }
                    }
                }
                else
                    found = true;
            }
            else
            {

                ACSLinkManager.Instance.EthernetUDPLink().Connect();

                // if the user wants to know a success/failure message, tell the results
                if (!ACSLinkManager.Instance.EthernetUDPLink().IsConnected())
                {
                    Console.WriteLine("Unable to connect to {0} at {1}", ACSLinkManager.Instance.EthernetUDPLink().Address.ToString(),
                        ACSLinkManager.Instance.EthernetUDPLink().Port.ToString());
                }
                else
                    found = true;

            }


            return found;
        }


        /// <summary>
        /// Provides a way to reset the ACS Drive
        /// </summary>
        private static void ResetACSDrive()
        {
            if (ACSLinkManager.Instance.CurrentLinkType == ACSLinkManager.LinkSelectionType.LinkTypeRS232)
            {
                // get access to the ACS Communications Library to command the drive
                ACSCommAPI commApi = ACSCommAPI.Instance;

                if (IxbeVik.Environment.UsbCommunicationsType != IxbeVik.Environment.UsbDetectedType.CDC)
                {
                    // setup serial port to assert RTS to reset a drive
                    SerialPort tempPort = new System.IO.Ports.SerialPort();
                    // Opening and then closing the port with RequestToSend handshaking is what
                    // drives RTS to reset the drive; no data is written.
                    tempPort.Handshake = System.IO.Ports.Handshake.RequestToSend;
                    tempPort.BaudRate = ACSLinkManager.Instance.RS232Link().BaudRate;
                    tempPort.PortName = ACSLinkManager.Instance.RS232Link().PortName;
                    tempPort.Open();
                    tempPort.Close();
                }
                else
                    Console.WriteLine("-reset switch not supported on USB connections, run the RESET command instead");
            }
            else
                Console.WriteLine("-reset switch not supported on Ethernet connections, run the RESET command instead");
        }

        /// <summary>
        /// Pause for a while before closing this app
        /// so the user can safely see the command results.  This
        /// can often fail.  It's good to have a timeout backup, which
        /// is part of this method.
        /// </summary>
        static void WaitForKeyOrTimeout(string message, int numSeconds = 1000)
        {
            // Console.KeyAvailable throws when input is redirected, for example from a pipe or
            // file, so any exception simply ends the wait.
            try
            {
                // The prompt is not printed if a key is already waiting, because in that case
                // there is effectively no pause.
                if (!Console.KeyAvailable)
                    Console.WriteLine(message);
                // This loop runs numSeconds*10+1 times with 100 ms sleeps; for 5 seconds that is
                // 51 passes, about 5.1 s. Once a key is waiting, each pass skips the sleep, so the
                // loop ends almost at once. The key is never read, so it stays in the input
                // buffer.
                for (int ii = numSeconds*10; ii >= 0; ii--)
                {
                    if (!Console.KeyAvailable)
                        Thread.Sleep(100);
                }

            }
            // if this fails, error out and continue
            catch (Exception)
            {
                // ignore the error, it's not a big deal in the grand scheme
            }

        }
    }
}
