namespace FileIO {
    using System;

    /// <summary>
    /// Flags, so SinglePhase | ThreePhase (3) selects entries of both phases.
    /// </summary>
    [Flags]
    public enum FilterType {
        SinglePhase = 1,
        ThreePhase = 2,
    }
}
