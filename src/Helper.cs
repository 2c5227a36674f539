using System.Collections.Generic;

namespace HART264
{
    /// <summary>
    /// Unit conversion over HART unit codes, and state shared between AlwaysView, RecordMgr and
    /// the easy-setup pages.
    /// </summary>
    public static class Helper
    {
        // HART unit code -> { kind, factor, offset }: value in the base unit of the kind
        // = value * factor + offset. Kinds: 0 pressure (Pa), 1 temperature (K), 2 density (kg/m3).
        private static readonly Dictionary<int, double[]> objUnits = new Dictionary<int, double[]>
        {
            { (int)PtrbUnit.InchH2O20C, new double[] { 0, 248.6423, 0 } },
            { (int)PtrbUnit.InchesHG0C, new double[] { 0, 3386.389, 0 } },
            { (int)PtrbUnit.FTH2020C, new double[] { 0, 2983.708, 0 } },
            { (int)PtrbUnit.MMH2020C, new double[] { 0, 9.789068, 0 } },
            { (int)PtrbUnit.MillimeterHG, new double[] { 0, 133.3224, 0 } },
            { (int)PtrbUnit.Psi, new double[] { 0, 6894.757, 0 } },
            { (int)PtrbUnit.Bar, new double[] { 0, 100000, 0 } },
            { (int)PtrbUnit.Millibar, new double[] { 0, 100, 0 } },
            { (int)PtrbUnit.GramPerSquareCentimeter, new double[] { 0, 98.0665, 0 } },
            { (int)PtrbUnit.KilogramPerSquareCentimeter, new double[] { 0, 98066.5, 0 } },
            { (int)PtrbUnit.Pascal, new double[] { 0, 1, 0 } },
            { (int)PtrbUnit.Kilopascal, new double[] { 0, 1000, 0 } },
            { (int)PtrbUnit.Torr, new double[] { 0, 133.3224, 0 } },
            { (int)PtrbUnit.Atmosphere, new double[] { 0, 101325, 0 } },
            { (int)PtrbUnit.MegaPascal, new double[] { 0, 1000000, 0 } },
            { (int)PtrbUnit.InchesH2O4C, new double[] { 0, 249.0819, 0 } },
            { (int)PtrbUnit.MillimeterH2O4C, new double[] { 0, 9.806375, 0 } },
            // temperature: 32 degC, 33 degF, 34 degR, 35 K
            { 32, new double[] { 1, 1, 273.15 } },
            { 33, new double[] { 1, 5.0 / 9.0, 459.67 * 5.0 / 9.0 } },
            { 34, new double[] { 1, 5.0 / 9.0, 0 } },
            { 35, new double[] { 1, 1, 0 } },
            // density: SGU (water at 60 degF), g/cm3, kg/m3, lb/gal, lb/ft3, g/ml, kg/l, g/l, lb/in3, short ton/yd3
            { 90, new double[] { 2, 999.012, 0 } },
            { 91, new double[] { 2, 1000, 0 } },
            { (int)PtrbDensityUnit.KilogramPerCubicMeter, new double[] { 2, 1, 0 } },
            { 93, new double[] { 2, 119.826427, 0 } },
            { 94, new double[] { 2, 16.01846337, 0 } },
            { 95, new double[] { 2, 1000, 0 } },
            { 96, new double[] { 2, 1000, 0 } },
            { 97, new double[] { 2, 1, 0 } },
            { 98, new double[] { 2, 27679.9047, 0 } },
            { 99, new double[] { 2, 1186.552843, 0 } },
        };

        private static string strCurrentSequenceName = string.Empty;
        private static short intEasySetupCurrentLevelGui = (short)HART264.EasySetupCurrentLevelGui.Measuring_OnlyLevel;

        /// <summary>Name of the sequence whose state was notified last (set by AlwaysView, read by RecordMgr).</summary>
        public static string CurrentSequenceName
        {
            get { return strCurrentSequenceName; }
            set { strCurrentSequenceName = value; }
        }

        /// <summary>Current measuring-task screen of the easy setup.</summary>
        public static short EasySetupCurrentLevelGui
        {
            get { return intEasySetupCurrentLevelGui; }
            set { intEasySetupCurrentLevelGui = value; }
        }

        /// <summary>
        /// Converts value from one HART unit code to another of the same kind (pressure,
        /// temperature, density or length). Equal, unknown or unlike codes return value unchanged.
        /// </summary>
        public static double ChangeUnitValueHart(double value, int fromUnit, int toUnit)
        {
            if (fromUnit == toUnit)
            {
                return value;
            }
            if (IsLength(fromUnit) && IsLength(toUnit))
            {
                return ChangeHeightUnitValue(value, (PtrbHeightUnit)fromUnit, (PtrbHeightUnit)toUnit);
            }
            double[] from;
            double[] to;
            if (!objUnits.TryGetValue(fromUnit, out from) || !objUnits.TryGetValue(toUnit, out to) || from[0] != to[0])
            {
                return value;
            }
            return (value * from[1] + from[2] - to[2]) / to[1];
        }

        /// <summary>
        /// Converts a length between feet, metres, inches, centimetres and millimetres. Other
        /// units return value unchanged.
        /// </summary>
        public static double ChangeHeightUnitValue(double value, PtrbHeightUnit fromUnit, PtrbHeightUnit toUnit)
        {
            if (fromUnit == toUnit || !IsLength((int)fromUnit) || !IsLength((int)toUnit))
            {
                return value;
            }
            double meter = value;
            switch (fromUnit)
            {
                case PtrbHeightUnit.Feet: meter = value * Constants.FEETTOMETER; break;
                case PtrbHeightUnit.Inch: meter = value * Constants.INCHTOMETER; break;
                case PtrbHeightUnit.Centimeter: meter = value * Constants.CENTIMETERTOMETER; break;
                case PtrbHeightUnit.Millimeter: meter = value * Constants.MILLIMETERTOMETER; break;
            }
            switch (toUnit)
            {
                case PtrbHeightUnit.Feet: return meter / Constants.FEETTOMETER;
                case PtrbHeightUnit.Inch: return meter / Constants.INCHTOMETER;
                case PtrbHeightUnit.Centimeter: return meter / Constants.CENTIMETERTOMETER;
                case PtrbHeightUnit.Millimeter: return meter / Constants.MILLIMETERTOMETER;
            }
            return meter;
        }

        private static bool IsLength(int unit)
        {
            return unit == (int)PtrbHeightUnit.Feet || unit == (int)PtrbHeightUnit.Meter || unit == (int)PtrbHeightUnit.Inch
                || unit == (int)PtrbHeightUnit.Centimeter || unit == (int)PtrbHeightUnit.Millimeter;
        }
    }
}
