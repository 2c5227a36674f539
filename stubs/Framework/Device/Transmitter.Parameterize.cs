// Stand-in for the HART "264" pressure transmitter (no device can be had here): what the device does
// for the sequences of the Parameterize view's pages (process variable, display, sensor setup).
// A write sends its records in turn and stops at the first one the sequence aborts; the device
// carries out a record only when it answers it with response code 0, then holds the new values and
// puts them back into the items.
using System;
using System.Collections.Generic;
using DRAVEVIO.DTM500.Library;

namespace SimulatedDevice
{
    public sealed partial class Transmitter
    {
        /// <summary>Pascal per unit, by HART pressure unit code.</summary>
        private static readonly Dictionary<int, double> pascalPerUnit = new Dictionary<int, double>
        {
            { 1, 248.6423 }, { 2, 3386.389 }, { 3, 2983.708 }, { 4, 9.789068 }, { 5, 133.3224 }, { 6, 6894.757 },
            { 7, 100000 }, { 8, 100 }, { 9, 98.0665 }, { 10, 98066.5 }, { 11, 1 }, { 12, 1000 }, { 13, 133.3224 },
            { 14, 101325 }, { 237, 1000000 }, { 238, 249.0819 }, { 239, 9.806375 },
        };

        partial void AddParameterizeEffects()
        {
            OnSequence("PARAM_PROCVAR", items => ParamSend(items, "Write_PRIMARY_VARIABLES_UNITS_44", "Write_PRIMARY_VARIABLE_RANGE_VALUES_35"));
            OnSequence("Write_PV_Units", items => ParamSend(items, "Write_PRIMARY_VARIABLES_UNITS_44", "Write_PRIMARY_VARIABLE_RANGE_VALUES_35"));
            OnSequence("SetPrimaryVariableLowerRange", items => ParamSend(items, "Write_PRIMARY_VARIABLE_LOWER_RANGE_VALUE_37"));
            OnSequence("SetPrimaryVariableUpperRange", items => ParamSend(items, "Write_PRIMARY_VARIABLE_UPPER_RANGE_VALUE_36"));
            OnSequence("READ_PRIMARY_VALUE_RANGE", items => ParamRead(items, "ptrbPrimaryValueUnit", "ptrbScaleInUnit", "ptrbScaleIn0", "ptrbScaleIn100"));
            OnSequence("Write_PV_Bias_Value", items => ParamSend(items, "Write_PV_BIAS_VALUE_141"));
            OnSequence("Write_PV_ZERO_Value", items => ParamSend(items, "Write_SET_PRIMARY_VARIABLE_ZERO_43"));
            OnSequence("Read_PV_Bias_Reset", items => ParamSend(items, "Read_RESET_PV_BIAS_VALUE_140"));
            OnSequence("Read_PV_Bias", items => ParamRead(items, "PV_BIAS_VALUE"));
            OnSequence("Write_OP_PERC_HIGH", items => ParamSend(items, "Write_UPRANGE_OUTPUT_239"));
            OnSequence("Write_OP_PERC_LOW", items => ParamSend(items, "Write_LOWRANGE_OUTPUT_238"));
            OnSequence("PARAM_DISPLAY", items => ParamSend(items, "Write_LCD_Engineering_Parameters_228"));
            OnSequence("PARAM_SENSSETUP", items => ParamSend(items, "Write_MAX_WORKING_PRESS_236", "Write_TRANSMITTER_VARIABLE_UNITS_SENSOR_TEMP_53"));
            OnSequence("PARAM_SENSSETUP_DIFF", items => ParamSend(items, "Write_MAX_WORKING_PRESS_236", "Write_TRANSMITTER_VARIABLE_UNITS_SENSOR_TEMP_53", "Write_TRANSMITTER_VARIABLE_UNITS_STAT_PRESS_53"));

            // Units: pressure, offset, bias and range follow into the new unit (into a range item that
            // still holds the device's range too); the sensor limits are sent again for the DTM's range limits.
            OnRecord("Write_PRIMARY_VARIABLES_UNITS_44", items =>
            {
                int unit = (int)ParamItem(items, "ptrbPrimaryValueUnit");
                if (!pascalPerUnit.ContainsKey(unit))
                    return 2;
                double factor = ParamConvert(1, (int)ParamHeld("ptrbPrimaryValueUnit"), unit);
                Pressure *= factor;
                PvOffset *= factor;
                ParamHold(items, "PV_BIAS_VALUE", ParamHeld("PV_BIAS_VALUE") * factor);
                foreach (string name in new[] { "ptrbScaleIn0", "ptrbScaleIn100" })
                {
                    if (Same(items.GetItem(name).Current, Parameters[name]))
                        ParamHold(items, name, ParamHeld(name) * factor);
                    else
                        Parameters[name] = ParamHeld(name) * factor;
                }
                ParamHold(items, "ptrbScaleInUnit", unit);
                ParamStore(items, "ptrbPrimaryValueUnit");
                ParamRead(items, "ptrbLowerSensorLimit", "ptrbUpperSensorLimit");
                return 0;
            });
            // Range: 14 (span too small) is a warning; the range is stored with it.
            OnRecord("Write_PRIMARY_VARIABLE_RANGE_VALUES_35", items =>
            {
                int code = ParamRangeCode(ParamItem(items, "ptrbScaleIn0"), ParamItem(items, "ptrbScaleIn100"), 11, 12);
                if (code == 0 || code == 14)
                    ParamStore(items, "ptrbScaleIn0", "ptrbScaleIn100");
                return code;
            });
            // Process pressure transfer: the applied PV becomes the range value.
            OnRecord("Write_PRIMARY_VARIABLE_LOWER_RANGE_VALUE_37", items => ParamRange(items, "ptrbScaleIn0", PV));
            OnRecord("Write_PRIMARY_VARIABLE_UPPER_RANGE_VALUE_36", items => ParamRange(items, "ptrbScaleIn100", PV));
            // Bias: the PV moves by the change of the bias; zero shifts the bias until the PV is 0; reset removes it.
            OnRecord("Write_PV_BIAS_VALUE_141", items => ParamBias(items, ParamItem(items, "PV_BIAS_VALUE")));
            OnRecord("Write_SET_PRIMARY_VARIABLE_ZERO_43", items =>
            {
                int code = ParamLimitCode(PV, 9, 10);
                return code != 0 ? code : ParamBias(items, ParamHeld("PV_BIAS_VALUE") - PV);
            });
            OnRecord("Read_RESET_PV_BIAS_VALUE_140", items => ParamBias(items, 0));
            // Percent re-ranging: the upper (high) or lower (low) range value moves so that the
            // applied PV gives the desired percent of range.
            OnRecord("Write_UPRANGE_OUTPUT_239", items =>
            {
                double lower = ParamHeld("ptrbScaleIn0");
                return ParamRange(items, "ptrbScaleIn100", lower + (PV - lower) * 100 / ParamItem(items, "OUTPUT_PERCENT"));
            });
            OnRecord("Write_LOWRANGE_OUTPUT_238", items =>
            {
                double share = ParamItem(items, "OUTPUT_PERCENT") / 100, upper = ParamHeld("ptrbScaleIn100");
                return ParamRange(items, "ptrbScaleIn0", (PV - share * upper) / (1 - share));
            });
            OnRecord("Write_LCD_Engineering_Parameters_228", items => ParamStore(items, "LCDDisplayMode", "LCDTransferFunction", "LCDEngineeringUnit", "LCDLowRange", "LCDHighRange"));
            OnRecord("Write_MAX_WORKING_PRESS_236", items => pascalPerUnit.ContainsKey((int)ParamItem(items, "MAX_WP_UNIT")) ? ParamStore(items, "MAX_WP_VALUE", "MAX_WP_UNIT") : 2);
            OnRecord("Write_TRANSMITTER_VARIABLE_UNITS_SENSOR_TEMP_53", items => ParamStore(items, "ptrbSensorTemperatureValueUnit"));
            OnRecord("Write_TRANSMITTER_VARIABLE_UNITS_STAT_PRESS_53", items => ParamStore(items, "ptrbStaticPressureValueUnit"));
        }

