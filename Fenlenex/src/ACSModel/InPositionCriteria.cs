/*
 * Holds a drive's in-position settings (a Position value, two settle times and an
 * endpoint-correction flag) and moves them between this object and the drive through the inherited
 * SendDriveValue and ReadDriveValue calls, each keyed by an ACSCommAPI identifier. Position always
 * travels. The other three travel only when the matching DriveRuleSet.Instance feature reports
 * Supported, so on a drive without that feature the property is left as it is in both directions.
 */
using Fenlenex.Units;
using ACSCommLink;
using System.Diagnostics.CodeAnalysis;

namespace Fenlenex.ACSModel
{
    public class InPositionCriteria:DriveIO
    {
        #region Properties

        public UserDistanceMeasurement Position { get; set; }

        public UserTimeMeasurement SettleTime { get; set; }

		/// <summary>
		/// Unlike the other three properties, this one starts with a value: 100, with an allowed
		/// range of 0 to 10000.
		/// </summary>
		private UserTimeMeasurement _forceSettleTime = new UserTimeMeasurement() { Value = 100M, Max = 10000M, Min = 0M};
        public UserTimeMeasurement ForceSettleTime
        {
            get { return _forceSettleTime; }
            set { _forceSettleTime = value; }
        }

        public BoolParameter EndpointCorrection { get; set; }
        #endregion
       


        /// <summary>
        /// Position is sent first and with no condition. Each later value is skipped unless its
        /// feature is Supported, so the drive is never sent a setting the rule set says it lacks.
        /// </summary>
        public void SendSettingsToDrive()
        {
            SendDriveValue(ACSCommAPI.Instance.XIPB, Position);
            if (DriveRuleSet.Instance.ForceMoveSettleTime == DriveRuleSet.Support.Supported)
            {
                SendDriveValue(ACSCommAPI.Instance.XSETLF, ForceSettleTime);
            }

            if (DriveRuleSet.Instance.InPositionSettleTime == DriveRuleSet.Support.Supported)
            { 
                SendDriveValue(ACSCommAPI.Instance.XSETL, SettleTime);
            }
            if (DriveRuleSet.Instance.EndPointCorrection == DriveRuleSet.Support.Supported)
            {
                SendDriveValue(ACSCommAPI.Instance.EPC, EndpointCorrection);
            }
        }

        /// <summary>
        /// Reads the same four values under the same support checks as SendSettingsToDrive, though
        /// the two settle times are read in the opposite order from how they are sent.
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            ReadDriveValue(Position, ACSCommAPI.Instance.XIPB);
            if (DriveRuleSet.Instance.InPositionSettleTime == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(SettleTime, ACSCommAPI.Instance.XSETL);
            }
            if (DriveRuleSet.Instance.ForceMoveSettleTime == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(ForceSettleTime, ACSCommAPI.Instance.XSETLF);
            }
            if (DriveRuleSet.Instance.EndPointCorrection == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(EndpointCorrection, ACSCommAPI.Instance.EPC);
            }
        }


    }
}
