using System;

namespace Jalsano.Framework
{
    /// <summary>
    /// Conversions of values read from the page, the session and the database.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Returns the value as a string, or an empty string for null and DBNull.
        /// </summary>
        public static string ConvertToString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            return value.ToString();
        }

        /// <summary>
        /// Returns the value as an integer, or 0 when it is not one.
        /// </summary>
        public static int ConvertToInt(object value)
        {
            int result;
            int.TryParse(ConvertToString(value), out result);
            return result;
        }
    }
}
