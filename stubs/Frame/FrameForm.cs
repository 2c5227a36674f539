// Stand-in for the FDT frame application (the real frame cannot be had here): one window that
// starts the DTM, shows its menus and opens its views in child windows.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace Frame
{
    public sealed class FrameForm : Form
    {
        private readonly FdtManager fdt;
        private readonly MenuStrip menuBar = new MenuStrip();
        private readonly ToolStripMenuItem dtmMenu = new ToolStripMenuItem("Device");
        private readonly StatusStrip statusBar = new StatusStrip();
        private readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
        private const string OperationItem = "&&private_FDT&&FDT_Operation";
        private int invokeCount;

        public FrameForm()
        {
            Text = "FDT frame - HART264";
            Width = 1200;
            Height = 950;
            IsMdiContainer = true;
            fdt = new FdtManager();
            menuBar.Items.Add(dtmMenu);
            MainMenuStrip = menuBar;
            statusBar.Items.Add(status);
            Controls.Add(menuBar);
            Controls.Add(statusBar);
            dtmMenu.DropDownOpening += (s, e) => BuildMenu();
            BuildMenu();
            fdt.FetchItemList();
            var frameItems = new DTGSVItems(fdt.Items, 0);
            frameItems.Register(DataTypeId.String, OperationItem, false, DTGSVItemType.Notification).ValueChanged += (s, e) => OpenRequestedView(e.Value);
            var settings = new ToolStripMenuItem("Settings");
            settings.Click += (s, e) => { using (var form = new SettingsForm(fdt)) form.ShowDialog(this); BuildMenu(); };
            menuBar.Items.Add(settings);
        }

        public FdtManager Fdt
        {
            get { return fdt; }
        }

        /// <summary>Shows the menus the DTM added, captioned and enabled as the menu manager says.</summary>
        private void BuildMenu()
        {
            dtmMenu.DropDownItems.Clear();
            foreach (DTGMenu menu in fdt.Items.Menus)
            {
                var item = new ToolStripMenuItem(((HART264.IAlwaysView)fdt.AlwaysView).LoadResString(menu.Caption));
                // An entry with neither a view nor a sequence does nothing here: shown disabled.
                item.Enabled = menu.Enabled && (menu.ViewClass != null || menu.Sequence != null || menu.SubMenus.Count > 0 || menu.Name == "Connect" || menu.Name == "Disconnect");
                item.Name = menu.Name;
                DTGMenu chosen = menu;
                if (menu.Name == "EasySetUp")
                {
                    EasySetupWizard.AddPages(this, item, menu);
                }
                else
                {
                    item.Click += (s, e) => Run(chosen);
                }
                dtmMenu.DropDownItems.Add(item);
            }
            status.Text = fdt.AlwaysView.IsConnected ? "Connected" : "Disconnected";
        }

        private void Run(DTGMenu menu)
        {
            switch (menu.Name)
            {
                case "Connect":
                    fdt.Connect(true);
                    break;
                case "Disconnect":
                    fdt.Connect(false);
                    break;
                default:
                    if (!string.IsNullOrEmpty(menu.ViewClass))
                    {
                        OpenView(menu);
                    }
                    else if (!string.IsNullOrEmpty(menu.Sequence))
                    {
                        fdt.Items.StartSequence(menu.Sequence);
                    }
                    break;
            }
            BuildMenu();
        }

        /// <summary>A view asks the frame to open a view (the framework's About): the frame clears the request and opens the named view as its menu does.</summary>
        private void OpenRequestedView(object operation)
        {
            if (Convert.ToString(operation) == "IFdtActiveX::OpenActiveXControlRequest")
            {
                fdt.Items.SetValue(OperationItem, string.Empty);
                string viewClass = Convert.ToString(fdt.Items.GetItem("&&private_FDT&&ActiveX_Viewname").Current);
                DTGMenu menu = fdt.Items.Menus.FirstOrDefault(m => m.ViewClass == viewClass);
                if (menu != null)
                {
                    OpenView(menu);
                }
            }
        }

        private void OpenView(DTGMenu menu)
        {
            string invokeId = "invoke" + (++invokeCount);
            var view = fdt.OpenView(menu.ViewClass, invokeId);
            if (view == null)
            {
                return;
            }
            var control = (Control)view;
            var child = new Form { Text = control.Text.Length > 0 ? control.Text : ((HART264.IAlwaysView)fdt.AlwaysView).LoadResString(menu.Caption), MdiParent = this };
            // The window fills the frame's client area: Mono's font autoscaling grows a view's controls
            // past the size the view asks for.
            child.StartPosition = FormStartPosition.Manual;
            child.Bounds = new Rectangle(Point.Empty, Controls.OfType<MdiClient>().First().ClientSize);
            control.Dock = DockStyle.Fill;
            child.Controls.Add(control);
            child.FormClosing += (s, e) => view.PrepareToRelease();
            control.ParentChanged += (s, e) => { if (control.Parent == null && !child.IsDisposed) child.Close(); };
            // A view asks to be closed with its invoke id (DTGSVItems.CloseActivex): closed after the current event.
            EventHandler<string> closeRequested = (s, id) => { if (id == invokeId && !child.IsDisposed) child.BeginInvoke((MethodInvoker)child.Close); };
            fdt.Items.ActiveXCloseRequested += closeRequested;
            child.FormClosed += (s, e) => fdt.Items.ActiveXCloseRequested -= closeRequested;
            child.Show();
        }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrameForm());
        }
    }
}
