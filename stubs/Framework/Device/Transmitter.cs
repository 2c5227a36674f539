// Stand-in for the HART "264" pressure transmitter (no device can be had here): a simulated
// transmitter that holds its parameters and answers the DTM's sequences and records from them.
// The core lives here; the effects of the sequences each area of the DTM starts live in the partial
// files Transmitter.<Area>.cs, each registering its handlers in its Add<Area>Effects method.
// A sequence no area registers is an upload when its name holds "upload" or starts with "read"
// (any letter case): the device puts its parameters, live values and status into the items; any
// other is a download/write: each record whose items the DTM holds with values other than the
// device's is sent (items.TransferRecord); the device checks each value against its range and
// answers a refused one with a HART response code, else stores it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DRAVEVIO.DTM500.Library;

namespace SimulatedDevice
{
    public sealed partial class Transmitter : IDeviceLink
    {
        private readonly Dictionary<string, Func<AppletItemManager, GeneralCodes>> sequences = new Dictionary<string, Func<AppletItemManager, GeneralCodes>>();
        private readonly Dictionary<string, Func<AppletItemManager, int>> records = new Dictionary<string, Func<AppletItemManager, int>>();
        private readonly Dictionary<string, double?[]> ranges = new Dictionary<string, double?[]>();

        /// <summary>The item names of the live values the device sends (PV, percent of range, loop current in mA).</summary>
        public const string PvItem = "ptrbPrimaryValue", PercentItem = "percentrange", CurrentItem = "curr";

        /// <summary>The record answering command 48 and the item holding the device-specific status bytes.</summary>
        public const string StatusRecord = "Read_ADDITIONAL_TRANSMITTER_STATUS_48", DiagnosisItem = "diagnosis";

        /// <summary>
        /// The write records of the HART commands that carry parameters, in the order a download sends
        /// them (units before the range), with the items each carries. A parameter of no record here
        /// goes in a record of its own, "Write_&lt;item&gt;".
        /// </summary>
        private static readonly string[][] RecordItems =
        {
            new[] { "Write_PRIMARY_VARIABLES_UNITS_44", "ptrbPrimaryValueUnit" },
            new[] { "Write_PRIMARY_VARIABLE_RANGE_VALUES_35", "ptrbScaleIn0", "ptrbScaleIn100" },
            new[] { "Write_PRIMARY_VARIABLE_DAMPING_VALUE_34", "ptrbDamping" },
            new[] { "Write_PRIMARY_VARIABLE_TRANSFER_FUNCTION_47", "ptrbLinType" },
            new[] { "Write_ptrbLowFlowCutOff_242", "ptrbLowFlowCutOff" },
            new[] { "Write_TAG_Descriptor_DATE_18", "tag", "pbDescriptor", "pbDeviceInstalDate" },
            new[] { "Write_Message_17", "pbDeviceMessage" },
            new[] { "Write_LONG_TAG_240", "pbLongTag" },
            new[] { "Write_MAX_WORKING_PRESS_236", "MAX_WP_VALUE", "MAX_WP_UNIT" },
            new[] { "Write_TRANSMITTER_VARIABLE_UNITS_SENSOR_TEMP_53", "ptrbSensorTemperatureValueUnit" },
            new[] { "Write_TRANSMITTER_VARIABLE_UNITS_STAT_PRESS_53", "ptrbStaticPressureValueUnit" },
            new[] { "Write_LCD_Engineering_Parameters_228", "LCDEngineeringUnit", "LCDLowRange", "LCDHighRange", "LCDTransferFunction", "LCDDisplayMode" },
            new[] { "WRITE_OUTPUT_FAULT_TYPE_225", "OutputFaultType" },
            new[] { "Write_CONTROL_MODES_132", "pbLocalOpEna" },
        };

        /// <summary>Pressure units (HART codes) in kPa.</summary>
        private static readonly Dictionary<int, double> KiloPascal = new Dictionary<int, double>
        {
            { 1, 0.2486423 }, { 2, 3.386389 }, { 3, 2.983708 }, { 4, 0.009789068 }, { 5, 0.1333224 }, { 6, 6.894757 }, { 7, 100.0 },
            { 8, 0.1 }, { 9, 0.0980665 }, { 10, 98.0665 }, { 11, 0.001 }, { 12, 1.0 }, { 13, 0.1333224 }, { 14, 101.325 },
            { 237, 1000.0 }, { 238, 0.2490819 }, { 239, 0.009806375 },
        };

        /// <summary>The device's parameters by item name, first taken from the item list's initial values.</summary>
        public readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

        private double pressure;

        /// <summary>The pressure applied to the sensor, in the PV unit (a setting of the frame).</summary>
        public double Pressure
        {
            get { return pressure; }
            set
            {
                CountStatistics();
                pressure = value;
            }
        }

