// Stand-in for the HART "264" pressure transmitter (no device can be had here): what the simulated
// transmitter does for the easy-setup pages (mounting-position zero, parallel shift, the level
// range of measuring task step 3) and the live values views read cyclically (IDeviceValues).
using System;
using DRAVEVIO.DTM500.Library;

namespace SimulatedDevice
{
    public sealed partial class Transmitter : IDeviceValues
    {
        /// <summary>The live measured values: PV and percent of range (easy setup), loop current.</summary>
        public object ReadValue(string name)
        {
            switch (name)
            {
                case "ptrbPrimaryValue":
                    return PV;
                case "percentrange":
                    return PercentOfRange;
                case "curr":
                    return LoopCurrent;
                default:
                    return null;
            }
        }

        partial void AddEasySetupEffects()
        {
            // HART command 43: the PV reads zero from now on.
            OnSequence("Write_PV_ZERO_Value", items => EasySetupSend(items, "Write_SET_PRIMARY_VARIABLE_ZERO_43"));
            OnRecord("Write_SET_PRIMARY_VARIABLE_ZERO_43", items =>
            {
                PvOffset -= PV;
                Parameters["ptrbPrimaryValue"] = PV;
                return 0;
            });

            // Parallel shift: the range moves, its span kept, so that the present PV is at the
            // percent of range the DTM wrote to OUTPUT_PERCENT; the new range goes back to the items.
            OnSequence("Write_OP_PERC_LOW", items =>
            {
                GeneralCodes result = EasySetupSend(items, "Write_LOWRANGE_OUTPUT_238");
                if (result == GeneralCodes.OK)
                {
                    items.SetValue("ptrbScaleIn0", Parameters["ptrbScaleIn0"]);
                    items.SetValue("ptrbScaleIn100", Parameters["ptrbScaleIn100"]);
                }
                return result;
            });
            OnRecord("Write_LOWRANGE_OUTPUT_238", items =>
            {
                double target = Convert.ToDouble(items.GetItem("OUTPUT_PERCENT").Current);
                double lower = Convert.ToDouble(Parameters["ptrbScaleIn0"]);
                double span = Convert.ToDouble(Parameters["ptrbScaleIn100"]) - lower;
                lower = PV - target / 100.0 * span;
                Parameters["OUTPUT_PERCENT"] = target;
                Parameters["ptrbScaleIn0"] = lower;
                Parameters["ptrbScaleIn100"] = lower + span;
                Parameters["percentrange"] = PercentOfRange;
                return 0;
            });

            // Measuring task step 3: range, transfer function, display and its scaling.
            OnSequence("DOWNLOAD_MEAS2", items => EasySetupSend(items, "Write_PRIMARY_VARIABLE_RANGE_VALUES_35",
                "Write_PRIMARY_VARIABLE_TRANSFER_FUNCTION_47", "Write_LCD_Engineering_Parameters_228", "Read_Write_Quaternary_Variable_Parameters_226"));
            OnRecord("Write_PRIMARY_VARIABLE_RANGE_VALUES_35", items => EasySetupStore(items, "ptrbScaleIn0", "ptrbScaleIn100"));
            OnRecord("Write_PRIMARY_VARIABLE_TRANSFER_FUNCTION_47", items => EasySetupStore(items, "ptrbLinType"));
            OnRecord("Write_LCD_Engineering_Parameters_228", items => EasySetupStore(items, "LCDDisplayMode", "LCDTransferFunction", "LCDEngineeringUnit", "LCDLowRange", "LCDHighRange"));
            OnRecord("Read_Write_Quaternary_Variable_Parameters_226", items => EasySetupStore(items, "QvUnit", "QvLowRange", "QvHighRange"));
        }

        /// <summary>Sends the records one after the other; an error when one is not to go on.</summary>
        private static GeneralCodes EasySetupSend(AppletItemManager items, params string[] records)
        {
            foreach (string record in records)
            {
                if (!items.TransferRecord(record))
                {
                    return GeneralCodes.Error;
                }
            }
            return GeneralCodes.OK;
        }

        /// <summary>The device takes the items' values; response code 0.</summary>
        private int EasySetupStore(AppletItemManager items, params string[] names)
        {
            foreach (string name in names)
            {
                AppletItem item = items.GetItem(name);
                if (item != null)
                {
                    Parameters[name] = item.Current;
                }
            }
            return 0;
        }
    }
}
