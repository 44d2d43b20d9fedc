namespace vDC2
{
    /// <summary>
    /// Identifies the frequency of the Job.
    /// </summary>
    public enum FrequencyType : int
    {
        /// <summary>
        /// The integer values are part of the type, so they must stay fixed.
        /// </summary>
        frqEveryTime = 0,

        frqOnce = 1,

        frqHourly = 2,

        frqDaily = 3,

        frqWeekly = 4,

        frqMonthly = 5
    };
}