        /// <summary>What zero adjustments and bias add to the measured pressure.</summary>
        public double PvOffset { get; set; }

        /// <summary>The loop current while it is fixed (simulation, calibration), in mA; null when it follows the PV.</summary>
        public double? FixedCurrent { get; set; }

        /// <summary>The command-48 status bytes (device specific and extended status).</summary>
        public int[] AdditionalStatus = new int[6];

        /// <summary>The device status byte sent with every answer.</summary>
        public int DeviceStatus { get; set; }

        /// <summary>Write protection (the device's jumper): every parameter write is answered with response code 7.</summary>
        public bool WriteProtected { get; set; }

        /// <summary>The sequences the device ran, oldest first.</summary>
        public readonly List<string> SequencesRun = new List<string>();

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

        /// <summary>The loop current the device puts out: the fixed or PV current moved by the output trim, taken linearly between its 4 mA and 20 mA value.</summary>
        public double LoopCurrent
        {
            get
            {
                double current = FixedCurrent ?? 4.0 + 16.0 * PercentOfRange / 100.0, share = (current - 4.0) / 16.0;
                return current + OutputTrimAt4mA * (1 - share) + OutputTrimAt20mA * share;
            }
        }

        public Transmitter(AppletItemManager items)
        {
            Items = items;
            foreach (AppletItem item in items.Items)
            {
                if (!item.Name.StartsWith("&&", StringComparison.Ordinal) && !DtmOwn(item.Name))
                {
                    Parameters[item.Name] = item.Current;
                    ranges[item.Name] = new[] { item.Min, item.Max };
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

        /// <summary>The item table the device answers (the frame's applet item manager).</summary>
        public AppletItemManager Items { get; private set; }

        public GeneralCodes RunSequence(string name, AppletItemManager items)
        {
            Func<AppletItemManager, GeneralCodes> action;
            CountStatistics();
            SequencesRun.Add(name);
            if (sequences.TryGetValue(name, out action))
            {
                return action(items);
            }
            string lower = name.ToLowerInvariant();
            return lower.Contains("upload") || lower.StartsWith("read", StringComparison.Ordinal) ? Upload(items) : Download(items);
        }

        public int[] SendRecord(string name, AppletItemManager items)
        {
            Func<AppletItemManager, int> action;
            int code = records.TryGetValue(name, out action) ? action(items) : Write(ItemsOf(name), items);
            return new[] { CommandOf(name), code, DeviceStatus };
        }

        public bool Holds(string name)
        {
            return Parameters.ContainsKey(name);
        }

        /// <summary>Puts the device's parameters, then its live values and status into the items.</summary>
        public GeneralCodes Upload(AppletItemManager items)
        {
            foreach (KeyValuePair<string, object> parameter in Parameters.ToArray())
            {
                items.SetValue(parameter.Key, parameter.Value);
            }
            PutLiveValues(items);
            return GeneralCodes.OK;
        }

        /// <summary>
        /// Sends record by record the parameters the items hold with other values than the device;
        /// stops when a record is aborted. The values the device took become the instance values
        /// (shadow) too; a refused one stays different from it until the next upload.
        /// </summary>
        public GeneralCodes Download(AppletItemManager items)
        {
            List<string> changed = Parameters.Keys.Where(n => items.GetItem(n) != null && !Same(items.GetItem(n).Current, Parameters[n])).ToList();
            List<string> records = RecordItems.Where(r => r.Skip(1).Any(changed.Contains)).Select(r => r[0]).ToList();
            records.AddRange(changed.Where(n => !RecordItems.Any(r => r.Contains(n))).Select(n => "Write_" + n));
            bool done = records.All(items.TransferRecord);
            items.Adjust(changed.Where(n => Same(items.GetItem(n).Current, Parameters[n])));
            return done ? GeneralCodes.OK : GeneralCodes.Aborted;
        }

        /// <summary>
        /// Puts the live values (PV, percent of range, loop current) and the status (the command-48
        /// answer [48, 0, device status], then the "diagnosis" bytes, from which the DTM sets its alarms);
        /// being read from the device, they are the instance values too.
        /// </summary>
        public void PutLiveValues(AppletItemManager items)
        {
            items.SetValue(PvItem, PV);
            items.SetValue(PercentItem, PercentOfRange);
            items.SetValue(CurrentItem, LoopCurrent);
            items.SetValue("&&Record_Response&&" + StatusRecord, new[] { 48, 0, DeviceStatus });
            items.SetValue(DiagnosisItem, (int[])AdditionalStatus.Clone());
            items.Adjust(new[] { PvItem, PercentItem, CurrentItem, DiagnosisItem });
        }

        /// <summary>As above, into the device's own item table.</summary>
        public void PutLiveValues()
        {
            PutLiveValues(Items);
        }

        /// <summary>
        /// Checks the record's values against the device's ranges and stores them when all pass;
        /// returns 0 or the HART response code of the first refused value.
        /// </summary>
        private int Write(IEnumerable<string> names, AppletItemManager items)
        {
            if (WriteProtected)
            {
                return 7;
            }
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (string name in names.Where(n => Parameters.ContainsKey(n) && items.GetItem(n) != null))
            {
                values[name] = items.GetItem(name).Current;
            }
            foreach (KeyValuePair<string, object> value in values)
            {
                int code = Check(value.Key, value.Value, values);
                if (code != 0)
                {
                    return code;
                }
            }
            foreach (KeyValuePair<string, object> value in values)
            {
                Store(value.Key, value.Value);
            }
            return 0;
        }

        /// <summary>0, or 3 (too large) / 4 (too small); the range values (command 35) against the sensor limits: 9 to 12.</summary>
        private int Check(string name, object value, Dictionary<string, object> record)
        {
            if (!(value is double))
            {
                return 0;
            }
            double number = (double)value;
            double?[] range = ranges[name];
            if (name == "ptrbScaleIn0" || name == "ptrbScaleIn100")
            {
                double unit;
                object pvUnit = record.ContainsKey("ptrbPrimaryValueUnit") ? record["ptrbPrimaryValueUnit"] : Parameters["ptrbPrimaryValueUnit"];
                unit = KiloPascal.TryGetValue(Convert.ToInt32(pvUnit, CultureInfo.InvariantCulture), out unit) ? unit : 1.0;
                range = new double?[] { Convert.ToDouble(Parameters["ptrbLowerSensorLimit"]) / unit, Convert.ToDouble(Parameters["ptrbUpperSensorLimit"]) / unit };
                bool lower = name == "ptrbScaleIn0";
                return number > range[1] + 1e-9 ? (lower ? 9 : 11) : number < range[0] - 1e-9 ? (lower ? 10 : 12) : 0;
            }
            return range[1].HasValue && number > range[1].Value ? 3 : range[0].HasValue && number < range[0].Value ? 4 : 0;
        }

        /// <summary>Stores a value; a new PV unit converts the range and the pressure into it.</summary>
        private void Store(string name, object value)
        {
            if (name == "ptrbPrimaryValueUnit")
            {
                double from, to;
                if (KiloPascal.TryGetValue(Convert.ToInt32(Parameters[name]), out from) && KiloPascal.TryGetValue(Convert.ToInt32(value), out to) && from != to)
                {
                    Parameters["ptrbScaleIn0"] = Convert.ToDouble(Parameters["ptrbScaleIn0"]) * from / to;
                    Parameters["ptrbScaleIn100"] = Convert.ToDouble(Parameters["ptrbScaleIn100"]) * from / to;
                    Pressure = Pressure * from / to;
                    PvOffset = PvOffset * from / to;
                }
            }
            Parameters[name] = value;
        }

        /// <summary>The items a record carries: from RecordItems, or the item named after "Write_".</summary>
        private static IEnumerable<string> ItemsOf(string record)
        {
            string[] known = RecordItems.FirstOrDefault(r => r[0] == record);
            return known != null ? known.Skip(1) : new[] { record.StartsWith("Write_", StringComparison.Ordinal) ? record.Substring(6) : record };
        }

        /// <summary>The HART command number a record name ends with, else 0.</summary>
        private static int CommandOf(string record)
        {
            int command;
            return int.TryParse(record.Substring(record.LastIndexOf('_') + 1), NumberStyles.None, CultureInfo.InvariantCulture, out command) ? command : 0;
        }

        /// <summary>Items the DTM itself derives (alarm flags, trend and scratch copies, the bias unit, live values): no device parameters.</summary>
        private static bool DtmOwn(string name)
        {
            return name == "TREND_FILTER" || name == "mfrDevID" || name == "PV_BIAS_UNIT" || name == DiagnosisItem || name == "Config_1" || name == PvItem || name == PercentItem || name == CurrentItem
                || name.EndsWith("Trend", StringComparison.Ordinal) || name.EndsWith("_TREND", StringComparison.Ordinal) || name.EndsWith("Temp", StringComparison.Ordinal)
                || name.StartsWith("Electronics_", StringComparison.Ordinal) || name.StartsWith("Sens_act_", StringComparison.Ordinal) || name.StartsWith("Op_Cond_", StringComparison.Ordinal);
        }

        private static bool Same(object a, object b)
        {
            int[] x = a as int[], y = b as int[];
            return x != null && y != null ? x.SequenceEqual(y) : Equals(a, b);
        }
    }
}
