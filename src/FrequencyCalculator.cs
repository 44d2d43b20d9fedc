/*
 * Converts between frequency names, FrequencyType values and display text, and works out the next
 * run date for a frequency. Parsing ignores case and surrounding spaces and falls back to
 * frqEveryTime, and GetNextRunDate steps forward from the last run by a count of units.
 */
using System;

namespace vDC2
{
    public static class FrequencyCalculator
    {
        public static FrequencyType GetTypeFromName(string sFrequencyName)
        {
                  
            // ToUpper and Trim let " weekly " match "WEEKLY"; a null name throws here before any
            // case is tested.
            switch (sFrequencyName.ToUpper().Trim())
            {
                case "EVERYTIME":
                    return FrequencyType.frqEveryTime;
                case "HOURLY":
                    return FrequencyType.frqHourly;
                case "DAILY":
                    return FrequencyType.frqDaily;
                case "WEEKLY":
                    return FrequencyType.frqWeekly;
                case "MONTHLY":
                    return FrequencyType.frqMonthly;
                case "ONCE":
                    return FrequencyType.frqOnce;
                // Unrecognised names parse as frqEveryTime rather than failing.
                default:
                    return FrequencyType.frqEveryTime;

            }
            
        }
        public static string GetName(FrequencyType frq)
        {

            switch (frq)
            {
                case FrequencyType.frqEveryTime:
                    return strings.EveryTime;
                case FrequencyType.frqOnce:
                    return strings.Once;
                case FrequencyType.frqHourly:
                    return strings.Hourly;
                case FrequencyType.frqDaily:
                    return strings.Daily;
                case FrequencyType.frqWeekly:
                    return strings.Weekly;
                case FrequencyType.frqMonthly:
                    return strings.Monthly;
                // Any value not listed above gets the Never text.
                default:
                    return strings.Never;

            }

        }

        public static DateTime GetNextRunDate(DateTime LastRunDate, FrequencyType frq, int iIncrement)
        {

            switch (frq)
            {
                // EveryTime and Once ignore LastRunDate and iIncrement and return the current
                // local time.
                case FrequencyType.frqEveryTime:
                    return DateTime.Now;
                case FrequencyType.frqOnce:
                    return DateTime.Now;
                case FrequencyType.frqHourly:
                    return LastRunDate.AddHours(iIncrement);
                case FrequencyType.frqDaily:
                    return LastRunDate.AddDays(iIncrement);
                case FrequencyType.frqWeekly:
                    // Weeks are counted as days, so an iIncrement of 2 adds 14 days.
                    return LastRunDate.AddDays(iIncrement*7);
                case FrequencyType.frqMonthly:
                    // AddMonths clamps to the month's end, so a last run on the 31st plus one
                    // month lands on the last day of a 30-day month.
                    return LastRunDate.AddMonths(iIncrement);
               
                default:
                    // Unlisted values give the latest possible DateTime.
                    return DateTime.MaxValue;



            }
          

        }
        public static DateTime GetNextRunDate(DateTime LastRunDate, FrequencyType frq)
        {

            // Steps forward by exactly one unit of the frequency.
            return GetNextRunDate(LastRunDate, frq,1);

        }
    }
}
