namespace DVR.DetectRecordings.TS
{
    public enum CheckNalTypes
    {
        /// <summary>
        /// Check all nal types
        /// </summary>
        AllNal = 0,
        /// <summary>
        /// Numbered implicitly from 1 after AllNal, so CheckSimple is 4; inserting a member shifts
        /// all later values.
        /// </summary>
        OnlyNal5,
        OnlyNal7,
        OnlyNal9,
        CheckSimple
    }
}
