/*
 * Drives the HART264 Parameterize view end to end against a simulated device. Each test types
 * into, selects in or clicks controls on one of the view's pages, then presses Apply or an execute
 * button. It then compares the simulated device's parameters, the DTM's instance items and the
 * dialog messages. xUnit builds a fresh instance for each test, so the constructor connects, opens
 * and shows the view, and Dispose releases it. Every test also fails in Dispose if the item store
 * logged any error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Jigfdt.Fdt100;
using Xunit;

namespace HART264.Tests
{
    /// <summary>The Parameterize view as the frame opens it (connected, user level 3) on the simulated device.</summary>
    public class ParameterizeTests : IDisposable
    {
        private readonly FdtManager fdt = new FdtManager();
        /// <summary>
        /// Each test gets its own manager and form. Hosting the view in a shown form gives its
        /// controls handles so they can process window messages.
        /// </summary>
        private readonly Form form = new Form();
        private readonly Control view;

        public ParameterizeTests()
        {
            // Dlg is static, so Interactive and both queues would otherwise carry over from the
            // previous test. Tests queue dialog results in Answers and read the shown texts from
            // Messages.
            Dlg.Interactive = false;
            Dlg.Answers.Clear();
            Dlg.Messages.Clear();
            // Connecting before OpenView means the view is initialised online.
            fdt.Connect(true);
            view = (Control)fdt.OpenView("HART264.Parameterize", "param");
            form.Controls.Add(view);
            form.Show();
            // Lets the initial load and its pending item work finish before a test reads any
            // control.
            Pump();
        }

        /// <summary>
        /// Runs after each test. The view is asked to release before the form hosting it is
        /// disposed, and the test then fails if the item store logged an error, even when its own
        /// asserts passed.
        /// </summary>
        public void Dispose()
        {
            ((IDtmActiveXControl)view).PrepareToRelease();
            form.Dispose();
            Assert.Empty(fdt.Items.Errors);
        }

        /// <summary>
        /// Alternates window-message processing with the item store's pending work five times, so
        /// work one side queues for the other can settle before the next assert.
        /// </summary>
        private void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                fdt.Items.RunPending();
            }
        }

        /// <summary>
        /// Finds the page by name anywhere in the view, then the named control anywhere beneath it,
        /// taking the first match of each. A missing name throws IndexOutOfRangeException and a
        /// wrong T throws InvalidCastException.
        /// </summary>
        private T Find<T>(string page, string name) where T : Control
        {
            return (T)view.Controls.Find(page, true)[0].Controls.Find(name, true)[0];
        }

        /// <summary>Types text into a box of a page; with leave, the box is left as by Tab.</summary>
        private void Type(string page, string box, string text, bool leave = false)
        {
            Control control = Find<Control>(page, box);
            // Setting Text alone does not raise Leave, so handlers bound to leaving the box stay
            // silent unless leave is set.
            control.Text = text;
            if (leave)
            {
                // OnLeave is protected, so it is reached by reflection. It raises the Leave event
                // without moving focus.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            }
        }

        private void Click(string page, string name)
        {
            // Pump after the click lets the action and any item work it queued complete before
            // asserts.
            Find<Button>(page, name).PerformClick();
            Pump();
        }

        private void Check(string name)
        {
            // Radio buttons are looked up on the ProcessVariable page only. The checked option is
            // what the following execute or set button acts on.
            Find<RadioButton>("ProcessVariable", name).Checked = true;
        }

        private void Apply()
        {
            // Apply is found by its text anywhere in the view, not by page. Single throws if there
            // is no such button or more than one.
            Descendants(view).OfType<Button>().Single(b => b.Text == "Apply").PerformClick();
            Pump();
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            // Pre-order, depth-first walk: each child is yielded before its own descendants.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        private double Device(string name)
        {
            // Reads the raw parameter held by the simulated device, as a double.
            return Convert.ToDouble(fdt.Device.Parameters[name]);
        }

        private double Item(string name)
        {
            // Reads the DTM's instance item, so a test can tell data held in the DTM from data
            // that reached the device. A null GetItem result makes this throw.
            return Convert.ToDouble(fdt.Items.GetItem(name).Current);
        }

        [Fact]
        public void RangeByValueInputIsDownloadedThroughTheDtmWhichComparesAfterEachApply()
        {
            // Neither box is left, so the values reach the device only through Apply. Exactly one
            // comparison message must follow, and it must report equality.
            Type("ProcessVariable", "txtLowerRangeValue", "10");
            Type("ProcessVariable", "txtUpperRangeValue", "90");
            Apply();
            Assert.Equal(10, Device("ptrbScaleIn0"));
            Assert.Equal(90, Device("ptrbScaleIn100"));
            // A range entered by value is expected to create the Write_PV_Units sequence-state
            // item. The process pressure transfer test expects it to stay absent.
            Assert.NotNull(fdt.Items.GetItem("&&Sequence_State&&Write_PV_Units"));
            Assert.EndsWith("Device and instance data are equal.", Assert.Single(Dlg.Messages, m => m.Contains("Device and instance data ")));

            Type("ProcessVariable", "txtLowerRangeValue", "20");
            Type("ProcessVariable", "txtUpperRangeValue", "220");
            Apply();
            Assert.Equal(20, Device("ptrbScaleIn0"));
            Assert.Equal(220, Device("ptrbScaleIn100"));
            // A second equality message after the second Apply shows the comparison runs on every
            // Apply.
            Assert.Equal(2, Dlg.Messages.Count(m => m.EndsWith("Device and instance data are equal.")));
        }

        [Fact]
        public void ARangeValueOutsideTheSensorLimitsIsBroughtBackToTheNearestLimitOnLeave()
        {
            // sensor limits -40..40 kPa are -400..400 in the PV unit mbar
            Type("ProcessVariable", "txtLowerRangeValue", "500", true);
            // Leaving each box clamps it to the nearest limit: 500 comes down to 400 and -450
            // comes up to -400.
            Type("ProcessVariable", "txtUpperRangeValue", "-450", true);
            // Only Item is checked, because without Apply the clamped values exist only in the
            // instance data.
            Assert.Equal(400, Item("ptrbScaleIn0"));
            Assert.Equal(-400, Item("ptrbScaleIn100"));
            // Text that is not a number leaves the previous value of 400 in place.
            Type("ProcessVariable", "txtLowerRangeValue", "abc", true);
            Assert.Equal(400, Item("ptrbScaleIn0"));
        }

        [Fact]
        public void ProcessPressureTransferNamesTheProcessVariableDownloadAndSetsTheRangeFromTheAppliedPressure()
        {
            // Simulated applied pressure, which the set-lower button takes as the new lower range.
            fdt.Device.Pressure = 25;
            Check("radioProcessPressureTransfer");
            // With process pressure transfer chosen, the button writes the applied 25 to the
            // device at once, so both sides hold 25 without Apply.
            Click("ProcessVariable", "btnSetLowerRangeValue");
            Assert.Equal(25, Device("ptrbScaleIn0"));
            Assert.Equal(25, Item("ptrbScaleIn0"));

            // Unit index 6 is expected on the device as unit code 7.
            Find<BELLAVANIntermediateComboBox>("ProcessVariable", "cboUnit").SelectedIndex = 6;
            Apply();
            Assert.Equal(7, Device("ptrbPrimaryValueUnit"));
            // This download is expected to run under the PARAM_PROCVAR sequence and without
            // Write_PV_Units.
            Assert.NotNull(fdt.Items.GetItem("&&Sequence_State&&PARAM_PROCVAR"));
            Assert.Null(fdt.Items.GetItem("&&Sequence_State&&Write_PV_Units"));
        }

        [Fact]
        public void PvBiasMovesThePvAndZeroAndResetRunTheirSequences()
        {
            fdt.Device.Pressure = 25;
            // The new PV of 0.5 is expected to act as a bias on the applied pressure: 25 + 0.5
            // gives PV 25.5, and PV_BIAS_VALUE holds 0.5. The 6 in these asserts is the decimal
            // precision.
            Type("ProcessVariable", "txtNewPV", "0.5");
            Click("ProcessVariable", "btnExecute_1");
            Assert.Equal(25.5, fdt.Device.PV, 6);
            Assert.Equal(0.5, Item("PV_BIAS_VALUE"), 6);

            // Setting the bias to zero makes the current PV read 0.
            Check("radioSetPVBiasZero");
            Click("ProcessVariable", "btnExecute_1");
            Assert.Equal(0, fdt.Device.PV, 6);

            // Resetting the bias removes it, so PV falls back to the raw 25 and the stored bias to
            // 0.
            Check("radioResetPVBias");
            Click("ProcessVariable", "btnExecute_1");
            Assert.Equal(25, fdt.Device.PV, 6);
            Assert.Equal(0, Item("PV_BIAS_VALUE"), 6);
        }

        [Fact]
        public void PercentReRangingMovesTheRangeSoThatThePvGivesTheDesiredPercent()
        {
            fdt.Device.Pressure = 25;
            // With the high-side option, the range is expected to move so the current PV of 25
            // lands at the entered 50 percent.
            Check("radioSetOutput_percent_High");
            Type("ProcessVariable", "txtDesiredValue", "50");
            Click("ProcessVariable", "btnExecute_2");
            Assert.Equal(50, fdt.Device.PercentOfRange, 6);

            // The low-side option moves the range again, so the same PV lands at 25 percent.
            Check("radioSetOutput_Percent_Low");
            Type("ProcessVariable", "txtDesiredValue", "25");
            Click("ProcessVariable", "btnExecute_2");
            Assert.Equal(25, fdt.Device.PercentOfRange, 6);
            // The DTM's copy of the lower range must follow the device after re-ranging.
            Assert.Equal(Device("ptrbScaleIn0"), Item("ptrbScaleIn0"), 6);
        }

        [Fact]
        public void DisplaySettingsAreDownloadedWithParamDisplay()
        {
            // The Display page is expected to show a picture as soon as it opens.
            Assert.NotNull(Find<PictureBox>("Display", "pictureBox1").Image);
            Find<BELLAVANIntermediateComboBox>("Display", "cboVariableType").SelectedIndex = 1;
            Find<BELLAVANIntermediateComboBox>("Display", "cboLinearizationType").SelectedIndex = 1;
            Find<BELLAVANIntermediateComboBox>("Display", "cboUnit").SelectedIndex = 11;
            Type("Display", "txtLowerRangeValue", "-5");
            Type("Display", "txtUpperRangeValue", "35");
            Apply();
            // The indexes 1, 1 and 11 set above are expected on the device as 1, 1 and 12,
            // followed by the typed range. Select(Device) reads each name through the Device
            // helper, in the order listed.
            Assert.Equal(new double[] { 1, 1, 12, -5, 35 }, new[] { "LCDDisplayMode", "LCDTransferFunction", "LCDEngineeringUnit", "LCDLowRange", "LCDHighRange" }.Select(Device));
            Assert.NotNull(fdt.Items.GetItem("&&Sequence_State&&PARAM_DISPLAY"));
        }

        [Fact]
        public void SensorSetupShowsTheLimitsConvertsTheWorkingPressureToANewUnitAndDownloadsIt()
        {
            // Parsing with en-US keeps the check independent of the machine's culture.
            Assert.Equal(-40, double.Parse(Find<Control>("SensorSetup", "txtLowerSensorLimit").Text, CultureInfo.GetCultureInfo("en-US")));
            Assert.Equal(85, double.Parse(Find<Control>("SensorSetup", "txtMaxSensorTemperatureLimit").Text, CultureInfo.GetCultureInfo("en-US")));
            // Choosing another working-pressure unit is expected to convert the instance value to
            // 160 at once. Apply then downloads that value with unit code 7.
            Find<BELLAVANIntermediateComboBox>("SensorSetup", "cboMaxWorkingPressureUnit").SelectedIndex = 6;
            Assert.Equal(160, Item("MAX_WP_VALUE"), 6);
            Apply();
            Assert.Equal(160, Device("MAX_WP_VALUE"), 6);
            Assert.Equal(7, Device("MAX_WP_UNIT"));
        }

        [Fact]
        public void ARangeTheDeviceAnswersWithAResponseCodeIsAnsweredThroughTheDialog()
        {
            // The Abort answer is queued for the dialog raised when the device answers the 10..12
            // range with response code 14.
            Dlg.Answers.Enqueue(DialogResult.Abort);
            Type("ProcessVariable", "txtLowerRangeValue", "10");
            Type("ProcessVariable", "txtUpperRangeValue", "12");
            Apply();
            Assert.Contains(Dlg.Messages, m => m.Contains("Response code 14"));
        }

        [Fact]
        public void APvUnitChangeKeepsTheRangeAndTheCurrentInTheNewUnitAndItsLimits()
        {
            // Cleared again after the constructor, so the single-message asserts count only this
            // test's Apply.
            Dlg.Messages.Clear();
            fdt.Device.Pressure = 100;
            // Index 11 becomes unit code 12 on the device. The range is expected to read 0..40 in
            // the new unit on both sides, with an 8 mA loop current for the applied pressure of
            // 100.
            Find<BELLAVANIntermediateComboBox>("ProcessVariable", "cboUnit").SelectedIndex = 11;
            Apply();
            Assert.EndsWith("Device and instance data are equal.", Assert.Single(Dlg.Messages));
            Assert.Equal(12, Device("ptrbPrimaryValueUnit"));
            Assert.Equal(0, Device("ptrbScaleIn0"), 6);
            Assert.Equal(40, Device("ptrbScaleIn100"), 6);
            Assert.Equal(0, Item("ptrbScaleIn0"), 6);
            Assert.Equal(40, Item("ptrbScaleIn100"), 6);
            Assert.Equal(8.0, fdt.Device.LoopCurrent, 6);

            // Entering 400 is expected to leave the upper range at 40, and the second Apply to add
            // no further message.
            Type("ProcessVariable", "txtUpperRangeValue", "400");
            Apply();
            Assert.Equal(40, Item("ptrbScaleIn100"), 6);
            Assert.Single(Dlg.Messages);
        }
    }
}
