/*
 * Backs the monitor tab of a settings form. It holds display strings for each measured quantity
 * per phase, validates the refresh interval into the shared settings model, and runs a background
 * polling loop against the instrument. Start launches MonitorImpl on a task. The loop reads the
 * output mode, then repeatedly fetches readings under _locker, fills the string properties and
 * raises change notifications, until it returns a message or is cancelled. EndMonitor then runs on
 * the UI thread, reports the outcome through the caller's callback and clears the monitoring
 * flags. Stop cancels the run; SetOutputAsync shares _locker with the loop so instrument commands
 * never interleave.
 */
using SD012_PCR_LE.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FileIO;
using SD012_PCR_LE.Resources;
using PCR;
using Common;

namespace SD012_PCR_LE.BindingModel
{
    /// <summary>
    /// View-model for live readings. Every reading is kept as preformatted text, and "---" stands
    /// for a quantity that has no value in the current mode or phase setup.
    /// </summary>
    public class MonitorBindingModel : ValidatableBindingModelBase
    {
        /// <summary>
        /// Owning settings view-model. It supplies the settings model, the phase setup, the form,
        /// and the IsConnecting flag that this class sets and clears around a run.
        /// </summary>
        SettingBindingModel _parent;
        PcrControl _controller;
        bool _isMonitoring;
        /// <summary>
        /// Holds the " / "-joined names of the set questionable-status flags. It is written only by
        /// CheckQuestionableRegister and only when at least one flag matched.
        /// </summary>
        String _ErrorInfo;

        /// <summary>
        /// Form taken from the parent. The worker uses it to reset the output button through Invoke
        /// and to raise its alarm flag when the instrument reports a fault.
        /// </summary>
        Setting _settingForm = null;

        public MonitorBindingModel(SettingBindingModel parent, PcrControl controller)
        {
            _parent = parent;
            _controller = controller;
            _settingForm = parent._settingForm;
            // Loads the interval text before the placeholders are set; it writes the backing field
            // directly, so no validation or notification happens here.
            ResetValueFromModel();
            _isMonitoring = false;

            VoltageU = VoltageV = VoltageW = "---";
            CurrentU = CurrentV = CurrentW = "---";
            PowerU = PowerV = PowerW = "---";
            ApparentPowerU = ApparentPowerV = ApparentPowerW = "---";
            ReactivePowerU = ReactivePowerV = ReactivePowerW = "---";
            PowerFactorU = PowerFactorV = PowerFactorW = "---";
            CrestFactorU = CrestFactorV = CrestFactorW = "---";
            Frequency = TotalPower = "---";

            // The mode text is fixed, so only the AC branch runs here. The real mode is read from
            // the instrument when monitoring starts.
            var modeText = "AC";
            switch (modeText)
            {
                case "AC":
                    IsModeAc = true;
                    IsModeDc = false;
                    IsModeAcDc = false;
                    break;
                case "DC":
                    IsModeAc = false;
                    IsModeDc = true;
                    IsModeAcDc = false;
                    break;
                case "ACDC":
                    IsModeAc = false;
                    IsModeDc = false;
                    IsModeAcDc = true;
                    break;
            }
            // The mode setters are plain auto-properties, so this single call is what tells
            // bindings about the initial mode.
            NotifyModeValueChanged();
        }

        internal void ResetValueFromModel()
        {
            // Formats the stored interval with one decimal, e.g. 2 becomes "2.0", so the text
            // matches what ValidateImpl writes back.
            _interval = Model.MonitorSettings.Interval.ToString("f1");
        }

        /// <summary>
        /// Every read goes through the parent, so if the parent swaps its settings model, the new
        /// one is used at once.
        /// </summary>
        ApplicationSettingsType Model { get => _parent.Model; }

        #region Property - Modes
        public bool IsModeAc { get; private set; }

        public bool IsModeDc { get; private set; }

        public bool IsModeAcDc { get; private set; }

        /// <summary>
        /// Derived properties raise no change event of their own; NotifyModeValueChanged lists them
        /// beside the three mode flags so bindings refresh them together.
        /// </summary>
        public bool IsModeAcOrAcDc => IsModeAc || IsModeAcDc;

        public bool IsModeDcOrAcDc => IsModeDc || IsModeAcDc;
        #endregion

