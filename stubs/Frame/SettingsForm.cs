// Stand-in for the FDT frame application (the real frame cannot be had here): its settings dialog.
// What a frame sets in the DTM (user level, FDT lock, language, simulation mode, tag, descriptor),
// what the simulated device measures (pressure, status bits, command-48 bytes, write protection),
// and the frame's calls of the DTM's FDT services (device status, data sets), with their answers.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace Frame
{
    public sealed class SettingsForm : Form
    {
        private static readonly string[] StatusBits = { "PV out of limits", "Non-PV out of limits", "AO saturated", "AO fixed", "More status", "Cold start", "Config changed", "Malfunction" };

        private readonly FdtManager fdt;
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
        private readonly NumericUpDown userLevel = new NumericUpDown { Minimum = 0, Maximum = 4 };
        private readonly CheckBox fdtLock = new CheckBox();
        private readonly ComboBox countryCode = new ComboBox { Width = 160 };
        private readonly CheckBox simulation = new CheckBox();
        private readonly TextBox tag = new TextBox { Width = 250 };
        private readonly TextBox descriptor = new TextBox { Width = 250 };
        private readonly TextBox pressure = new TextBox { Width = 100 };
        private readonly FlowLayoutPanel statusPanel = new FlowLayoutPanel { AutoSize = true, Width = 420 };
        private readonly TextBox additional = new TextBox { Width = 250 };
        private readonly CheckBox writeProtected = new CheckBox();
        private readonly TextBox result = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public SettingsForm(FdtManager fdt)
        {
            this.fdt = fdt;
            Text = "Settings";
            Width = 620;
            Height = 640;
            countryCode.Items.AddRange(new object[] { "1033 English", "1031 German", "1036 French", "1040 Italian", "3082 Spanish" });
            for (int bit = 7; bit >= 0; bit--)
            {
                statusPanel.Controls.Add(new CheckBox { Text = StatusBits[bit], Tag = 1 << bit, AutoSize = true });
            }
            Row("User level", userLevel);
            Row("FDT lock", fdtLock);
            Row("Language (LCID)", countryCode);
            Row("Simulation mode off", simulation);
            Row("Tag", tag);
            Row("Descriptor", descriptor);
            Row("Pressure (PV unit)", pressure);
            Row("Device status", statusPanel);
            Row("Command 48 bytes", additional);
            Row("Write protected", writeProtected);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            AddButton("Apply", buttons, Apply);
            AddButton("Device status", buttons, DeviceStatus);
            AddButton("Compare data set", buttons, Compare);
            AddButton("Export data set", buttons, Export);
            AddButton("Verify data set", buttons, Verify);
            AddButton("Close", buttons, Close);
            Controls.Add(result);
            Controls.Add(buttons);
            Controls.Add(table);
            Load += (s, e) => Read();
        }

        /// <summary>Shows what the frame and the device hold now.</summary>
        private void Read()
        {
            userLevel.Value = Convert.ToDecimal(fdt.Items.GetItem("&&private&&UserLevel").Current);
            fdtLock.Checked = Convert.ToDouble(fdt.Items.GetItem("&&private_Fdt&&Locked").Current) != 0;
            countryCode.Text = Convert.ToString(fdt.Items.GetItem("&&private&&CountryCode").Current, CultureInfo.InvariantCulture);
            simulation.Checked = fdt.SimMode;
            tag.Text = fdt.Tag;
            descriptor.Text = fdt.Descriptor;
            pressure.Text = fdt.Device.Pressure.ToString(CultureInfo.InvariantCulture);
            foreach (CheckBox bit in statusPanel.Controls)
            {
                bit.Checked = (fdt.Device.DeviceStatus & (int)bit.Tag) != 0;
            }
            additional.Text = string.Join(" ", fdt.Device.AdditionalStatus.Select(b => "0x" + b.ToString("X2", CultureInfo.InvariantCulture)).ToArray());
            writeProtected.Checked = fdt.Device.WriteProtected;
        }

        /// <summary>Sets what changed.</summary>
        private void Apply()
        {
            int lcid;
            double measured;
            int[] bytes;
            try
            {
                lcid = int.Parse(countryCode.Text.Split(' ')[0], CultureInfo.InvariantCulture);
                measured = double.Parse(pressure.Text, CultureInfo.InvariantCulture);
                bytes = additional.Text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(b => b.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(b.Substring(2), 16) : int.Parse(b, CultureInfo.InvariantCulture)).ToArray();
            }
            catch (FormatException)
            {
                Report("Not applied: the language, pressure or a command 48 byte is not a number.");
                return;
            }
            if (userLevel.Value != Convert.ToDecimal(fdt.Items.GetItem("&&private&&UserLevel").Current))
            {
                fdt.SetUserLevel((int)userLevel.Value);
            }
            fdt.SetFdtLock(fdtLock.Checked);
            fdt.SetCountryCode(lcid);
            if (simulation.Checked != fdt.SimMode)
            {
                fdt.SetSimulationMode(simulation.Checked);
            }
            if (tag.Text != fdt.Tag)
            {
                fdt.Tag = tag.Text;
            }
            if (descriptor.Text != fdt.Descriptor)
            {
                fdt.Descriptor = descriptor.Text;
            }
            fdt.Device.WriteProtected = writeProtected.Checked;
            int status = statusPanel.Controls.Cast<CheckBox>().Where(b => b.Checked).Sum(b => (int)b.Tag);
            fdt.SetMeasurement(measured, status, bytes);
            Read();
            Report("Applied. DTM tag " + fdt.Items.GetItem("tag").Current + ", PV " + fdt.Items.GetItem("ptrbPrimaryValue").Current
                + ", " + fdt.Items.GetItem("percentrange").Current + " %, " + fdt.Items.GetItem("curr").Current + " mA");
        }

        private void DeviceStatus()
        {
            var flag = DeviceStatusFlag.Success;
            StatusInformation[] info = null;
            ((IDTMStartAlwaysCallback)fdt.AlwaysView).GetOnlineDeviceStatus(ref flag, ref info);
            Report("Online device status: " + flag + Lines(info));
        }

        private void Compare()
        {
            var flag = DatasetComparisonStatusFlag.NoMismatch;
            StatusInformation[] info = null;
            ((IDTMStartAlwaysCallback)fdt.AlwaysView).CompareOnlineDiagnosisDataset(ref flag, ref info);
            Report("Compare online data set: " + flag + Lines(info));
        }

        private void Export()
        {
            DatasetItem[] dataset = null;
            ((IDTMStartAlwaysCallback)fdt.AlwaysView).FetchDatasetforDiagnosisComparison(ref dataset);
            Report("Data set:" + string.Concat(dataset.Where(d => d.Parameter != null).Select(d => Environment.NewLine + d.Parameter + " = " + d.Value).ToArray()));
        }

        private void Verify()
        {
            var dtm = (IDTMStartAlwaysCallback)fdt.AlwaysView;
            StatusInformation[] info = null;
            bool dataset = dtm.VerifyDataset();
            bool single = dtm.VerifyDatasetandUpdateforSingleDataAccess(ref fdt.ItemList, ref info, SingleDataAccessType.OnConnectionItem);
            Report("VerifyDataset: " + dataset + ", single data access: " + single + Lines(info));
        }

        private static string Lines(StatusInformation[] info)
        {
            var text = new StringBuilder();
            foreach (StatusInformation entry in (info ?? new StatusInformation[0]).Where(i => i.name != null))
            {
                text.Append(Environment.NewLine + entry.name + ": " + entry.description);
            }
            return text.ToString();
        }

        private void Report(string text)
        {
            result.Text = text.Replace("\n", Environment.NewLine);
        }

        private void Row(string caption, Control control)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        private static void AddButton(string caption, FlowLayoutPanel panel, Action action)
        {
            var button = new Button { Text = caption, AutoSize = true };
            button.Click += (s, e) => action();
            panel.Controls.Add(button);
        }
    }
}
