// Stand-in for the FDT frame's easy-setup wizard (the real frame and framework cannot be had here):
// it steps through the pages listed under the DTM's EasySetUp menu as the framework's wizard does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace Frame
{
    /// <summary>
    /// The easy-setup wizard: one page at a time in a child window with Next and Cancel. A page is
    /// opened like any view (IDtmActiveXControl.Init with the frame's FDT manager), then told
    /// IResource.IsLaunchedFromEasySetUp. Next asks the page IResource.NextClickedinEasySetup, handing
    /// it the position of the following page (positions count from 1 in the EasySetUp entries): IsError
    /// or the page's own position keeps the page; IsLastControl or a position outside the entries ends
    /// the wizard; another position opens that page. Ending or cancelling releases the page
    /// (PrepareToRelease); a page that asks to be closed (CloseActivex) ends the wizard.
    /// </summary>
    public sealed class EasySetupWizard : Form
    {
        private static int invokeCount;

        private readonly FdtManager fdt;
        private readonly IList<DTGMenu> pages;
        private readonly Panel host = new Panel();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
        private Jigfdt.Fdt100.IDtmActiveXControl page;
        private string invokeId;
        private bool releasing;

        /// <summary>Opens the page at <paramref name="position"/>; Page is null when it does not open.</summary>
        public EasySetupWizard(FdtManager fdt, IList<DTGMenu> pages, int position)
        {
            this.fdt = fdt;
            this.pages = pages;
            host.Dock = DockStyle.Fill;
            host.AutoScroll = true;
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            var cancel = new Button { Text = "Cancel" };
            var next = new Button { Text = "Next" };
            cancel.Click += (s, e) => Finish();
            next.Click += (s, e) => Next();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(next);
            Controls.Add(host);
            Controls.Add(buttons);
            fdt.Items.ActiveXCloseRequested += OnCloseRequested;
            FormClosing += (s, e) => Quit();
            Open(position);
        }

        /// <summary>The position of the page shown (1 = the first EasySetUp entry).</summary>
        public int Position { get; private set; }

        /// <summary>The page shown, or null once the wizard has ended.</summary>
        public Jigfdt.Fdt100.IDtmActiveXControl Page
        {
            get { return page; }
        }

        /// <summary>Adds the EasySetUp entries to the frame's menu item; each starts the wizard at its page.</summary>
        public static void AddPages(FrameForm frame, ToolStripMenuItem item, DTGMenu menu)
        {
            for (int index = 0; index < menu.SubMenus.Count; index++)
            {
                int position = index + 1;
                var entry = new ToolStripMenuItem(((HART264.IAlwaysView)frame.Fdt.AlwaysView).LoadResString(menu.SubMenus[index].Caption));
                entry.Name = menu.SubMenus[index].Name;
                entry.Enabled = menu.Enabled;
                entry.Click += (s, e) =>
                {
                    var wizard = new EasySetupWizard(frame.Fdt, menu.SubMenus, position);
                    if (wizard.Page == null)
                    {
                        wizard.Dispose();
                        return;
                    }
                    wizard.MdiParent = frame;
                    // The wizard fits the frame's client area, the Next button in sight.
                    Size room = frame.Controls.OfType<MdiClient>().First().ClientSize;
                    wizard.StartPosition = FormStartPosition.Manual;
                    wizard.Location = Point.Empty;
                    wizard.Size = new Size(Math.Min(wizard.Width, room.Width), Math.Min(wizard.Height, room.Height));
                    wizard.Show();
                };
                item.DropDownItems.Add(entry);
            }
        }

        public void Next()
        {
            int nextPosition = Position + 1;
            bool isLast = false;
            bool isError = false;
            ((IResource)page).NextClickedinEasySetup(ref nextPosition, ref isLast, ref isError);
            if (isError || (!isLast && nextPosition == Position))
            {
                return;
            }
            if (isLast || nextPosition < 1 || nextPosition > pages.Count)
            {
                Finish();
                return;
            }
            Release();
            Open(nextPosition);
        }

        /// <summary>Ends the wizard: the page is released and the window closes.</summary>
        public void Finish()
        {
            Quit();
            Close();
        }

        private void Open(int position)
        {
            DTGMenu entry = pages[position - 1];
            invokeId = "easysetup" + (++invokeCount);
            page = fdt.OpenView(entry.ViewClass, invokeId);
            if (page == null)
            {
                return;
            }
            ((IResource)page).IsLaunchedFromEasySetUp();
            Position = position;
            var control = (Control)page;
            Text = ((HART264.IAlwaysView)fdt.AlwaysView).LoadResString("DTM_EASYSETUP") + " - " + ((HART264.IAlwaysView)fdt.AlwaysView).LoadResString(entry.Caption);
            ClientSize = new Size(control.Width, control.Height + buttons.Height);
            host.Controls.Add(control);
        }

        private void Release()
        {
            if (page == null || releasing)
            {
                return;
            }
            releasing = true;
            page.PrepareToRelease();
            var control = (Control)page;
            host.Controls.Remove(control);
            control.Dispose();
            page = null;
            releasing = false;
        }

        private void Quit()
        {
            Release();
            fdt.Items.ActiveXCloseRequested -= OnCloseRequested;
        }

        private void OnCloseRequested(object sender, string id)
        {
            if (id != invokeId || releasing || page == null)
            {
                return;
            }
            // Closed after the current event (the page may be asking from its own notification).
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)Finish);
            }
            else
            {
                Finish();
            }
        }
    }
}
