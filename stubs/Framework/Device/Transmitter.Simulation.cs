// Stand-in for the HART "264" pressure transmitter, part two (no device can be had here): what the
// simulated transmitter does for the Simulation and Resets views (fixed loop current, device
// reset, factory sensor and output trims) and its live readings for cyclic reads.
using System;
using System.Collections.Generic;
using DRAVEVIO.DTM500.Library;

namespace SimulatedDevice
{
    public sealed partial class Transmitter
    {
        /// <summary>The loop current the device can put out, in mA (a fixed current outside is refused).</summary>
        private const double LowestCurrent = 3.5, HighestCurrent = 22.5;

        /// <summary>Command-48 bit (first byte) and device-status bit of a fixed loop current.</summary>
        private const int CurrentFixedStatus = 0x08;

        private readonly Dictionary<string, Func<object>> readings = new Dictionary<string, Func<object>>();

        /// <summary>The PV bias the device holds: the part of PvOffset a sensor-trim reset keeps (the rest are zero trims).</summary>
        private double Bias
        {
            get
            {
                object bias;
                return Parameters.TryGetValue("PV_BIAS_VALUE", out bias) ? Convert.ToDouble(bias) : 0.0;
            }
        }

        public object ReadValue(string name)
        {
            Func<object> read;
            return readings.TryGetValue(name, out read) ? read() : null;
        }

        /// <summary>Registers a live reading the cyclic reads of the named item get.</summary>
        private void OnRead(string name, Func<object> read)
        {
            readings[name] = read;
        }

        partial void AddSimulationEffects()
        {
            OnRead("curr", () => LoopCurrent);

            // HART command 40: levelCurr fixes the loop current; 0 returns it to following the PV.
            OnRecord("Write_040", items =>
            {
                double current = Convert.ToDouble(items.GetItem("levelCurr").Current);
                if (WriteProtected)
                {
                    return 7;
                }
                if (current != 0 && current < LowestCurrent)
                {
                    return 4;
                }
                if (current > HighestCurrent)
                {
                    return 3;
                }
                FixCurrent(current == 0 ? (double?)null : current);
                return 0;
            });
            OnSequence("SetLevelCurr", items =>
            {
                bool sent = items.TransferRecord("Write_040");
                PutLiveValues(items);
                return sent ? GeneralCodes.OK : GeneralCodes.Aborted;
            });

            // Warm start: the configuration stays, a fixed loop current ends.
            OnSequence("Read_Device_Reset", items =>
            {
                FixCurrent(null);
                PutLiveValues(items);
                return GeneralCodes.OK;
            });
            OnSequence("Read_Reset_Factory_Transducer_Trim", items =>
            {
                PvOffset = Bias;
                PutLiveValues(items);
                items.SetValue("ptrbPrimaryValue", PV);
                return GeneralCodes.OK;
            });
            OnSequence("Read_Reset_Factory_Out_Trim", items =>
            {
                OutputTrimAt4mA = 0;
                OutputTrimAt20mA = 0;
                return GeneralCodes.OK;
            });
        }

        private void FixCurrent(double? current)
        {
            FixedCurrent = current;
            if (current.HasValue)
            {
                AdditionalStatus[0] |= CurrentFixedStatus;
                DeviceStatus |= CurrentFixedStatus;
            }
            else
            {
                AdditionalStatus[0] &= ~CurrentFixedStatus;
                DeviceStatus &= ~CurrentFixedStatus;
            }
        }
    }
}
