// Stand-in for the DTM framework's enums (the real framework cannot be had here); written from the callers.
//
// The project's files spell many members differently; every spelling of one thing is an alias of
// one value. Success codes are 0. A sequence state is the number kept in its
// "&&Sequence_State&&<name>" item: 0x40 while it runs, 0 once it is finished.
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
        eOK = OK,
        vrOK = OK,
        Success = OK,
        Sucess = OK,
        SUCCESS = OK,
        Succeed = OK,
        GA_SUCCESS = OK,
        DTG_VIEWOK = OK,
        VIEWRESULT_SUCCESS = OK,
        VIEW_RESULT_OK = OK,
        VW_OK = OK,

        Failed = 1,
        eFailed = Failed,
        vrERROR = Failed,
        Error = Failed,
        Fail = Failed,
        FAILURE = Failed,
        Failure = Failed,
        GA_FAIL = Failed,
        DTG_VIEWFAIL = Failed,
        VIEWRESULT_FATAL = Failed,
        VIEW_RESULT_FAILED = Failed,
        VW_ERROR = Failed,
    }

    /// <summary>Result codes; the controls combine them with |=, so the failures are bits.</summary>
    public enum GeneralCodes
    {
        OK = 0,
        cOK = OK,
        gcOK = OK,
        Success = OK,
        FUNC_SUCCESS = OK,
        GENERAL_RESULT_OK = OK,
        DTG_GENERAL_OK = OK,

        cFailure = 1,
        gcGENERAL_ERROR = cFailure,
        E_FAIL = cFailure,
        Error = cFailure,
        GENERAL_FAIL = cFailure,
        GENERAL_RESULT_FAILED = cFailure,
        GeneralError = cFailure,
        UnknownError = cFailure,
        DTG_GENERAL_FAIL = cFailure,

        CANT_FIND_VARIABLE = 2,

        Aborted = 4,

        /// <summary>Nothing changed since the last transfer, so the sequence is not needed.</summary>
        SequenceNotNeeded = 8,
        NoChangeInDataItems = SequenceNotNeeded,
        NoDataChangedDuringWrite = SequenceNotNeeded,
        SEQ_NO_CHANGED_SINCELAST = SequenceNotNeeded,
        DTG_NOTREQUIRED = SequenceNotNeeded,
        DTM_E_SEQUENCE_RUNNING = SequenceNotNeeded,

        /// <summary>Another sequence is already running.</summary>
        SequenceRunning = 16,
        SequenceOngoing = SequenceRunning,
        SEQ_RUNNING = SequenceRunning,
        SeqAlreadyRunning = SequenceRunning,
        DTG_ONGOING = SequenceRunning,
        DTM_E_SEQUENCE_SOME_OTHER_RUNNING = SequenceRunning,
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
        SUCCESS = 0,
        COMPLETE = SUCCESS,
        Completed = SUCCESS,
        SEQUENCE_CMPLT = SUCCESS,
        SEQ_IDLE = SUCCESS,
        // CurrentOutput's trim handler ends its work on SEQ_EV_STARTED after the running state, as the
        // sibling handlers do on the finished state.
        SEQ_EV_STARTED = SUCCESS,

        /// <summary>Started, before it runs.</summary>
        START = 0x20,
        SEQUENCE_STARTED = START,

        /// <summary>Running.</summary>
        RUNNING = 0x40,
        Running = RUNNING,
        SEQUENCE_RUNNING = RUNNING,
        SEQ_EV_RUNNING = RUNNING,
        SEQ_BUSY = RUNNING,
        ALWAYS = RUNNING,
        AbortInProgress = RUNNING,

        /// <summary>Failed; as an action, an acknowledge that lets the sequence go on.</summary>
        ERROR = 0x80,
        FAILED = ERROR,
        Acknowledge = ERROR,
        SEQ_ACTION_INITIALIZE = ERROR,
        SEQUENCE_ACTION_RETRY = ERROR,

        /// <summary>Aborted; as an action, stops the sequence.</summary>
        Abort = 0x10,
        SEQUENCE_ABORT = Abort,
        SEQUENCE_ACTION_ABORT = Abort,
        SEQ_ACTION_ABORT = Abort,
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
        RecordStateAbort = RECORD_ABORT,
        WarningCompleted = RECORD_ABORT,

        RECORD_PROCESSED_WITH_ERROR = 3,
        RECORD_PROCESSED_WITHOUT_ERROR = 4,
    }

    public enum DataTypeId
    {
        TypeBoolean = 1,
        BOOLEAN = TypeBoolean,
        boolean = TypeBoolean,
        DataTypeBool = TypeBoolean,

        Float = 2,
        FLOAT = Float,
        FloatType = Float,
        eFloat = Float,
        DataTypeFloat64 = Float,
        DataTypeId_FloatingPoint = Float,

        Double = 3,

        Int = 4,
        INT = Int,
        INTEGER = Int,
        Integer = Int,
        DataTypeInt = Int,
        VInteger = Int,
        DataTypeId_Integer16 = Int,

        UInt = 5,
        UNSIGNED = 6,

        UNSIGNED8 = 7,
        daUInt8 = UNSIGNED8,
        Unsignedchar = UNSIGNED8,
        TypeByte = UNSIGNED8,

        UNSIGNED16 = 8,
        TypeUInt16 = UNSIGNED16,

        Enum = 9,
        Enumerated = Enum,
        BitEnumType = Enum,

        String = 12,
        STRING = String,
        DataTypeId_VisibleString = String,

        VisibleString8 = 13,
        VisibleString32 = 14,

        Ascii = 15,
        ASCII = Ascii,
        AsciiType = Ascii,

        PackedAscii = 16,
        EnumStringVariableType = PackedAscii,
        Sextet = 17,
        DataTypeId_OctetString = 18,

        Date = 19,
        DateType = Date,

        HART2x = 20,
        DevVarState = 21,
    }

    public enum DataState
    {
        /// <summary>Unchanged; the pages start from it and OR in each control's state.</summary>
        CHECKED = 0,

        MODIFIED = 1,
        dsDIRTY = MODIFIED,
        STATE_MODIFIED = MODIFIED,

        STATE_VALIDATION_ERROR = 2,
    }

    public enum FormatId
    {
        NONE = 0,
        ucFORMAT_ID_UNDEFINED = NONE,

        OCTETT_ENUM = 1,
        ucFORMAT_ID_ENUM = OCTETT_ENUM,
    }

    /// <summary>
    /// Item kinds. Simulation forwards items of the default kind to the sequence of the same
    /// name, so the default is Sequence.
    /// </summary>
    public enum DTGSVItemType
    {
        Sequence = 0,
        DTGSVSequence = Sequence,
        SEQUENCE = Sequence,
        eSequence = Sequence,
        DTGContentType_SEQUENCE = Sequence,

        ApplItem = 1,
        DTGSVAppletItem = ApplItem,

        Record = 2,
        RECORD = Record,
        eRecord = Record,
        DTGContentType_RECORD = Record,

        SVItem = 3,
        Parameter = 4,
        SVDONLY = 5,
        Standard = 6,
        Temporary = 7,
        Both = 8,
        Global = 9,
        BlockSingle = 10,

        Input = 11,
        INPUT = Input,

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
        INFORMATION = Information,
        Info = Information,
        INFO = Information,
        svlINFO = Information,
        DTG_INFO = Information,
        ERR_INFO = Information,
        TRACE = Information,

        Warning = 1,
        WARNING = Warning,
        eWarning = Warning,
        DTG_WARNING = Warning,
        SEVERITY_LEVEL_WARNING = Warning,

        Error = 2,
        ERROR = Error,
        eError = Error,
        svlERROR = Error,
        ERR_ERROR = Error,
        ERROR_SEV = Error,
        SEVERITY_LEVEL_ERROR = Error,
        HIGH = Error,

        Critical = 3,
        CRITICAL_ERROR = Critical,
        DTG_CRITICALERROR = Critical,
        Fatal = Critical,
        eFatal = Critical,
        ERR_FATAL = Critical,
        FATAL_SEV = Critical,
        vSevCritical = Critical,
        STACKTRACE = Critical,
    }

    /// <summary>Severity of DTGDebuggerHelper.DTGTraceMessage.</summary>
    public enum Severity
    {
        Error = 0,
        ERROR = Error,
    }

    public enum ParameterIcon
    {
        None = 0,
        NoIcon = None,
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
        NONE = None,
        Default = 1,
        Invalid = 2,
        EDIT = 3,
        TRIMM = 4,
    }

    public enum ConnectState
    {
        Disconnected = 0,
        Connected = 1,
        Online = Connected,
    }

    /// <summary>Status-bar connection state (the Extras designer writes it as (ConnectionState)5).</summary>
    public enum ConnectionState
    {
        Disconnected = 5,
        NotConnected = Disconnected,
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
