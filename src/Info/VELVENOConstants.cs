/*
 * Holds a long and a short name as compile-time string constants.
 */
namespace ZenveTo.Utilities.Core.Info
{
    public static class VELVENOConstants
    {
        public const string Name_Company_Long = "Northwind Engineering";
        public const string Name_Company_Short = "NWE";
    }
}
