/*
 * Declares two enums whose members carry explicit, non-contiguous integer values, so an integer
 * code casts straight to a named height or pressure unit.
 */
namespace HART264
{
    public enum PtrbHeightUnit
    {
        Celcius = 32,
        Feet = 44,
        Meter = 45,
        Inch = 47,
        Centimeter = 48,
        Millimeter = 49
    }

    public enum PtrbUnit
    {
        /// <summary>
        /// None is zero, which is the default for any PtrbUnit field that is never assigned.
        /// </summary>
        None = 0,

        InchH2O20C = 1,
        InchesHG0C = 2,
        FTH2020C = 3,
        MMH2020C = 4,
        MillimeterHG = 5,
        Psi = 6,
        Bar = 7,
        Millibar = 8,
        GramPerSquareCentimeter = 9,
        KilogramPerSquareCentimeter = 10,
        Pascal = 11,
        Kilopascal = 12,
        Torr = 13,
        Atmosphere = 14,
        MegaPascal = 237,
        InchesH2O4C = 238,
        MillimeterH2O4C = 239,
        Notused = 250,
        Special = 253,
    };
}
