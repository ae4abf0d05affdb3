/*
 * Adds copying, display strings and step numbering to TestType.
 */
namespace FileIO {
    using System.Linq;
    using System.Xml.Serialization;

    public partial class TestType {
        public TestType Clone() {
            // Step data is copied step by step. Enabled, which is not written to XML, is carried
            // over too.
            return new TestType {
                TestNumber = TestNumber,
                TestName = TestName,
                OutputMode = OutputMode,
                OutputRange = OutputRange,
                StepDataCount = StepDataCount,
                StepData = StepData.Select(s => s.Clone()).ToArray(),
                Enabled = Enabled,
                IsUser = IsUser,
                IsSelect = IsSelect,
            };
        }

        [XmlIgnore]
        public bool Enabled { get; set; }

        public string OutputModeString {
            get {
                return OutputMode;
            }
        }

        public string OutputRangeString {
            get {
                // Only range 1 shows as "H"; 0, 2 or any other value shows as "L".
                return OutputRange != 1 ? "L" : "H";
            }
        }

        public void SetNumbers() {
            if(StepData == null || StepData.Length == 0)
                return;

            // Numbers steps from 0 to Length-1 in array order, so three steps get 0, 1 and 2.
            for(int i = 0; i < StepData.Length; ++i) {
                StepData[i].Number = i;
            }
        }
    }
}
