/*
 * Builds a filtered copy of a Category1Type that keeps only the Category2 entries passing the
 * phase filter, sorted by Id. It returns null when no entry passes.
 */
namespace FileIO {
    using System.Linq;
    
    public partial class Category1Type {
        internal Category1Type GetFiltered(FilterType filter) {
            var category2s = Category2
                .Select(c => c.GetFiltered(filter))
                .Where(c => c != null)
                .OrderBy(c => c.Id)
                .ToArray();
            if(category2s.Length == 0)
                return null;

            return new Category1Type {
                Id = Id, Name = Name, Category2 = category2s
            };
        }
    }
}