        #region Property - Monitor Values
        /// <summary>
        /// The setters below raise nothing. Callers assign a batch of values and then call
        /// NotifyMonitorValueChanged once.
        /// </summary>
        public string VoltageU { get; private set; }

        public string VoltageV { get; private set; }

        public string VoltageW { get; private set; }

        public string CurrentU { get; private set; }

        public string CurrentV { get; private set; }

        public string CurrentW { get; private set; }

        public string PowerU { get; private set; }

        public string PowerV { get; private set; }

        public string PowerW { get; private set; }

        public string ApparentPowerU { get; private set; }

        public string ApparentPowerV { get; private set; }

        public string ApparentPowerW { get; private set; }

        public string ReactivePowerU { get; private set; }

        public string ReactivePowerV { get; private set; }

        public string ReactivePowerW { get; private set; }

        public string PowerFactorU { get; private set; }

        public string PowerFactorV { get; private set; }

        public string PowerFactorW { get; private set; }

        public string CrestFactorU { get; private set; }

        public string CrestFactorV { get; private set; }

        public string CrestFactorW { get; private set; }

        public string Frequency { get; private set; }

        public string TotalPower { get; private set; }
        #endregion

        #region Raise Property Changed
        /// <summary>
        /// Must follow any change to the mode flags, including the one made on the worker thread in
        /// MonitorImpl.
        /// </summary>
        public void NotifyModeValueChanged()
        {
            RaisePropertyChanged(nameof(IsModeAc), nameof(IsModeDc), nameof(IsModeAcDc), nameof(IsModeAcOrAcDc), nameof(IsModeDcOrAcDc));
        }

        /// <summary>
        /// Raises all 23 reading properties at once; the loop calls it after each completed poll.
        /// </summary>
        public void NotifyMonitorValueChanged()
        {
            RaisePropertyChanged(nameof(VoltageU), nameof(VoltageV), nameof(VoltageW),
                                 nameof(CurrentU), nameof(CurrentV), nameof(CurrentW),
                                 nameof(PowerU), nameof(PowerV), nameof(PowerW),
                                 nameof(ApparentPowerU), nameof(ApparentPowerV), nameof(ApparentPowerW),
                                 nameof(ReactivePowerU), nameof(ReactivePowerV), nameof(ReactivePowerW),
                                 nameof(PowerFactorU), nameof(PowerFactorV), nameof(PowerFactorW),
                                 nameof(CrestFactorU), nameof(CrestFactorV), nameof(CrestFactorW),
                                 nameof(Frequency), nameof(TotalPower));
        }
        #endregion

        #region Property - Interval
        string _interval;

        public string Interval
        {
            get { return _interval; }
            set
            {
                // Equal text returns early, so retyping the same value neither validates nor
                // notifies.
                if (_interval == value) return;
                _interval = value;
                // Validation is requested from the parent rather than run here, so every tab is
                // rechecked. The text is stored before that call so ValidateImpl sees the new
                // value.
                _parent.Validate();
                RaisePropertyChanged(nameof(Interval));
            }
        }

        /// <summary>
        /// Parses the interval text, checks its range, then writes the rounded value to the model
        /// and normalises the text. On any failure the model keeps its previous interval.
        /// </summary>
        protected override bool ValidateImpl()
        {
            decimal intervalValue;
            // Parsing uses the current culture here, unlike the readings below, which are parsed
            // with the invariant culture.
            if (!decimal.TryParse(_interval, out intervalValue))
            {
                SetColumnError(nameof(Interval), MonitorTabResources.IntervalValueCannotConvert);
                return false;
            }

            // The range check runs on the unrounded value. 0.45 fails even though it would round
            // to 0.5, and 600.04 fails above 600.
            if (intervalValue < 0.5m || 600 < intervalValue)
            {
                SetColumnError(nameof(Interval), MonitorTabResources.IntervalOutOfRange);
                return false;
            }

            ResetColumnError(nameof(Interval));

            // One decimal, midpoint away from zero: "1.25" becomes 1.3, the model gets 1.3, and
            // the text becomes "1.3". The text is rewritten without a change event, so a bound
            // editor keeps showing what was typed until it rereads the property.
            intervalValue = Math.Round(intervalValue, 1, MidpointRounding.AwayFromZero);
            Model.MonitorSettings.Interval = intervalValue;
            _interval = intervalValue.ToString("f1");
            return true;
        }
        #endregion

