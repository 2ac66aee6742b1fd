namespace Fenlenex.ACSModel.Servo
{
    /// <summary>
    /// The current, velocity and position loops of one servo motor. Their inputs come from the
    /// motor and the drive (UpdateAllLoopInputParameters); the gains are computed from those and
    /// the sample rates the drive reports.
    /// </summary>
    public class ServoTuner : DriveIO
    {
        public ServoCurrentLoopV2 currentLoop = new ServoCurrentLoopV2();
        public ServoPositionLoop positionLoop = new ServoPositionLoop();
        public ServoVelocityLoopV2 velocityLoop = new ServoVelocityLoopV2();

        private MotorServo motor_;

        public delegate void TuningValuesUpdatedHandler();
        /// <summary>
        /// Raised once after all three loops were sent or read.
        /// </summary>
        public event TuningValuesUpdatedHandler TuningValuesUpdated;

        /// <summary>
        /// Takes the motor's tuning values and the drive's bus voltage into the loops, and reads
        /// the loops' sample rates from the drive.
        /// </summary>
        public void UpdateAllLoopInputParameters(MotorServo motor, Drive drive)
        {
            motor_ = motor;
            currentLoop.ReadStaticsFromDrive();
            velocityLoop.ReadStaticsFromDrive();
            positionLoop.ReadStaticsFromDrive();

            currentLoop.XMVLT.Value = drive.BusVoltage.Value;
            currentLoop.FPT.Value = motor.Fpi.Value;
            currentLoop.FIT.Value = motor.Fii.Value;
            velocityLoop.FPV.Value = motor.Fpv.Value;
            velocityLoop.FIV.Value = motor.Fiv.Value;
            velocityLoop.JRATIO.Value = motor.JRatio.Value;
            velocityLoop.VKF.Value = motor.Vff.Value;
            velocityLoop.BWVFREQ.Value = motor.BWVelFreq.Value;
            velocityLoop.BWVRES.Value = motor.BWVelRes.Value;
            velocityLoop.LOWDRAGPERCENT.Value = motor.LowDragPercent.Value;
            positionLoop.FPP.Value = motor.Fpp.Value;
            positionLoop.FIP.Value = motor.Fip.Value;
        }

        /// <summary>
        /// Unless tuningOnly, the gains are first computed anew for the motor; that needs the
        /// drive's sample rates and the motor's ratings, so it happens only while the drive can be
        /// written and for a motor whose ratings are filled in.
        /// </summary>
        public void SendSettingsToDrive(bool tuningOnly)
        {
            if (!tuningOnly && okToSend() && motor_.IsValid())
            {
                currentLoop.Compute(motor_);
                velocityLoop.Compute(motor_);
                positionLoop.Compute(motor_);
            }
            currentLoop.SendSettingsToDrive();
            velocityLoop.SendSettingsToDrive();
            positionLoop.SendSettingsToDrive();

            if (TuningValuesUpdated != null)
                TuningValuesUpdated();
        }

        public void ReadSettingsFromDrive()
        {
            currentLoop.ReadSettingsFromDrive();
            velocityLoop.ReadSettingsFromDrive();
            positionLoop.ReadSettingsFromDrive();

            if (TuningValuesUpdated != null)
                TuningValuesUpdated();
        }
    }
}
