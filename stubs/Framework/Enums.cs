// Stand-in for the DTM framework's enums (the real framework cannot be had here); written from the callers.
//
// Where the project's files give one value words of their own (a state read as an action, an
// abort in progress), each word is an alias of that value. Success codes are 0. A sequence state
// is the number kept in its "&&Sequence_State&&<name>" item: 0x40 while it runs, 0 once it is finished.
//
// The stateInfo passed to IView.NotifyChanged: 0 = nothing changed; an ordinary value change is 1;
// AlwaysView reads bit 8 as "database download" and bit 16 as "changed through a control". The
// flags and states the views filter out (NotifyActionType, NotifyParameterStates,
// AppletItemState, ApplState, DtmStatusStates, DTGSVItemManagerWrapper.StateInfo) use values of
// their own above those, so ordinary notifications reach every view.

namespace DRAVEVIO.DTM500.Library
{
    public enum ViewResult
    {
        OK = 0,
        Failed = 1,
    }

    /// <summary>Result codes; the controls combine them with |=, so the failures are bits.</summary>
    public enum GeneralCodes
    {
        OK = 0,
        Error = 1,

        CANT_FIND_VARIABLE = 2,

        Aborted = 4,

        /// <summary>Nothing changed since the last transfer, so the sequence is not needed.</summary>
        SequenceNotNeeded = 8,

        /// <summary>Another sequence is already running.</summary>
        SequenceRunning = 16,
    }

    /// <summary>
    /// Sequence states (the value of "&&Sequence_State&&name") and the actions a view answers a
    /// state with (DOAction). Every handler keeps the same pattern: a running state sets a flag,
    /// every other state but the finished one is acknowledged, and the finished state after a
    /// running one completes the work; the values follow that pattern.
    /// </summary>
    public enum Sequence
    {
        /// <summary>Finished (also the state of a sequence at rest).</summary>
        COMPLETE = 0,
        SEQ_IDLE = COMPLETE,
        // CurrentOutput's trim handler ends its work on SEQ_EV_STARTED after the running state, as the
        // sibling handlers do on the finished state.
        SEQ_EV_STARTED = COMPLETE,

        /// <summary>Started, before it runs.</summary>
        START = 0x20,

        /// <summary>Running.</summary>
        RUNNING = 0x40,
        ALWAYS = RUNNING,
        AbortInProgress = RUNNING,

        /// <summary>Failed; as an action, an acknowledge that lets the sequence go on.</summary>
        FAILED = 0x80,
        Acknowledge = FAILED,
        SEQ_ACTION_INITIALIZE = FAILED,
        SEQUENCE_ACTION_RETRY = FAILED,

        /// <summary>Aborted; as an action, stops the sequence.</summary>
        Abort = 0x10,
    }

    public enum SequenceRegProps
    {
        SEQ_NO_ALL_EVENT = 0,
    }

    /// <summary>
    /// A record's answer states (RECORD_PROCESSED_WITH/WITHOUT_ERROR) and the actions a view answers
    /// them with (DoAction): go on, abort the sequence, send again; the views spell each action
    /// their own way (REC_OK, RecordStateCancel, SuccfulCompleted …), as aliases of one value.
    /// </summary>
    public enum RecordState
    {
        RECORD_PROCESSED = 0,
        REC_OK = RECORD_PROCESSED,
        RecordStateCancel = RECORD_PROCESSED,
        SuccfulCompleted = RECORD_PROCESSED,

        RECORD_EXECUTE = 1,
        REC_ERROR = RECORD_EXECUTE,
        RecordStateTransmit = RECORD_EXECUTE,
        ErrorCompleted = RECORD_EXECUTE,

        RECORD_ABORT = 2,
        REC_COMM_ERROR = RECORD_ABORT,
        WarningCompleted = RECORD_ABORT,

        RECORD_PROCESSED_WITH_ERROR = 3,
        RECORD_PROCESSED_WITHOUT_ERROR = 4,
    }

    public enum DataTypeId
    {
        BOOLEAN = 1,

        Float = 2,
        DataTypeFloat64 = Float,

        Double = 3,

        Int = 4,
        DataTypeId_Integer16 = Int,

        UInt = 5,
        UNSIGNED = 6,

        UNSIGNED8 = 7,

        UNSIGNED16 = 8,

        Enum = 9,
        BitEnumType = Enum,

        String = 12,
        DataTypeId_VisibleString = String,

        VisibleString8 = 13,
        VisibleString32 = 14,

        Ascii = 15,

