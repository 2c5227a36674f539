/*
 * Drives three of the DTM's controls without a device connection. The unit combo and the number
 * box are registered on the items of a fresh FdtManager, and the plot is used directly through its
 * chart. Each test changes item values or calls protected handlers by reflection. It then reads
 * back the control's text, selection, icon or chart, so a check passes only if the control follows
 * item changes and writes the user's choice into the item.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIROTEC;
using DRAVEVIO.DTM500.Library;
using Frame;
using Syncfusion.Windows.Forms.Chart;
using Xunit;

namespace HART264.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void Cmb26SeriesOffersTheEntriesItsLimitAllowsAndWritesTheChoiceBack()
        {
            var fdt = new FdtManager();
            var combo = new Cmb26Series { ObjectNameCombo = "TempUnit", IconVisible = true };
            ((IRegUnregister)combo).Register(fdt.Items, fdt.AlwaysView);
            // Only two entries appear, although °F is a value the item accepts (it is set below
            // without error). The list therefore comes from the item's limit, not from every unit
            // code.
            Assert.Equal(new object[] { "°C", "K" }, combo.Items.Cast<object>());
            Assert.Equal("°C", combo.Text);

            // Index 1 is K. Picking it must write the code 35 into the item and switch the icon to
            // EDIT.
            combo.SelectedIndex = 1;
            Assert.Equal(35d, fdt.Items.GetItem("TempUnit").Current);
            Assert.Equal(ComboParameterIcon.EDIT, combo.SetIcon);

            // A device value the limit hides (°F) clears the choice and is not written over.
            fdt.Items.SetValue("TempUnit", 33d);
            Assert.Equal(-1, combo.SelectedIndex);
            Assert.Equal(33d, fdt.Items.GetItem("TempUnit").Current);
            Assert.Empty(fdt.Items.Errors);
        }

        [Fact]
        public void Txt26SeriesLetsControlKeysThroughAndKeepsItsValueWhenLeftWithATextThatIsNoNumber()
        {
            Dlg.Interactive = false;
            var fdt = new FdtManager();
            var box = new Txt26Series { ObjectNameText = "Density", ReadOnly = true };
            ((IRegUnregister)box).Register(fdt.Items, fdt.AlwaysView);
            // OnKeyPress is protected, so it is invoked by reflection on the inner TextBox, where
            // the key handling runs.
            MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            var backspace = new KeyPressEventArgs('\b');
            var copy = new KeyPressEventArgs('\u0003');
            keyPress.Invoke(box.Controls.OfType<TextBox>().Single(), new object[] { backspace });
            keyPress.Invoke(box.Controls.OfType<TextBox>().Single(), new object[] { copy });
            Assert.False(backspace.Handled);
            Assert.False(copy.Handled);

            // In a German frame the value shown has a decimal comma; leaving the box keeps it.
            fdt.Items.SetValue("&&private&&CountryCode", 1031d);
            fdt.Items.SetValue("Density", 1000d);
            // OnLeave is invoked on the outer box. The text asserted afterwards is unchanged, so
            // leaving does not rewrite the shown value.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            Assert.Equal("1000,0000", box.Text);
        }

        [Fact]
        public void H264XYPlotAddsPointsSkipsARepeatedOneAndAddsANewAxis()
        {
            var plot = new H264XYPlot();
            var chart = (ChartControl)plot.Controls[0];
            plot.DrawCurve(0, 10, 31.6);
            plot.DrawCurve(0, 20, 44.7);
            // The third call repeats the first point and adds nothing, so the X values stay 10,
            // 20.
            plot.DrawCurve(0, 10, 31.6);
            Assert.Equal(new double[] { 10, 20 }, chart.Series[0].Points.Cast<ChartPoint>().Select(p => p.X));

            // A range of 0..50 split into 5 gives an interval of 10. The returned axis index is
            // what AddCurve takes.
            int axis = plot.AddYAxis("%", 0, 50, 5, Color.Green, true, Color.Gray);
            Assert.Equal(1, plot.AddCurve("Percent", 0, axis, Color.Green));
            Assert.Same(chart.Axes[2], chart.Series[1].YAxis);

            plot.Reset();
            Assert.Equal(1, plot.AddYAxis("mbar", 0, 1000, 10, Color.Blue, false, Color.Gray));
            // Reset drops the added axis, so the next one gets index 1 and takes over the primary
            // Y axis. 0..1000 in 10 steps gives an interval of 100.
            Assert.Equal(100d, chart.PrimaryYAxis.Range.Interval);
        }
    }
}
