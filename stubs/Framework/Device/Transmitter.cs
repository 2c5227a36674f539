// Stand-in for the HART "264" pressure transmitter (no device can be had here): a simulated
// transmitter that holds its parameters and answers the DTM's sequences and records from them.
// The core lives here; the effects of the sequences each area of the DTM starts live in the partial
// files Transmitter.<Area>.cs, each registering its handlers in its Add<Area>Effects method.
using System;
using System.Collections.Generic;
using DRAVEVIO.DTM500.Library;

namespace SimulatedDevice
{
    public sealed partial class Transmitter : IDeviceLink
    {
        private readonly Dictionary<string, Func<AppletItemManager, GeneralCodes>> sequences = new Dictionary<string, Func<AppletItemManager, GeneralCodes>>();
        private readonly Dictionary<string, Func<AppletItemManager, int>> records = new Dictionary<string, Func<AppletItemManager, int>>();

        /// <summary>The device's parameters by item name, first taken from the item list's initial values.</summary>
        public readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

        /// <summary>The pressure applied to the sensor, in the PV unit (a setting of the frame).</summary>
        public double Pressure { get; set; }

        /// <summary>What zero adjustments and bias add to the measured pressure.</summary>
        public double PvOffset { get; set; }

        /// <summary>The loop current while it is fixed (simulation, calibration), in mA; null when it follows the PV.</summary>
        public double? FixedCurrent { get; set; }

        /// <summary>The command-48 status bytes (device specific and extended status).</summary>
        public int[] AdditionalStatus = new int[6];

        /// <summary>The device status byte sent with every answer.</summary>
        public int DeviceStatus { get; set; }

        public double PV
        {
            get { return Pressure + PvOffset; }
        }

        public double PercentOfRange
        {
            get
            {
                double lower = Convert.ToDouble(Parameters["ptrbScaleIn0"]), upper = Convert.ToDouble(Parameters["ptrbScaleIn100"]);
                return (PV - lower) / (upper - lower) * 100.0;
            }
        }

        public double LoopCurrent
        {
            get { return FixedCurrent ?? 4.0 + 16.0 * PercentOfRange / 100.0; }
        }

        public Transmitter(AppletItemManager items)
        {
            foreach (AppletItem item in items.Items)
            {
                if (!item.Name.StartsWith("&&", StringComparison.Ordinal))
                {
                    Parameters[item.Name] = item.Current;
                }
            }
            AddDtmEffects();
            AddDiagnosisEffects();
            AddSimulationEffects();
            AddEasySetupEffects();
            AddParameterizeEffects();
            AddCalibrationEffects();
        }

        partial void AddDtmEffects();
        partial void AddDiagnosisEffects();
        partial void AddSimulationEffects();
        partial void AddEasySetupEffects();
        partial void AddParameterizeEffects();
        partial void AddCalibrationEffects();

        /// <summary>Registers what the device does when the named sequence runs.</summary>
        private void OnSequence(string name, Func<AppletItemManager, GeneralCodes> action)
        {
            sequences[name] = action;
        }

        /// <summary>Registers what the device does with the named record; the action returns the HART response code.</summary>
        private void OnRecord(string name, Func<AppletItemManager, int> action)
        {
            records[name] = action;
        }

        public GeneralCodes RunSequence(string name, AppletItemManager items)
        {
            Func<AppletItemManager, GeneralCodes> action;
            return sequences.TryGetValue(name, out action) ? action(items) : GeneralCodes.OK;
        }

        public int[] SendRecord(string name, AppletItemManager items)
        {
            Func<AppletItemManager, int> action;
            int code = records.TryGetValue(name, out action) ? action(items) : 0;
            return new[] { 0, code, DeviceStatus };
        }
    }
}