        PackedAscii = 16,
        EnumStringVariableType = PackedAscii,
        Sextet = 17,
        DataTypeId_OctetString = 18,

        Date = 19,

        HART2x = 20,
        DevVarState = 21,
    }

    public enum DataState
    {
        /// <summary>Unchanged; the pages start from it and OR in each control's state.</summary>
        CHECKED = 0,

        MODIFIED = 1,

        STATE_VALIDATION_ERROR = 2,
    }

    public enum FormatId
    {
        NONE = 0,

        OCTETT_ENUM = 1,
    }

    /// <summary>
    /// Item kinds. Simulation forwards items of the default kind to the sequence of the same
    /// name, so the default is Sequence.
    /// </summary>
    public enum DTGSVItemType
    {
        Sequence = 0,

        ApplItem = 1,

        Record = 2,

        SVItem = 3,
        Parameter = 4,
        SVDONLY = 5,
        Standard = 6,
        Temporary = 7,
        Both = 8,
        Global = 9,
        BlockSingle = 10,

        Input = 11,

        Notification = 12,
        NotNeeded = 13,
        SPECIFIC_VARIABLE = 14,
        eOther = 15,
        DTGContentType_OBJECT = 16,
        DTGSVItemType_CommDirect = 17,
    }

    public enum SeverityLevel
    {
        Information = 0,
        TRACE = Information,

        Warning = 1,

        Error = 2,
        HIGH = Error,

        Critical = 3,
        STACKTRACE = Critical,
    }

    /// <summary>Severity of DTGDebuggerHelper.DTGTraceMessage.</summary>
    public enum Severity
    {
        Error = 0,
    }

    public enum ParameterIcon
    {
        None = 0,
        Default = 1,
        Valid = 2,
        Invalid = 3,
        Dynamic = 4,
        MonoChromeIcon = 5,
        eWriteParameter = 6,
        picVALUE_CHANGED = 7,
        picCHANGE_COMPLETED = 8,
        picSHADOWED_VALUE_CHANGED = 9,
    }

    public enum ComboParameterIcon
    {
        None = 0,
        Default = 1,
        Invalid = 2,
        EDIT = 3,
        TRIMM = 4,
    }

    public enum ConnectState
    {
        Disconnected = 0,
        Connected = 1,
    }

    /// <summary>Status-bar connection state (the Extras designer writes it as (ConnectionState)5).</summary>
    public enum ConnectionState
    {
        Disconnected = 5,
    }

    public enum DataSource
    {
        Device = 0,
    }

    public enum DeviceDiagnosisStatus
    {
        Normal = 0,
    }

    /// <summary>Status-bar instance data set (the Extras designer writes it as (InstanceDataSet)3).</summary>
    public enum InstanceDataSet
    {
        NotAvailable = 3,
    }

    public enum DatasetComparisonStatusFlag
    {
        NoMismatch = 0,
        Mismatch = 1,
    }

    public enum DeviceStatusFlag
    {
        Success = 0,
        Failure = 1,
    }

    public enum ItemListtype
    {
        Online = 0,
        Local = 1,
        ItemlistType = 2,
        ProjectitemListType = 3,
    }

    public enum MenuType
    {
        Offline = 0,
        Online = 1,
        Always = 2,
    }

    public enum SingleDataAccessType
    {
        DATA_EXPORT_DTM = 0,
        DATA_EXPORT_DEVICE = 1,
        DATA_IMPORT_DTM = 2,
        DATA_IMPORT_DEVICE = 3,
        OnConnectionProject = 4,
        OnDisconnectionProject = 5,
        OnConnectionItem = 6,
        OnDisconnectionItem = 7,
    }

    /// <summary>Notification flags Cmb26Series filters out (NONE = nothing changed).</summary>
    public enum NotifyActionType
    {
        NONE = 0,
        WRITE_ACCESS = 0x100,
        INVALIDATE = 0x200,
    }

    /// <summary>Notification flags Txt26Series filters out.</summary>
    public enum NotifyParameterStates
    {
        nssAT_SET = 0x400,
        nssERROR_SET = 0x800,
    }

    /// <summary>Notification states StaticPressure ignores (SRT_None = nothing changed).</summary>
    public enum ApplState
    {
        SRT_None = 0,
        SRT_OPMODECHANGE = 0x2000,
    }

    /// <summary>Notification states CurrentOutput ignores.</summary>
    public enum DtmStatusStates
    {
        StateParamValueDownloaded = 0x4000,
        StateParamInitialized = 0x8000,
    }
}
