/*
 * Converts between local parameter and measurement objects and drive parameters, with every
 * exchange controlled by two static switches. Send overloads for tracked values transmit only when
 * the object's IsModified flag is set, and they clear the flag once the drive accepts the value.
 * The raw decimal, long, bool and string overloads do the actual Set and turn a failed response
 * into an ApplicationException. Read overloads fetch the drive's value, overwrite the local value
 * and clear IsModified, and indexed and pseudo-indexed variants pass an extra index to Set and
 * Get. Send overloads take the drive parameter first, while read overloads take the local object
 * first.
 */
using System;
using ACSCommLink;
using Fenlenex.Units;

namespace Fenlenex.Model1
{
    /// <summary>
    /// Every member except monitorOnly is protected, so subclasses such as FenlenexActuator reach
    /// the drive only through these helpers. The two flags are static, so one setting applies to
    /// every instance at once.
    /// </summary>
    public class DriveIO
    {
        /// <summary>
        /// Indicates whether the type of drive is *not* real.
        /// Simulated type drives will not be sent any commands and will not be read from.
        /// You do not want a simulated drive when you are doing real work.
        /// </summary>
        protected static bool isDriveIOSimulated { get; set; }

        /// <summary>
        /// Settts the program to be in read-only mode.  In readonly mode, no values are sent to the drive.
        /// </summary>
        public static bool monitorOnly { get; set; }

        /// <summary>
        /// Indicates whether communications with the drive will be attempted.
        /// </summary>
        protected bool okToSend()
        {
            // Sending needs both flags off. With monitorOnly true and a real drive, okToSend is
            // false while okToRead stays true, so live values can still be read but every
            // SendDriveValue and SendDriveCommand does nothing.
            return !monitorOnly && !isDriveIOSimulated;
        }
        /// <summary>
        /// Only simulation blocks reads; monitor-only mode does not, so reads keep refreshing local
        /// values while sends are suppressed.
        /// </summary>
        protected bool okToRead()
        {
            return !isDriveIOSimulated;
        }

        /// <summary>
        /// Send the drive a command without an index.
        /// </summary>
        protected void SendDriveCommand(ACSCommand command)
        {
            // When sending is not allowed, the command is dropped without an exception and without
            // any record that it was skipped.
            if (okToSend())
            {
                ACSCommandResponse response = command.Send();
                // A failed response still passes if its text contains "ERR:Already in target
                // position", so asking for a move to the current position does not raise. Any
                // other failure throws with the response's failure string.
                if (!response.WasSuccessful() && (!response.Response.ToString().Contains("ERR:Already in target position")))
                {
                    throw (new ApplicationException(response.FailureString()));
                }
            }
        }

        /// <summary>
        /// send the drive a modified command with an index
        /// </summary>
        protected void SendDriveCommand(ACSIndexedCommand command, Int32 num)
        {
            if (okToSend())
            {
                // Same tolerance as the unindexed overload; num is passed to the command's Send
                // unchanged.
                ACSCommandResponse response = command.Send(num);
                if (!response.WasSuccessful() && (!response.Response.ToString().Contains("ERR:Already in target position")))
                {
                    throw (new ApplicationException(response.FailureString()));
                }
            }
        }

