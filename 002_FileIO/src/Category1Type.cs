/*
 * Gives Category1Type deep copying, passing parent links down to its Category2 children, dropping
 * user-made entries and merging in another tree. SetNumbers and SetParents both hand the given
 * standard, revision and this object to every child. SetNumbers also has each child renumber its
 * tests' steps.
 */
namespace FileIO {
    using System.Linq;
    
    public partial class Category1Type {
        public Category1Type Clone() {
            return new Category1Type {
                Id = Id,
                Name = Name,
                Category2 = Category2.Select(c => c.Clone()).ToArray()
            };
        }

        public void SetNumbers(StandardType standard, RevisionType revision) {
            if(Category2 == null || Category2.Length == 0)
                return;

            foreach(var item in Category2) {
                item.SetNumbers(standard, revision, this);
            }
        }

        public void SetParents(StandardType standard, RevisionType revision) {
            if(Category2 == null || Category2.Length == 0)
                return;

            foreach(var child in Category2) {
                child.SetParents(standard, revision, this);
            }
        }

        /// <summary>
        /// Clears IsDirty on user entries before removing them, so the dropped objects no longer
        /// report unsaved changes.
        /// </summary>
        public void DiscardUserData() {
            var removes = Category2.Where(c => c.IsUser);
            foreach(var item in removes)
                item.IsDirty = false;
            Category2 = Category2.Where(c => !c.IsUser).ToArray();
        }

        public void Merge(Category1Type other) {
            var category2 = Category2.ToList();
            foreach(var otherItem in other.Category2) {
                // Entries match only when Id, PhaseMode and IsUser are all equal. A match merges
                // its tests into the existing entry; otherwise the other tree's instance is
                // appended as is.
                var item = category2.Find(c =>
                    c.Id == otherItem.Id &&
                    c.PhaseMode == otherItem.PhaseMode &&
                    c.IsUser == otherItem.IsUser);
                if(item == null)
                    category2.Add(otherItem);
                else
                    item.Merge(otherItem);
            }
            Category2 = category2.ToArray();
        }
    }
}
