/*
 * Opens the Diagnosis view through a connected FdtManager inside a shown Form, then checks how the
 * view reacts as alarm items change. It covers the overview tree, the recording list with its
 * save, sort, print and delete buttons, the statistics pages reached from the navigation tree, and
 * start-up from another thread. The constructor and Dispose bracket every test, and Dispose also
 * fails a test whose items logged an error. Helpers find controls by name anywhere in the view and
 * drive protected handlers by reflection. The tree refreshes on a timer, so checks that follow a
 * value change go through WaitUntil, which pumps the message loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using HART264;
using Telerik.WinControls.UI;
using Xunit;

namespace HART264.Tests
{
    /// <summary>
    /// The Diagnosis window as the frame opens it (menu Diagnosis, connected). The first test sets the
    /// device's status bits; the others set the alarm items the DTM derives from them (Electronics_1…).
    /// </summary>
    public class DiagnosisTests : IDisposable
    {
        private readonly FdtManager fdt = new FdtManager();
        /// <summary>
        /// A real Form is shown so that handles exist and the view's timer and layout run under
        /// Application.DoEvents.
        /// </summary>
        private readonly Form window = new Form();
        private readonly Control view;

        public DiagnosisTests()
        {
            Dlg.Interactive = false;
            fdt.Connect(true);
            view = (Control)fdt.OpenView("HART264.Diagnosis", "invoke1");
            window.Controls.Add(view);
            window.Show();
            // Lets the shown window process its queued messages before a test reads any control.
            Application.DoEvents();
        }

        public void Dispose()
        {
            ((Jigfdt.Fdt100.IDtmActiveXControl)view).PrepareToRelease();
            window.Dispose();
            Assert.Empty(fdt.Items.Errors);
        }

        private T Find<T>(string name) where T : Control
        {
            // Single throws unless exactly one control in the whole view, searched recursively,
            // has that name.
            return (T)view.Controls.Find(name, true).Single();
        }

        private RadTreeNode Root
        {
            // The overview tree is the only RadTreeView inside diagOverviewTree. Its first node is
            // the root, whose text carries the worst state.
            get { return Find<Control>("diagOverviewTree").Controls.OfType<RadTreeView>().Single().Nodes[0]; }
        }

        private RadTreeNode Node(string text)
        {
            // Searches the categories under the root and their children alike, so a category such
            // as Electronics and an alarm such as Electronics failure are found the same way. A
            // text that occurs twice makes Single throw.
            return Root.Nodes.SelectMany(category => category.Nodes.Concat(new[] { category })).Single(n => n.Text == text);
        }

        /// <summary>Lets the window run until the condition holds (the tree refreshes every second).</summary>
        private static void WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls for up to 5 seconds, sleeping 20 ms between message pumps. The final assert
            // fails the test if the condition never held.
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        private ListViewItem Row(string condition)
        {
            // Column 1 holds the condition text; column 4, read below, holds the alarm count.
            return Find<ListView>("prntlstviewDiagnosisRec").Items.Cast<ListViewItem>().Single(row => row.SubItems[1].Text == condition);
        }

        /// <summary>Clicks a node of the navigation tree.</summary>
        private void Click(string text)
        {
            RadTreeView navigation = Find<RadTreeView>("radTreeView1");
            RadTreeNode node = navigation.Nodes[0].Nodes.Single(n => n.Text == text);
            // OnNodeMouseUp is protected, so a click is simulated by invoking it with event
            // arguments for the node.
            typeof(RadTreeView).GetMethod("OnNodeMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(navigation, new object[] { new RadTreeViewMouseEventArgs(node) });
        }

        [Fact]
        public void OverviewShowsTheAlarmsSetWithCauseAndActionAndTheWorstStateAtTheRoot()
        {
            Assert.Equal("264 HART : OK", Root.Text);
            // Before any status bit is set, every category shows image 2, the image that goes with
            // the OK root text.
            Assert.All(Root.Nodes, category => Assert.Equal(2, category.ImageIndex));

            // the device's malfunction bit with command-48 bits: electronics failure, sensor overrange
            fdt.SetMeasurement(0, 0x80, new[] { 64, 0, 0, 1, 0, 0 });
            WaitUntil(() => Node("Electronics failure").Visible && Node("Sensor overrange").Visible);
            RadTreeNode fault = Node("Electronics failure");
            // The images seen in these tests are 2 for OK, 3 for Out of specification, 5 for
            // Maintenance request and 6 for Failure. A category and the root take the worst of the
            // alarms below them.
            Assert.Equal(6, fault.ImageIndex);
            Assert.Equal(new[] { "Possible cause: The device reports a malfunction of its electronics", "Suggested action: Replace the electronics module" }, fault.Nodes.Select(n => n.Text));
            Assert.Equal(3, Node("Sensor overrange").ImageIndex);
            Assert.Equal(6, Node("Electronics").ImageIndex);
            Assert.Equal(3, Node("Sensor and actuator").ImageIndex);
            Assert.Equal(6, Root.ImageIndex);
            Assert.Equal("264 HART : Failure", Root.Text);

            // Clearing the 1 in the fourth byte removes Electronics failure, while the 64 in the
            // first byte keeps Sensor overrange. The root therefore falls back to Out of
            // specification.
            fdt.SetMeasurement(0, 0x80, new[] { 64, 0, 0, 0, 0, 0 });
            WaitUntil(() => !Node("Electronics failure").Visible);
            Assert.Equal(2, Node("Electronics").ImageIndex);
            Assert.Equal("264 HART : Out of specification", Root.Text);
        }
    
        [Fact]
        public void AlarmsOfOneCategoryGiveItTheWorstOfThemUntilItIsCleared()
        {
            // Electronics_2 is the clock backup alarm (image 5) and Electronics_1 the electronics
            // failure (image 6). Both sit in the same category.
            fdt.Items.SetValue("Electronics_2", 1.0);
            fdt.Items.SetValue("Electronics_1", 1.0);
            WaitUntil(() => Node("Electronics failure").Visible && Node("Clock backup voltage low").Visible);
            Assert.Equal(6, Node("Electronics").ImageIndex);

            fdt.Items.SetValue("Electronics_1", 0.0);
            WaitUntil(() => !Node("Electronics failure").Visible);
            // With only the maintenance alarm left, the category drops from 6 to 5 and the root
            // text follows.
            Assert.Equal(5, Node("Electronics").ImageIndex);
            Assert.Equal("264 HART : Maintenance request", Root.Text);
        }

        [Fact]
        public void RecordingListsTheAlarmsCountsAReappearanceSavesSortsOnAColumnClickPrintsAndDeletesTheRows()
        {
            // Recording is switched on before the alarms are set, so both show up as rows.
            Find<CheckBox>("chkStartProtolRec").Checked = true;
            fdt.Items.SetValue("Electronics_1", 1.0);
            fdt.Items.SetValue("Sens_act_2", 1.0);
            ListView log = Find<ListView>("prntlstviewDiagnosisRec");
            WaitUntil(() => log.Items.Count == 2);
            // The columns are severity, condition, cause, action and count. A time stamp follows
            // and is kept out of the comparison by Take(5) because it varies.
            Assert.Equal(new[] { "Out of specification", "Sensor overrange", "The pressure is above the upper sensor limit", "Check the process pressure against the sensor limits", "1" },
                Row("Sensor overrange").SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(c => c.Text));

            fdt.Items.SetValue("Electronics_1", 0.0);
            // Waiting until the tree shows the alarm gone ensures the clear was processed before
            // the alarm returns.
            WaitUntil(() => !Node("Electronics failure").Visible);
            fdt.Items.SetValue("Electronics_1", 1.0);
            WaitUntil(() => Row("Electronics failure").SubItems[4].Text == "2");
            // A reappearance raises the row's count to 2 instead of adding a third row.
            Assert.Equal(2, log.Items.Count);

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // Dlg.NextFileName answers the save dialog, so the CSV goes to a unique temp file that
            // is deleted after reading.
            Dlg.NextFileName = file;
            Find<Button>("btnSave").PerformClick();
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("Severity,Condition,Possible cause,Suggested action,Alarm Count,Time stamp", lines[0]);
            // The file holds the header plus one line per row. The Electronics failure row comes
            // first, with its count 2 and a time stamp after the last comma.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("Failure,Electronics failure,The device reports a malfunction of its electronics,Replace the electronics module,2,", lines[1]);

            // OnColumnClick is protected and is invoked for column 4, the count. The rows then
            // come in ascending count order, 1 before 2.
            typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(log, new object[] { new ColumnClickEventArgs(4) });
            Assert.Equal(new[] { "Sensor overrange", "Electronics failure" }, log.Items.Cast<ListViewItem>().Select(row => row.SubItems[1].Text));

            Find<Button>("btnPrint").PerformClick();
            // Without a printer, the print button reports the problem through Dlg.Messages instead
            // of failing.
            Assert.Contains(Dlg.Messages, m => m.EndsWith("No printer is available.", StringComparison.Ordinal));

            // Delete asks first: the No answer leaves both rows, and the Yes answer clears the
            // list.
            Dlg.Answers.Enqueue(DialogResult.No);
            Find<Button>("btnDelete").PerformClick();
            Assert.Equal(2, log.Items.Count);
            Dlg.Answers.Enqueue(DialogResult.Yes);
            Find<Button>("btnDelete").PerformClick();
            Assert.Empty(log.Items);
        }

        [Fact]
        public void StatisticsNodesShowTheDevicesValuesAlsoAfterALanguageChangeAndOverviewComesBack()
        {
            fdt.Items.SetValue("TOT_WORK_TIME_DAY", 412.0);
            // 45296000 ms is 45296 s, which is 12 h 34 min 56 s. Together with 412 days, the box
            // shows 412:12:34:56.
            fdt.Items.SetValue("TOT_WORK_TIME_MS", 45296000.0);
            // The expected texts imply 40 counts per second for these counters. 36000 gives 900 s,
            // shown as 0:0:15:0, and 3456000 gives 86400 s, shown as 1:0:0:0.
            fdt.Items.SetValue("PLUS_OVERRANGE_TIME", 36000.0);
            fdt.Items.SetValue("PLUS_HIGH_TEMPERATURE_TIME", 3456000.0);

            Click("PV statistics");
            Assert.True(Find<Control>("parameterize_PVStatic1").Visible);
            Assert.Equal("Diagnosis / PV statistics", Find<Label>("lblWindowName").Text);
            Assert.Equal("412:12:34:56", Find<TextBox>("TOT_WORK_TIME_DAY").Text);
            Assert.Equal("0:0:15:0", Find<TextBox>("PLUS_OVERRANGE_TIME").Text);

            // Switching to German must keep the open statistics page and its caption instead of
            // going back to the overview.
            fdt.Items.SetValue("&&private&&CountryCode", 1031.0);
            Assert.True(Find<Control>("parameterize_PVStatic1").Visible);
            Assert.Equal("Diagnosis / PV statistics", Find<Label>("lblWindowName").Text);

            Click("Compensation statistics");
            Assert.True(Find<Control>("parameterize_CompensationStatic1").Visible);
            Assert.Equal("1:0:0:0", Find<Control>("txt26TimeHighSensTempLimit").Text);

            Click("Overview");
            Assert.True(Find<Control>("diagnosisOverview1").Visible);
            Assert.Equal("Diagnosis / Overview", Find<Label>("lblWindowName").Text);
        }

        [Fact]
        public void InitFromAnotherThreadLeavesTheCaptionAndSizeToTheWindowsThread()
        {
            // A second Diagnosis is built directly and added to the window, so its handle belongs
            // to the test thread while Init is called from a worker.
            Control other = new Diagnosis();
            window.Controls.Add(other);
            Label caption = (Label)other.Controls.Find("lblWindowName", true).Single();
            System.Threading.Thread worker = new System.Threading.Thread(() => ((Jigfdt.Fdt100.IDtmActiveXControl)other).Init("invoke2", "HART264.Diagnosis", fdt));
            worker.Start();
            worker.Join();
            // Right after Init returns on the worker, the caption still has its designer text and
            // the size is not yet 758 x 644. Both changes appear only once this thread pumps its
            // messages.
            Assert.Equal("label1", caption.Text);
            Assert.NotEqual(new System.Drawing.Size(758, 644), other.Size);

            WaitUntil(() => caption.Text == "Diagnosis / Overview");
            Assert.Equal(new System.Drawing.Size(758, 644), other.Size);
            ((Jigfdt.Fdt100.IDtmActiveXControl)other).PrepareToRelease();
        }
    }
}