        /// <summary>
        /// True from Start until EndMonitor runs. Bindings can use it to disable controls while
        /// polling.
        /// </summary>
        public bool IsMonitoring
        {
            get { return _isMonitoring; }
            set
            {
                if (_isMonitoring == value) return;
                _isMonitoring = value;
                RaisePropertyChanged(nameof(IsMonitoring));
            }
        }

        #region Thread
        /// <summary>
        /// Guards only _cts, so Start, Stop and EndMonitor agree on which run is current.
        /// </summary>
        readonly object _ctsLocker = new object();

        /// <summary>
        /// Serialises all instrument traffic between the polling loop and SetOutputAsync. It is
        /// public, so other callers can hold it too.
        /// </summary>
        public readonly object _locker = new object();

        CancellationTokenSource _cts;
        /// <summary>
        /// Token of the current run. MonitorImpl copies it on entry, so a later Start that replaces
        /// it cannot affect a run already in progress.
        /// </summary>
        CancellationToken _token;

        public void Start(Action<string> exceptionCallback)
        {
            // In simulation nothing is monitored and nothing is left set, so Start may be called again.
            if (_controller.BaseInterface._isSimulated) return;

            lock (_ctsLocker)
            {
                // A second Start while a run is still registered throws. Stop, or the end of the
                // previous run, must clear _cts first.
                if (_cts != null) throw new InvalidOperationException();
                _cts = new CancellationTokenSource();
                _token = _cts.Token;
            }

            // Both flags are set before the task is queued, so the UI shows the busy state even
            // while the worker waits to be scheduled.
            _parent.IsConnecting = true;
            IsMonitoring = true;
            // The callback travels as the task's AsyncState, and EndMonitor reads it back from
            // there; the run's own token source goes with it. The continuation uses the context
            // captured here, so Start must be called on the UI thread.
            var cts = _cts;
            // Passing the token to StartNew means a cancellation before the task begins leaves it
            // Canceled without calling MonitorImpl; EndMonitor still runs through the
            // continuation.
            Task.Factory.StartNew(MonitorImpl, exceptionCallback, _token)
                .ContinueWith(previous => EndMonitor(previous, cts), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Detaches the token source under the lock and cancels outside it. A second Stop finds
        /// _cts null and does nothing. The worker only notices at its next loop check, so it can
        /// keep running for up to one sleep plus one full poll.
        /// </summary>
        public void Stop()
        {
            CancellationTokenSource cts;
            lock (_ctsLocker)
            {
                if (_cts == null) return;
                cts = _cts;
                _cts = null;
            }
            cts.Cancel();
        }

        /// <summary>
        /// Returns a message string that ends the run; the loop has no other normal exit.
        /// Cancellation surfaces as an exception that marks the task Canceled. The finally block
        /// always leaves fetch status and closes the session, whichever way the method exits.
        /// </summary>
        string MonitorImpl(object state)
        {
            CancellationToken token = _token;
            // Without a selected resource nothing is opened, and the returned text asks the user
            // to choose an interface.
            if (_controller.BaseInterface == null || String.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName))
                return Properties.Resources.RequestToSelectInterface;

            try
            {
                // An already open session is reused. On an open failure the session is closed and
                // a message is returned before fetch status is entered, so the outer finally is
                // not reached.
                if (!_controller.IsConnect())
                    _controller.BaseInterface.VisaOpen();
            }
            catch
            {
                _controller.BaseInterface.VisaClose();
                return Properties.Resources.FailedToOpenResource;
            }


            try
            {
                lock (_locker)
                {
                    var result = _controller.QueryOutpCoup();
                    // Takes the first non-empty piece between double quotes, e.g. "\"ACDC\"\n"
                    // gives ACDC. An empty reply leaves no piece, so indexing throws and the run
                    // ends with that exception's text.
                    var mode = result.Trim().Split(new[] { '"' }, StringSplitOptions.RemoveEmptyEntries)[0];
                    switch (mode)
                    {
                        case "AC":
                            IsModeAc = true;
                            IsModeDc = false;
                            IsModeAcDc = false;
                            // Single-phase fills only the U column, so V and W are reset to
                            // placeholders.
                            if (!_parent.SettingTab.IsThreePhase)
                            {
                                VoltageV = VoltageW = "---";
                                CurrentV = CurrentW = "---";
                                PowerV = PowerW = "---";
                                ApparentPowerV = ApparentPowerW = "---";
                                ReactivePowerV = ReactivePowerW = "---";
                                PowerFactorV = PowerFactorW = "---";
                                CrestFactorV = CrestFactorW = "---";
                            }
                            break;
                        case "DC":
                            IsModeAc = false;
                            IsModeDc = true;
                            IsModeAcDc = false;
                            // DC readings fill only voltage, current and power for U. Everything
                            // else, including frequency, is reset.
                            VoltageV = VoltageW = "---";
                            CurrentV = CurrentW = "---";
                            PowerV = PowerW = "---";
                            ApparentPowerU = ApparentPowerV = ApparentPowerW = "---";
                            ReactivePowerU = ReactivePowerV = ReactivePowerW = "---";
                            PowerFactorU = PowerFactorV = PowerFactorW = "---";
                            CrestFactorU = CrestFactorV = Frequency = CrestFactorW = "---";
                            break;
                        case "ACDC":
                            IsModeAc = false;
                            IsModeDc = false;
                            IsModeAcDc = true;
                            if (!_parent.SettingTab.IsThreePhase)
                            {
                                VoltageV = VoltageW = "---";
                                CurrentV = CurrentW = "---";
                                PowerV = PowerW = "---";
                                ApparentPowerV = ApparentPowerW = "---";
                                ReactivePowerV = ReactivePowerW = "---";
                                PowerFactorV = PowerFactorW = "---";
                                // SetAcData reads crest factor only in AC mode, so in ACDC
                                // single-phase the U crest factor is reset as well.
                                CrestFactorU = CrestFactorV = CrestFactorW = "---";
                            }
                            break;
                        default:
                            // An unknown mode closes the session and throws; the outer finally
                            // still calls ExitFetchStatus and closes again.
                            _controller.BaseInterface.VisaClose();
                            throw new SystemErrorException("Invalid Result (" + result + ")", "OUTP:COUP?");
                    }
                    NotifyModeValueChanged();

                    // Entered once under the lock before polling. The matching ExitFetchStatus is
                    // in the outer finally.
                    _controller.EnterFetchStatus();
                }

                const int sleepTime = 200;
                // The interval is read once per run, in milliseconds, so edits made while
                // monitoring take effect on the next Start. Example: 1.5 gives 1500.
                var monitorInterval = (int)(Model.MonitorSettings.Interval * 1000);

                // Starting at the full interval makes the first poll happen at once. Afterwards a
                // poll runs when elapsed reaches the interval in 200 ms steps: for 1500 that is
                // after 8 sleeps, about 1600 ms plus query time.
                int elapsed = monitorInterval;


                while (true)
                {
                    token.ThrowIfCancellationRequested();

                    if (elapsed >= monitorInterval)
                    {
                        lock (_locker)
                        {
                            // The session may have been closed elsewhere between polls, for
                            // example by SetOutputAsync closing one it opened, so it is reopened
                            // on demand.
                            var isConnected = _controller.BaseInterface.IsConnect();
                            if (!isConnected)
                                _controller.BaseInterface.VisaOpen();

                            try
                            {
                                var fetchr = _controller.GetFetchStatus();

                                if (fetchr == -1)
                                {
                                    // Invoke blocks the worker until the UI thread has reset the
                                    // output button, and only then is the alarm flag set and the
                                    // session closed.
                                    _settingForm.Invoke(new ResetOutPutBtn(_settingForm.ResetOutPBtnColor));

                                    _settingForm._alarmErr = true;

                                    _controller.BaseInterface.VisaClose();
                                    return Properties.Resources.FailedConnectError;
                                }
                                else if (fetchr != 1) continue; //Call finally


                                // Three-phase takes precedence over the mode. SetThreePhase's
                                // result is not used here; a null reply just leaves the remaining
                                // values as they were.
                                if (_parent.SettingTab.IsThreePhase)
                                    SetThreePhase();
                                else if (IsModeAcOrAcDc)
                                    SetAcData();
                                else
                                    SetDcData();

                                // Checked after the data is read, so an instrument error raises an
                                // exception that ends the run with its error text.
                                _controller.RaiseSystemErrorIfExists();

                                // -1 means no reply, 0 means a protection flag is set, 1 means
                                // clear. The first two stop the run the same way a failed fetch
                                // does.
                                fetchr = CheckQuestionableRegister();

                                if (fetchr == -1)
                                {
                                    _settingForm.Invoke(new ResetOutPutBtn(_settingForm.ResetOutPBtnColor));

                                    _settingForm._alarmErr = true;

                                    _controller.BaseInterface.VisaClose();
                                    return Properties.Resources.FailedConnectError;
                                }
                                else if (fetchr == 0)
                                {
                                    _settingForm.Invoke(new ResetOutPutBtn(_settingForm.ResetOutPBtnColor));

                                    _settingForm._alarmErr = true;

                                    _controller.BaseInterface.VisaClose();

                                    Debug.WriteLine(_ErrorInfo);
                                    // Only a single flag name matches a case. When several flags
                                    // are set, _ErrorInfo holds them joined by " / " and is
                                    // returned as it is.
                                    switch (_ErrorInfo)
                                    {
                                        case "OVP":
                                            return Properties.Resources.ErrorOVP;
                                        case "OCP":
                                            return Properties.Resources.ErrorOCP;
                                        case "UVP":
                                            return Properties.Resources.ErrorUVP;
                                        case "OHP":
                                            return Properties.Resources.ErrorOHP;
                                        case "OCP2":
                                            return Properties.Resources.ErrorOCP2;
                                        case "OPP":
                                            return Properties.Resources.ErrorOPP;
                                        case "UNIT FAIL":
                                            return Properties.Resources.ErrorPU;
                                        default:
                                            return _ErrorInfo;
                                    }

                                }
                                // Runs only after a poll with no flags set.
                                _controller.CallInitSeq3();

                            }
                            finally
                            {
                            }
                        }
                        // Reset and notification happen after the lock is released, once the whole
                        // poll has completed.
                        elapsed = 0;
                        NotifyMonitorValueChanged();
                    }
                    Thread.Sleep(sleepTime);
                    elapsed = elapsed + sleepTime;
                }

            }

            finally
            {
                // Runs for every exit after fetch status was entered: a returned message,
                // cancellation, or an exception.
                _controller.ExitFetchStatus();
                try
                {
                    lock (_locker)
                    {
                        // The close is taken under _locker so it cannot cut into an output change.
                        // Any failure is swallowed so it cannot replace the run's own result or
                        // exception.
                        _controller.BaseInterface.VisaClose();
                    }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reads the questionable-status register as an integer and names each known flag it
        /// contains. A non-integer reply throws from int.Parse.
        /// </summary>
        int CheckQuestionableRegister()
        {
            var result = _controller.QueryStatQues();
            if (result == null) return -1;
            int currentStatus = int.Parse(result);

            PcrControl.StatusQuestionableRegister ques = (PcrControl.StatusQuestionableRegister)currentStatus;

            // A flag matches only if all of its bits are set. Names come out in the dictionary's
            // enumeration order; with the Ov and Uv bits set, the result is "OVP / UVP".
            var flagNames = _questionableRegisterStatuses
                .Where(q => (ques & q.Key) == q.Key)
                .Select(q => q.Value);

            var questionableRegister = string.Join(" / ", flagNames);

            // No matching flags gives 1 and leaves _ErrorInfo unchanged.
            if (string.IsNullOrWhiteSpace(questionableRegister)) return 1;

            _ErrorInfo = questionableRegister;

            return 0;
        }




        /// <summary>
        /// Fills the U column for DC mode. Replies are parsed with the invariant culture and
        /// formatted with three decimals in the current culture, e.g. "1.23456E+01" becomes
        /// "12.346".
        /// </summary>
        void SetDcData()
        {
            var str = _controller.QueryFetcVoltDc();
            // A null voltage reply leaves all three values as they were before this poll.
            if (str == null) return;

            VoltageU = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcCurrDc();
            CurrentU = decimal.Parse(str,
                 NumberStyles.Float,
                 CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcPowDc();
            PowerU = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            // Single-phase total power is the U power itself.
            TotalPower = PowerU;
        }

        /// <summary>
        /// Fills the U column for AC and ACDC. Each null reply returns at once, so later quantities
        /// keep their values from the previous poll.
        /// </summary>
        void SetAcData()
        {
            var str = _controller.QueryFetcVoltAc();
            if (str == null) return;

            VoltageU = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcCurrAc();
            if (str == null) return;

            CurrentU = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcPowAc();
            if (str == null) return;

            PowerU = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            TotalPower = PowerU;

            str = _controller.QueryFetcPowAcApp();
            if (str == null) return;

            ApparentPowerU = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcPowAcReac();
            if (str == null) return;

            ReactivePowerU = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcPowAcPfac();
            if (str == null) return;

            PowerFactorU = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            if (IsModeAc) //DC crest factor is always empty
            {
                str = _controller.QueryFetcCurrCres();
                if (str == null) return;

                CrestFactorU = decimal.Parse(str,
                    NumberStyles.Float,
                    CultureInfo.InvariantCulture)
                    .ToString("f3");
            }

            str = _controller.QueryFetcFreq();
            if (str == null) return;

            // Frequency uses two decimals, where the other quantities use three.
            Frequency = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f2");
        }

        /// <summary>
        /// Each per-phase query must reply with exactly three comma-separated values in U, V, W
        /// order. For example "100.0,100.1,99.9" gives "100.000", "100.100" and "99.900". Any other
        /// count throws a SystemErrorException naming the query.
        /// </summary>
        int SetThreePhase()
        {
            var str = _controller.QueryFetcVoltAc();
            // Returns -1 on the first null reply, leaving that and later quantities unchanged. It
            // returns 1 only after every quantity has been set.
            if (str == null) return -1;
            var voltAcVals = str.Split(',');
            if (voltAcVals.Length != 3)
                throw new SystemErrorException(null, "FETC:VOLT:AC?");

            VoltageU = decimal.Parse(voltAcVals[0],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            VoltageV = decimal.Parse(voltAcVals[1],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            VoltageW = decimal.Parse(voltAcVals[2],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcCurrAc();
            if (str == null) return -1;
            var currAcVals = str.Split(',');
            if (currAcVals.Length != 3)
                throw new SystemErrorException(null, "FETC:CURR:AC?");

            CurrentU = decimal.Parse(currAcVals[0],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            CurrentV = decimal.Parse(currAcVals[1],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            CurrentW = decimal.Parse(currAcVals[2],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcPowAc();
            if (str == null) return -1;
            var powAcVals = str.Split(',');
            if (powAcVals.Length != 3)
                throw new SystemErrorException(null, "FETC:POW:AC?");

            PowerU = decimal.Parse(powAcVals[0],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            PowerV = decimal.Parse(powAcVals[1],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            PowerW = decimal.Parse(powAcVals[2],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            // Three-phase total power is its own single-value query, not the sum of the phase
            // values computed here.
            str = _controller.QueryFetcTotalPower();
            if (str == null) return -1;

            TotalPower = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcPowAcApp();
            if (str == null) return -1;
            var powAcAppVals = str.Split(',');
            if (powAcAppVals.Length != 3)
                throw new SystemErrorException(null, "FETC:POW:AC:APP?");

            ApparentPowerU = decimal.Parse(powAcAppVals[0],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            ApparentPowerV = decimal.Parse(powAcAppVals[1],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            ApparentPowerW = decimal.Parse(powAcAppVals[2],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcPowAcReac();
            if (str == null) return -1;
            var powAcReacVals = str.Split(',');
            if (powAcReacVals.Length != 3)
                throw new SystemErrorException(null, "FETC:POW:AC:REAC?");

            ReactivePowerU = decimal.Parse(powAcReacVals[0],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            ReactivePowerV = decimal.Parse(powAcReacVals[1],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            ReactivePowerW = decimal.Parse(powAcReacVals[2],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcPowAcPfac();
            if (str == null) return -1;
            var powAcPfacVals = str.Split(',');
            if (powAcPfacVals.Length != 3)
                throw new SystemErrorException(null, "FETC:POW:AC:PFAC?");

            PowerFactorU = decimal.Parse(powAcPfacVals[0],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            PowerFactorV = decimal.Parse(powAcPfacVals[1],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            PowerFactorW = decimal.Parse(powAcPfacVals[2],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            // Crest factor is read for all three phases whatever the mode, since three-phase takes
            // this path before the mode is considered.
            str = _controller.QueryFetcCurrCres();
            if (str == null) return -1;
            var currCresVals = str.Split(',');
            if (currCresVals.Length != 3)
                throw new SystemErrorException(null, "FETC:CURR:CRES?");

            CrestFactorU = decimal.Parse(currCresVals[0],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            CrestFactorV = decimal.Parse(currCresVals[1],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");
            CrestFactorW = decimal.Parse(currCresVals[2],
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f3");

            str = _controller.QueryFetcFreq();
            if (str == null) return -1;
            Frequency = decimal.Parse(str,
                NumberStyles.Float,
                CultureInfo.InvariantCulture)
                .ToString("f2");

            return 1;
        }


        /// <summary>
        /// Runs on the UI thread once the task finishes in any state. It receives the token source
        /// of the run that just ended.
        /// </summary>
        void EndMonitor(Task<string> previous, CancellationTokenSource cts)
        {
            lock (_ctsLocker)
            {
                // After Stop, a Start may already have begun a new run: its state stays.
                if (_cts != null && _cts != cts) return;
                _cts = null;
            }

            // A cancelled run shows nothing, because Stop was requested.
            if (!previous.IsCanceled)
            {
                var showError = previous.AsyncState as Action<string>;
                if (showError != null)
                {
                    // Exception beats result. Previous.Exception wraps the worker's exception, and
                    // its error string is shown. A null result shows the output-off request, and
                    // an empty result shows nothing.
                    if (previous.Exception != null)
                        showError(previous.Exception.GetErrorString());
                    else if (previous.Result == null)
                        showError(Properties.Resources.RequestToOutputOff);
                    else  if(previous.Result != "")
                        showError(previous.Result);
                }
            }
            // Cleared last, after any message callback has returned.
            IsMonitoring = false;
            _parent.IsConnecting = false;
        }

        /// <summary>
        /// True only when the reply is present, the status is not -1, and the trimmed reply is
        /// exactly "1". Any other reply, such as "0", gives false.
        /// </summary>
        public bool IsOutPutOn()
        {
            var outputState = _controller.IsOutPut(out String str);
            if (str != null)
            {
                if (outputState == -1)
                    return false;
                return (str ?? "").Trim() == "1";
            }
            return false;
        }

        /// <summary>
        /// Sends the command on the caller's thread without taking _locker or opening a session, so
        /// the caller must handle both.
        /// </summary>
        public void SetOutPutCntrl(bool isoutput)
        {
            if (isoutput)
                _controller.OutputOn();
            else
                _controller.OutputOff();
        }

        /// <summary>
        /// Runs the command on a worker task under _locker, so it waits for any poll in progress to
        /// finish.
        /// </summary>
        public Task SetOutputAsync(bool isOutputOn)
        {
            return Task.Factory.StartNew(() =>
            {
                lock (_locker)
                {
                    var isConnected = _controller.BaseInterface.IsConnect();
                    if (!isConnected)
                        _controller.BaseInterface.VisaOpen();

                    try
                    {
                        if (isOutputOn)
                            _controller.OutputOn();
                        else
                            _controller.OutputOff();
                    }
                    finally
                    {
                        // Only a session opened here is closed here, so a session the monitor loop
                        // is using stays open.
                        if (!isConnected)
                            _controller.BaseInterface.VisaClose();
                    }
                }
            });
        }
        #endregion

        /// <summary>
        /// Maps each questionable-status flag to the short name shown to the user. These names are
        /// the exact strings MonitorImpl matches when a single flag is set.
        /// </summary>
        static readonly Dictionary<PcrControl.StatusQuestionableRegister, string> _questionableRegisterStatuses
            = new Dictionary<PcrControl.StatusQuestionableRegister, string>
            {
            { PcrControl.StatusQuestionableRegister.Ov ,"OVP" },
            { PcrControl.StatusQuestionableRegister.Oc ,"OCP" },
            {PcrControl.StatusQuestionableRegister.Pu ,"UNIT FAIL"},
            { PcrControl.StatusQuestionableRegister.Uv ,"UVP" },
            { PcrControl.StatusQuestionableRegister.Ohp , "OHP" },
            { PcrControl.StatusQuestionableRegister.Ocp2 ,"OCP2"},
            { PcrControl.StatusQuestionableRegister.Op ,"OPP" },
            };
    }
}
