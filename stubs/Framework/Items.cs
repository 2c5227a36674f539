// Stand-in for the DTM framework's applet item manager and item access (AppletItemManager as the
// IAppletItemManager of one DTM instance, DTGSVItems, DTGSVItem); the real framework cannot be had
// here. Written from the callers.
//
// One table per DTM instance: every item by name and by a non-zero handle, with its current value,
// shadow (instance) value and old value; numbers are held as double, strings as string, arrays as
// int[]. A put coerces the value to the item's kind, refuses it outside the item's range and the
// "&&CurrentLimitMin&&<name>" / "&&CurrentLimitMax&&<name>" items, then calls NotifyChanged on every
// view registered at the item and raises ValueChanged on every DTGSVItem of it.
// stateInfo of a notification: 1 for an ordinary change (frame, device, views); the view whose own
// put caused it also gets AppletItemState.NOTIFY_CLIENT_CALL. A change of a shadow value (Adjust)
// is notified with bShadowValue true to the views registered at the shadow value.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>How an item holds its value.</summary>
    public enum AppletItemKind
    {
        /// <summary>A double.</summary>
        Number,
        /// <summary>A string.</summary>
        Text,
        /// <summary>An int[].</summary>
        Array,
    }

    /// <summary>One item of the table.</summary>
    public sealed class AppletItem
    {
        internal object current;
        internal object shadow;
        internal object old;
        internal bool hasValue;
        internal readonly List<Registration> Registrations = new List<Registration>();
        internal readonly List<Enum_struct> enumeration = new List<Enum_struct>();

        internal AppletItem(string name, int handle, DataTypeId type)
        {
            Name = name;
            Handle = handle;
            DataType = type;
            Kind = KindOf(type);
            current = Kind == AppletItemKind.Text ? string.Empty : Kind == AppletItemKind.Array ? (object)new int[0] : 0d;
            shadow = current;
            old = current;
        }

        public string Name { get; private set; }

        public int Handle { get; private set; }

        public DataTypeId DataType { get; private set; }

        public AppletItemKind Kind { get; private set; }

        public object Current
        {
            get { return Copy(current); }
        }

        public object Shadow
        {
            get { return Copy(shadow); }
        }

        public object Old
        {
            get { return Copy(old); }
        }

        /// <summary>Lowest value a put accepts, or null.</summary>
        public double? Min { get; internal set; }

        /// <summary>Highest value a put accepts, or null.</summary>
        public double? Max { get; internal set; }

        /// <summary>Name of the item holding this item's unit, or null.</summary>
        public string Unit { get; internal set; }

        /// <summary>The enumeration entries (code, text id); empty for an item that is no enumeration.</summary>
        public IList<Enum_struct> Enumeration
        {
            get { return enumeration.AsReadOnly(); }
        }

        internal static AppletItemKind KindOf(DataTypeId type)
        {
            switch (type)
            {
                case DataTypeId.String:
                case DataTypeId.VisibleString8:
                case DataTypeId.VisibleString32:
                case DataTypeId.Ascii:
                case DataTypeId.PackedAscii:
                case DataTypeId.Sextet:
                case DataTypeId.Date:
                    return AppletItemKind.Text;
                case DataTypeId.DataTypeId_OctetString:
                    return AppletItemKind.Array;
                default:
                    return AppletItemKind.Number;
            }
        }

        internal static object Copy(object value)
        {
            int[] array = value as int[];
            return array != null ? array.Clone() : value;
        }

        internal static bool Same(object a, object b)
        {
            int[] x = a as int[];
            int[] y = b as int[];
            if (x != null && y != null)
            {
                return x.SequenceEqual(y);
            }
            return Equals(a, b);
        }

        /// <summary>Converts value to kind; false when it cannot be.</summary>
        internal static bool Coerce(object value, AppletItemKind kind, out object result)
        {
            result = null;
            CultureInfo invariant = CultureInfo.InvariantCulture;
            try
            {
                string text = value as string;
                switch (kind)
                {
                    case AppletItemKind.Text:
                        result = value is int[] ? AsString(value) : Convert.ToString(value, invariant) ?? string.Empty;
                        return true;
                    case AppletItemKind.Array:
                        if (value is int[])
                        {
                            result = ((int[])value).Clone();
                        }
                        else if (value is byte[])
                        {
                            result = ((byte[])value).Select(b => (int)b).ToArray();
                        }
                        else if (text != null)
                        {
                            result = text.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => int.Parse(p, invariant)).ToArray();
                        }
                        else
                        {
                            result = new[] { Convert.ToInt32(value, invariant) };
                        }
                        return true;
                    default:
                        if (text != null)
                        {
                            double number;
                            bool flag;
                            if (double.TryParse(text.Trim(), NumberStyles.Float, invariant, out number))
                            {
                                result = number;
                            }
                            else if (bool.TryParse(text.Trim(), out flag))
                            {
                                result = flag ? 1d : 0d;
                            }
                            return result != null;
                        }
                        result = Convert.ToDouble(value, invariant);
                        return true;
                }
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        /// <summary>A value as text: numbers in the invariant culture, arrays as space-separated numbers.</summary>
        internal static string AsString(object value)
        {
            if (value is double)
            {
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            int[] array = value as int[];
            if (array != null)
            {
                return string.Join(" ", array.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray());
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
        }
    }

    /// <summary>A view registered at an item: at its current value, or also at its shadow value.</summary>
    internal sealed class Registration
    {
        public int View;
        public bool Shadow;
        public int Group;
        /// <summary>Above 0: the view has the item read from the device every Cycle tenths of a second.</summary>
        public int Cycle;
    }

    /// <summary>
    /// The applet item manager of one DTM instance (the frame creates it). Public members beyond
    /// IAppletItemManager serve the frame, the simulated device and the tests.
    /// </summary>
    public class AppletItemManager : IAppletItemManager
    {
        private const int Changed = 1;
        private const int MaxRetries = 3;

        private readonly Dictionary<string, AppletItem> items = new Dictionary<string, AppletItem>(StringComparer.Ordinal);
        private readonly Dictionary<int, AppletItem> itemsByHandle = new Dictionary<int, AppletItem>();
        private readonly List<AppletItem> ordered = new List<AppletItem>();
        private readonly Dictionary<int, IView> views = new Dictionary<int, IView>();
        private readonly Queue<DTGSequence> pending = new Queue<DTGSequence>();
        internal readonly List<DTGSVItems> itemSets = new List<DTGSVItems>();
        internal readonly Dictionary<string, DTGSequence> sequences = new Dictionary<string, DTGSequence>(StringComparer.Ordinal);
        internal readonly Dictionary<string, DTGRecord> records = new Dictionary<string, DTGRecord>(StringComparer.Ordinal);
        internal readonly List<DTGMenu> menus = new List<DTGMenu>();
        private int nextItemHandle = 1;
        private int nextViewHandle = 1;
        private bool pumping;
        private DTGSequence transferring;
        private System.Windows.Forms.Timer cyclicTimer;
        private int cyclicTicks;

        /// <summary>Loads Items.xml from the installation root.</summary>
        public AppletItemManager()
            : this(Path.Combine(Dlg.GetInstance.GetInstallationRoot, "Items.xml"))
        {
        }

        /// <summary>
        /// Loads the item list: &lt;Items HelpFile="…"&gt;&lt;Item Name Type Unit Min Max Value&gt;&lt;Enum Code Text/&gt;…
        /// Type is a DataTypeId name; Value is the initial (device and instance) value; EnumOf names an
        /// item listed earlier whose entries the item shares.
        /// </summary>
        public AppletItemManager(string itemListPath)
        {
            DataDirectory = Path.GetDirectoryName(Path.GetFullPath(itemListPath));
            HelpFileName = "HART264.chm";
            Errors = new List<Exception>();
            XmlDocument document = new XmlDocument();
            document.Load(itemListPath);
            XmlElement root = document.DocumentElement;
            if (root.HasAttribute("HelpFile"))
            {
                HelpFileName = root.GetAttribute("HelpFile");
            }
            foreach (XmlElement element in root.SelectNodes("Item"))
            {
                AppletItem item = GetOrCreate(element.GetAttribute("Name"), (DataTypeId)Enum.Parse(typeof(DataTypeId), element.GetAttribute("Type")));
                if (element.HasAttribute("Unit"))
                {
                    item.Unit = element.GetAttribute("Unit");
                }
                if (element.HasAttribute("Min"))
                {
                    item.Min = double.Parse(element.GetAttribute("Min"), CultureInfo.InvariantCulture);
                }
                if (element.HasAttribute("Max"))
                {
                    item.Max = double.Parse(element.GetAttribute("Max"), CultureInfo.InvariantCulture);
                }
                foreach (XmlElement entry in element.SelectNodes("Enum"))
                {
                    item.enumeration.Add(new Enum_struct { Value = int.Parse(entry.GetAttribute("Code"), CultureInfo.InvariantCulture), sString = entry.GetAttribute("Text") });
                }
                if (element.HasAttribute("EnumOf"))
                {
                    item.enumeration.AddRange(GetItem(element.GetAttribute("EnumOf")).enumeration);
                }
                object value;
                if (element.HasAttribute("Value") && AppletItem.Coerce(element.GetAttribute("Value"), item.Kind, out value))
                {
                    item.current = value;
                    item.shadow = AppletItem.Copy(value);
                    item.old = AppletItem.Copy(value);
                    item.hasValue = true;
                }
            }
        }

        /// <summary>The directory of the item list (Menus.xml is looked for there first).</summary>
        public string DataDirectory { get; private set; }

        /// <summary>The help file name the views ask for (FetchHelpFileName).</summary>
        public string HelpFileName { get; private set; }

        /// <summary>Every item of the table, in list order.</summary>
        public IEnumerable<AppletItem> Items
        {
            get { return ordered.AsReadOnly(); }
        }

        /// <summary>The device the sequences and records transfer with; null: a sequence simply completes.</summary>
        public IDeviceLink Device { get; set; }

        /// <summary>The menus the DTM added (through any DTGMenuManager), in that order, with caption id, enabled state and view class.</summary>
        public IEnumerable<DTGMenu> Menus
        {
            get { return menus.AsReadOnly(); }
        }

        /// <summary>Exceptions thrown by views (NotifyChanged, SetAppletItemManagRef, event handlers) or the device; they never stop a notification or a sequence.</summary>
        public List<Exception> Errors { get; private set; }

        /// <summary>Raised with the invoke id when a view asks the frame to close it (DTGSVItems.CloseActivex).</summary>
        public event EventHandler<string> ActiveXCloseRequested;

        public AppletItem GetItem(string name)
        {
            AppletItem item;
            return name != null && items.TryGetValue(name, out item) ? item : null;
        }

        /// <summary>
        /// Puts a value as the frame or the device does: the item is created when missing (kind from
        /// the value), the limits do not apply (a put from a view is refused outside them), every
        /// registered view is notified even when the value stays the same, and
        /// while a sequence transfers, the item counts as transferred by it (Adjust copies it to the
        /// shadow value). Returns a non-zero code when the value is refused.
        /// </summary>
        public GeneralCodes SetValue(string name, object value, int stateInfo = Changed)
        {
            DataTypeId type = value is string ? DataTypeId.String : value is int[] ? DataTypeId.DataTypeId_OctetString : DataTypeId.Double;
            AppletItem item = GetOrCreate(name, type);
            GeneralCodes result = Put(item, value, stateInfo, 0, true, false);
            if (result == GeneralCodes.OK && transferring != null && !transferring.Transferred.Contains(name))
            {
                transferring.Transferred.Add(name);
            }
            return result;
        }

        /// <summary>Starts the sequence of this name (registered or not) as Start does.</summary>
        public GeneralCodes StartSequence(string name)
        {
            DTGSequence sequence = FindSequence(name) ?? new DTGSequence(name, this);
            return sequence.Start();
        }

        /// <summary>
        /// Runs the sequences started so far, one after the other, and those they start in turn.
        /// On the Windows Forms UI thread, Start/Force post this call themselves (it runs after the
        /// current event); elsewhere (tests), call it. Returns the number of runs.
        /// </summary>
        public int RunPending()
        {
            if (pumping)
            {
                return 0;
            }
            pumping = true;
            int count = 0;
            try
            {
                while (pending.Count > 0)
                {
                    pending.Dequeue().Run();
                    count++;
                }
            }
            finally
            {
                pumping = false;
            }
            return count;
        }

        /// <summary>
        /// Reads the items views registered as cyclic from the device (IDeviceLink.ReadValue) while
        /// connected, each with its cycle (ticks in tenths of a second; 0: all of them), as their
        /// current and shadow values. A
        /// Windows Forms timer calls it on the UI thread; elsewhere (tests), call it. Returns the
        /// number of items read.
        /// </summary>
        public int ReadCyclicItems(int ticks = 0)
        {
            AppletItem connect = GetItem("&&private&&Connect");
            if (Device == null || connect == null || !(connect.current is double) || (double)connect.current != (int)ConnectState.Connected)
            {
                return 0;
            }
            int count = 0;
            foreach (AppletItem item in ordered.ToArray())
            {
                if (!item.Registrations.Any(r => r.Cycle > 0 && (ticks == 0 || ticks % r.Cycle == 0)))
                {
                    continue;
                }
                object value;
                try
                {
                    value = Device.ReadValue(item.Name);
                }
                catch (Exception ex)
                {
                    Report(ex);
                    continue;
                }
                if (value != null)
                {
                    Put(item, value, Changed, 0, false, false);
                    Adjust(new[] { item.Name });
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Sends one write record to the device (IDeviceLink.SendRecord) during a sequence run and
        /// hands its answer [command, response code, device status] to the DTGRecord of that name
        /// (RecordStateChanged), and to the item "&amp;&amp;Record_Response&amp;&amp;&lt;name&gt;". The
        /// record's DoAction chooses: retry sends again (at most 3 times), abort stops the running
        /// sequence, anything else (or no answer at all) goes on. Returns false when the sequence is
        /// to stop.
        /// </summary>
        public bool TransferRecord(string recordName)
        {
            for (int attempt = 0; ; attempt++)
            {
                int[] answer;
                try
                {
                    answer = Device != null ? Device.SendRecord(recordName, this) : new int[3];
                }
                catch (Exception ex)
                {
                    Report(ex);
                    return false;
                }
                Put(GetOrCreate("&&Record_Response&&" + recordName, DataTypeId.DataTypeId_OctetString), answer, Changed, 0, true);
                DTGRecord record = FindRecord(recordName);
                RecordState action = record != null ? record.Answer(answer) : RecordState.RECORD_PROCESSED;
                bool retry = action == RecordState.RECORD_EXECUTE;
                bool abort = action == RecordState.RECORD_ABORT
                    || (retry && attempt >= MaxRetries) || (transferring != null && transferring.Aborted);
                if (abort)
                {
                    if (transferring != null)
                    {
                        transferring.Aborted = true;
                    }
                    return false;
                }
                if (!retry)
                {
                    return true;
                }
            }
        }

        #region IAppletItemManager

        public GeneralCodes fncRegisterView(IView view)
        {
            if (view == null)
            {
                return GeneralCodes.Error;
            }
            int handle = HandleOf(view);
            if (handle == 0)
            {
                handle = nextViewHandle++;
                views.Add(handle, view);
            }
            DTGIntermediateTextBox box = view as DTGIntermediateTextBox;
            if (box != null)
            {
                box.Attach(this, handle);
            }
            try
            {
                return view.SetAppletItemManagRef(handle, this) == ViewResult.OK ? GeneralCodes.OK : GeneralCodes.Error;
            }
            catch (Exception ex)
            {
                Report(ex);
                return GeneralCodes.Error;
            }
        }

        /// <summary>
        /// Forgets the view, its item registrations and its handlers on the shared sequences and
        /// records; the view is not destroyed.
        /// </summary>
        public void fncUnRegisterView(IView view)
        {
            int handle = HandleOf(view);
            if (handle == 0)
            {
                return;
            }
            views.Remove(handle);
            foreach (AppletItem item in ordered)
            {
                item.Registrations.RemoveAll(r => r.View == handle);
            }
            foreach (DTGSequence sequence in sequences.Values)
            {
                sequence.RemoveHandlersOf(view);
            }
            foreach (DTGRecord record in records.Values)
            {
                record.RemoveHandlersOf(view);
            }
        }

        /// <summary>
        /// Starts a form: view is used when it already is of the named type, otherwise the type is
        /// searched in the loaded assemblies and created; the form is registered (unless it already
        /// is) and shown.
        /// </summary>
        public GeneralCodes fncStartFormbyRef(ref IView view, string formTypeName)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(formTypeName, false)).FirstOrDefault(t => t != null);
            if (view == null || (type != null && !type.IsInstanceOfType(view)))
            {
                if (type == null)
                {
                    return GeneralCodes.Error;
                }
                view = (IView)Activator.CreateInstance(type);
            }
            if (HandleOf(view) == 0 && fncRegisterView(view) != GeneralCodes.OK)
            {
                return GeneralCodes.Error;
            }
            view.Show();
            return GeneralCodes.OK;
        }

        public GeneralCodes fncRegisterViewAtAppletItem(string objectName, bool shadow, int viewHandle, ref int itemHandle)
        {
            return fncRegisterViewAtAppletItem(objectName, shadow, viewHandle, ref itemHandle, 0, 0);
        }

        /// <summary>p5 is passed back as lUserlong of the notifications; p6 is not used.</summary>
        public GeneralCodes fncRegisterViewAtAppletItem(string objectName, bool shadow, int viewHandle, ref int itemHandle, int p5, int p6)
        {
            if (string.IsNullOrEmpty(objectName))
            {
                return GeneralCodes.CANT_FIND_VARIABLE;
            }
            AppletItem item = GetOrCreate(objectName, DataTypeId.Double);
            AddRegistration(item, viewHandle, shadow, p5);
            itemHandle = item.Handle;
            return GeneralCodes.OK;
        }

        public int fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow)
        {
            AppletItem item = ByHandle(itemHandle);
            if (item == null)
            {
                return (int)GeneralCodes.CANT_FIND_VARIABLE;
            }
            RemoveRegistration(item, viewHandle, shadow);
            return (int)GeneralCodes.OK;
        }

        public GeneralCodes fncGetAsString(int itemHandle, ref string value, bool shadow)
        {
            AppletItem item = ByHandle(itemHandle);
            if (item == null)
            {
                return GeneralCodes.CANT_FIND_VARIABLE;
            }
            value = AppletItem.AsString(shadow ? item.shadow : item.current);
            return GeneralCodes.OK;
        }

        public GeneralCodes fncGetOctets(int itemHandle, ref int[] value, bool shadow)
        {
            AppletItem item = ByHandle(itemHandle);
            object result;
            if (item == null || !AppletItem.Coerce(shadow ? item.shadow : item.current, AppletItemKind.Array, out result))
            {
                return GeneralCodes.CANT_FIND_VARIABLE;
            }
            value = (int[])result;
            return GeneralCodes.OK;
        }

        public GeneralCodes fncGetUInt(int itemHandle, ref double value, bool shadow)
        {
            AppletItem item = ByHandle(itemHandle);
            object result;
            if (item == null || !AppletItem.Coerce(shadow ? item.shadow : item.current, AppletItemKind.Number, out result))
            {
                return GeneralCodes.CANT_FIND_VARIABLE;
            }
            value = (double)result;
            return GeneralCodes.OK;
        }

        public GeneralCodes fncGetUIntValue(int itemHandle, ref double value)
        {
            return fncGetUInt(itemHandle, ref value, false);
        }

        public void fncGetBooleanValue(int itemHandle, ref bool value)
        {
            double number = 0;
            if (fncGetUInt(itemHandle, ref number, false) == GeneralCodes.OK)
            {
                value = number != 0;
            }
        }

        /// <summary>A date item's value (text, e.g. "2019-06-14") as day, month, year.</summary>
        public void fncGetHartDate(int itemHandle, ref int[] value, bool shadow)
        {
            string text = null;
            DateTime date;
            if (fncGetAsString(itemHandle, ref text, shadow) == GeneralCodes.OK && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                value = new[] { date.Day, date.Month, date.Year };
            }
        }

        public GeneralCodes fncPutValueAsString(int itemHandle, string value)
        {
            AppletItem item = ByHandle(itemHandle);
            return item == null ? GeneralCodes.CANT_FIND_VARIABLE : Put(item, value, Changed, 0, false);
        }

        public void fncPutUIntValue(int itemHandle, double value)
        {
            AppletItem item = ByHandle(itemHandle);
            if (item != null)
            {
                Put(item, value, Changed, 0, false);
            }
        }

        #endregion

        #region Internal

        internal AppletItem GetOrCreate(string name, DataTypeId type)
        {
            AppletItem item;
            if (items.TryGetValue(name, out item))
            {
                return item;
            }
            const string limitSet = "&&ObjectLimit&&";
            AppletItem limited = name.StartsWith(limitSet, StringComparison.Ordinal) ? GetItem(name.Substring(limitSet.Length)) : null;
            if (limited != null && limited.enumeration.Count > 0)
            {
                // The limit set of an enumeration: one flag per entry, every entry allowed.
                item = new AppletItem(name, nextItemHandle++, DataTypeId.DataTypeId_OctetString);
                item.current = Enumerable.Repeat(1, limited.enumeration.Count).ToArray();
                item.shadow = AppletItem.Copy(item.current);
                item.old = AppletItem.Copy(item.current);
                item.hasValue = true;
            }
            else
            {
                item = new AppletItem(name, nextItemHandle++, type);
            }
            items.Add(name, item);
            itemsByHandle.Add(item.Handle, item);
            ordered.Add(item);
            return item;
        }

        internal AppletItem ByHandle(int handle)
        {
            AppletItem item;
            return itemsByHandle.TryGetValue(handle, out item) ? item : null;
        }

        internal IView ViewOf(int handle)
        {
            IView view;
            return views.TryGetValue(handle, out view) ? view : null;
        }

        internal void AddRegistration(AppletItem item, int viewHandle, bool shadow, int group)
        {
            item.Registrations.Add(new Registration { View = viewHandle, Shadow = shadow, Group = group });
        }

        /// <summary>The view's registrations at the item are read every cycle tenths of a second; the timer starts on the UI thread.</summary>
        internal void ReadCyclically(AppletItem item, int viewHandle, int cycle)
        {
            foreach (Registration registration in item.Registrations.Where(r => r.View == viewHandle))
            {
                registration.Cycle = cycle;
            }
            if (cyclicTimer == null && SynchronizationContext.Current is WindowsFormsSynchronizationContext)
            {
                cyclicTimer = new System.Windows.Forms.Timer { Interval = 100 };
                cyclicTimer.Tick += delegate { ReadCyclicItems(++cyclicTicks); };
                cyclicTimer.Start();
            }
        }

        internal void RemoveRegistration(AppletItem item, int viewHandle, bool shadow)
        {
            int index = item.Registrations.FindIndex(r => r.View == viewHandle && r.Shadow == shadow);
            if (index >= 0)
            {
                item.Registrations.RemoveAt(index);
            }
        }

        /// <summary>
        /// Puts the current value. clientView is the view whose own call this is (0: none). Views are
        /// notified when the value changes or is the item's first, or always when force is set.
        /// </summary>
        internal GeneralCodes Put(AppletItem item, object value, int stateInfo, int clientView, bool force)
        {
            return Put(item, value, stateInfo, clientView, force, true);
        }

        /// <summary>As above; checkLimits false takes a value outside the limits too (the device's own values).</summary>
        internal GeneralCodes Put(AppletItem item, object value, int stateInfo, int clientView, bool force, bool checkLimits)
        {
            object coerced;
            if (!AppletItem.Coerce(value, item.Kind, out coerced))
            {
                return GeneralCodes.Error;
            }
            if (checkLimits && item.Kind == AppletItemKind.Number && !WithinLimits(item, (double)coerced))
            {
                return GeneralCodes.Error;
            }
            bool changed = !AppletItem.Same(item.current, coerced) || !item.hasValue;
            if (changed)
            {
                item.old = item.current;
                item.current = coerced;
            }
            item.hasValue = true;
            if (changed || force)
            {
                Notify(item, false, stateInfo, clientView);
            }
            return GeneralCodes.OK;
        }

        /// <summary>Makes the shadow values of the named items equal to their current values.</summary>
        internal void Adjust(IEnumerable<string> names)
        {
            foreach (string name in names.ToArray())
            {
                AppletItem item = GetItem(name);
                if (item != null && !AppletItem.Same(item.shadow, item.current))
                {
                    item.shadow = AppletItem.Copy(item.current);
                    Notify(item, true, Changed, 0);
                }
            }
        }

        /// <summary>Puts a sequence state into the sequence's item and its "&amp;&amp;Sequence_State&amp;&amp;" item.</summary>
        internal void PutSequenceState(string identifier, int state)
        {
            Put(GetOrCreate(identifier, DataTypeId.UNSIGNED8), (double)state, Changed, 0, true);
            Put(GetOrCreate("&&Sequence_State&&" + identifier, DataTypeId.UNSIGNED8), (double)state, Changed, 0, true);
        }

        internal void PutRecordAnswer(string identifier, int[] answer)
        {
            Put(GetOrCreate(identifier, DataTypeId.DataTypeId_OctetString), answer, Changed, 0, true);
        }

        internal DTGSequence FindSequence(string name)
        {
            DTGSequence sequence;
            return name != null && sequences.TryGetValue(name, out sequence) ? sequence : null;
        }

        internal DTGRecord FindRecord(string name)
        {
            DTGRecord record;
            return name != null && records.TryGetValue(name, out record) ? record : null;
        }

        /// <summary>Queues a run and posts RunPending to the UI thread.</summary>
        internal GeneralCodes Post(DTGSequence sequence)
        {
            if (sequence.Queued || sequence.Running)
            {
                return GeneralCodes.SequenceRunning;
            }
            sequence.Queued = true;
            sequence.Aborted = false;
            pending.Enqueue(sequence);
            // Posted only to the Windows Forms UI thread (its messages run once the loop does);
            // elsewhere (tests) the run waits for RunPending.
            WindowsFormsSynchronizationContext context = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
            if (context != null)
            {
                context.Post(delegate { RunPending(); }, null);
            }
            return GeneralCodes.OK;
        }

        /// <summary>The device part of a run: IDeviceLink.RunSequence, or OK without a device.</summary>
        internal GeneralCodes Transfer(DTGSequence sequence)
        {
            if (Device == null)
            {
                return GeneralCodes.OK;
            }
            transferring = sequence;
            try
            {
                return Device.RunSequence(sequence.Identifier, this);
            }
            catch (Exception ex)
            {
                Report(ex);
                return GeneralCodes.Error;
            }
            finally
            {
                transferring = null;
            }
        }

        internal void OnCloseActivex(string invokeId)
        {
            EventHandler<string> handler = ActiveXCloseRequested;
            if (handler != null)
            {
                handler(this, invokeId);
            }
        }

        /// <summary>The items the device holds (all, without a device) whose current value differs from the instance value (records' answers and sequence states are no data).</summary>
        internal List<string> Mismatches()
        {
            return ordered.Where(i => i.hasValue && (Device == null || Device.Holds(i.Name)) && !i.Name.StartsWith("&&", StringComparison.Ordinal) && !records.ContainsKey(i.Name) && !sequences.ContainsKey(i.Name) && !AppletItem.Same(i.current, i.shadow)).Select(i => i.Name).ToList();
        }

        internal void Report(Exception ex)
        {
            Errors.Add(ex);
            Trace.TraceError("AppletItemManager: {0}", ex);
        }

        private int HandleOf(IView view)
        {
            foreach (KeyValuePair<int, IView> pair in views)
            {
                if (ReferenceEquals(pair.Value, view))
                {
                    return pair.Key;
                }
            }
            return 0;
        }

        private bool WithinLimits(AppletItem item, double value)
        {
            if ((item.Min.HasValue && value < item.Min.Value) || (item.Max.HasValue && value > item.Max.Value))
            {
                return false;
            }
            AppletItem min = GetItem("&&CurrentLimitMin&&" + item.Name);
            AppletItem max = GetItem("&&CurrentLimitMax&&" + item.Name);
            if (min != null && min.hasValue && min.current is double && value < (double)min.current)
            {
                return false;
            }
            return max == null || !max.hasValue || !(max.current is double) || value <= (double)max.current;
        }

        /// <summary>
        /// NotifyChanged to each view registered at the item (once per view), then ValueChanged on
        /// every DTGSVItem of the item that the view's NotifyChanged did not raise itself.
        /// </summary>
        private void Notify(AppletItem item, bool shadowChange, int stateInfo, int clientView)
        {
            DTGSVItems[] sets = itemSets.ToArray();
            if (!shadowChange)
            {
                foreach (DTGSVItems set in sets)
                {
                    set.MarkPending(item.Name);
                }
            }
            List<int> notified = new List<int>();
            foreach (Registration registration in item.Registrations.ToArray())
            {
                IView view;
                if ((shadowChange && !registration.Shadow) || notified.Contains(registration.View) || !views.TryGetValue(registration.View, out view))
                {
                    continue;
                }
                notified.Add(registration.View);
                int info = registration.View == clientView ? stateInfo | AppletItemState.NOTIFY_CLIENT_CALL : stateInfo;
                try
                {
                    view.NotifyChanged(item.Handle, shadowChange, info, registration.Group);
                }
                catch (Exception ex)
                {
                    Report(ex);
                }
            }
            if (!shadowChange)
            {
                foreach (DTGSVItems set in sets)
                {
                    try
                    {
                        set.RaisePending(item.Name, AppletItem.Copy(item.current), stateInfo);
                    }
                    catch (Exception ex)
                    {
                        Report(ex);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>The items one view works with (created by every view with its view handle).</summary>
    public class DTGSVItems
    {
        private readonly IAppletItemManager manager;
        private readonly AppletItemManager table;
        private readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>(StringComparer.Ordinal);

        private sealed class Entry
        {
            public readonly List<DTGSVItem> Objects = new List<DTGSVItem>();
            public int Count;
        }

        public DTGSVItems(IAppletItemManager appletItemManager, int viewHandle)
        {
            manager = appletItemManager;
            table = (AppletItemManager)appletItemManager;
            ViewHandle = viewHandle;
            table.itemSets.Add(this);
        }

        public IAppletItemManager AppletItemManager
        {
            get { return manager; }
        }

        public IDlg Dialog
        {
            get { return Dlg.GetInstance; }
        }

        internal int ViewHandle { get; private set; }

        internal AppletItemManager Table
        {
            get { return table; }
        }

        public DTGSVItem Register(DataTypeId type, string name, bool shadow, DTGSVItemType itemType)
        {
            return Register(type, name, shadow, 0, itemType);
        }

        /// <summary>group comes back as lUserlong of the item's notifications.</summary>
        public DTGSVItem Register(DataTypeId type, string name, bool shadow, int group, DTGSVItemType itemType)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Entry entry;
            if (entries.TryGetValue(name, out entry))
            {
                entry.Count++;
                return entry.Objects[0];
            }
            DTGSVItem item = new DTGSVItem(name, type, 0, shadow);
            item.ItemType = itemType;
            Add(item, group);
            return item;
        }

        /// <summary>p4 is the group (see above); p5 above 0 has the item read from the device every p5 tenths of a second while the view holds it.</summary>
        public DTGSVItem Register(DataTypeId type, string name, bool shadow, int p4, int p5, DTGSVItemType itemType)
        {
            DTGSVItem item = Register(type, name, shadow, p4, itemType);
            if (item != null && p5 > 0)
            {
                table.ReadCyclically(table.GetItem(name), ViewHandle, p5);
            }
            return item;
        }

        /// <summary>Registers an item the caller made; it gets its handle and events like the others.</summary>
        public bool Register(DTGSVItem item)
        {
            if (item == null || string.IsNullOrEmpty(item.ItemName))
            {
                return false;
            }
            Entry entry;
            if (entries.TryGetValue(item.ItemName, out entry))
            {
                entry.Count++;
                if (!entry.Objects.Contains(item))
                {
                    item.ItemHandle = entry.Objects[0].ItemHandle;
                    entry.Objects.Add(item);
                }
                return true;
            }
            Add(item, 0);
            return true;
        }

        /// <summary>Undoes one Register; the view leaves the item with the last one.</summary>
        public void UnRegister(DTGSVItem item)
        {
            Entry entry;
            if (item == null || !entries.TryGetValue(item.ItemName, out entry))
            {
                return;
            }
            entry.Count--;
            if (entry.Count <= 0)
            {
                entries.Remove(item.ItemName);
                AppletItem applet = table.GetItem(item.ItemName);
                if (applet != null)
                {
                    table.RemoveRegistration(applet, ViewHandle, entry.Objects[0].Shadow);
                }
            }
            else if (entry.Objects.Count > 1)
            {
                entry.Objects.Remove(item);
            }
        }

        public DTGSVItem GetItemByName(string name)
        {
            Entry entry;
            return name != null && entries.TryGetValue(name, out entry) ? entry.Objects[0] : null;
        }

        public DTGSVItem GetItemByHandle(int handle)
        {
            foreach (Entry entry in entries.Values)
            {
                if (entry.Objects[0].ItemHandle == handle)
                {
                    return entry.Objects[0];
                }
            }
            return null;
        }

        public object GetItemCurrentValue(DTGSVItem item)
        {
            return item == null ? null : GetItemCurrentValue(item.ItemName, false);
        }

        public object GetItemCurrentValue(string name)
        {
            return GetItemCurrentValue(name, false);
        }

        /// <summary>The current value, or with shadow the instance value: double, string or int[].</summary>
        public object GetItemCurrentValue(string name, bool shadow)
        {
            AppletItem item = table.GetItem(name);
            return item == null ? null : shadow ? item.Shadow : item.Current;
        }

        public object GetItemOldValue(string name)
        {
            AppletItem item = table.GetItem(name);
            return item == null ? null : item.Old;
        }

        public GeneralCodes PutItemValue(string name, object value)
        {
            AppletItem item = table.GetItem(name);
            return item == null ? GeneralCodes.CANT_FIND_VARIABLE : table.Put(item, value, 1, ViewHandle, false);
        }

        /// <summary>
        /// "FormatId" (OCTETT_ENUM for an enumeration, else NONE), "FormatData" (the entries as
        /// "code=text;code=text", read by GetEnumerationData), "DataType" (UNSIGNED for an
        /// enumeration, else the item's DataTypeId) and "Unit" (the unit item's name or "").
        /// </summary>
        public Hashtable GetSvdObjectData(string name)
        {
            AppletItem item = table.GetItem(name);
            bool enumerated = item != null && item.enumeration.Count > 0;
            Hashtable data = new Hashtable();
            data["FormatId"] = enumerated ? FormatId.OCTETT_ENUM : FormatId.NONE;
            data["FormatData"] = enumerated ? string.Join(";", item.enumeration.Select(e => e.Value.ToString(CultureInfo.InvariantCulture) + "=" + e.sString).ToArray()) : string.Empty;
            data["DataType"] = enumerated ? DataTypeId.UNSIGNED : item != null ? item.DataType : DataTypeId.Double;
            data["Unit"] = item != null && item.Unit != null ? item.Unit : string.Empty;
            return data;
        }

        public Enum_struct[] GetEnumerationData(string formatData)
        {
            List<Enum_struct> entries = new List<Enum_struct>();
            foreach (string part in (formatData ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int split = part.IndexOf('=');
                entries.Add(new Enum_struct { Value = int.Parse(part.Substring(0, split), CultureInfo.InvariantCulture), sString = part.Substring(split + 1) });
            }
            return entries.ToArray();
        }

        /// <summary>Checks that the items the frame exchanges with the views exist.</summary>
        public bool RegisterFDTItems()
        {
            foreach (string name in new[] { "&&private_FDT&&FDT_InvokeId", "&&private_FDT&&ActiveX_Viewname", "&&private_FDT&&FDT_Operation" })
            {
                table.GetOrCreate(name, DataTypeId.String);
            }
            foreach (string name in new[] { "&&private&&PreparetoRelease", "&&private&&PreparetoReleaseComm" })
            {
                table.GetOrCreate(name, DataTypeId.Double);
            }
            return true;
        }

        /// <summary>Asks the frame to close the view window of this invoke id.</summary>
        public void CloseActivex(string invokeId)
        {
            table.OnCloseActivex(invokeId);
        }

        /// <summary>Shows which items' device values differ from the instance data.</summary>
        public void CompareDeviceAndInstanceDataset()
        {
            List<string> mismatches = table.Mismatches();
            string text = mismatches.Count == 0
                ? "Device and instance data are equal."
                : "Device and instance data differ in: " + string.Join(", ", mismatches.ToArray());
            Dlg.GetInstance.DTGMessageBox(text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "Compare", string.Empty, 0);
        }

        /// <summary>Starts the sequence of this name when one is registered.</summary>
        public void StartSequence(string name)
        {
            DTGSequence sequence = table.FindSequence(name);
            if (sequence != null)
            {
                sequence.Start();
            }
        }

        public string FetchHelpFileName()
        {
            return table.HelpFileName;
        }

        /// <summary>Leaves every item; the set is no longer notified.</summary>
        public void Dispose()
        {
            foreach (KeyValuePair<string, Entry> pair in entries)
            {
                AppletItem applet = table.GetItem(pair.Key);
                if (applet != null)
                {
                    table.RemoveRegistration(applet, ViewHandle, pair.Value.Objects[0].Shadow);
                }
            }
            entries.Clear();
            table.itemSets.Remove(this);
        }

        internal void MarkPending(string name)
        {
            Entry entry;
            if (entries.TryGetValue(name, out entry))
            {
                foreach (DTGSVItem item in entry.Objects)
                {
                    item.Pending = true;
                }
            }
        }

        internal void RaisePending(string name, object value, int stateInfo)
        {
            Entry entry;
            if (entries.TryGetValue(name, out entry))
            {
                foreach (DTGSVItem item in entry.Objects.ToArray())
                {
                    if (item.Pending)
                    {
                        item.RaiseEvent(value, stateInfo, false);
                    }
                }
            }
        }

        private void Add(DTGSVItem item, int group)
        {
            AppletItem applet = table.GetOrCreate(item.ItemName, item.DataType);
            table.AddRegistration(applet, ViewHandle, item.Shadow, group);
            item.ItemHandle = applet.Handle;
            Entry entry = new Entry { Count = 1 };
            entry.Objects.Add(item);
            entries.Add(item.ItemName, entry);
        }
    }

    /// <summary>One item as a view holds it.</summary>
    public class DTGSVItem
    {
        /// <summary>p3 is not used.</summary>
        public DTGSVItem(string name, DataTypeId type, int p3, bool shadow)
        {
            ItemName = name;
            DataType = type;
            Shadow = shadow;
        }

        /// <summary>Raised once per change of the item's current value.</summary>
        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        public string ItemName { get; private set; }

        public int ItemHandle { get; internal set; }

        public bool Shadow { get; private set; }

        public DTGSVItemType ItemType { get; set; }

        public DataTypeId DataType { get; private set; }

        internal bool Pending { get; set; }

        public void RaiseEvent(object value, int stateInfo, bool shadow)
        {
            Pending = false;
            EventHandler<ValueChangedEventArgs> handler = ValueChanged;
            if (handler != null)
            {
                handler(this, new ValueChangedEventArgs(value, stateInfo, shadow));
            }
        }
    }
}
