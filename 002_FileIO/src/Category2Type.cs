/*
 * Holds a Category2 entry's runtime state, which is not written to XML: its parent objects, file
 * name, and user, dirty and cancel flags. Category1, Revision and Standard must be set by
 * SetNumbers or SetParents before saving, because SaveAsImpl clones them. A save writes the entry
 * alone inside copies of its parents, and Merge adds the other entry's missing tests.
 */
namespace FileIO {
    using System.Linq;
    using System.Xml.Serialization;

    public partial class Category2Type {
        [XmlIgnore] public StandardType Standard { get; private set; }
        [XmlIgnore] public RevisionType Revision { get; private set; }
        [XmlIgnore] public Category1Type Category1 { get; private set; }
        [XmlIgnore] public string FileName { get; set; }
        [XmlIgnore] public bool IsUser { get; set; }
        [XmlIgnore] public bool IsDirty { get; set; }
        [XmlIgnore] public bool IsSaveCancelled { get; set; }
        /// <summary>
        /// Only the exact string "3P" counts as three phase; null or any other value counts as
        /// single phase.
        /// </summary>
        [XmlIgnore] public bool IsThreePhase {
            get {
                return PhaseMode == "3P";
            }
        }

        public Category2Type Clone() {
            return new Category2Type {
                Id = Id, Name = Name, PhaseMode = PhaseMode,
                Test = Test == null ? null : Test.Select(t => t.Clone()).ToArray(),
                IsUser = IsUser,
                Standard = Standard,
                Revision = Revision,
                Category1 = Category1,
            };
        }

        private void SaveAsImpl(string fileName) {
            // Each parent copy gets a one-item child array, so the written tree holds this entry
            // alone on the path Standard, Revision, Category1, Category2.
            var category1 = Category1.Clone();
            category1.Category2 = new[] { this };

            var revision = Revision.Clone();
            revision.Category1 = new[] { category1 };

            var standard = Standard.Clone();
            standard.Revision = new[] { revision };
            
            var root = new TestsType {
                Standard = new[] { standard }
            };

            root.SerializeToFile(fileName);
            // Reached only when the write returns without throwing, so a failed write leaves the
            // entry dirty.
            IsDirty = false;
        }

        public void SetNumbers(StandardType standard, RevisionType revision, Category1Type category1) {
            Standard = standard;
            Revision = revision;
            Category1 = category1;
            if(Test == null || Test.Length == 0)
                return;

            foreach(var item in Test) {
                item.SetNumbers();
            }
        }

        public void SetParents(StandardType standard, RevisionType revision, Category1Type category1) {
            Standard = standard;
            Revision = revision;
            Category1 = category1;
        }

        public void Save() {
            SaveAs(FileName);
        }

        public void SaveAs(string fileName) {
            // Only user entries are written. A blank or missing name, as with Save before any name
            // is set, writes nothing and keeps FileName unchanged.
            if(!IsUser)
                return;
            if(string.IsNullOrWhiteSpace(fileName))
                return;

            SaveAsImpl(fileName);
            FileName = fileName;
        }

        public void Merge(Category2Type other) {
            var tests = Test.ToList();
            foreach(var otherItem in other.Test) {
                // A test counts as present when TestNumber, OutputMode and OutputRange all match.
                // Existing tests win, and only unmatched ones are appended.
                if(!tests.Exists(item =>
                    item.TestNumber == otherItem.TestNumber &&
                    item.OutputMode == otherItem.OutputMode &&
                    item.OutputRange == otherItem.OutputRange)) {
                    tests.Add(otherItem);
                }
            }
            Test = tests.ToArray();
        }
    }
}
