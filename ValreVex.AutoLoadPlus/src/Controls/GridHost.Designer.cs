using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace ValreVex.AutoLoadPlus.Controls
{
    public partial class GridHost
    {
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ChannelNumber = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ChannelNumber");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn UnitsLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UnitsLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterType = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterType");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn VoltageRange = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("VoltageRange");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn SampleType = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SampleType");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn SampleTime = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SampleTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn DecimalPlaces = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DecimalPlaces");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterSource = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterSource");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn GraphMin = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GraphMin");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn GraphMax = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GraphMax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn GraphInterval = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GraphInterval");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterAlarmDelay = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterAlarmDelay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterAlarmEnable = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterAlarmEnable");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn LowCriticalLimit = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LowCriticalLimit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn LowWarningLimit = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LowWarningLimit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn HighWarningLimit = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HighWarningLimit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn HighCriticalLimit = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HighCriticalLimit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn WarningPriority = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WarningPriority");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn CriticalPriority = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CriticalPriority");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn CriticalEmailList = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CriticalEmailList");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn WarningEmailList = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WarningEmailList");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn CriticalDialoutList = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CriticalDialoutList");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn WarningDialoutList = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WarningDialoutList");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MinValue = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MinValue");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MaxValue = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MaxValue");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn LowCriticalLimitColor = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LowCriticalLimitColor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn LowWarningLimitColor = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LowWarningLimitColor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn NormalColor = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NormalColor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn HighWarningLimitColor = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HighWarningLimitColor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn HighCriticalLimitColor = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HighCriticalLimitColor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterSpeechLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterSpeechLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterUnitsSpeechLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterUnitsSpeechLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOnLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOnLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOffLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOffLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusSource = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusSource");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusAlarmBehavior = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusAlarmBehavior");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn InvertStatus = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InvertStatus");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusAlarmDelay = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusAlarmDelay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOffTime = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOffTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusAlarmSeverity = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusAlarmSeverity");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusAlarmPriority = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusAlarmPriority");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusEmailList = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusEmailList");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusDialoutList = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusDialoutList");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOnColor = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOnColor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOffColor = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOffColor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOnSpeechLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOnSpeechLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOffSpeechLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOffSpeechLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn CommandType = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CommandType");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn CommandDuration = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CommandDuration");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn RaiseLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("RaiseLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn LowerLabel = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LowerLabel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn RaiseBacklight = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("RaiseBacklight");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn LowerBacklight = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LowerBacklight");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn CommandSource = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CommandSource");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Hidden = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Hidden");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn GraphMinType = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GraphMinType");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn GraphMaxType = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GraphMaxType");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Calibrate = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Calibrate");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterHighCriticalAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterHighCriticalAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterHighWarningAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterHighWarningAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterNormalAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterNormalAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterLowWarningAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterLowWarningAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterLowCriticalAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterLowCriticalAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterHighCriticalAlarmAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterHighCriticalAlarmAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterHighWarningAlarmAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterHighWarningAlarmAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterLowWarningAlarmAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterLowWarningAlarmAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterLowCriticalAlarmAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterLowCriticalAlarmAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOnAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOnAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOffAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOffAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusAlarmAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusAlarmAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterRearmDelay = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterRearmDelay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusRearmDelay = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusRearmDelay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusSampleType = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusSampleType");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusSampleTime = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusSampleTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterOnlineAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterOnlineAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterOfflineAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterOfflineAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOnlineAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOnlineAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusOfflineAction = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusOfflineAction");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn MeterEmailWhenInactive = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MeterEmailWhenInactive");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn StatusEmailWhenInactive = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusEmailWhenInactive");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ChannelNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterLabel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitsLabel", -1, ((long)(2071484798)));
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterType", -1, ((long)(2071055140)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VoltageRange", -1, ((long)(2071157508)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SampleType", -1, ((long)(2071228301)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SampleTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DecimalPlaces", -1, ((long)(2071277426)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterSource");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GraphMin");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GraphMax");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GraphInterval", -1, ((long)(2072725568)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterAlarmDelay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterAlarmEnable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LowCriticalLimit", -1, ((long)(580356605)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LowWarningLimit", -1, ((long)(580356605)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HighWarningLimit", -1, ((long)(580379553)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HighCriticalLimit", -1, ((long)(580379553)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WarningPriority");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CriticalPriority");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CriticalEmailList", -1, ((long)(2139549267)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WarningEmailList", -1, ((long)(2139549267)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CriticalDialoutList", -1, ((long)(2139556318)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WarningDialoutList", -1, ((long)(2139556318)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaxValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LowCriticalLimitColor", -1, ((long)(2144825314)));
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LowWarningLimitColor", -1, ((long)(2144825314)));
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NormalColor", -1, ((long)(2144825314)));
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HighWarningLimitColor", -1, ((long)(2144825314)));
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HighCriticalLimitColor", -1, ((long)(2144825314)));
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterSpeechLabel");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterUnitsSpeechLabel");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOnLabel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOffLabel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusSource");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusAlarmBehavior", -1, ((long)(-2073148063)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InvertStatus");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusAlarmDelay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOffTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusAlarmSeverity", -1, ((long)(-2073100311)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusAlarmPriority");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusEmailList", -1, ((long)(2139549267)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusDialoutList", -1, ((long)(2139556318)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOnColor", -1, ((long)(2144825314)));
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOffColor", -1, ((long)(2144825314)));
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOnSpeechLabel");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOffSpeechLabel");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommandType", -1, ((long)(-2070145215)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommandDuration");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RaiseLabel");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LowerLabel");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RaiseBacklight", -1, ((long)(-2070204683)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LowerBacklight", -1, ((long)(-2070204683)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommandSource");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Hidden");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GraphMinType", -1, ((long)(882752609)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GraphMaxType", -1, ((long)(882752609)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Calibrate");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterHighCriticalAction");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterHighWarningAction");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterNormalAction");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterLowWarningAction");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterLowCriticalAction");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterHighCriticalAlarmAction");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterHighWarningAlarmAction");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterLowWarningAlarmAction");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterLowCriticalAlarmAction");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOnAction");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOffAction");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusAlarmAction");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterRearmDelay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusRearmDelay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusSampleType", -1, ((long)(774145579)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusSampleTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterOnlineAction");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterOfflineAction");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOnlineAction");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusOfflineAction");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeterEmailWhenInactive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusEmailWhenInactive");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList8 = new Infragistics.Win.ValueList(2071055140);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList9 = new Infragistics.Win.ValueList(2071157508);
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList10 = new Infragistics.Win.ValueList(2071228301);
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList11 = new Infragistics.Win.ValueList(2071277426);
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList12 = new Infragistics.Win.ValueList(2071484798);
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList13 = new Infragistics.Win.ValueList(2072725568);
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList14 = new Infragistics.Win.ValueList(580356605);
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList15 = new Infragistics.Win.ValueList(580379553);
            Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList16 = new Infragistics.Win.ValueList(2139549267);
            Infragistics.Win.ValueList valueList17 = new Infragistics.Win.ValueList(2139556318);
            Infragistics.Win.ValueList valueList18 = new Infragistics.Win.ValueList(2144825314);
            Infragistics.Win.ValueList valueList19 = new Infragistics.Win.ValueList(-2073148063);
            Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem41 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem42 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList20 = new Infragistics.Win.ValueList(-2073100311);
            Infragistics.Win.ValueListItem valueListItem43 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem44 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList21 = new Infragistics.Win.ValueList(-2070204683);
            Infragistics.Win.ValueListItem valueListItem45 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem46 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem47 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem48 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList22 = new Infragistics.Win.ValueList(-2070145215);
            Infragistics.Win.ValueListItem valueListItem49 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem50 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList23 = new Infragistics.Win.ValueList(882752609);
            Infragistics.Win.ValueListItem valueListItem51 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem52 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem53 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList24 = new Infragistics.Win.ValueList(774145579);
            Infragistics.Win.ValueListItem valueListItem54 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem55 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.udsChannels = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.grdChannels = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.utsGrids = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.udsChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utsGrids)).BeginInit();
            this.utsGrids.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // udsChannels
            ChannelNumber.DataType = typeof(int);
            MeterType.DataType = typeof(int);
            VoltageRange.DataType = typeof(int);
            SampleType.DataType = typeof(int);
            SampleType.DefaultValue = 0;
            SampleTime.DataType = typeof(double);
            DecimalPlaces.DataType = typeof(int);
            MeterSource.DataType = typeof(object);
            GraphMin.DataType = typeof(float);
            GraphMax.DataType = typeof(float);
            GraphInterval.DataType = typeof(int);
            MeterAlarmDelay.DataType = typeof(System.DateTime);
            MeterAlarmEnable.DataType = typeof(bool);
            WarningPriority.DataType = typeof(byte);
            CriticalPriority.DataType = typeof(byte);
            CriticalEmailList.DataType = typeof(byte);
            WarningEmailList.DataType = typeof(byte);
            CriticalDialoutList.DataType = typeof(byte);
            WarningDialoutList.DataType = typeof(byte);
            MinValue.DataType = typeof(float);
            MaxValue.DataType = typeof(float);
            LowCriticalLimitColor.DataType = typeof(byte);
            LowWarningLimitColor.DataType = typeof(byte);
            NormalColor.DataType = typeof(byte);
            HighWarningLimitColor.DataType = typeof(byte);
            HighCriticalLimitColor.DataType = typeof(byte);
            MeterSpeechLabel.DataType = typeof(object);
            MeterUnitsSpeechLabel.DataType = typeof(object);
            StatusSource.DataType = typeof(object);
            StatusAlarmBehavior.DataType = typeof(int);
            InvertStatus.DataType = typeof(bool);
            StatusAlarmDelay.DataType = typeof(System.DateTime);
            StatusOffTime.DataType = typeof(System.DateTime);
            StatusAlarmSeverity.DataType = typeof(int);
            StatusAlarmPriority.DataType = typeof(byte);
            StatusEmailList.DataType = typeof(byte);
            StatusDialoutList.DataType = typeof(byte);
            StatusOnColor.DataType = typeof(byte);
            StatusOffColor.DataType = typeof(byte);
            StatusOnSpeechLabel.DataType = typeof(object);
            StatusOffSpeechLabel.DataType = typeof(object);
            CommandType.DataType = typeof(int);
            CommandDuration.DataType = typeof(uint);
            RaiseBacklight.DataType = typeof(int);
            LowerBacklight.DataType = typeof(int);
            CommandSource.DataType = typeof(object);
            Hidden.DataType = typeof(bool);
            GraphMinType.DataType = typeof(int);
            GraphMaxType.DataType = typeof(int);
            MeterHighCriticalAction.DataType = typeof(object);
            MeterHighWarningAction.DataType = typeof(object);
            MeterNormalAction.DataType = typeof(object);
            MeterLowWarningAction.DataType = typeof(object);
            MeterLowCriticalAction.DataType = typeof(object);
            MeterHighCriticalAlarmAction.DataType = typeof(object);
            MeterHighWarningAlarmAction.DataType = typeof(object);
            MeterLowWarningAlarmAction.DataType = typeof(object);
            MeterLowCriticalAlarmAction.DataType = typeof(object);
            StatusOnAction.DataType = typeof(object);
            StatusOffAction.DataType = typeof(object);
            StatusAlarmAction.DataType = typeof(object);
            MeterRearmDelay.DataType = typeof(System.DateTime);
            StatusRearmDelay.DataType = typeof(System.DateTime);
            StatusSampleType.DataType = typeof(int);
            StatusSampleType.DefaultValue = 0;
            StatusSampleTime.DataType = typeof(double);
            MeterOnlineAction.DataType = typeof(object);
            MeterOfflineAction.DataType = typeof(object);
            StatusOnlineAction.DataType = typeof(object);
            StatusOfflineAction.DataType = typeof(object);
            MeterEmailWhenInactive.DataType = typeof(bool);
            StatusEmailWhenInactive.DataType = typeof(bool);
            this.udsChannels.Band.Columns.AddRange(new object[] {
            ChannelNumber,
            MeterLabel,
            UnitsLabel,
            MeterType,
            VoltageRange,
            SampleType,
            SampleTime,
            DecimalPlaces,
            MeterSource,
            GraphMin,
            GraphMax,
            GraphInterval,
            MeterAlarmDelay,
            MeterAlarmEnable,
            LowCriticalLimit,
            LowWarningLimit,
            HighWarningLimit,
            HighCriticalLimit,
            WarningPriority,
            CriticalPriority,
            CriticalEmailList,
            WarningEmailList,
            CriticalDialoutList,
            WarningDialoutList,
            MinValue,
            MaxValue,
            LowCriticalLimitColor,
            LowWarningLimitColor,
            NormalColor,
            HighWarningLimitColor,
            HighCriticalLimitColor,
            MeterSpeechLabel,
            MeterUnitsSpeechLabel,
            StatusOnLabel,
            StatusOffLabel,
            StatusSource,
            StatusAlarmBehavior,
            InvertStatus,
            StatusAlarmDelay,
            StatusOffTime,
            StatusAlarmSeverity,
            StatusAlarmPriority,
            StatusEmailList,
            StatusDialoutList,
            StatusOnColor,
            StatusOffColor,
            StatusOnSpeechLabel,
            StatusOffSpeechLabel,
            CommandType,
            CommandDuration,
            RaiseLabel,
            LowerLabel,
            RaiseBacklight,
            LowerBacklight,
            CommandSource,
            Hidden,
            GraphMinType,
            GraphMaxType,
            Calibrate,
            MeterHighCriticalAction,
            MeterHighWarningAction,
            MeterNormalAction,
            MeterLowWarningAction,
            MeterLowCriticalAction,
            MeterHighCriticalAlarmAction,
            MeterHighWarningAlarmAction,
            MeterLowWarningAlarmAction,
            MeterLowCriticalAlarmAction,
            StatusOnAction,
            StatusOffAction,
            StatusAlarmAction,
            MeterRearmDelay,
            StatusRearmDelay,
            StatusSampleType,
            StatusSampleTime,
            MeterOnlineAction,
            MeterOfflineAction,
            StatusOnlineAction,
            StatusOfflineAction,
            MeterEmailWhenInactive,
            StatusEmailWhenInactive});
            // grdChannels
            this.grdChannels.DataSource = this.udsChannels;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            this.grdChannels.DisplayLayout.Appearance = appearance58;
            this.grdChannels.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeaderLines = 2;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "";
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.MaxWidth = 32;
            ultraGridColumn1.MinWidth = 32;
            ultraGridColumn1.Width = 32;
            ultraGridColumn2.Header.Caption = "Label";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.MaxLength = 8;
            ultraGridColumn2.MinWidth = 48;
            ultraGridColumn2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn2.Width = 48;
            appearance60.BackColor = System.Drawing.Color.White;
            ultraGridColumn3.Header.Appearance = appearance60;
            ultraGridColumn3.Header.Caption = "Units";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.MaxLength = 4;
            ultraGridColumn3.MaxWidth = 64;
            ultraGridColumn3.MinWidth = 64;
            ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ultraGridColumn3.Width = 64;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.MaxWidth = 112;
            ultraGridColumn4.MinWidth = 112;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn4.Width = 112;
            ultraGridColumn5.Header.Caption = "Voltage Range";
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.MaxWidth = 80;
            ultraGridColumn5.MinWidth = 80;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn5.Width = 80;
            ultraGridColumn6.Header.Caption = "Sample Type";
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.MaxWidth = 80;
            ultraGridColumn6.MinWidth = 80;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn6.Width = 80;
            ultraGridColumn7.Header.Caption = "Sample Time (sec)";
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.MaxValue = "4294967.295";
            ultraGridColumn7.MaxWidth = 64;
            ultraGridColumn7.MinValue = "0";
            ultraGridColumn7.MinWidth = 64;
            ultraGridColumn7.Width = 64;
            ultraGridColumn8.Header.Caption = "Decimal Places";
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.MaxWidth = 64;
            ultraGridColumn8.MinWidth = 64;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn8.Width = 64;
            ultraGridColumn9.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance55.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn9.CellButtonAppearance = appearance55;
            ultraGridColumn9.Header.Caption = "Source";
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.MinWidth = 128;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn9.Width = 128;
            ultraGridColumn10.Header.Caption = "Min Value";
            ultraGridColumn10.Header.VisiblePosition = 12;
            ultraGridColumn10.MaxWidth = 80;
            ultraGridColumn10.MinWidth = 80;
            ultraGridColumn10.Width = 80;
            ultraGridColumn11.Header.Caption = "Max Value";
            ultraGridColumn11.Header.VisiblePosition = 14;
            ultraGridColumn11.MaxWidth = 80;
            ultraGridColumn11.MinWidth = 80;
            ultraGridColumn11.Width = 80;
            ultraGridColumn12.Header.Caption = "Graph Interval";
            ultraGridColumn12.Header.VisiblePosition = 15;
            ultraGridColumn12.MaxWidth = 80;
            ultraGridColumn12.MinWidth = 80;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn12.Width = 80;
            ultraGridColumn13.Format = "";
            ultraGridColumn13.Header.Caption = "Alarm Delay (hh:mm:ss)";
            ultraGridColumn13.Header.VisiblePosition = 16;
            ultraGridColumn13.MaskInput = "{LOC}hh:mm:ss";
            ultraGridColumn13.MaxWidth = 80;
            ultraGridColumn13.MinWidth = 80;
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
            ultraGridColumn13.Width = 80;
            ultraGridColumn14.Header.Caption = "Enable Alarm";
            ultraGridColumn14.Header.VisiblePosition = 18;
            ultraGridColumn14.MaxWidth = 48;
            ultraGridColumn14.MinWidth = 48;
            ultraGridColumn14.Width = 48;
            ultraGridColumn15.Header.Caption = "Low Critical Limit";
            ultraGridColumn15.Header.VisiblePosition = 19;
            ultraGridColumn15.MaxWidth = 80;
            ultraGridColumn15.MinWidth = 80;
            ultraGridColumn15.Width = 80;
            ultraGridColumn16.Header.Caption = "Low Warning Limit";
            ultraGridColumn16.Header.VisiblePosition = 20;
            ultraGridColumn16.MaxWidth = 80;
            ultraGridColumn16.MinWidth = 80;
            ultraGridColumn16.Width = 80;
            ultraGridColumn17.Header.Caption = "High Warning Limit";
            ultraGridColumn17.Header.VisiblePosition = 21;
            ultraGridColumn17.MaxWidth = 80;
            ultraGridColumn17.MinWidth = 80;
            ultraGridColumn17.Width = 80;
            ultraGridColumn18.Header.Caption = "High Critical Limit";
            ultraGridColumn18.Header.VisiblePosition = 22;
            ultraGridColumn18.MaxWidth = 80;
            ultraGridColumn18.MinWidth = 80;
            ultraGridColumn18.Width = 80;
            ultraGridColumn19.Header.Caption = "Warning Priority";
            ultraGridColumn19.Header.VisiblePosition = 23;
            ultraGridColumn19.MaxWidth = 80;
            ultraGridColumn19.MinWidth = 80;
            ultraGridColumn19.Width = 80;
            ultraGridColumn20.Header.Caption = "Critical Priority";
            ultraGridColumn20.Header.VisiblePosition = 24;
            ultraGridColumn20.MaxWidth = 64;
            ultraGridColumn20.MinWidth = 64;
            ultraGridColumn20.Width = 64;
            ultraGridColumn21.Header.Caption = "Critical Email List";
            ultraGridColumn21.Header.VisiblePosition = 25;
            ultraGridColumn21.MaxWidth = 192;
            ultraGridColumn21.MinWidth = 128;
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn21.Width = 128;
            ultraGridColumn22.Header.Caption = "Warning Email List";
            ultraGridColumn22.Header.VisiblePosition = 26;
            ultraGridColumn22.MaxWidth = 192;
            ultraGridColumn22.MinWidth = 128;
            ultraGridColumn22.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn22.Width = 128;
            ultraGridColumn23.Header.Caption = "Critical Dialout List";
            ultraGridColumn23.Header.VisiblePosition = 27;
            ultraGridColumn23.MaxWidth = 192;
            ultraGridColumn23.MinWidth = 128;
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn23.Width = 128;
            ultraGridColumn24.Header.Caption = "Warning Dialout List";
            ultraGridColumn24.Header.VisiblePosition = 28;
            ultraGridColumn24.MaxWidth = 192;
            ultraGridColumn24.MinWidth = 128;
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn24.Width = 128;
            ultraGridColumn25.Header.Caption = "Min Value";
            ultraGridColumn25.Header.VisiblePosition = 29;
            ultraGridColumn25.MaxWidth = 64;
            ultraGridColumn25.MinWidth = 64;
            ultraGridColumn25.Width = 64;
            ultraGridColumn26.Header.Caption = "Max Value";
            ultraGridColumn26.Header.VisiblePosition = 30;
            ultraGridColumn26.MaxWidth = 64;
            ultraGridColumn26.MinWidth = 64;
            ultraGridColumn26.Width = 64;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance38.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn27.CellButtonAppearance = appearance38;
            ultraGridColumn27.Header.Caption = "Low Critical Limit";
            ultraGridColumn27.Header.VisiblePosition = 31;
            ultraGridColumn27.MaxWidth = 112;
            ultraGridColumn27.MinWidth = 112;
            ultraGridColumn27.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn27.Width = 112;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance39.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn28.CellButtonAppearance = appearance39;
            ultraGridColumn28.Header.Caption = "Low Warning Limit";
            ultraGridColumn28.Header.VisiblePosition = 32;
            ultraGridColumn28.MaxWidth = 112;
            ultraGridColumn28.MinWidth = 112;
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn28.Width = 112;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance40.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn29.CellButtonAppearance = appearance40;
            ultraGridColumn29.Header.Caption = "Normal";
            ultraGridColumn29.Header.VisiblePosition = 33;
            ultraGridColumn29.MaxWidth = 112;
            ultraGridColumn29.MinWidth = 112;
            ultraGridColumn29.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn29.Width = 112;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance41.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn30.CellButtonAppearance = appearance41;
            ultraGridColumn30.Header.Caption = "High Warning Limit";
            ultraGridColumn30.Header.VisiblePosition = 34;
            ultraGridColumn30.MaxWidth = 112;
            ultraGridColumn30.MinWidth = 112;
            ultraGridColumn30.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn30.Width = 112;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance42.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn31.CellButtonAppearance = appearance42;
            ultraGridColumn31.Header.Caption = "High Critical Limit";
            ultraGridColumn31.Header.VisiblePosition = 35;
            ultraGridColumn31.MaxWidth = 112;
            ultraGridColumn31.MinWidth = 112;
            ultraGridColumn31.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn31.Width = 112;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance43.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn32.CellButtonAppearance = appearance43;
            ultraGridColumn32.Header.Caption = "Speech Label";
            ultraGridColumn32.Header.VisiblePosition = 36;
            ultraGridColumn32.MaxWidth = 512;
            ultraGridColumn32.MinWidth = 128;
            ultraGridColumn32.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn32.Width = 128;
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance44.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn33.CellButtonAppearance = appearance44;
            ultraGridColumn33.Header.Caption = "Units Speech Label";
            ultraGridColumn33.Header.VisiblePosition = 37;
            ultraGridColumn33.MaxWidth = 512;
            ultraGridColumn33.MinWidth = 128;
            ultraGridColumn33.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn33.Width = 128;
            ultraGridColumn34.Header.Caption = "On Label";
            ultraGridColumn34.Header.VisiblePosition = 38;
            ultraGridColumn34.MaxLength = 20;
            ultraGridColumn34.MinWidth = 80;
            ultraGridColumn34.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn34.Width = 80;
            ultraGridColumn35.Header.Caption = "Off Label";
            ultraGridColumn35.Header.VisiblePosition = 42;
            ultraGridColumn35.MaxLength = 20;
            ultraGridColumn35.MinWidth = 80;
            ultraGridColumn35.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn35.Width = 80;
            ultraGridColumn36.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance45.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn36.CellButtonAppearance = appearance45;
            ultraGridColumn36.Header.Caption = "Source";
            ultraGridColumn36.Header.VisiblePosition = 49;
            ultraGridColumn36.MinWidth = 128;
            ultraGridColumn36.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn36.Width = 128;
            ultraGridColumn37.Header.Caption = "Alarm Behavior";
            ultraGridColumn37.Header.VisiblePosition = 50;
            ultraGridColumn37.MaxWidth = 112;
            ultraGridColumn37.MinWidth = 112;
            ultraGridColumn37.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn37.Width = 112;
            ultraGridColumn38.Header.Caption = "Invert";
            ultraGridColumn38.Header.VisiblePosition = 46;
            ultraGridColumn38.MaxWidth = 48;
            ultraGridColumn38.MinWidth = 48;
            ultraGridColumn38.Width = 48;
            ultraGridColumn39.Header.Caption = "Alarm Delay (hh:mm:ss)";
            ultraGridColumn39.Header.VisiblePosition = 51;
            ultraGridColumn39.MaskInput = "{LOC}hh:mm:ss";
            ultraGridColumn39.MaxWidth = 80;
            ultraGridColumn39.MinWidth = 80;
            ultraGridColumn39.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
            ultraGridColumn39.Width = 80;
            ultraGridColumn40.Header.Caption = "Alarm Hysteresis (hh:mm:ss)";
            ultraGridColumn40.Header.VisiblePosition = 52;
            ultraGridColumn40.MaskInput = "{LOC}hh:mm:ss";
            ultraGridColumn40.MaxWidth = 80;
            ultraGridColumn40.MinWidth = 80;
            ultraGridColumn40.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
            ultraGridColumn40.Width = 80;
            ultraGridColumn41.Header.Caption = "Alarm Severity";
            ultraGridColumn41.Header.VisiblePosition = 54;
            ultraGridColumn41.MaxWidth = 96;
            ultraGridColumn41.MinWidth = 96;
            ultraGridColumn41.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn41.Width = 96;
            ultraGridColumn42.Header.Caption = "Alarm Priority";
            ultraGridColumn42.Header.VisiblePosition = 55;
            ultraGridColumn42.MaxWidth = 80;
            ultraGridColumn42.MinWidth = 80;
            ultraGridColumn42.Width = 80;
            ultraGridColumn43.Header.Caption = "Email List";
            ultraGridColumn43.Header.VisiblePosition = 56;
            ultraGridColumn43.MaxWidth = 192;
            ultraGridColumn43.MinWidth = 128;
            ultraGridColumn43.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn43.Width = 128;
            ultraGridColumn44.Header.Caption = "Dialout List";
            ultraGridColumn44.Header.VisiblePosition = 57;
            ultraGridColumn44.MaxWidth = 192;
            ultraGridColumn44.MinWidth = 128;
            ultraGridColumn44.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn44.Width = 128;
            ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance52.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn45.CellButtonAppearance = appearance52;
            ultraGridColumn45.Header.Caption = "On Color";
            ultraGridColumn45.Header.VisiblePosition = 40;
            ultraGridColumn45.MaxWidth = 112;
            ultraGridColumn45.MinWidth = 112;
            ultraGridColumn45.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn45.Width = 112;
            ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance59.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn46.CellButtonAppearance = appearance59;
            ultraGridColumn46.Header.Caption = "OffColor";
            ultraGridColumn46.Header.VisiblePosition = 44;
            ultraGridColumn46.MaxWidth = 112;
            ultraGridColumn46.MinWidth = 112;
            ultraGridColumn46.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn46.Width = 112;
            ultraGridColumn47.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance46.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn47.CellButtonAppearance = appearance46;
            ultraGridColumn47.Header.Caption = "On Message";
            ultraGridColumn47.Header.VisiblePosition = 41;
            ultraGridColumn47.MaxWidth = 512;
            ultraGridColumn47.MinWidth = 128;
            ultraGridColumn47.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn47.Width = 128;
            ultraGridColumn48.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance47.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn48.CellButtonAppearance = appearance47;
            ultraGridColumn48.Header.Caption = "Off Message";
            ultraGridColumn48.Header.VisiblePosition = 45;
            ultraGridColumn48.MaxWidth = 512;
            ultraGridColumn48.MinWidth = 128;
            ultraGridColumn48.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn48.Width = 128;
            ultraGridColumn49.Header.Caption = "Command Type";
            ultraGridColumn49.Header.VisiblePosition = 58;
            ultraGridColumn49.MaxWidth = 96;
            ultraGridColumn49.MinWidth = 96;
            ultraGridColumn49.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn49.Width = 96;
            ultraGridColumn50.Header.Caption = "Duration (ms)";
            ultraGridColumn50.Header.VisiblePosition = 59;
            ultraGridColumn50.MaxWidth = 80;
            ultraGridColumn50.MinWidth = 80;
            ultraGridColumn50.Width = 80;
            appearance61.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn51.CellButtonAppearance = appearance61;
            ultraGridColumn51.Header.Caption = "Raise Label";
            ultraGridColumn51.Header.VisiblePosition = 60;
            ultraGridColumn51.MaxLength = 12;
            ultraGridColumn51.MinWidth = 112;
            ultraGridColumn51.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn51.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn51.Width = 112;
            appearance62.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn52.CellButtonAppearance = appearance62;
            ultraGridColumn52.Header.Caption = "Lower Label";
            ultraGridColumn52.Header.VisiblePosition = 61;
            ultraGridColumn52.MaxLength = 12;
            ultraGridColumn52.MinWidth = 112;
            ultraGridColumn52.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn52.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn52.Width = 112;
            ultraGridColumn53.Header.Caption = "Raise Button Backlight Color";
            ultraGridColumn53.Header.VisiblePosition = 62;
            ultraGridColumn53.MaxWidth = 96;
            ultraGridColumn53.MinWidth = 96;
            ultraGridColumn53.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn53.Width = 96;
            ultraGridColumn54.Header.Caption = "Lower Button Backlight Color";
            ultraGridColumn54.Header.VisiblePosition = 63;
            ultraGridColumn54.MaxWidth = 96;
            ultraGridColumn54.MinWidth = 96;
            ultraGridColumn54.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn54.Width = 96;
            ultraGridColumn55.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance63.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn55.CellButtonAppearance = appearance63;
            ultraGridColumn55.Header.Caption = "Source";
            ultraGridColumn55.Header.VisiblePosition = 64;
            ultraGridColumn55.MinWidth = 112;
            ultraGridColumn55.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn55.Width = 112;
            ultraGridColumn56.Header.Caption = "Hide";
            ultraGridColumn56.Header.VisiblePosition = 0;
            ultraGridColumn56.MaxWidth = 32;
            ultraGridColumn56.MinWidth = 32;
            ultraGridColumn56.Width = 32;
            ultraGridColumn57.Header.Caption = "Graph Min";
            ultraGridColumn57.Header.VisiblePosition = 11;
            ultraGridColumn57.MaxWidth = 112;
            ultraGridColumn57.MinWidth = 112;
            ultraGridColumn57.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn57.Width = 112;
            ultraGridColumn58.Header.Caption = "Graph Max";
            ultraGridColumn58.Header.VisiblePosition = 13;
            ultraGridColumn58.MaxWidth = 112;
            ultraGridColumn58.MinWidth = 112;
            ultraGridColumn58.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn58.Width = 112;
            ultraGridColumn59.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn59.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance64.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Calibrate;
            ultraGridColumn59.CellButtonAppearance = appearance64;
            appearance65.TextHAlignAsString = "Right";
            ultraGridColumn59.Header.Appearance = appearance65;
            ultraGridColumn59.Header.VisiblePosition = 10;
            ultraGridColumn59.MaxWidth = 55;
            ultraGridColumn59.MinWidth = 55;
            ultraGridColumn59.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn59.Width = 55;
            ultraGridColumn60.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance32.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn60.CellButtonAppearance = appearance32;
            ultraGridColumn60.Header.Caption = "High Critical Action";
            ultraGridColumn60.Header.VisiblePosition = 69;
            ultraGridColumn60.MaxWidth = 128;
            ultraGridColumn60.MinWidth = 128;
            ultraGridColumn60.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn60.Width = 128;
            ultraGridColumn61.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance33.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn61.CellButtonAppearance = appearance33;
            ultraGridColumn61.Header.Caption = "High Warning Action";
            ultraGridColumn61.Header.VisiblePosition = 68;
            ultraGridColumn61.MaxWidth = 128;
            ultraGridColumn61.MinWidth = 128;
            ultraGridColumn61.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn61.Width = 128;
            ultraGridColumn62.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance34.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn62.CellButtonAppearance = appearance34;
            ultraGridColumn62.Header.Caption = "Normal Action";
            ultraGridColumn62.Header.VisiblePosition = 67;
            ultraGridColumn62.MaxWidth = 128;
            ultraGridColumn62.MinWidth = 128;
            ultraGridColumn62.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn62.Width = 128;
            ultraGridColumn63.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance35.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn63.CellButtonAppearance = appearance35;
            ultraGridColumn63.Header.Caption = "Low Warning Action";
            ultraGridColumn63.Header.VisiblePosition = 66;
            ultraGridColumn63.MaxWidth = 128;
            ultraGridColumn63.MinWidth = 128;
            ultraGridColumn63.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn63.Width = 128;
            ultraGridColumn64.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance36.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn64.CellButtonAppearance = appearance36;
            ultraGridColumn64.Header.Caption = "Low Critical Action";
            ultraGridColumn64.Header.VisiblePosition = 65;
            ultraGridColumn64.MaxWidth = 128;
            ultraGridColumn64.MinWidth = 128;
            ultraGridColumn64.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn64.Width = 128;
            ultraGridColumn65.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance26.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn65.CellButtonAppearance = appearance26;
            ultraGridColumn65.Header.Caption = "High Critical Alarm Action";
            ultraGridColumn65.Header.VisiblePosition = 73;
            ultraGridColumn65.MaxWidth = 150;
            ultraGridColumn65.MinWidth = 150;
            ultraGridColumn65.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn65.Width = 150;
            ultraGridColumn66.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance27.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn66.CellButtonAppearance = appearance27;
            ultraGridColumn66.Header.Caption = "High Warning Alarm Action";
            ultraGridColumn66.Header.VisiblePosition = 72;
            ultraGridColumn66.MaxWidth = 150;
            ultraGridColumn66.MinWidth = 150;
            ultraGridColumn66.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn66.Width = 150;
            ultraGridColumn67.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance28.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn67.CellButtonAppearance = appearance28;
            ultraGridColumn67.Header.Caption = "Low Warning Alarm Action";
            ultraGridColumn67.Header.VisiblePosition = 71;
            ultraGridColumn67.MaxWidth = 150;
            ultraGridColumn67.MinWidth = 150;
            ultraGridColumn67.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn67.Width = 150;
            ultraGridColumn68.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance29.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn68.CellButtonAppearance = appearance29;
            ultraGridColumn68.Header.Caption = "Low Critical Alarm Action";
            ultraGridColumn68.Header.VisiblePosition = 70;
            ultraGridColumn68.MaxWidth = 150;
            ultraGridColumn68.MinWidth = 150;
            ultraGridColumn68.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn68.Width = 150;
            ultraGridColumn69.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance53.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn69.CellButtonAppearance = appearance53;
            ultraGridColumn69.Header.Caption = "On Action";
            ultraGridColumn69.Header.VisiblePosition = 39;
            ultraGridColumn69.MaxWidth = 128;
            ultraGridColumn69.MinWidth = 128;
            ultraGridColumn69.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn69.Width = 128;
            ultraGridColumn70.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance54.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn70.CellButtonAppearance = appearance54;
            ultraGridColumn70.Header.Caption = "Off Action";
            ultraGridColumn70.Header.VisiblePosition = 43;
            ultraGridColumn70.MaxWidth = 128;
            ultraGridColumn70.MinWidth = 128;
            ultraGridColumn70.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn70.Width = 128;
            ultraGridColumn71.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance30.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn71.CellButtonAppearance = appearance30;
            ultraGridColumn71.Header.Caption = "Alarm Action";
            ultraGridColumn71.Header.VisiblePosition = 74;
            ultraGridColumn71.MaxWidth = 128;
            ultraGridColumn71.MinWidth = 128;
            ultraGridColumn71.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn71.Width = 128;
            ultraGridColumn72.Header.Caption = "Rearm Delay (hh:mm:ss)";
            ultraGridColumn72.Header.VisiblePosition = 17;
            ultraGridColumn72.MaskInput = "{LOC}hh:mm:ss";
            ultraGridColumn72.MaxWidth = 80;
            ultraGridColumn72.MinWidth = 80;
            ultraGridColumn72.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
            ultraGridColumn72.Width = 80;
            ultraGridColumn73.Header.Caption = "Rearm Delay (hh:mm:ss)";
            ultraGridColumn73.Header.VisiblePosition = 53;
            ultraGridColumn73.MaskInput = "{LOC}hh:mm:ss";
            ultraGridColumn73.MaxWidth = 80;
            ultraGridColumn73.MinWidth = 80;
            ultraGridColumn73.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
            ultraGridColumn73.Width = 80;
            ultraGridColumn74.Header.Caption = "Sample Type";
            ultraGridColumn74.Header.VisiblePosition = 47;
            ultraGridColumn74.MaxWidth = 80;
            ultraGridColumn74.MinWidth = 80;
            ultraGridColumn74.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn74.Width = 80;
            ultraGridColumn75.Header.Caption = "Sample Time (sec)";
            ultraGridColumn75.Header.VisiblePosition = 48;
            ultraGridColumn75.MaxValue = "4294967.295";
            ultraGridColumn75.MaxWidth = 64;
            ultraGridColumn75.MinValue = "0";
            ultraGridColumn75.MinWidth = 64;
            ultraGridColumn75.Width = 64;
            ultraGridColumn76.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance37.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn76.CellButtonAppearance = appearance37;
            ultraGridColumn76.Header.Caption = "Meter Online Action";
            ultraGridColumn76.Header.VisiblePosition = 75;
            ultraGridColumn76.MaxWidth = 150;
            ultraGridColumn76.MinWidth = 150;
            ultraGridColumn76.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn76.Width = 150;
            ultraGridColumn77.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance48.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn77.CellButtonAppearance = appearance48;
            ultraGridColumn77.Header.Caption = "Meter Offline Action";
            ultraGridColumn77.Header.VisiblePosition = 76;
            ultraGridColumn77.MaxWidth = 150;
            ultraGridColumn77.MinWidth = 150;
            ultraGridColumn77.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn77.Width = 150;
            ultraGridColumn78.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance49.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn78.CellButtonAppearance = appearance49;
            ultraGridColumn78.Header.Caption = "Status Online Action";
            ultraGridColumn78.Header.VisiblePosition = 77;
            ultraGridColumn78.MaxWidth = 150;
            ultraGridColumn78.MinWidth = 150;
            ultraGridColumn78.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn78.Width = 150;
            ultraGridColumn79.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance50.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Browse;
            ultraGridColumn79.CellButtonAppearance = appearance50;
            ultraGridColumn79.Header.Caption = "Status Offline Action";
            ultraGridColumn79.Header.VisiblePosition = 78;
            ultraGridColumn79.MaxWidth = 150;
            ultraGridColumn79.MinWidth = 150;
            ultraGridColumn79.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn79.Width = 150;
            ultraGridColumn80.Header.Caption = "Email When Inactive";
            ultraGridColumn80.Header.VisiblePosition = 79;
            ultraGridColumn80.MaxWidth = 50;
            ultraGridColumn80.MinWidth = 50;
            ultraGridColumn80.Width = 50;
            ultraGridColumn81.Header.Caption = "Email When Inactive";
            ultraGridColumn81.Header.VisiblePosition = 80;
            ultraGridColumn81.MaxWidth = 50;
            ultraGridColumn81.MinWidth = 50;
            ultraGridColumn81.Width = 50;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81});
            appearance15.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            ultraGridBand1.Header.Appearance = appearance15;
            ultraGridBand1.Override.BorderStyleCardArea = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleEmptyMessageRow = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleFilterCell = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleFilterOperator = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleFilterRow = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleSpecialRowSeparator = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleSummaryFooter = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleSummaryFooterCaption = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleSummaryValue = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            appearance19.BackColor = System.Drawing.Color.White;
            ultraGridBand1.Override.HeaderAppearance = appearance19;
            this.grdChannels.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdChannels.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdChannels.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdChannels.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.grdChannels.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdChannels.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.grdChannels.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdChannels.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.grdChannels.DisplayLayout.MaxColScrollRegions = 1;
            this.grdChannels.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdChannels.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdChannels.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.grdChannels.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grdChannels.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grdChannels.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grdChannels.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grdChannels.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grdChannels.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdChannels.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdChannels.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.grdChannels.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdChannels.DisplayLayout.Override.CellAppearance = appearance12;
            this.grdChannels.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdChannels.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.grdChannels.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            appearance14.TextHAlignAsString = "Left";
            this.grdChannels.DisplayLayout.Override.HeaderAppearance = appearance14;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.grdChannels.DisplayLayout.Override.RowAppearance = appearance17;
            this.grdChannels.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdChannels.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grdChannels.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdChannels.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.grdChannels.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.grdChannels.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdChannels.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueList8.Key = "MeterType";
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Millivolt";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Linear";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Linear (Absolute)";
            valueListItem4.DataValue = 3;
            valueListItem4.DisplayText = "Linear (Negative)";
            valueListItem5.DataValue = 4;
            valueListItem5.DisplayText = "Degree";
            valueListItem6.DataValue = 5;
            valueListItem6.DisplayText = "Indirect";
            valueListItem7.DataValue = 6;
            valueListItem7.DisplayText = "Squared";
            valueList8.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            valueList9.Key = "VoltageRange";
            valueListItem8.DataValue = 0;
            valueListItem8.DisplayText = "0 to 5";
            valueListItem9.DataValue = 1;
            valueListItem9.DisplayText = "-5 to 5";
            valueListItem10.DataValue = 2;
            valueListItem10.DisplayText = "0 to 10";
            valueListItem11.DataValue = 3;
            valueListItem11.DisplayText = "-10 to 10";
            valueList9.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11});
            valueList10.Key = "SampleType";
            valueListItem12.DataValue = 0;
            valueListItem12.DisplayText = "Normal";
            valueListItem13.DataValue = 1;
            valueListItem13.DisplayText = "Average";
            valueListItem14.DataValue = 2;
            valueListItem14.DisplayText = "Minimum";
            valueListItem15.DataValue = 3;
            valueListItem15.DisplayText = "Maximum";
            valueList10.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
            valueList11.Key = "DecimalPlaces";
            valueListItem16.DataValue = 0;
            valueListItem16.DisplayText = "0000";
            valueListItem17.DataValue = 1;
            valueListItem17.DisplayText = "000.0";
            valueListItem18.DataValue = 2;
            valueListItem18.DisplayText = "00.00";
            valueListItem19.DataValue = 3;
            valueListItem19.DisplayText = "0.000";
            valueListItem20.DataValue = 4;
            valueListItem20.DisplayText = ".0000";
            valueList11.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
            valueList12.Key = "UnitsLabels";
            valueListItem21.DataValue = "%";
            valueListItem22.DataValue = "Amps";
            valueListItem23.DataValue = "dB";
            valueListItem24.DataValue = "Deg";
            valueListItem25.DataValue = "Gal";
            valueListItem26.DataValue = "kV";
            valueListItem27.DataValue = "kW";
            valueListItem28.DataValue = "Lbs";
            valueListItem29.DataValue = "mA";
            valueListItem30.DataValue = "Min";
            valueListItem31.DataValue = "mV";
            valueListItem32.DataValue = "Powr";
            valueListItem33.DataValue = "Sec";
            valueListItem34.DataValue = "V";
            valueListItem35.DataValue = "Watt";
            valueList12.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30,
            valueListItem31,
            valueListItem32,
            valueListItem33,
            valueListItem34,
            valueListItem35});
            valueList13.Key = "GraphInterval";
            valueListItem36.DataValue = 0;
            valueListItem36.DisplayText = "Minute";
            valueListItem37.DataValue = 1;
            valueListItem37.DisplayText = "Hour";
            valueList13.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem36,
            valueListItem37});
            valueList14.Key = "LowLimit";
            valueListItem38.DataValue = "-9999";
            valueListItem38.DisplayText = "No Limit";
            valueList14.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem38});
            valueList15.Key = "HighLimit";
            valueListItem39.DataValue = "9999";
            valueListItem39.DisplayText = "No Limit";
            valueList15.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem39});
            valueList16.Key = "EmailList";
            valueList17.Key = "DialoutList";
            valueList18.Key = "BlankByte";
            valueList19.Key = "StatusAlarmBehavior";
            valueListItem40.DataValue = 0;
            valueListItem40.DisplayText = "Alarm When On";
            valueListItem41.DataValue = 1;
            valueListItem41.DisplayText = "Alarm When Off";
            valueListItem42.DataValue = 2;
            valueListItem42.DisplayText = "Alarm Disabled";
            valueList19.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem40,
            valueListItem41,
            valueListItem42});
            valueList20.Key = "AlarmSeverity";
            valueListItem43.DataValue = 0;
            valueListItem43.DisplayText = "Warning";
            valueListItem44.DataValue = 1;
            valueListItem44.DisplayText = "Critical";
            valueList20.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem43,
            valueListItem44});
            valueList21.Key = "BacklightColor";
            valueListItem45.DataValue = 0;
            valueListItem45.DisplayText = "No Back Color";
            valueListItem46.DataValue = 1;
            valueListItem46.DisplayText = "Red";
            valueListItem47.DataValue = 2;
            valueListItem47.DisplayText = "Green";
            valueListItem48.DataValue = 3;
            valueListItem48.DisplayText = "Amber";
            valueList21.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem45,
            valueListItem46,
            valueListItem47,
            valueListItem48});
            valueList22.Key = "CommandMode";
            valueListItem49.DataValue = 0;
            valueListItem49.DisplayText = "Momentary";
            valueListItem50.DataValue = 1;
            valueListItem50.DisplayText = "Latching";
            valueList22.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem49,
            valueListItem50});
            valueList23.Key = "GraphValueType";
            valueListItem51.DataValue = 0;
            valueListItem51.DisplayText = "Critical";
            valueListItem52.DataValue = 1;
            valueListItem52.DisplayText = "Warning";
            valueListItem53.DataValue = 2;
            valueListItem53.DisplayText = "Specific Value";
            valueList23.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem51,
            valueListItem52,
            valueListItem53});
            valueList24.Key = "StatusSampleType";
            valueListItem54.DataValue = 0;
            valueListItem54.DisplayText = "Normal";
            valueListItem55.DataValue = 1;
            valueListItem55.DisplayText = "Low Pass";
            valueList24.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem54,
            valueListItem55});
            this.grdChannels.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList8,
            valueList9,
            valueList10,
            valueList11,
            valueList12,
            valueList13,
            valueList14,
            valueList15,
            valueList16,
            valueList17,
            valueList18,
            valueList19,
            valueList20,
            valueList21,
            valueList22,
            valueList23,
            valueList24});
            this.grdChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdChannels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdChannels.Location = new System.Drawing.Point(0, 0);
            this.grdChannels.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.grdChannels.Name = "grdChannels";
            this.grdChannels.Size = new System.Drawing.Size(661, 413);
            this.grdChannels.TabIndex = 2;
            this.grdChannels.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.grdChannels.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.grdChannels.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdChannels_AfterCellUpdate);
            this.grdChannels.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdChannels_CellChange);
            this.grdChannels.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdChannels_ClickCellButton);
            this.grdChannels.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdChannels_AfterCellListCloseUp);
            this.grdChannels.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdChannels_BeforeCellUpdate);
            // utsGrids
            this.utsGrids.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utsGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utsGrids.Location = new System.Drawing.Point(0, 0);
            this.utsGrids.Name = "utsGrids";
            this.utsGrids.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.grdChannels});
            this.utsGrids.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utsGrids.Size = new System.Drawing.Size(665, 479);
            this.utsGrids.TabIndex = 3;
            this.utsGrids.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowFixed;
            ultraTab1.Key = "MeterChannels";
            ultraTab1.Text = "Meter Channels";
            ultraTab2.Key = "MeterGraph";
            ultraTab2.Text = "Meter Graph";
            ultraTab3.Key = "MeterAlarms";
            ultraTab3.Text = "Meter Alarms";
            ultraTab4.Key = "MeterActions";
            ultraTab4.Text = "Meter Actions";
            ultraTab5.Key = "MeterAlarmActions";
            ultraTab5.Text = "Meter Alarm Actions";
            ultraTab6.Key = "MeterNotifications";
            ultraTab6.Text = "Meter Notifications";
            ultraTab7.Key = "MeterDisplay";
            ultraTab7.Text = "Meter Display";
            ultraTab8.Key = "MeterSpeechLabels";
            ultraTab8.Text = "Meter Speech Labels";
            ultraTab9.Key = "StatusChannels";
            ultraTab9.Text = "Status Channels";
            ultraTab10.Key = "StatusAlarms";
            ultraTab10.Text = "Status Alarms";
            ultraTab11.Key = "StatusActions";
            ultraTab11.Text = "Status Actions";
            ultraTab12.Key = "StatusNotifications";
            ultraTab12.Text = "Status Notifications";
            ultraTab13.Key = "StatusDisplay";
            ultraTab13.Text = "Status Display";
            ultraTab14.Key = "StatusSpeechLabels";
            ultraTab14.Text = "Status Speech Labels";
            ultraTab15.Key = "Commands";
            ultraTab15.Text = "Commands";
            ultraTab16.Key = "HiddenChannels";
            ultraTab16.Text = "Hidden Channels";
            this.utsGrids.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15,
            ultraTab16});
            this.utsGrids.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utsGrids_SelectedTabChanged);
            // ultraTabSharedControlsPage1
            this.ultraTabSharedControlsPage1.Controls.Add(this.grdChannels);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 63);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(661, 413);
            // GridHost
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utsGrids);
            this.Name = "GridHost";
            this.Size = new System.Drawing.Size(665, 479);
            ((System.ComponentModel.ISupportInitialize)(this.udsChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utsGrids)).EndInit();
            this.utsGrids.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
