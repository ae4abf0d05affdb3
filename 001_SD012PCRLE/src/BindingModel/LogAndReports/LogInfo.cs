using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SD012_PCR_LE.BindingModel.LogAndReports
{
    /// <summary> ログエントリのリストと、それに対応する試験条件や開始時刻などの情報を保持する。 </summary>
    public class LogInfo
    {
        // 開始時刻
        readonly DateTime _startAt;
        // 規格名
        readonly string _standardName;
        // 改定名
        readonly string _revisionName;
        // 第1分類項目
        readonly string _category1Name;
        // 第2分類項目
        readonly string _category2Name;
        // 試験項目
        readonly string _testName;
        // 配線方式
        readonly string _wiringMethod;
        // 3相4線モードならtrue
        readonly bool _threePhaseMode;
        // モード
        readonly string _mode;
        // レンジ
        readonly string _range;
        // ログエントリーを格納するList
        readonly List<LogEntry> _entries;

        /// <summary> LogInfoクラスのコンストラクタ </summary>
        /// <param name="startAt"> 開始時刻 </param>
        /// <param name="standardName"> 規格名 </param>
        /// <param name="revisionName"> 改定名 </param>
        /// <param name="category1Name"> 分類項目1名 </param>
        /// <param name="category2Name"> 分類項目2名 </param>
        /// <param name="testName"> 試験名 </param>
        /// <param name="wiringMethod"> 配線方式 </param>
        /// <param name="threePhaseMode"> モード(true=3相4線) </param>
        /// <param name="mode"> モード </param>
        /// <param name="range"> レンジ </param>
        public LogInfo(DateTime startAt, string standardName, string revisionName, string category1Name, string category2Name, string testName, string wiringMethod, bool threePhaseMode, string mode, string range)
        {
            // The DateTime overloads subtract this value. A measurement time before it gives a
            // negative elapsed time, which sorts ahead of all later entries.
            _startAt = startAt;
            // WriteTo calls Replace on every condition string, so all of them must be non-null or
            // the export throws after the file has been opened.
            _standardName = standardName;
            _revisionName = revisionName;
            _category1Name = category1Name;
            _category2Name = category2Name;
            _testName = testName;
            _wiringMethod = wiringMethod;
            // This flag alone chooses the header and row layout in WriteTo. Every entry is written
            // in that layout, whichever AddEntry overload added it.
            _threePhaseMode = threePhaseMode;
            _mode = mode;
            _range = range;
            // The list starts empty. WriteTo on an empty log still writes the condition line, a
            // blank line and the header.
            _entries = new List<LogEntry>();
        }

        /// <summary> ログ1エントリを追加。 </summary>
        /// <param name="time"> 計測時刻 </param>
        /// <param name="voltage"> 計測電圧 </param>
        /// <param name="frequency"> 計測周波数 </param>
        /// <remarks> timeがオーバーロード曖昧回避 </remarks>
        public void AddEntry(DateTime time, double voltage, double frequency)
        {
            // 開始時刻から経過時間を計算してオーバーロードに投げます
            AddEntry(time - _startAt, voltage, frequency);
        }

        /// <summary> ログ1エントリを追加。 </summary>
        /// <param name="time"> 計測時刻 </param>
        /// <param name="voltage"> 計測電圧 </param>
        /// <param name="frequency"> 計測周波数 </param>
        /// <remarks> timeがオーバーロード曖昧回避 </remarks>
        public void AddEntry(TimeSpan time, double voltage, double frequency)
        {
            // 新しいログ
            LogEntry newEntry = new LogEntry(time, voltage, frequency);

            // 二分探索で挿入位置を探す
            int index = _entries.BinarySearch(newEntry, LogEntryComparer.Instance);
            // The comparer looks only at Time, so a hit means an entry already exists for this
            // exact elapsed time. It is replaced whatever its values are, which keeps at most one
            // entry per time.
            if (index >= 0)
            {
                // ズバリ一致する項目がある場合はそれを上書き
                _entries[index] = newEntry;
            }
            else
            {
                // 挿入位置を計算してinsertする
                int insertIndex = ~index;
                // ~index is the position of the first entry with a later Time. For times 0s and
                // 2s, adding 1s gives index ~1 (-2), and ~(-2) = 1 places it between them.
                // Appending instead would break the order BinarySearch needs.
                _entries.Insert(insertIndex, newEntry);
            }
        }

        /// <summary> ログ1エントリを追加(3相用)。 </summary>
        /// <param name="time"> 計測時刻 </param>
        /// <param name="voltageU"> 計測電圧U </param>
        /// <param name="voltageV"> 計測電圧V </param>
        /// <param name="voltageW"> 計測電圧W </param>
        /// <param name="frequency"> 計測周波数 </param>
        /// <remarks> timeがオーバーロード曖昧回避 </remarks>
        public void AddEntry(DateTime time, double voltageU, double voltageV, double voltageW, double frequency)
        {
            // 開始時刻から経過時間を計算してオーバーロードに投げます
            AddEntry(time - _startAt, voltageU, voltageV, voltageW, frequency);
        }

        /// <summary> ログ1エントリを追加(3相用)。 </summary>
        /// <param name="time"> 計測時刻 </param>
        /// <param name="voltageU"> 計測電圧U </param>
        /// <param name="voltageV"> 計測電圧V </param>
        /// <param name="voltageW"> 計測電圧W </param>
        /// <param name="currU"> 計測電流U </param>
        /// <param name="currV"> 計測電流V </param>
        /// <param name="currW"> 計測電流W </param>
        /// <param name="powerU"> 計測有効電力U </param>
        /// <param name="powerV"> 計測有効電力V </param>
        /// <param name="powerW"> 計測有効電力W </param>
        /// <param name="frequency"> 計測周波数 </param>
        /// <param name="totalpower"> 計測有効電力(総) </param>
        /// <remarks> timeがオーバーロード曖昧回避 </remarks>
        public void AddEntry(DateTime time, double voltageU, double voltageV, double voltageW, double currU, double currV, double currW, double powerU, double powerV, double powerW, double frequency, double totalpower)
        {
            // 開始時刻から経過時間を計算してオーバーロードに投げます
            AddEntry(time - _startAt, voltageU, voltageV, voltageW, currU, currV, currW, powerU, powerV, powerW, frequency, totalpower);
        }

        /// <summary> ログ1エントリを追加(3相用)。 </summary>
        /// <param name="time"> 計測時刻 </param>
        /// <param name="voltageU"> 計測電圧U </param>
        /// <param name="voltageV"> 計測電圧V </param>
        /// <param name="voltageW"> 計測電圧W </param>
        /// <param name="frequency"> 計測周波数 </param>
        /// <remarks> timeがオーバーロード曖昧回避 </remarks>
        public void AddEntry(TimeSpan time, double voltageU, double voltageV, double voltageW, double frequency)
        {
            // 新しいログ
            LogEntry newEntry = new LogEntry(time, voltageU, voltageV, voltageW, frequency);

            // 二分探索で挿入位置を探す
            int index = _entries.BinarySearch(newEntry, LogEntryComparer.Instance);
            // Equal Time is the only match criterion, so an earlier entry at the same elapsed time
            // is overwritten, even one added through a different overload.
            if (index >= 0)
            {
                // ズバリ一致する項目がある場合はそれを上書き
                _entries[index] = newEntry;
            }
            else
            {
                // 挿入位置を計算してinsertする
                int insertIndex = ~index;
                // Inserting at the complement keeps ascending Time order, so entries added out of
                // order are still written chronologically.
                _entries.Insert(insertIndex, newEntry);
            }
        }

        /// <summary> ログ1エントリを追加(3相用)。 </summary>
        /// <param name="time"> 計測時刻 </param>
        /// <param name="voltageU"> 計測電圧U </param>
        /// <param name="voltageV"> 計測電圧V </param>
        /// <param name="voltageW"> 計測電圧W </param>
        /// <param name="currU"> 計測電流U </param>
        /// <param name="currV"> 計測電流V </param>
        /// <param name="currW"> 計測電流W </param>
        /// <param name="powerU"> 計測有効電力U </param>
        /// <param name="powerV"> 計測有効電力V </param>
        /// <param name="powerW"> 計測有効電力W </param>
        /// <param name="frequency"> 計測周波数 </param>
        /// <param name="totalpower"> 計測有効電力(総) </param>
        /// <remarks> timeがオーバーロード曖昧回避 </remarks>
        public void AddEntry(TimeSpan time, double voltageU, double voltageV, double voltageW, double currU, double currV, double currW, double powerU, double powerV, double powerW, double frequency, double totalpower)
        {
            // 新しいログ
            LogEntry newEntry = new LogEntry(time, voltageU, voltageV, voltageW, currU, currV, currW, powerU, powerV, powerW, frequency, totalpower);

            // 二分探索で挿入位置を探す
            int index = _entries.BinarySearch(newEntry, LogEntryComparer.Instance);
            // BinarySearch is only correct because every change to _entries goes through these
            // insert or overwrite branches, which keep the list sorted by Time.
            if (index >= 0)
            {
                // ズバリ一致する項目がある場合はそれを上書き
                _entries[index] = newEntry;
            }
            else
            {
                // 挿入位置を計算してinsertする
                int insertIndex = ~index;
                // With a later time than all entries, ~index equals Count and the entry is
                // appended at the end.
                _entries.Insert(insertIndex, newEntry);
            }
        }

        /// <summary> ログエントリのリストを取得。 </summary>
        public LogEntry[] Entries { get { return _entries.ToArray(); } }

        /// <summary> 開始時刻を取得。 </summary>
        public DateTime StartAt { get { return _startAt; } }

        /// <summary> ファイルに出力。 </summary>
        /// <param name="fileName"> 出力先ファイル名 </param>
        public void WriteTo(string fileName)
        {
            // システム既定のエンコーディングで出力
            using (StreamWriter w = new StreamWriter(fileName, false, Encoding.Default))
            {
                // 開始時に実行条件や試験情報を書く
                w.WriteLine(
@"""{0}"",""{1}"",""{2}"",""{3}"",""{4}"",""{5}"",""{6}"",""{7}""",
                            // 規格単語
                            _standardName.Replace(@"""", @""""""),
                            // 改訂単語
                            _revisionName.Replace(@"""", @""""""),
                            // 分類項目1
                            _category1Name.Replace(@"""", @""""""),
                            // 分類項目2
                            _category2Name.Replace(@"""", @""""""),
                            // 試験項目
                            _testName.Replace(@"""", @""""""),
                            // 配線方式
                            _wiringMethod.Replace(@"""", @""""""),
                            // モード
                            _mode.Replace(@"""", @""""""),
                            // レンジ
                            _range.Replace(@"""", @""""""));
                
                // 空行
                w.WriteLine();

                // 配線方式がｕ三相4線ならヘッダーはここ
                if (_threePhaseMode == true)
                {
                    // Twelve columns, matching the twelve fields of each three-phase row below.
                    // Keep header and row format in step when adding or reordering columns.
                    w.WriteLine("Time,U Voltage(V), V Voltage(V), W Voltage(V), U Current(A), V Current(A), W Current(A), U Power(W), V Power(W), W Power(W), Frequency(Hz), TotalPower(W)");
                }
                else
                {
                    // Six columns, matching the single-phase row format. This header follows the
                    // condition line and a blank line.
                    w.WriteLine("Time, Voltage(V), Current(A), Power(W), Frequency(Hz), TotalPower(W)");
                }

                // 全エントリーについて順に
                foreach (LogEntry entry in _entries)
                {
                    // ログ1行分
                    if (_threePhaseMode == true)
                    {
                        // InvariantCulture always writes '.' as the decimal mark. A culture that
                        // uses ',' would split one number into two CSV fields.
                        w.WriteLine(
                            string.Format(
                                CultureInfo.InvariantCulture,
                                "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}",
                                entry.Time,
                                entry.VoltageU,
                                entry.VoltageV,
                                entry.VoltageW,
                                entry.CurrU,
                                entry.CurrV,
                                entry.CurrW,
                                entry.PowerU,
                                entry.PowerV,
                                entry.PowerW,
                                entry.Frequency,
                                entry.Totalpower));
                    }
                    else
                    {
                        // The single-phase row takes only the U fields of each entry, in the same
                        // order as its six-column header.
                        w.WriteLine(
                            string.Format(
                                CultureInfo.InvariantCulture,
                                "{0},{1},{2},{3},{4},{5}",
                                entry.Time,
                                entry.VoltageU,
                                entry.CurrU,
                                entry.PowerU,
                                entry.Frequency,
                                entry.Totalpower));
                    }
                }
            }
        }

        /// <summary> LogEntryをTimeをソートキーとしてIComparerで比較 </summary>
        private class LogEntryComparer : IComparer<LogEntry>
        {
            /// <summary> 比較 </summary>
            /// <param name="x"> LogEntry1 </param>
            /// <param name="y"> LogEntry2 </param>
            /// <returns> 0:==, 0以下:x &lt（小なり文字参照）y, 0以上:x &gt（大なり文字参照）y </returns>
            public int Compare(LogEntry x, LogEntry y)
            {
                // Checking reference equality first returns 0 for the same instance, including
                // when both are null, before either null check runs.
                if (object.ReferenceEquals(x, y))
                {
                    // 同一参照
                    return 0;
                }

                // A null entry sorts before every non-null entry.
                if (object.ReferenceEquals(x, null))
                {
                    // x小なり
                    return -1;
                }

                // This mirrors the x check, keeping Compare(x, y) == -Compare(y, x) when one side
                // is null.
                if (object.ReferenceEquals(y, null))
                {
                    // y小なり
                    return 1;
                }

                // 標準的な比較
                return x.Time.CompareTo(y.Time);
            }

            /// <summary> Singletonインスタンス </summary>
            public static readonly LogInfo.LogEntryComparer Instance = new LogInfo.LogEntryComparer();
        }
    }
}
