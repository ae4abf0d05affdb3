/*
 * Holds the header data and result rows for one test report. The constructor fixes the standard,
 * revision, categories, test name, wiring method, mode, range and start time, which are read-only
 * after that. The company, engineer, EUT, memo, supply source and repeat count stay editable
 * through setters. Rows are added one at a time with AddEntry and read back as an array. IsWave is
 * a separate flag that the constructor never sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SD012_PCR_LE.BindingModel.LogAndReports
{
    public class ReportInfo
    {
        /// <summary>
        /// Each Is* property below tests for exactly one of these values, so a three-phase AC run
        /// reports IsAcThree true and IsAcSingle false.
        /// </summary>
        public enum Mode { AC1P, DC1P, ACDC1P, AC3P, ACDC3P };

        readonly DateTime _startAt;

        readonly string _standardName;
        readonly string _revisionName;
        readonly string _category1Name;
        readonly string _category2Name;
        readonly string _testName;
        readonly string _wiringMethod;
        readonly Mode _mode;
        
        readonly string _modeText;
        readonly string _rangeText;

        string _company;
        string _testEngineer;
        string _EUT;
        string _memo;
        string _supplySource;
        string _repeatCount;

        /// <summary>
        /// Created empty by the constructor and only grown through AddEntry; nothing here removes
        /// or reorders items.
        /// </summary>
        readonly List<ReportEntry> _entries;

        /// <summary>
        /// Left at the default false until a caller sets IsWave.
        /// </summary>
        bool _isWave;

        /// <summary>
        /// The range and repeat count arrive as text and are stored unchanged, with no parsing or
        /// checks, so RangeText and RepeatCount return exactly what the caller passed.
        /// </summary>
        public ReportInfo(string standardName, string revisionName, string category1Name, string category2Name, string wiringMethod,
                          Mode mode,
                          string range,
                          string testName,
                          DateTime startAt,
                          string company, string testEngineer, string EUT, string memo, string supplySource,string repeatcount)
        {
            _startAt = startAt;

            _standardName = standardName;
            _revisionName = revisionName;
            _category1Name = category1Name;
            _category2Name = category2Name;
            _testName = testName;
            _wiringMethod = wiringMethod;
            _mode = mode;

            // Maps the mode to the text shown in the report. AC1P and AC3P both give "AC", and
            // ACDC1P and ACDC3P both give "AC+DC", so the phase count is not in this text. A mode
            // value outside the five named ones leaves ModeText null.
            if (_mode == Mode.AC1P)
            {
                _modeText = "AC";
            }
            else if (_mode == Mode.DC1P)
            {
                _modeText = "DC";
            }
            else if (_mode == Mode.ACDC1P)
            {
                _modeText = "AC+DC";      
            }
            else if (_mode == Mode.AC3P)
            {
                _modeText = "AC";
            }
            else if (_mode == Mode.ACDC3P)
            {
                _modeText = "AC+DC";
            }

            _rangeText = range;

            _company = company;
            _testEngineer = testEngineer;
            _EUT = EUT;
            _memo = memo;
            _supplySource = supplySource;
            _repeatCount = repeatcount;

            _entries = new List<ReportEntry>();
        }

        /// <summary>
        /// Appends in call order with no null or duplicate check, so Entries lists rows in the
        /// order they were added, repeats included.
        /// </summary>
        public void AddEntry(ReportEntry entry)
        {
            _entries.Add(entry);
        }

        public bool IsAcSingle { get { return _mode == Mode.AC1P; } }
        public bool IsDcSingle { get { return _mode == Mode.DC1P; } }
        public bool IsAcDcSingle { get { return _mode == Mode.ACDC1P; } }
        public bool IsAcThree { get { return _mode == Mode.AC3P; } }
        public bool IsAcDcThree { get { return _mode == Mode.ACDC3P; } }

        public string ModeText { get { return _modeText; } }
        public string RangeText { get { return _rangeText; } }

        public DateTime StartAt { get { return _startAt; } }

        public string StandardName { get { return _standardName; } }
        public string RevisionName { get { return _revisionName; } }
        public string Category1Name { get { return _category1Name; } }
        public string Category2Name { get { return _category2Name; } }
        public string TestName { get { return _testName; } }
        public string WiringMethod { get { return _wiringMethod; } }

        /// <summary>
        /// Unlike the header fields above, these six can be replaced after construction, for
        /// example when the user edits report details before output.
        /// </summary>
        public string Company { get { return _company; } set { _company = value; } }
        public string TestEngineer { get { return _testEngineer; } set { _testEngineer = value; } }
        public string EUT { get { return _EUT; } set { _EUT = value; } }
        public string Memo { get { return _memo; } set { _memo = value; } }
        public string SupplySource { get { return _supplySource; } set { _supplySource = value; } }
        public string RepeatCount { get { return _repeatCount; } set { _repeatCount = value; } }

        /// <summary>
        /// ToArray builds a new array on each read, so resizing or replacing slots in the returned
        /// array never changes the stored list. Callers that loop over Entries should read it once
        /// rather than on every pass.
        /// </summary>
        public ReportEntry[] Entries { get { return _entries.ToArray(); } }

        public bool IsWave { get { return _isWave; } set { _isWave = value; } }
    }
}
