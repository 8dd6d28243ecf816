/*
 * Adds a format-string ToString for nullable DateTime values, which Nullable<DateTime> itself
 * lacks.
 */
namespace VELDAREN.Core.Extensions
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// 按格式输出可空时间，无值时为null
        /// </summary>
        public static string ToString(this DateTime? value, string format)
        {
            return value?.ToString(format);
        }
    }
}
