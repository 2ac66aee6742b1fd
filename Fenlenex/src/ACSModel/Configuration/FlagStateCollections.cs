/*
 * Supplies the labelled bit masks used to read ACS drive status, fault, watchdog-reset and network
 * words. String constants hold the display text, and each static property builds a
 * FlagStateCollection of FlagState entries, each pairing a label with a mask and a boolean. The
 * stepper and servo properties read DriveRuleSet.Instance as they run, so an optional bit is added
 * only when the current rule set reports that feature as Supported. The result therefore reflects
 * whichever rule set is active at the moment of the call. Every get constructs a new collection,
 * so changes a caller makes do not carry over to later calls.
 */
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Fenlenex.ACSModel.Configuration
{
	/// <summary>
	/// Container class contains various FlagStateCollections use in the ACS drives.
	///</summary>
	public class FlagStateCollections
	{
			//drive status and fault bits
			public const string StrDriveEnabled="Drive Enabled";
			public const string StrDriveHomed="Drive Homed";
			public const string StrDriveInMotion="Drive In Motion";
			public const string StrDriveMotionComplete="Motion Complete";
			/// <summary>
			/// Shares its text "Software Stop" with StrSafetyFaultSoftwareStop, so the label alone
			/// does not show whether an entry came from a status collection or a safety-fault
			/// collection.
			/// </summary>
			public const string StrDriveEStop="Software Stop";
			public const string StrDriveHostInControl="Drive Host In control";
			public const string StrDriveWatchdogEnabled="Watchdog HW Active";
			public const string StrDriveEthernetConnection="Ethernet Active";
			public const string StrDriveBrakeEnabled="Brake Enabled";
			public const string StrDriveStopMotionLatch="Stop Motion Input";

			//watchdog faults bits 
			public const string StrWDReset_PowerCycle="Power Cycle";
			public const string StrWDReset_Unexpected="Unexpected";
			public const string StrWDReset_User="User Initiated";
			public const string StrWDReset_Software="Software Initiated";


			/// <summary>
			/// These labels are added to the stepper and servo status collections only when
			/// IndexerSupport or InPositionOutputSupport is Supported.
			/// </summary>
			public const string StrDriveIndexerActive="Indexer Active";
			public const string StrDriveIndexerPaused="Indexer Paused";
			public const string StrDriveInPosition="In Position";

			//safety fault bits
			public const string StrSafetyFaultPositiveLimit="Positive Limit";
			public const string StrSafetyFaultNegativeLimit="Negative Limit";
			public const string StrSafetyFaultSoftwareStop="Software Stop";
			public const string StrSafetyFaultPositionError="Position Error";
			public const string StrSafetyFaultStallDetected="Stall Detected";
			public const string StrSafetyFaultVelocityError="Velocity Error";

			//critical fault bits
			public const string StrCriticalFaultFeedbackError="Feedback Error";
			public const string StrCriticalFaultOverCurrent="Over Current";
			public const string StrCriticalFaultMotorOverTemp="Motor Overtemp";
			public const string StrCriticalFaultDriveOverTemp="Drive Overtemp";
			public const string StrCriticalFaultOverVoltage="Over Voltage";
			public const string StrCriticalFaultUnderVoltage="Under Voltage";
			public const string StrCriticalFaultFlashError="Flash Error";
			public const string StrFaultI2T="I2T Limit";
			public const string StrCriticalFaultShortCircuit="Short Circuit";
			public const string StrCriticalFaultWatchdog="Watchdog Reset";
			public const string StrCriticalFaultEngineering="Reserved";
			/// <summary>
			/// Used at mask 16 (bit 4) only by the servo critical-fault collection; the stepper
			/// critical-fault collection has no entry for that bit.
			/// </summary>
			public const string StrCriticalFaultFeedbackOrMotorOvertemp="Feedback/MotorTemp";

			//network status and mode
			public const string StrNetStatError="Error Present";
			public const string StrNetStandby="Standby Mode";
			public const string StrNetConfigMode="Config Mode";
			public const string StrNetPendMode="Pend Mode";
			public const string StrNetRunMode="Run Mode";
			public const string StrNetLinkStateKnown="Link State Known";
			public const string StrNetLinkStateUnKnown="Link State Unknown";
			public const string StrNetLinkOK="Ethernet Link OK";
			public const string StrNetNoLink="No Ethernet Link";
			public const string StrNetNoIP="No IP Address";
			public const string StrNetIPOK="IP Address OK";
			public const string StrNetError="Network Error";
			public const string StrNetOK="Network OK";
			public const string StrNetNoPLCConnection="No PLC Connection";
			public const string StrNetPLCConnected="PLC Connected";
			/// <summary>
			/// The two endian labels share mask 256 in NetworkStatusAndMode and differ only in the
			/// boolean passed to FlagState.
			/// </summary>
			public const string StrNetBigEndian="Data Big Endian";
			public const string StrNetLittleEndian="Data Little Endian";

			//network error codes
			public const string   StrNetErrConfigIncomp="Configuration Incomplete";
			public const string   StrNetErrItemAddErr="Device/Item/Basket Add Error";
			public const string   StrNetErrNoNetConfig="No Network Configuration";
			public const string   StrNetErrBadNetConfig="Bad Network Configuration";
			public const string   StrNetErrBadCRC="Bad Frame CRC";
			public const string   StrNetErrMalformedFrame="Malformed Frame";
			public const string   StrNetErrStartDenied="Start Request Denied";
			public const string   StrNetErrIOMismatch="I/O Data Size Mismatch";
			public const string   StrNetErrLockViolation="Lock Violation";
			public const string   StrNetErrInvalidSystemData="Invalid System Option/Data";
			public const string   StrNetErrHTMLPostFail="Failed to post HTML";



		/// <summary>
		/// Returns a defualt FlagStateCollection for the Stepper safety_fault bits.
		/// </summary>
		public static FlagStateCollection DefaultStepperSafetyFaultBits
		{
			get 
			{
				FlagStateCollection flagStateCollection = new FlagStateCollection();

				flagStateCollection.Add( new FlagState(StrSafetyFaultPositiveLimit, 1L, true));
				flagStateCollection.Add( new FlagState(StrSafetyFaultNegativeLimit, 2L, true));
				flagStateCollection.Add( new FlagState(StrSafetyFaultSoftwareStop, 4L, true));
				// Bits 0–3 (1, 2, 4, 8) are always present; the stall entry that may follow uses
				// 32768, which is bit 15, and is added only when StallDetectionSupport is
				// Supported.
				flagStateCollection.Add( new FlagState(StrSafetyFaultPositionError, 8L, true));
				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.StallDetectionSupport == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrSafetyFaultStallDetected, 32768L ,true));

				return flagStateCollection;
			}
		}
		/// <summary>
		/// Returns a defualt FlagStateCollection for the Stepper critical_fault bits.
		/// </summary>
		public static FlagStateCollection DefaultStepperCriticalFaultBits
		{
			get 
			{
				FlagStateCollection flagStateCollection = new FlagStateCollection();

				// Masks start at 32 (bit 5). Unlike the servo version, there is no 16
				// Feedback/MotorTemp entry and no 2048 I2T entry, so steppers never get labels for
				// those bits.
				flagStateCollection.Add( new FlagState(StrCriticalFaultOverCurrent, 32L, true));
				flagStateCollection.Add( new FlagState(StrCriticalFaultDriveOverTemp, 128L, true));
				flagStateCollection.Add( new FlagState(StrCriticalFaultOverVoltage, 256L, true));
				flagStateCollection.Add( new FlagState(StrCriticalFaultUnderVoltage, 512L, true));
				flagStateCollection.Add( new FlagState(StrCriticalFaultFlashError, 1024L, true));

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.ShortCircuitFaultSupport == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState("Short Circuit", 4096L, true));

				// Watchdog (8192) follows the optional 4096 short-circuit entry, so masks stay
				// ascending whether or not that entry is present. That entry is built from a
				// literal with the same text as StrCriticalFaultShortCircuit.
				flagStateCollection.Add( new FlagState(StrCriticalFaultWatchdog, 8192L, true));
				
				return flagStateCollection;
			}
		}

		/// <summary>
		/// Returns a defualt FlagStateCollection for the Stepper status bits.
		/// </summary>
		public static FlagStateCollection DefaultStepperStatusBits
		{
			get 
			{
				FlagStateCollection flagStateCollection = new FlagStateCollection();

				flagStateCollection.Add( new FlagState(StrDriveEnabled, 1L, true));
				flagStateCollection.Add( new FlagState(StrDriveHomed, 2L, true));
				// Motion Complete and Brake Enabled are the only status entries built with false
				// as the third argument.
				flagStateCollection.Add( new FlagState(StrDriveMotionComplete, 4L, false));
				// After this entry come optional single-bit masks: Stop Motion Input 8388608 (bit
				// 23), Ethernet Active 8192 (bit 13) and Brake Enabled 1048576 (bit 20).
				flagStateCollection.Add( new FlagState(StrDriveEStop, 8L, true));

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.StopMotionInputStatus == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrDriveStopMotionLatch, 8388608L, true));

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.EthernetStatistics == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrDriveEthernetConnection, 8192L, true));

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.BrakeOutput == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrDriveBrakeEnabled, 1048576L, false));

				// -2147483648L equals int.MinValue, the value of bit 31 in a signed 32-bit word.
				// It is added unconditionally, between the optional entries above and below.
				flagStateCollection.Add( new FlagState(StrDriveHostInControl, -2147483648L, true));

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported)
				{
					// Indexer Active 16777216 and Indexer Paused 33554432 are bits 24 and 25; both
					// are added or neither is.
					flagStateCollection.Add(new FlagState(StrDriveIndexerActive, 16777216L, true));
					flagStateCollection.Add(new FlagState(StrDriveIndexerPaused, 33554432L, true));
				}

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.InPositionOutputSupport == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrDriveInPosition, 67108864L, true));
				
				// In Position uses 67108864 (bit 26). With every optional feature Supported this
				// getter makes 11 Add calls; with none, 5.
				return flagStateCollection;
			}
		}

		/// <summary>
		/// Returns a defualt FlagStateCollection for the Servo safety_fault bits.
		/// </summary>
		public static FlagStateCollection DefaultServoSafetyFaultBits
		{
			get 
			{
				FlagStateCollection flagStateCollection = new FlagStateCollection();

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.I2TSafetyFaultConfig == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrFaultI2T, 2048L, true));

				// When I2TSafetyFaultConfig is Supported, the I2T entry (2048, bit 11) has already
				// been added ahead of these lower limit and stop bits.
				flagStateCollection.Add( new FlagState(StrSafetyFaultPositiveLimit, 1L, true));
				flagStateCollection.Add( new FlagState(StrSafetyFaultNegativeLimit, 2L, true));
				flagStateCollection.Add( new FlagState(StrSafetyFaultSoftwareStop, 4L, true));
				flagStateCollection.Add( new FlagState(StrSafetyFaultPositionError, 8L, true));

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrSafetyFaultVelocityError, 16384L ,true));

				// Velocity Error uses 16384 (bit 14). The stepper safety list has Stall Detected
				// at bit 15 instead, and neither list carries the other's entry.
				return flagStateCollection;
			}
		}
		/// <summary>
		/// Returns a defualt FlagStateCollection for the Servo critical_fault bits.
		/// </summary>
		public static FlagStateCollection DefaultServoCriticalFaultBits
		{
			get 
			{
				FlagStateCollection flagStateCollection = new FlagStateCollection();
				// Bit 4 (16) is a single combined feedback-or-motor-overtemp entry here.
				flagStateCollection.Add( new FlagState(StrCriticalFaultFeedbackOrMotorOvertemp, 16L, true));

				flagStateCollection.Add( new FlagState(StrCriticalFaultOverCurrent, 32L, true));
				flagStateCollection.Add( new FlagState(StrCriticalFaultDriveOverTemp, 128L, true));
				flagStateCollection.Add( new FlagState(StrCriticalFaultOverVoltage, 256L, true));
				flagStateCollection.Add( new FlagState(StrCriticalFaultUnderVoltage, 512L, true));
				flagStateCollection.Add( new FlagState(StrCriticalFaultFlashError, 1024L, true));

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.I2TSafetyFaultConfig != DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrFaultI2T, 2048L, true));

				// I2T (2048) is added above only when I2TSafetyFaultConfig is not Supported, the
				// reverse of the test in DefaultServoSafetyFaultBits. So for a given rule-set
				// state the bit is listed in exactly one of the two servo fault collections.
				flagStateCollection.Add( new FlagState(StrCriticalFaultShortCircuit, 4096L, true));
				flagStateCollection.Add( new FlagState(StrCriticalFaultWatchdog, 8192L, true));
				return flagStateCollection;
			}
		}

		/// <summary>
		/// Returns a defualt FlagStateCollection for the Servo status bits.
		/// </summary>
		public static FlagStateCollection DefaultServoStatusBits
		{
			get 
			{
				FlagStateCollection flagStateCollection = new FlagStateCollection();

				flagStateCollection.Add( new FlagState(StrDriveEnabled, 1L, true));
				flagStateCollection.Add( new FlagState(StrDriveHomed, 2L, true));
				flagStateCollection.Add( new FlagState(StrDriveMotionComplete, 4L, false));
				flagStateCollection.Add( new FlagState(StrDriveEStop, 8L, true));

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.StopMotionInputStatus == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrDriveStopMotionLatch, 8388608L, true));

				// Unlike the stepper version, Ethernet Active and Brake Enabled are always added
				// for servos, with the same masks 8192 and 1048576.
				flagStateCollection.Add( new FlagState(StrDriveEthernetConnection, 8192L, true));
				flagStateCollection.Add( new FlagState(StrDriveBrakeEnabled, 1048576L, false));
				flagStateCollection.Add( new FlagState(StrDriveHostInControl, -2147483648L, true));

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported)
				{
					flagStateCollection.Add(new FlagState(StrDriveIndexerActive, 16777216L, true));
					flagStateCollection.Add(new FlagState(StrDriveIndexerPaused, 33554432L, true));
				}

				// Hidden when the drive does not support it
				if(DriveRuleSet.Instance.InPositionOutputSupport == DriveRuleSet.Support.Supported)
					flagStateCollection.Add( new FlagState(StrDriveInPosition, 67108864L, true));

				return flagStateCollection;
			}
		}

		/// <summary>
		/// Returns a defualt FlagStateCollection for the Servo watchdog bits.
		/// </summary>
		public static FlagStateCollection DefaultServoWatchdogResetBits
		{
			get 
			{
				FlagStateCollection flagStateCollection = new FlagStateCollection();

				// Four reset causes on bits 0–3 (1, 2, 4, 8); User Initiated is the only one built
				// with false.
				flagStateCollection.Add( new FlagState(StrWDReset_PowerCycle, 1L, true));
				flagStateCollection.Add( new FlagState(StrWDReset_Unexpected, 2L, true));
				flagStateCollection.Add( new FlagState(StrWDReset_User, 4L, false));
				flagStateCollection.Add( new FlagState(StrWDReset_Software, 8L, true));

				return flagStateCollection;
			}
		}

		/// <summary>
		/// Returns a default instance of FlagStateCollections containing bit mask values for network status and mode.
		/// </summary>
		public static FlagStateCollection NetworkStatusAndMode
		{
			get
			{

				FlagStateCollection flagStateCollection = new FlagStateCollection();
			
				// Mode entries use Config 2, Pend 4, and Standby and Run both 6 (2|4). The mode
				// therefore spans two bits rather than independent flags, and Standby differs from
				// Run only by its false argument.
				flagStateCollection.Add( new FlagState(StrNetStatError,				1L,			true) );
				flagStateCollection.Add( new FlagState(StrNetStandby,				6L,			false) );
				flagStateCollection.Add( new FlagState(StrNetConfigMode,			2L,			true) );
				flagStateCollection.Add( new FlagState(StrNetPendMode,				4L,				true) );
				flagStateCollection.Add( new FlagState(StrNetRunMode,				6L,	true) );

				// From here each mask from 8 to 256 appears twice, once with false and once with
				// true, so each of these bits carries two labels that differ only in the boolean.
				flagStateCollection.Add( new FlagState(StrNetLinkStateUnKnown,		8L,			false) );
				flagStateCollection.Add( new FlagState(StrNetLinkStateKnown,		8L,			true) );
				flagStateCollection.Add( new FlagState(StrNetLinkOK,				16L,					true) );
				flagStateCollection.Add( new FlagState(StrNetNoLink,				16L,					false) );
				flagStateCollection.Add( new FlagState(StrNetNoIP,					32L,						false) );
				flagStateCollection.Add( new FlagState(StrNetIPOK,					32L,						true) );
				flagStateCollection.Add( new FlagState(StrNetError,					64L,					false) );
				flagStateCollection.Add( new FlagState(StrNetOK,					64L,					true) );
				flagStateCollection.Add( new FlagState(StrNetNoPLCConnection,		128L,				false) );
				flagStateCollection.Add( new FlagState(StrNetPLCConnected,			128L,				true) );
				flagStateCollection.Add( new FlagState(StrNetBigEndian,				256L,			false) );
				flagStateCollection.Add( new FlagState(StrNetLittleEndian,			256L,			true) );

				return flagStateCollection;
			}
		}

		/// <summary>
		/// Returns a default instance of FlagStateCollections containing bit mask values for network error codes.
		/// </summary>
		public static FlagStateCollection NetworkErrorCodes
		{
			get
			{

				FlagStateCollection flagStateCollection = new FlagStateCollection();
			
				// Eleven single-bit codes, from 1 (bit 0) through 1024 (bit 10), every one built
				// with true.
				flagStateCollection.Add( new FlagState(StrNetErrConfigIncomp,			1L,			true) );
				flagStateCollection.Add( new FlagState(StrNetErrItemAddErr,				2L,						true) );
				flagStateCollection.Add( new FlagState(StrNetErrNoNetConfig,			4L,				true) );
				flagStateCollection.Add( new FlagState(StrNetErrBadNetConfig,			8L,				true) );
				flagStateCollection.Add( new FlagState(StrNetErrBadCRC,					16L,						true) );
				flagStateCollection.Add( new FlagState(StrNetErrMalformedFrame,			32L,				true) );
				flagStateCollection.Add( new FlagState(StrNetErrStartDenied,			64L,					true) );
				flagStateCollection.Add( new FlagState(StrNetErrIOMismatch,				128L,					true) );
				flagStateCollection.Add( new FlagState(StrNetErrLockViolation,			256L,				true) );
				flagStateCollection.Add( new FlagState(StrNetErrInvalidSystemData,		512L,					true) );
				flagStateCollection.Add( new FlagState(StrNetErrHTMLPostFail,			1024L,					true) );

				return flagStateCollection;
			}
		}

	} //end class FlagStateCollections
} //end namespace Fenlenex.ACSModel.Configuration