        private GeneralCodes ParamSend(AppletItemManager items, params string[] records)
        {
            foreach (string record in records)
            {
                if (!items.TransferRecord(record))
                    return GeneralCodes.Aborted;
            }
            return GeneralCodes.OK;
        }

        private GeneralCodes ParamRead(AppletItemManager items, params string[] names)
        {
            foreach (string name in names)
                items.SetValue(name, Parameters[name]);
            return GeneralCodes.OK;
        }

        /// <summary>Takes the items' values as the device's own and puts them back; answers 0.</summary>
        private int ParamStore(AppletItemManager items, params string[] names)
        {
            foreach (string name in names)
                ParamHold(items, name, items.GetItem(name).Current);
            return 0;
        }

        /// <summary>The device holds value under name and puts it into the item, as its instance value too; answers 0.</summary>
        private int ParamHold(AppletItemManager items, string name, object value)
        {
            Parameters[name] = value;
            items.SetValue(name, value);
            items.Adjust(new[] { name });
            return 0;
        }

        /// <summary>One new range value from the applied process: held when ParamRangeCode finds the range good (9 and 10 for either value).</summary>
        private int ParamRange(AppletItemManager items, string name, double value)
        {
            bool lower = name == "ptrbScaleIn0";
            int code = ParamRangeCode(lower ? value : ParamHeld("ptrbScaleIn0"), lower ? ParamHeld("ptrbScaleIn100") : value, 9, 10);
            return code != 0 ? code : ParamHold(items, name, value);
        }

