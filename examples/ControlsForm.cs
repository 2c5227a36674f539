// Example: BRIROTEC.Cmb26Series bound to the item TempUnit (filtered by "&&ObjectLimit&&TempUnit")
// and HART264.H264XYPlot drawing a square-root curve, on one form with its own applet item manager.
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIROTEC;
using DRAVEVIO.DTM500.Library;
using HART264;

namespace Example
{
    /// <summary>
    /// Serves as the IResource host that the combo is registered with, so text, icon and image
    /// requests through this interface go to the private ResourceServer below.
    /// </summary>
    public sealed class ControlsForm : Form, IResource
    {
        private readonly IResourceServer resources = new ResourceServer();

        public ControlsForm()
        {
            Text = "Cmb26Series and H264XYPlot";
            AutoSize = true;
            Cmb26Series combo = new Cmb26Series { LabelTextID = "EASYSETUP_UNIT", ObjectNameCombo = "TempUnit", IconVisible = true };
            combo.LeftCombo = 130;
            // The combo covers x 8 to 268 and y 8 to 32; the plot below starts at y 40 so the two
            // do not overlap.
            combo.SetBounds(8, 8, 260, 24);
            H264XYPlot plot = new H264XYPlot { Location = new Point(8, 40) };
            Controls.Add(combo);
            Controls.Add(plot);
            ((IRegUnregister)combo).Register(new AppletItemManager(), this);
            // The plot's own axes (0..100) and curve 0: y = 10 * sqrt(x) at x = 0, 10, ..., 100.
            for (int x = 0; x <= 100; x += 10)
            {
                // Adds one point per pass to curve 0, 11 points in all. For example, x = 40 gives
                // 10 * sqrt(40) ≈ 63.2, and x = 100 gives 100, the top of the 0..100 axis.
                plot.DrawCurve(0, x, 10 * Math.Sqrt(x));
            }
        }

        [STAThread]
        private static void Main()
        {
            // Runs the message loop on this STA thread until the form is closed.
            Application.Run(new ControlsForm());
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            // Text lookups go straight to the resource server with the same identifier.
            return resources.GetString(ResourceId);
        }

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Passes null as the second argument and casts the returned object; a non-null object
            // of another type throws InvalidCastException.
            return (Icon)resources.GetIconFromFile(ResourceId, null);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return (Image)resources.GetImageFromFile(ResourceId, null);
        }

        /// <summary>
        /// The Easy Setup, audit trail and data state callbacks and the IsLaunchedfromMDI setter
        /// are empty, so this form ignores them.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        bool IResource.IsLaunchedfromMDI
        {
            set { }
        }
    }
}
