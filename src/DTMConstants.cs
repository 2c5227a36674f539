/*
 * Gathers the fixed strings the program uses to name variables, sequences, screens, menus, images
 * and arrow pictures, plus standard gravity, as compile-time constants in one static class grouped
 * by regions. Because they are internal consts, the compiler copies each value into every use
 * inside this assembly, so a changed value only takes effect after that assembly is rebuilt. The
 * class holds no state and runs no code, so there is no call order to respect. Alongside it sit
 * small enums for diagnosis node kind and state, icon indexes, diagnosis control modes and filling
 * fluids, and a struct whose string fields describe one message condition.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace HART264
{
    /// <summary>
    /// Class for Constant Definition
    /// </summary>
    public static class DTMConstants
    {
        /// <summary>
        /// Standard gravity in m/s²; as a float it keeps about seven significant digits, so
        /// 9.80665F is stored close to but not exactly 9.80665, and a product such as 10 × g comes
        /// out near 98.0665 with float rounding.
        /// </summary>
        internal const float ACCELERELATION_OF_GRAVITY = 9.80665F;
        #region Header Status Definition

        /// <summary>
        /// The two header status strings differ only after DTM_, so a comparison must use the whole
        /// string, not the shared prefix.
        /// </summary>
        internal const string STROFFLINE = "DTM_OFFLINE";
        internal const string STRONLINE = "DTM_ONLINE";
        #endregion

        #region Image List Definition
        /// <summary>
        /// The doubled backslash is a C# escape, so the value is the relative path
        /// Resources\display_264xx_models.gif; file APIs resolve such a path against the process's
        /// current directory, not the executable's folder.
        /// </summary>
        internal const string IMAGENAME = "Resources\\display_264xx_models.gif";
        #endregion

        #region Status Pict Definition

        /// <summary>
        /// STRARROWNUM is the prefix of all seven arrow names, itself included, and Arrow_RED and
        /// Arrow_DOTS are prefixes of their _DOWN forms, so only exact comparison tells these names
        /// apart.
        /// </summary>
        internal const string STRARROWNUM = "Arrow";
        internal const string STRARROWBLACK = "Arrow_BLACK";
        internal const string STRARROWRED = "Arrow_RED";
        internal const string STRARROWREDDWN = "Arrow_RED_DOWN";
        internal const string STRARROWDOT = "Arrow_DOTS";
        internal const string STRARROWDOTDWN = "Arrow_DOTS_DOWN";
        internal const string STRARROWBLACKLONG = "Arrow_BlackLong";

        #endregion

        #region SVD Definitions

        /// <summary>
        /// The compiler cannot check these strings against the names they must match elsewhere, so
        /// keeping each spelling in this one class means it is typed only once.
        /// </summary>
        internal const string SVD_MODULETYPE = "ptrbModulType";

        #endregion

        #region Parameterise Definition

        /// <summary>
        /// Each of the eight page keys from here to PARA_OUTPUT has a screen name below made by
        /// putting DTM_ in front of it, e.g. SensorSetup gives DTM_SensorSetup; add both when
        /// adding a page.
        /// </summary>
        internal const string PARA_DISPLAY = "Display";
        internal const string PARA_GENERAL = "General";
        internal const string PARA_SENSSETUP = "SensorSetup";
        internal const string PARA_SENSMAT = "SensorMaterial";
        internal const string PARA_REMSEAL = "RemoteSeals";
        internal const string PARA_TRANSFUNC = "TransferFunction";
        internal const string PARA_PROCVAR = "ProcessVariable";
        internal const string PARA_OUTPUT = "Output";

        // Screen Definitions for the above Pages.
        internal const string PARA_DISPLAY_SCRNAME = "DTM_Display";
        internal const string PARA_GENERAL_SCRNAME = "DTM_General";
        internal const string PARA_SENSSETUP_SCRNAME = "DTM_SensorSetup";
        internal const string PARA_SENSMAT_SCRNAME = "DTM_SensorMaterial";
        internal const string PARA_REMSEAL_SCRNAME = "DTM_RemoteSeals";
        internal const string PARA_TRANSFUNC_SCRNAME = "DTM_TransferFunction";
        internal const string PARA_PROCVAR_SCRNAME = "DTM_ProcessVariable";
        internal const string PARA_OUTPUT_SCRNAME = "DTM_Output";

        // Overview Page Definition
        internal const string PARA_OVERVIEW_SCRNAME = "DTM_OVERVIEW";
        /// <summary>
        /// The overview pair breaks that pattern: the screen name DTM_OVERVIEW is upper case while
        /// the key is Overview, and ordinal comparison is case-sensitive.
        /// </summary>
        internal const string PARA_OVERVIEW = "Overview";

        #region Sensor Temperature Limit Unit

        internal const string PARA_SENS_TEMP_UNIT = "ptrbSensorTemperatureValueUnit";
        internal const string PARA_SENS_TEMP_MAX_UNIT = "MAX_ST_UNIT";
        internal const string PARA_SENS_TEMP_MIN_UNIT = "MIN_ST_UNIT";

        #endregion Sensor Temperature Limit Unit


        #endregion Parameterise Definition

        #region Diagnosis Definition

        // Diagnosis Pages
        internal const string DGN_PVSTAT = "DGNPVStatic";
        /// <summary>
        /// Diagnosis keys do not follow the DTM_ rule used above: DGNCompStatic sits beside
        /// DTM_CompenStat, so a screen name here cannot be built from its page key.
        /// </summary>
        internal const string DGN_COMPSTAT = "DGNCompStatic";
        /// <summary>
        /// DTM_Diag1 already carries the DTM_ prefix and begins with the menu name DTM_Diag, so a
        /// StartsWith test on MENU_DIAG would also match it.
        /// </summary>
        internal const string DGN_OVERVIEW = "DTM_Diag1";

        // DIAG Screen Definitions.
        internal const string DGN_PVSTAT_SCR = "DTM_PVStatic";
        internal const string DGN_COMPSTAT_SCR = "DTM_CompenStat";
        internal const string DGN_OVERVIEW_SCR = "DTM_DiagOverview";

        #endregion Diagnosis Definition

        #region Menu Definition

        internal const string MENU_PARAMETERIZE = "DTM_PARAMETERIZE";
        internal const string MENU_CALIBRATION = "DTM_CALIBRATION";
        internal const string MENU_RESET = "DTM_Reset";
        internal const string MENU_EXTRAS = "DTM_Extras";
        internal const string MENU_DIAG = "DTM_Diag";
        internal const string MENU_EASYSETUP = "DTM_EASYSETUP_MENU";

        #endregion Menu Definition

        #region Calibration Definition

        /// <summary>
        /// Calibration keys follow the DTM_ prefix rule again, e.g. StaticPressure gives
        /// DTM_StaticPressure.
        /// </summary>
        internal const string CAL_CUROUT = "CurrentOutput";
        internal const string CAL_PRESSENS = "PressureSensor";
        internal const string CAL_STPRES = "StaticPressure";

        internal const string CAL_CUROUT_SCRNAME = "DTM_CurrentOutput";
        internal const string CAL_PRESSENS_SCRNAME = "DTM_PressureSensor";
        internal const string CAL_STPRES_SCRNAME = "DTM_StaticPressure";

        #endregion Calibration Definition

        #region SVD Conversion Definitions

        /// <summary>
        /// SVD_PRIMARYUNIT and SVD_PTRBPRIMARYVALUEUNIT further down hold the same string; as
        /// separate constants, editing one leaves the other unchanged.
        /// </summary>
        internal const string SVD_PRIMARYUNIT = "ptrbPrimaryValueUnit";
        internal const string SVD_SENSORTRIMPOINTUNIT = "ptrbSensorTrimPointUnit";
        internal const string SVD_PTRBCALPOINTLO = "ptrbCalPointLo";
        internal const string SVD_PTRBCALPOINTHI = "ptrbCalPointHi"; 
        internal const string SVD_PTRBSTATICPRESSURETRIMPOINT = "ptrbStaticPressureTrimPoint";
        // --------------------- BEGIN V9 SIGNED HANDLING -------------------------------------------------------------------------
        internal const string SVD_DAY = "TOT_WORK_TIME_DAY";
        /// <summary>
        /// SVD_TOT's value is the prefix of SVD_DAY and SVD_SEC, so a prefix search on
        /// TOT_WORK_TIME returns all three keys.
        /// </summary>
        internal const string SVD_SEC = "TOT_WORK_TIME_MS";
        internal const string SVD_TOT = "TOT_WORK_TIME";

        /// <summary>
        /// These values start with PLUS_ where the constant name speaks of high limits and MINUS_
        /// where it speaks of low ones, but constant names and values do not share wording, so copy
        /// a value from here rather than rebuild it.
        /// </summary>
        internal const string SVD_PLUSHIGHSENSTIME = "PLUS_HIGH_SENSOR_TIME";
        internal const string SVD_MINLOWSENSTIME = "MINUS_LOW_SENSOR_TIME";
        internal const string SVD_PLUSOVERRNGTIME = "PLUS_OVERRANGE_TIME";
        internal const string SVD_MINOVERRNGTIME = "MINUS_OVERRANGE_TIME";
        internal const string SVD_TIMEOUTHIGHSTATPRESSLIMIT = "PLUS_PRESSSURE_STATIC_TIME";
        internal const string SVD_TIMEOUTLOWSENSTEMP = "MINUS_LOW_TEMPERATURE_TIME";
        internal const string SVD_TIMEOUTHIGHSENSTEMP = "PLUS_HIGH_TEMPERATURE_TIME";
        // --------------------- END V9 SIGNED HANDLING ---------------------------------------------------------------------------

        internal const string SVD_LINTYPE = "ptrbLinType";
        /// <summary>
        /// ptrbLinType and ptrbLinTypeForFlow are two distinct keys; a value held under one is not
        /// seen under the other.
        /// </summary>
        internal const string SVD_LOCALLINTYPE = "ptrbLinTypeForFlow";
        // Single Polynomial Coefficients
        internal const string SVD_A0DEV = "SING_POLCOEFF_A0_CommValue";
        /// <summary>
        /// Each coefficient has a DEV key ending _CommValue and a DTM key ending _Editor; A0 to A5
        /// gives six such pairs, twelve names in all.
        /// </summary>
        internal const string SVD_A0DTM = "SING_POLCOEFF_A0_Editor";
        internal const string SVD_A1DEV = "SING_POLCOEFF_A1_CommValue";
        internal const string SVD_A1DTM = "SING_POLCOEFF_A1_Editor";
        internal const string SVD_A2DEV = "SING_POLCOEFF_A2_CommValue";
        internal const string SVD_A2DTM = "SING_POLCOEFF_A2_Editor";
        internal const string SVD_A3DEV = "SING_POLCOEFF_A3_CommValue";
        internal const string SVD_A3DTM = "SING_POLCOEFF_A3_Editor";
        internal const string SVD_A4DEV = "SING_POLCOEFF_A4_CommValue";
        internal const string SVD_A4DTM = "SING_POLCOEFF_A4_Editor";
        internal const string SVD_A5DEV = "SING_POLCOEFF_A5_CommValue";
        internal const string SVD_A5DTM = "SING_POLCOEFF_A5_Editor";

        // Polynomial Coefficients
        internal const string SVD_B0DEV = "DOUBLE_POLCOEFF_B0_CommValue";
        /// <summary>
        /// The double polynomial uses two sets of three coefficients, B0 to B2 and C0 to C2, with
        /// the same _CommValue and _Editor pairing; its limit and limit display keys follow as two
        /// separate names.
        /// </summary>
        internal const string SVD_B0DTM = "DOUBLE_POLCOEFF_B0_Editor";
        internal const string SVD_B1DEV = "DOUBLE_POLCOEFF_B1_CommValue";
        internal const string SVD_B1DTM = "DOUBLE_POLCOEFF_B1_Editor";
        internal const string SVD_B2DEV = "DOUBLE_POLCOEFF_B2_CommValue";
        internal const string SVD_B2DTM = "DOUBLE_POLCOEFF_B2_Editor";
        internal const string SVD_C0DEV = "DOUBLE_POLCOEFF_C0_CommValue";
        internal const string SVD_C0DTM = "DOUBLE_POLCOEFF_C0_Editor";
        internal const string SVD_C1DEV = "DOUBLE_POLCOEFF_C1_CommValue";
        internal const string SVD_C1DTM = "DOUBLE_POLCOEFF_C1_Editor";
        internal const string SVD_C2DEV = "DOUBLE_POLCOEFF_C2_CommValue";
        internal const string SVD_C2DTM = "DOUBLE_POLCOEFF_C2_Editor";
        internal const string SVD_LIMITDOUBPOLY = "LIMIT_DOUBLE_POLY";
        internal const string SVD_LIMITDOUBPOLYDISP = "LIMIT_DOUBLE_POLY_Display";

        // Use to determine if a process var has a remote seal
        internal const string SVD_PTRBNUMBERREMOTESEAL = "ptrbNumberRemoteSeal";
        /// <summary>
        /// The bias value and the scale-in values come in plain and _TEMP or Temp forms, each a
        /// distinct key, e.g. ptrbScaleIn0 and ptrbScaleIn0Temp.
        /// </summary>
        internal const string SVD_PV_BIAS_UNIT = "PV_BIAS_UNIT";
        internal const string SVD_PV_BIAS_VALUE = "PV_BIAS_VALUE";
        internal const string SVD_PV_BIAS_VALUE_TEMP = "PV_BIAS_VALUE_TEMP";
        internal const string SVD_PTRBSCALEIN0_TEMP = "ptrbScaleIn0Temp";
        internal const string SVD_PTRBSCALEIN100_TEMP = "ptrbScaleIn100Temp";
        internal const string SVD_STATPRES_VALUE_UNIT = "ptrbStaticPressureValueUnit";
        internal const string SVD_STATPRES_TRMPT_UNIT = "ptrbStaticPressureTrimPointUnit";

        internal const string SVD_SOFTWRITEPROT = "SoftWriteProt";
        /// <summary>
        /// The IMG_ values are bare identifiers, not file paths like IMAGENAME, and LevelW1RSeal
        /// and LevelW2RSeal differ by one character.
        /// </summary>
        internal const string IMG_FLOWMEAS = "FlowMeas";
        internal const string IMG_DIFFPRESS = "DiffPress";
        internal const string IMG_LEVELWORSEAL = "LevelWoRSeal";
        internal const string IMG_LEVELW2RSEAL = "LevelW2RSeal";
        internal const string IMG_LEVELW1RSEAL = "LevelW1RSeal";
        internal const string IMG_LEVELOPENWORSEAL = "LevelOpenWoRSeal";
        internal const string IMG_LEVELMEASWCALC = "LevelMeasWCalc";
        internal const string IMG_STRDRMLEVELMEAS = "StrDrmLevelMeas";

        // Easy setup related Constants
        internal const string SVD_EASYSETUPCALCULATIONUPDATE = "EasySetupCalculationUpdate";
        internal const string SVD_DENSITYUNIT = "DensityUnit";
        internal const string SVD_PTRBSCALEINUNIT = "ptrbScaleInUnit";
        internal const string SVD_PTRBSCALEIN0 = "ptrbScaleIn0";
        internal const string SVD_PTRBSCALEIN100 = "ptrbScaleIn100";
        internal const string SVD_LCDDISPLAYMODE = "LCDDisplayMode";
        internal const string SVD_LCDTRANSFERFUNCTION = "LCDTransferFunction";
        /// <summary>
        /// This is the only key here containing ampersands; they are literal characters in a C#
        /// string, so the value is stored exactly as written.
        /// </summary>
        internal const string SVD_MEASURINGTASKLIMIT = "&&ObjectLimit&&measuringTask";
        /// <summary>
        /// Same value as SVD_PRIMARYUNIT above.
        /// </summary>
        internal const string SVD_PTRBPRIMARYVALUEUNIT = "ptrbPrimaryValueUnit";
        internal const string SVD_LCDHIGHRANGE = "LCDHighRange";
        internal const string SVD_LCDLOWRANGE = "LCDLowRange";
        internal const string SVD_QVLOWRANGE = "QvLowRange";
        internal const string SVD_QVHIGHRANGE = "QvHighRange";
        internal const string SVD_QVUNIT = "QvUnit";
        internal const string SVD_LCDENGINEERINGUNIT = "LCDEngineeringUnit";
        internal const string SVD_PTRBMINSPAN = "ptrbMinSpan";
        internal const string SVD_PTRBLOWERSENSORLIMIT = "ptrbLowerSensorLimit";
        internal const string SVD_PTRBUPPERSENSORLIMIT = "ptrbUpperSensorLimit";
        internal const string SVD_PTRBLOWFLOWCUTOFF = "ptrbLowFlowCutOff";
        internal const string SVD_STATICPRESSUREENABLE = "ForStatPressure_ENABLE";
        internal const string SVD_PTRBSENSORLIMITUNIT = "ptrbSensorLimitUnit";

        #endregion SVD Conversion Definitions

        #region Sequence List

        // Devices to Device Param Sequence
        internal const string SEQ_DOWNLOAD_MEAS2 = "DOWNLOAD_MEAS2";
        internal const string SEQ_DOWNLOAD_FLOWMEAS = "DOWNLOAD_FLOWMEAS";
        /// <summary>
        /// These two download constants repeat names listed below: Write_OP_PERC_LOW equals
        /// SEQ_PARAM_PRVAR_OP_LOW and Write_PV_ZERO_Value equals SEQ_PARAM_PRVAR_BIAS_ZERO.
        /// </summary>
        internal const string SEQ_DOWNLOAD_ParlAdjustMent = "Write_OP_PERC_LOW";
        internal const string SEQ_DOWNLOAD_MountPosition = "Write_PV_ZERO_Value";
        internal const string SEQ_SIM_DOWLOAD = "SetLevelCurr";

        //DTM User Interface to DTM Database Sequence 
        internal const string SEQ_PARAM_DISPLAY = "PARAM_DISPLAY";
        /// <summary>
        /// Upload names join a GAUG or DIFF variant with SW1 or SW2, but the gauge SW2 name carries
        /// an extra ONE, so these names cannot be assembled from their parts.
        /// </summary>
        internal const string SEQ_PARAM_UPLOAD_GAUG_SW1 = "PARAM_UPLOAD_GAUG_SW1";
        internal const string SEQ_PARAM_UPLOAD_DIFF_SW1 = "PARAM_UPLOAD_DIFF_SW1";
        internal const string SEQ_PARAM_UPLOAD_DIFF_SW2 = "PARAM_UPLOAD_DIFF_SW2";
        internal const string SEQ_PARAM_UPLOAD_GAUG_ONE_SW2 = "PARAM_UPLOAD_GAUG_ONE_SW2";

        internal const string SEQ_PARAM_PRVAR_BIAS_VAL = "Write_PV_Bias_Value";
        internal const string SEQ_PARAM_PRVAR_BIAS_RESET = "Read_PV_Bias_Reset";
        internal const string SEQ_PARAM_PRVAR_BIAS_ZERO = "Write_PV_ZERO_Value";
        internal const string SEQ_PARAM_PRVAR_READ_BIAS = "Read_PV_Bias";
        internal const string SEQ_PARAM_PRVAR_OP_HIGH = "Write_OP_PERC_HIGH";
        internal const string SEQ_PARAM_PRVAR_OP_LOW = "Write_OP_PERC_LOW";
        internal const string SEQ_PARAM_PRVAR_PV_UP = "SetPrimaryVariableUpperRange";
        internal const string SEQ_PARAM_PRVAR_PV_LOW = "SetPrimaryVariableLowerRange";
        /// <summary>
        /// The _1 and _2 suffixes of these constant names do not appear in their values,
        /// PARAM_PROCVAR and Write_PV_Units.
        /// </summary>
        internal const string SEQ_PARAM_PRVAR_PV_1 = "PARAM_PROCVAR";
        internal const string SEQ_PARAM_PRVAR_PV_2 = "Write_PV_Units";
        internal const string SEQ_PARAM_PRVAR_GET_PVRANGE = "READ_PRIMARY_VALUE_RANGE";

        internal const string SEQ_PARAM_OP_1 = "PARAM_OP_1";
        internal const string SEQ_PARAM_OP_2 = "PARAM_OP_2";

        internal const string SEQ_PARAM_GEN_SOFTWRITPROT = "PARAM_GENERAL_WRITEPROT";
        internal const string SEQ_PARAM_GEN_1 = "PARAM_GENERAL_1";
        internal const string SEQ_PARAM_GEN_2 = "PARAM_GENERAL_2";

        internal const string SEQ_PARAM_SENSSETUP = "PARAM_SENSSETUP";
        internal const string SEQ_PARAM_SENSSETUP_DIFF = "PARAM_SENSSETUP_DIFF";

        internal const string SEQ_PARAM_SENSMAT_DIFF = "PARAM_SENSMAT_DIFF";
        internal const string SEQ_PARAM_SENSMAT_GAUG = "PARAM_SENSMAT_GAUG";
        internal const string SEQ_PARAM_TFunc = "PARAM_TransFunct";

        /// <summary>
        /// Download names put the SW part before the variant, the reverse of the upload names, e.g.
        /// PARAM_DOWNLOAD_SW1_GAUG against PARAM_UPLOAD_GAUG_SW1.
        /// </summary>
        internal const string SEQ_PARAM_DOWNLOAD_SW1_GAUG = "PARAM_DOWNLOAD_SW1_GAUG";
        internal const string SEQ_PARAM_DOWNLOAD_SW1_DIFF = "PARAM_DOWNLOAD_SW1_DIFF";
        internal const string SEQ_PARAM_DOWNLOAD_SW2_GAUG = "PARAM_DOWNLOAD_SW2_GAUG";
        internal const string SEQ_PARAM_DOWNLOAD_SW2_DIFF = "PARAM_DOWNLOAD_SW2_DIFF";

        // Sequence Name for Calibration / Simulation
        internal const string SEQ_CAL_CO_CL_ZERO = "SetMeasPvCurrLevelZero";
        /// <summary>
        /// These two names are the measPvCurrLevelZero and measPvCurrLevelGain keys below with Set
        /// in front and the first letter capitalised.
        /// </summary>
        internal const string SEQ_CAL_CO_CL_GAIN = "SetMeasPvCurrLevelGain";

        /// <summary>
        /// The low and high names end in the same words as the keys held by SVD_PTRBCALPOINTLO and
        /// SVD_PTRBCALPOINTHI, with Set in front.
        /// </summary>
        internal const string SEQ_CAL_PRESS_LAST_CAL = "GetPtrbCalPoints";
        internal const string SEQ_CAL_PRESS_SET_CAL_LO = "SetPtrbCalPointLo";
        internal const string SEQ_CAL_PRESS_SET_CAL_HI = "SetPtrbCalPointHi";

        internal const string SEQ_CAL_STATPRESS_TRIM = "Write_Static_Pressure_Trimming";

        // Sequences for Extras >> Reset
        internal const string SEQ_EXT_RST = "Read_Device_Reset";
        internal const string SEQ_EXT_SENS_RST = "Read_Reset_Factory_Transducer_Trim";
        internal const string SEQ_EXT_OP_RST = "Read_Reset_Factory_Out_Trim";

        // Custom SVD for LevelCurr variable
        internal const string SVD_SIM_CURR = "levelCurr";
        internal const string SVD_SIM_CURRTEMP = "levelCurrTemp";
        /// <summary>
        /// levelCurr.Min is SVD_SIM_CURR's value followed by .Min, written out rather than
        /// concatenated, so renaming levelCurr means changing this string by hand.
        /// </summary>
        internal const string SVD_SIM_CURR_MIN = "levelCurr.Min";
        internal const string SVD_SIM_CURR_GAIN_ZERO = "measPvCurrLevelZero";
        internal const string SVD_SIM_CURR_GAIN_MEAS = "measPvCurrLevelGain";
        /// <summary>
        /// measPvCurrLevelGainDTM is a separate key from measPvCurrLevelGain, not a form of it.
        /// </summary>
        internal const string SVD_SIM_CURR_GAIN_MEAS_DTM = "measPvCurrLevelGainDTM";
        #endregion Sequence List
    }


    /// <summary>
    /// Structure for Diagnosis Nodes
    /// </summary>
    enum DiagNodeType
    {
        /// <summary>
        /// None is 0, so a new or default DiagNodeType field reads as None.
        /// </summary>
        None,
        MessageNode,
        ObjectNode
    }

    /// <summary>
    /// Here Modified is 1 and NotModified 2, while ImageListIconIndex has NotModified 0 and
    /// Modified 1, so casting one enum's integer to the other does not keep the name.
    /// </summary>
    enum DiagNodeState
    {

        None,
        Modified,
        NotModified
    }


    enum ImageListIconIndex
    {
        NotModified, Modified, OK, OutOfSpecs, Test, Maintenance, Fail,
        /// <summary>
        /// Values run from NotModified 0 to Fail 6; the upper-case aliases reuse 3, 5 and 6, so
        /// ToString or Enum.GetName on those values may return either name, and a switch cannot
        /// list an alias and its original as separate cases.
        /// </summary>
        OUT_OF_SPEC = OutOfSpecs, MAINTENANCE = Maintenance, MALFUNCTION = Fail
    }

    /// <summary>
    /// Every member is a string, iconIndex and severity included, so any numeric use needs parsing,
    /// and a default instance has all five members null.
    /// </summary>
    struct MessageConditionStruct
    {
        #region Message Condition Members

        internal string value;
        internal string diagCause;
        internal string diagAction;
        internal string iconIndex;
        internal string severity;

        #endregion Message Condition Members
    }

    /// <summary>
    /// None is 0 and so the default; Overview, OverviewSimulation and Configure follow as 1, 2 and
    /// 3.
    /// </summary>
    public enum DiagnosisControlType { None, Overview, OverviewSimulation, Configure };

    public enum FillingFluid
    {
        /// <summary>
        /// Members take implicit values 0 to 11 with None first, so inserting one anywhere but the
        /// end shifts every later value and changes the meaning of any integer already stored or
        /// cast from this enum.
        /// </summary>
        None,
        DRAVEVIO_Fill,
        Inert_Galden,
        Inert_Halocarbon,
        Galden_G,
        Silicon_Oil_DC_200,
        Silicon_Oil_Hi_Temp,
        Silicon_Oil_Lo_Temp,
        Silicon_Oil_Si,
        Neobee_M20,
        Marcol_82,
        Glycerin_Water
    }

}
