/*
 * Decides whether a Category2 entry passes a phase filter. A passing entry is returned as the same
 * instance, not a copy.
 */
namespace FileIO {
    public partial class Category2Type {
        internal Category2Type GetFiltered(FilterType filter) {
            if(!IsMatch(filter))
                return null;

            return this;
        }

        internal bool IsMatch(FilterType filter) {
            // Filter 3 passes every entry and filter 0 passes none.
            return ((filter & FilterType.SinglePhase) == FilterType.SinglePhase && !IsThreePhase) ||
                ((filter & FilterType.ThreePhase) == FilterType.ThreePhase && IsThreePhase);
        }
    }
}
