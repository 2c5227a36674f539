// Stand-in for the HART "264" pressure transmitter (no device can be had here), calibration part:
// what the device does for the sequences the calibration view starts (the fixed loop current,
// command 40, is the simulation part's): the output trim at 4 mA and 20 mA from a reference meter's reading (commands 45,
// 46) and the static-pressure trim (command 138). Each answer is computed from what the device holds.
using System;
using DRAVEVIO.DTM500.Library;

namespace SimulatedDevice
{
    public sealed partial class Transmitter
    {
        private const string RecordTrimZero = "Write_TRIM_PRIMARY_VARIABLE_CURRENT_DAC_ZERO_45";
        private const string RecordTrimGain = "Write_TRIM_PRIMARY_VARIABLE_CURRENT_DAC_GAIN_46";
        private const string RecordStaticTrim = "Write_STATIC_PRESSURE_TRIM_POINT_138";

        /// <summary>How far from the trim point a reference meter's reading may be, in mA (farther is refused).</summary>
        private const double TrimLimit = 0.8;

        /// <summary>The output trim the device holds at 4 mA and at 20 mA, in mA (commands 45 and 46 change it; it moves the loop current).</summary>
        public double OutputTrimAt4mA { get; set; }

        public double OutputTrimAt20mA { get; set; }

        /// <summary>The static (line) pressure applied, in the static pressure unit (a setting of the frame).</summary>
        public double StaticPressure { get; set; }

        /// <summary>What the static-pressure trim adds to the measured static pressure.</summary>
        public double StaticPressureOffset { get; set; }

        partial void AddCalibrationEffects()
        {
            StaticPressure = Convert.ToDouble(Parameters["ptrbStaticPressureValue"]);
            OnSequence("SetMeasPvCurrLevelZero", items => Send(items, RecordTrimZero));
            OnRecord(RecordTrimZero, items => TrimOutput(items, "measPvCurrLevelZero", 4.0));
            OnSequence("SetMeasPvCurrLevelGain", items => Send(items, RecordTrimGain));
            OnRecord(RecordTrimGain, items => TrimOutput(items, "measPvCurrLevelGain", 20.0));
            OnSequence("Write_Static_Pressure_Trimming", items => Send(items, RecordStaticTrim));
            OnRecord(RecordStaticTrim, TrimStaticPressure);
        }

        private static GeneralCodes Send(AppletItemManager items, string record)
        {
            return items.TransferRecord(record) ? GeneralCodes.OK : GeneralCodes.Error;
        }

        /// <summary>Puts a value the device now holds into its parameters and the items.</summary>
        private void Report(AppletItemManager items, string name, double value)
        {
            Parameters[name] = value;
            items.SetValue(name, value);
        }

        /// <summary>
        /// Commands 45 and 46: with the loop current fixed at the trim point, the reference meter's
        /// reading (in the named item) tells how far the output is off there; the trim takes it back.
        /// Response code 9 when the current is not fixed at that point, 3 (too large) or 4 (too small)
        /// for a reading farther than TrimLimit from it.
        /// </summary>
        private int TrimOutput(AppletItemManager items, string measuredItem, double point)
        {
            if (WriteProtected)
            {
                return 7;
            }
            if (FixedCurrent != point)
            {
                return 9;
            }
            double deviation = Convert.ToDouble(items.GetItem(measuredItem).Current) - point;
            if (Math.Abs(deviation) > TrimLimit)
            {
                return deviation > 0 ? 3 : 4;
            }
            if (point == 4.0)
            {
                OutputTrimAt4mA -= deviation;
            }
            else
            {
                OutputTrimAt20mA -= deviation;
            }
            return 0;
        }

        /// <summary>Command 138: the static pressure now applied is to read as the trim point (in the static pressure unit).</summary>
        private int TrimStaticPressure(AppletItemManager items)
        {
            if (WriteProtected)
            {
                return 7;
            }
            StaticPressureOffset = Convert.ToDouble(items.GetItem("ptrbStaticPressureTrimPoint").Current) - StaticPressure;
            Report(items, "ptrbStaticPressureValue", StaticPressure + StaticPressureOffset);
            return 0;
        }
    }
}
