/*
 * Drives the easy-setup wizard and its pages on a connected FdtManager the way a user would:
 * typing into number boxes and moving focus on, clicking buttons, then running the queued
 * sequences and one cyclic read. The tests check the device values a page writes, what it shows
 * after the next poll, and the message it raises for a bad level range. Other tests call a page's
 * Init from a second thread, or against a frame that rejects calls with a COMException. They check
 * that the title is still set on the test's thread, or that the error reaches the caller. A
 * Txt26Series test covers input that is not a number, is outside the limits, or is shown in
 * German.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using HART264;
using Xunit;

namespace HART264.Tests
{
    public class EasySetupTests
    {
        /// <summary>A connected frame with the easy-setup wizard open at the page of that position.</summary>
        private static EasySetupWizard Start(out FdtManager fdt, int position)
        {
            Dlg.Interactive = false;
            Dlg.Messages.Clear();
            fdt = new FdtManager();
            fdt.Connect(true);
            // The wizard gets the submenus of the EasySetUp menu and opens on the page at the
            // given position.
            var wizard = new EasySetupWizard(fdt, fdt.Items.Menus.Single(m => m.Name == "EasySetUp").SubMenus, position);
            wizard.Show();
            Application.DoEvents();
            return wizard;
        }

        private static T Find<T>(EasySetupWizard wizard, string name) where T : Control
        {
            // Only the page being shown is searched, so a name resolves on the current page alone.
            return (T)((Control)wizard.Page).Controls.Find(name, true).Single();
        }

        /// <summary>Types into the box's text field and moves the focus on, as a user does.</summary>
        private static void Type(Control box, string text, Control next)
        {
            TextBox field = box.Controls.OfType<TextBox>().Single();
            // Focus goes to the field and then elsewhere so the box runs its leave handling, where
            // the typed text is checked and written to the item.
            field.Focus();
            field.Text = text;
            next.Focus();
            Application.DoEvents();
        }

        private static void Run(FdtManager fdt)
        {
            Application.DoEvents();
            // Button clicks only queue their sequences. RunPending sends them, and ReadCyclicItems
            // then refreshes the shown values as the next poll would.
            fdt.Items.RunPending();
            fdt.Items.ReadCyclicItems();
        }

        [Fact]
        public void MountingPositionAdjustZeroesThePvShownOnTheNextPoll()
        {
            FdtManager fdt;
            EasySetupWizard wizard = Start(out fdt, 1);
            fdt.Device.Pressure = 3.25;
            fdt.Items.ReadCyclicItems();
            Control pressure = Find<Control>(wizard, "txtPressure");
            // Four decimals are shown, so 3.25 appears as 3.2500.
            Assert.Equal("3.2500", pressure.Text);

            Find<Button>(wizard, "btnAdjust").PerformClick();
            Run(fdt);

            // After the adjust, the device's PV is 0 to nine places, and the box shows it on the
            // next read, still in mbar.
            Assert.Equal(0, fdt.Device.PV, 9);
            Assert.Equal("0.0000", pressure.Text);
            Assert.Contains(pressure.Controls.OfType<Label>(), l => l.Text == "mbar");
            wizard.Next();
            // Next from this page leaves no page open.
            Assert.Null(wizard.Page);
            Assert.Empty(fdt.Items.Errors);
        }

        [Fact]
        public void ParallelShiftTo50MovesThePercentOfRangeTo50()
        {
            FdtManager fdt;
            EasySetupWizard wizard = Start(out fdt, 2);
            fdt.Device.Pressure = 100;
            fdt.Items.ReadCyclicItems();
            // Pressure 100 reads as 25 percent of range before the shift.
            Assert.Equal("25.0000", Find<Control>(wizard, "txtProcessValue").Text);

            Button execute = Find<Button>(wizard, "btnExecute");
            // Typing 50 and moving focus to the execute button stores the target before the click.
            Type(Find<Control>(wizard, "txtShiftProcessTo"), "50", execute);
            execute.PerformClick();
            Run(fdt);

            Assert.Equal(50, fdt.Device.PercentOfRange, 6);
            Assert.Equal("50.0000", Find<Control>(wizard, "txtProcessValue").Text);
            Assert.Empty(fdt.Items.Errors);
            wizard.Finish();

            // A page opened after the wizard ended still follows the frame's lock.
            wizard = new EasySetupWizard(fdt, fdt.Items.Menus.Single(m => m.Name == "EasySetUp").SubMenus, 1);
            fdt.SetFdtLock(true);
            // SetFdtLock(true) is called after the wizard is built, so the page has to follow the
            // lock change, not just read the lock when it opens.
            Assert.False(Find<Button>(wizard, "btnAdjust").Enabled);
            wizard.Finish();
        }

        [Fact]
        public void ParallelShiftInitOffTheUiThreadSetsItsTitleOnTheUiThread()
        {
            var fdt = new FdtManager();
            var page = new ParallelShift();
            // CreateControl gives the page a handle on the test thread, so work started on the
            // frame's thread can be sent back to it.
            page.CreateControl();
            int thread = 0;
            // Records which thread raises the title's TextChanged.
            page.Controls.Find("lblWindowName", true).Single().TextChanged += (s, e) => thread = Thread.CurrentThread.ManagedThreadId;

            bool started = false;
            var frameThread = new Thread(() => started = ((Jigfdt.Fdt100.IDtmActiveXControl)page).Init("easysetup", "HART264.ParallelShift", fdt));
            frameThread.Start();
            frameThread.Join();
            // The title change is applied only when this thread pumps its messages, after Init has
            // returned true on the other thread.
            Application.DoEvents();

            Assert.True(started);
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread);
        }

        /// <summary>A frame that rejects the page's calls, as a busy COM frame does: from the start, or once the page is registered.</summary>
        private sealed class BusyFrame : IFDTManagerCallback, Jigfdt.Fdt100.IDtm
        {
            public readonly FdtManager Fdt = new FdtManager();
            public bool BusyFromStart;

            private static Exception Busy()
            {
                // 0x80010001 is the HRESULT paired with the message "Call was rejected by callee".
                return new COMException("Call was rejected by callee.", unchecked((int)0x80010001));
            }

            /// <summary>
            /// Fetching the item manager always fails, so a page that gets past registering meets
            /// the error here. With BusyFromStart, fetching AlwaysView already fails.
            /// </summary>
            public IAppletItemManager FetchAppletItemmanager() { throw Busy(); }
            public IDTMStartAlwaysCallback FetchStartAlwaysView() { if (BusyFromStart) { throw Busy(); } return Fdt.AlwaysView; }
            /// <summary>
            /// Registration is passed on to a real FdtManager, so this step succeeds.
            /// </summary>
            public bool InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall) { return ((IFDTManagerCallback)Fdt).InvokeSVAppletRegisterView(ref view, invokeId, functionCall); }
            public bool NormalSequenceRequest(string invokeId, string sequenceName) { return false; }
            public void OnItemListChanged(ItemListtype type) { }
            public void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo) { }
            public void ReleaseStartAlwaysViewRef() { }
        }

        [Theory]
        [InlineData("HART264.MountingPosition", false)]
        [InlineData("HART264.ParallelShift", false)]
        [InlineData("HART264.ParallelShift", true)]
        [InlineData("HART264.Diagnosis", true)]
        [InlineData("HART264.Simulation", true)]
        [InlineData("HART264.Extras", true)]
        public void APageThatCannotStartPassesTheFramesErrorOn(string viewClass, bool busyFromStart)
        {
            Dlg.Interactive = false;
            // The page type is looked up by name in the assembly that holds AlwaysView and created
            // with its parameterless constructor.
            var page = (Jigfdt.Fdt100.IDtmActiveXControl)Activator.CreateInstance(typeof(AlwaysView).Assembly.GetType(viewClass));

            Exception error = Record.Exception(() => page.Init("easysetup", viewClass, new BusyFrame { BusyFromStart = busyFromStart }));

            // For every listed page, the frame's COMException reaches the caller of Init.
            Assert.IsType<COMException>(error);
        }

        private static void EnterLevel(EasySetupWizard wizard, string lower, string upper, string height)
        {
            // Each value is typed and then focus moves to the lower-limit box, which triggers the
            // page's leave handling.
            Control next = Find<Control>(wizard, "txtLowerLimit");
            Type(Find<Control>(wizard, "dtgLTUDensity"), "1000", next);
            Type(Find<Control>(wizard, "dtgLTUGasDensity"), "1.2", next);
            Type(Find<Control>(wizard, "dtgLTULowerLevel"), lower, next);
            Type(Find<Control>(wizard, "dtgLTUUpperLevel"), upper, next);
            Type(Find<Control>(wizard, "dtgLTUHeight"), height, next);
        }

        [Fact]
        public void MeasuringTaskStep3ComputesTheLevelRangeAndNextDownloadsIt()
        {
            FdtManager fdt;
            EasySetupWizard wizard = Start(out fdt, 3);
            // The height 0.5 is added to both levels: (1000 − 1.2) · 9.80665 · 0.5 = 4897.44 Pa,
            // shown as 48.9744 mbar. At 2 + 0.5 = 2.5 it gives 244.8721, and the span of 195.8976
            // covers the 2 m between the levels.
            EnterLevel(wizard, "0", "2", "0.5");

            Assert.Equal("48.9744", Find<Txt26Series>(wizard, "txt26LowerValue").Text);
            Assert.Equal("244.8721", Find<Txt26Series>(wizard, "txt26UpperValue").Text);
            Assert.Equal("195.8976", Find<Txt26Series>(wizard, "txt26Span").Text);
            Assert.Equal("2.0000", Find<Txt26Series>(wizard, "txt26MeasHeight").Text);

            wizard.Next();
            Run(fdt);

            Assert.Null(wizard.Page);
            // Next writes the lower and upper range values to the device; the asserts compare to
            // four places.
            Assert.Equal(48.9744, Convert.ToDouble(fdt.Device.Parameters["ptrbScaleIn0"]), 4);
            Assert.Equal(244.8721, Convert.ToDouble(fdt.Device.Parameters["ptrbScaleIn100"]), 4);
            // The display's upper range value is downloaded together with the range.
            Assert.Equal(fdt.Items.GetItem("LCDHighRange").Current, fdt.Device.Parameters["QvHighRange"]);
            Assert.DoesNotContain(Dlg.Messages, m => m.StartsWith("MessageBox"));
            Assert.Empty(fdt.Items.Errors);
        }

        /// <summary>
        /// An upper level below the lower one is refused. 0 to 0.01 m gives a span of about 0.98
        /// mbar, which is refused as too small. 0 to 5 m with a height of 0.5 gives about 538.7
        /// mbar at the upper level, which is refused as outside the sensor range.
        /// </summary>
        [Theory]
        [InlineData("1.5", "1", "EASYSETUP_MSG_UPPERLEVEL_LOW")]
        [InlineData("0", "0.01", "EASYSETUP_MSG_SPAN_LOW")]
        [InlineData("0", "5", "EASYSETUP_MSG_UPPERRANGE_OUTSIDE_SENSORRANGE")]
        public void MeasuringTaskStep3RefusesABadRangeWithItsMessageAndWritesNothing(string lower, string upper, string message)
        {
            FdtManager fdt;
            EasySetupWizard wizard = Start(out fdt, 3);
            EnterLevel(wizard, lower, upper, "0.5");

            wizard.Next();
            Run(fdt);

            // Exactly one MessageBox entry is recorded, carrying the resource text for that key.
            Assert.Equal(new[] { "MessageBox: " + ((IAlwaysView)fdt.AlwaysView).LoadResString(message) }, Dlg.Messages.Where(m => m.StartsWith("MessageBox")));
            // The wizard stays on page 3, and neither the item nor the device range changes.
            Assert.Equal(3, wizard.Position);
            Assert.Equal(0d, fdt.Items.GetItem("ptrbScaleIn0").Current);
            Assert.Equal(400d, fdt.Device.Parameters["ptrbScaleIn100"]);
            wizard.Finish();
        }

        [Fact]
        public void Txt26SeriesTakesOnlyANumberWithinTheItemsLimitsAndMarksTheChange()
        {
            Dlg.Interactive = false;
            var fdt = new FdtManager();
            // The box takes its value from Density and its unit label from DensityUnit.
            var box = new Txt26Series { ObjectNameText = "Density", ObjectNameUnit = "DensityUnit", IconVisible = true };
            var other = new TextBox();
            var form = new Form();
            form.Controls.Add(box);
            form.Controls.Add(other);
            // The form is shown so the box and the other text box can take focus while typing.
            form.Show();
            ((IRegUnregister)box).Register(fdt.Items, fdt.AlwaysView);
            Assert.Equal("1000.0000", box.Text);
            Assert.Contains(box.Controls.OfType<Label>(), l => l.Text == "kg/m3");

            Type(box, "12a", other);
            Type(box, "-5", other);
            // Both 12a, which is not a number, and -5, a number outside the item's limits, leave
            // the shown value at 1000.0000 and set the Invalid icon.
            Assert.Equal("1000.0000", box.Text);
            Assert.Equal(ParameterIcon.Invalid, box.SetIcon);

            Type(box, "998.5", other);
            Assert.Equal(998.5, fdt.Items.GetItem("Density").Current);
            // An accepted value is written to the item and marked with the changed icon.
            Assert.Equal(ParameterIcon.picVALUE_CHANGED, box.SetIcon);

            fdt.Items.SetValue("&&private&&CountryCode", 1031d);
            fdt.Items.SetValue("Density", 1000d);
            // Under country code 1031, the same value is shown with a decimal comma.
            Assert.Equal("1000,0000", box.Text);
            form.Close();
        }
    }
}
