/*
 * Holds an editable copy of one test and drives the power source through PcrControl: it checks the
 * steps, loads the selected ones into the device as a program, runs it and keeps live readings on
 * screen. Test runs its checks on the calling thread, then hands the steps to TestImpl on a worker
 * task. TestImpl writes the waveforms and program steps while holding _accessLock, starts the
 * program and then blocks on _stopEvent. A 500 ms timer takes the same lock: while measuring it
 * fetches readings and pushes them to the StepList, and while a program is executing it polls the
 * run state and sets _stopEvent when the run ends or fails. TestFinished then reports any
 * status-register flag or exception through the caller's callback. SetStepList must be called
 * before any run or measurement, because Test, TestImpl and the timer all use _stepList.
 */
using Common;
using PCR;
using SD012_PCR_LE.Properties;
using SD012_PCR_LE.Resources;
using FileIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace SD012_PCR_LE.BindingModel
{
    using Resources = SD012_PCR_LE.Properties.Resources;

    /// <summary>
    /// Binding model for the step list form. It keeps the original test untouched and works on a
    /// clone. It raises change notices for the run, measuring and acceptability states, and it owns
    /// the polling timer, which it disposes in Dispose.
    /// </summary>
    public class StepListFormBindingModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Serializes device traffic between TestImpl on its worker task and TimerElapsed on timer
        /// threads. The timer only tries the lock, so a tick is skipped while a program is being
        /// loaded.
        /// </summary>
        private readonly object _accessLock = new object();
        public readonly PcrControl _controller;
        private readonly StandardType _standard;
        private readonly RevisionType _revision;
        private readonly Category1Type _category1;
        private readonly Category2Type _category2;
        private readonly TestType _originalTest;
        private TestType _currentTest;
        /// <summary>
        /// One binding wrapper per step of _currentTest, in the same order. IsAcceptable and
        /// IsDirty are computed from these.
        /// </summary>
        private StepDataBindingModel[] _currentSteps;
        private bool _isRunning = false;
        private bool _isMeasuring = false;
        private bool _isRestart = false;
        private static int _objectIdCreator = 0;
        /// <summary>
        /// Each instance gets a distinct, increasing number from the shared static counter,
        /// incremented atomically.
        /// </summary>
        private readonly int _objectId;
        /// <summary>
        /// Reentry guard for TimerElapsed: 0 when idle, 1 while a tick is working. It is set by
        /// compare-exchange and cleared in the tick's finally block or when the lock is busy.
        /// </summary>
        private int _timerEventRunning = 0;
        private System.Timers.Timer _timer;
        private StepList _stepList;
        /// <summary>
        /// Holds the flag names found by CheckQuestionableRegister, joined with " / ", or an empty
        /// string when none are set. Test clears it before a run and TestFinished reads it
        /// afterwards.
        /// </summary>
        private string _ErrorInfo;
        /// <summary>
        /// Characters removed when splitting the PROG:EXEC? reply into fields. Empty entries are
        /// dropped, so runs of separators count as one.
        /// </summary>
        private readonly static char[] StatusSplitCharacters
            = new[] { '"', ',', ' ', '\n', '\r', '\t' };
        public bool _isruncntl = false;
        /// <summary>
        /// Set after the first connection error has been shown, so later failures use the silent
        /// form. Starting a measurement or a test clears it.
        /// </summary>
        private bool _iscnncterr = false;

        /// <summary>
        /// Display strings for the live readings. "---" means no value yet. StartMeasure and
        /// StartMeasureWithoutChecks reset them to "---", and TimerElapsed overwrites them only
        /// with values that parse.
        /// </summary>
        private string _voltageU = "---";
        private string _voltageV = "---";
        private string _voltageW = "---";
        private string _frequency = "---";
        private string _currentU = "---";
        private string _currentV = "---";
        private string _currentW = "---";
        private string _powerU = "---";
        private string _powerV = "---";
        private string _powerW = "---";
        private string _powerTotal = "---";
        public string OutputMode = "--";

        /// <summary>
        /// When true, Test returns at once, and TestImpl and the timer skip the device checks.
        /// GetAcVoltageFreqSim then supplies generated readings.
        /// </summary>
        public bool _isSimulated = false;
        /// <summary>
        /// Set by StopTest and cleared at the start of Test. While set, the timer does not send -1
        /// to SetTestCell when the run state leaves running.
        /// </summary>
        public bool _isHndStop = false;
        /// <summary>
        /// Settings used by GetAcVoltageFreqSim. TestImpl copies them from the first step of the
        /// test, whether or not that step is selected.
        /// </summary>
        public decimal _stimeSm = 0.3M;
        public decimal _dUvoltSm = 110.0M;
        public decimal _dVvoltSm = 110.0M;
        public decimal _dWvoltSm = 110.0M;
        public decimal _ddcvoltSm = 100.0M;
        public decimal _dfreqSm = 60.00M;
        /// <summary>
        /// Created signalled. TestImpl resets it once the program is running, then waits on it. The
        /// timer sets it when the run ends, a reply is missing or malformed, or an error is raised.
        /// StopTest sets it directly in simulation.
        /// </summary>
        private ManualResetEvent _stopEvent = new ManualResetEvent(true);
        private MainForm _main;
        private CultureInfo _culture;
        public bool IsEdit = false;
        /// <summary>
        /// Maps each questionable-register bit to the name TestFinished switches on. A status value
        /// can match several entries at once.
        /// </summary>
        private readonly static Dictionary<PcrControl.StatusQuestionableRegister, string> _questionableRegisterStatuses =
                     new Dictionary<PcrControl.StatusQuestionableRegister, string>()
                     {
                         { PcrControl.StatusQuestionableRegister.Ov, "OVP" },
                         { PcrControl.StatusQuestionableRegister.Oc, "OCP" },
                         { PcrControl.StatusQuestionableRegister.Pu, "UNIT FAIL" },
                         { PcrControl.StatusQuestionableRegister.Uv, "UVP" },
                         { PcrControl.StatusQuestionableRegister.Ohp, "OHP" },
                         { PcrControl.StatusQuestionableRegister.Ocp2, "OCP2" },
                         { PcrControl.StatusQuestionableRegister.Op, "OPP" }
                     };
        /// <summary>
        /// True from the moment the device program is started until _stopEvent is released. While
        /// it is true, TimerElapsed polls PROG:EXEC?, and StartMeasure skips its device checks.
        /// </summary>
        public bool _executing = false;

        /// <summary>
        /// Stores the context objects and clones the target test so that edits never touch the
        /// original. It wraps each cloned step and starts the 500 ms timer. The timer ticks from
        /// this point on, but does no device work until IsMeasuring or _executing is set.
        /// </summary>
        public StepListFormBindingModel(MainForm main, PcrControl controller, StandardType standard, RevisionType revision, Category1Type category1, Category2Type category2, TestType targetTest,
                               bool isSim)
        {
            this._main = main;
            this._controller = controller;
            this._objectId = Interlocked.Increment(ref _objectIdCreator);

            this._standard = standard;
            this._revision = revision;
            this._category1 = category1;
            this._category2 = category2;
            this._originalTest = targetTest;
            // All editing and running use the clone. OriginalTest still returns the test as it was
            // passed in.
            this._currentTest = this._originalTest.Clone();
            this._currentTest.IsUser = true;

            //生テストデータを複製して設定用クラスに適用

            this._isSimulated = isSim;

            // Wraps the clone's steps, not the original's, so IsDirty reflects edits made on this
            // screen.
            this._currentSteps = _currentTest.StepData.Select(data => new StepDataBindingModel(data)).ToArray();

            foreach (var current in this._currentSteps)
            {
                // Any step's IsValid change re-raises IsAcceptable, so bound controls re-evaluate
                // whether a run is allowed.
                current.PropertyChanged += CurrentStepsPropertyChanged;
            }

            // AutoReset with a 500 ms interval makes TimerElapsed fire on a pool thread every half
            // second. Ticks can overlap, which is why _timerEventRunning exists.
            _timer = new System.Timers.Timer();
            _timer.AutoReset = true;
            _timer.Interval = TimeSpan.FromMilliseconds(500).TotalMilliseconds;
            _timer.Elapsed += TimerElapsed;
            _timer.Disposed += TimerDisposed;
            _timer.Enabled = true;

            this._culture = Thread.CurrentThread.CurrentCulture;

            // Reads the main form's label text directly, so the constructor must run on the thread
            // that owns that form.
            this.OutputMode = _main.lblOutputMode.Text;
        }

        /// <summary>
        /// Only a VoltageU change is passed to the base handler. A HasError change instead raises
        /// IsAcceptable and is not passed on itself. Every other property name stops here without
        /// reaching the base.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if(e.PropertyName == nameof(this.VoltageU))
            {
                base.OnPropertyChanged(e);
                return;
            }

            if (e.PropertyName == nameof(HasError))
            {
                RaisePropertyChanged(nameof(IsAcceptable));
            }
        }

        /// <summary>
        /// Stores the form that receives readings and run-state updates. When it is not null, its
        /// MesureValue gets all eleven reading fields by reference, in the order volts U, V, W,
        /// current U, V, W, power U, V, W, frequency, total.
        /// </summary>
        public void SetStepList(StepList stepList)
        {
            this._stepList = stepList;
            if (_stepList != null)
            {
                _stepList.MesureValue(ref _voltageU, ref _voltageV, ref _voltageW, ref _currentU, ref _currentV, ref _currentW, ref _powerU, ref _powerV, ref _powerW, ref _frequency, ref _powerTotal);
            }
        }

        /// <summary>
        /// Step changes other than IsValid are ignored here.
        /// </summary>
        private void CurrentStepsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(StepDataBindingModel.IsValid))
            {
                RaisePropertyChanged(nameof(IsAcceptable));
            }
        }

        public bool IsThreePhase
        {
            get { return _category2.IsThreePhase; }
        }

        public string CurrentStandardName
        {
            get { return _standard.Name; }
        }

        public string CurrentRevisionName
        {
            get { return _revision.Name; }
        }

        public string CurrentCategory1Name
        {
            get { return _category1.Name; }
        }

        public string CurrentCategory2Name
        {
            get { return _category2.Name; }
        }

        public int CurrentTestNumber
        {
            get { return _currentTest.TestNumber; }
        }

        public string CurrentTestName
        {
            get { return _currentTest.TestName; }
        }

        public TestType CurrentTest
        {
            get { return _currentTest; }
        }

        public TestType OriginalTest
        {
            get { return _originalTest; }
        }

        public StepDataBindingModel[] CurrentSteps
        {
            get { return _currentSteps; }
        }

        public string VoltageU
        {
            get { return _voltageU; }
        }

        public string VoltageV
        {
            get { return _voltageV; }
        }

        public string VoltageW
        {
            get { return _voltageW; }
        }

        public string CurrentU
        {
            get { return _currentU; }
        }

        public string CurrentV
        {
            get { return _currentV; }
        }

        public string CurrentW
        {
            get { return _currentW; }
        }

        public string PowerU
        {
            get { return _powerU; }
        }

        public string PowerV
        {
            get { return _powerV; }
        }

        public string PowerW
        {
            get { return _powerW; }
        }

        public string Frequency
        {
            get { return _frequency; }
        }

        public string TotalPower
        {
            get { return _powerTotal; }
        }

        public bool IsMeasuring
        {
            get { return _isMeasuring; }
            // Setting the same value raises nothing. A real change raises both IsMeasuring and
            // IsNotMeasuring, so bindings to either side stay in step.
            set
            {
                if (_isMeasuring == value) { return; }

                _isMeasuring = value;

                RaisePropertyChanged(nameof(IsMeasuring), nameof(IsNotMeasuring));
            }
        }

        public bool IsNotMeasuring
        {
            get { return !IsMeasuring; }
            // Writing IsNotMeasuring sets the inverse, so binding false here starts the measuring
            // state.
            set { this.IsMeasuring = !value; }
        }

        public bool IsRunning
        {
            get { return _isRunning; }
            set
            {
                if (_isRunning == value) { return; }

                _isRunning = value;

                RaisePropertyChanged(nameof(IsRunning), nameof(IsNotRunning));
            }
        }

        public bool IsNotRunning
        {
            get { return !this.IsRunning; }
        }

        /// <summary>
        /// A run is allowed only while no run is active, the base reports no error, and every
        /// wrapped step is valid. With zero steps, All returns true, so only the first two checks
        /// apply.
        /// </summary>
        public bool IsAcceptable
        {
            get
            {
                if (!IsNotRunning) { return false; }
                if (base.HasError) { return false; }

                return (this._currentSteps.All(s => s.IsValid));
            }
        }

        /// <summary>
        /// Entry point for a run, called on the UI thread. IsSelect must be at least as long as the
        /// test's step list, because both this method and TestImpl index it by step position.
        /// Errors are reported through exceptionCallback. When measuring is off, the controls are
        /// disabled first, and every early return puts them back.
        /// </summary>
        internal void Test(bool[] IsSelect, Action<string> exceptionCallback)
        {
            // In simulation the method ends here, so the device checks that follow are only
            // reached with a real device.
            if (this._isSimulated) { return; }

            this._isHndStop = false;
            if (!this._isSimulated)
            {
                if (this._controller.BaseInterface == null || string.IsNullOrWhiteSpace(this._controller.BaseInterface.CurrentResourceName))
                {
                    exceptionCallback(Resources.RequestToSelectInterface);
                    return;
                }
            }

            // A run already in progress makes a second call do nothing. This check comes after the
            // interface check, so a missing interface is still reported.
            if (this.IsRunning) { return; }

            // While measuring, the device is already open and the controls are already managed, so
            // the open, IDN and wiring checks below are all skipped.
            if (!this.IsMeasuring) {
                this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), false);
            }

            this.IsRunning = true;
            _iscnncterr = false;
            this._ErrorInfo = "";
            string strMode;
            if (!this.IsMeasuring)
            {
                try
                {
                    if (!this._controller.IsConnect())
                    {
                        this._controller.BaseInterface.VisaOpen();
                    }
                }
                catch
                {
                    exceptionCallback(Resources.FailedToOpenResource);
                    this.IsRunning = false;
                    if (!this.IsMeasuring)
                    {
                        this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                    }
                    return;
                }

                // An open resource that fails the IDN check is closed again, and the run is
                // refused with the same message as a failed open.
                if (!this._controller.IsIDN())
                {
                    exceptionCallback(Resources.FailedToOpenResource);
                    this.IsRunning = false;
                    this._controller.BaseInterface.VisaClose();
                    if (!this.IsMeasuring)
                    {
                        this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                    }
                    return;
                }

                strMode = null;
                this._controller.IsMode(ref strMode);
                strMode = strMode.Trim().Replace("\"", "");

                // A wiring value of 2 from the interface refuses the run. The resource is closed
                // before the message is shown.
                int Wirmethod = this._controller.BaseInterface.GetWirMethod();
                if (Wirmethod == 2)
                {
                    this.IsRunning = false;
                    this._controller.BaseInterface.VisaClose();
                    exceptionCallback(Resources.InvalidWiringMethod);
                    if (!this.IsMeasuring)
                    {
                        this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                    }
                    return;
                }
            }

            // Step models are built afresh from _currentTest, so validation sees the current data;
            // _currentSteps keeps the edited ones, which know whether they were changed.
            // Only selected steps with errors block the run.
            var checkedSteps = _currentTest.StepData.Select(data => new StepDataBindingModel(data)).ToArray();
            // A single selected step with an error stops the run silently, with no callback
            // message. Unselected steps are not checked.
            for (int i = 0; i < _currentTest.StepData.Length; i++)
            {
                if (IsSelect[i])
                {
                    var step = checkedSteps[i];
                    if (step.HasError)
                    {
                        this.IsRunning = false;
                        if (!this.IsMeasuring)
                        {
                            this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                        }
                        return;
                    }
                }
            }

            var steps = this._currentTest.StepData;

            // Controls are switched to the running state before the worker starts. The catch below
            // and TestFinished switch them back.
            this._stepList.TestRunGmnControl(true);
            try
            {
                // TestImpl gets the steps, the selection and the callback as one tuple.
                // TestFinished reads the same tuple back from AsyncState. The continuation is
                // scheduled on the synchronization context current here, so it runs on this thread
                // once TestImpl ends.
                Task.Factory.StartNew(this.TestImpl, Tuple.Create(steps, IsSelect, exceptionCallback))
                  .ContinueWith(this.TestFinished, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (Exception ex)
            {
                this.IsRunning = false;
                this._stepList.TestRunGmnControl(false);
                if (!this.IsMeasuring)
                {
                    this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                }

                exceptionCallback("Internal exception" + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Worker-side run. Under _accessLock it clears the interface, checks the wiring, adjusts
        /// the voltage range and the output mode (asking the user when the output is on), uploads
        /// each selected step's waveform, and writes the step program. It then starts the program,
        /// begins measuring and blocks on _stopEvent until the timer or StopTest ends the run.
        /// Failures inside the lock are shown in a message box and do not reach TestFinished as
        /// exceptions.
        /// </summary>
        private void TestImpl(object state)
        {
            // This hidden, topmost form is only the owner for message boxes shown from this worker
            // thread, so they appear above other windows.
            var myForm = new System.Windows.Forms.Form();
            myForm.TopMost = true;

            if (!this._isSimulated)
            {
                if (this._controller.BaseInterface == null || string.IsNullOrWhiteSpace(this._controller.BaseInterface.CurrentResourceName))
                {

                    throw new SystemErrorException(Resources.RequestToSelectInterface);
                }
            }

            var tuple = (Tuple<StepDataType[], bool[], Action<string>>)state;
            var steps = tuple.Item1;
            var IsSelect = tuple.Item2;

            if (steps == null) { throw new SystemErrorException(StepListFormResouces.RequestToSelectStep); }

            // Holding the lock for the whole load makes the timer skip its ticks, so polling
            // cannot interleave with the program writes.
            lock (this._accessLock)
            {
                try
                {
                    string strMode = "";

                    if (!this._isSimulated)
                    {
                        //到達チェック処理

                        string strRenge = null;

                        // The interface and the device error queue are cleared first, so any error
                        // raised later belongs to the commands sent in this run.
                        this._controller.ClearInterface();
                        this._controller.RaiseSystemErrorIfExists("*CLS");

                        //配線方式取得
                        if (!this._isSimulated)
                        {
                            strMode = (this._controller.QuerySystConfWirMeth() ?? "").Trim().Replace("\"", "");
                            this._controller.RaiseSystemErrorIfExists("SYST:CONF:WIR:METH?");

                            // A single-phase test needs "1P2W" and a three-phase test needs
                            // "3P3W". Any other reply, including an empty one, cancels the run.
                            if ((!this.IsThreePhase && strMode != "1P2W") || (this.IsThreePhase && strMode != "3P3W"))
                            {
                                _stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                throw new SystemErrorException(Resources.InvalidWiringMethod);
                            }
                        }

                        Thread.Sleep(200);
                        this._controller.ClearStepData();

                        //レンジ情報を取得
                        this._controller.IsVoltageRange(ref strRenge);
                        // The range reply is parsed with the invariant culture. A null or
                        // non-numeric reply throws here and is reported by the catch below.
                        var dRenge = double.Parse(strRenge, CultureInfo.InvariantCulture);

                        // Above CONST.VOLT_RENGE_L, a test with the Normal range switches the
                        // device to its minimum range. At or below it, a test range of 1 switches
                        // to the maximum range. In both cases the output must be off first, so the
                        // user is asked to turn it off or cancel. The 500 ms sleeps give the
                        // device time after each range change.
                        if (dRenge > CONST.VOLT_RENGE_L)
                        {
                            if (this.CurrentTest.OutputRange == FileIO.OutputRange.Normal)
                            {
                                if (_controller.IsOutputOn)
                                {
                                    var result = MessageBox.Show(Resources.IsOutputforRange, Resources.MessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                    if (result == DialogResult.OK)
                                    {
                                        _controller.OutputOff();
                                    }
                                    else
                                    {
                                        _stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                        throw new SystemErrorException(Resources.TestCancel);
                                    }
                                }

                                this._controller.SetVoltageRangeMin();
                                Thread.Sleep(TimeSpan.FromMilliseconds(500));
                            }
                        }
                        else
                        {
                            if (this.CurrentTest.OutputRange == 1)
                            {
                                if (this._controller.IsOutputOn)
                                {
                                    var result = MessageBox.Show(Resources.IsOutputforRange, Resources.MessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                    if (result == DialogResult.OK)
                                    {
                                        _controller.OutputOff();
                                    }
                                    else
                                    {
                                        _stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                        throw new SystemErrorException(Resources.TestCancel);
                                    }
                                }

                                this._controller.SetVoltageRangeMax();
                                Thread.Sleep(TimeSpan.FromMilliseconds(500));
                            }
                        }

                        string strOutMode = null;
                        this._controller.IsMode(ref strOutMode);
                        strOutMode = strOutMode.Trim().Replace("\"", "");

                        // The device reports the mode without a plus sign, so the test's mode is
                        // compared with its "+" removed: "AC+DC" becomes "ACDC". A mismatch
                        // switches the mode, but only after the output is off or the user
                        // confirms.
                        if (strOutMode != this.CurrentTest.OutputMode.Trim().Replace("+", ""))
                        {
                            if (this._controller.IsOutputOn)
                            {
                                var result = MessageBox.Show(Resources.IsOutputforMode, Resources.MessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                if (result == DialogResult.OK)
                                {
                                    this._controller.OutputOff();
                                }
                                else
                                {
                                    _stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                    throw new SystemErrorException(Resources.TestCancel);
                                }
                            }
                            else
                            {
                                // With the output already off, the confirmation is asked only when
                                // the bOutputMode setting is on. Otherwise the mode is switched
                                // without asking.
                                if (Properties.Settings.Default.bOutputMode)
                                {
                                    var strmsg = Resources.IsOutputforMode2;
                                    strmsg += "\n" + Resources.Msg1 + this.CurrentTest.OutputMode + Resources.Msg2;
                                    var result = MessageBox.Show(myForm, strmsg, Resources.MessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                    if (result != DialogResult.OK)
                                    {
                                        _stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                        throw new SystemErrorException(Resources.TestCancel);
                                    }
                                }
                            }

                            // The new mode is shown on both the main form's status bar and the
                            // step list before the device command is sent.
                            _main.Invoke(new MeasureValue(_main.OutputStatusBarMode), this.CurrentTest.OutputMode);
                            _stepList.Invoke(new SetMesureValue(_stepList.SetOutputMode), this.CurrentTest.OutputMode);

                            // Only "AC+DC" and "DC" get their own commands. Any other mode string
                            // selects AC.
                            if (this.CurrentTest.OutputMode == "AC+DC")
                            {
                                this._controller.SetModeAcDc();
                            }
                            else if (this.CurrentTest.OutputMode == "DC")
                            {
                                this._controller.SetModeDc();
                            }
                            else
                            {
                                this._controller.SetModeAc();
                            }
                        }

                        if (this.CurrentTest.OutputMode == "AC+DC" || this.CurrentTest.OutputMode == "AC")
                        {
                            this._controller.SetBankClr(); //3.0 LEだとmodeから変更あったらClearするがWiringとかでかわってもしない。
                        }

                        if (this.IsThreePhase) //WiringがIDNチェックでおいてるからここでの3ｐ2wはない
                        {
                            // Three-phase runs always set fixed phase angles of 120 and 240 here.
                            // Each step can then override them with its own UV and UW settings.
                            this._controller.SetConfPhasUv(120);
                            this._controller.SetConfPhasUw(240);
                        }
                    }
                    else
                    {
                        if (!this.IsThreePhase)
                        {
                            strMode = "1P2W";
                        }
                        else
                        {
                            strMode = "3P3W";
                        }
                    }

                    //No1 スタート
                    int[] nWave = new int[1024];
                    // Device program index. It counts selected steps only, so if list rows 1 and 3
                    // are selected they become device steps 0 and 1.
                    int nStep = 0;
                    string waveFolder = Properties.Settings.Default.strFolder;
                    string WaveFname = "";
                    var charSpace = new char[] { ',', '\t' };

                    // Steps run in list order, skipping unselected ones. steps must have at least
                    // as many entries as IsSelect.
                    for (int i = 0; i < IsSelect.Length; i++)
                    {
                        if (IsSelect[i])
                        {
                            StepDataType step = steps[i];

                            ///////////////////////////////////////////////
                            //U相
                            ///////////////////////////////////////////////
                            if (strMode == "1P2W")
                            {
                                // An empty file name uploads no waveform for this step. A name of
                                // "SineWave" maps to SineWave.arb, looked up as a relative path.
                                // Any other name is looked up in the folder from the strFolder
                                // setting.
                                if (step.UphaseFileName != "")
                                {
                                    if (step.UphaseFileName == "SineWave")
                                    {
                                        WaveFname = "SineWave.arb";
                                    }
                                    else
                                    {
                                        WaveFname = Path.Combine(waveFolder, step.UphaseFileName);
                                    }

                                    if (!File.Exists(WaveFname))
                                    {
                                        this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                        var strmsg = Resources.NotFoundWaveFile + "\n" + WaveFname;
                                        throw new SystemErrorException(strmsg);
                                    }

                                    // The first line holds a mode and parameters separated by
                                    // commas or tabs. The mode decides what follows: for
                                    // _PEAKCLIP, the second field feeds CreatePeakSine; for
                                    // _HARMONIC, 50 further lines of amplitude and phase feed
                                    // CreateHarm; for _ANY, 1024 lines of one integer sample each
                                    // are copied as they are. Any other mode is rejected.
                                    using (var fs = new StreamReader(WaveFname, Encoding.GetEncoding("shift_jis")))
                                    {
                                        var buf = fs.ReadLine().Split(charSpace);
                                        int mod = int.Parse(buf[0], CultureInfo.InvariantCulture);
                                        if (mod == CONST._PEAKCLIP)
                                        {
                                            double d_cf = double.Parse(buf[1], CultureInfo.InvariantCulture);
                                            this.CreatePeakSine(d_cf, nWave);
                                        }
                                        else if (mod == CONST._HARMONIC)
                                        {
                                            var d_amp = new double[50];
                                            var d_pha = new double[50];
                                            for (int j = 0; j < 50; j++)
                                            {
                                                buf = fs.ReadLine().Split(charSpace);
                                                d_amp[j] = double.Parse(buf[0], CultureInfo.InvariantCulture);
                                                d_pha[j] = double.Parse(buf[1], CultureInfo.InvariantCulture);
                                            }

                                            this.CreateHarm(d_amp, d_pha, nWave);
                                        }
                                        else if (mod == CONST._ANY)
                                        {
                                            for (int j = 0; j < 1024; j++)
                                            {
                                                nWave[j] = int.Parse(fs.ReadLine(), CultureInfo.InvariantCulture);
                                            }
                                        }
                                        else
                                        {
                                            this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                            var strmsg = Resources.FileIvalid + "\n" + WaveFname;
                                            throw new SystemErrorException(strmsg);
                                        }
                                    }

                                    // The single-phase upload uses slot 0. The three-phase loop
                                    // below uses slots 1 to 3 for U, V and W. Each upload goes
                                    // under the step's wave type number.
                                    this._controller.SetWaveEditUserData(0, step.WaveTypeNumber, nWave);
                                }
                            }
                            else if (strMode == "3P3W")
                            {
                                //プログラムで使用するタイプを作成、ユーザー波形を登録
                                WaveFname = "";
                                // U, V and W are handled in turn with the same rules as the
                                // single-phase branch. nWave is reused for each phase, and every
                                // branch overwrites all 1024 entries.
                                for (int uptype = 0; uptype < 3; uptype++)
                                {
                                    if (uptype == 0) { WaveFname = step.UphaseFileName; }
                                    else if (uptype == 1) { WaveFname = step.VphaseFileName; }
                                    else if (uptype == 2) { WaveFname = step.WphaseFileName; }

                                    if (WaveFname != "")
                                    {
                                        if (WaveFname == "SineWave")
                                        {
                                            WaveFname = "SineWave.arb";
                                        }
                                        else
                                        {
                                            WaveFname = Path.Combine(waveFolder, WaveFname);
                                        }

                                        if (!File.Exists(WaveFname))
                                        {
                                            this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                            var strmsg = Resources.NotFoundWaveFile + "\n" + WaveFname;
                                            throw new SystemErrorException(strmsg);
                                        }

                                        using (var fs = new StreamReader(WaveFname, Encoding.GetEncoding("shift_jis")))
                                        {
                                            var buf = fs.ReadLine().Split(charSpace);
                                            int mod = int.Parse(buf[0], CultureInfo.InvariantCulture);
                                            if (mod == CONST._PEAKCLIP)
                                            {
                                                var d_cf = double.Parse(buf[1], CultureInfo.InvariantCulture);
                                                this.CreatePeakSine(d_cf, nWave);
                                            }
                                            else if (mod == CONST._HARMONIC)
                                            {
                                                var d_amp = new double[50];
                                                var d_pha = new double[50];
                                                for (int j = 0; j < 50; j++)
                                                {
                                                    buf = fs.ReadLine().Split(charSpace);
                                                    d_amp[j] = double.Parse(buf[0], CultureInfo.InvariantCulture);
                                                    d_pha[j] = double.Parse(buf[1], CultureInfo.InvariantCulture);
                                                }

                                                this.CreateHarm(d_amp, d_pha, nWave);
                                            }
                                            else if (mod == CONST._ANY)
                                            {
                                                for (int j = 0; j < 1024; j++)
                                                {
                                                    nWave[j] = int.Parse(fs.ReadLine(), CultureInfo.InvariantCulture);
                                                }
                                            }
                                            else
                                            {
                                                this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                                var strmsg = Resources.FileIvalid + "\n" + WaveFname;
                                                throw new SystemErrorException(strmsg);
                                            }
                                        }

                                        this._controller.SetWaveEditUserData(uptype + 1, step.WaveTypeNumber, nWave);
                                    }
                                }
                            }

                            // A U-phase voltage above CONST.MAX_ACVOLT stops the whole load before
                            // this step is written. Steps written before it stay on the device.
                            if (step.AcVoltageU > CONST.MAX_ACVOLT)
                            {
                                this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                throw new SystemErrorException(Resources.VoltMaxMsg);
                            }

                            // The AC voltage passes through the main form's GetTransVoltage with
                            // phase index 0; V and W use 1 and 2 below. Every step is written as
                            // not the last step, because the end is set once after the loop.
                            this._controller.SetProgEdit(nStep,
                                        step.FrequencyRamp,
                                        step.Frequency,
                                        step.AcVoltageRamp,
                                        this._main.GetTransVoltage(step.AcVoltageU,0),
                                        step.DcVoltageRamp,
                                        step.DcVoltage,
                                        step.Time,
                                        step.WaveTypeNumber,
                                        step.StatusOut,
                                        step.TriggerOut,
                                        false, //StepEnd
                                        step.Output);

                            //ジャンプ、ループ情報
                            this._controller.SetProgEditJump(nStep, false, step.Jump, step.Loop);

                            if (this.IsThreePhase)
                            {
                                //電圧設定
                                if (step.AcVoltageV > CONST.MAX_ACVOLT || step.AcVoltageW > CONST.MAX_ACVOLT)
                                {
                                    this._stepList.Invoke(new DelTestStart(this._stepList.TestControl), true);
                                    throw new SystemErrorException(Resources.VoltMaxMsg);
                                }
                                this._controller.SetProgEditVolt(nStep, this._main.GetTransVoltage(step.AcVoltageU,0), this._main.GetTransVoltage(step.AcVoltageV,1), this._main.GetTransVoltage(step.AcVoltageW,2));

                                //V,Wの位相角設定
                                if (step.UVphase != -1)
                                {
                                    // A phase of -1 means no fixed angle, so the step uses the
                                    // off-phase command instead of an angle.
                                    this._controller.SetProgEditUvPhase(nStep, step.UVphase);
                                }
                                else
                                {
                                    this._controller.SetProgEditUvOffPhase(nStep);
                                }

                                if (step.UWphase != -1)
                                {
                                    this._controller.SetProgEditUwPhase(nStep, step.UWphase);
                                }
                                else
                                {
                                    this._controller.SetProgEditUwOffPhase(nStep);
                                }

                                // Per-phase DC levels are written only in AC+DC mode. In other
                                // modes, only the DC value inside SetProgEdit is sent.
                                if (this.CurrentTest.OutputMode == "AC+DC")
                                {
                                    //U,V,W相のDC出力
                                    this._controller.SetProgEditDCVolt(nStep, step.DcVoltage, step.DcVoltageV, step.DcVoltageW);
                                }
                            }

                            nStep++;
                        }
                    }

                    //ステップの先頭と終了をせってい
                    this._controller.SetProgStepStar(0);
                    // The program runs once from device step 0 to the last one written. With no
                    // step selected, the end index sent is -1.
                    this._controller.SetProgStepEnd(nStep - 1);
                    this._controller.SetProgLoop(1);

                    this._controller.RaiseSystemErrorIfExists();

                    // In simulation no program is sent. The first step's settings feed the
                    // generated readings instead.
                    if (this._isSimulated)
                    {
                        //メズラセを続けるため
                        var step = steps[0];
                        this._stimeSm = step.Time;
                        this._dUvoltSm = step.AcVoltageU;
                        this._dVvoltSm = step.AcVoltageV;
                        this._dWvoltSm = step.AcVoltageW;
                        this._dfreqSm = step.Frequency;
                        this._ddcvoltSm = step.DcVoltage;
                    }
                    else
                    {
                        // The run command is retried every 50 ms. On each of the first three
                        // tries, a "+0," reply (no error) ends the loop. On the fourth try, a
                        // queued error throws, and the catch below reports it; else the loop ends.
                        for (int i = 0; ; i++)
                        {
                            Thread.Sleep(TimeSpan.FromMilliseconds(50));
                            this._controller.StepProgRun();
                            this._stepList.Invoke(new DelTestStart(this._stepList.TestStopGmnControl), true);

                            if (i < 3)
                            {
                                String strErr = this._controller.GetSystemError();
                                if (strErr != null && strErr.StartsWith("+0,"))
                                {
                                    break;
                                }
                            }
                            else
                            {
                                this._controller.RaiseSystemErrorIfExists("PROG:STAT:RUN");
                                break;
                            }
                        }
                    }

                    // Both are set inside the lock, so the first timer tick that gets the lock
                    // already sees a running program and a reset event.
                    this._executing = true;
                    _stopEvent.Reset();
                }
                catch (Exception ex)
                {
                    // On any load failure, the measuring controls are restored and the message is
                    // shown from this thread. Returning here means _executing stays false and
                    // measuring is not started.
                    _stepList.Invoke(new DelTestStart(_stepList.MesureGmnControl), false);
                    MessageBox.Show(myForm, ex.Message, Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // If the user was not already measuring, measuring starts without StartMeasure's
            // checks, because the program just loaded has already set the wiring and mode.
            if (!this.IsMeasuring)
            {
                this.StartMeasureWithoutChecks();
            }

            // Blocks this worker until the timer sees the run end or fail, or until StopTest
            // signals it in simulation.
            _stopEvent.WaitOne();
            this._executing = false;
            // After the run, the connection is restored if needed and any queued device error is
            // raised once. It is skipped if a connection error has already been shown.
            this._isruncntl = true;

            lock (this._accessLock)
            {
                try
                {
                    if (!this._controller.BaseInterface.IsConnect())
                    {
                        this._controller.Connect();
                    }
                    if (!_iscnncterr)
                    {
                        _iscnncterr = true;
                        this._controller.RaiseSystemErrorIfExists();
                    }
                }
                catch (Exception ex)
                {
                    // A failure here also ends measuring, so the timer stops fetching from a
                    // device that did not respond.
                    if (this.IsMeasuring)
                    {
                        this.EndMeasure();
                    }
                    _stepList.Invoke(new DelTestStart(_stepList.MesureGmnControl), false);
                    MessageBox.Show(ex.Message, Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds one sine period in 1024 samples with amplitude 100/dCf, clips it to ±1, then
        /// scales it by the peak found before clipping to integers up to ±8191. Example: dCf 100
        /// gives a peak of 1 and samples reaching 8191. dCf 50 gives a peak of 2, clipped to 1, so
        /// the output tops out at (int)(0.5 × 8191) = 4095.
        /// </summary>
        private void CreatePeakSine(double dCf, int[] nWave)
        {
            var time = 0.0d;
            var dPtime = 3.1415926535;
            dPtime *= 2;
            var dWave = new double[1024];

            double dAmax = 0;
            for (int i = 0; i < 1024; i++)
            {
                time = dPtime * i / 1024;
                dWave[i] = (Math.Sin(time) * (100 / dCf));
                // The peak is taken before clipping, so clipping lowers the final output level
                // instead of being rescaled back to full scale.
                dAmax = Math.Max(Math.Abs(dWave[i]), dAmax);

                if (dWave[i] > 1) { dWave[i] = 1; }
                if (dWave[i] < -1) { dWave[i] = -1; }
            }

            for (int i = 0; i < 1024; i++)
            {
                nWave[i] = (int)((dWave[i] / dAmax) * 8191);
            }
        }

        /// <summary>
        /// Sums harmonic orders 1 to 50 over 1024 samples. Each harmonic is normalized to its own
        /// peak and weighted by dAmp/100. The sum is then scaled so that its largest magnitude
        /// becomes ±8191. The nHarmFlag setting picks between two ways of applying the phase shift.
        /// </summary>
        private void CreateHarm(double[] dAmp, double[] dPha, int[] nWave)
        {
            var time = 0.0d;
            var dPtime = 3.1415926535;
            dPtime *= 2;
            var dWave = new double[1024];
            var dHWave = new double[1024];
            var dAMax = new double[50];
            var nHarm = new int[50];
            double time_r = 0;
            double dAwa = 0;

            for (int i = 0; i < 1024; i++) { dHWave[i] = 0; }
            for (int i = 0; i < 50; i++)
            {
                dAMax[i] = 0.0;
                nHarm[i] = i + 1;
            }

            // When nHarmFlag is 1, the phase is applied as a sample offset of dPha × 1024/360
            // before the harmonic order is multiplied in. A 90-degree phase moves the sample
            // position by 256 of the 1024.
            if (Properties.Settings.Default.nHarmFlag == 1)
            {
                for (int j = 0; j < 50; j++)
                {
                    for (int i = 0; i < 1024; i++)
                    {
                        time_r = (i + (dPha[j] * (1024.0 / 360.0))) / 1024;

                        if (time_r > 359.9)
                        {
                            time_r = time_r - 360.0;
                        }

                        time = nHarm[j] * dPtime * time_r;
                        dWave[i] = Math.Sin(time);
                        dAMax[j] = Math.Max(Math.Abs(dWave[i]), dAMax[j]);
                    }

                    for (int i = 0; i < 1024; i++)
                    {
                        var dBuff = (dWave[i] / dAMax[j]) * (dAmp[j] / 100);
                        dHWave[i] = dHWave[i] + dBuff;
                    }
                }
            }
            else
            {
                for (int j = 0; j < 50; j++)
                {
                    for (int i = 0; i < 1024; i++)
                    {
                        // This branch adds the phase after multiplying by the order. For example,
                        // order 3 with 90 degrees gives sin(3·2π·i/1024 + π/2).
                        time = (nHarm[j] * dPtime * i) / 1024 + ((dPha[j] / 360) * dPtime);
                        dWave[i] = Math.Sin(time);
                        dAMax[j] = Math.Max(Math.Abs(dWave[i]), dAMax[j]);
                    }

                    for (int i = 0; i < 1024; i++)
                    {
                        // Weighting example: amplitudes of 100 for order 1 and 20 for order 3 add
                        // a full sine and a fifth-size third harmonic, and the final loop rescales
                        // their sum to full scale.
                        var dBuff = (dWave[i] / dAMax[j]) * (dAmp[j] / 100);
                        dHWave[i] = dHWave[i] + dBuff;
                    }
                }
            }

            for (int i = 0; i < 1024; i++)
            {
                dAwa = Math.Max(Math.Abs(dHWave[i]), dAwa);
            }

            // When every amplitude is zero, the sum is flat. Zeros are written instead of dividing
            // by a zero peak.
            if (dAwa != 0)
            {
                for (int i = 0; i < 1024; i++)
                {
                    nWave[i] = (int)((dHWave[i] / dAwa) * 8191);
                }
            }
            //高調波Amax=0の場合出力されない問題対応
            else
            {
                for (int i = 0; i < 1024; i++)
                {
                    nWave[i] = 0;
                }
            }
        }

        /// <summary>
        /// Runs on the synchronization context captured in Test. It clears the running state and
        /// restores the controls, then reports at most one message. A single flag name in
        /// _ErrorInfo maps to its resource message and also ends measuring. Otherwise an exception
        /// from TestImpl is reported.
        /// </summary>
        private void TestFinished(Task previous)
        {
            var tuple = (Tuple<StepDataType[], bool[], Action<string>>)previous.AsyncState;
            var callback = tuple.Item3;

            this.IsRunning = false;
            this._stepList.TestRunGmnControl(false);

            // Several flags are joined with " / ", so a joined text matches no case and falls
            // through to the exception check below.
            if (this._ErrorInfo != "")
            {
                if (this.IsMeasuring)
                {
                    this.EndMeasure();
                }

                switch (this._ErrorInfo)
                {
                    case "OVP":
                        callback(Resources.ErrorOVP);
                        return;
                    case "OCP":
                        callback(Resources.ErrorOCP);
                        return;
                    case "UVP":
                        callback(Resources.ErrorUVP);
                        return;
                    case "OHP":
                        callback(Resources.ErrorOHP);
                        return;
                    case "OCP2":
                        callback(Resources.ErrorOCP2);
                        return;
                    case "OPP":
                        callback(Resources.ErrorOPP);
                        return;
                    case "UNIT FAIL":
                        callback(Resources.ErrorPU);
                        return;
                }
            }

            // TestImpl handles its own errors inside the lock, so an exception only reaches this
            // point from the checks before the lock: no interface, null steps, or the state cast.
            if (callback != null && previous.Exception != null)
            {
                callback(ExceptionEx.GetErrorString(previous.Exception));
            }
        }

        /// <summary>
        /// True only when an interface exists and names a resource. This does not contact the
        /// device.
        /// </summary>
        internal bool CheckConnect()
        {
            if (this._controller.BaseInterface == null || string.IsNullOrWhiteSpace(this._controller.BaseInterface.CurrentResourceName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike NonConnectIdn, this does not open the resource. An unopened connection returns
        /// false.
        /// </summary>
        internal bool CheckIdn()
        {
            if (!this._controller.IsConnect())
            {
                return false;
            }
            if (!this._controller.IsIDN())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the resource if needed, then returns the IDN result. A failed open is not caught
        /// here, so it reaches the caller.
        /// </summary>
        internal bool NonConnectIdn()
        {

            if (!this._controller.IsConnect())
            {
                this._controller.BaseInterface.VisaOpen();
            }

            if (!this._controller.IsIDN())
            {
                return false;
            }

            return true;
        }

        internal void ConnectClose()
        {
            this._controller.BaseInterface.VisaClose();
        }

        /// <summary>
        /// Starts live readings after checks. It returns 1 on start; -1 when the device wiring does
        /// not match the test, with the resource closed; and 0 when a start is already pending or
        /// the user declines the mode change. While a program is executing, or in simulation, the
        /// device checks are skipped.
        /// </summary>
        internal int StartMeasure()
        {
            // _isRestart stays true until the first measuring timer tick clears it, so repeated
            // calls before that tick return 0.
            if (this._isRestart) { return 0; }

            this._isRestart = true;
            _iscnncterr = false;

            if (!this._isSimulated && !this._executing)
            {
                if (!this._controller.IsConnect())
                {
                    this._controller.BaseInterface.VisaOpen();
                }

                //OutputModeチェック

                String strMode = (this._controller.QuerySystConfWirMethNoError() ?? "").Trim().Replace("\"", "");
                // Uses the no-error form of the wiring query, so a mismatch returns -1 quietly
                // instead of raising a device error.
                if ((!this.IsThreePhase && strMode != "1P2W") || (this.IsThreePhase && strMode != "3P3W"))
                {
                    this._controller.BaseInterface.VisaClose();
                    this._isRestart = false;
                    return -1;
                }

                strMode = null;
                this._controller.IsMode(ref strMode);
                strMode = strMode.Trim().Replace("\"", "");

                if (strMode != this.CurrentTest.OutputMode.Trim().Replace("+", ""))
                {
                    if (this._controller.IsOutputOn)
                    {
                        var strmsg = Resources.IsOutputforMode2;
                        strmsg += "\n" + Resources.Msg1 + this.CurrentTest.OutputMode + Resources.Msg2;
                        var result = MessageBox.Show(strmsg, Resources.MessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (result == DialogResult.OK)
                        {
                            this._controller.OutputOff();
                        }
                        else
                        {
                            this._controller.BaseInterface.VisaClose();
                            this._isRestart = false;
                            return 0;
                        }
                    }
                    else
                    {
                        if (Properties.Settings.Default.bOutputMode)
                        {
                            var result = MessageBox.Show(Resources.IsOutputforMode2, Resources.MessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                            if (result != DialogResult.OK)
                            {
                                this._controller.BaseInterface.VisaClose();
                                this._isRestart = false;
                                return 0;
                            }
                        }
                    }
                    _main.Invoke(new MeasureValue(_main.OutputStatusBarMode), this.CurrentTest.OutputMode);
                    _stepList.Invoke(new SetMesureValue(_stepList.SetOutputMode), this.CurrentTest.OutputMode);
                }

                // The mode command is sent only while the output is off. If the user kept the
                // output on and confirmed, the mode is left as it is.
                if (!this._controller.IsOutputOn)
                {
                    if (this.CurrentTest.OutputMode == "AC+DC")
                    {
                        this._controller.SetModeAcDc();
                    }
                    else if (this.CurrentTest.OutputMode == "DC")
                    {
                        this._controller.SetModeDc();
                    }
                    else
                    {
                        this._controller.SetModeAc();
                    }
                }
            }

            // The fetch state is entered before IsMeasuring is set, so the timer never fetches
            // readings before the device is ready.
            this._controller.EnterFetchStatus();

            //表示を初期化
            this._voltageU = this._voltageV = this._voltageW = this._frequency = this._powerTotal = "---";
            this._currentU = this._currentV = this._currentW = "---";
            this._powerU = this._powerV = this._powerW = "---";

            Thread.Sleep(400);   //MeasueErrorが表示されてしまうためディレイを挿入
            this.IsMeasuring = true;

            return 1;
        }


        /// <summary>
        /// Variant used by TestImpl once the program is already loaded. It has no pending guard, no
        /// wiring or mode checks and no start delay, and it always returns 1.
        /// </summary>
        internal int StartMeasureWithoutChecks()
        {
            this._isRestart = true;
            _iscnncterr = false;

            this._controller.EnterFetchStatus();

            //表示を初期化
            this._voltageU = this._voltageV = this._voltageW = this._frequency = this._powerTotal = "---";
            this._currentU = this._currentV = this._currentW = "---";
            this._powerU = this._powerV = this._powerW = "---";

            this.IsMeasuring = true;

            return 1;
        }

        /// <summary>
        /// IsMeasuring is cleared first so the timer stops fetching before the device leaves the
        /// fetch state. The 400 ms pause comes before the measuring controls are restored on the UI
        /// thread.
        /// </summary>
        internal void EndMeasure()
        {
            this.IsMeasuring = false;
            this._controller.ExitFetchStatus();
            Thread.Sleep(400);

            this._stepList.Invoke(new DelTestStart(this._stepList.MesureGmnControl), false);
        }

        /// <summary>
        /// With a real device, only the stop command is sent; the timer later sees the state leave
        /// running and releases TestImpl. In simulation no poll runs, so the event is set here
        /// directly.
        /// </summary>
        internal void StopTest()
        {
            this._isHndStop = true;
            if (!this._isSimulated)
            {
                this._controller.StepProgStop();
            }
            else
            {
                this._stopEvent.Set();
            }
        }

        /// <summary>
        /// Runs every 500 ms on a pool thread. While measuring, it fetches and publishes readings.
        /// While a real program is executing, it reads the run state, tracks the current step and
        /// releases TestImpl when the run stops or a reply fails. Every early return passes through
        /// the finally block, which frees the guard and the lock.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Without a selected resource the tick does nothing, even before the guard is taken.
            if (!this._isSimulated)
            {
                if (this._controller.BaseInterface == null || string.IsNullOrWhiteSpace(this._controller.BaseInterface.CurrentResourceName))
                {
                    return;
                }
            }

            //多重チェック
            if (Interlocked.CompareExchange(ref this._timerEventRunning, 1, 0) == 1)
            {
                // Another tick is still working, so this one is dropped instead of queued.
                return;
            }

            //Lock
            if (!Monitor.TryEnter(this._accessLock))
            {
                // The lock is held by TestImpl while it loads a program. The guard is released so
                // the next tick can try again.
                this._timerEventRunning = 0;
                return;
            }

            try
            {

                // The first measuring tick also refreshes the measuring display and clears
                // _isRestart, which re-enables StartMeasure.
                if (this.IsMeasuring)
                {
                    _stepList.Invoke(new MesureStart(_stepList.StartMesure), "");
                    this._isRestart = false;

                    //通信状態を確認
                    if (!this._controller.BaseInterface.IsConnect())
                    {
                        this._controller.Connect();
                    }

                    //MEASURE?確認を確認
                    int nRt = this._controller.GetFetchStatus();
                    // A fetch status of -1 is a communication failure. The first failure shows
                    // ConnectionError; every repeat shows ConnectionErrorSilent until _iscnncterr is
                    // cleared by starting a measurement.
                    if (nRt == -1)
                    {
                        if (!_iscnncterr)
                        {
                            _iscnncterr = true;
                            _stepList.Invoke(new SetMesureError(_stepList.ConnectionError), "");
                        }
                        else
                        {
                            _stepList.Invoke(new SetMesureError(_stepList.ConnectionErrorSilent), "");
                        }
                        return;
                    }

                    // Readings are read only when the fetch status is 1. Any other value except -1
                    // skips the readings but still runs the check sequence.
                    if (nRt == 1)
                    {
                        var dMeasureVol = new string[ 4];
                        var dMeasurecurr = new string[ 3];
                        var dMeasurePower = new string[ 4];
                        // The mode string and "1P" or "3P" tell the reader which slots to fill.
                        // Slots it leaves null or sets to "---" keep their previous text.
                        string strMode = this._currentTest.OutputMode; 
                        string strwiring = this.IsThreePhase ? "3P" : "1P";

                        //計測値を取得
                        if (!_isSimulated)
                        {
                            nRt = this._controller.GetAcVoltageFreq(ref dMeasureVol, strMode, strwiring, ref dMeasurecurr,ref dMeasurePower);                            
                        }
                        else
                        {
                             nRt = this.GetAcVoltageFreqSim(ref dMeasureVol, strMode, strwiring, ref dMeasurecurr, ref dMeasurePower);
                        }
                        if (nRt == -1)
                        {
                            if (!_iscnncterr)
                            {
                                _iscnncterr = true;
                                _stepList.Invoke(new SetMesureError(_stepList.ConnectionError), "");
                            }
                            else
                            {
                                _stepList.Invoke(new SetMesureError(_stepList.ConnectionErrorSilent), "");
                            }
                            return;
                        }
                        double val;
                        // Each slot is parsed with the invariant culture, allowing exponents.
                        // Voltages, currents and powers are shown with three decimals and
                        // frequency with two, so "1.1E+2" becomes "110.000".
                        if (dMeasureVol[0] != null && dMeasureVol[0] != "---" && double.TryParse(dMeasureVol[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        {
                            this._voltageU = val.ToString("f3");
                        }
                        if (dMeasureVol[1] != null && dMeasureVol[1] != "---" && double.TryParse(dMeasureVol[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                             this._voltageV = val.ToString("f3");
                        }
                        if (dMeasureVol[2] != null && dMeasureVol[2] != "---" && double.TryParse(dMeasureVol[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                             this._voltageW = val.ToString("f3");
                        }
                        if (dMeasureVol[3] != null && dMeasureVol[3] != "---" && double.TryParse(dMeasureVol[3], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                            this._frequency = val.ToString("f2");
                        }
                        if (dMeasurecurr[0] != null && dMeasurecurr[0] != "---" && double.TryParse(dMeasurecurr[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                            this._currentU = val.ToString("f3");
                        }
                        if (dMeasurecurr[1] != null && dMeasurecurr[1] != "---" && double.TryParse(dMeasurecurr[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                            this._currentV = val.ToString("f3");
                        }
                        if (dMeasurecurr[2] != null && dMeasurecurr[2] != "---" && double.TryParse(dMeasurecurr[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                            this._currentW = val.ToString("f3");
                        }
                        if (dMeasurePower[0] != null && dMeasurePower[0] != "---" && double.TryParse(dMeasurePower[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                            this._powerU = val.ToString("f3");
                        }
                        if (dMeasurePower[1] != null && dMeasurePower[1] != "---" && double.TryParse(dMeasurePower[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                            this._powerV = val.ToString("f3");
                        }
                        if (dMeasurePower[2] != null && dMeasurePower[2] != "---" && double.TryParse(dMeasurePower[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                            this._powerW = val.ToString("f3");
                        }
                        if (dMeasurePower[3] != null && dMeasurePower[3] != "---" && double.TryParse(dMeasurePower[3], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out val))
                        { 
                            this._powerTotal = val.ToString("f3");
                        }

                        // All eleven values and the output state are pushed on every successful
                        // fetch, including values left unchanged from earlier ticks.
                        _stepList.Invoke(new SetMesureValue(_stepList.SetVoltU), _voltageU);
                        _stepList.Invoke(new SetMesureValue(_stepList.SetVoltV), _voltageV);
                        _stepList.Invoke(new SetMesureValue(_stepList.SetVoltW), _voltageW); 
                        _stepList.Invoke(new SetMesureValue(_stepList.SetCurrU), _currentU);
                        _stepList.Invoke(new SetMesureValue(_stepList.SetCurrV), _currentV);
                        _stepList.Invoke(new SetMesureValue(_stepList.SetCurrW), _currentW);
                        _stepList.Invoke(new SetMesureValue(_stepList.SetPowerU), _powerU);
                        _stepList.Invoke(new SetMesureValue(_stepList.SetPowerV), _powerV);
                        _stepList.Invoke(new SetMesureValue(_stepList.SetPowerW), _powerW);
                        _stepList.Invoke(new SetMesureValue(_stepList.SetFreq), _frequency);
                        _stepList.Invoke(new SetMesureValue(_stepList.SetTolPw), _powerTotal); 
                        _stepList.Invoke(new SetOutputState(_stepList.ChangeOutputStatus), this._controller.IsOutputOn);
                    }

                    //確認シーケンスの実行
                    this._controller.CallInitSeq3();
                }



                // Polling runs only for a real device. In simulation, only StopTest ends the wait
                // in TestImpl.
                if (this._executing && !this._isSimulated)
                {
                    //プログラムの実行状態を確認する
                    string proConfState = this._controller.QueryProgExec();
                    // A missing reply releases TestImpl. The connection error is shown only if one
                    // has not already been shown.
                    if (proConfState == null)
                    {
                        _stopEvent.Set();
                        if (!_iscnncterr)
                        {
                            _stopEvent.Set();
                            _stepList.Invoke(new SetMesureError(_stepList.ConnectionError), "");
                        }
                    }

                    //確認シーケンス追加
                    try
                    {
                        // A reply of -1 from the error check counts as a lost connection and ends
                        // the wait. A raised device error instead stops the program, turns the
                        // output off and shows the error.
                        int nRt = this._controller.RaiseSystemErrorIfExists2("PROG:EXEC?");
                        if (nRt == -1)
                        {
                            _stopEvent.Set();
                            if (!_iscnncterr)
                            {
                                _iscnncterr = true;
                                _stepList.Invoke(new SetMesureError(_stepList.ConnectionError), "");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this._controller.StepProgStop();
                        this._controller.OutputOff();
                        _stopEvent.Set(); //安全に終了
                        _stepList.Invoke(new SetMesureError(_stepList.ExecError), ex.Message);
                    }

                    // The PROG:EXEC? reply is expected to give four fields once quotes, commas and
                    // whitespace are removed. The first field is the run state and the fourth is
                    // the step now running. A missing (handled above) or short reply ends the wait.
                    var rowStatuses = (proConfState ?? "").Split(StatusSplitCharacters, StringSplitOptions.RemoveEmptyEntries);
                    if (proConfState != null && rowStatuses.Length != 4)
                    {
                        this._controller.StepProgStop();
                        this._controller.OutputOff();
                        _stopEvent.Set(); //安全に終了

                        var message = "PROG:EXEC? Invalid Status " + proConfState;
                        _stepList.Invoke(new SetMesureError(_stepList.ExecError), message);
                    }

                    // Refreshes _ErrorInfo on every poll, so TestFinished sees the flags from the
                    // last poll before the wait ended.
                    this.CheckQuestionableRegister();

                    // The wait ends when the reply is not four fields or its first field is not
                    // the running status. Otherwise the fourth field is the device step number,
                    // which counts selected steps only, and is sent to SetTestCell.
                    if (rowStatuses.Length != 4 || rowStatuses[0].Trim() != Resources.RunStatus) //トリムで防止
                    {
                        _stopEvent.Set();

                        if (!this._isHndStop)
                        {
                            _stepList.Invoke(new SetTestCell(_stepList.SetTestCell), -1);
                        }
                    }
                    else
                    {
                        // int.Parse uses the current culture and throws on a non-numeric field;
                        // the finally block still releases the lock.
                        int rtStep = int.Parse(rowStatuses[3].Trim());
                        _stepList.Invoke(new SetTestCell(_stepList.SetTestCell), rtStep);
                    }
                }
            }
            finally
            {
                //ロック解除
                this._timerEventRunning = 0;
                Monitor.Exit(this._accessLock);
            }
        }

        /// <summary>
        /// Fills the same slots as the device reader, using the simulation settings plus up to 0.01
        /// of random offset. The current is 0.12 plus noise, and each power is voltage × current.
        /// Example: 110 V on one phase gives about "110.00x" V, "0.12x" A and roughly 13.2 W. It
        /// always returns 1.
        /// </summary>
        public int GetAcVoltageFreqSim(ref string[] data, string Mode, string wiring, ref string[] curr,ref string[] power)
        {
            //   data[4] = {
            //Voltage1,Voltage2,Voltage3,Freq
            //   }
            string strV1 = null, strV2 = null, strV3 = null, strFreq = null, strAmp1 = null, strAmp2 = null, strAmp3 = null, strP1 = null, strP2 = null, strP3 = null, strTolPw = null;
            double dDef = 0.12;


            // A new Random is created on every call, so each tick's values are independent of
            // earlier ticks.
            Random rd = new Random();

            // Any mode other than "DC" produces AC readings. For single-phase wiring, the V and W
            // slots get "---" so the display keeps its earlier text.
            if (Mode != "DC")
            {
                strFreq = ((double)this._dfreqSm + rd.NextDouble() * 0.01).ToString();
                strV1 = ((double)this._dUvoltSm + rd.NextDouble() * 0.01).ToString();

                if (wiring == "3P")
                { strV2 = ((double)this._dVvoltSm + rd.NextDouble() * 0.01).ToString(); }
                else
                { strV2 = "---"; }

                if (wiring == "3P")
                { strV3 = ((double)this._dWvoltSm + rd.NextDouble() * 0.01).ToString(); }
                else
                { strV3 = "---"; }

                strAmp1 = (dDef + (rd.NextDouble() * 0.01)).ToString();

                if (wiring == "3P")
                { strAmp2 = (dDef + (rd.NextDouble() * 0.01)).ToString(); }
                else
                { strAmp2 = "---"; }

                if (wiring == "3P")
                { strAmp3 = (dDef + (rd.NextDouble() * 0.01)).ToString(); }
                else
                { strAmp3 = "---"; }

                // The numbers are printed and parsed back with the current culture, so the power
                // is computed from the rounded strings.
                strP1 = (double.Parse(strV1) * double.Parse(strAmp1)).ToString();

                if (wiring == "3P")
                { strP2 = (double.Parse(strV2) * double.Parse(strAmp2)).ToString(); }
                else
                { strP2 = "---"; }

                if (wiring == "3P")
                { strP3 = (double.Parse(strV3) * double.Parse(strAmp3)).ToString(); }
                else
                { strP3 = "---"; }

                // The three-phase total is the sum of the three phase powers. The single-phase
                // total is the U power alone.
                if (wiring == "3P")
                { strTolPw = (double.Parse(strP1) + double.Parse(strP2) + double.Parse(strP3)).ToString(); }
                else
                { strTolPw = strP1; }

            }
            else
            {
                // In DC mode only the U slots are computed, from the DC voltage setting.
                // Frequency, V and W voltages and V and W powers are "---". The V and W currents
                // stay null, so the display skips them as well.
                strV2 = "---";
                strV3 = "---";
                strFreq = "---";
                strP2 = "---";
                strP3 = "---";

                strV1 = ((double)this._ddcvoltSm + rd.NextDouble() * 0.01).ToString();
                strAmp1 = (dDef + (rd.NextDouble() * 0.01)).ToString();
                strP1 = (double.Parse(strV1) * double.Parse(strAmp1)).ToString();
                strTolPw = strP1;
            }

            data[0] = strV1;
            data[1] = strV2;
            data[2] = strV3;
            data[3] = strFreq;
            curr[0] = strAmp1;
            curr[1] = strAmp2;
            curr[2] = strAmp3;
            power[0] = strP1;
            power[1] = strP2;
            power[2] = strP3;
            power[3] = strTolPw;

            return 1;
        }

        // QuestionableStatusレジスタをチェックして、レポート文字列にセットする
        private int CheckQuestionableRegister()
        {
            // Returns -1 when there is no reply, leaving _ErrorInfo unchanged. The reply is parsed
            // as an integer and treated as a bit mask.
            string strQues = this._controller.QueryStatQues();
            if (strQues == null) { return -1; }
            var intQues = int.Parse(strQues);
            PcrControl.StatusQuestionableRegister ques = (PcrControl.StatusQuestionableRegister)intQues;

            // Every entry whose bits are all set in the register is included. For example, a value
            // with both the Ov and Oc bits set gives "OVP / OCP".
            string strSbuf = string.Join(" / ", _questionableRegisterStatuses
                                                        .Where(q => (ques & q.Key) == q.Key)
                                                        .Select(q => q.Value));

            // With no known bit set, _ErrorInfo is cleared and 1 is returned. Otherwise 0 is
            // returned with the names stored.
            if (string.IsNullOrWhiteSpace(strSbuf))
            {
                this._ErrorInfo = "";
                return 1;
            }

            this._ErrorInfo = strSbuf;
            return 0;
        }

        private void TimerDisposed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposing the timer stops further ticks before the base class disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// True when any wrapped step reports an edit. Changes made only to _currentTest outside
        /// these wrappers do not count.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return this._currentSteps.Any(s => s.IsDirty);
            }
        }
    }
}
