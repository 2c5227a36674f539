// Stand-in for the DTM framework's cyclic reading of items (the real framework cannot be had here);
// written from the callers. An item a view registers with a refresh period (DTGSVItems.Register
// p5 > 0, as DTGLabelTextUnit does for CycleTimeText > 0) is read from the device again and again
// while the DTM is connected and some view still holds it: the live PV, percent of range, current.

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>A device whose present values can be read one by one (AppletItemManager.Device).</summary>
    public interface IDeviceValues
    {
        /// <summary>The device's present value of the item, or null when it reads no such value.</summary>
        object ReadValue(string name);
    }

    public partial class AppletItemManager
    {
        private const int CyclePeriod = 1000;

        private readonly List<string> cyclic = new List<string>();
        private System.Windows.Forms.Timer cycleTimer;

        /// <summary>
        /// Reads every cyclic item that a view still holds from the device (IDeviceValues) when the
        /// DTM is connected, and puts what the device answers (views are notified of a change).
        /// On the Windows Forms UI thread a timer calls it every second; elsewhere (tests), call it.
        /// Returns the number of items read.
        /// </summary>
        public int ReadCyclic()
        {
            IDeviceValues device = Device as IDeviceValues;
            AppletItem connect = GetItem("&&private&&Connect");
            if (device == null || connect == null || !(connect.current is double) || (double)connect.current == 0)
            {
                return 0;
            }
            int count = 0;
            foreach (string name in cyclic.ToArray())
            {
                AppletItem item = GetItem(name);
                object value = item == null || item.Registrations.Count == 0 ? null : device.ReadValue(name);
                if (value != null)
                {
                    Put(item, value, Changed, 0, false, false);
                    count++;
                }
            }
            return count;
        }

        internal void AddCyclic(string name)
        {
            if (!cyclic.Contains(name))
            {
                cyclic.Add(name);
            }
            if (cycleTimer == null && SynchronizationContext.Current is WindowsFormsSynchronizationContext)
            {
                cycleTimer = new System.Windows.Forms.Timer { Interval = CyclePeriod };
                cycleTimer.Tick += delegate { ReadCyclic(); };
                cycleTimer.Start();
            }
        }
    }
}
