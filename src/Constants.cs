namespace HART264
{
    /// <summary>
    /// Definition Of all Constants used in this DTM.
    /// </summary>
    public static class Constants
    {
        #region Definition of Private SVD Variables

        /// <summary>
        /// Connect Menu status
        /// </summary>
        public const string PRIVATE_MENUSTATE_CONNECT = "&&Menu_State&&Connect";

        /// <summary>
        /// Resource namespace.
        /// </summary>
        public const string RESOURCENAMESPACE = "DRAVEVIO DTM 264-HART Resources";

        /// <summary>
        /// Userlevel SVD item name.
        /// </summary>
        public const string USERLEVEL = "&&private&&UserLevel";

        /// <summary>
        /// SVD item of UPLOAD.
        /// </summary>
        public const string SEQUENCE_STATE_UPLOAD = "&&Sequence_State&&UPLOAD";

        /// <summary>
        /// SVD item of UPLOAD_DIFF_SW1.
        /// </summary>
        internal const string SEQUENCE_STATE_UPLOAD_DIFF_SW1 = "&&Sequence_State&&UPLOAD_DIFF_SW1";

        /// <summary>
        /// SVD item of UPLOAD_DIFF_SW2.
        /// </summary>
        internal const string SEQUENCE_STATE_UPLOAD_DIFF_SW2 = "&&Sequence_State&&UPLOAD_DIFF_SW2";

        /// <summary>
        /// SVD item of UPLOAD_GAUG_ONE_SW2.
        /// </summary>
        internal const string SEQUENCE_STATE_UPLOAD_GAUG_ONE_SW2 = "&&Sequence_State&&UPLOAD_GAUG_ONE_SW2";

        /// <summary>
        /// SVD item of Easy EasySetUp_Upload.
        /// </summary>
        internal const string SEQUENCE_STATE_EASYSETUP_UPLOAD = "&&Sequence_State&&EasySetUp_Upload";

        /// <summary>
        /// SVD item of SetLevelCurr.
        /// </summary>
        internal const string SEQUENCE_STATE_LEVELCURR = "&&Sequence_State&&SetLevelCurr";

        #endregion
        #region Definition of SVD Constants

        /// <summary>
        /// Connect Menu
        /// </summary>
        public const string MENU_CONNECT = "Connect";

        /// <summary>
        /// DisConnect Menu
        /// </summary>
        public const string MENU_DISCONNECT = "Disconnect";

        /// <summary>
        /// MainOperation Menu
        /// </summary>
        public const string MENU_MAIN_OPERATION = "MainOperation";

        /// <summary>
        /// Parameterize Menu
        /// </summary>
        public const string MENU_PARAMETERIZE = "Parameterize";

        /// <summary>
        /// Easy Setup Menu
        /// </summary>
        public const string MENU_EASY_SETUP = "EasySetUp";

        /// <summary>
        /// Operate Menu
        /// </summary>
        public const string MENU_OPERATE = "Operate";

        /// <summary>
        /// Simulation Menu
        /// </summary>
        public const string MENU_SIMULATION = "Simulation";

        /// <summary>
        /// Calibration Menu
        /// </summary>
        public const string MENU_CALIBRATION = "Calibration";

        /// <summary>
        /// Configuration Menu
        /// </summary>
        public const string MENU_CONFIGURATION = "Configuration";

        /// <summary>
        /// Diagnosis Menu
        /// </summary>
        public const string MENU_DIAGNOSIS = "Diagnosis";

        /// <summary>
        /// Resets Menu
        /// </summary>
        public const string MENU_EXTRAS = "Resets";

        /// <summary>
        /// Identification Menu
        /// </summary>
        public const string MENU_IDENTIFICATION = "Identification";

        /// <summary>
        /// About Menu
        /// </summary>
        public const string MENU_ABOUT = "About";

        /// <summary>
        /// Print Menu
        /// </summary>
        public const string MENU_PRINT = "Print";

        /// <summary>
        /// MenuSetSlaveAddr Menu 
        /// </summary>
        public const string MENU_MENUSETSLAVEADDR = "MenuSetSlaveAddr";

        /// <summary>
        /// Load from device Menu
        /// </summary>
        public const string MENU_LOADFROMDEVICE = "LoadFromDevice";

        /// <summary>
        /// Save to device Menu
        /// </summary>
        public const string MENU_SAVETODEVICE = "SaveToDevice";

        /// <summary>
        /// Load from database Menu
        /// </summary>
        public const string MENU_LOADFROMDATABASE = "LoadFromDataBase";

        /// <summary>
        /// Save to database Menu
        /// </summary>
        public const string MENU_SAVETODATABASE = "SaveToDataBase";

        public static string MENU_OPERATE_SVD = string.Empty;
        public static string MENU_PARAM_SVD = string.Empty;
        public static string MENU_SIMULATION_SVD = string.Empty;
        public static string MENU_DIAGNOSIS_SVD = string.Empty;
        public static string MENU_CALIBR_SVD = string.Empty;
        public static string MENU_EXTRAS_SVD = string.Empty;
        /// <summary>
        /// device manufacturer type 
        /// </summary>
        internal const string SVD_MFRTYPE = "mfrDevID";

        /// <summary>
        /// device HART Manufacturer ID
        /// </summary>
        internal const string SVD_MFRIDHART = "_mfrIdHART";

        /// <summary>
        /// device HART Device type
        /// </summary>
        internal const string SVD_MFRDEVTYPEHART = "_mfrDeviceTypeHART";

        /// <summary>
        /// device HART Software Revision
        /// </summary>
        internal const string SVD_SW_REV = "pbSoftwareRevisionHART";

        /// <summary>
        /// Module Type SVD Item
        /// </summary>
        internal const string SVD_MODULETYPE = "ptrbModulType";

        /// <summary>
        /// SVD Item for Tag.
        /// </summary>
        internal const string SVD_TAG = "tag";

        /// <summary>
        /// SVD Item for PbDescriptor.
        /// </summary>
        internal const string SVD_PBDESCRIPTOR = "pbDescriptor";

        /// <summary>
        /// SVD item for Write Protection.
        /// </summary>
        internal const string SVD_SOFTWRITEPROT = "SoftWriteProt";

        /// <summary>
        /// SVD Item for SensorTemperature ValueUnit.
        /// </summary>
        internal const string SVD_PTRBSENSORTEMPERATUREVALUEUNIT = "ptrbSensorTemperatureValueUnit";

        /// <summary>
        /// SVD item for ptrbSensorTemperature Value Unit Min.
        /// </summary>
        internal const string SVD_PTRBSENSORTEMPERATUREVALUEUNITMIN = "ptrbSensorTemperatureValue.min";

        /// <summary>
        /// SVD item for ptrbSensorTemperature Value Unit Max.
        /// </summary>
        internal const string SVD_PTRBSENSORTEMPERATUREVALUEUNITMAX = "ptrbSensorTemperatureValue.max";

        /// <summary>
        /// Final Assembly Number for HART Temperature
        /// </summary>
        internal const string SVD_FINALASSYNUMBERHARTTEMP = "_finalAssyNumberHARTTemp";

        /// <summary>
        /// Final Assembly Number for HART
        /// </summary>
        internal const string SVD_FINALASSYNUMBERHART = "_finalAssyNumberHART";

        /// <summary>
        /// SVD item for PtrbScaleInUnit
        /// </summary>
        internal const string SVD_PTRBSCALEINUNIT = "ptrbScaleInUnit";

        /// <summary>
        /// SVD item for PtrbScaleIn0
        /// </summary>
        internal const string SVD_PTRBSCALEIN0 = "ptrbScaleIn0";

        /// <summary>
        /// SVD item for PtrbScaleIn100
        /// </summary>
        internal const string SVD_PTRBSCALEIN100 = "ptrbScaleIn100";

        /// <summary>
        /// SVD item for ptrb PrimaryValue Unit
        /// </summary>
        internal const string SVD_PTRBPRIMARYVALUEUNIT = "ptrbPrimaryValueUnit";

        /// <summary>
        /// SVD item for ptrb Lower Sensor Limit
        /// </summary>
        internal const string SVD_PTRBLOWERSENSORLIMIT = "ptrbLowerSensorLimit";

        /// <summary>
        /// SVD item for ptrb Upper Sensor Limit
        /// </summary>
        internal const string SVD_PTRBUPPERSENSORLIMIT = "ptrbUpperSensorLimit";

        /// <summary>
        /// SVD item for Pressure low Trend
        /// </summary>
        internal const string SVD_PRESSLOWTREND = "ptrbScaleIn0Trend";

        /// <summary>
        /// SVD item for Pressure high Trend
        /// </summary>
        internal const string SVD_PRESSHIGHTREND = "ptrbScaleIn100Trend";

        /// <summary>
        /// SVD item for qvHigh Trend
        /// </summary>
        internal const string SVD_QVHIGHTREND = "QvHighRangeTrend";

        /// <summary>
        /// SVD item for qvLow Trend
        /// </summary>
        internal const string SVD_QVLOWTREND = "QvLowRangeTrend";

        /// <summary>
        /// SVD item for qvLowRange.
        /// </summary>
        internal const string SVD_QVLOWRANGE = "QvLowRange";

        /// <summary>
        /// SVD item for qvHighRange.
        /// </summary>
        internal const string SVD_QVHIGHRANGE = "QvHighRange";

        /// <summary>
        /// SVD item for Max_WP Trend
        /// </summary>
        internal const string SVD_MAX_WP_VALUE_TREND = "MAX_WP_VALUE_TREND";

        /// <summary>
        /// SVD item for Max_WP
        /// </summary>
        internal const string SVD_MAX_WP_VALUE = "MAX_WP_VALUE";

        /// <summary>
        /// Group number of for single data access.
        /// </summary>
        internal const int SVDGROUP_SINGLEDATAACCESS = 36;

        #endregion
        #region Diagnosis SVDs

        /// <summary>
        /// SVD item HA0142 Config_1
        /// </summary>
        public const string SVD_DGN_CONFIG_1 = "Config_1";

        /// <summary>
        /// SVD item HA0143 Electronics_1
        /// </summary>
        internal const string SVD_DGN_ELECTRONICS_1 = "Electronics_1";

        /// <summary>
        /// SVD item HA0068 Electronics_2
        /// </summary>
        internal const string SVD_DGN_ELECTRONICS_2 = "Electronics_2";

        /// <summary>
        /// SVD item HA0150 Electronics_3
        /// </summary>
        internal const string SVD_DGN_ELECTRONICS_3 = "Electronics_3";

        /// <summary>
        /// SVD item HA0151 Electronics_4
        /// </summary>
        internal const string SVD_DGN_ELECTRONICS_4 = "Electronics_4";

        /// <summary>
        /// SVD item HA0152 Electronics_5
        /// </summary>
        internal const string SVD_DGN_ELECTRONICS_5 = "Electronics_5";

        /// <summary>
        /// SVD item HA0154 Sens_act_1
        /// </summary>
        internal const string SVD_DGN_SENS_ACT_1 = "Sens_act_1";

        /// <summary>
        /// SVD item HA0155 Sens_act_2
        /// </summary>
        internal const string SVD_DGN_SENS_ACT_2 = "Sens_act_2";

        /// <summary>
        /// SVD item HA0156 Sens_act_3
        /// </summary>
        internal const string SVD_DGN_SENS_ACT_3 = "Sens_act_3";

        /// <summary>
        /// SVD item HA0157 Sens_act_4
        /// </summary>
        internal const string SVD_DGN_SENS_ACT_4 = "Sens_act_4";

        /// <summary>
        /// SVD item HA0158 Sens_act_5
        /// </summary>
        internal const string SVD_DGN_SENS_ACT_5 = "Sens_act_5";

        /// <summary>
        /// SVD item HA0159 Op_Cond_1
        /// </summary>
        internal const string SVD_DGN_OP_COND_1 = "Op_Cond_1";

        /// <summary>
        /// SVD item HA0160 Op_Cond_2
        /// </summary>
        internal const string SVD_DGN_OP_COND_2 = "Op_Cond_2";

        /// <summary>
        /// SVD item HA0161 Op_Cond_3
        /// </summary>
        internal const string SVD_DGN_OP_COND_3 = "Op_Cond_3";

        /// <summary>
        /// SVD item HA0162 Op_Cond_4
        /// </summary>
        internal const string SVD_DGN_OP_COND_4 = "Op_Cond_4";

        /// <summary>
        /// SVD item HA0163 Op_Cond_5
        /// </summary>
        internal const string SVD_DGN_OP_COND_5 = "Op_Cond_5";

        /// <summary>
        /// SVD item HA0164 Op_Cond_6
        /// </summary>
        internal const string SVD_DGN_OP_COND_6 = "Op_Cond_6";

        /// <summary>
        /// SVD item HA0165 Op_Cond_7
        /// </summary>
        internal const string SVD_DGN_OP_COND_7 = "Op_Cond_7";

        /// <summary>
        /// SVD item HA0166 Op_Cond_8
        /// </summary>
        internal const string SVD_DGN_OP_COND_8 = "Op_Cond_8";

        /// <summary>
        /// SVD item HA0167 Op_Cond_9
        /// </summary>
        internal const string SVD_DGN_OP_COND_9 = "Op_Cond_9";

        /// <summary>
        /// Diagnosis Enable Record Response
        /// </summary>
        internal const string SVD_DIAG_REC_RESP = "&&Record_Response&&Read_ADDITIONAL_TRANSMITTER_STATUS_48";

        /// <summary>
        /// SVD item for Diagnosis.
        /// </summary>
        internal const string SVD_DIAG = "diagnosis";

        #endregion
        #region Sequences 

        /// <summary>
        /// SetLevelCurr for Sequence
        /// </summary>
        internal const string SEQ_LEVELCURR = "SetLevelCurr";

        /// <summary>
        /// DOWNLOAD sequences
        /// </summary>
        internal const string SEQ_DOWNLOAD = "DOWNLOAD";

        /// <summary>
        /// DOWNLOAD sequences
        /// </summary>
        internal const string SEQ_EASYSETUP_DOWNLOAD = "EasySetUp_Download";

        /// <summary>
        /// SW1 EasySetUp Gauge download
        /// </summary>
        internal const string SEQ_PARAM_SW1_GAUG_DOWNLOAD = "EasySetUp_Download";

        /// <summary>
        /// SW1 EasySetUp Diff Gauge download
        /// </summary>
        internal const string SEQ_PARAM_SW1_DIFF_DOWNLOAD = "EasySetUp_Download";

        /// <summary>
        /// SW2 Parameterization Gauge download
        /// </summary>
        internal const string SEQ_PARAM_SW2_GAUG_WR0_DOWNLOAD = "PARAM_DOWNLOAD_SW2_GAUG_WR0";

        /// <summary>
        /// SW2 Parameterization Gauge download
        /// </summary>
        internal const string SEQ_PARAM_SW2_GAUG_WR1_DOWNLOAD = "PARAM_DOWNLOAD_SW2_GAUG_WR1";

        /// <summary>
        /// SW2 Parameterization Diff Gauge download
        /// </summary>
        internal const string SEQ_PARAM_SW2_DIFF_WR0_DOWNLOAD = "PARAM_DOWNLOAD_SW2_DIFF_WR0";

        /// <summary>
        /// SW2 Parameterization Diff Gauge download
        /// </summary>
        internal const string SEQ_PARAM_SW2_DIFF_WR1_DOWNLOAD = "PARAM_DOWNLOAD_SW2_DIFF_WR1";

        /// <summary>
        /// UPLOAD sequence..
        /// </summary>
        internal const string SEQ_UPLOAD = "UPLOAD";

        /// <summary>
        /// UPLOAD sequence..
        /// </summary>
        internal const string SEQ_EASYSETUP_UPLOAD = "EasySetup_Upload";

        /// <summary>
        /// Identify_Upload sequence..
        /// </summary>
        internal const string SEQ_IDENTIFY_UPLOAD = "Identify_Upload";

        /// <summary>
        /// PARAM_UPLOAD_GAUG_SW1 sequence..
        /// </summary>
        internal const string SEQ_PARAM_UPLOAD_GAUG_SW1 = "PARAM_UPLOAD_GAUG_SW1";

        /// <summary>
        /// PARAM_UPLOAD_DIFF_SW1 sequence..
        /// </summary>
        internal const string SEQ_PARAM_UPLOAD_DIFF_SW1 = "PARAM_UPLOAD_DIFF_SW1";

        /// <summary>
        /// PARAM_UPLOAD_DIFF_SW2 sequence..
        /// </summary>
        internal const string SEQ_PARAM_UPLOAD_DIFF_SW2 = "PARAM_UPLOAD_DIFF_SW2";

        /// <summary>
        /// PARAM_UPLOAD_GAUG_ONE_SW2 sequence..
        /// </summary>
        internal const string SEQ_PARAM_UPLOAD_GAUG_ONE_SW2 = "PARAM_UPLOAD_GAUG_ONE_SW2";

        /// <summary>
        /// UPLOAD_DIFF_SW2 sequence..
        /// </summary>
        internal const string SEQ_UPLOAD_DIFF_SW2 = "UPLOAD_DIFF_SW2";

        /// <summary>
        /// UPLOAD_GAUG_ONE_SW2 sequence..
        /// </summary>
        internal const string SEQ_UPLOAD_GAUG_ONE_SW2 = "UPLOAD_GAUG_ONE_SW2";

        /// <summary>
        /// UPLOAD_DIFF_SW1 sequence..
        /// </summary>
        internal const string SEQ_UPLOAD_DIFF_SW1 = "UPLOAD_DIFF_SW1";

        /// <summary>
        /// Write_PV_ZERO_Value sequence..
        /// </summary>
        internal const string SEQ_WRITE_PV_ZERO_VALUE = "Write_PV_ZERO_Value";

        /// <summary>
        /// Write_OP_PERC_LOW sequence..
        /// </summary>
        internal const string SEQ_WRITE_OP_PERC_LOW = "Write_OP_PERC_LOW";

        /// <summary>
        /// DOWNLOAD_FLOWMEAS sequence..
        /// </summary>
        internal const string SEQ_DOWNLOAD_FLOWMEAS = "DOWNLOAD_FLOWMEAS";
        /// <summary>
        /// DOWNLOAD_MEAS2 sequence..
        /// </summary>
        internal const string SEQ_DOWNLOAD_MEAS2 = "DOWNLOAD_MEAS2";

        /// <summary>
        /// Identify_Download sequence..
        /// </summary>
        internal const string SEQ_IDENTIFY_DOWNLOAD = "Identify_Download";

        /// <summary>
        /// Read_PV_Bias_Reset sequence..
        /// </summary>
        internal const string SEQ_READ_PV_BIAS_RESET = "Read_PV_Bias_Reset";

        /// <summary>
        /// Read_PV_Bias sequence..
        /// </summary>
        internal const string SEQ_READ_PV_BIAS = "Read_PV_Bias";

        internal const string SEQ_READ_PRIMARY_VALUE_RANGE = "READ_PRIMARY_VALUE_RANGE";
        
        #endregion
        #region Unit Constatnts

        // Centimeter to Meter. 
        internal const double CENTIMETERTOMETER = 0.01;

        // CentimeterTOMillimeter. 
        internal const double CENTIMETERTOMILLIMETER = 10;

        // CentimeterTOFeet. 
        internal const double CENTIMETERTOFEET = 0.032808399;

        // CentimeterTOInch.  
        internal const double CENTIMETERTOINCH = 0.393700787;

        // Meter To centimeter
        internal const double METERTOCENTIMETER = 100;

        // Meter TO Millimiter. 
        internal const double METERTOMILLIMETER = 1000;

        // Meter To Feet. 
        internal const double METERTOFEET = 3.2808399;

        // Meter To Inch. 
        internal const double METERTOINCH = 39.3700787;

        // Millimeter To Meter. 
        internal const double MILLIMETERTOMETER = 0.001;

        // Millimeter To Centimeter. 
        internal const double MILLIMETERTOCENTIMETER = 0.1;

        // Millimeter To Feet. 
        internal const double MILLIMETERTOFEET = 0.0032808399;

        // Millimeter To Inch. 
        internal const double MILLIMETERTOINCH = 0.0393700787;

        // Inch To Meter. 
        internal const double INCHTOMETER = 0.0254;

        // Inch To Millimeter. 
        internal const double INCHTOMILLIMETER = 25.4;

        // Inch To Feet. 
        internal const double INCHTOFEET = 0.0833333333;

        // Inch To Centimeter. 
        internal const double INCHTOCENTIMETER = 2.54;

        // Feet To Meter. 
        internal const double FEETTOMETER = 0.3048;

        // Feet to Milimeter. 
        internal const double FEETTOMILLIMETER = 304.8;

        // Feet To Centimeter. 
        internal const double FEETTOCENTIMETER = 30.48;

        // Feet To Inch. 
        internal const double FEETTOINCH = 12;

        #endregion
    }
}