        /// <summary>
        /// Sends a value to the drive.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, DecimalParameter value)
        {
            // Only edited values are sent. The delegated call throws before the flag is cleared,
            // so a rejected value stays marked modified. The flag is also kept when sending is not
            // allowed, so edits made in monitor-only mode go out on the first send after it is
            // switched off.
            if (okToSend() && value.IsModified)
            {
                SendDriveValue(param, value.Value);
                value.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, LongParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                SendDriveValue(param, value.Value);
                value.IsModified = false;
            }
        }
        /// <summary>
        /// The long, bool and string wrappers follow the same pattern, each delegating to the
        /// matching raw overload further down.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, BoolParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                SendDriveValue(param, value.Value);
                value.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, StringParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                SendDriveValue(param, value.Value);
                value.IsModified = false;
            }
        }
        /// <summary>
        /// Measurement overloads call param.Set themselves instead of delegating, but keep the same
        /// order: Set, throw on failure, then clear IsModified. Unlike SendDriveCommand, no failure
        /// text is tolerated here.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, CurrentMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// The milliamp measurement's Value is sent as it stands; no unit conversion happens
        /// anywhere in this class.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, CurrentMeasurementMilliAmp msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, VoltageMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, DistanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, InductanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, InertiaMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// Percent values are sent through the same Set path as the other measurements, so any
        /// range the drive enforces shows up only as a failed response and an exception.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, PercentMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, ResistanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, TorqueMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, UserAngularMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, UserCurrentMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// User distance, velocity and acceleration send SystemValue rather than Value. The
        /// matching read overloads store into SystemValue, so a value read and sent back unchanged
        /// goes out as the same number.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, UserDistanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, UserVelocityMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, UserAccelerationMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// A read replaces the local value outright and clears IsModified, so any local edit not
        /// yet sent is lost.
        /// </summary>
        protected void ReadDriveValue(StringParameter tmiParameter, ACSReadableWritableParameter driveParameter)
        {
            if (okToRead())
            {
                tmiParameter.Value = driveParameter.Get().ResponseValueString();
                tmiParameter.IsModified = false;
            }
        }
        /// <summary>
        /// The bool value comes from the response through ResponseValueBool.
        /// </summary>
        protected void ReadDriveValue(BoolParameter tmiParameter, ACSReadableWritableParameter driveParameter)
        {
            if (okToRead())
            {
                tmiParameter.Value = driveParameter.Get().ResponseValueBool();
                tmiParameter.IsModified = false;
            }
        }
        /// <summary>
        /// Every decimal-valued measurement read takes ResponseValueDecimal and writes Value. The
        /// exceptions are the user acceleration, distance and velocity reads, which write
        /// SystemValue.
        /// </summary>
        protected void ReadDriveValue(AccelerationMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(CurrentMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(AngularVelocityMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// Mirrors the milliamp send: the decimal from the drive is stored without conversion.
        /// </summary>
        protected void ReadDriveValue(CurrentMeasurementMilliAmp msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(VoltageMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(DistanceMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(InductanceMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(InertiaMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(PercentMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(ResistanceMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(TorqueMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// Writes SystemValue, pairing with the send overload that transmits SystemValue for this
        /// type.
        /// </summary>
        protected void ReadDriveValue(UserAccelerationMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.SystemValue = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// UserAngularMeasurement and UserCurrentMeasurement use Value, unlike the other User
        /// types, both here and in their send overloads.
        /// </summary>
        protected void ReadDriveValue(UserAngularMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(UserCurrentMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(UserDistanceMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.SystemValue = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(UserVelocityMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.SystemValue = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// AccelerationMeasurement, AngularVelocityMeasurement and VelocityMeasurement have read
        /// overloads in this class but no send overload.
        /// </summary>
        protected void ReadDriveValue(VelocityMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// The raw overloads send whenever sending is allowed and do not check for modification.
        /// The tracked-value wrappers rely on them for the Set call and error handling, so a
        /// failure here throws before the wrapper clears its flag.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, decimal value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, long value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
            }
        }
        protected void SendDriveValue(ACSReadableWritableParameter param, bool value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
            }
        }
        /// <summary>
        /// A string value is set as given. Example: with sending allowed and a failed response, the
        /// caller receives an ApplicationException carrying FailureString and nothing is retried.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, string value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
            }
        }
        /// <summary>
        /// The long read uses ResponseValueLong, and the decimal read just below uses
        /// ResponseValueDecimal.
        /// </summary>
        protected void ReadDriveValue(LongParameter msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueLong();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(DecimalParameter msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// num selects the entry on a pseudo-indexed parameter. The call delegates to the raw
        /// pseudo-indexed string overload and clears the flag only after it returns.
        /// </summary>
        protected void SendDriveValue(ACSPseudoIndexedReadableWritableParameter param, Int32 num, StringParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                SendDriveValue(param, num, value.Value);
                value.IsModified = false;
            }
        }
        /// <summary>
        /// Indexed overloads pass num as the first argument to Set. Example: a LongParameter with
        /// Value 5 and IsModified true, with num 2, becomes param.Set(2, 5); on failure the call
        /// throws and IsModified stays true.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, Int32 num, LongParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                ACSCommandResponse response = param.Set(num, value.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                value.IsModified = false;
            }
        }
        /// <summary>
        /// Indexed user measurements also send SystemValue, matching their unindexed versions.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, Int32 num, UserDistanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(num, msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, Int32 num, UserVelocityMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(num, msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, Int32 num, UserAccelerationMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(num, msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, Int32 num, PercentMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(num, msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// The raw indexed overloads send on every call while sending is allowed, regardless of any
        /// modified flag.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, Int32 num, decimal value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(num, value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
            }
        }
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, Int32 num, long value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(num, value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
            }
        }
        /// <summary>
        /// Strings go through the pseudo-indexed parameter type. The indexed type has raw send
        /// overloads here only for decimal and long.
        /// </summary>
        protected void SendDriveValue(ACSPseudoIndexedReadableWritableParameter param, Int32 num, string value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(num, value);
                if (!response.WasSuccessful())
                {
                    throw (new ApplicationException(response.FailureString()));
                }
            }
        }
        /// <summary>
        /// num is passed to Get. The two string overloads let either an indexed or a pseudo-indexed
        /// drive parameter fill a StringParameter.
        /// </summary>
        protected void ReadDriveValue(StringParameter tmiParameter, ACSIndexedReadableWritableParameter driveParameter, Int32 num)
        {
            if (okToRead())
            {
                tmiParameter.Value = driveParameter.Get(num).ResponseValueString();
                tmiParameter.IsModified = false;
            }
        }
        protected void ReadDriveValue(StringParameter tmiParameter, ACSPseudoIndexedReadableWritableParameter driveParameter, Int32 num)
        {
            if (okToRead())
            {
                tmiParameter.Value = driveParameter.Get(num).ResponseValueString();
                tmiParameter.IsModified = false;
            }
        }
        /// <summary>
        /// Indexed user distance, velocity and acceleration reads store into SystemValue, while the
        /// indexed percent read stores into Value.
        /// </summary>
        protected void ReadDriveValue(UserDistanceMeasurement msmt, ACSIndexedReadableWritableParameter param, Int32 num)
        {
            if (okToRead())
            {
                msmt.SystemValue = param.Get(num).ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(UserVelocityMeasurement msmt, ACSIndexedReadableWritableParameter param, Int32 num)
        {
            if (okToRead())
            {
                msmt.SystemValue = param.Get(num).ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(UserAccelerationMeasurement msmt, ACSIndexedReadableWritableParameter param, Int32 num)
        {
            if (okToRead())
            {
                msmt.SystemValue = param.Get(num).ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(PercentMeasurement msmt, ACSIndexedReadableWritableParameter param, Int32 num)
        {
            if (okToRead())
            {
                msmt.Value = param.Get(num).ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// For read-only ACSReadableParameter values, only milliamp current and voltage have
        /// overloads, and no send overload accepts that parameter type.
        /// </summary>
        protected void ReadDriveValue(CurrentMeasurementMilliAmp msmt, ACSReadableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
        protected void ReadDriveValue(VoltageMeasurement msmt, ACSReadableParameter param)
        {
            if (okToRead())
            {
                msmt.Value = param.Get().ResponseValueDecimal();
                msmt.IsModified = false;
            }
        }
    }
}
