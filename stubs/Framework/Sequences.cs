// Stand-in for the DTM framework's sequences (DTGSequenceManager, DTGSequence) and the hook to the
// device (IDeviceLink); the real framework cannot be had here. Written from the callers.
//
// One shared DTGSequence per identifier in the applet item manager, whoever registers it. Start or
// Force queues a run that starts after the current UI event: the sequence's item (named as the
// sequence) and "&&Sequence_State&&<name>" go to START (0x20) and RUNNING (0x40), the device does
// the transfer, then both go to 0 (finished; Abort 0x10 when aborted, ERROR 0x80 when the device
// failed). Each change is notified like any item; SequenceStateChanged is raised once per state,
// by the first view whose NotifyChanged passes it to RaiseEvent, else by the sequence itself.

using System;
using System.Collections.Generic;
using System.Globalization;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// The device a DTM instance talks to (AppletItemManager.Device); the simulated transmitter
    /// implements it.
    /// </summary>
    public interface IDeviceLink
    {
        /// <summary>
        /// Runs the named sequence: an upload puts the device's values with items.SetValue; a
        /// download or write reads the items' values (items.GetItem) and sends them record by record
        /// with items.TransferRecord (which calls SendRecord), stopping when it returns false, and
        /// puts back with SetValue what the device then holds. Items put with SetValue during the
        /// run count as transferred: Adjust copies them to the shadow values. Returns OK, or a
        /// failure code (the sequence then ends in the ERROR state).
        /// </summary>
        GeneralCodes RunSequence(string name, AppletItemManager items);

        /// <summary>Sends one record (one HART command); returns [command, response code, device status].</summary>
        int[] SendRecord(string name, AppletItemManager items);

        /// <summary>The present value of an item the device reads out cyclically (a live reading), or null when it has none.</summary>
        object ReadValue(string name);

        /// <summary>True when the device holds the named item (the DTM's own items it does not).</summary>
        bool Holds(string name);
    }

    /// <summary>What the sequence and record managers of one view share: its items and the applet item manager behind them.</summary>
    public abstract class DTGViewManagerBase
    {
        protected readonly DTGSVItems items;
        protected readonly AppletItemManager table;

        protected DTGViewManagerBase(DTGSVItems items)
        {
            this.items = items;
            table = items.Table;
        }
    }

    /// <summary>The sequences one view works with.</summary>
    public class DTGSequenceManager : DTGViewManagerBase
    {
        private readonly List<string> registered = new List<string>();

        public DTGSequenceManager(DTGSVItems items) : base(items)
        {
        }

        public DTGSequence RegisterSequence(string name)
        {
            return RegisterSequence(name, 0);
        }

        /// <summary>Returns the shared sequence of this name (made when missing); the view gets its state notifications. props is not used.</summary>
        public DTGSequence RegisterSequence(string name, short props)
        {
            DTGSequence sequence = table.FindSequence(name);
            if (sequence == null)
            {
                sequence = new DTGSequence(name, table);
                table.sequences.Add(name, sequence);
            }
            if (!registered.Contains(name))
            {
                registered.Add(name);
                sequence.Registrations++;
                items.Register(DataTypeId.UNSIGNED8, name, false, DTGSVItemType.Sequence);
            }
            return sequence;
        }

        /// <summary>The shared sequence of this name, registered by any view, or null.</summary>
        public DTGSequence GetSequenceByIdentifier(string name)
        {
            return table.FindSequence(name);
        }

        /// <summary>
        /// This view leaves the sequence: its state item and the view's own SequenceStateChanged
        /// handlers go; the sequence goes when no view holds it any more.
        /// </summary>
        public void UnRegisterSequence(string name)
        {
            if (!registered.Remove(name))
            {
                return;
            }
            items.UnRegister(items.GetItemByName(name));
            DTGSequence sequence = table.FindSequence(name);
            if (sequence == null)
            {
                return;
            }
            sequence.RemoveHandlersOf(table.ViewOf(items.ViewHandle));
            sequence.Registrations--;
            if (sequence.Registrations <= 0)
            {
                table.sequences.Remove(name);
            }
        }
    }

    /// <summary>One sequence of the device (a transfer the device runs as a whole).</summary>
    public class DTGSequence
    {
        private readonly AppletItemManager table;
        private bool pendingRaise;

        internal DTGSequence(string identifier, AppletItemManager table)
        {
            Identifier = identifier;
            this.table = table;
        }

        public event EventHandler<SequenceStateEventArgs> SequenceStateChanged;

        public string Identifier { get; private set; }

        internal int Registrations { get; set; }

        internal bool Queued { get; set; }

        internal bool Running { get; set; }

        internal bool Aborted { get; set; }

        /// <summary>The items the last run transferred (Adjust copies them to the shadow values).</summary>
        internal List<string> Transferred { get; } = new List<string>();

        /// <summary>Queues a run after the current UI event; SequenceRunning when this sequence is queued or running already.</summary>
        public GeneralCodes Start()
        {
            return table.Post(this);
        }

        /// <summary>As Start (the device is asked whatever has changed).</summary>
        public GeneralCodes Force()
        {
            return table.Post(this);
        }

        /// <summary>Makes the shadow values of the items the last run transferred equal to their current values.</summary>
        public GeneralCodes Adjust()
        {
            table.Adjust(Transferred);
            return GeneralCodes.OK;
        }

        /// <summary>Abort stops a queued or running sequence; any other action (ERROR, FAILED, retry…) acknowledges a state and changes nothing.</summary>
        public void DOAction(Sequence action)
        {
            if (action == Sequence.Abort && (Queued || Running))
            {
                Aborted = true;
            }
        }

        /// <summary>Called by a view's NotifyChanged for the sequence's item: raises SequenceStateChanged for the new state, once.</summary>
        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            if (!pendingRaise)
            {
                return;
            }
            pendingRaise = false;
            OnStateChanged((Sequence)Convert.ToInt32(value, CultureInfo.InvariantCulture));
        }

        internal void Run()
        {
            Queued = false;
            Running = true;
            Transferred.Clear();
            SetState(Sequence.START);
            SetState(Sequence.RUNNING);
            GeneralCodes result = Aborted ? GeneralCodes.Aborted : table.Transfer(this);
            Running = false;
            Sequence end = Aborted ? Sequence.Abort : result == GeneralCodes.OK ? Sequence.COMPLETE : Sequence.FAILED;
            Aborted = false;
            SetState(end);
        }

        internal void RemoveHandlersOf(object target)
        {
            EventHandler<SequenceStateEventArgs> handlers = SequenceStateChanged;
            if (target == null || handlers == null)
            {
                return;
            }
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                if (ReferenceEquals(handler.Target, target))
                {
                    SequenceStateChanged -= (EventHandler<SequenceStateEventArgs>)handler;
                }
            }
        }

        private void SetState(Sequence state)
        {
            pendingRaise = true;
            table.PutSequenceState(Identifier, (int)state);
            if (pendingRaise)
            {
                pendingRaise = false;
                OnStateChanged(state);
            }
        }

        private void OnStateChanged(Sequence state)
        {
            EventHandler<SequenceStateEventArgs> handler = SequenceStateChanged;
            if (handler == null)
            {
                return;
            }
            try
            {
                handler(this, new SequenceStateEventArgs(state));
            }
            catch (Exception ex)
            {
                table.Report(ex);
            }
        }
    }
}
