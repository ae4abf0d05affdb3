/*
 * Holds the main window's selection state and drives a device through PcrControl. It filters a
 * tree of standards, revisions, categories and tests by phase, transfers the chosen test's steps
 * and waveforms, then runs and monitors the program. Selection setters cascade downward: each
 * rebuilds the next list, picks its first item and writes ids into SaveDataType.Current. Transfer
 * runs TransferImpl on a worker task and TransferFinished on the UI context; StartProgram starts a
 * 500 ms timer whose TimerElapsed polls status and readings, and AbortProgram stops it, with
 * TimerDisposed cleaning up. Device work takes _accessLock, and a simulation flag replaces device
 * queries with values kept from the last transfer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using FileIO;
using PCR;
using SD012_PCR_LE.BindingModel.LogAndReports;
using SD012_PCR_LE.Properties;
using SD012_PCR_LE.Resources;
using Timer = System.Timers.Timer;

namespace SD012_PCR_LE.BindingModel {
	
	public class MainFormBindingModel : NotifyPropertyChangedBase {

		#region  private fields

		/// <summary>
		/// Serializes device access. TransferImpl, the start task in StartProgram, the stop task in
		/// AbortProgram and each TimerElapsed tick all lock it, so controller commands from these
		/// paths do not interleave.
		/// </summary>
		private readonly object _accessLock = new object(); // 排他制御用オブジェクト

		/// <summary>
		/// Separators for the PROG:EXEC? reply. Once empty entries are removed, TimerElapsed
		/// expects exactly four tokens: status, elapsed time, a third field it does not read, and
		/// step number.
		/// </summary>
		private static readonly char[] StatusSplitCharacters = new[] { '"', ',', ' ', '\n', '\r', '\t' };

		/// <summary>
		/// Maps each questionable-register flag to the label CheckQuestionableRegister joins into
		/// ExecutingStatus when that flag is set. Bits outside these seven keys are ignored.
		/// </summary>
		private static readonly Dictionary<PcrControl.StatusQuestionableRegister, string> _questionableRegisterStatuses =
			new Dictionary<PcrControl.StatusQuestionableRegister, string>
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
		/// The full test tree, TestsType.Current. The _current arrays below are views into it,
		/// filtered by phase and by the item selected one level up.
		/// </summary>
		private readonly TestsType _data;

		/// <summary>
		/// Lists shown for each selection level. Each is rebuilt from the item selected one level
		/// up, or set to an empty array when that item is null.
		/// </summary>
		private StandardType[] _currentStandards;
		private RevisionType[] _currentRevisions;
		private Category1Type[] _currentCategories1;
		private Category2Type[] _currentCategories2;
		private TestType[] _currentTests;

		/// <summary>
		/// Selected item per level. The public setters write the id and name of a non-null pick
		/// into SaveDataType.Current.MainSettings.
		/// </summary>
		private StandardType _currentStandard;
		private RevisionType _currentRevision;
		private Category1Type _currentCategory1;
		private Category2Type _currentCategory2;
		private TestType _currentTest;

		/// <summary>
		/// Phase filter passed to GetFilteredStandards. It starts as single phase and changes only
		/// through PhaseMode.
		/// </summary>
		private FilterType _phaseFilter;

		private PcrControl _controller;

		private MainForm _main;

		private bool _isTransfered;
		private bool _isAging;
		private bool _isRunning;
		private bool _isOutPutOff=true;

		private string _voltageU;
		private string _voltageV;
		private string _voltageW;
		private string _frequency;
		private string _currentU;
		private string _currentV;
		private string _currentW;
		private string _powerU;
		private string _powerV;
		private string _powerW;
		private string _powertotal;

		private int _transTestNumber;
		private int _currentStepNumber;
		private TimeSpan _totalTime;
		private TimeSpan _elapsedTime;
		private int _maxTransfer;
		private int _transferred;
		private bool _transfering;

		/// <summary>
		/// Log folder and log/report flags, copied from the saved resource settings at each
		/// StartProgram.
		/// </summary>
		private string _logname;
		private bool _islog;
		private bool _isreports;

		/// <summary>
		/// While true, RefreshCurrentCategories2 and RefreshCurrentCategories2_2 return at once, so
		/// the category-2 list and pick survive cascades coming from higher levels.
		/// </summary>
		public bool _isnocategory2change = false;	// Category2変更フラグ

		/// <summary>
		/// When true, setting CurrentStandard first rebuilds the category-2 list from the category
		/// 1 that is still selected.
		/// </summary>
		public bool _isuserchange = true;						// ユーザ変更フラグ

		private bool isStop;
		/// <summary>
		/// Set when the user stops a run or declines the aging prompt. It ends the AgingImpl and
		/// ElapsedTask loops and makes TimerElapsed return once the report is built. It also turns
		/// end states into StopStatus instead of EndStatus.
		/// </summary>
		public bool _isHandStop = false;						// マニュアルストップフラグ

		public int  _transTestNo = 0;
		public bool _isAutoRun = false;

		/// <summary>
		/// Last step number seen in a PROG:EXEC? reply. Output status is queried only when a
		/// reply's step differs from it.
		/// </summary>
		public int  _oldStepNumber = -1;
		/// <summary>
		/// Checked before each step in TransferImpl. When true, the transfer returns early and
		/// IsTransfered stays false.
		/// </summary>
		public bool _isTransStop = false;
		public bool _isAgingStop = false;
		public bool _isSimulated = false;						// Simulationフラグ
		/// <summary>
		/// Set before each cancelling or validation throw in TransferImpl. It keeps the wave-file
		/// catch blocks from rewrapping that exception, and it makes TransferFinished show
		/// StopStatus rather than ErrStatus.
		/// </summary>
		public bool _isTestCancel = false;
		/// <summary>
		/// Mirrors the device's PAUS state. ElapsedTask stops its stopwatch while this is true.
		/// </summary>
		public bool _isPause = false;
		/// <summary>
		/// When true, TransferImpl appends a short trigger-out step after the last step.
		/// </summary>
		public bool _transferTrigOut = false;
		/// <summary>
		/// Simulation state. _curstepSm is the one-based step ElapsedTask finds for the elapsed
		/// time, and _maxstepSm is the count of steps stored by TransferImpl. The arrays hold each
		/// step's time, running end time, voltages and frequency, with room for 600 steps.
		/// </summary>
		public int 	_curstepSm = 0;
		public int 	_maxstepSm = 0;
		public decimal[] _stimeSm = new decimal[600];
		public decimal[] _stimeSpanSm = new decimal[600];
		public decimal[] _dUvoltSm = new decimal[600];
		public decimal[] _dVvoltSm = new decimal[600];
		public decimal[] _dWvoltSm = new decimal[600];
		public decimal[] _ddcvoltSm = new decimal[600];
		public decimal[] _dfreqSm = new decimal[600];
		private System.Globalization.CultureInfo _culture = null;
		/// <summary>
		/// Set once the start task has sent the run command. TimerElapsed does nothing until it is
		/// true, and clears it when the program ends normally.
		/// </summary>
		public bool _isRunSet = false;

		/// <summary>
		/// Auto-reset 500 ms monitor timer. While it is non-null, StartProgram refuses to start
		/// another run; TimerDisposed sets it back to null.
		/// </summary>
		private Timer _monitorTimer;
		private Thread _elapesThread;
		/// <summary>
		/// An exception from the start task, a tick or the stop task. TimerDisposed passes it to
		/// the callback saved by StartProgram.
		/// </summary>
		private Exception _programException;
		private Action<string> _programExceptionCallback;
		/// <summary>
		/// A 0 or 1 guard, set through Interlocked, so only one TimerElapsed tick runs its body at
		/// a time.
		/// </summary>
		private int _monitorEventRunning;

		/// <summary>
		/// Log and report for the current run. TimerElapsed creates each once; AbortProgram writes
		/// the log and hands the report to its callback.
		/// </summary>
		private LogInfo _log;
		private ReportInfo _report;
		private List<ReportInfo> _reportInfoList;
		/// <summary>
		/// When true, reports created by TimerElapsed are not added to ReportInfoList.
		/// </summary>
		public bool _skipReportInfo = false;

		#endregion

		#region  constructors

		/// <summary>
		/// Control.Invoke needs the form's window handle, so the form must exist before this
		/// constructor runs.
		/// </summary>
		public MainFormBindingModel(PcrControl controller, MainForm main) {
			// Copy the saved settings first. ResetCurrentStandards and the cascading setters write
			// their default picks into SaveDataType.Current.MainSettings, which would overwrite
			// the ids SetState restores from.
			SaveDataType old = SaveDataType.Current.Clone();

			this._data = TestsType.Current;

			this._controller = controller;
			this._main = main;

			this._phaseFilter = FilterType.SinglePhase;

			// Builds every list from the phase filter and selects the first item at each level.
			ResetCurrentStandards();

			this.VoltageU = VoltageV = VoltageW = Frequency = "---";
			this.CurrentU = CurrentV = CurrentW = "---";
			this.PowerU = PowerV = PowerW = PowerTotal = "---";

			this._totalTime = this._elapsedTime = TimeSpan.Zero;
			this.CurrentStepNumber = -1;
			this.Transferred = this.MaxTransfer = 0;
			this.Transfering = false;

			this._oldStepNumber = -1;
			this._culture = Thread.CurrentThread.CurrentCulture;

			_main.Invoke(new MeasureValue(_main.SetVoltageU), VoltageU);
			_main.Invoke(new MeasureValue(_main.SetVoltageV), VoltageV);
			_main.Invoke(new MeasureValue(_main.SetVoltageW), VoltageW);
			_main.Invoke(new MeasureValue(_main.SetCurrU), CurrentU);
			_main.Invoke(new MeasureValue(_main.SetCurrV), CurrentV);
			_main.Invoke(new MeasureValue(_main.SetCurrW), CurrentW);
			_main.Invoke(new MeasureValue(_main.SetPowerU), PowerU);
			_main.Invoke(new MeasureValue(_main.SetPowerV), PowerV);
			_main.Invoke(new MeasureValue(_main.SetPowerW), PowerW);
			_main.Invoke(new MeasureValue(_main.SetFreq), Frequency);
			_main.Invoke(new MeasureValue(_main.SetTotalPower), PowerTotal);

			// Reapply the saved phase and selection over the defaults just chosen.
			SetState(old);
		}

		/// <summary>
		/// Restores the phase, then each level by saved id from the top down. At the first id not
		/// found in the current list it stops, leaving that level and those below on the defaults
		/// the cascade chose. Does nothing if the saved data was never loaded.
		/// </summary>
		private void SetState(SaveDataType oldState) {
			if (!oldState.IsLoaded) return;

			// PhaseMode re-filters the standards when the phase differs, so the lookups below
			// search the right list.
			PhaseMode = oldState.MainSettings.Phase == PhaseType.SinglePhase ? FilterType.SinglePhase : FilterType.ThreePhase;

			StandardType newStandard = CurrentStandards.FirstOrDefault(s => s.Id == oldState.MainSettings.Standard.Id);
			if (newStandard == null) return;

			CurrentStandard = newStandard;
			RevisionType newRevision = CurrentRevisions.FirstOrDefault(r => r.Id == oldState.MainSettings.Revision.Id);
			if (newRevision == null) return;

			CurrentRevision = newRevision;
			Category1Type newCategory1 = CurrentCategories1.FirstOrDefault(c => c.Id == oldState.MainSettings.Category1.Id);
			if (newCategory1 == null) return;

			CurrentCategory1 = newCategory1;
			Category2Type newCategory2 = CurrentCategories2.FirstOrDefault(c => c.Id == oldState.MainSettings.Category2.Id);
			if (newCategory2 == null) return;

			CurrentCategory2 = newCategory2;
		}
		#endregion

		#region composite properties

		/// <summary>
		/// True when the tree has at least one standard, whatever the phase filter.
		/// </summary>
		public bool HasStandards {
			get { return _data.Standard != null && _data.Standard.Length > 0; }
		}
		public StandardType[] CurrentStandards {
			get { return _currentStandards; }
		}
		public StandardType CurrentStandard {
			get {
				return _currentStandard;
			}
			// Setting a different standard rebuilds revisions and, through them, every lower
			// level, each taking its first item. Setting the same standard does nothing.
			set {
				if (_currentStandard == value) return;

				// This rebuild reads _currentCategory1, which at this point still belongs to the
				// old standard.
				if(_isuserchange)
				{
					this.RefreshCurrentCategories2();
				}
				_currentStandard = value;

				if (_currentStandard != null) {
					SaveDataType.Current.MainSettings.Standard.Id = _currentStandard.Id;
					SaveDataType.Current.MainSettings.Standard.Name = _currentStandard.Name;
				}

				RefreshCurrentRevisions();
			}
		}

		/// <summary>
		/// Lists the chosen standard's revisions and cascades the first one down through the
		/// CurrentRevision setter. It also notifies for the standard, because ResetCurrentStandards
		/// assigns _currentStandard directly and relies on this call for the change notice.
		/// </summary>
		private void RefreshCurrentRevisions() {
			if (_currentStandard != null) {
				this._currentRevisions = _currentStandard.Revision;
			}
			else {
				this._currentRevisions = new RevisionType[0];
			}

			RaisePropertyChanged("CurrentStandard", "CurrentRevisions");
			// An empty list yields null, which cascades empty lists down to every lower level.
			CurrentRevision = _currentRevisions.FirstOrDefault();
		}
		public RevisionType[] CurrentRevisions {
			get { return _currentRevisions; }
		}
		public RevisionType CurrentRevision {
			get {
				return _currentRevision;
			}
			// An unchanged revision stops here, without refreshing the levels below.
			set {
				if (_currentRevision == value) return;

				_currentRevision = value;

				if (_currentRevision != null) {
					SaveDataType.Current.MainSettings.Revision.Id = _currentRevision.Id;
					SaveDataType.Current.MainSettings.Revision.Name = _currentRevision.Name;
				}

				RefreshCurrentCategories1();
			}
		}

		/// <summary>
		/// Same pattern one level down: lists the revision's category-1 items and selects the
		/// first, which cascades to category 2.
		/// </summary>
		private void RefreshCurrentCategories1() {
			if (_currentRevision != null) {
				this._currentCategories1 = _currentRevision.Category1;
			}
			else {
				this._currentCategories1 = new Category1Type[0];
			}

			RaisePropertyChanged("CurrentRevision", "CurrentCategories1");
			CurrentCategory1 = _currentCategories1.FirstOrDefault();
		}
		public Category1Type[] CurrentCategories1 {
			get { return _currentCategories1; }
		}
		public Category1Type CurrentCategory1 {
			get {
				return _currentCategory1;
			}
			// This runs even for the same value. The save data is rewritten each time, but lower
			// lists are refreshed only when the pick changes.
			set {
				bool isSameValue = false;

				if (_currentCategory1 == value) isSameValue = true;

				_currentCategory1 = value;

				if (_currentCategory1 != null) {
					SaveDataType.Current.MainSettings.Category1.Id = _currentCategory1.Id;
					SaveDataType.Current.MainSettings.Category1.Name = _currentCategory1.Name;
				}

				if (!isSameValue) 
				{
					RefreshCurrentCategories2();
				}
			}
		}

		/// <summary>
		/// Rebuilds the category-2 list from category 1 and selects its first entry, which cascades
		/// to tests. It is skipped entirely while _isnocategory2change is set.
		/// </summary>
		private void RefreshCurrentCategories2() {
			if (_isnocategory2change) return;		// Category2を変更しない場合

			if (_currentCategory1 != null) {
				this._currentCategories2 = _currentCategory1.Category2;
			}
			else {
				this._currentCategories2 = new Category2Type[0];
			}

			RaisePropertyChanged("CurrentCategory1", "CurrentCategories2");
			CurrentCategory2 = _currentCategories2.FirstOrDefault();
		}

		/// <summary>
		/// Like RefreshCurrentCategories2, but it leaves the category-2 pick alone.
		/// ResetCurrentStandards2 can then assign it without first cascading to the default
		/// category 2.
		/// </summary>
		private void RefreshCurrentCategories2_2() {
			if (_isnocategory2change) return;		// Category2を変更しない場合

			if (_currentCategory1 != null) {
				this._currentCategories2 = _currentCategory1.Category2;
			}
			else {
				this._currentCategories2 = new Category2Type[0];
			}

			RaisePropertyChanged("CurrentCategory1", "CurrentCategories2");
		}

		public Category2Type[] CurrentCategories2 {
			get { return _currentCategories2; }
		}
		public Category2Type CurrentCategory2 {
			get {
				return _currentCategory2;
			}
			// A new category 2 refreshes the tests; the same one only rewrites the save data.
			set {
				bool isSameValue = false;

				if (_currentCategory2 == value) isSameValue = true;

				_currentCategory2 = value;

				if (_currentCategory2 != null) {
					SaveDataType.Current.MainSettings.Category2.Id = _currentCategory2.Id;
					SaveDataType.Current.MainSettings.Category2.Name = _currentCategory2.Name;
				}

				if (!isSameValue) 
				{
					RefreshCurrentTests();
				}
			}
		}

		/// <summary>
		/// Lists category 2's tests, selects the first and asks the form to redraw its sequence
		/// view through Invoke.
		/// </summary>
		private void RefreshCurrentTests() {
			if (_currentCategory2 != null) {
				this._currentTests = _currentCategory2.Test;
			}
			else {
				this._currentTests = new TestType[0];
			}

			RaisePropertyChanged("CurrentCategory2", "CurrentTests");
			CurrentTest = _currentTests.FirstOrDefault();
			_main.Invoke(new UpdateView(_main.UpdateSeqView));
		}
		public TestType[] CurrentTests {
			get { return _currentTests; }
		}
		public TestType CurrentTest {
			get { return _currentTest; }
			// Choosing a different test clears IsTransfered, so the new test must be transferred
			// before it can run. The notification also covers OutputMode, OutputRange and
			// IsCurrentTestSelected, which derive from the test.
			set {
				if (_currentTest == value) return;

				_currentTest = value;

				RaisePropertyChanged("CurrentTest", "OutputMode", "OutputRange", "IsCurrentTestSelected");
				IsTransfered = false;
			}
		}
		public bool IsCurrentTestSelected {
			get { return CurrentTest != null; }
		}

		/// <summary>
		/// Changed through IsSinglePhase, IsThreePhase, SetState and LoadUserData. A change
		/// persists the phase and re-filters the whole tree, keeping selections whose ids still
		/// exist.
		/// </summary>
		private FilterType PhaseMode {
			get { return _phaseFilter; }
			set {
				if (_phaseFilter == value) return;

				_phaseFilter = value;
				SaveDataType.Current.MainSettings.Phase = _phaseFilter == FilterType.SinglePhase
															? PhaseType.SinglePhase
															: PhaseType.ThreePhase;
				RaisePropertyChanged("IsSinglePhase", "IsThreePhase");
				this.ResetCurrentStandards();
			}
		}

		public bool IsSimulated {
			get { return _isSimulated; }
			set {
				_isSimulated = value;
			}
		}
		#endregion

		#region helper methods

		/// <summary>
		/// PhaseModeを変更したときにデータを検索しなおす
		/// </summary>
		private void ResetCurrentStandards() {
			// Remember the ids at every level before the lists change; -1 marks a level with
			// nothing selected.
			int standardId = CurrentStandard == null ? -1 : CurrentStandard.Id;
			int revisionId = CurrentRevision == null ? -1 : CurrentRevision.Id;
			int category1Id = CurrentCategory1 == null ? -1 : CurrentCategory1.Id;
			int category2Id = CurrentCategory2 == null ? -1 : CurrentCategory2.Id;
			// Category 2 is matched on id and user flag together, so both are remembered.
			bool isUser = CurrentCategory2 != null && CurrentCategory2.IsUser;

			// Re-filter by phase; each level below is rebuilt from this list.
			this._currentStandards = _data.GetFilteredStandards(_phaseFilter);

			// Direct field writes keep the old selection where its id survives. Otherwise the
			// first item is taken and all lower ids are reset to -1, so lower levels drop their
			// old selection as well.
			this._currentStandard = _currentStandards.FirstOrDefault(s => s.Id == standardId);
			if (_currentStandard == null) {
				this._currentStandard = _currentStandards.FirstOrDefault();
				category2Id = category1Id = revisionId = -1;
				isUser = false;
			}

			// Each Refresh call cascades default picks through the setters. The direct write below
			// then replaces that pick, and the next Refresh call builds the lower list from it.
			RefreshCurrentRevisions();
			this._currentRevision = _currentRevisions.FirstOrDefault(r => r.Id == revisionId);
			if (_currentRevision == null) {
				this._currentRevision = _currentRevisions.FirstOrDefault();
				category2Id = category1Id = -1;
				isUser = false;
			}

			RefreshCurrentCategories1();
			this._currentCategory1 = _currentCategories1.FirstOrDefault(c => c.Id == category1Id);
			if (_currentCategory1 == null) {
				this._currentCategory1 = _currentCategories1.FirstOrDefault();
				category2Id = -1;
				isUser = false;
			}

			RefreshCurrentCategories2();
			// Match on both id and user flag.
			this._currentCategory2 = _currentCategories2.FirstOrDefault(c => c.Id == category2Id && c.IsUser == isUser);
			if (_currentCategory2 == null) {
				this._currentCategory2 = _currentCategories2.FirstOrDefault();
			}

			// Rebuild the tests from the final category 2 and redraw the form's sequence view.
			RefreshCurrentTests();
		}

		/// <summary>
		/// Drops user data from the tree and rebuilds the selection. With isselect set,
		/// category2select is to stay selected, so the category-2 list is frozen while
		/// ResetCurrentStandards2 rebuilds the levels above it. Otherwise the normal id-based reset
		/// runs.
		/// </summary>
		internal void DiscardUserData(Category2Type category2select , bool isselect) {
			if(isselect)
			{
				_isnocategory2change = true;		// Category2変更なしフラグ
				_data.DiscardUserData();
				ResetCurrentStandards2(category2select);
			}
			else
			{
				_data.DiscardUserData();
				ResetCurrentStandards();
			}
		}

		/// <summary>
		/// A variant of ResetCurrentStandards that ends on a category 2 chosen by the caller
		/// instead of one matched by id.
		/// </summary>
		private void ResetCurrentStandards2(Category2Type category2select) {
			int standardId = CurrentStandard == null ? -1 : CurrentStandard.Id;
			int revisionId = CurrentRevision == null ? -1 : CurrentRevision.Id;
			int category1Id = CurrentCategory1 == null ? -1 : CurrentCategory1.Id;

			this._currentStandards = _data.GetFilteredStandards(_phaseFilter);

			this._currentStandard = _currentStandards.FirstOrDefault(s => s.Id == standardId);
			if (_currentStandard == null) {
				this._currentStandard = _currentStandards.FirstOrDefault();
				category1Id = revisionId = -1;
			}

			// This cascade still runs with _isnocategory2change set, so category 2 is left
			// untouched. The flag is cleared straight after, so later refreshes work.
			RefreshCurrentRevisions();
			_isnocategory2change = false;					 // Category2変更ありフラグ
			this._currentRevision = _currentRevisions.FirstOrDefault(r => r.Id == revisionId);
			if (_currentRevision == null) {
				this._currentRevision = _currentRevisions.FirstOrDefault();
				category1Id = -1;
			}

			RefreshCurrentCategories1();
			// There is no fallback here. If the id is not found, category 1 becomes null and the
			// next call lists no category-2 entries.
			this._currentCategory1 = _currentCategories1.FirstOrDefault(c => c.Id == category1Id);

			RefreshCurrentCategories2_2();
			// The given category 2 is selected even if it is not in the rebuilt list; null falls
			// back to the list's first entry.
			this._currentCategory2 = category2select;
			if (_currentCategory2 == null) {
				this._currentCategory2 = _currentCategories2.FirstOrDefault();
			}

			RefreshCurrentTests();
		}
		#endregion

		#region direct properties

		/// <summary>
		/// The setters act only on true, so a radio-button pair bound to these two flips the phase
		/// once; false is ignored.
		/// </summary>
		public bool IsSinglePhase {
			get { return _phaseFilter == FilterType.SinglePhase; }
			set {
				if (value) PhaseMode = FilterType.SinglePhase;
			}
		}
		public bool IsThreePhase {
			get { return _phaseFilter == FilterType.ThreePhase; }
			set {
				if (value) PhaseMode = FilterType.ThreePhase;
			}
		}

		public string OutputMode {
			get {
				if (_currentTest == null) return "";

				return _currentTest.OutputMode;
			}
		}

		public bool IsOutPutOff {
			get { return _isOutPutOff; }
			set {
				_isOutPutOff = value;
				RaisePropertyChanged("IsOutPutOff");
			}
		}

		/// <summary>
		/// An OutputRange of 1 shows the high-range text and any other value shows low. With no
		/// test the result is an empty string.
		/// </summary>
		public string OutputRange {
			get {
				if (_currentTest == null) return "";
				if (_currentTest.OutputRange == 1)
				{
					return MainFormResources.OutputRangeIsHigh;
				}
				return MainFormResources.OutputRangeIsLow; 
			}
		}

		public bool IsDc {
			get { return (_currentTest != null && _currentTest.OutputMode == "DC"); }
		}
		public bool IsNotDc {
			get { return (_currentTest != null && _currentTest.OutputMode != "DC"); }
		}
		public bool IsAc {
			get { return (_currentTest != null && _currentTest.OutputMode == "AC"); }
		}
		public bool IsAcDc {
			get { return (_currentTest != null && _currentTest.OutputMode == "AC+DC"); }
		}

		/// <summary>
		/// True when the phase is single and the test is AC, or when no test is selected.
		/// TimerElapsed uses it to pick the AC1P report mode.
		/// </summary>
		public bool IsAcSinglePhase {
			get { return (_phaseFilter == FilterType.SinglePhase && (_currentTest == null || _currentTest.OutputMode == "AC")); }
		}
		public bool IsAcThreePhase {
			get { return (_phaseFilter == FilterType.ThreePhase && (_currentTest == null || _currentTest.OutputMode == "AC")); }
		}

		/// <summary>
		/// Set to true at the end of a completed TransferImpl, and to false when the test changes.
		/// </summary>
		public bool IsTransfered {
			get { return _isTransfered; }
			private set {
				if (_isTransfered == value) return;

				_isTransfered = value;
				RaisePropertyChanged("IsTransfered");
			}
		}

		/// <summary>
		/// The readings hold formatted text or "---". These setters raise no change notice; the
		/// values reach the form through _main.Invoke.
		/// </summary>
		public string VoltageU {
			get { return _voltageU; }
			private set { _voltageU = value; }
		}
		public string VoltageV {
			get { return _voltageV; }
			private set { _voltageV = value; }
		}
		public string VoltageW {
			get { return _voltageW; }
			private set { _voltageW = value; }
		}
		public string Frequency {
			get { return _frequency; }
			private set { _frequency = value; }
		}
		public string CurrentU {
			get { return _currentU; }
			private set { _currentU = value; }
		}
		public string CurrentV {
			get { return _currentV; }
			private set { _currentV = value; }
		}
		public string CurrentW {
			get { return _currentW; }
			private set { _currentW = value; }
		}
		public string PowerU {
			get { return _powerU; }
			private set { _powerU = value; }
		}
		public string PowerV {
			get { return _powerV; }
			private set { _powerV = value; }
		}
		public string PowerW {
			get { return _powerW; }
			private set { _powerW = value; }
		}
		public string PowerTotal {
			get { return _powertotal; }
			private set { _powertotal = value; }
		}

		/// <summary>
		/// Total run time, from GetTotalTimeCal or from the aging length.
		/// </summary>
		public TimeSpan TotalTime {
			get { return _totalTime; }
			private set {
				_totalTime = value;
				RaisePropertyChanged("TotalTime", "TotalTimeInSeconds", "TotalTimeInString");
			}
		}
		public int TotalTimeInSeconds {
			get { return (int)_totalTime.TotalSeconds; }
		}
		/// <summary>
		/// Days, hours, minutes and seconds: 90061 s shows as 001:01:01:01.
		/// </summary>
		public string TotalTimeInString {
			get { return _totalTime.ToString(@"ddd\:hh\:mm\:ss"); }
		}
		/// <summary>
		/// Set from ElapsedTask's stopwatch during a run and from AgingImpl during aging, with no
		/// change notice.
		/// </summary>
		public TimeSpan ElapsedTime {
			get { return _elapsedTime; }
			private set { _elapsedTime = value; }
		}
		public int ElapsedTimeInSeconds {
			get { return (int)_elapsedTime.TotalSeconds; }
		}
		public string ElapsedTimeInString {
			get { return _elapsedTime.ToString(@"ddd\:hh\:mm\:ss"); }
		}

		/// <summary>
		/// The program step being executed, taken from the PROG:EXEC? reply; it is -1 before any
		/// run.
		/// </summary>
		public int CurrentStepNumber {
			get { return _currentStepNumber; }
			private set { _currentStepNumber = value; }
		}
		public int TransTestNumber {
			get { return _transTestNumber; }
			private set { _transTestNumber = value; }
		}
		private string _executingStatus = Properties.Resources.StopStatus;
		/// <summary>
		/// Holds a resource status text, the raw status token from the device, "PAUSE", or the
		/// questionable-register labels.
		/// </summary>
		public string ExecutingStatus {
			get { return _executingStatus; }
			private set {
				if (_executingStatus == value) return;

				_executingStatus = value;
				RaisePropertyChanged("ExecutingStatus");
			}
		}

		public int MaxTransfer {
			get { return _maxTransfer; }
			private set {
				if (_maxTransfer == value) return;

				_maxTransfer = value;
				RaisePropertyChanged("MaxTransfer");
			}
		}

		public int Transferred {
			get { return _transferred; }
			private set {
				if (_transferred == value) return;

				_transferred = value;
				RaisePropertyChanged("Transferred");
			}
		}

		/// <summary>
		/// Set on the worker thread inside TransferImpl, and cleared by the last continuation in
		/// Transfer.
		/// </summary>
		public bool Transfering {
			get { return _transfering; }
			private set {
				if (_transfering == value) return;

				_transfering = value;
				RaisePropertyChanged("Transfering", "NotTransfering");
			}
		}
		public bool NotTransfering {
			get { return !Transfering; }
		}

		public bool IsAging {
			get { return _isAging; }
			set {
				if (_isAging == value) return;

				_isAging = value;
				RaisePropertyChanged("IsAging", "IsNotAging");
			}
		}
		public bool IsNotAging {
			get { return !IsAging; }
		}

		/// <summary>
		/// Set true while transferring or running. TransferImpl clears it in its finally unless the
		/// transfer is part of an auto run.
		/// </summary>
		public bool IsRunning {
			get { return _isRunning; }
			set {
				if (_isRunning == value) return;

				_isRunning = value;
				RaisePropertyChanged("IsRunning", "IsNotRunning");
			}
		}
		public bool IsNotRunning {
			get { return !IsRunning; }
		}

		public ReportInfo LastReport {
			get { return _report; }
		}

		public List<ReportInfo> ReportInfoList {
			get { return _reportInfoList; }
			set { _reportInfoList = value; }
		}

		#endregion

		#region  public methods

		// テストセルがクリックされた時

		public void TestGridCellClick() {
			// Re-raises CurrentTest so bound views refresh after a grid click, even when the test
			// reference did not change.
			RaisePropertyChanged("CurrentTest");
		}

		// 転送実行

		internal void Transfer(Action<string> exceptionCallback, Action completedCallback = null) {

			// Must be called on a thread with a SynchronizationContext, because
			// FromCurrentSynchronizationContext below throws otherwise.
			ExecutingStatus = Properties.Resources.Transferring;
			ElapsedTime = TimeSpan.Zero;

			_main.Invoke(new SetMainMesureError(_main.ProgramStartGmn), "");
			_main.Invoke(new TransferControl(_main.TransGmnAlarm), false);

			_isTransStop = false;

			// The test number shown comes from _transTestNo, which the form sets; the step shown
			// restarts at 0.
			this.TransTestNumber = _transTestNo;
			this.CurrentStepNumber = 0;

			RaisePropertyChanged("TransTestNumber", "CurrentStepNumber");

			// TransferImpl runs on a pool thread with both callbacks packed into its state.
			// TransferFinished then runs on the UI context and reads them back from AsyncState,
			// and a last continuation clears Transfering whatever happened.
			var transTask = Task.Factory.StartNew(TransferImpl, Tuple.Create(exceptionCallback, completedCallback))
								.ContinueWith(TransferFinished, TaskScheduler.FromCurrentSynchronizationContext())
								.ContinueWith(task => Transfering = false);
		}

		/// <summary>
		/// Lets the form set the highlighted step directly and notifies the binding.
		/// </summary>
		public void LastStepListSet(int No) {

			this.CurrentStepNumber = No;
			RaisePropertyChanged("CurrentStepNumber");
		}

		#endregion

		#region  internal tasks

		// 転送本体

		private void TransferImpl(object state) {
			// Per-step time, jump target, loop count and jump flag, filled in step order for
			// GetTotalTimeCal, with room for 600 steps.
			decimal[] stime = new decimal[600];
			int[] sJump = new int[600];
			int[] sLoop = new int[600];
			bool[] sJumpEble = new bool[600];

			ElapsedTime = TimeSpan.FromSeconds(0);
			_main.Invoke(new MeasureValue(_main.ElapsedTime) , ElapsedTimeInString);

			// The whole transfer holds the device lock, so a start, a stop or a monitor tick waits
			// until the transfer and any aging countdown finish.
			lock (_accessLock) {
				
				// Both precondition failures throw before Transfering or IsRunning are set;
				// TransferFinished reports the message.
				if (_controller.BaseInterface == null) {
					_main.Invoke(new TransferControl(_main.TransGmnClosed), false);
					_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);
					throw new SystemErrorException(Properties.Resources.RequestToSelectInterface);
				}

				TestType test = CurrentTest;
				if (test == null) {
					_main.Invoke(new TransferControl(_main.TransGmnClosed), false);
					_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);
					throw new SystemErrorException(MainFormResources.RequestToSelectTest);
				}

				Transferred = 0;
				_main.Invoke(new TransferProgres(_main.ProgresTransferMax), test.StepData.Length);

				Transfering = true;
				// Opens the connection. The finally below closes the VISA session on every path
				// the transfer takes after this.
				_controller.Connect();
				_controller.ClearInterface();

				IsRunning = true;
				_main.Invoke(new TransferControl(_main.TransGmnClosed), false);
				try
				{

				_isTestCancel = false;

				string strWiringmet;

				// Device-only setup: checks wiring, range and mode against the test and prepares
				// the device. In simulation, only the wiring name is derived from the selected
				// phase.
				if (!_isSimulated) 
				{
                        if (_controller.IsOutputOn)
                        {
							_main.Invoke(new TransferControl(_main.RunOutputStatus),  true);						
                        }
                        else
                        {
                            _main.Invoke(new TransferControl(_main.RunOutputStatus), false);
                        }

						// The wiring reply is trimmed and unquoted. Single phase must report 1P2W
						// and three phase 3P3W, or the transfer stops.
						strWiringmet = (this._controller.QuerySystConfWirMeth() ?? "").Trim().Replace("\"", "");
						_controller.RaiseSystemErrorIfExists("SYST:CONF:WIR:METH?");


						if ((this.IsSinglePhase && strWiringmet != "1P2W") ||
							 (this.IsThreePhase && strWiringmet != "3P3W")) {

							IsRunning = false;
							_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
							_main.Invoke(new TransferControl(_main.TransGmnAlarm) , true);

							 throw new SystemErrorException(Properties.Resources.InvalidWiringMethod);
						}

						_controller.ClearInterface();

						if (strWiringmet == "3P3W")
						{
							_main.Invoke(new TransferControl(_main.OutputStatusBar) , false);

							_controller.SetDefaultPhase();
						}
						else
						{
							_main.Invoke(new TransferControl(_main.OutputStatusBar) , true);
						}

						_controller.RaiseSystemErrorIfExists("*CLS");

						// Clears the stored steps before new ones are written.
						_controller.ClearStepData();


						string strtemp = null;

						// Reads the present voltage range as text and parses it with the invariant
						// culture.
						_controller.IsVoltageRange(ref strtemp);

						double dvtemp = double.Parse(strtemp, System.Globalization.CultureInfo.InvariantCulture);

						// Above VOLT_RENGE_L, a low-range test (OutputRange 0) needs
						// SetVoltageRangeMin; at or below it, a high-range test (1) needs
						// SetVoltageRangeMax. With output on, the user must first agree to turn it
						// off, and Cancel aborts the transfer as a cancel.
						if (dvtemp > CONST.VOLT_RENGE_L)
						{
							if (test.OutputRange == 0)
							{ 
								if (_controller.IsOutputOn)
								{
									DialogResult dialog = MessageBox.Show(
									Properties.Resources.IsOutputforRange,
									Properties.Resources.MessageBoxTitle,
									MessageBoxButtons.OKCancel,
									MessageBoxIcon.Exclamation);
									if (dialog == DialogResult.OK)
									{
										_controller.OutputOff();

										_main.Invoke(new TransferControl(_main.RunOutputStatus), false);
									}
									else
									{
										IsRunning = false;
										_isTestCancel = true;

										_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
										_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);

										throw new SystemErrorException(Properties.Resources.TestCancel);
									}
								}
								_controller.SetVoltageRangeMin();
							}
						}
						else
						{
							if (test.OutputRange == 1)
							{ 
								if (_controller.IsOutputOn)
								{
									DialogResult dialog = MessageBox.Show(
									Properties.Resources.IsOutputforRange,
									Properties.Resources.MessageBoxTitle,
									MessageBoxButtons.OKCancel,
									MessageBoxIcon.Exclamation);

									if (dialog == DialogResult.OK)
									{
										_controller.OutputOff();

										_main.Invoke(new TransferControl(_main.RunOutputStatus), false);
									}
									else
									{
										IsRunning = false;
										_isTestCancel = true;

										_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
										_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);

										
										throw new SystemErrorException(Properties.Resources.TestCancel);
									}

								}
								_controller.SetVoltageRangeMax();
							}
						}

						strtemp = null;

						// The mode reply and the test mode are compared without quotes and without
						// "+", so a test mode of AC+DC matches a reply of ACDC.
						_controller.IsMode(ref strtemp);
						strtemp = strtemp.Trim().Replace("\"", "");

						if (strtemp != test.OutputMode.Trim().Replace("+", ""))
						{
							// To switch modes with output on, the user must agree to turn output
							// off. With output off, a confirmation appears only when
							// Settings.bOutputMode is set, and the hidden top-most Form keeps that
							// dialog above other windows.
							if (_controller.IsOutputOn)
							{
								DialogResult dialog = MessageBox.Show(
								Properties.Resources.IsOutputforMode,
								Properties.Resources.MessageBoxTitle,
								MessageBoxButtons.OKCancel,
								MessageBoxIcon.Exclamation);
								if (dialog == DialogResult.OK)
								{
									_controller.OutputOff();

									_main.Invoke(new TransferControl(_main.RunOutputStatus), false);
								}
								else
								{
									IsRunning = false;
									_isTestCancel = true;

									_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
									_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);


									throw new SystemErrorException(Properties.Resources.TestCancel);
								}
							}
							else {
								if (Settings.Default.bOutputMode){
									using (Form form = new Form())
									{
										form.TopMost = true;
										string msg = Properties.Resources.IsOutputforMode2;
										msg = msg + "\n" + Properties.Resources.Msg1 + test.OutputMode + Properties.Resources.Msg2;
										DialogResult dialog = MessageBox.Show(form, msg,
										Properties.Resources.MessageBoxTitle,
										MessageBoxButtons.OKCancel,
										MessageBoxIcon.Exclamation);

										if (dialog != DialogResult.OK)
										{
											IsRunning = false;
											_isTestCancel = true;

											_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
											_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);


											throw new SystemErrorException(Properties.Resources.TestCancel);
										}
										form.TopMost = false;
									}
								}

							}
							_main.Invoke(new MeasureValue(_main.OutputStatusBarMode), test.OutputMode);

							// Any mode other than AC+DC and DC is sent as AC.
							if (test.OutputMode == "AC+DC")
							{
								_controller.SetModeAcDc();
							}
							else if (test.OutputMode == "DC")
							{
								_controller.SetModeDc();
							}
							else
							{
								_controller.SetModeAc();
							}
						}

						//ここでベクトルをクリアしないと、以降の周波数設定のステートメントで実際の設定値が変更される
						if (test.OutputMode == "AC+DC" || test.OutputMode == "AC")
						{
							_controller.SetBankClr();
						}

						// Three phase gets U-V and U-W phase settings of 120 and 240 before any
						// steps are written.
						if (this.IsThreePhase)
						{
							_controller.SetConfPhasUv(120);
							_controller.SetConfPhasUw(240);
						}
					}
					else
					{
						// Simulation restarts its step tables; the step loop below refills them.
						this._curstepSm = 0;
						this._maxstepSm = 0;
						if(IsSinglePhase)
						{
							strWiringmet = "1P2W";
						}
						else
						{
							strWiringmet = "3P3W";
						}

					}

					// Reused for every wave file. CreatePeakSine, CreateHarm or the list read fill
					// all MAXCOUNT points before each upload.
					int [] nWaveData = new int [CONST.MAXCOUNT];
					int iStepNo = 0;
					int outputNo = 0;
                    // Wave files named in steps are looked up in this folder, except SineWave,
                    // which maps to SineWave.arb relative to the working directory.
                    string strFilePath = Settings.Default.strFolder;
                    string strPath = "";
                    char[] delimiterChars = { ',', '\t' };

					foreach (StepDataType step in test.StepData) 
					{
						// A stop request returns at once. The finally still runs, but IsTransfered
						// is not set.
						if(_isTransStop)		// 転送ストップ
						{ 
							return;
						}
						// Single phase uploads at most one wave, taken from the U file.
						if (strWiringmet == "1P2W")     					//単相出力設定.
						{
		
							// The filters below decide which exceptions escape. One raised after
							// _isTestCancel is set, such as the missing-file throw, passes both
							// unchanged. Any other exception is rethrown as a SystemErrorException
							// naming the file as invalid. The exceptions are a
							// SystemErrorException or COMException raised before cancellation:
							// these reach the empty handler, so this step's wave upload is skipped
							// and the transfer goes on.
							try
							{

								if (!string.IsNullOrEmpty(step.UphaseFileName))				//ファイルが指定されているとき.
								{
									if (step.UphaseFileName == "SineWave")
									{
										strPath = "SineWave.arb";
									}
									else
									{
										strPath = Path.Combine(strFilePath , step.UphaseFileName);
									}
									//ARB ファイル検索

									if (!File.Exists(strPath))
									{
										IsRunning = false;
										_isTestCancel = true;
										_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
										_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);

										string msg = Properties.Resources.NotFoundWaveFile;
										msg = msg + "\n" + strPath;

										throw new SystemErrorException(msg);
									}

									//ファイル読み込み

									using (StreamReader sr = new StreamReader(strPath , Encoding.GetEncoding("shift_jis")))
									{
										// The first line holds the kind and, for the peak-clip
										// kind, the value passed to CreatePeakSine. Harmonic files
										// then give 50 "amplitude,phase" lines, and arbitrary
										// files give MAXCOUNT integer lines. Any other kind is
										// rejected.
										string[] nBuffstrWave = sr.ReadLine().Split(delimiterChars);

										int nkind = int.Parse(nBuffstrWave[0], CultureInfo.InvariantCulture);
										if (nkind == CONST._PEAKCLIP)
										{
											double amp = double.Parse(nBuffstrWave[1], CultureInfo.InvariantCulture);
											CreatePeakSine(amp, nWaveData);
										}
										else if (nkind == CONST._HARMONIC)
										{
											double[] Amp = new double[50];
											double[] Pha = new double[50];
											for (int np = 0; np < 50; np++)
											{
												string[] sdata = sr.ReadLine().Split(delimiterChars);
												Amp[np] = double.Parse(sdata[0], CultureInfo.InvariantCulture);
												Pha[np] = double.Parse(sdata[1], CultureInfo.InvariantCulture);
											}
											CreateHarm(Amp, Pha, nWaveData);

										}
										else if (nkind == CONST._ANY)
										{
											for (int a = 0; a < CONST.MAXCOUNT; a++)
											{
												nWaveData[a] = int.Parse(sr.ReadLine());
											}
										}
										else
										{
											IsRunning = false;
											_isTestCancel = true;

											_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
											_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);

											string msg = Properties.Resources.FileIvalid;
											msg = msg + "\n" + strPath;
											throw new SystemErrorException(msg);
										}

									}
									// Single phase uses slot 0; the three-phase loop uses slots 1
									// to 3 for U, V and W.
									_controller.SetWaveEditUserData(0, step.WaveTypeNumber, nWaveData);
								}
																
							}
							catch (Exception ex) when (!_isTestCancel && !(ex is SystemErrorException || ex is System.Runtime.InteropServices.COMException))
							{
								// A wave file that cannot be read as one is not valid: the transfer stops with that error.
								IsRunning = false;
								_isTestCancel = true;
								_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
								_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);
								throw new SystemErrorException(Properties.Resources.FileIvalid + "\n" + strPath);
							}
							catch (Exception) when (!_isTestCancel) {}			//例外処理.

						}
						else if (strWiringmet == "3P3W")   				//三相出力設定.
						{
							// Three phase repeats the single-phase file handling for U, V and W in
							// turn, uploading each named file to slot 1, 2 or 3. An empty name
							// skips that phase.
							string strPath2 = "";
							try
							{
								for (int npoin = 0; npoin < 3; npoin++)
								{
									if (npoin == 0)
									{
										strPath2 = step.UphaseFileName;
									}
									else if (npoin == 1)
									{
										strPath2 = step.VphaseFileName;
									}
									else if (npoin == 2)
									{
										strPath2 = step.WphaseFileName;
									}

									if (!string.IsNullOrEmpty(strPath2))         		//ファイルが指定されているとき
									{
										if (strPath2 == "SineWave")
										{
											strPath = "SineWave.arb";
										}
										else
										{
											strPath = Path.Combine(strFilePath, strPath2);
										}
										if (!File.Exists(strPath))
										{
											IsRunning = false;
											_isTestCancel = true;

											_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
											_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);
											
											string msg = Properties.Resources.NotFoundWaveFile;
											msg = msg + "\n" + strPath;
											throw new SystemErrorException( msg);
										}

										using (StreamReader sr = new StreamReader(strPath ,Encoding.GetEncoding("shift_jis"))) 
										{
											string[] nBuffstrWave = (sr.ReadLine()).Split(delimiterChars);
											int nkind = int.Parse(nBuffstrWave[0], CultureInfo.InvariantCulture);
								
											if (nkind == CONST._PEAKCLIP) 			//	数式データの時.
											{
												double amp = double.Parse(nBuffstrWave[1], CultureInfo.InvariantCulture);
												CreatePeakSine(amp, nWaveData);
											}
											else if (nkind == CONST._HARMONIC)		//ハーモニクス.
											{
												double[] Amp = new double[50];
												double[] Pha = new double[50];
												for (int np = 0; np < 50; np++)
												{
													string[] sdata = sr.ReadLine().Split(delimiterChars);
													Amp[np] = double.Parse(sdata[0], CultureInfo.InvariantCulture);
													Pha[np] = double.Parse(sdata[1], CultureInfo.InvariantCulture);
												}
												CreateHarm(Amp, Pha, nWaveData);
											}
											else if (nkind == CONST._ANY) 		//ARBデータ.
											{
												for (int a = 0; a < CONST.MAXCOUNT; a++) 
												{
													nWaveData[a] = int.Parse(sr.ReadLine(), CultureInfo.InvariantCulture);
												}
											}
											else
											{
												IsRunning = false;
												_isTestCancel = true;

												_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
												_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);

												string msg = Properties.Resources.FileIvalid;
												msg = msg + "\n" + strPath;
												throw new SystemErrorException( msg);
											}
										}

										_controller.SetWaveEditUserData(npoin+1, step.WaveTypeNumber, nWaveData);

									}
								}
							}
							catch (Exception ex) when (!_isTestCancel && !(ex is SystemErrorException || ex is System.Runtime.InteropServices.COMException))
							{
								// A wave file that cannot be read as one is not valid: the transfer stops with that error.
								IsRunning = false;
								_isTestCancel = true;
								_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
								_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);
								throw new SystemErrorException(Properties.Resources.FileIvalid + "\n" + strPath);
							}
							catch (Exception) when (!_isTestCancel)
							{
								//例外処理.
							}
						}

						//電圧チェック
						if (step.AcVoltageU > CONST.MAX_ACVOLT)
						{
							// A U voltage above MAX_ACVOLT cancels the whole transfer before this
							// step is written.
							IsRunning = false;
							_isTestCancel = true;

							_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
							_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);

							throw new SystemErrorException(Properties.Resources.VoltMaxMsg);
						}

						// Writes the step's base settings. The U voltage is passed through
						// _main.GetTransVoltage with phase index 0.
						_controller.SetProgEdit(step.Number,step.FrequencyRamp, step.Frequency,  step.AcVoltageRamp , _main.GetTransVoltage(step.AcVoltageU,0) ,
												step.DcVoltageRamp , step.DcVoltage, step.Time, step.WaveTypeNumber ,step.StatusOut, 
												step.TriggerOut, false, step.Output);

						// Record time, jump and loop in step order. Simulation clears jumps, so
						// GetTotalTimeCal counts each step once.
						stime[iStepNo] = step.Time;
						sJump[iStepNo] = step.Jump;
						sLoop[iStepNo] = step.Loop;
						if (_isSimulated)
						{
							sJump[iStepNo] = -1;
							sLoop[iStepNo] = 0;
						}
						// A jump is enabled only when the target is non-negative, the loop count
						// is positive and Jump is present in the data. Otherwise the jump is sent
						// as disabled with the same values.
						if ((step.Jump >= 0) && (step.Loop > 0) && (step.JumpSpecified) )
						{
							this._controller.SetProgEditJump(step.Number, true, step.Jump, step.Loop);
							sJumpEble[iStepNo] = true;
						}
						else
						{
							this._controller.SetProgEditJump(step.Number, false, step.Jump, step.Loop);
							sJumpEble[iStepNo] = false;
						}
						// iStepNo counts the steps written and indexes the arrays above.
						iStepNo++;

						if (strWiringmet == "3P3W") 					//三相出力.
						{
							if ((step.AcVoltageV > CONST.MAX_ACVOLT) || (step.AcVoltageW > CONST.MAX_ACVOLT))
							{
								IsRunning = false;
								_isTestCancel = true;

								_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
								_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);

								throw new SystemErrorException(Properties.Resources.VoltMaxMsg);
							}

							_controller.SetProgEditVolt(step.Number, _main.GetTransVoltage(step.AcVoltageU, 0), _main.GetTransVoltage(step.AcVoltageV, 1), _main.GetTransVoltage(step.AcVoltageW, 2));

							// A phase of -1 means no angle is set, so the Off variant is sent
							// instead.
							if (step.UVphase != -1)
								_controller.SetProgEditUvPhase(step.Number, step.UVphase);
							else
								_controller.SetProgEditUvOffPhase(step.Number);

							if (step.UWphase != -1)
								_controller.SetProgEditUwPhase(step.Number, step.UWphase);
							else
								_controller.SetProgEditUwOffPhase(step.Number);

							if (test.OutputMode == "AC+DC") 	//直流電圧の設定
							{
								_controller.SetProgEditDCVolt(step.Number, step.DcVoltage, step.DcVoltageV, step.DcVoltageW);
							}
						}

						// When _transferTrigOut is set, one extra step numbered last step + 1 is
						// appended after the final step. It lasts 0.0001 s, repeats the last
						// step's frequency and U voltage and raises trigger out. outputNo is then
						// set to 1, so SetProgStepEnd extends the program by that step. Without
						// the flag it is set to 0, and the program ends at the last step.
						if(++outputNo == test.StepData.Length)            //トリガーアウト
						{
							outputNo = _transferTrigOut ? 1 : 0;
							if(_transferTrigOut)
							{
								int nstep = step.Number + 1;
								_controller.SetProgEdit(nstep, false, step.Frequency , false , _main.GetTransVoltage(step.AcVoltageU,0) , false, step.DcVoltage,  0.0001m ,0,  false, true, false, true);
								if(strWiringmet == "3P3W")
								{
									_controller.SetProgEditVolt(nstep, _main.GetTransVoltage(step.AcVoltageU, 0), _main.GetTransVoltage(step.AcVoltageV, 1), _main.GetTransVoltage(step.AcVoltageW, 2));


									if (step.UVphase != -1)
										_controller.SetProgEditUvPhase(nstep, step.UVphase);
									else
										_controller.SetProgEditUvOffPhase(nstep);

									if (step.UWphase != -1)
										_controller.SetProgEditUwPhase(nstep, step.UWphase);
									else
										_controller.SetProgEditUwOffPhase(nstep);

									if (test.OutputMode == "AC+DC")
									{
										_controller.SetProgEditDCVolt(nstep, step.DcVoltage, step.DcVoltageV, step.DcVoltageW);
									}
								}
							}
						}
                        // Progress counts the written steps. Device errors are checked after each
                        // step, so a bad step stops the transfer there.
                        _main.Invoke(new TransferProgres(_main.ProgresTransfer) , iStepNo);
						_controller.RaiseSystemErrorIfExists( );

						// Simulation keeps each step's values and a running end time. Times of 5
						// and 10 s give spans of 5 and 15, which ElapsedTask and GetSimurationExec
						// use to find the current step.
						if (_isSimulated)
						{
							this._stimeSm[_maxstepSm] = step.Time;
							this._dUvoltSm[_maxstepSm] = step.AcVoltageU;
							this._dVvoltSm[_maxstepSm] = step.AcVoltageV;
							this._dWvoltSm[_maxstepSm] = step.AcVoltageW;
							this._dfreqSm[_maxstepSm] = step.Frequency;
							this._ddcvoltSm[_maxstepSm] = step.DcVoltage;
							if (_maxstepSm != 0)
							{
								this._stimeSpanSm[_maxstepSm] = step.Time + this._stimeSpanSm[_maxstepSm - 1];
							}
							else
							{
								this._stimeSpanSm[_maxstepSm] = step.Time;
							}
							this._maxstepSm++;
						}
					}

					//ステップ開始

					_controller.SetProgStepStar(0);
					//ステップ終了

                    _controller.SetProgStepEnd(Math.Max(0, (test.StepData.Length - 1)) + outputNo);


					//ループ回数
                    _controller.SetProgLoop(1);

					// By here the program runs once from step 0 to the last step. With 5 steps the
					// end is 4, or 5 when the trigger-out step was added.
					_controller.RaiseSystemErrorIfExists( );

					// Elapsed time restarts before any aging countdown.
					_elapsedTime = TimeSpan.Zero;
					ExecutingStatus = Properties.Resources.Transferred;		//転送完了

					// With the start timer on, an aging countdown runs before the transfer
					// finishes. If output is off (on the device, or the form's button in
					// simulation), the user is asked first, and No cancels as a manual stop.
					if (SaveDataType.Current.ResourceSettings.IsStartTimerOn) {


						if ((!_isSimulated && !_controller.IsOutputOn) ||
							(_isSimulated && !_main.IsOutputButtonOn())) {

							// A top-most owner form keeps the question in front; it is disposed
							// after either answer.
							using (Form form = new Form())
							{
								form.TopMost = true;
								DialogResult dialog = MessageBox.Show(form , 
													  Properties.Resources.IsOutOffAging, 
													  Properties.Resources.MessageBoxTitle,
													  MessageBoxButtons.YesNo,
													  MessageBoxIcon.Question);
								if (dialog == DialogResult.Yes) 
								{
									form.TopMost = false;
									form.Dispose();
								}
								else
								{
									form.TopMost = false;
									form.Dispose();
									IsRunning = false;
									_isTestCancel = true;
									_isHandStop = true;

									_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
									_main.Invoke(new TransferControl(_main.TransGmnAlarm), true);

									throw new SystemErrorException(Properties.Resources.TestCancel);
								}
							}
						}
						// Aging runs here, inside the lock and before the total time is computed.
						AgingImpl();
					}
				
					ElapsedTime = TimeSpan.FromSeconds(0);
					_main.Invoke(new MeasureValue(_main.ElapsedTime) , ElapsedTimeInString);
					// Total time follows the jumps and loops; iStepNo excludes the trigger-out
					// step.
					this.TotalTime = GetTotalTimeCal(iStepNo , stime , sJump , sLoop , sJumpEble) ;
					_main.Invoke(new RunProgres(_main.ProgresRunMax) , (int)TotalTime.TotalSeconds);
				
					//RUN ボタンを押した後から稼働中ステータスに変化するまでに
					//若干のタイムラグがあるのでここで停止する

					if (!_isSimulated)
					{
						Thread.Sleep( 400);
					}
					else
					{
						Thread.Sleep(800);
					}
			    }
				finally
				{
					try
					{
						// In an auto run, the running state and the form's controls are left as
						// they are for the program that follows.
						if(!_isAutoRun)
						{
							IsRunning = false;
							_main.Invoke(new TransferControl(_main.TransGmnClosed), true);
						}
						// Closing errors are swallowed, so they cannot replace an exception
						// already leaving the try.
						_controller.BaseInterface.VisaClose();
					}
					catch
					{
					}
				}

				// Reached only when the step loop did not return and nothing threw.
				IsTransfered = true;
			}
		}

		//　波形作成（正弦波）

		private void  CreatePeakSine( double dCf, int [] nWave )
		{
 
			// Builds one cycle of MAXCOUNT points: a sine of height 100/dCf, clipped to ±1, then
			// divided by the largest unclipped magnitude and scaled by 8191. A dCf of 100 gives a
			// plain sine peaking near 8191. A dCf of 50 gives height 2, flattened at ±1, so the
			// output tops out near 4095.
			double angle = 0;
			double dpi = 3.1415926535;					//円周率.
			dpi = dpi * 2;
			double [] dDataWave = new double [CONST.MAXCOUNT];

		 
			// マックス値検索
			double dMaxWave = 0;
			for (int iLoop = 0; iLoop < CONST.MAXCOUNT; iLoop++)
			{

				angle = dpi * iLoop / (double)CONST.MAXCOUNT;
				dDataWave[iLoop] = Math.Sin(angle) * (100 / dCf);
				dMaxWave = Math.Max(Math.Abs(dDataWave[iLoop]), dMaxWave);

				if (dDataWave[iLoop] > 1)
				{
					dDataWave[iLoop] = 1;
				}
				if (dDataWave[iLoop] < -1)
				{
					dDataWave[iLoop] = -1;
				}
			}

			for (int i = 0; i < CONST.MAXCOUNT; i++)
			{
				nWave[i] = (int)((dDataWave[i] / dMaxWave) * 8191);
			}
		}

		//.harm ファイルの 2行目から 51 行目まで、0~50 の組がデータとして入っているので、
		//それを配列に読み込み、それぞれの値を使用して最終的な正弦波の出力データを作成する。 

		private void CreateHarm( double[] dAmp , double[] dPha, int[] nWave)
		{

			// Adds 50 harmonics, the k-th at k+1 times the base frequency. Each is normalized to
			// its own peak and weighted by amplitude/100, then the sum is scaled so its largest
			// magnitude is 8191. An all-zero sum, as when every amplitude is 0, gives all-zero
			// output. With only the first amplitude at 100, the result is one sine cycle peaking
			// near 8191.
			double angle = 0;
			double dpi = 3.1415926535;					//円周率.
			dpi = dpi * 2;
			double[] dDataWave = new double [CONST.MAXCOUNT];
			double[] dDataBase = new double [CONST.MAXCOUNT]; 
			double[] dDataMax = new double[50]; 
			int[] nNum = new int [50];
			double dMaxWave = 0;
			double olddata = 0;
			for (int p = 0; p < CONST.MAXCOUNT; p++)
			{
				dDataWave[p] = 0;
			}
			for (int p = 0; p < 50; p++)
			{
				dDataMax[p] = 0;
				nNum[p] = p+1;
			}
			// Flag 1 shifts the sample position by phase/360 of the base cycle before multiplying
			// by the harmonic number, so the shift scales with the harmonic. Otherwise the phase
			// is added in the harmonic's own cycle. For the third harmonic at phase 90, flag 1
			// shifts it by 270 degrees and the other branch by 90.
			if (Settings.Default.nHarmFlag == 1)
			{
   				for (int k = 0; k < 50; k++)
				{
					for (int i = 0; i < CONST.MAXCOUNT; i++)
					{
						double dWave = (i + dPha[k] * CONST.MAXCOUNT / (double)360) / (double)CONST.MAXCOUNT;      
						if (dWave > 359.9)
						{
							dWave = dWave-360;
						}
						angle = nNum[k] * dpi * dWave;
						dDataBase[i] = Math.Sin(angle);
						dDataMax[k] = Math.Max(Math.Abs(dDataBase[i]), dDataMax[k]);
					}
					for (int i = 0; i < CONST.MAXCOUNT; i++)
					{
						double buf = dDataBase[i] / dDataMax[k] * dAmp[k] / 100;      
						dDataWave[i] = dDataWave[i] + buf;
					}
    			}
			}
			else
			{
   				for (int k = 0; k < 50; k++ )
				{
					for (int i = 0; i < CONST.MAXCOUNT; i++)
					{
						angle = ((nNum[k] * dpi) * i / (double)CONST.MAXCOUNT)+ ((dPha[k] / (double)360) * dpi) ;      
						dDataBase[i] = Math.Sin(angle);
						dDataMax[k] = Math.Max(Math.Abs(dDataBase[i]), dDataMax[k]);
					}
					for (int i = 0; i < CONST.MAXCOUNT; i++)
					{
						double buf = dDataBase[i] / dDataMax[k] * dAmp[k] / 100;      
						dDataWave[i] = dDataWave[i] + buf;
					}
    			}
   
			}

			for (int LoopA = 0; LoopA < CONST.MAXCOUNT; LoopA++)
			{
				dMaxWave = Math.Max(Math.Abs(dDataWave[LoopA]), dMaxWave);
			}

			if (dMaxWave != 0)
			{
				for (int LoopA = 0; LoopA < CONST.MAXCOUNT; LoopA++)
				{
					nWave[LoopA] = (int)(dDataWave[LoopA] / dMaxWave * 8191);
				}
			}
			else
			{
				for (int LoopA = 0; LoopA < CONST.MAXCOUNT; LoopA++)
				{
					nWave[LoopA] = 0;
				}
			}
		}

		private TimeSpan GetTotalTimeCal(int sStepNumber, decimal[] stime, int[] sJump, int[] sLoop, bool[] sJumpEble)
		{
			// Walks the steps as the program would: adds each step's time and, at an enabled jump
			// with loops left, decrements the copied loop count and restarts at the jump target. A
			// count that reaches 0 is reset, so the jump works again if that step is reached
			// later. Times of 10, 20 and 30 with step 1 jumping to 0 twice give
			// 10+20+10+20+10+20+30 = 120 s.
			decimal sbuff = 0;
			// Working copy of the loop counts; the originals are kept for the reset.
			int[] sloop = (int[])sLoop.Clone();

            for (int loop = 0; loop < sStepNumber; loop++)
			{
				sbuff += stime[loop];

				if ((sJump[loop] >=0) && (sloop[loop] >0) && (sJumpEble[loop]))
				{
					sloop[loop]--;
					// Set one before the target, so the for loop's increment lands on it.
					loop = sJump[loop] - 1;
				}
				else
				{
					sloop[loop] = sLoop[loop];
				}
			}

			// Decimal seconds become a TimeSpan through double.
			return TimeSpan.FromSeconds((double)sbuff);
		}

		// 転送後のフィニッシュ処理

		private void TransferFinished(Task previous) {
			// Runs on the UI context. The AsyncState of the TransferImpl task carries the
			// callbacks passed to Transfer.
			var state = (Tuple<Action<string>, Action>)previous.AsyncState;

			var exceptionCallback = state.Item1;
			var completedCallback = state.Item2;

			// With no exception callback, a failed transfer is not reported and the status stays
			// as it was.
			if (previous.Exception != null) {
				if (exceptionCallback != null) {

					// Cancel and validation throws set _isTestCancel, so they show StopStatus;
					// other failures show ErrStatus.
					if(_isTestCancel)
					{
						ExecutingStatus = Properties.Resources.StopStatus;
					}
					else
					{
						ExecutingStatus = Properties.Resources.ErrStatus;
					}
					IsRunning = false;
					_main.Invoke(new SetMainMesureError(_main.ProgramAbort) , "");
					exceptionCallback(ExceptionEx.GetErrorString(previous.Exception));
				}
			}
			else {

				if (completedCallback != null) {
					completedCallback();
				}

				// A transfer that returned on a stop request finishes without an exception and
				// ends up here. A manual stop shows StopStatus, otherwise EndStatus.
				if(_isTransStop || _isTestCancel)
				{
					if (_isHandStop)
					{
						ExecutingStatus = Properties.Resources.StopStatus;	
					}
					else
					{
						ExecutingStatus = Properties.Resources.EndStatus;			//終了
					}
				}
                _main.Invoke(new TransferControl(_main.TransEnd), false);


			}
		}

		#endregion

		#region 稼動

		// 稼働用のコードは、TransferImpl、TransferFinishedと似た部分がある

		// ここをまとめるのは大変なので、あえてちょっとした冗長さに目をつぶる

		// エージング処理

		private void AgingImpl() {

			// Counts whole seconds up to StartTimerExpiration on the transfer thread, still under
			// _accessLock. Progress is updated before each 1 s sleep and the elapsed display after
			// it, and a manual stop breaks out. A value of 5 shows progress 1 to 5 and ends after
			// about 5 s.
			int count = 0;
			int sec = SaveDataType.Current.ResourceSettings.StartTimerExpiration;
			this.TotalTime = TimeSpan.FromSeconds(sec) ;
			_main.Invoke(new TransferProgres(_main.ProgresTransferMax), sec);

			this.ExecutingStatus = Properties.Resources.InAging;   //エージング中

			while (count < sec)
			{
				count++;
				_main.Invoke(new TransferProgres(_main.ProgresTransfer), count);

				if(_isHandStop) break;

				Thread.Sleep( 1000);

				this.ElapsedTime = TimeSpan.FromSeconds(count);
				_main.Invoke(new MeasureValue(_main.ElapsedTime) , ElapsedTimeInString);
			}
        }

		// 稼動開始

		internal bool StartProgram(Action<string> exceptionCallback) {

			// Returns false without doing anything while a monitor timer exists; TimerDisposed
			// clears it when a run ends.
			if (_monitorTimer != null) return false;

            // The timer is created disabled. The start task enables it only after the device
            // reports no error for PROG:STAT RUN.
            _monitorTimer = new Timer {
                AutoReset = true
            };
		   _monitorTimer.Disposed += TimerDisposed;
            _monitorTimer.Elapsed += TimerElapsed;
            _monitorTimer.Interval = TimeSpan.FromMilliseconds(500).TotalMilliseconds;
			this._monitorEventRunning = 0;

			this._log = null;
			this._report = null;

            // Reset for each run. isStop lets AbortProgram act once, and the log settings are read
            // now, so later changes apply to the next run.
            isStop = false;
			_isPause = false;

			_logname = SaveDataType.Current.ResourceSettings.LogName;
			_islog = SaveDataType.Current.ResourceSettings.IsLog;
			_isreports = SaveDataType.Current.ResourceSettings.IsReports;

			// The elapsed-time thread starts at once, before the run command is sent;
			// TimerDisposed aborts it.
			this._elapesThread = new Thread(ElapsedTask){IsBackground = true};
			_elapesThread.Start();

			IsRunning = true;
			_isAutoRun = true;
			// The device start happens under the lock on a pool thread. This method returns true
			// as soon as that work is queued.
			Task.Factory.StartNew(() => {
				lock (_accessLock) {
					try {
						_programExceptionCallback = exceptionCallback;
						_programException = null;
						// 通信状態の確認
						if (!_controller.BaseInterface.IsConnect())
						{
							_controller.Connect();
						}
						// Abort, clear and initialize, then wait 200 ms before sending the run
						// command.
						_controller.AbortSequence();
						_controller.ClearInterface();
						_controller.CallInitSeq3();
						Thread.Sleep(200);
	
						_controller.StepProgRun( );

						_controller.RaiseSystemErrorIfExists("PROG:STAT RUN");
						ExecutingStatus = Properties.Resources.RunStatus;			//稼働中


						_isRunSet = true;

						_main.Invoke(new TransferControl(_main.RunPauseStatus), true );

						_elapsedTime = TimeSpan.Zero;

						_monitorTimer.Enabled  = true;
					}
					catch (Exception ex)
					{
						// On failure the program is stopped and output turned off. Disposing the
						// timer raises Disposed, and TimerDisposed passes the stored exception to
						// the callback.
						_controller.StepProgStop();					
						_controller.OutputOff();
						
						_main.Invoke(new SetMainMesureError(_main.CheckOutputStatusGmn), "");

						this._programException = ex;
						ExecutingStatus = Properties.Resources.ErrStatus;
						_main.Invoke(new SetMainMesureError(_main.MeasureError2), "");
						if (_monitorTimer != null) {
							_monitorTimer.Dispose();
						}

						this._controller.BaseInterface.VisaClose();
					}
				}
			});

			return true;
		}

		// 稼動停止・中止

		internal void AbortProgram(Action<ReportInfo> reportCallback) {

			// Only the first call in a run acts. With no timer, nothing is stopped and no report
			// is delivered.
			if (isStop) return;
			isStop = true;

			// モニタリングのタイマが止まるまでは中止操作を行わない
			// 中止の要求後、モニタリングのタイマイベントの終了と同時に、Disposedイベントが発生する
			// そのDisposedイベントハンドラでクリーンアップ

			if (_monitorTimer != null) {
				// タイマが止まるのを待つ必要があるので、別スレッドで停止させる

				var finalizeTask = Task.Factory.StartNew(() => {

					// Stop the device program under the lock, unless monitoring already saw the
					// end.
					lock(_accessLock) {
						this._controller.EnterFetchStatus();
						if(!this._controller.BaseInterface.IsConnect())
						{
							_controller.Connect();
						}
						if (ExecutingStatus != Properties.Resources.EndStatus)
						{
							_controller.StepProgStop();
						}
					}
				})
				.ContinueWith(task => {
					// ReportViewerを表示するのはタイマーイベントのハンドラが終わった後で
					this._programException = task.Exception;
					// Disposing the timer runs TimerDisposed, which reports the exception recorded
					// above, if any.
					if (_monitorTimer != null) {
						_monitorTimer.Dispose();
					}
				})
				.ContinueWith(task => {
					// The log is written once per run, named by GetFileNameEdit and its start
					// time. If the log folder is missing, the user is told and the log is dropped.
					if (_log != null) {
						string fileName = GetFileNameEdit(CurrentStandard.Name , CurrentTest.TestName);
						if(!Directory.Exists(_logname))
						{
							using (Form form = new Form())
							{
								form.TopMost = true;
								string msg = Properties.Resources.NotFoundDirectory;
								msg = msg + "\n" + _logname;
								MessageBox.Show(form, msg, Properties.Resources.MessageBoxTitle,
										MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							_log.WriteTo(Path.Combine(_logname, string.Format(fileName, _log.StartAt)));
						}
                        _log = null;
                    }

					_main.Invoke(new SetMainMesureError(_main.Programfinish), "");

				})
				.ContinueWith(task => {
					// The report callback runs on the context that called AbortProgram, so that
					// caller needs a SynchronizationContext.
					if (_report != null && reportCallback != null) {
						reportCallback(_report);
					}
				}, TaskScheduler.FromCurrentSynchronizationContext())
				;
			}
		}

		// ログファイル名の作成

		private string GetFileNameEdit(string name, string testname)
		{
			// Uses the test name up to its first space. A standard "S1" and test "Dip 30" give
			// "S1-Dip-{0:yyyyMMdd}.{0:HHmmss}.csv", a format string that AbortProgram fills with
			// the log's start time.
			int space = testname.IndexOf(" ");
			string fileName = name + "-" + (space < 0 ? testname : testname.Substring(0 , space)) + "-{0:yyyyMMdd}.{0:HHmmss}.csv";

			return fileName;
		}

		// モニタリングのタイマイベントハンドラ

		private void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e) {
			// Runs on a timer thread. If a previous tick is still inside, this one is dropped
			// instead of queued.
			if (Interlocked.CompareExchange(ref _monitorEventRunning, 1, 0) == 1) return;

			// Ticks do nothing until the start task has sent the run command.
			if(_isRunSet == false)
				return;
	
			ReportInfo.Mode reportMode = new ReportInfo.Mode();

			try {
				lock (_accessLock) {

                // 通信状態の確認
                if (!_controller.BaseInterface.IsConnect())
                {
                    _controller.Connect();
                }

					// The log and the report are created on the first tick of a run, from the
					// current selection and settings.
					if (_log == null && _islog) {
						this._log = new LogInfo(
							DateTime.Now,
							CurrentStandard.Name,
							CurrentRevision.Name,
							CurrentCategory1.Name,
							CurrentCategory2.Name,
							CurrentTest.TestName,
							IsThreePhase ? Properties.Resources.ThreePhase : Properties.Resources.SinglePhase,
							IsThreePhase,
							OutputMode,
							OutputRange
						);
					}
					// Three phase uses ACDC3P for AC+DC and AC3P otherwise. Single phase uses AC1P
					// for AC, DC1P for DC and ACDC1P for the rest.
					if (_report == null)
					{
						if (IsThreePhase)
						{
							if (IsAcDc)
							{
								reportMode = ReportInfo.Mode.ACDC3P;
							}
							else
							{
								reportMode = ReportInfo.Mode.AC3P;
							}
						}
						else if (IsAcSinglePhase)
						{
							reportMode = ReportInfo.Mode.AC1P;
						}
						else if (IsDc)
						{
							reportMode = ReportInfo.Mode.DC1P;
						}
						else
						{
							reportMode = ReportInfo.Mode.ACDC1P;
						}

						this._report = new ReportInfo(
							CurrentStandard.Name,
							CurrentRevision.Name,
							CurrentCategory1.Name,
							CurrentCategory2.Name,
							IsThreePhase ? Properties.Resources.RepThreePhase : Properties.Resources.RepSinglePhase,
							reportMode,
							_currentTest.OutputRangeString,
							CurrentTest.TestName,
							DateTime.Now,
							SaveDataType.Current.ResourceSettings.Company,
							SaveDataType.Current.ResourceSettings.TestEngineer,
							SaveDataType.Current.ResourceSettings.EUT,
							SaveDataType.Current.ResourceSettings.Memo,
							_main._idnData
							,_main._sRepeatCount
						);

                        // The report lists every step. IsWave is set if any step uses a wave
                        // number other than 0.
                        this._report.IsWave = false;
                        foreach (var step in CurrentTest.StepData)
                        {
                            if (step.WaveTypeNumber != 0)
                            {
                                this._report.IsWave = true;
                            }
                            string strReport;
                            // One file name is shown when all three match or V and W are empty;
                            // otherwise all three are labelled, as in "U:a V:b W:c".
                            if ((step.UphaseFileName == step.VphaseFileName && step.UphaseFileName == step.WphaseFileName) ||
                                 (step.VphaseFileName == "" && step.WphaseFileName == ""))
                            {
                                strReport = step.UphaseFileName;
                            }
                            else
                            {
                                strReport = "U:" + step.UphaseFileName + " V:" + step.VphaseFileName + " W:" + step.WphaseFileName;
                            }

                            _report.AddEntry(new ReportEntry(
                                 step.Number, step.AcVoltageU, step.AcVoltageV, step.AcVoltageW,
                                 step.DcVoltage, step.DcVoltageV, step.DcVoltageW,
                                 step.Time, step.AcVoltageRamp, step.DcVoltageRamp,
                                 step.Frequency,	step.FrequencyRamp, step.Output,
                                 step.WaveTypeNumber,
                                 step.JumpSpecified ? (int?)step.Jump : null, step.LoopSpecified ? (int?)step.Loop : null,
                                 strReport
                            )
                           );
                        }

						if (!_skipReportInfo)
						{
							_reportInfoList.Add(_report);
						}
					}
					// After a manual stop the report is kept, but no more device status is read.
					if(_isHandStop)
					{
						return;
					}

		

//					登録ステップ状況の問合せ

					string strstat = _controller.QueryProgExec();
  
					// In simulation, the reply is built by GetSimurationExec from the elapsed
					// time.
					if(_isSimulated)
					{
						strstat = GetSimurationExec();
					}

					// No reply, a reply that does not split into four tokens, or an unreadable
					// step number stops the program, turns output off and shows an error.
					if(strstat == null)
					{
						_controller.StepProgStop();					
						_controller.OutputOff();

						_main.Invoke(new SetMainMesureError(_main.MeasureError), "");
						ExecutingStatus = Properties.Resources.ErrStatus;
						return;
					}

					string [] strTokens = strstat.Split(StatusSplitCharacters , StringSplitOptions.RemoveEmptyEntries);
					if (strTokens.Length != 4) {
						_controller.StepProgStop();					
						_controller.OutputOff();
						_main.Invoke(new SetMainMesureError(_main.MeasureErrorWithText), "Invalid Status " + strstat + " PROG:EXEC?");
						ExecutingStatus = Properties.Resources.ErrStatus;
						return;
					}

					int nstepnumber;
					if (!int.TryParse(strTokens[3] , NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture , out nstepnumber)) {
						_controller.StepProgStop();					
						_controller.OutputOff();
						_main.Invoke(new SetMainMesureError(_main.MeasureErrorWithText), "Invalid Status " + strstat + " PROG:EXEC?");
						ExecutingStatus = Properties.Resources.ErrStatus;
						return;
					}

					// Output state is read again only when the step number changes; simulation
					// always shows output on.
					if (_oldStepNumber != nstepnumber)
					{

						if(_isSimulated)
						{
							_main.Invoke(new TransferControl(_main.RunOutputStatus), true);		
						}
						else
						{

							string strOut = null;
							int nret = _controller.IsOutPut(out strOut);					//出力ステータスの確認。
							if (nret == -1)
							{
								_controller.StepProgStop();					
								_controller.OutputOff();
								_main.Invoke(new SetMainMesureError(_main.MeasureError), "");
								ExecutingStatus = Properties.Resources.ErrStatus;
								return;
							}
							// Output counts as on when the trimmed reply is "1".
							bool bOut = (strOut ?? "").Trim() == Convert.ToString(1);
							if (bOut)
							{
								_main.Invoke(new TransferControl(_main.RunOutputStatus), true);							
							}
							else
							{
								_main.Invoke(new TransferControl(_main.RunOutputStatus), false);
							}

						}

						_oldStepNumber = nstepnumber;
					}

					// The elapsed time is only validated: a bad value is an error, but the number
					// is not used.
					double elapesedTime;
					if (!double.TryParse(strTokens[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out elapesedTime)) {
						_controller.StepProgStop();					
						_controller.OutputOff();
						_main.Invoke(new SetMainMesureError(_main.MeasureErrorWithText), "Invalid elapsed time. " + strstat + " PROG:EXEC?");
						ExecutingStatus = Properties.Resources.ErrStatus;
						return;
					}

					// A step of -1 keeps the last step number shown.
					if(nstepnumber != -1)
						CurrentStepNumber  = nstepnumber;

					_main.Invoke(new DataGridRowEdit(_main.SetStepRow), CurrentStepNumber);

					// The first token becomes the status. The stop token means the program ended:
					// the status shows StopStatus after a manual stop and EndStatus otherwise.
					// After 500 ms the protection flags are checked once more before the end is
					// reported and _isRunSet is cleared.
					ExecutingStatus = strTokens[0];
					if (ExecutingStatus == Properties.Resources.StopStatus) {		//終了?
						if (_isHandStop)
						{
							ExecutingStatus = Properties.Resources.StopStatus;
						}
						else
						{
							ExecutingStatus = Properties.Resources.EndStatus;
						}
						Thread.Sleep(500);
						int protect = CheckQuestionableRegister();
						//進捗情報を取得できない(つまり最後にQUESチェックができない)のはエラー扱いにする
						if (protect == -1 && !isStop) {
							_main.Invoke(new SetMainMesureError(_main.MeasureError), "");
							ExecutingStatus = Properties.Resources.ErrStatus;
							return;
						}
						if (protect == 0) {			//ストール検査
							_main.Invoke(new SetMainMesureError(_main.MeasureProtect), "");
							return;
						}

                        // Cleared so later ticks return before touching the device.
                        _isRunSet = false;


						_main.Invoke(new SetMainMesureError(_main.ProgramEnd), "");
						_main.Invoke( new TransferControl(_main.RunPauseStop), true);
						
						return;
					}
					else if (ExecutingStatus == "PAUS") {

						// The device's PAUS token is shown as PAUSE and sets _isPause, which
						// freezes ElapsedTask's stopwatch; a RUN status clears it below.
						ExecutingStatus = "PAUSE";		//一時停止中
						_isPause = true;

						_main.Invoke( new TransferControl(_main.RunPauseStatus), false);
					}

					if(ExecutingStatus == Properties.Resources.RunStatus)
                    {
                        _isPause = false;
                        _main.Invoke(new TransferControl(_main.RunPauseStatus), true);
					}


					// A result of 1 means readings are available. -1 is an error unless a stop is
					// under way, and other values skip the readings this tick.
					int nret2 = _controller.GetFetchStatus();
					if (nret2 == -1 && !isStop) {
						_controller.StepProgStop();					
						_controller.OutputOff();
						_main.Invoke(new SetMainMesureError(_main.MeasureError), "");
						ExecutingStatus = Properties.Resources.ErrStatus;
						return;
					}
					if (nret2 == 1) {

						double voltU, voltV, voltW, freq;

						double currU, currV, currW;
						double powerU, powerV, powerW, powerT;

						string[] data = new string[4];
						string[] curr = new string[3];
						string[] power = new string[4];
						
						string outmode = OutputMode ;
						string wiring = (IsThreePhase) ? "3P" : "1P";

						if(!_isSimulated)
						{
							// The device or the simulation fills voltages U, V, W and frequency,
							// three currents, and three powers plus a total.
							nret2 = _controller.GetAcVoltageFreq(ref data, outmode, wiring, ref curr , ref power);
						}
						else
						{
							nret2 = GetAcVoltageFreqSim(ref data, outmode, wiring, ref curr , ref power , ref nstepnumber);
						}

						if (nret2 == -1 && !isStop) {
							_main.Invoke(new SetMainMesureError(_main.MeasureError), "");
							ExecutingStatus = Properties.Resources.ErrStatus;
							return;
						}
	
                        // Each value shows with three decimals, frequency with two. Null, "---" or
                        // unparsable text shows "---" and logs 0. A reply of 1.5E+2 parses to 150
                        // and shows as 150.000, with the separator of the current culture.
                        if (data[0] != null && data[0] != "---" &&
                            double.TryParse(data[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out voltU))
                        {
                            this.VoltageU = voltU.ToString("f3");
                        }
                        else
                        {
                            this.VoltageU = "---";
                            voltU = 0;
                        }

                        if (data[1] != null && data[1] != "---" &&
                            double.TryParse(data[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out voltV))
                        {
                            this.VoltageV = voltV.ToString("f3");
                        }
                        else
                        {
                            this.VoltageV = "---";
                            voltV = 0;
                        }

                        if (data[2] != null && data[2] != "---" &&
                            double.TryParse(data[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out voltW))
                        {
                            this.VoltageW = voltW.ToString("f3");
                        }
                        else
                        {
                            this.VoltageW = "---";
                            voltW = 0;
                        }

                        if (data[3] != null && data[3] != "---" &&
                            double.TryParse(data[3], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out freq))
                        {
                            this.Frequency = freq.ToString("f2");
                        }
                        else
                        {
                            this.Frequency = "---";
                            freq = 0;
                        }


						if (curr[0] != null && curr[0] != "---" &&
							double.TryParse(curr[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture , out currU)) 
						{
							this.CurrentU = currU.ToString("f3");
						}
						else
						{
							this.CurrentU = "---";
							currU = 0;
						}

						if (curr[1] != null && curr[1] != "---" &&
							double.TryParse(curr[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture , out currV)) 
						{
							this.CurrentV = currV.ToString("f3");
						}
						else
						{
							this.CurrentV = "---";
							currV = 0;
						}

						if (curr[2] != null && curr[2] != "---" &&
							double.TryParse(curr[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture , out currW)) 
						{
							this.CurrentW = currW.ToString("f3");
						}
						else
						{
							this.CurrentW = "---";
							currW = 0;
						}

						if (power[0] != null && power[0] != "---" &&
							double.TryParse(power[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture , out powerU)) 
						{
							this.PowerU = powerU.ToString("f3");
						}
						else
						{
							this.PowerU = "---";
							powerU = 0;
						}

						if (power[1] != null && power[1] != "---" &&
							double.TryParse(power[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture , out powerV)) 
						{
							this.PowerV = powerV.ToString("f3");
						}
						else
						{
							this.PowerV = "---";
							powerV = 0;
						}

						if (power[2] != null && power[2] != "---" &&
							double.TryParse(power[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture , out powerW)) 
						{
							this.PowerW = powerW.ToString("f3");
						}
						else
						{
							this.PowerW = "---";
							powerW = 0;
						}

						if (power[3] != null && power[3] != "---" &&
							double.TryParse(power[3], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture , out powerT)) 
						{
							this.PowerTotal = powerT.ToString("f3");
						}
						else
						{
							this.PowerTotal = "---";
							powerT = 0;
						}


						_main.Invoke(new MeasureValue(_main.SetVoltageU), VoltageU);
						_main.Invoke(new MeasureValue(_main.SetVoltageV), VoltageV);
						_main.Invoke(new MeasureValue(_main.SetVoltageW), VoltageW);

						_main.Invoke(new MeasureValue(_main.SetCurrU), CurrentU);
						_main.Invoke(new MeasureValue(_main.SetCurrV), CurrentV);
						_main.Invoke(new MeasureValue(_main.SetCurrW), CurrentW);

						_main.Invoke(new MeasureValue(_main.SetPowerU), PowerU);
						_main.Invoke(new MeasureValue(_main.SetPowerV), PowerV);
						_main.Invoke(new MeasureValue(_main.SetPowerW), PowerW);
						_main.Invoke(new MeasureValue(_main.SetFreq), Frequency);

						_main.Invoke(new MeasureValue(_main.SetTotalPower), PowerTotal);

						// A log entry is added for each tick that got readings.
						if (_islog)
						{
							this._log.AddEntry(DateTime.Now, voltU, voltV, voltW, currU, currV, currW, powerU, powerV, powerW, freq, powerT);
						}
					}


					// Protection flags are checked every tick; a set flag shows its labels and
					// ends this tick's handling.
					nret2 = CheckQuestionableRegister();
					//進捗情報を取得できない(つまり最後にQUESチェックができない)のはエラー扱いにする
					if (nret2 == -1 && !isStop) {
						_main.Invoke(new SetMainMesureError(_main.MeasureError), "");
						ExecutingStatus = Properties.Resources.ErrStatus;
						return;
					}
					if (nret2 == 0) {	//ストール検査
						_main.Invoke(new SetMainMesureError(_main.MeasureProtect), "");
						return;
					}

					_controller.CallInitSeq3();
				}
			}
			catch (Exception ex) {
				// Any exception ends monitoring: disposing the timer runs TimerDisposed, which
				// reports it.
				this._programException = ex;
				if (_monitorTimer != null) {
					_monitorTimer.Dispose();
				}
			}
			finally {
				// Released on every exit from the try, including the early returns.
				Interlocked.Exchange(ref _monitorEventRunning, 0);
			}
		}

		// QUESレジスタを確認して、結果を返す
		private int CheckQuestionableRegister() {

			// Returns -1 when the query gives no reply, and 1 when none of the seven flags is set.
			// Otherwise it sets ExecutingStatus to the labels of the set flags and returns 0: with
			// Ov and Oc set, the status reads like "OVP / OCP". Text that int.Parse cannot read
			// throws into TimerElapsed's handler. Simulation always returns 1.
			if (_isSimulated == false)
			{
				string tempstat = _controller.QueryStatQues();
				//進捗情報を取得できないのはエラー扱いにする
				if (tempstat == null)
					return -1;

				int nquestat = int.Parse(tempstat, CultureInfo.InvariantCulture);
				PcrControl.StatusQuestionableRegister ques = (PcrControl.StatusQuestionableRegister)nquestat;
				// A flag counts only when all of its bits are set.
				var msg = string.Join(" / ",
									  _questionableRegisterStatuses.Where(q => (ques & q.Key) == q.Key).Select(q => q.Value));
				if (string.IsNullOrWhiteSpace(msg)) {
					return 1;
				}
				else {
					ExecutingStatus = msg;
					return 0;
				}
			}
			else
				return 1;
		}
		/// <summary>
		/// Builds a PROG:EXEC?-style reply (status, time, 1, step) from the elapsed time and the
		/// spans stored at transfer. With spans of 5 and 15 s and 7 s elapsed, ElapsedTask has set
		/// _curstepSm to 2, so the reply is RUN at step 1. From 15 s on, it is StopStatus at the
		/// last step, 1.
		/// </summary>
		private string  GetSimurationExec()
		{
            System.Globalization.CultureInfo culy = System.Globalization.CultureInfo.InvariantCulture;
            System.Globalization.NumberFormatInfo format = culy.NumberFormat;

			string thikStatus;

            TimeSpan d = ElapsedTime;
            if ((int)d.TotalSeconds >= (int)this._stimeSpanSm[_maxstepSm - 1])
            {
                int stepSeconds = 0;
                // The time field uses exponent format with the invariant culture, so
                // TimerElapsed's parse accepts it.
                string strThiktime = stepSeconds.ToString("E", format);
                thikStatus = Properties.Resources.StopStatus + "," + strThiktime + ",1," + (_maxstepSm - 1).ToString();
            }
            else
            {
                TimeSpan elp = ElapsedTime;
                decimal stepSeconds = ((int)elp.TotalSeconds - this._stimeSm[_curstepSm - 1]);
                string strThiktime = stepSeconds.ToString("E", format);

                thikStatus = Properties.Resources.RunStatus + "," + strThiktime + ",1," + (_curstepSm-1).ToString();
            }
			return thikStatus;
		}
		
		// 稼働経過時間を表示
		private void ElapsedTask() {
			// Runs on a background thread every 200 ms. It keeps stopwatch time, excluding pauses,
			// in ElapsedTime and pushes it and the progress to the form. It ends when the elapsed
			// time reaches TotalTime, when a manual stop is set, or when TimerDisposed aborts it.
			System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
			sw.Start();
			bool isStopped = false;

			while (true) {
				Thread.Sleep(200);


				if (_isPause) {
					sw.Stop();
					isStopped = true;
					continue;
				}
				else if (isStopped) {
					sw.Start();
					isStopped = false;
				}

				this.ElapsedTime = sw.Elapsed;
				_main.Invoke(new MeasureValue(_main.ElapsedTime) , ElapsedTimeInString);

				// Progress update errors are ignored, so the clock keeps going.
				try{
					_main.Invoke(new RunProgres(_main.ProgresRun), (int)this.ElapsedTime.TotalSeconds);
				}
				catch
				{
				}

				// In simulation, the current step is the first whose end time is still ahead: with
				// spans of 5 and 15 and 7 s elapsed, _curstepSm becomes 2.
				if (_isSimulated == true)
				{
					int i;
					for (i = 0; i < 600; i++)
					{
						if (this._stimeSpanSm[i] > (int)this.ElapsedTime.TotalSeconds)
						{
							this._curstepSm = (i + 1);
							break;
						}
					}
				}
				if((int)this.ElapsedTime.TotalSeconds >= (int)this.TotalTime.TotalSeconds || _isHandStop)
				{
					break;
				}
			}

			sw.Stop();

		}

        /// <summary>
        /// Fakes readings for step StepNm from the values stored at transfer, adding up to 0.01 of
        /// random noise to each. Voltage and frequency stay near the step's settings and current
        /// near 0.12, with power as voltage times current and the total as the sum of phases. A 100
        /// V AC single-phase step gives about 100 V, 0.12 A and 12 W, with V and W shown as "---".
        /// A negative step returns 1 and leaves the arrays unchanged.
        /// </summary>
        public int GetAcVoltageFreqSim(ref string[] data, string Mode, string wiring, ref string[] curr, ref string[] power, ref int StepNm)
        {
			string Ustr = null ; 
			string Vstr = null ; 
			string Wstr = null ; 
			string  Fstr = null ; 
			string current1Str= null;
			string current2Str= null;
			string current3Str= null;
			string power1Str= null;
			string power2Str= null;
			string power3Str= null;
			string powerTStr= null;

			double powerfactor = 0.12;
			Random rnd = new Random();

			if(StepNm < 0)
			return 1;

            System.Globalization.CultureInfo culy = System.Globalization.CultureInfo.InvariantCulture;
            System.Globalization.NumberFormatInfo format = culy.NumberFormat;

            // DC uses the stored DC voltage for U and reports no frequency.
            if (Mode != "DC")
            {
                double rndn = rnd.NextDouble() * 0.01;
                double Fres = (double)this._dfreqSm[StepNm] + rndn;
                Fstr = Fres.ToString("G", format);

                rndn = rnd.NextDouble() * 0.01;
                double Ures = (double)this._dUvoltSm[StepNm] + rndn;
                Ustr = Ures.ToString("G", format);

                if (wiring == "3P")
                {
                    rndn = rnd.NextDouble() * 0.01;
                    double Vres = (double)this._dVvoltSm[StepNm] + rndn;
                    Vstr = Vres.ToString("G", format);

                    rndn = rnd.NextDouble() * 0.01;
                    double Wres = (double)this._dWvoltSm[StepNm] + rndn;
                    Wstr = Wres.ToString("G", format);
                }
                else
                {
                    Vstr = "---";
                    Wstr = "---";
                }

                rndn = rnd.NextDouble() * 0.01;
                double current1 = powerfactor + rndn;
                current1Str = current1.ToString("G", format);

                if (wiring == "3P")
                {
                    rndn = rnd.NextDouble() * 0.01;
                    double current2 = powerfactor + rndn;
                    current2Str = current2.ToString("G", format);


                    rndn = rnd.NextDouble() * 0.01;
                    double current3 = powerfactor + rndn;
                    current3Str = current3.ToString("G", format);
                }
                else
                {
                    current2Str = "---";
                    current3Str = "---";
                }

                double power1 = double.Parse(Ustr, CultureInfo.InvariantCulture) *
                                double.Parse(current1Str, CultureInfo.InvariantCulture);
                power1Str = power1.ToString("G", format);

                if (wiring == "3P")
                {
                    double power2 = double.Parse(Vstr, CultureInfo.InvariantCulture) *
                                    double.Parse(current2Str, CultureInfo.InvariantCulture);
                    power2Str = power2.ToString("G", format);

                    double power3 = double.Parse(Wstr, CultureInfo.InvariantCulture) *
                                    double.Parse(current3Str, CultureInfo.InvariantCulture);
                    power3Str = power3.ToString("G", format);
                }
                else
                {
                    power2Str = "---";
                    power3Str = "---";
                }

                if (wiring == "3P")
                {
                    double powerTotal = double.Parse(power1Str, CultureInfo.InvariantCulture) +
                                 double.Parse(power2Str, CultureInfo.InvariantCulture) +
                                 double.Parse(power3Str, CultureInfo.InvariantCulture);
                    powerTStr = powerTotal.ToString("G", format);
                }
                else
                {
                    powerTStr = power1Str;
                }
            }
			else
			{
                Vstr = "---";
                Wstr = "---";
                Fstr = "---";
                power2Str = "---";
                power3Str = "---";

                double rndn = rnd.NextDouble() * 0.01;
                double Ures =  (double)this._ddcvoltSm[StepNm] + rndn;
                Ustr = Ures.ToString("G", format);

                rndn = rnd.NextDouble() * 0.01;
                double current1 = powerfactor + rndn;
                current1Str = current1.ToString("G", format);

				power1Str = (double.Parse(Ustr, System.Globalization.CultureInfo.InvariantCulture) * 
					double.Parse(current1Str, System.Globalization.CultureInfo.InvariantCulture)).ToString("G", format);

				powerTStr = power1Str;
			}



			data[0] = Ustr;
			data[1] = Vstr;
			data[2] = Wstr;
			data[3] = Fstr;

			curr[0] = current1Str;
			curr[1] = current2Str;
			curr[2] = current3Str;

			power[0] = power1Str;
			power[1] = power2Str;
			power[2] = power3Str;
			power[3] = powerTStr;

			return 1;
		}

		// モニタリングのタイマを破棄するときのイベント

		private void TimerDisposed(object sender, EventArgs e) {
			// Runs after the timer is disposed, whether by AbortProgram, a failed start or a
			// failing tick. Clearing _monitorTimer lets StartProgram run again, and the elapsed
			// thread is aborted.
			this._controller.ExitFetchStatus();
			var exception = this._programException;
			var handler = this._programExceptionCallback;
			this._monitorTimer = null;
			this._elapesThread.Abort();

			// A status still at RUN or PAUSE becomes StopStatus after a manual stop, and EndStatus
			// otherwise.
			if (ExecutingStatus == Properties.Resources.RunStatus || ExecutingStatus == "PAUSE")
			{
				if (_isHandStop)
				{
					ExecutingStatus = Properties.Resources.StopStatus;
				}
				else
				{
					ExecutingStatus = Properties.Resources.EndStatus;
				}
			}

			// Errors go through Send to the callback given to StartProgram.
			if (exception != null && handler != null) {
				IsRunning = false;
				Send(handler, ExceptionEx.GetErrorString(exception));
			}
		}
		#endregion

		/// <summary>
		/// The step editor gets the current selection, the controller and the simulation flag;
		/// UpdateTest takes its result back.
		/// </summary>
		internal StepListFormBindingModel CreateTestEditBinding() {
			return new StepListFormBindingModel(_main, this._controller, CurrentStandard, CurrentRevision,
												CurrentCategory1, CurrentCategory2, CurrentTest ,_isSimulated);
		}

		internal void UpdateTest(StepListFormBindingModel stepListBinding) {
			// Nothing happens unless the editor changed something or is in edit mode.
			if (!stepListBinding.IsDirty && !stepListBinding.IsEdit) return;

			// The edited test's position is found before any copy is made.
			int testIndex = Array.IndexOf(CurrentCategory2.Test, stepListBinding.OriginalTest);

			// Editing a built-in category 2 first makes a user copy, named from the
			// UserCategoryNameHolder format. The copy is appended to category 1 and selected, so
			// the edit lands in it.
			if (!CurrentCategory2.IsUser) {

				Category2Type category2 = _currentCategory2.Clone();
				category2.Name = string.Format(Resources.MainFormResources.UserCategoryNameHolder, category2.Name);
				category2.IsUser = true;

				CurrentCategory1.Category2 = CurrentCategory1.Category2.Concat(Enumerable.Repeat(category2, 1)).ToArray();
				RefreshCurrentCategories2();
				CurrentCategory2 = category2;
			}

			// Mark the category dirty for saving and reset any earlier cancelled save.
			CurrentCategory2.IsDirty = true;
			CurrentCategory2.IsSaveCancelled = false;
			// Replace the test, rebuild the test list and select the edited test.
			CurrentCategory2.Test[testIndex] = stepListBinding.CurrentTest;
			RefreshCurrentTests();
			CurrentTest = CurrentCategory2.Test[testIndex];
		}

		internal void LoadUserData(string fileName) {
			// Every category 2 read from the file is marked as user data with this file name; the
			// first one found is selected afterwards.
			TestsType other = TestsType.DeserializeFromFile(fileName);

			Category2Type selectedCategory2 = null;

			foreach (var category2 in
					(from standard in other.Standard
					 from revision in standard.Revision
					 from category1 in revision.Category1
					 from category2 in category1.Category2
					 select category2)) {

				if (selectedCategory2 == null) {
					selectedCategory2 = category2;
				}

				category2.IsUser = true;
				category2.FileName = fileName;
			}

			// Existing user data is dropped before merging. A file with no category 2 ends here,
			// with only that done.
			this.DiscardUserData(selectedCategory2 , false);

			if (selectedCategory2 == null) return;

			_data.Merge(other);

			// The phase follows the first category 2. ResetCurrentStandards runs again below
			// because PhaseMode only re-filters when the phase changes, and the merged data must
			// be listed either way.
			if (selectedCategory2.IsThreePhase) {
				this.PhaseMode = FilterType.ThreePhase;
			}
			else {
				this.PhaseMode = FilterType.SinglePhase;
			}

			this.ResetCurrentStandards();

			// Select the new data from the top down by the parent ids stored on the first category
			// 2; category 2 must also be a user entry.
			this.CurrentStandard = (
				from s in CurrentStandards
				where s.Id == selectedCategory2.Standard.Id
				select s).FirstOrDefault();

			this.CurrentRevision = (
				from r in CurrentRevisions
				where r.Id == selectedCategory2.Revision.Id
				select r).FirstOrDefault();

			this.CurrentCategory1 = (
				from c1 in CurrentCategories1
				where c1.Id == selectedCategory2.Category1.Id
				select c1).FirstOrDefault();

			this.CurrentCategory2 = (
				from c2 in CurrentCategories2
				where c2.Id == selectedCategory2.Id && c2.IsUser == selectedCategory2.IsUser
				select c2).FirstOrDefault();
		}

		/// <summary>
		/// Lets the form set IsTransfered directly; only a changed value raises a notification.
		/// </summary>
		public void SetTransfered(bool value) {
			IsTransfered = value;
		}

	}
}