        /// <summary>9 or 10 for a lower value above or below the sensor limits, upperHigh or upperLow for the upper one, 14 for a span below the minimum, else 0.</summary>
        private int ParamRangeCode(double lower, double upper, int upperHigh, int upperLow)
        {
            int code = ParamLimitCode(lower, 9, 10);
            code = code != 0 ? code : ParamLimitCode(upper, upperHigh, upperLow);
            return code == 0 && !(Math.Abs(upper - lower) >= ParamSensor("ptrbMinSpan")) ? 14 : code;
        }

        private int ParamBias(AppletItemManager items, double bias)
        {
            PvOffset += bias - ParamHeld("PV_BIAS_VALUE");
            return ParamHold(items, "PV_BIAS_VALUE", bias);
        }

        /// <summary>tooHigh above the upper sensor limit, tooLow below the lower one (or not a number), else 0.</summary>
        private int ParamLimitCode(double value, int tooHigh, int tooLow)
        {
            return value > ParamSensor("ptrbUpperSensorLimit") ? tooHigh : value >= ParamSensor("ptrbLowerSensorLimit") ? 0 : tooLow;
        }

        /// <summary>A sensor value the device holds in the sensor-limit unit, in the PV unit.</summary>
        private double ParamSensor(string name)
        {
            return ParamConvert(ParamHeld(name), (int)ParamHeld("ptrbSensorLimitUnit"), (int)ParamHeld("ptrbPrimaryValueUnit"));
        }

        private static double ParamConvert(double value, int fromUnit, int toUnit)
        {
            return value * pascalPerUnit[fromUnit] / pascalPerUnit[toUnit];
        }

        private double ParamHeld(string name)
        {
            return Convert.ToDouble(Parameters[name]);
        }

        private static double ParamItem(AppletItemManager items, string name)
        {
            return Convert.ToDouble(items.GetItem(name).Current);
        }
    }
}
