// Small project enums used by the easy-setup measuring step (MeasuringTask_Step3.cs).
// Values that go to the device are the codes of the device's own enumerations.
namespace HART264
{
    /// <summary>HART unit codes for pressure (sibling of PtrbUnit in Defines.cs).</summary>
    public enum PtrbPressureUnit
    {
        Millibar = 8
    }

    /// <summary>HART unit codes for density.</summary>
    public enum PtrbDensityUnit
    {
        KilogramPerCubicMeter = 92
    }

    /// <summary>Position of a page in the easy-setup page list (IResource.NextClickedinEasySetup).</summary>
    public enum EasySetupControls
    {
        Measuring_LCDData_Step4 = 3,
        Last = 4
    }

    /// <summary>Which measuring-task screen of the easy setup is current (Helper.EasySetupCurrentLevelGui).</summary>
    public enum EasySetupCurrentLevelGui
    {
        Measuring_OnlyLevel = 0
    }

    /// <summary>Device enumeration of item LCDDisplayMode.</summary>
    public enum LCDDisplayMode
    {
        CurrentAndPercentageYes = 1
    }

    /// <summary>Device enumeration of item LCDTransferFunction (HART transfer function codes).</summary>
    public enum LCDTransferFunction
    {
        Linear = 0
    }

    /// <summary>Device enumeration of item ptrbLinType (HART code 252 = unknown).</summary>
    public enum LinType
    {
        Unknown = 252
    }
}
