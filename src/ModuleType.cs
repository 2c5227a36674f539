namespace HART264
{
    /// <summary>
    /// Values of IAlwaysView.GetModuleType: 0 = gauge sensor module, 1 = differential module
    /// (module types 42 and 60, which have static pressure; see AlwaysView.GetModuleType and
    /// CompensationStatic.Rearrange). SensorSetup treats MODULE as the case without static
    /// pressure: it hides the static pressure unit and downloads PARAM_SENSSETUP instead of
    /// PARAM_SENSSETUP_DIFF, so MODULE is the gauge value.
    /// </summary>
    public static class ModuleType
    {
        public const int MODULE = 0;
    }
}
