// Stand-in for the HART "264" pressure transmitter (no device can be had here), diagnosis part:
// the statistics the device keeps about its working life (read by the diagnosis screens PVStatic
// and CompensationStatic). Its status bits for the diagnosis overview are the core's
// (AdditionalStatus, DeviceStatus).
using System.Collections.Generic;

namespace SimulatedDevice
{
    public sealed partial class Transmitter
    {
        /// <summary>
        /// The device's statistics: working time in days and milliseconds, the times outside the
        /// sensor limits, the range and the compensation limits in 25 ms ticks, the event counters
        /// and the extreme values logged.
        /// </summary>
        private static readonly Dictionary<string, double> Statistics = new Dictionary<string, double>
        {
            { "TOT_WORK_TIME_DAY", 412 }, { "TOT_WORK_TIME_MS", 45296000 },
            { "PLUS_HIGH_SENSOR_TIME", 144000 }, { "MINUS_LOW_SENSOR_TIME", 0 },
            { "PLUS_OVERRANGE_TIME", 36000 }, { "MINUS_OVERRANGE_TIME", 2400 },
            { "PLUS_PRESSSURE_STATIC_TIME", 72000 }, { "MINUS_LOW_TEMPERATURE_TIME", 0 }, { "PLUS_HIGH_TEMPERATURE_TIME", 3456000 },
            { "PLUS_PRESSSURE_STATIC_COUNTER", 2 }, { "MINUS_LOW_TEMPERATURE_COUNTER", 0 }, { "PLUS_HIGH_TEMPERATURE_COUNTER", 1 },
            { "MAX_STATIC_PRESSURE_VALUE", 12.5 }, { "MAX_TEMPERATURE_VALUE", 71.3 }, { "MIN_TEMPERATURE_VALUE", -12.4 },
        };

        partial void AddDiagnosisEffects()
        {
            foreach (KeyValuePair<string, double> value in Statistics)
            {
                Parameters[value.Key] = value.Value;
            }
        }
    }
}
