/*
 * Drives the Calibration view end to end against a connected device: each test builds a fresh
 * manager and window, acts on the view's controls by name, pumps pending work with Run, and then
 * checks the device, the items and the collected messages. The view is opened and shown in the
 * constructor before any test step, and every action that touches the view is followed by Run so
 * its effects reach the device before asserting.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Jigfdt.Fdt100;
using Telerik.WinControls.UI;
using Xunit;

namespace HART264.Tests
{
    /// <summary>The Calibration view opened from the frame on the connected device, user level 3.</summary>
    public sealed class CalibrationTests : IDisposable
    {
        private readonly FdtManager fdt = new FdtManager();
        private readonly Form window = new Form();
        private readonly IDtmActiveXControl view;

        public CalibrationTests()
        {
            // Set before connecting and opening the view, so the flag holds for anything those
            // calls show.
            Dlg.Interactive = false;
            fdt.Connect(true);
            view = fdt.OpenView("HART264.Calibration", "calibration");
            window.Controls.Add((Control)view);
            window.Show();
            Run();
        }

        public void Dispose()
        {
            window.Dispose();
        }

        private void Run()
        {
            // Each round runs the items' pending work and then pumps window messages, so work
            // queued while handling messages is run in the next round; three rounds is a fixed
            // count.
            for (int i = 0; i < 3; i++)
            {
                fdt.Items.RunPending();
                Application.DoEvents();
            }
        }

        private T Find<T>(string name) where T : Control
        {
            // the first one shown (both pages have a btnAdjust)
            return (T)((Control)view).Controls.Find(name, true).OrderBy(c => !c.Visible).First();
        }

        private void Choose(string radio)
        {
            Find<RadioButton>(radio).Checked = true;
            Run();
        }

        private void Enter(string box, double value, string button)
        {
            // Four decimals in en-US, so 4.02 becomes "4.0200" with a period whatever the current
            // culture is.
            Find<Control>(box).Text = value.ToString("F4", CultureInfo.GetCultureInfo("en-US"));
            Find<Button>(button).PerformClick();
            Run();
        }

        private double Item(string name)
        {
            return Convert.ToDouble(fdt.Items.GetItem(name).Current);
        }

        [Fact]
        public void FixedCurrentsAndStandardModeSetTheDevicesLoopCurrent()
        {
            fdt.Device.Pressure = 100;
            Choose("radioAdjustment_4_mA");
            // The third argument compares after rounding both values to three decimals.
            Assert.Equal(4.0, fdt.Device.LoopCurrent, 3);
            Choose("radioAdjustment_20_mA");
            Assert.Equal(20.0, fdt.Device.LoopCurrent, 3);
            Assert.Equal(20.0, Item("curr"), 3);
            Choose("radioStandardMode");
            Assert.Null(fdt.Device.FixedCurrent);
            // In standard mode the loop current follows the pressure set above: 100 gives 8.0 mA
            // here.
            Assert.Equal(8.0, fdt.Device.LoopCurrent, 3);
            Assert.Empty(fdt.Items.Errors);
        }

        /// <summary>What a reference meter in the loop reads: the device's loop current moved by the output stage's own error (0.02 mA at 4 mA, -0.03 mA at 20 mA, linear between).</summary>
        private double Meter()
        {
            // share is the position within 4 to 20 mA: at 4 mA it is 0 and the meter reads 4.02;
            // at 20 mA it is 1, giving 19.97; at 12 mA it is 0.5, giving 11.995.
            double current = fdt.Device.LoopCurrent, share = (current - 4.0) / 16.0;
            return current + 0.02 * (1 - share) - 0.03 * share;
        }

        [Fact]
        public void TrimsByTheMeasuredCurrentMakeTheOutputReadTrue()
        {
            Choose("radioAdjustment_4_mA");
            // The measured value is taken before the trim, so the trim must cancel the meter's
            // offset for the following assert to hold.
            Enter("txtMeasuredCurrent", Meter(), "btnAdjust");
            Assert.Equal(4.0, Meter(), 3);
            Choose("radioAdjustment_20_mA");
            Enter("txtMeasuredCurrent", Meter(), "btnAdjust");
            Assert.Equal(20.0, Meter(), 3);
            Assert.Empty(fdt.Items.Errors);
        }

        [Fact]
        public void AnAbortedFixedCurrentPutsThePreviousChoiceAndItsTrimBack()
        {
            Choose("radioAdjustment_20_mA");
            fdt.Device.WriteProtected = true;
            Choose("radioAdjustment_4_mA");
            // With write protection on, the 4 mA choice fails, so the radio and the fixed current
            // stay at 20.
            Assert.True(Find<RadioButton>("radioAdjustment_20_mA").Checked);
            Assert.Equal(20.0, fdt.Device.FixedCurrent);
            Assert.Contains(Dlg.Messages, m => m.Contains("In write protect mode"));
            fdt.Device.WriteProtected = false;
            Enter("txtMeasuredCurrent", Meter(), "btnAdjust");
            Assert.Equal(20.0, Meter(), 3);
            Assert.Empty(fdt.Items.Errors);
        }

        [Fact]
        public void ClosingTheViewBringsTheDeviceBackToStandard()
        {
            Choose("radioAdjustment_4_mA");
            view.PrepareToRelease();
            Run();
            Assert.Null(fdt.Device.FixedCurrent);
            Assert.Empty(fdt.Items.Errors);
        }

        [Fact]
        public void StaticPressureTrimMakesTheDeviceReadTheBalancePoint()
        {
            RadTreeNode node = Find<RadTreeView>("radTreeView1").Nodes[0].Nodes[1];
            // OnNodeMouseUp is protected, so it is called through reflection to raise NodeMouseUp
            // for the second child of the first root node.
            typeof(RadTreeView).GetMethod("OnNodeMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<RadTreeView>("radTreeView1"), new object[] { new RadTreeViewMouseEventArgs(node) });
            Assert.True(Find<Control>("calibration_StaticPressure1").Visible);
            Enter("txtBalancePoint", 10.25, "btnAdjust");
            Assert.Equal(10.25, Item("ptrbStaticPressureValue"), 6);
            Assert.Equal(0.0, Item("ptrbStaticPressureTrimPoint"));
            Assert.Empty(fdt.Items.Errors);
        }
    }
}
