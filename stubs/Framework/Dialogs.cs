// Stand-in for the DTM framework's dialogs, help, print and About views (Dlg, its save-file dialog,
// DlgHelp, DTMPrintView, DTGAbout); the real framework cannot be had here. Written from the callers.
//
// Every box goes through Dlg: a real MessageBox, unless Dlg.Answers holds an answer (tests queue
// them), then that answer is taken and no box is shown; with Dlg.Interactive false and no queued
// answer, no box is shown either and the default button is the answer. Each box's text and each
// error message is also kept in Dlg.Messages.

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class Dlg : IDlg
    {
        private static readonly Dlg instance = new Dlg();

        /// <summary>Answers for the next boxes, taken in order instead of showing them.</summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>Every box text and error message, oldest first ("severity component: text").</summary>
        public static readonly List<string> Messages = new List<string>();

        private Dlg()
        {
        }

        /// <summary>False: no box is shown when no answer is queued (the default button answers).</summary>
        public static bool Interactive { get; set; } = true;

        /// <summary>The file name the next save-file dialog returns without being shown (then cleared).</summary>
        public static string NextFileName { get; set; }

        public static IDlg GetInstance
        {
            get { return instance; }
        }

        /// <summary>The applet item manager RecordMgr handed over.</summary>
        public IAppletItemManager AppletItemManager { get; private set; }

        public IAppletItemManager AppletItemMngRef
        {
            set { AppletItemManager = value; }
        }

        public CultureInfo GetOSCultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }

        /// <summary>The directory of the framework assembly (beside HART264.dll), with a trailing separator.</summary>
        public string GetInstallationRoot
        {
            get { return Path.GetDirectoryName(typeof(Dlg).Assembly.Location) + Path.DirectorySeparatorChar; }
        }

        public ICComDlg ComDlg
        {
            get { return new SaveFileComDlg(); }
        }

        public DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption, string helpFilePath, long helpContext)
        {
            return Show(text, caption, buttons, icon, defaultButton, "MessageBox");
        }

        /// <summary>An information is only logged (kept in Messages); any other severity is shown.</summary>
        public void DTGErrorMsg(string component, SeverityLevel severity, string message)
        {
            if (severity == SeverityLevel.Information)
            {
                Messages.Add(severity + " " + component + ": " + message);
                Trace.WriteLine(component + ": " + message);
                return;
            }
            MessageBoxIcon icon = severity == SeverityLevel.Information ? MessageBoxIcon.Information : severity == SeverityLevel.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Error;
            Show(message, component, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, severity + " " + component);
        }

        public void BELLAVANErrorMsg(string component, SeverityLevel severity, string message)
        {
            DTGErrorMsg(component, severity, message);
        }

        public void CleanUp()
        {
            AppletItemManager = null;
        }

        internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string kind)
        {
            Messages.Add(kind + ": " + text);
            Trace.WriteLine(kind + ": " + text);
            if (Answers.Count > 0)
            {
                return Answers.Dequeue();
            }
            if (!Interactive)
            {
                DialogResult[] choices = Choices(buttons);
                int index = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
                return choices[Math.Min(index, choices.Length - 1)];
            }
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        private static DialogResult[] Choices(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        /// <summary>The save-file dialog (Dlg.ComDlg) over SaveFileDialog.</summary>
        private sealed class SaveFileComDlg : ICComDlg
        {
            private string title;
            private string filter;
            private string defaultExt;
            private bool addExtension = true;

            public string Title
            {
                set { title = value; }
            }

            public string Filter
            {
                set { filter = value; }
            }

            public string DefaultExt
            {
                set { defaultExt = value; }
            }

            public bool AddExtension
            {
                set { addExtension = value; }
            }

            public string FileName { get; private set; }

            public DialogResult ShowSaveFileDialog()
            {
                Messages.Add("SaveFileDialog: " + title);
                if (NextFileName != null)
                {
                    FileName = NextFileName;
                    NextFileName = null;
                    if (addExtension && !string.IsNullOrEmpty(defaultExt) && !Path.HasExtension(FileName))
                    {
                        FileName += "." + defaultExt.TrimStart('.');
                    }
                    return DialogResult.OK;
                }
                if (!Interactive)
                {
                    return DialogResult.Cancel;
                }
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Title = title;
                    dialog.Filter = filter;
                    dialog.DefaultExt = defaultExt;
                    dialog.AddExtension = addExtension;
                    DialogResult result = dialog.ShowDialog();
                    FileName = dialog.FileName;
                    return result;
                }
            }
        }
    }

    /// <summary>Opens the help file (the installation root's, when only a name is given); if it is missing, a box names its path.</summary>
    public class DlgHelp : IDlgHelp
    {
        public void ShowHelp(Control owner, int countryCode, string helpFileName)
        {
            string path = helpFileName ?? string.Empty;
            if (!Path.IsPathRooted(path))
            {
                path = Dlg.GetInstance.GetInstallationRoot + path;
            }
            if (File.Exists(path))
            {
                try
                {
                    Process.Start(path);
                    return;
                }
                catch (Exception ex)
                {
                    Trace.TraceError("DlgHelp: {0}", ex.Message);
                }
            }
            Dlg.Show("Help file: " + path, "Help", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, "Help");
        }
    }

    /// <summary>
    /// Prints the active window's view (Control.DrawToBitmap onto a PrintDocument) when shown, then
    /// leaves the applet item manager. With an answer queued in Dlg.Answers (or Dlg.Interactive
    /// false) the answer stands for the print dialog and the page is only drawn, not sent.
    /// </summary>
    public class DTMPrintView : IView
    {
        private IAppletItemManager manager;

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            manager = clsAppletItemManager;
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            try
            {
                Form form = Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null);
                Control view = form != null && form.ActiveMdiChild != null ? form.ActiveMdiChild : form;
                if (view != null)
                {
                    Print(view);
                }
            }
            catch (Exception ex)
            {
                Dlg.Show("Printing failed: " + ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "Print");
            }
            finally
            {
                if (manager != null)
                {
                    manager.fncUnRegisterView(this);
                }
            }
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Destroy()
        {
            return ViewResult.OK;
        }

        private static void Print(Control view)
        {
            using (Bitmap page = new Bitmap(Math.Max(1, view.Width), Math.Max(1, view.Height)))
            using (PrintDocument document = new PrintDocument())
            {
                view.DrawToBitmap(page, new Rectangle(0, 0, page.Width, page.Height));
                document.DocumentName = view.Text;
                document.PrintPage += (sender, e) =>
                {
                    Rectangle bounds = e.MarginBounds;
                    double scale = Math.Min(1.0, Math.Min((double)bounds.Width / page.Width, (double)bounds.Height / page.Height));
                    e.Graphics.DrawImage(page, bounds.Left, bounds.Top, (int)(page.Width * scale), (int)(page.Height * scale));
                };
                if (Dlg.Answers.Count > 0 || !Dlg.Interactive)
                {
                    DialogResult answer = Dlg.Answers.Count > 0 ? Dlg.Answers.Dequeue() : DialogResult.Cancel;
                    Dlg.Messages.Add("Print: " + view.Text + " " + answer);
                    return;
                }
                using (PrintDialog dialog = new PrintDialog())
                {
                    dialog.Document = document;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        document.Print();
                    }
                }
            }
        }
    }

    /// <summary>The About view the frame opens (FDT_Operation "IFdtActiveX::OpenActiveXControlRequest"): the DTM's name and version as its assembly gives them.</summary>
    public class DTGAbout : UserControl, Jigfdt.Fdt100.IDtmActiveXControl
    {
        private readonly Label lblAbout = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public DTGAbout()
        {
            Text = "About";
            Size = new Size(320, 120);
            Controls.Add(lblAbout);
        }

        bool Jigfdt.Fdt100.IDtmActiveXControl.Init(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm)
        {
            IFDTManagerCallback frame = dtm as IFDTManagerCallback;
            if (frame == null)
            {
                return false;
            }
            AssemblyName name = frame.FetchStartAlwaysView().GetType().Assembly.GetName();
            lblAbout.Text = name.Name + Environment.NewLine + "Version " + name.Version;
            return true;
        }

        bool Jigfdt.Fdt100.IDtmActiveXControl.PrepareToRelease()
        {
            return true;
        }
    }
}
