/*
 * Lenient conversions of any object to a number, done through its ToString text and the current
 * culture's TryParse, so bad text never throws.
 */
namespace WMS.Manager.Common.SupportClasses
{
    public class CustomParsers
    {
        /// <summary>
        /// Only a null argument yields null. Text that fails to parse, such as "abc", yields 0,
        /// because TryParse leaves the result at zero.
        /// </summary>
        public static decimal? GetDecimalNullable(object text)
        {
            if (text == null)
                return null;
            decimal result = default(decimal);
            decimal.TryParse(text.ToString(), out result);
            return result;
        }
        public static decimal GetDecimal(object text)
        {
            if (text == null)
                return 0;
            decimal result = default(decimal);
            decimal.TryParse(text.ToString(), out result);
            return result;
        }

        public static int? GetIntNullable(object text)
        {
            if (text == null)
                return null;
            int result = 0;
            int.TryParse(text.ToString(), out result);
            return result;
        }

        /// <summary>
        /// Integer parsing rejects decimal text, so "12.5" gives 0, not 12.
        /// </summary>
        public static int GetInt(object text)
        {
            if (text == null)
                return 0;
            int result = 0;
            int.TryParse(text.ToString(), out result);
            return result;
        }
    }
}
