/*
 * Checks the DTM's frame-facing jobs against the simulated device that FdtManager connects. The
 * jobs covered are upload and download of parameter sets, tag and descriptor exchange, status bits
 * turned into alarms, data sets for comparison and single data access, unit conversion, handling
 * of a refused write, and frame settings passed to AlwaysView. Every test starts from Online,
 * which silences dialogs, empties the queued answers and recorded messages, and connects.
 * Sequences such as UPLOAD and DOWNLOAD are queued with StartSequence and run only when RunPending
 * is called, which is why every test goes through Run. Results are read from the items, from the
 * device's parameters and from the list of sequences the device records.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using HART264;
using Xunit;

namespace HART264.Tests
{
    /// <summary>The DTM's own jobs (JOBS.md 2-9) on the simulated device, as the frame starts them.</summary>
    public class DtmTests
    {
        private static FdtManager Online()
        {
            Dlg.Interactive = false;
            // Answers and messages are static and would otherwise carry over from an earlier test.
            // The abort and retry tests rely on starting with an empty queue.
            Dlg.Answers.Clear();
            Dlg.Messages.Clear();
            var fdt = new FdtManager();
            fdt.Connect(true);
            return fdt;
        }

        private static void Run(FdtManager fdt, string sequence)
        {
            fdt.Items.StartSequence(sequence);
            // StartSequence only queues the sequence. RunPending executes it, together with any
            // follow-up sequence it triggers, such as the second upload recorded in SequencesRun.
            fdt.Items.RunPending();
        }

        private static object Value(FdtManager fdt, string item)
        {
            return fdt.Items.GetItem(item).Current;
        }

        // Job 2
        [Fact]
        public void LoadFromDeviceFillsTheItemsRunsTheSecondUploadAndTellsViewsAndFrame()
        {
            var fdt = Online();
            fdt.FetchItemList();
            var events = new List<string>();
            // The handlers record the order of AlwaysView's events, so the check below also proves
            // the revision event comes before the module event.
            fdt.AlwaysView.ModuleInfo += (s, e) => events.Add("module " + e.GetValue);
            fdt.AlwaysView.SoftVersion += (s, e) => events.Add("revision " + e.GetValue);
            fdt.Device.Parameters["tag"] = "FT101";
            fdt.Device.Parameters["ptrbScaleIn100"] = 250.0;
            fdt.Device.Parameters["ptrbDamping"] = 4.0;

            Run(fdt, "UPLOAD");

            Assert.Equal("FT101", Value(fdt, "tag"));
            Assert.Equal(250.0, Value(fdt, "ptrbScaleIn100"));
            // Shadow also takes the uploaded 250, so current and shadow values agree after an
            // upload.
            Assert.Equal(250.0, fdt.Items.GetItem("ptrbScaleIn100").Shadow);
            Assert.Equal(new[] { "UPLOAD", "UPLOAD_DIFF_SW2" }, fdt.Device.SequencesRun);
            Assert.Equal(new[] { "revision 2", "module 42" }, events);
            // With the default module 42 and revision 2 (the theory's first row), the trend filter
            // includes 3.
            Assert.Equal("1;2;3;4;5", Value(fdt, "TREND_FILTER"));
            Assert.Equal(1, ((IAlwaysView)fdt.AlwaysView).GetModuleType);
            Assert.NotEmpty(fdt.ItemListChanges);
            Assert.Empty(fdt.Items.Errors);
        }

        [Theory]
        [InlineData(42, 2, "UPLOAD_DIFF_SW2", "1;2;3;4;5")]
        [InlineData(43, 1, "UPLOAD_DIFF_SW1", "1;2;4;5")]
        [InlineData(10, 3, "UPLOAD_GAUG_ONE_SW2", "1;2;4;5")]
        [InlineData(10, 1, null, "1;2;4;5")]
        public void TheSecondUploadAndTheTrendFilterFollowModuleTypeAndRevision(int module, int revision, string second, string filter)
        {
            var fdt = Online();
            fdt.Device.Parameters["ptrbModulType"] = (double)module;
            fdt.Device.Parameters["pbSoftwareRevisionHART"] = (double)revision;

            Run(fdt, "UPLOAD");

            // A null second sequence means only UPLOAD runs. Module 10 with revision 1 triggers no
            // follow-up upload.
            Assert.Equal(second == null ? new[] { "UPLOAD" } : new[] { "UPLOAD", second }, fdt.Device.SequencesRun);
            // Among these rows, only module 42 with revision 2 keeps 3 in the trend filter.
            Assert.Equal(filter, Value(fdt, "TREND_FILTER"));
            Assert.Equal(revision, ((IAlwaysView)fdt.AlwaysView).GetSWRev);
        }

        // Job 3
        [Fact]
        public void SaveToDeviceSendsTheChangedValueAndAParameterizeDownloadComparesAtItsEnd()
        {
            var fdt = Online();
            fdt.Items.SetValue("ptrbDamping", 2.5);

            Run(fdt, "DOWNLOAD");
            Assert.Equal(2.5, fdt.Device.Parameters["ptrbDamping"]);

            fdt.Items.SetValue("ptrbLowFlowCutOff", 15.0);
            ((IAlwaysView)fdt.AlwaysView).CallFromParam(true, true, "PARAM_DOWNLOAD_SW2_DIFF_WR0");
            Run(fdt, "PARAM_DOWNLOAD_SW2_DIFF_WR0");
            Assert.Equal(15.0, fdt.Device.Parameters["ptrbLowFlowCutOff"]);
            Assert.Contains("Device and instance data are equal.", Dlg.Messages.Last());
            Assert.Empty(fdt.Items.Errors);
        }

        [Theory]
        [InlineData(401.0, false)]
        [InlineData(399.0, true)]
        public void VerifyDatasetChecksTheRanges(double upperRange, bool valid)
        {
            var fdt = Online();
            fdt.Items.SetValue("ptrbScaleIn100", upperRange);
            // An upper range value of 401 fails the check and 399 passes it, so the limit lies
            // between the two.
            Assert.Equal(valid, ((IDTMStartAlwaysCallback)fdt.AlwaysView).VerifyDataset());
        }

        // Job 4
        [Fact]
        public void TheFramesTagReachesTheDtmAndTheDeviceAndTheDtmsDescriptorReachesTheFrame()
        {
            var fdt = Online();
            fdt.Tag = "boiler feed 1";
            // The frame's tag arrives upper-cased and cut to 8 characters: "boiler feed 1" becomes
            // "BOILER F".
            Assert.Equal("BOILER F", Value(fdt, "tag"));

            Run(fdt, "DOWNLOAD");
            Assert.Equal("BOILER F", fdt.Device.Parameters["tag"]);

            fdt.Device.Parameters["pbDescriptor"] = "LINE 3 FEED PUMP";
            Run(fdt, "UPLOAD");
            // The uploaded descriptor travels the other way, from the device to the frame's
            // Descriptor.
            Assert.Equal("LINE 3 FEED PUMP", fdt.Descriptor);
        }

        // Job 5
        [Fact]
        public void DeviceStatusBitsBecomeAlarmsThatTheFrameGetsWhileConnected()
        {
            var fdt = Online();
            // Status byte 0x80 with the bytes 0x40 and 0x01 sets Electronics_1 and Sens_act_2.
            // Other alarms, such as Electronics_3, stay at 0.
            fdt.SetMeasurement(100, 0x80, new[] { 0x40, 0, 0, 0x01 });
            Assert.Equal(1d, Value(fdt, "Electronics_1"));
            Assert.Equal(1d, Value(fdt, "Sens_act_2"));
            Assert.Equal(0d, Value(fdt, "Electronics_3"));

            var status = DeviceStatusFlag.Success;
            StatusInformation[] info = null;
            ((IDTMStartAlwaysCallback)fdt.AlwaysView).GetOnlineDeviceStatus(ref status, ref info);
            Assert.Equal(DeviceStatusFlag.Failure, status);
            // Entries without a name are skipped. The named ones list Sens_act_2 before
            // Electronics_1.
            Assert.Equal(new[] { "Sens_act_2", "Electronics_1" }, info.Where(i => i.name != null).Select(i => i.name));

            // After disconnecting, the status is still Failure, but the first entry now carries a
            // connection error text instead of alarm names.
            fdt.Connect(false);
            ((IDTMStartAlwaysCallback)fdt.AlwaysView).GetOnlineDeviceStatus(ref status, ref info);
            Assert.Equal(DeviceStatusFlag.Failure, status);
            Assert.Equal("Error in Establishing Connection", info[0].description);
        }

        // Job 6
        [Fact]
        public void DataSetsForTheFrameCompareFetchAndVerify()
        {
            var fdt = Online();
            var dtm = (IDTMStartAlwaysCallback)fdt.AlwaysView;
            var flag = DatasetComparisonStatusFlag.Mismatch;
            StatusInformation[] info = null;
            dtm.CompareOnlineDiagnosisDataset(ref flag, ref info);
            // With no local change, instance and device data agree.
            Assert.Equal(DatasetComparisonStatusFlag.NoMismatch, flag);

            fdt.Items.SetValue("ptrbDamping", 40.0);
            dtm.CompareOnlineDiagnosisDataset(ref flag, ref info);
            Assert.Equal(DatasetComparisonStatusFlag.Mismatch, flag);
            // The first mismatch entry names the changed item.
            Assert.Equal("ptrbDamping", info[0].name);

            DatasetItem[] diagnosis = null, single = null;
            dtm.FetchDatasetforDiagnosisComparison(ref diagnosis);
            dtm.FetchDatasetforSingleDataAccess(ref single, SingleDataAccessType.DATA_IMPORT_DTM);
            Assert.Equal("40", diagnosis.Single(d => d.Parameter == "ptrbDamping").Value);
            Assert.Equal("40", single.Single(d => d.Parameter == "ptrbDamping").Value);
            // Values come back as strings, and 40.0 is written without decimals.
            Assert.Equal("PT264", single.Single(d => d.Parameter == "pbLongTag").Value);

            // Verification fails while damping is 40 and names ptrbDamping. After the item is set
            // to 3, the same call passes.
            Assert.False(dtm.VerifyDatasetandUpdateforSingleDataAccess(ref single, ref info, SingleDataAccessType.OnConnectionItem));
            Assert.Equal("ptrbDamping", info[0].name);
            fdt.Items.SetValue("ptrbDamping", 3.0);
            Assert.True(dtm.VerifyDatasetandUpdateforSingleDataAccess(ref single, ref info, SingleDataAccessType.OnConnectionItem));

            fdt.Items.SetValue("pbLongTag", new[] { 76, 84, 49 });
            // For export, the long tag stays PT264 even though the item was just set to a number
            // array.
            dtm.FetchDatasetforSingleDataAccess(ref single, SingleDataAccessType.DATA_EXPORT_DTM);
            Assert.Equal("PT264", single.Single(d => d.Parameter == "pbLongTag").Value);
            Assert.Empty(fdt.Items.Errors);
        }

        [Fact]
        public void AChangedTagIsADataSetMismatch()
        {
            var fdt = Online();
            fdt.Tag = "boiler";
            var flag = DatasetComparisonStatusFlag.NoMismatch;
            StatusInformation[] info = null;
            ((IDTMStartAlwaysCallback)fdt.AlwaysView).CompareOnlineDiagnosisDataset(ref flag, ref info);
            // A new frame tag alone makes the comparison report a mismatch, and the entry is named
            // tag.
            Assert.Equal(DatasetComparisonStatusFlag.Mismatch, flag);
            Assert.Equal("tag", info[0].name);
        }

        // Job 7
        [Fact]
        public void UnitChangesConvertTheirValuesAndSensorLimitsArriveInThePvUnit()
        {
            var fdt = Online();
            fdt.Items.SetValue("Height", 1d);
            // The expected values show that setting the units converts the stored values: density
            // becomes 62.428 and height 1 becomes 100.
            fdt.Items.SetValue("DensityUnit", 94d);
            fdt.Items.SetValue("HightUnit", 48d);
            fdt.Items.SetValue("TempUnit", 33d);
            Assert.Equal(62.428, (double)Value(fdt, "Density"), 3);
            Assert.Equal(100, (double)Value(fdt, "Height"), 6);
            Assert.Equal(68, (double)Value(fdt, "AmbientTemperature"), 6);

            DatasetItem[] dataset = null;
            ((IDTMStartAlwaysCallback)fdt.AlwaysView).FetchDatasetforDiagnosisComparison(ref dataset);
            fdt.Device.Parameters["ptrbPrimaryValueUnit"] = 7d;
            fdt.Device.Parameters["ptrbUpperSensorLimit"] = 250d;
            Run(fdt, "UPLOAD");
            // The device reports the sensor limit 250 in its own unit. After the upload with PV
            // unit 7, it arrives in the PV unit as 2.5, a factor of 1/100, and the lower limit
            // arrives as -0.4.
            Assert.Equal(2.5, (double)Value(fdt, "&&CurrentLimitMax&&ptrbScaleIn100"), 6);
            Assert.Equal(-0.4, (double)Value(fdt, "&&CurrentLimitMin&&ptrbScaleIn0"), 6);
        }

        // Job 8
        [Fact]
        public void AWriteTheDeviceRefusesShowsItsResponseCodeAndAbortReReadsTheDevice()
        {
            var fdt = Online();
            fdt.Items.SetValue("ptrbDamping", 40.0);
            // Abort is the answer given to the response-code dialog.
            Dlg.Answers.Enqueue(DialogResult.Abort);

            Run(fdt, "DOWNLOAD");

            Assert.Contains(Dlg.Messages, m => m.Contains("Response code 3\nCommand:34\nResponse:Damping value too large"));
            // The refused damping is not stored. The device keeps 1.0, and the abort starts an
            // upload, with its second part, that brings 1.0 back into the item.
            Assert.Equal(1.0, fdt.Device.Parameters["ptrbDamping"]);
            Assert.Equal(new[] { "DOWNLOAD", "UPLOAD", "UPLOAD_DIFF_SW2" }, fdt.Device.SequencesRun);
            Assert.Equal(1.0, Value(fdt, "ptrbDamping"));
            // The sequence state item for DOWNLOAD records how the sequence ended.
            Assert.Equal((double)Sequence.Abort, Value(fdt, "&&Sequence_State&&DOWNLOAD"));
        }

        [Fact]
        public void RetrySendsTheRecordAgainAndIgnoreGoesOn()
        {
            var fdt = Online();
            fdt.Items.SetValue("ptrbDamping", 40.0);
            fdt.Tag = "TT7";
            // Retry resends the refused record, which is refused again and asked about a second
            // time. Ignore then lets the download go on and write the tag.
            Dlg.Answers.Enqueue(DialogResult.Retry);
            Dlg.Answers.Enqueue(DialogResult.Ignore);

            Run(fdt, "DOWNLOAD");

            Assert.Equal(2, Dlg.Messages.Count(m => m.Contains("Response code 3")));
            Assert.Equal("TT7", fdt.Device.Parameters["tag"]);
            // Neither answer starts the re-reading upload that Abort triggers.
            Assert.Equal(new[] { "DOWNLOAD" }, fdt.Device.SequencesRun);
        }

        // Job 9
        [Fact]
        public void FrameSettingsReachAlwaysViewAndItsEvents()
        {
            var fdt = Online();
            var events = new List<string>();
            fdt.AlwaysView.UserLevelUpdate += (s, e) => events.Add("level " + e.GetValue);
            fdt.AlwaysView.FDTLockStatus += (s, e) => events.Add("lock " + e.GetValue);
            fdt.AlwaysView.Culture += (s, e) => events.Add("culture " + e.GetValue);
            fdt.AlwaysView.SimModOff += (s, e) => events.Add("simulation " + e.GetValue);

            fdt.SetUserLevel(2);
            fdt.SetFdtLock(true);
            fdt.SetCountryCode(1031);
            fdt.SetSimulationMode(true);

            // Booleans arrive as 1, and the events fire in the order the settings were made.
            Assert.Equal(new[] { "level 2", "lock 1", "culture 1031", "simulation 1" }, events);
            Assert.Equal(1031, ((IAlwaysView)fdt.AlwaysView).GetCountryCode);
            // Country code 1031 maps to the de-DE culture.
            Assert.Equal("de-DE", ((IAlwaysView)fdt.AlwaysView).CurrentFrameCulture.Name);
            // After the switch to German, this key still loads as Simulation.
            Assert.Equal("Simulation", ((IAlwaysView)fdt.AlwaysView).LoadResString("MENU_Simulation"));
            Assert.Empty(fdt.Items.Errors);
        }
    }
}
