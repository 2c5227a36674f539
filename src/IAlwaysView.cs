/*
 * Defines the contract a host view offers: resource loading, connection and communication state,
 * sequence control, user level and culture, and events that each carry CustomEventArgs. GUI picks
 * simulation, calibration or neither when a sequence starts.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;
using HART264;

namespace HART264
{
    /// <summary>
    /// ComVisible(false) keeps this interface out of COM type information even when the assembly
    /// itself is COM-visible.
    /// </summary>
    [ComVisible(false)]
    public interface IAlwaysView
    {
        object LoadResIcon(string resourceId);
        object LoadResImage(string resourceId);
        string LoadResString(string resourceName);
        int GetCountryCode { get; }
        void CommunicationActive(bool isActive);

        bool IsConnected { get; }
        bool IsCommunicationSet();
        int GetSWRev { get; }
        int GetModuleType { get; }

        event EventHandler<CustomEventArgs> Culture;
        event EventHandler<CustomEventArgs> SoftVersion;
        event EventHandler<CustomEventArgs> ModuleInfo;
        event EventHandler<CustomEventArgs> SimModOff;
        event EventHandler<CustomEventArgs> UserLevelUpdate;

        event EventHandler<CustomEventArgs> SeqAbort;
        event EventHandler<CustomEventArgs> SeqComplete;
        event EventHandler<CustomEventArgs> FDTLockStatus;

        bool GetFDTLockStatus { get; }

        ResponseCodesReader ResCodeReader { get; }
        /// <summary>
        /// SeqAborted and SimMode are set-only, so callers can push these flags but cannot read
        /// them back through this interface.
        /// </summary>
        bool SeqAborted { set; }
        void CallFromParam(bool value, bool compare, string seq);
        bool SimMode { set; }
        CultureInfo CurrentFrameCulture { get; }
        int UserLevel { get; }
        void StartSequence(string sequnece, string upload,GUI value);       
        bool SimNotAllowed { get; set; }
        int DevInSim { get; set; }
        int DevInCalib { get; set; }
        string ParameterizeUploadSequence { get; set; }
        void CallFDTItemListChanged();
    }
    public enum GUI 
    {
        Simulation=0,
        Calibration = 1,
        None = 2
    }
}
