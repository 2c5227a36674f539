/*
 * Opens the Simulation and Extras views against the simulated device and drives them as a user
 * would: a check-box toggle answered through queued dialog results, a typed current, the Apply
 * button and a reset button. There is no shared setup or teardown. Each test calls Open, or builds
 * its view by hand, and checks fdt.Items.Errors itself where it matters. Dialog results are queued
 * in Dlg.Answers before the action that asks for them, in the order they are asked.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Jigfdt.Fdt100;
using Xunit;

namespace HART264.Tests
{
    /// <summary>The Simulation and Resets (Extras) views, opened as the frame opens them.</summary>
    public class SimulationTests
    {
        private readonly FdtManager fdt = new FdtManager();

        /// <summary>
        /// Resets dialog answers, connects, then hosts the view filling a shown form. Messages is
        /// not cleared here, so a test that inspects messages clears them itself.
        /// </summary>
        private Form Open(string viewClass)
        {
            Dlg.Interactive = false;
            Dlg.Answers.Clear();
            fdt.Connect(true);
            var form = new Form();
            var view = (Control)fdt.OpenView(viewClass, "invoke1");
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>
        /// One round of message processing, then pending item work, then messages again, so
        /// controls show what the item store produced.
        /// </summary>
        private void Pump()
        {
            Application.DoEvents();
            fdt.Items.RunPending();
            Application.DoEvents();
        }

        /// <summary>
        /// Single makes a missing or duplicated name throw.
        /// </summary>
        private static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        /// <summary>A click on the check box as the user makes it (it toggles, then Click).</summary>
        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Apply, the third button of the view's button bar.</summary>
        private static void Apply(Form form)
        {
            // Apply is chosen by its text among the buttons of the bar's first child. Cast<Button>
            // throws if that child holds anything other than buttons.
            Find(form, "dtgButtonControl1").Controls[0].Controls.Cast<Button>().Single(b => b.Text == "Apply").PerformClick();
        }

        [Fact]
        public void SimulatingTwelveMilliampereFixesTheLoopCurrentAndEndingItReturnsTheDeviceToNormal()
        {
            Form form = Open("HART264.Simulation");
            Control check = Find(form, "chkSimulationMode"), live = Find(form, "txtCurrentOutput2");

            // Yes answers the confirmation asked when the toggle enters simulation.
            Dlg.Answers.Enqueue(DialogResult.Yes);
            Click(check);
            Find(form, "txtCurrentOutput1").Text = "12";
            Apply(form);
            Pump();
            Assert.Equal(12.0, fdt.Device.LoopCurrent);
            // The live field is expected to show the current with three decimals.
            Assert.Equal("12.000", live.Text);
            Assert.Equal(1.0, fdt.Items.GetItem("Config_1").Current);

            // Another Yes confirms leaving simulation. Afterwards no current is fixed and Config_1
            // falls back to 0.
            Dlg.Answers.Enqueue(DialogResult.Yes);
            Click(check);
            Pump();
            Assert.Null(fdt.Device.FixedCurrent);
            Assert.Equal(0.0, fdt.Items.GetItem("Config_1").Current);
            // After a pressure change and a cyclic read, the live field is still expected to show
            // 12.000.
            fdt.Device.Pressure = 200;
            fdt.Items.ReadCyclicItems();
            Application.DoEvents();
            Assert.Equal("12.000", live.Text);
            Assert.Empty(fdt.Items.Errors);
        }

        [Fact]
        public void AViewInitialisedOffTheUiThreadOnAFixedCurrentShowsTheSimulationOn()
        {
            Dlg.Interactive = false;
            fdt.Connect(true);
            // Device data is prepared before the view exists, so Init finds it already in place.
            fdt.SetMeasurement(0, 0x08, new[] { 0x08 });
            // The view is created from its type name in the assembly holding AlwaysView, bypassing
            // OpenView, so Init can be called from a worker thread.
            var view = (Control)Activator.CreateInstance(typeof(AlwaysView).Assembly.GetType("HART264.Simulation"));
            var form = new Form();
            form.Controls.Add(view);
            form.Show();
            var init = new Thread(() => ((IDtmActiveXControl)view).Init("invoke1", "HART264.Simulation", fdt));
            init.Start();
            // Join makes sure Init has returned before Pump processes whatever it left for the UI
            // thread.
            init.Join();
            Pump();
            Assert.True(((CheckBox)Find(form, "chkSimulationMode")).Checked);
            Assert.True(Find(form, "txtCurrentOutput1").Enabled);
        }

        [Fact]
        public void ACurrentBelowTheMinimumIsRefusedAsInvalidAndNothingIsSent()
        {
            Form form = Open("HART264.Simulation");
            Dlg.Answers.Enqueue(DialogResult.Yes);
            Click(Find(form, "chkSimulationMode"));
            Find(form, "txtCurrentOutput1").Text = "2";
            // Cleared after enabling simulation, so the assert below sees only what Apply
            // produced.
            Dlg.Messages.Clear();
            // A second Yes is queued in case Apply asks for confirmation. The value 2 is expected
            // to be refused, leaving no fixed current and levelCurr at 0.
            Dlg.Answers.Enqueue(DialogResult.Yes);
            Apply(form);
            Pump();
            Assert.Contains(Dlg.Messages, m => m.Contains("not valid"));
            Assert.Null(fdt.Device.FixedCurrent);
            Assert.Equal(0.0, fdt.Items.GetItem("levelCurr").Current);
            Assert.Empty(fdt.Items.Errors);
        }

        [Fact]
        public void ASensorTrimResetRunsOnlyWhenConfirmedAndTakesTheTrimBackToFactory()
        {
            Form form = Open("HART264.Extras");
            fdt.Device.PvOffset = 5;
            Control reset = Find(form, "button2");

            // Cancel must leave the offset of 5 untouched. OK then runs the reset and brings the
            // offset back to 0.
            Dlg.Answers.Enqueue(DialogResult.Cancel);
            ((Button)reset).PerformClick();
            Pump();
            Assert.Equal(5.0, fdt.Device.PvOffset);

            Dlg.Answers.Enqueue(DialogResult.OK);
            ((Button)reset).PerformClick();
            Pump();
            Assert.Equal(0.0, fdt.Device.PvOffset);
            Assert.Empty(fdt.Items.Errors);
        }
    }
}
