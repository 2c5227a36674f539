// Stand-in for the HART "264" pressure transmitter (no device can be had here), diagnosis part:
// the statistics the device keeps about its working life (read by the diagnosis screens PVStatic
// and CompensationStatic, cyclically and by upload), counted from its own running: the working time
// as the clock runs; in 25 ms ticks, the times the pressure is beyond the sensor limits, the PV
// beyond the range, the static pressure above the maximum working pressure and the sensor
// temperature beyond its limits; how often each of the last three began; the extremes of the static
// pressure and of the temperature. The counts are brought up to date before the device answers and
// before its pressure changes. Its status bits for the diagnosis overview are the core's
// (AdditionalStatus, DeviceStatus).
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace SimulatedDevice
{
    public sealed partial class Transmitter
    {
        private const double MillisecondsPerDay = 86400000, MillisecondsPerTick = 25;

        /// <summary>The sensor temperature, in °C as its limits (MIN_ST_VALUE, MAX_ST_VALUE); nothing here heats or cools the sensor.</summary>
        private const double SensorTemperature = 20;

        private readonly Stopwatch workingTime = Stopwatch.StartNew();

        /// <summary>Each time statistic with its counter (or null) and the condition it counts.</summary>
        private readonly List<Tuple<string, string, Func<bool>>> beyondTimes = new List<Tuple<string, string, Func<bool>>>();

        /// <summary>The conditions that held at the last count.</summary>
        private readonly HashSet<string> beyondNow = new HashSet<string>();

        private long countedTicks;

        private bool counted;

        partial void AddDiagnosisEffects()
        {
            Beyond("PLUS_HIGH_SENSOR_TIME", null, () => ParamLimitCode(Pressure, 1, 0) == 1);
            Beyond("MINUS_LOW_SENSOR_TIME", null, () => ParamLimitCode(Pressure, 0, 1) == 1);
            Beyond("PLUS_OVERRANGE_TIME", null, () => PercentOfRange > 100);
            Beyond("MINUS_OVERRANGE_TIME", null, () => PercentOfRange < 0);
            Beyond("PLUS_PRESSSURE_STATIC_TIME", "PLUS_PRESSSURE_STATIC_COUNTER", () => StaticPressureIn("MAX_WP_UNIT") > ParamHeld("MAX_WP_VALUE"));
            Beyond("MINUS_LOW_TEMPERATURE_TIME", "MINUS_LOW_TEMPERATURE_COUNTER", () => SensorTemperature < ParamHeld("MIN_ST_VALUE"));
            Beyond("PLUS_HIGH_TEMPERATURE_TIME", "PLUS_HIGH_TEMPERATURE_COUNTER", () => SensorTemperature > ParamHeld("MAX_ST_VALUE"));
            foreach (string name in new[] { "TOT_WORK_TIME_DAY", "TOT_WORK_TIME_MS", "MAX_STATIC_PRESSURE_VALUE", "MAX_TEMPERATURE_VALUE", "MIN_TEMPERATURE_VALUE" })
            {
                Statistic(name);
            }
        }

        /// <summary>Registers a time counted while the condition holds (and the counter of its starts) and answers their reads.</summary>
        private void Beyond(string time, string counter, Func<bool> condition)
        {
            beyondTimes.Add(Tuple.Create(time, counter, condition));
            Statistic(time);
            if (counter != null)
            {
                Statistic(counter);
            }
        }

        /// <summary>A cyclic read of the statistic gets it counted up to now.</summary>
        private void Statistic(string name)
        {
            OnRead(name, () =>
            {
                CountStatistics();
                return Parameters[name];
            });
        }

        /// <summary>
        /// Adds the time since the last count to the working time and to each time whose condition
        /// holds (nothing changed the conditions since: each change counts first), counts each
        /// condition that began, and takes the extremes (the first count starts them).
        /// </summary>
        private void CountStatistics()
        {
            bool first = !counted;
            counted = true;
            long milliseconds = workingTime.ElapsedMilliseconds, ticks = (long)(milliseconds / MillisecondsPerTick);
            Parameters["TOT_WORK_TIME_DAY"] = Math.Floor(milliseconds / MillisecondsPerDay);
            Parameters["TOT_WORK_TIME_MS"] = milliseconds % MillisecondsPerDay;
            foreach (Tuple<string, string, Func<bool>> beyond in beyondTimes)
            {
                if (!beyond.Item3())
                {
                    beyondNow.Remove(beyond.Item1);
                    continue;
                }
                Parameters[beyond.Item1] = ParamHeld(beyond.Item1) + ticks - countedTicks;
                if (beyondNow.Add(beyond.Item1) && beyond.Item2 != null)
                {
                    Parameters[beyond.Item2] = ParamHeld(beyond.Item2) + 1;
                }
            }
            countedTicks = ticks;
            double staticPressure = StaticPressureIn("SUN");
            Parameters["MAX_STATIC_PRESSURE_VALUE"] = first ? staticPressure : Math.Max(ParamHeld("MAX_STATIC_PRESSURE_VALUE"), staticPressure);
            Parameters["MAX_TEMPERATURE_VALUE"] = first ? SensorTemperature : Math.Max(ParamHeld("MAX_TEMPERATURE_VALUE"), SensorTemperature);
            Parameters["MIN_TEMPERATURE_VALUE"] = first ? SensorTemperature : Math.Min(ParamHeld("MIN_TEMPERATURE_VALUE"), SensorTemperature);
        }

        /// <summary>The static pressure now measured, in the unit the named parameter holds.</summary>
        private double StaticPressureIn(string unit)
        {
            return ParamConvert(StaticPressure + StaticPressureOffset, (int)ParamHeld("ptrbStaticPressureValueUnit"), (int)ParamHeld(unit));
        }
    }
}
