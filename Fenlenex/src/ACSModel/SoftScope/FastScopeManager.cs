/*
 * Drives a drive-side data subscription and turns each returned block into time-stamped chart
 * points, one buffer per subscribed parameter. Setting SubscriptionParameters resolves each name
 * to a token, programs the drive's four subscription slots and builds the buffers, and
 * PollTimerMilliseconds sets the drive's subscription rate. ManualTrigger sends the start command
 * and arms the handler. When the comm link reports a ready block, the handler disarms, reads
 * ACS_SUBSIZE floats and deals them round-robin into the buffers. State moves Idle, Sampling,
 * Collecting, DoneSampling through setState, which raises ScopeManagerStateChanged, and Reset
 * returns to Idle and zeroes the slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using ACSCommLink;
using System.Windows.Forms;

namespace Fenlenex.ACSModel.SoftScope
{
    public class FastScopeManager : IScopeManager
    {
        // member state properties
        public event EventHandler ScopeManagerStateChanged = null;
        public ScopeManagerState CurrentState { get { return _currentState; } }
        public ScopeTrigger Trigger { get { return _scopeTrigger; } set { _scopeTrigger = value; } }
        public bool TriggerOnInput { get { return _triggerOnInput; } set { _triggerOnInput = value; } }
        public bool TimeFromDrive { get { return _timeFromDrive; } set {
            _timeFromDrive = value;
        } }
        /// <summary>
        /// The getter divides the stored total by the channel count: the default 1024 with four
        /// parameters reads back as 256. The setter stores the total unchanged.
        /// </summary>
        public int SamplebufferSize { get { return (_sampleSize / _subscriptionParameters.Length); } set { _sampleSize = value; } }
        /// <summary>
        /// The getter reports 0 whatever value was set.
        /// </summary>
        public int PreSamplebufferSize { get { return 0; } set { _preSampleSize = value; } }
        public double TriggerTime { get { return _triggerTime; } }
        public Dictionary<string, CircularBuffer> Buffers { get { return _buffers; } }
        public string[] SubscriptionParameters { 
            get 
            { 
                return _subscriptionParameters;
            } 
            set 
            { 
                // ACS must always send 4 subscription values
                _subscriptionParameters = value;
                // The drive has four slots, so slots with no name keep token 0, and a fifth name
                // would index past this array and throw IndexOutOfRangeException after the earlier
                // buffers were already added. A repeated name throws ArgumentException from
                // Dictionary.Add.
                int[] subsTokens = new int[4];
                _buffers = new Dictionary<string, CircularBuffer>();
                for (int x = 0; x < _subscriptionParameters.Length; x++)
                {
                    ModelParameterCatalog.ACS_Drive_Parameter driveParam = _modelCatalog.GetDriveParameter(_subscriptionParameters[x]);
                    // The catalog token is a hexadecimal string, parsed in base 16.
                    subsTokens[x] = Convert.ToInt32(driveParam.Token, 16);
                    // Each buffer gets an equal share of the block: with 4 parameters 1024 / 4 =
                    // 256 points, and with 3 parameters integer division gives 341.
                    _buffers.Add(_subscriptionParameters[x], new CircularBuffer(false, (ACS_SUBSIZE/SubscriptionParameters.Length)));
                }
                // update subscription on ACS
                ACSCommLink.ACSCommAPI.Instance.SUBONE.Set(subsTokens[0]);
                ACSCommLink.ACSCommAPI.Instance.SUBTWO.Set(subsTokens[1]);
                ACSCommLink.ACSCommAPI.Instance.SUBTHREE.Set(subsTokens[2]);
                ACSCommLink.ACSCommAPI.Instance.SUBFOUR.Set(subsTokens[3]);
            } 
        }
        public double PollTimerMilliseconds { get { return _pollTimerMilliseconds; } set { 
            _pollTimerMilliseconds = value;
            // The poll period in seconds
            decimal pollPeriodSeconds = (Convert.ToDecimal(_pollTimerMilliseconds) / 1000m);
            // The poll period becomes a rate in Hz: 1.0 ms gives 0.001 s and 1000 Hz. A value of 0
            // throws DivideByZeroException after the field has already changed.
            decimal subscriptionRateHz = 1m / pollPeriodSeconds;
            ACSCommLink.ACSCommAPI.Instance.SUBRATE.Set( subscriptionRateHz );
        } }

        private ScopeManagerState _currentState;
        private ScopeTrigger _scopeTrigger;
        private bool _triggerOnInput;
        private int _preSampleSize;
        private bool _timeFromDrive = true;
        private int _sampleSize = 1024;
        private double _triggerTime;
        private ModelParameterCatalog.DriveActuatorModelParameterCatalog _modelCatalog = ModelParameterCatalog.DriveActuatorModelParameterCatalog.Instance;
        private Dictionary<string, CircularBuffer> _buffers;
        private string[] _subscriptionParameters = new string[1];
        private double _pollTimerMilliseconds = 1.0;
        
        public FastScopeManager()
        {
            ACSCommAPI.Instance.OnACSSubscriptionRTS += Instance_OnACSSubscriptionRTS;
        }

        ~FastScopeManager()
        {
            ACSCommAPI.Instance.OnACSSubscriptionRTS -= Instance_OnACSSubscriptionRTS;
        }

        /// <summary>
        /// Re-entry guard for CollectDataFromDrive. Application.DoEvents inside the read loop pumps
        /// messages, so a nested call can arrive while a read is running.
        /// </summary>
        bool updating = false;
        

        public const int ACS_SUBSIZE = 1024;
        /// <summary>
        /// Armed by ManualTrigger and cleared by the ready handler and Reset, so only one
        /// collection runs per trigger.
        /// </summary>
        bool expecting = false;
        private void Instance_OnACSSubscriptionRTS(ACSCommAPI.STATType status)
        {
            // The status shows that a full block of subscription data is waiting for the host
            if (status.HasFlag(ACSCommAPI.STATType.SUBSRTS) && !status.HasFlag(ACSCommAPI.STATType.LOCAL) && expecting)
            {
                setState(ScopeManagerState.Collecting);
                // Cleared before the read starts, so another ready notification that arrives while
                // messages are pumped does not start a second collection.
                expecting = false;
                CollectDataFromDrive();
            }
        }

        private void CollectDataFromDrive()
        {
            if (!updating)
            {
                updating = true;
                List<float> subData = new List<float>();
                try
                {
                    ACSSubscriptionCommand subControl = new ACSSubscriptionCommand();

                    int dataCount = 0;
                    // dataCount counts floats, not bytes. The loop ends once at least ACS_SUBSIZE
                    // values have arrived, or as soon as a read returns null.
                    while (dataCount < ACS_SUBSIZE)
                    {
                        byte[] rawsub = subControl.SendCommLinkString();
                        System.Windows.Forms.Application.DoEvents();
                        if (rawsub == null)
                        { break; }
                        // Steps through the block 4 bytes at a time and decodes each group in host
                        // byte order. Leftover bytes are dropped, so a 10-byte block yields 2
                        // floats.
                        for (int i = 0; (rawsub.Length - i) >= 4; i = i + 4)
                        {
                            // ACS wants actual FORTRAN REAL (float), so use that
                            float singleData = BitConverter.ToSingle(rawsub, i);
                            subData.Add(singleData);
                            dataCount++;
                        }
                    }
                    // The buffers are refilled only when exactly ACS_SUBSIZE values arrived. A
                    // read cut short by null, or a last block that overshoots, leaves the previous
                    // data in place.
                    if (subData.Count == ACS_SUBSIZE)
                    {
                        try
                        {
                            foreach (string subName in _subscriptionParameters)
                            {
                                _buffers[subName].ClearBuffer();
                            }
                        }
                        catch (Exception exc)
                        {
                            // Reports DoneSampling before rethrowing, so listeners do not stay in
                            // Collecting. This path is taken, for example, when
                            // SubscriptionParameters was never set and _buffers is still null.
                            setState(ScopeManagerState.DoneSampling);
                            throw exc;
                        }

                        int arrayOffset = 0;
                        int numberOfActiveVars = _subscriptionParameters.Length;
                        int timeCounter = 0;
                        // time ( x axis ) is derived from the 'PollTimerMilliseconds'
                        double pollTimerSeconds = Convert.ToDouble(PollTimerMilliseconds) / 1000.0;
                        // Values arrive interleaved by parameter. With 2 parameters and a 1 ms
                        // poll, value 5 has offset 1 and time slot 2, so it goes to the second
                        // buffer at x = 0.002 s.
                        for (int x = 0; x < subData.Count; x++)
                        {
                            DataPoint asP = new DataPoint(((double)timeCounter) * pollTimerSeconds, subData[x]);
                            _buffers[_subscriptionParameters[arrayOffset]].Add(asP);
                            arrayOffset++;
                            if (arrayOffset >= numberOfActiveVars)
                            {
                                // move onto the next timeslot
                                timeCounter++;
                                arrayOffset = 0;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
                finally
                {
                    // Runs even when an exception escapes, so later ready notifications can still
                    // collect.
                    updating = false;
                }
                // Raised whenever any floats were read, even if the count check above left the
                // buffers unrefreshed.
                if (subData.Count > 0)
                {
                    setState(ScopeManagerState.DoneSampling);
                }
            }
        }

        /// <summary>
        /// Returns true without doing anything. Collection is started by ManualTrigger.
        /// </summary>
        public bool StartListening()
        {
            return true;
        }

        public void ManualTrigger()
        {
            // The Sampling state and the armed flag are set before the result is checked. On
            // failure, listeners see Sampling and then Idle, and the exception carries the drive's
            // response text.
            ACSCommLink.ACSCommandResponse resp = ACSCommLink.ACSCommAPI.Instance.SUBSTART.Send();
            setState(ScopeManagerState.Sampling);
            expecting = true;
            if (!resp.WasSuccessful())
            { 
                setState(ScopeManagerState.Idle);
                throw new Exception("Sampling Command Failed:" + resp.ResponseValueString()); 
            }
        }

        public void Reset()
        {
            setState(ScopeManagerState.Idle);
            expecting = false;
            // Zeroing the four slots clears the drive's subscription. The buffers are left as they
            // are.
            ACSCommLink.ACSCommAPI.Instance.SUBONE.Set(0);
            ACSCommLink.ACSCommAPI.Instance.SUBTWO.Set(0);
            ACSCommLink.ACSCommAPI.Instance.SUBTHREE.Set(0);
            ACSCommLink.ACSCommAPI.Instance.SUBFOUR.Set(0);
        }

        private void setState(ScopeManagerState state)
        {
            _currentState = state;
            // Handlers run synchronously on the calling thread, after _currentState is updated, so
            // CurrentState already matches the argument.
            if (ScopeManagerStateChanged != null)
            {
                ScopeManagerStateChanged(this, new ScopeManagerStateChangedArgs(state));
            }
        }
    }
}
