// Stand-in for the DTM framework's event-argument classes (the real framework cannot be had here); written from the callers.

using System;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>Raised by DTGSequence.SequenceStateChanged.</summary>
    public class SequenceStateEventArgs : EventArgs
    {
        public SequenceStateEventArgs(Sequence seqState)
        {
            SeqState = seqState;
        }

        public Sequence SeqState { get; private set; }
    }

    /// <summary>Raised by DTGRecord.RecordStateChanged; the record itself is asked for its state.</summary>
    public class RecordStateEventArgs : EventArgs
    {
    }

    /// <summary>Raised by DTGSVItem.ValueChanged.</summary>
    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(object value, int stateInfo, bool shadow)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}
