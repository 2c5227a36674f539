// Stand-in for the DTM framework's records (DTGRecordManager, DTGRecord); the real framework
// cannot be had here. Written from the callers.
//
// A write record is one HART command. One shared DTGRecord per identifier, whoever registers it.
// When the device answers it (AppletItemManager.TransferRecord), the record's state becomes
// RECORD_PROCESSED_WITHOUT_ERROR (response code 0) or RECORD_PROCESSED_WITH_ERROR, its item (named
// as the record) takes the answer [command, response code, device status], and RecordStateChanged
// is raised once, through the first view whose NotifyChanged passes it to RaiseEvent, else by the
// record itself. The first DoAction then chooses: RECORD_EXECUTE sends again, RECORD_ABORT aborts
// the sequence (each with its aliases), anything else goes on; with no DoAction the sequence goes
// on. Nothing waits.

using System;
using System.Collections.Generic;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>The records one view works with.</summary>
    public class DTGRecordManager : DTGViewManagerBase
    {
        private readonly List<DTGRecord> registered = new List<DTGRecord>();

        public DTGRecordManager(DTGSVItems items) : base(items)
        {
        }

        public void RegisterRecord(string name)
        {
            DTGRecord record = table.FindRecord(name);
            if (record == null)
            {
                record = new DTGRecord(name, table);
                table.records.Add(name, record);
            }
            if (registered.Contains(record))
            {
                return;
            }
            registered.Add(record);
            record.Registrations++;
            items.Register(DataTypeId.DataTypeId_OctetString, name, false, DTGSVItemType.Record);
        }

        /// <summary>The shared record of this name, registered by any view, or null.</summary>
        public DTGRecord GetRecordByIdentifier(string name)
        {
            return table.FindRecord(name);
        }

        /// <summary>The records this view registered.</summary>
        public List<DTGRecord> FetchAllRegisteredRecords()
        {
            return new List<DTGRecord>(registered);
        }

        /// <summary>This view leaves its records, and its own RecordStateChanged handlers go.</summary>
        public void UnRegisterAllRecords()
        {
            object view = table.ViewOf(items.ViewHandle);
            foreach (DTGRecord record in registered)
            {
                record.RemoveHandlersOf(view);
                items.UnRegister(items.GetItemByName(record.Identifier));
                record.Registrations--;
                if (record.Registrations <= 0)
                {
                    table.records.Remove(record.Identifier);
                }
            }
            registered.Clear();
        }
    }

    /// <summary>One write record.</summary>
    public class DTGRecord
    {
        private readonly AppletItemManager table;
        private RecordState state = RecordState.RECORD_PROCESSED;
        private int[] response = new int[3];
        private bool awaiting;
        private bool pendingRaise;

        internal DTGRecord(string identifier, AppletItemManager table)
        {
            Identifier = identifier;
            this.table = table;
        }

        public event EventHandler<RecordStateEventArgs> RecordStateChanged;

        public string Identifier { get; private set; }

        internal int Registrations { get; set; }

        public RecordState FetchRecordState()
        {
            return state;
        }

        /// <summary>The last answer: [command, response code, device status].</summary>
        public int[] GetRecordResponseCode()
        {
            return (int[])response.Clone();
        }

        /// <summary>Chooses what follows an answer; only the first action after an answer counts.</summary>
        public void DoAction(RecordState action)
        {
            if (!awaiting)
            {
                return;
            }
            awaiting = false;
            state = action;
        }

        /// <summary>Called by a view's NotifyChanged for the record's item: raises RecordStateChanged for the answer, once.</summary>
        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            if (!pendingRaise)
            {
                return;
            }
            pendingRaise = false;
            OnStateChanged();
        }

        /// <summary>Hands an answer to the record; returns the action chosen, or the answer state when none was.</summary>
        internal RecordState Answer(int[] answer)
        {
            response = (int[])answer.Clone();
            state = answer.Length > 1 && answer[1] == 0 ? RecordState.RECORD_PROCESSED_WITHOUT_ERROR : RecordState.RECORD_PROCESSED_WITH_ERROR;
            awaiting = true;
            pendingRaise = true;
            table.PutRecordAnswer(Identifier, answer);
            if (pendingRaise)
            {
                pendingRaise = false;
                OnStateChanged();
            }
            awaiting = false;
            return state;
        }

        internal void RemoveHandlersOf(object target)
        {
            EventHandler<RecordStateEventArgs> handlers = RecordStateChanged;
            if (target == null || handlers == null)
            {
                return;
            }
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                if (ReferenceEquals(handler.Target, target))
                {
                    RecordStateChanged -= (EventHandler<RecordStateEventArgs>)handler;
                }
            }
        }

        private void OnStateChanged()
        {
            EventHandler<RecordStateEventArgs> handler = RecordStateChanged;
            if (handler == null)
            {
                return;
            }
            try
            {
                handler(this, new RecordStateEventArgs());
            }
            catch (Exception ex)
            {
                table.Report(ex);
            }
        }
    }
}
