namespace ShadBalas
{
    /// <summary>
    /// Planet and weekday numbers as the ShadBala tables index them.
    /// </summary>
    internal class Constants
    {
        internal enum GRAHA { RAVI = 1, CHANDRA, KUJA, BUDHA, GURU, SHUKRA, SHANI }

        internal enum BHAVAGRAHA { RAVI = 1, CHANDRA, KUJA, BUDHA, GURU, SHUKRA, SHANI, RAHU, KETU, LAGNA }

        /// <summary>
        /// As DateTime.DayOfWeek numbers them, Sunday 0.
        /// </summary>
        internal enum WEEKDAYS { SUNDAY, MONDAY, TUSEDY, WEDNESDAY, THURSDAY, FRIDAY, SATURDAY }
    }
}
