namespace FileIO {
    /// <summary>
    /// Values of TestType.OutputRange: 0 is the normal (low, "L") range, 1 the high ("H") range.
    /// </summary>
    public static class OutputRange {
        public const int Normal = 0;
    }
}
