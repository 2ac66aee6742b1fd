/*
 * Collects samples from a polled drive into per-channel circular buffers and runs a software
 * trigger state machine over them. A WinForms timer tick asks the comm link to poll the configured
 * parameters. The reply arrives through the subscription-updated event, whose handler parses value
 * pairs into DataPoints, tests the trigger, advances the sample count and re-arms the timer, so at
 * most one poll is outstanding at a time. Callers set TimeFromDrive, then SubscriptionParameters,
 * then call StartListening; ManualTrigger or a matching input moves the state to Sampling, and
 * reaching DoneSampling stops the re-arming. Channels whose name contains "*" are never polled and
 * are computed when Buffers is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using ACSCommLink;
using Fenlenex.ACSModel.ModelParameterCatalog;
using Fenlenex.Units;
using System.Windows.Forms;

namespace Fenlenex.ACSModel.SoftScope
{
    /// <summary>
    /// Event data carrying the state the manager has just entered.
    /// </summary>
    public class ScopeManagerStateChangedArgs : EventArgs
    {
        private ScopeManagerState _managerState;
        public ScopeManagerStateChangedArgs(ScopeManagerState State)
        {
            _managerState = State;
        }
        public ScopeManagerState ManagerState
        { get {return _managerState;} }
    }

    public class ScopeManager:IScopeManager
    {
        public event EventHandler ScopeManagerStateChanged;

        /// <summary>
        /// Changed only through setState, so every change raises ScopeManagerStateChanged.
        /// </summary>
        private ScopeManagerState _currentState;

        private ScopeTrigger _scopeTrigger;
        public ScopeTrigger Trigger { get { return _scopeTrigger; } set { _scopeTrigger = value; } }
        /// <summary>
        /// When true, each reply compares the channel named by Trigger.InputName against Trigger,
        /// so Trigger must be set before listening.
        /// </summary>
        private bool _triggerOnInput;
        public bool TriggerOnInput { get { return _triggerOnInput; } set { _triggerOnInput = value; } }
        /// <summary>
        /// True takes the base time from the drive's OSTIME reply and false uses the PC clock. It
        /// must be set before SubscriptionParameters, whose setter decides from it whether to
        /// prepend OSTIME.
        /// </summary>
        private bool _timeFromDrive = true;
        public bool TimeFromDrive { get { return _timeFromDrive; } set { _timeFromDrive = value; } }

        public ScopeManagerState CurrentState { get { return _currentState; } }

        /// <summary>
        /// Capacity of each channel buffer and also the sample count at which Sampling ends.
        /// </summary>
        private int _sampleSize;
        public int SamplebufferSize { get { return _sampleSize; } set { _sampleSize = value; } }
        /// <summary>
        /// Index that sampling restarts from on a trigger, so SamplebufferSize minus this many
        /// replies are counted after the trigger.
        /// </summary>
        private int _preSampleSize;
        public int PreSamplebufferSize { get { return _preSampleSize; } set { _preSampleSize = value; } }
       
        /// <summary>
        /// Set by the first trigger so later matches are ignored; only StartListening clears it.
        /// </summary>
        private bool _triggerSpinLock = false;

        /// <summary>
        /// Internal private time value from the TimeStamp or an assumed value.  Not to be used
        /// for public data distribution.  Use TriggerTime instead.
        /// </summary>
        private double _prevTime = 0.0;
        
        /// <summary>
        /// The trigger time from an ACS Time Stamp or an assumed value.  This value should
        /// be used for public data distribution
        /// </summary>
        private double _triggerTime = 0.0;
        public double TriggerTime { get { return _triggerTime; } }

        private Dictionary<string, CircularBuffer> _buffers;
        public Dictionary<string, CircularBuffer> Buffers
        {
            get
            {
                // _calculated is cleared on every reply, so CACC* is rebuilt from CVEL at most
                // once per reply, on the first read. It is rebuilt only when both names were
                // subscribed. StartListening must have run first, because _buffers is null until
                // then.
                if (!_calculated)
                {
                    if (_buffers.ContainsKey("CACC*") && _buffers.ContainsKey("CVEL"))
                    {
                        CircularBuffer calcBuffer = _buffers["CACC*"];
                        // calculateAcceleration hands back a new buffer through ref, so the result
                        // is stored back under the same key.
                        calculateAcceleration(_buffers["CVEL"], ref calcBuffer);
                        _buffers["CACC*"] = calcBuffer;
                    }
                    _calculated = true;
                }
                return _buffers;
            }
        }
        
        private int _currentSampleIndex;
        private bool _calculated = false;

        /// <summary>
        /// Position of OSTIME in _subscriptionParameters. It is 0 when prepended, which puts its
        /// value at reply index 1.
        /// </summary>
        private int _osTime_Index;
        private string[] _subscriptionParameters;
        
        public string[] SubscriptionParameters
        {
            get { return _subscriptionParameters; }
            set
            {
                // More than four names throws before the poll list is touched.
                if (value.Length > 4)
                {
                    throw new Exception("Number of subscriptions limited to 4");
                }
                // The poll list is rebuilt from scratch on every assignment.
                ACSCommAPI.Instance.ClearUserDefinedPollParameters();
                foreach (string temp in value)
                {
                    if(temp.Contains("*"))
                    {
                        // do not add value..  calculation channels should not be considered in the subscription list
                    }
                    else
                    {
                        ACSCommAPI.Instance.AddUserDefinedPollParameter(temp);
                    }
                }

                // Example: ["CVEL","CACC*"] with TimeFromDrive becomes ["OSTIME","CVEL","CACC*"]
                // while only OSTIME and CVEL are polled. The "*" name stays in the array so
                // StartListening makes a buffer for it.
                _subscriptionParameters = new string[value.Length];
                
                // if the user selected TimeFromDrive==false then timestamps
                // should not be active
                if (TimeFromDrive)
                {
                    ACSCommAPI.Instance.PrependUserDefinedPollParameter("OSTIME");
                    _subscriptionParameters = new string[value.Length + 1];
                    Array.Copy(value, 0, _subscriptionParameters, 1, value.Length);
                    _osTime_Index = 0;
                    _subscriptionParameters[0] = "OSTIME";
                }
                else
                {
                    Array.Copy(value, 0, _subscriptionParameters, 0, value.Length);
                }
                
            }
        }

        public double PollTimerMilliseconds 
        {
            get
            {
                    return _pollTimer.Interval;

            } 
            set
            {
                // Convert.ToInt32 rounds to nearest with ties to even, so 12.5 ms becomes 12.
                _pollTimer.Interval = Convert.ToInt32(value); 
            }
        }

        /// <summary>
        /// Registers handlers on the shared comm instance. The timer starts disabled at 10 ms and
        /// stays off until StartListening enables it.
        /// </summary>
        public ScopeManager(int sampleBufferSize, int preSampleBufferSize)
        {
            _sampleSize = sampleBufferSize;
            _preSampleSize = preSampleBufferSize;
            ACSCommLink.ACSCommAPI.Instance.OnACSSCustomSubscriptionUpdated += new ACSCommAPI.ACSCustomSubscriptionUpdatedHandler(Instance_OnACSSCustomSubscriptionUpdated);
            ACSCommLink.ACSCommAPI.Instance.OnConnectionLost += new ACSCommAPI.ACS_ConnectionStateChangedHandler(Instance_OnConnectionLost);

            _pollTimer = new Timer();
            _pollTimer.Interval = 10;
            _pollTimer.Tick += new EventHandler(_pollTimer_Tick);
        }

        private void Instance_OnConnectionLost()
        {
            Reset();
        }

        /// <summary>
        /// Runs once per poll reply. Replies that arrive in any state other than the three listed
        /// are dropped.
        /// </summary>
        private void Instance_OnACSSCustomSubscriptionUpdated(string[] returnedValues)
        {
            DateTime dtNow = DateTime.Now;
            switch (_currentState)
            {
                case ScopeManagerState.ListeningForTrigger:
                case ScopeManagerState.TriggerDetected:
                case ScopeManagerState.Sampling:
                    {
                        _calculated = false;
                        // Every polled name yields a timestamp/value pair, so a reply shorter than
                        // the name list cannot be parsed. It moves the manager to NotConfigured,
                        // which also ends the timer re-arming.
                        if (returnedValues.Length < _subscriptionParameters.Length)
                        {
                            setState(ScopeManagerState.NotConfigured);
                            return;
                        }

                        int paramIndex = 0;

                        if (TimeFromDrive)
                        {
                            // OSTIME's pair comes first, so its value is at index 1.
                            _prevTime = Double.Parse(returnedValues[_osTime_Index+1], CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Seconds within the current hour from the PC clock: 12:34:56.789
                            // gives 34*60 + 56 + 0.789 = 2096.789.
                            _prevTime = (dtNow.Minute * 60) + (dtNow.Millisecond / 1000.0) + dtNow.Second;
                        }

                        // Walks the reply in subscription order, two entries per polled name. The
                        // first entry is divided by 1000 and added to _prevTime for the X value:
                        // base 2096.789 and offset 250 give 2097.039.
                        foreach (string temp in _subscriptionParameters)
                        {
                            if (!temp.Contains("*") && !temp.Contains("OSTIME"))
                            {
                                double timeStamp = Double.Parse(returnedValues[paramIndex++],CultureInfo.InvariantCulture);
                                string returnedValue = returnedValues[paramIndex++];

                                // A null value adds no point, but both entries were already
                                // consumed, so later channels stay aligned.
                                if (returnedValue!=null)
                                {
                                    decimal decVal = new decimal();

                                    // Values containing "x" in either case are hex with a
                                    // two-character prefix: "0x1F" drops "0x" and parses 1F as 31.
                                    if (returnedValue.ToLower().Contains("x"))
                                    {
                                        long numericVal = Int64.Parse(returnedValue.Remove(0, 2), NumberStyles.HexNumber);
                                        DataPoint temp_pt = new DataPoint(_prevTime + (timeStamp / 1000.0), Convert.ToDouble(numericVal));
                                        _buffers[temp].Add(temp_pt);
                                        decVal = Convert.ToDecimal(numericVal);
                                    }
                                    else
                                    {
                                        DataPoint temp_pt = new DataPoint(_prevTime + (timeStamp / 1000.0), Double.Parse(returnedValue, CultureInfo.InvariantCulture));
                                        _buffers[temp].Add(temp_pt);
                                        decVal = Decimal.Parse(returnedValue, CultureInfo.InvariantCulture);
                                    }
                                    
                                    // The trigger tests the decimal form of the same value, and a
                                    // match uses this sample's X as the trigger time.
                                    // ManualTrigger ignores every call after the first until
                                    // StartListening.
                                    if (TriggerOnInput && _scopeTrigger.InputName.Equals(temp))
                                    {
                                        if (_scopeTrigger.IsTriggered(decVal))
                                        {
                                            ManualTrigger(_prevTime + (timeStamp / 1000.0));
                                        }
                                    }
                                }

                            }
                            else if (temp.Contains("OSTIME"))
                            {
                                // Skips the reply pair for OSTIME, so the index stays on pair
                                // boundaries. A "*" channel is never polled and has no pair.
                                paramIndex += 2; // based on returned Values being value and status pairs. 
                            }
                        }

                        // Counted per reply, not per channel. When a trigger fires inside the loop
                        // above, the index is set to PreSamplebufferSize and this increment then
                        // counts the triggering reply.
                        _currentSampleIndex++;

                        checkSample();

                        switch (_currentState)
                        {
                            case ScopeManagerState.ListeningForTrigger:
                            case ScopeManagerState.TriggerDetected:
                            case ScopeManagerState.Sampling:
                                {
                                    // Re-arms only while still collecting. After DoneSampling the
                                    // timer stays off and polling ends.
                                    _pollTimer.Enabled = true;
                                    break;
                                }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Detaches the update handler from the shared comm instance and disposes the timer when
        /// the manager is collected.
        /// </summary>
        ~ScopeManager()
        {
            ACSCommAPI.Instance.OnACSSCustomSubscriptionUpdated -= Instance_OnACSSCustomSubscriptionUpdated;
            _pollTimer.Dispose();
        }

        private void checkSample()
        {
            // Only Sampling has a limit here; while listening for a trigger, replies keep being
            // added with no count check.
            if (_currentState == ScopeManagerState.Sampling && _currentSampleIndex >= _sampleSize)
            {
                setState(ScopeManagerState.DoneSampling);
            }
        }

        /// <summary>
        /// Handlers run synchronously on the caller's thread before setState returns.
        /// </summary>
        private void setState(ScopeManagerState state)
        {

            _currentState = state;

            if (ScopeManagerStateChanged != null)
            {
                ScopeManagerStateChanged(this, new ScopeManagerStateChangedArgs(state));
            }
        }

        /// <summary>
        /// Returns false without changing state when no names were set. Otherwise it recreates one
        /// empty buffer per name, including OSTIME and "*" names, drops earlier data and re-arms
        /// the trigger. A duplicate name makes Dictionary.Add throw.
        /// </summary>
        public bool StartListening()
        {
            _triggerSpinLock = false;
            _buffers = new Dictionary<string, CircularBuffer>();

            if (_subscriptionParameters == null)
            {
                return false;
            }

            for (int index = 0; index < _subscriptionParameters.Length; index++)
            {
                _buffers.Add(_subscriptionParameters[index], new CircularBuffer(true, _sampleSize));
            }

            setState(ScopeManagerState.ListeningForTrigger);
            _pollTimer.Enabled = true;
            return true;
        }

        public void ManualTrigger()
        {
            // Triggers at the last base time received, which is 0 before any reply.
            ManualTrigger(this._prevTime);
        }

        private void ManualTrigger(double triggerTime)
        {
            if (!_triggerSpinLock)
            {
                _triggerSpinLock = true;
                _triggerTime = triggerTime;
                // With SamplebufferSize 1000 and PreSamplebufferSize 200 the index starts at 200.
                // A trigger from the public overload then ends sampling after 800 more replies,
                // while an input match counts its own reply as the first of these.
                _currentSampleIndex = _preSampleSize;
                setState(ScopeManagerState.TriggerDetected);
                // TriggerDetected and Sampling are raised back to back, so listeners see both.
                setState(ScopeManagerState.Sampling);
            }
        }

        public void Reset()
        {
            // Stops polling and goes Idle, leaving the buffers and the trigger lock as they are.
            // It runs on connection loss and from the tick when the link is down.
            _pollTimer.Enabled = false;
            setState(ScopeManagerState.Idle);
        }

        private System.Windows.Forms.Timer _pollTimer;

        private void _pollTimer_Tick(object sender, EventArgs e)
        {

            // Disabled before polling. A successful poll is re-armed by the update handler when
            // the reply arrives, a failed one is re-armed below to retry after one interval, and a
            // lost link resets the manager.
            _pollTimer.Enabled = false;

            if(ACSLinkManager.Instance.CurrentLink().IsConnected())
            {

                if (!ACSCommAPI.Instance.PollUserDefinedParameters())
                {
                    // IF Polling failed, then this timer should be re-enabled
                    _pollTimer.Enabled = true;
                    return;
                }
            }
            else
            {
                Reset();
            }

        }

        public void SetPollTime(Int32 milliseconds)
        {
            // Same effect as the PollTimerMilliseconds setter, without the rounding step.
            _pollTimer.Interval = milliseconds;
        }

        #region Calculation Channel Methods

        private void calculateAcceleration(CircularBuffer iVelocityTime_Points, ref CircularBuffer oAcceleration)
        {
            // Forward difference: each point gets the slope to the next point, the last point
            // repeats the previous slope, and a lone point gets 0. For example, velocities (0.0,
            // 10) and (0.5, 20) give 20 at both X values. The new buffer is built with the
            // velocity buffer's IsCircular and Length.
            object[] vBuffer = iVelocityTime_Points.Buffer;
            oAcceleration = new CircularBuffer(iVelocityTime_Points.IsCircular, iVelocityTime_Points.Length);
            double slope = 0.0;
            double dt = 0.0;
            for (int index = 0; index < vBuffer.Length; index++)
            {
                if (index+1 < vBuffer.Length)
                {
                    dt = ((DataPoint)vBuffer[index + 1]).XValue - ((DataPoint)vBuffer[index]).XValue;
                    slope = (((DataPoint)vBuffer[index + 1]).YValues[0] - ((DataPoint)vBuffer[index]).YValues[0]) / (dt);
                }
                DataPoint tempPt = new DataPoint(((DataPoint)vBuffer[index]).XValue, slope);
                oAcceleration.Add(tempPt);
            }
        }

        private void calculatePositionError()
        {
            throw new Exception("Not Implimented Yet...");
        }

        #endregion
    }
}
