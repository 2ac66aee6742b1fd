/*
 * Moves values between the program's typed parameter and measurement objects and a drive reached
 * through the link returned by ACSLinkManager.Instance.CurrentLink(). The wrappers over typed
 * objects check okToSend or okToRead, write with Set or fetch with Get, and turn an unsuccessful
 * response into an ApplicationException carrying the response's failure string. They clear the
 * object's IsModified flag only once the transfer has gone through. Many of them retry when the
 * failure message contains "parse". The two static mode flags are shared by every instance and
 * subclass, so turning on monitor-only or simulated mode changes the behaviour of all drive I/O at
 * once.
 */
using System;
using System.Linq;
using Fenlenex.Units;
using ACSCommLink;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// Base class for drive models; every helper is protected, so only subclasses can move values
    /// to or from the drive. Typed overloads are picked by the static type of the argument, so
    /// passing a measurement typed as a base class can select a different overload or fail to
    /// compile.
    /// </summary>
    public class DriveIO
    {
        #region private data members
        /// <summary>
        /// Number of extra attempts a retrying wrapper makes after the first one, so with 2 the
        /// drive is called at most three times per value. Only exceptions whose message contains
        /// "parse" earn a retry. Any other failure, or a third "parse" failure, is rethrown to the
        /// caller.
        /// </summary>
        private int retries_ = 2;
        #endregion

        #region Static variables
        /// <summary>
        /// Static, so one setting covers every DriveIO subclass. When true, okToSend and okToRead
        /// both return false, and every helper below returns without touching the link or any
        /// IsModified flag. The property is protected, so only derived classes can switch
        /// simulation on or off.
        /// </summary>
        protected static Boolean isDriveIOSimulated {get;set;}
        /// <summary>
        /// Public and static, so any code can put all drive I/O into a read-only mode. When true,
        /// okToSend returns false and every send helper does nothing, but okToRead ignores this
        /// flag, so reads still reach the drive. Because skipped sends leave IsModified set,
        /// pending edits stay flagged until monitor-only is cleared and the value is sent again.
        /// </summary>
        public static bool monitorOnly { get; set; }
        #endregion
        private SerializableDictionary<int, StringParameter> _indexedStrings = new SerializableDictionary<int, StringParameter>();

        /// <summary>
        /// Gate used by every send helper. The &amp;&amp; chain short-circuits, so when
        /// monitor-only or simulation is on, the link manager is never asked for the current link
        /// or its connection state. A false result makes the caller return silently rather than
        /// throw.
        /// </summary>
        protected Boolean okToSend()
        {
            return (!monitorOnly && !isDriveIOSimulated && ACSLinkManager.Instance.CurrentLink().IsConnected());
        }

        /// <summary>
        /// Gate used by every read helper. Unlike okToSend it does not check monitorOnly, so values
        /// keep refreshing from the drive in monitor-only mode. When it returns false, the target
        /// object keeps its old Value and IsModified.
        /// </summary>
        protected Boolean okToRead()
        {
            return (!isDriveIOSimulated && ACSLinkManager.Instance.CurrentLink().IsConnected());
        }

        /// <summary>
        /// Sends a command that carries no value and raises an ApplicationException on failure. A
        /// disallowed send (see okToSend) is a silent no-op, so callers cannot tell a skipped
        /// command from one that succeeded.
        /// </summary>
        protected void SendDriveCommand(ACSCommand command)
        {
            if (okToSend())
            {
                ACSCommandResponse response = command.Send();
                if (!response.WasSuccessful())
                {
                    // Both tests are case-insensitive. A command whose name contains "run" that
                    // fails with "parameter not found" is reported as the drive being in the wrong
                    // state for motion, instead of with the raw failure string. This test comes
                    // first, so it wins over the target-position check below.
                    if (command.Name.ToLower().Contains("run") && response.Response.ToString().ToLower().Contains("parameter not found"))
                        throw new ApplicationException("Drive is not in a state that allows for motion.  Check drive status.");

                    // A failure whose response contains "ERR:Already in target position" is
                    // treated as success, so a motion command aimed at the current position does
                    // not raise. This match is case-sensitive, unlike the check above.
                    if (!response.Response.ToString().Contains("ERR:Already in target position"))
                        throw new ApplicationException(response.FailureString());
                }
            }
        }

        /// <summary>
        /// Same error handling as the command overload above, but the command is sent with an index
        /// argument num, passed straight to command.Send. The rule for "run" commands and the
        /// tolerated target-position error apply in the same way.
        /// </summary>
        protected void SendDriveCommand(ACSIndexedCommand command, int num)
        {
            if (okToSend())
            {
                ACSCommandResponse response = command.Send(num);
                if (!response.WasSuccessful())
                {
                    if (command.Name.ToLower().Contains("run") && response.Response.ToString().ToLower().Contains("parameter not found"))
                        throw new ApplicationException("Drive is not in a state that allows for motion.  Check drive status.");

                    if (!response.Response.ToString().Contains("ERR:Already in target position"))
                        throw new ApplicationException(response.FailureString());
                }
            }
        }

        /// <summary>
        /// Wrapper for a DecimalParameter: it does nothing unless sending is allowed and the value
        /// has been edited, so unchanged values cost no link traffic. The actual write goes through
        /// the decimal overload further down, whose ApplicationException drives the retry loop
        /// here.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, DecimalParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                // worked ends the loop on success, and retries counts attempts after the first.
                // The loop exits either by succeeding or by rethrowing; there is no other way out.
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        // Calls the raw decimal overload, which checks okToSend again and throws
                        // an ApplicationException holding response.FailureString() when the drive
                        // rejects the write.
                        SendDriveValue(param, value.Value);
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        // Worked example with retries_ = 2: the first attempt fails with a message
                        // containing "parse", 0 < 2, so retries becomes 1. The second attempt
                        // fails the same way and retries becomes 2. The third attempt fails, 2 < 2
                        // is false, and the exception is rethrown. The match is case-sensitive, so
                        // "Parse" does not trigger a retry. Exceptions that are not
                        // ApplicationException are not caught at all.
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            // Any failure that is not retried leaves value.IsModified true, so the
                            // edit is still pending and will be sent again the next time this
                            // wrapper runs.
                            throw e;
                        }
                    }
                }
                // Reached only after a successful write, so the flag marks the drive as holding
                // the edited value.
                value.IsModified = false;
            }
        }

        /// <summary>
        /// LongParameter form of the retrying wrapper; value.Value goes to the long overload, and
        /// the loop and flag rules match the DecimalParameter wrapper above.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, LongParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        // Resolves to the raw long overload, whose failure message is what the
                        // "parse" test below inspects.
                        SendDriveValue(param, value.Value);
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        // At most retries_ extra attempts, and only for messages containing
                        // "parse"; every other error goes straight to the caller.
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                // Cleared only on success, so a thrown exception keeps this parameter marked as
                // needing a send.
                value.IsModified = false;
            }
        }

        /// <summary>
        /// BoolParameter form of the retrying wrapper; the bool reaches the drive through the raw
        /// bool overload's param.Set(value).
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, BoolParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        // A "parse" failure from the raw bool overload is retried up to retries_
                        // times, as in the wrappers above.
                        SendDriveValue(param, value.Value);
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                // Leaves the edit flag set if every attempt failed, because the exception skips
                // this line.
                value.IsModified = false;
            }
        }

        /// <summary>
        /// StringParameter form of the retrying wrapper; the text goes through the raw string
        /// overload, and unedited strings are not sent at all.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, StringParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        // The raw string overload throws with the response's failure string, which
                        // the retry test below checks for "parse".
                        SendDriveValue(param, value.Value);
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                // Runs only when one of the attempts returned without throwing.
                value.IsModified = false;
            }
        }

        /// <summary>
        /// Measurement writers from here on make a single attempt with no "parse" retry: one
        /// unsuccessful response throws at once and leaves IsModified set. msmt.Value is passed to
        /// param.Set as is, so which Set overload is used depends on the declared type of Value.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, FrequencyMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                // Any edited measurement goes straight to Set without any conversion here;
                // conversion is left to the measurement's own Value.
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                // Cleared only after a successful response, so a failed write can be retried by
                // calling this method again.
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for a CurrentMeasurement; the guard and flag handling match the
        /// frequency writer.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, CurrentMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                // Passes Value directly. The milliamp variant below is a separate type, and the
                // overload is chosen from the argument's declared type.
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }
        
        /// <summary>
        /// Single-attempt writer for the milliamp current type; it sends msmt.Value with no scaling
        /// here.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, CurrentMeasurementMilliAmp msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                // Not reached when the drive rejects the value, because the throw above skips it.
                msmt.IsModified = false;
            }
        }
        
        /// <summary>
        /// Single-attempt writer for a VoltageMeasurement.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, VoltageMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                // An unsuccessful response becomes an ApplicationException with FailureString, and
                // the measurement keeps IsModified set.
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for a DistanceMeasurement using its Value, unlike the
        /// UserDistanceMeasurement writer below, which sends SystemValue.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, DistanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for an InductanceMeasurement.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, InductanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for an InertiaMeasurement.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, InertiaMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for a PercentMeasurement; an indexed form further down writes the
        /// same type with an index.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, PercentMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for a ResistanceMeasurement.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, ResistanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for a KeMeasurement, taking Value as is.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, KeMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for a KtMeasurement, taking Value as is.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, KtMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for a TorqueMeasurement.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, TorqueMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt writer for an AngleMeasurement using Value.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, AngleMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// TimeMeasurement is the one measurement whose value is converted here before sending: the
        /// drive receives a whole number in long form.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, TimeMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                // Convert.ToInt32 rounds to the nearest integer with halves going to the even
                // neighbour, so 2.5 is sent as 2 and 3.5 as 4. A value outside the Int32 range
                // throws OverflowException before any send. The result is then widened to Int64 so
                // the long Set overload is used.
                ACSCommandResponse response = param.Set(Convert.ToInt64(Convert.ToInt32(msmt.Value)));
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// UserAngularMeasurement is written from Value, not SystemValue.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, UserAngularMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                // Uses msmt.Value, unlike the other User* writers that send SystemValue.
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// UserCurrentMeasurement is also written from Value rather than SystemValue.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, UserCurrentMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// The User* distance, velocity, acceleration, angle and time writers send SystemValue, so
        /// the drive receives the value in the measurement's system form rather than its Value.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, UserDistanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                // SystemValue is what goes to the drive; the matching reader sets SystemValue from
                // the drive response, so both directions use the same form.
                ACSCommandResponse response = param.Set(msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Sends SystemValue of a UserVelocityMeasurement in one attempt.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, UserVelocityMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Sends SystemValue of a UserAccelerationMeasurement in one attempt.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, UserAccelerationMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Sends SystemValue of a UserAngleMeasurement; no reader for this type appears in this
        /// class.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, UserAngleMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Sends SystemValue of a UserTimeMeasurement; unlike the plain TimeMeasurement writer, no
        /// integer conversion is done here.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, UserTimeMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// String read with a single attempt and no "parse" retry. Note the argument order: the
        /// program-side object comes first and the drive parameter second, the reverse of the send
        /// helpers.
        /// </summary>
        protected void ReadDriveValue(StringParameter tmiParameter, ACSReadableWritableParameter driveParameter)
        {
            if (okToRead())
            {
                // Whatever ResponseValueString returns is stored. If Get or the conversion throws,
                // Value is not assigned and the exception propagates with IsModified unchanged.
                tmiParameter.Value = driveParameter.Get().ResponseValueString();
                // Reading overwrites any local edit: a pending change that had not been sent is
                // replaced by the drive's value and its flag is cleared.
                tmiParameter.IsModified = false;
            }
        }

        /// <summary>
        /// Bool read, single attempt; the conversion is done by ResponseValueBool.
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
        /// Retrying reader: it repeats Get and ResponseValueDecimal while the ApplicationException
        /// message contains "parse", up to retries_ extra times, as in the send wrappers. It makes
        /// at most three calls with retries_ = 2.
        /// </summary>
        protected void ReadDriveValue(AccelerationMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        // The assignment happens only if the conversion returns, so a failed
                        // attempt leaves the old Value in place for the next try.
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            // Errors without "parse", or a third failed parse, reach the caller;
                            // msmt keeps its earlier Value and IsModified.
                            throw e;
                        }
                    }
                }
                // A successful read marks the measurement as in step with the drive, discarding
                // any unsent local edit flag.
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying decimal reader for a CurrentMeasurement.
        /// </summary>
        protected void ReadDriveValue(CurrentMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        // A fresh Get is issued on every attempt, so a retry asks the drive again
                        // rather than re-parsing the same response.
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying decimal reader for an AngularVelocityMeasurement; there is no matching writer
        /// in this class.
        /// </summary>
        protected void ReadDriveValue(AngularVelocityMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying decimal reader for a FrequencyMeasurement.
        /// </summary>
        protected void ReadDriveValue(FrequencyMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying decimal reader for the milliamp current type on a read-write parameter; an
        /// overload further down takes a read-only ACSReadableParameter.
        /// </summary>
        protected void ReadDriveValue(CurrentMeasurementMilliAmp msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }
        
        /// <summary>
        /// Retrying decimal reader for a VoltageMeasurement on a read-write parameter; a read-only
        /// overload appears below.
        /// </summary>
        protected void ReadDriveValue(VoltageMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying decimal reader for a DistanceMeasurement, setting Value.
        /// </summary>
        protected void ReadDriveValue(DistanceMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying decimal reader for an InductanceMeasurement.
        /// </summary>
        protected void ReadDriveValue(InductanceMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }
        
        /// <summary>
        /// Retrying decimal reader for an InertiaMeasurement.
        /// </summary>
        protected void ReadDriveValue(InertiaMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying decimal reader for a PercentMeasurement without an index.
        /// </summary>
        protected void ReadDriveValue(PercentMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying decimal reader for a ResistanceMeasurement.
        /// </summary>
        protected void ReadDriveValue(ResistanceMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// Retrying decimal reader for a KeMeasurement.
        /// </summary>
        protected void ReadDriveValue(KeMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// Retrying decimal reader for a KtMeasurement.
        /// </summary>
        protected void ReadDriveValue(KtMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }
        /// <summary>
        /// Retrying decimal reader for a TorqueMeasurement.
        /// </summary>
        protected void ReadDriveValue(TorqueMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Reads time as a decimal into Value, while the TimeMeasurement writer sends a rounded
        /// whole number, so a fractional time read from the drive is rounded when it is written
        /// back.
        /// </summary>
        protected void ReadDriveValue(TimeMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        // Reading keeps any fractional part the response carries.
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// The User* distance, velocity, acceleration and time readers assign SystemValue, matching
        /// the writers above, which send SystemValue.
        /// </summary>
        protected void ReadDriveValue(UserAccelerationMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        // Stores the drive's number as SystemValue, the same form the matching
                        // writer sends.
                        msmt.SystemValue = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// UserAngularMeasurement is read into Value, mirroring its writer, which sends Value.
        /// </summary>
        protected void ReadDriveValue(UserAngularMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// UserCurrentMeasurement is read into Value, mirroring its writer.
        /// </summary>
        protected void ReadDriveValue(UserCurrentMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying reader that fills SystemValue of a UserDistanceMeasurement; an indexed variant
        /// appears further down.
        /// </summary>
        protected void ReadDriveValue(UserDistanceMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.SystemValue = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying reader that fills SystemValue of a UserTimeMeasurement.
        /// </summary>
        protected void ReadDriveValue(UserTimeMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.SystemValue = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying reader that fills SystemValue of a UserVelocityMeasurement.
        /// </summary>
        protected void ReadDriveValue(UserVelocityMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.SystemValue = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying reader for a plain VelocityMeasurement, setting Value; there is no matching
        /// writer in this class.
        /// </summary>
        protected void ReadDriveValue(VelocityMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying reader for an AngleMeasurement, the counterpart of the single-attempt angle
        /// writer.
        /// </summary>
        protected void ReadDriveValue(AngleMeasurement msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Raw write of a decimal. The retrying parameter wrappers call it, and subclasses can also
        /// call it to send a value that has no edit flag. It does not look at or change any
        /// IsModified flag, and it returns silently when sending is not allowed.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, decimal value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(value);
                if (!response.WasSuccessful())
                {
                    // This exception's message is the response's failure string; the wrappers
                    // above retry only when that text contains "parse".
                    throw new ApplicationException(response.FailureString());
                }
            }
        }

        /// <summary>
        /// Raw write of a long. The LongParameter wrapper and the TimeMeasurement writer's widened
        /// Int64 both resolve here or to the same long Set.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, long value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
            }
        }

        /// <summary>
        /// Raw write of a bool, with the same gate and failure handling as the other raw writers.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, bool value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
            }
        }

        /// <summary>
        /// Raw write of a string; the StringParameter wrapper calls this overload.
        /// </summary>
        protected void SendDriveValue(ACSReadableWritableParameter param, string value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
            }
        }

        /// <summary>
        /// Retrying reader that converts the response with ResponseValueLong, so a decimal or
        /// non-numeric reply fails in the conversion and is retried only if its message contains
        /// "parse".
        /// </summary>
        protected void ReadDriveValue(LongParameter msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueLong();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Same as the long reader above but for a read-only ACSReadableParameter, so read-only
        /// drive values can fill a LongParameter.
        /// </summary>
        protected void ReadDriveValue(LongParameter msmt, ACSReadableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueLong();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying decimal reader for a DecimalParameter, the read counterpart of the
        /// DecimalParameter send wrapper.
        /// </summary>
        protected void ReadDriveValue(DecimalParameter msmt, ACSReadableWritableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed long writer for an ACSIndexerReadableWritableParameter: num selects the element,
        /// and there is a single attempt with no retry. It clears the edit flag only after success.
        /// </summary>
        protected void SendDriveValue(ACSIndexerReadableWritableParameter param, int num, LongParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                // num is handed to Set unchanged; any range check on it is left to the parameter
                // and the drive.
                ACSCommandResponse response = param.Set(num, value.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                value.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt indexed long read from an ACSIndexerReadableWritableParameter; it has no
        /// "parse" retry, unlike the non-indexed long readers.
        /// </summary>
        protected void ReadDriveValue(LongParameter value, ACSIndexerReadableWritableParameter param, int num)
        {
            if (okToRead())
            {
                // If the conversion throws, value keeps its earlier contents and flag.
                value.Value = param.Get(num).ResponseValueLong();
                value.IsModified = false;
            }
        }

        /// <summary>
        /// Same indexed read for a read-only ACSIndexerReadableParameter.
        /// </summary>
        protected void ReadDriveValue(LongParameter value, ACSIndexerReadableParameter param, int num)
        {
            if (okToRead())
            {
                value.Value = param.Get(num).ResponseValueLong();
                value.IsModified = false;
            }
        }

        /// <summary>
        /// Edited-string wrapper for a pseudo-indexed parameter. It delegates to the raw
        /// pseudo-indexed string writer below, which checks okToSend a second time and throws on
        /// failure. It makes no retry.
        /// </summary>
        protected void SendDriveValue(ACSPseudoIndexedReadableWritableParameter param, int num, StringParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                SendDriveValue(param, num, value.Value);
                // Skipped when the raw writer throws, so a rejected string stays marked as
                // modified.
                value.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed long writer for an ACSIndexedReadableWritableParameter, with the same
        /// single-attempt rules as the indexer variant above.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, int num, LongParameter value)
        {
            if (okToSend() && value.IsModified)
            {
                ACSCommandResponse response = param.Set(num, value.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                value.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed writer that sends SystemValue of a UserDistanceMeasurement to element num,
        /// matching the non-indexed User* writers.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, int num, UserDistanceMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(num, msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed writer that sends SystemValue of a UserVelocityMeasurement to element num.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, int num, UserVelocityMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(num, msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed writer that sends SystemValue of a UserAccelerationMeasurement to element num.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, int num, UserAccelerationMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(num, msmt.SystemValue);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed writer for a PercentMeasurement; it sends Value, as the non-indexed percent
        /// writer does.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, int num, PercentMeasurement msmt)
        {
            if (okToSend() && msmt.IsModified)
            {
                ACSCommandResponse response = param.Set(num, msmt.Value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
                msmt.IsModified = false;
            }
        }


        /// <summary>
        /// Raw indexed decimal write with no edit flag, for subclasses that already hold a plain
        /// decimal.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, int num, decimal value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(num, value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
            }
        }

        /// <summary>
        /// Raw indexed long write; it returns silently when sending is not allowed.
        /// </summary>
        protected void SendDriveValue(ACSIndexedReadableWritableParameter param, int num, long value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(num, value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
            }
        }

        /// <summary>
        /// Raw pseudo-indexed string write, used by the StringParameter wrapper above; failures
        /// throw with the response's failure string.
        /// </summary>
        protected void SendDriveValue(ACSPseudoIndexedReadableWritableParameter param, int num, string value)
        {
            if (okToSend())
            {
                ACSCommandResponse response = param.Set(num, value);
                if (!response.WasSuccessful())
                {
                    throw new ApplicationException(response.FailureString());
                }
            }
        }

        /// <summary>
        /// Single-attempt indexed string read from an ACSIndexedReadableWritableParameter.
        /// </summary>
        protected void ReadDriveValue(StringParameter tmiParameter, ACSIndexedReadableWritableParameter driveParameter, int num)
        {
            if (okToRead())
            {
                // num picks the element to read; the drive's text replaces Value whether or not a
                // local edit was pending.
                tmiParameter.Value = driveParameter.Get(num).ResponseValueString();
                tmiParameter.IsModified = false;
            }
        }

        /// <summary>
        /// Single-attempt string read from a pseudo-indexed parameter, the read counterpart of the
        /// pseudo-indexed string writers.
        /// </summary>
        protected void ReadDriveValue(StringParameter tmiParameter, ACSPseudoIndexedReadableWritableParameter driveParameter, int num)
        {
            if (okToRead())
            {
                tmiParameter.Value = driveParameter.Get(num).ResponseValueString();
                tmiParameter.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed retrying reader that fills SystemValue of a UserDistanceMeasurement from element
        /// num.
        /// </summary>
        protected void ReadDriveValue(UserDistanceMeasurement msmt, ACSIndexedReadableWritableParameter param, int num)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        // Each retry calls Get(num) again for the same index.
                        msmt.SystemValue = param.Get(num).ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed retrying reader for SystemValue of a UserVelocityMeasurement.
        /// </summary>
        protected void ReadDriveValue(UserVelocityMeasurement msmt, ACSIndexedReadableWritableParameter param, int num)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.SystemValue = param.Get(num).ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed retrying reader for SystemValue of a UserAccelerationMeasurement.
        /// </summary>
        protected void ReadDriveValue(UserAccelerationMeasurement msmt, ACSIndexedReadableWritableParameter param, int num)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.SystemValue = param.Get(num).ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Indexed retrying reader for a PercentMeasurement, setting Value.
        /// </summary>
        protected void ReadDriveValue(PercentMeasurement msmt, ACSIndexedReadableWritableParameter param, int num)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get(num).ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying reader for the milliamp current type from a read-only ACSReadableParameter, for
        /// values the drive reports but does not accept writes for.
        /// </summary>
        protected void ReadDriveValue(CurrentMeasurementMilliAmp msmt, ACSReadableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

        /// <summary>
        /// Retrying reader for a VoltageMeasurement from a read-only ACSReadableParameter; the
        /// retry and flag rules match the read-write voltage reader.
        /// </summary>
        protected void ReadDriveValue(VoltageMeasurement msmt, ACSReadableParameter param)
        {
            if (okToRead())
            {
                var worked = false;
                var retries = 0;
                while (worked == false)
                {
                    try
                    {
                        msmt.Value = param.Get().ResponseValueDecimal();
                        worked = true;
                    }
                    catch (ApplicationException e)
                    {
                        if (retries < retries_ && e.Message.Contains("parse"))
                        {
                            retries++;
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
                msmt.IsModified = false;
            }
        }

    }
}
