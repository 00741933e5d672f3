/*
 * Holds the key strings under which license record fields are stored. Each value comes from one
 * BindingNames.ResourceKeys call when the class is first used. FieldRecordFormatter uses them as
 * both the dictionary keys and the labels written into each record entry.
 */
namespace App.Flyouts
{
    /// <summary>
    /// LicenseeKey, VersionKey, SerialKey, RegionKey and several others are not read by
    /// BuildRecord. If any two keys that BuildRecord does use resolve to the same string, its
    /// Dictionary.Add throws ArgumentException.
    /// </summary>
    internal class FieldNames
    {
        public static readonly string LicenseeKey = BindingNames.ResourceKeys.Cc();
        public static readonly string ProductKey = BindingNames.ResourceKeys.CD();
        public static readonly string CompanyKey = BindingNames.ResourceKeys.Cd();
        public static readonly string VersionKey = BindingNames.ResourceKeys.CE();
        public static readonly string EmailKey = BindingNames.ResourceKeys.Ce();
        public static readonly string SerialKey = BindingNames.ResourceKeys.CF();
        public static readonly string IssueDateKey = BindingNames.ResourceKeys.Cf();
        public static readonly string ExpiryDateKey = BindingNames.ResourceKeys.CG();
        public static readonly string NoteKey = BindingNames.ResourceKeys.Cg();
        public static readonly string ContactKey = BindingNames.ResourceKeys.CH();
        public static readonly string PhoneKey = BindingNames.ResourceKeys.Ch();
        public static readonly string SupportKey = BindingNames.ResourceKeys.CI();
        public static readonly string RegionKey = BindingNames.ResourceKeys.Ci();
        public static readonly string LanguageKey = BindingNames.ResourceKeys.CJ();
        public static readonly string CountryKey = BindingNames.ResourceKeys.Cj();
    }
}
