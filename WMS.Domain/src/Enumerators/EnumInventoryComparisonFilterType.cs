/*
 * Holds comparison filter codes one to four as non-const static fields.
 */
namespace WMS.Domain.Enumerators {
    class EnumInventoryComparisonFilterType {

        public static int EQUAL = 1;
        public static int DIFFERENCE = 2;
        public static int SURPLUS = 3;
        public static int MISSING = 4;
    }
}
