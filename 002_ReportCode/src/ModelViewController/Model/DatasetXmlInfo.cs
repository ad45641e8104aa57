/*
 * Holds one measurement dataset as text fields plus nested records for traces, markers, ACLR
 * power, adjacent power, spectrum emission mask, spurious emission and limit lines, all for use by
 * the report code. The DatasetXmlInfo and DatasetXmlTraceInfo constructors fill every slot of
 * their fixed-size arrays with a new record. A reader can therefore index any slot from zero up to
 * the matching MAX constant without a null check. Nearly every value, counts included, is kept as
 * a string and returned unchanged, while on/off switches are Int16 values that start at 0. No
 * property validates or converts, so a reader gets back exactly what the last writer stored.
 */
using System;

namespace Report.Code.ModelViewController.Model
{
    /// <summary>
    /// One marker's label and its X and Y readouts, kept as text; each DatasetXmlTraceInfo owns a
    /// fixed array of these, one object per slot.
    /// </summary>
    class DatasetXmlMarkerInfo
    {
        /// <summary>
        /// Text fields start as empty strings rather than null, so a marker that was never written
        /// can still be concatenated or compared without a null check; the setters store null if
        /// given it, so that holds only until the first assignment.
        /// </summary>
        private string m_MarkerLabel = "";
        private string m_MarkerXValue = "";
        private string m_MarkerYValue = "";
        /// <summary>
        /// The enable switch is an Int16 that starts at 0; the setter stores any Int16 value as
        /// given and does not narrow it to 0 or 1.
        /// </summary>
        private Int16 m_MarkerEnabled = 0;
        public Int16 MarkerEnabled
        {
            get { return m_MarkerEnabled; }
            set { m_MarkerEnabled = value; }
        }
        public string MarkerLabel
        {
            get { return m_MarkerLabel; }
            set { m_MarkerLabel = value; }
        }
        public string MarkerXValue
        {
            get { return m_MarkerXValue; }
            set { m_MarkerXValue = value; }
        }
        public string MarkerYValue
        {
            get { return m_MarkerYValue; }
            set { m_MarkerYValue = value; }
        }
    }

    /// <summary>
    /// Upper and lower limit-line names and results, plus upper threshold, lower threshold and
    /// display line values, each paired with its own Int16 switch; nothing here links a switch to
    /// its text, so a line can be switched on with an empty name or carry a value while its switch
    /// is 0.
    /// </summary>
    class DatasetXmlLimitLineInfo
    {
        private string m_LimitLineUpperName = "";
        private string m_LimitLineUpperResult = "";
        private string m_LimitLineLowerName = "";
        private string m_LimitLineLowerResult = "";
        /// <summary>
        /// Threshold and display line values are text, so no unit or numeric range is enforced; the
        /// string comes back in the formatting the writer gave it.
        /// </summary>
        private string m_UpperThresholdLineValue = "";
        private string m_LowerThresholdLineValue = "";
        private string m_DisplayLineValue = "";
        /// <summary>
        /// All five switches start at 0 when the object is created, and setting one never changes
        /// another.
        /// </summary>
        private Int16 m_LimitLineUpperEnabled = 0;
        private Int16 m_LimitLineLowerEnabled = 0;
        private Int16 m_UpperThresholdLineEnabled = 0;
        private Int16 m_LowerThresholdLineEnabled = 0;
        private Int16 m_DisplayLineEnabled = 0;
        public Int16 LimitLineUpperEnabled
        {
            get { return m_LimitLineUpperEnabled; }
            set { m_LimitLineUpperEnabled = value; }
        }
        public string LimitLineUpperName
        {
            get { return m_LimitLineUpperName; }
            set { m_LimitLineUpperName = value; }
        }
        public string LimitLineUpperResult
        {
            get { return m_LimitLineUpperResult; }
            set { m_LimitLineUpperResult = value; }
        }
        public Int16 LimitLineLowerEnabled
        {
            get { return m_LimitLineLowerEnabled; }
            set { m_LimitLineLowerEnabled = value; }
        }
        public string LimitLineLowerName
        {
            get { return m_LimitLineLowerName; }
            set { m_LimitLineLowerName = value; }
        }
        public string LimitLineLowerResult
        {
            get { return m_LimitLineLowerResult; }
            set { m_LimitLineLowerResult = value; }
        }
        public Int16 UpperThresholdLineEnabled
        {
            get { return m_UpperThresholdLineEnabled; }
            set { m_UpperThresholdLineEnabled = value; }
        }
        public string UpperThresholdLineValue
        {
            get { return m_UpperThresholdLineValue; }
            set { m_UpperThresholdLineValue = value; }
        }
        public Int16 LowerThresholdLineEnabled
        {
            get { return m_LowerThresholdLineEnabled; }
            set { m_LowerThresholdLineEnabled = value; }
        }
        public string LowerThresholdLineValue
        {
            get { return m_LowerThresholdLineValue; }
            set { m_LowerThresholdLineValue = value; }
        }
        public Int16 DisplayLineEnabled
        {
            get { return m_DisplayLineEnabled; }
            set { m_DisplayLineEnabled = value; }
        }
        public string DisplayLineValue
        {
            get { return m_DisplayLineValue; }
            set { m_DisplayLineValue = value; }
        }
    }

    /// <summary>
    /// Settings for one trace plus its markers; DatasetXmlInfo keeps an array of these whose length
    /// is its MAXTRACES constant.
    /// </summary>
    class DatasetXmlTraceInfo
    {
        /// <summary>
        /// The marker array already exists when this body runs, because field initializers run
        /// before the constructor body; the loop only replaces its null slots, and without it
        /// datasetXmlMarkerInfo[i].MarkerLabel would throw NullReferenceException.
        /// </summary>
        public DatasetXmlTraceInfo()
        {
            // The loop bound is the same DatasetXmlInfo.MAXMARKERS that sizes the array, so the
            // two stay in step; if MAXMARKERS were 6, slots 0 to 5 would each get their own marker
            // object.
            for (int i = 0; i < DatasetXmlInfo.MAXMARKERS; i++)
            {
                datasetXmlMarkerInfo[i] = new DatasetXmlMarkerInfo();
            }
        }
        
        /// <summary>
        /// Level, offset, range, cable loss and mode settings stay text, so a value keeps its unit
        /// or formatting exactly as the writer stored it.
        /// </summary>
        private string m_RefLevel = "";
        private string m_RefOffset = "";
        private string m_Range = "";
        private string m_MeasFormat = "";
        private string m_TraceMode = "";
        private string m_TraceDetector = "";
        private string m_MeasMode = "";
        private string m_CableLoss = "";
        private string m_TraceStyle = "";
        
        /// <summary>
        /// This is a public field rather than a property, so callers index it directly and can also
        /// replace a slot or the whole array. Because each slot holds a distinct object, editing
        /// one marker leaves the others unchanged.
        /// </summary>
        public DatasetXmlMarkerInfo[] datasetXmlMarkerInfo = new DatasetXmlMarkerInfo[DatasetXmlInfo.MAXMARKERS];

        public string RefLevel
        {
            get { return m_RefLevel; }
            set { m_RefLevel = value; }
        }
        public string RefOffset
        {
            get { return m_RefOffset; }
            set { m_RefOffset = value; }
        }
        public string Range
        {
            get { return m_Range; }
            set { m_Range = value; }
        }
        public string MeasFormat
        {
            get { return m_MeasFormat; }
            set { m_MeasFormat = value; }
        }
        public string TraceMode
        {
            get { return m_TraceMode; }
            set { m_TraceMode = value; }
        }
        public string TraceDetector
        {
            get { return m_TraceDetector; }
            set { m_TraceDetector = value; }
        }
        public string MeasMode
        {
            get { return m_MeasMode; }
            set { m_MeasMode = value; }
        }
        public string CableLoss
        {
            get { return m_CableLoss; }
            set { m_CableLoss = value; }
        }
        public string TraceStyle
        {
            get { return m_TraceStyle; }
            set { m_TraceStyle = value; }
        }
    }

    /// <summary>
    /// One ACLR row made of a label and a power value; the same type serves both the per-channel
    /// array and the single total entry on DatasetXmlInfo.
    /// </summary>
    class DatasetXmlAclrPowerInfo
    {
        private string m_Label = "";
        private string m_Power = "";
        public string Label
        {
            get { return m_Label; }
            set { m_Label = value; }
        }
        public string Power
        {
            get { return m_Power; }
            set { m_Power = value; }
        }
    }
    /// <summary>
    /// One adjacent-power row that keeps a lower-side and an upper-side value under a single label.
    /// </summary>
    class DatasetXmlAdjPowerInfo
    {
        private string m_Label = "";
        private string m_Lower = "";
        private string m_Upper = "";
        public string Label
        {
            get { return m_Label; }
            set { m_Label = value; }
        }
        public string Lower
        {
            get { return m_Lower; }
            set { m_Lower = value; }
        }
        public string Upper
        {
            get { return m_Upper; }
            set { m_Upper = value; }
        }
    }
    /// <summary>
    /// One spectrum emission mask row: range low and high edges, Rbw, frequency, absolute and
    /// relative power, limit and limit result, all as text that starts empty.
    /// </summary>
    class DatasetXmlSemInfo
    {
        private string m_RangeLow = "";
        private string m_RangeUp = "";
        private string m_Rbw = "";
        private string m_Frequency = "";
        private string m_PowerAbs = "";
        private string m_PowerRel = "";
        private string m_Limit = "";
        private string m_LimitResult = "";
        public string RangeLow
        {
            get { return m_RangeLow; }
            set { m_RangeLow = value; }
        }
        public string RangeUp
        {
            get { return m_RangeUp; }
            set { m_RangeUp = value; }
        }
        public string Rbw
        {
            get { return m_Rbw; }
            set { m_Rbw = value; }
        }
        public string Frequency
        {
            get { return m_Frequency; }
            set { m_Frequency = value; }
        }
        public string PowerAbs
        {
            get { return m_PowerAbs; }
            set { m_PowerAbs = value; }
        }
        public string PowerRel
        {
            get { return m_PowerRel; }
            set { m_PowerRel = value; }
        }
        public string Limit
        {
            get { return m_Limit; }
            set { m_Limit = value; }
        }
        public string LimitResult
        {
            get { return m_LimitResult; }
            set { m_LimitResult = value; }
        }
    }
    /// <summary>
    /// One spurious emission row with range edges, Rbw, frequency and power; unlike the mask row,
    /// it has no relative power, limit or limit result.
    /// </summary>
    class DatasetXmlSpurEmInfo
    {
        private string m_RangeLow = "";
        private string m_RangeUp = "";
        private string m_Rbw = "";
        private string m_Frequency = "";
        private string m_Power = "";

        public string RangeLow
        {
            get { return m_RangeLow; }
            set { m_RangeLow = value; }
        }
        public string RangeUp
        {
            get { return m_RangeUp; }
            set { m_RangeUp = value; }
        }
        public string Rbw
        {
            get { return m_Rbw; }
            set { m_Rbw = value; }
        }
        public string Frequency
        {
            get { return m_Frequency; }
            set { m_Frequency = value; }
        }
        public string Power
        {
            get { return m_Power; }
            set { m_Power = value; }
        }
    }

    partial class DatasetXmlInfo 
    {
        /// <summary>
        /// Creates the trace, power, mask and limit line entries
        /// </summary>
        public DatasetXmlInfo() 
        {
            
            // Every array field below already exists with null slots, because field initializers
            // run before this body; each loop swaps those nulls for new objects so readers can
            // index any slot directly.
            for (int i = 0; i < MAXTRACES; i++)
            {
                datasetXmlTraceInfo[i] = new DatasetXmlTraceInfo();
            }

            // Rows are created up to MAXACLRPOWER; the separate total entry comes from its own
            // field initializer and is not touched here.
            for (int i = 0; i < MAXACLRPOWER; i++)
            {
                datasetXmlAclrPowerInfo[i] = new DatasetXmlAclrPowerInfo();
            }

            // Adjacent-power rows are created up to MAXADJPOWER, the constant that also sizes
            // their array.
            for (int i = 0; i < MAXADJPOWER; i++)
            {
                datasetXmlAdjPowerInfo[i] = new DatasetXmlAdjPowerInfo();
            }

            // Mask rows are created up to MAXSEM, the length given to datasetXmlSemInfo.
            for (int i = 0; i < MAXSEM; i++)
            {
                datasetXmlSemInfo[i] = new DatasetXmlSemInfo();
            }

            // Limit lines and spurious emission rows share one loop because both arrays are
            // declared with MAXLIMITLINE slots. If either array gets a different length, it needs
            // its own loop, or this one would index past the shorter array or leave slots of the
            // longer one null.
            for (int i = 0; i < MAXLIMITLINE; i++)
            {
                datasetXmlLimitLineInfo[i] = new DatasetXmlLimitLineInfo();
                datasetXmlSpurEmInfo[i] = new DatasetXmlSpurEmInfo();
            }
        }
        
        /// <summary>
        /// Dataset-wide text fields start empty; the few that hold counts start at "0" instead.
        /// </summary>
        private string m_fileName = "";
        private string m_PassWord = "";
        private string m_bitmapFileName = "";
        private string m_ApplicationName = "";
        private string m_UnicodeMeasurementName = "";
        private string m_XValueRange = "";
        private string m_CenterFreq = "";
        private string m_Span = "";
        private string m_StartFreq = "";
        private string m_StopFreq = "";
        private string m_SweepTime = "";
        private string m_MeasBw = "";
        private string m_Vbw = "";
        /// <summary>
        /// Points starts as the text "0", so a caller that parses it before any write gets zero
        /// instead of a parse failure on an empty string.
        /// </summary>
        private string m_Points = "0";
        private string m_Suppression = "";
        private string m_RfInput = "";
        private string m_CalState = "";
        private string m_TgPower = "";
        private string m_RfAtt = "";
        private string m_RfAttMode = "";
        private string m_PreAmp = "";
        private string m_InternalBiasTMode = "";
        private string m_InternalBiasTVoltage = "";
        private string m_InternalBiasTCurrent = "";
        /// <summary>
        /// These Int16 fields have no initializer and so start at the type default of 0, the same
        /// starting value the explicitly initialized switches use.
        /// </summary>
        private Int16 m_NrOfTraces;
        private Int16 m_SelectedTrace;
        private Int16 m_MarkerSearchRangeEnabled;
        private string m_MarkerSearchRange1Start = "";
        private string m_MarkerSearchRange1Stop = "";
        private string m_MarkerSearchRange2Start = "";
        private string m_MarkerSearchRange2Stop = "";
        private Int16 m_MarkerFreqCountEnabled;
        private string m_MarkerFreqCountLabel = "";
        private string m_MarkerFreqCountValue = "";
        private string m_CableModelName = "";
        private string m_ChannelPowerLabel = "";
        private string m_ChannelPower = "";
        private string m_OccupiedBw = "";
        private string m_TdmaPower = "";
        private string m_HarmonicDistortionPower = "";
        private string m_HarmonicDistortionPercentage = "";
        private string m_AmModulationDepth = "";
        /// <summary>
        /// Both ACLR channel counts are strings starting at "0". Nothing here checks them against
        /// MAXACLRPOWER or MAXADJPOWER, so a stored count and the number of rows actually filled
        /// can differ.
        /// </summary>
        private string m_AclrNrOfTxChannels = "0";
        private string m_AclrNrOfAdjChannels = "0";
        public DatasetXmlAclrPowerInfo[] datasetXmlAclrPowerInfo = new DatasetXmlAclrPowerInfo[MAXACLRPOWER];
        /// <summary>
        /// The total row is created at declaration, so it is never null even though the constructor
        /// leaves it alone.
        /// </summary>
        public DatasetXmlAclrPowerInfo datasetXmlAclrTotalPowerInfo = new DatasetXmlAclrPowerInfo();
        private string m_AclrTotalPassFailResult = "";
        public DatasetXmlAdjPowerInfo[] datasetXmlAdjPowerInfo = new DatasetXmlAdjPowerInfo[MAXADJPOWER];
        private string m_SemTxPower = "";
        private string m_SemTxBw = "";
        private string m_SemTotalPassFailResult = "";
        public DatasetXmlSemInfo[] datasetXmlSemInfo = new DatasetXmlSemInfo[MAXSEM];
        /// <summary>
        /// These arrays are public fields sized by this class's MAX constants and filled by the
        /// constructor; a caller that assigns a new array in place of one of them takes over
        /// filling its slots.
        /// </summary>
        public DatasetXmlTraceInfo[] datasetXmlTraceInfo = new DatasetXmlTraceInfo[MAXTRACES];
        public DatasetXmlLimitLineInfo[] datasetXmlLimitLineInfo = new DatasetXmlLimitLineInfo[MAXLIMITLINE];
        public DatasetXmlSpurEmInfo[] datasetXmlSpurEmInfo = new DatasetXmlSpurEmInfo[MAXLIMITLINE];
        private string m_TrigMode = "";
        private string m_Sweep = "";
        private string m_DigmodAntenna = "";
        private string m_DigmodPnOffset = "";
        private string m_DigmodSyncStatus = "";
        /// <summary>
        /// The only bool in the class; it starts false and stays false until a writer sets it.
        /// </summary>
        private bool m_HasMeasResults = false;
        private string m_DigModLimitsResult = "";
        private string m_ChannelTable = "";
        private string m_ChannelNr = "";
        private string m_WcdmaPowerSetting = "";
        private string m_WcdmaScramblingCode = "";
        /// <summary>
        /// Like Points, the spread factor and the LTE subframe count start as "0" rather than
        /// empty.
        /// </summary>
        private string m_Cdma2000SpreadFactor = "0";
        private string m_Cdma2000CodeOrder = "";
        private string m_Cdma2000PowerSettings = "";
        private string m_LteChanBw = "";
        private string m_LteCell = "";
        private string m_LteCyclicPrefixSetting = "";
        private string m_LteSubframes = "0";
        private string m_LteSyncsig = "";
        private string m_LteUpDownlink = "";
        private string m_LteIotDeployment = "";
        private string m_LteIotSequenceInfo = "";
        private string m_LteIotPrbIndex = "";
        private string m_TdcdmaSwitchPoint = "";
        private string m_TdcdmaSlotNumber = "";
        private string m_TdcdmaMaxUsers = "";
        private string m_TdcdmaScramblingCode = "";
        /// <summary>
        /// CarrierToNoise and CarrierToInterference are public string fields, not properties,
        /// though callers read and write them the same way; turning them into properties keeps the
        /// source syntax but changes what reflection sees and breaks already-compiled callers.
        /// </summary>
        public string CarrierToNoise = "";
        public string CarrierToInterference = "";
        private string m_RcvCisprBW = "";
        private string m_RcvMTime = "";
        private string m_RcvFixedFreq = "";
        private string m_RcvFixedPower = "";
        private string m_RcvScanStep = "";
        /// <summary>
        /// Starts at the Int16 default of 0, like the other receiver switch state.
        /// </summary>
        private Int16 m_RcvCisprBWEnabled;

        /// <summary>
        /// File Name with full path
        /// </summary>
        public string FileName
        {
            // The setter stores the path as given; it checks neither that the file exists nor that
            // it carries one of the extensions Util.IsValidDatasetExtension accepts.
            get { return m_fileName; }
            set { m_fileName = value; }
        }
        
        /// <summary>
        /// Password
        /// </summary>
        public string PassWord
        {
            get { return m_PassWord; }
            set { m_PassWord = value; }
        }

        /// <summary>
        /// Bitmap Name of Plot
        /// </summary>
        public string BitmapFileName
        {
            get { return m_bitmapFileName; }
            set { m_bitmapFileName = value; }
        }

        /// <summary>
        /// Name of measurement
        /// </summary>
        public string ApplicationName
        {
            get { return m_ApplicationName; }
            set { m_ApplicationName = value; }
        }

        /// <summary>
        /// Unicode Name of measurement
        /// </summary>
        public string UnicodeMeasurementName
        {
            get { return m_UnicodeMeasurementName; }
            set { m_UnicodeMeasurementName = value; }
        }
        
        /// <summary>
        /// X axis range
        /// </summary>
        public string XValueRange
        {
            get { return m_XValueRange; }
            set { m_XValueRange = value; }
        }

        /// <summary>
        /// Center frequency
        /// </summary>
        public string CenterFreq
        {
            get { return m_CenterFreq; }
            set { m_CenterFreq = value; }
        }

        /// <summary>
        /// Span
        /// </summary>
        public string Span
        {
            get { return m_Span; }
            set { m_Span = value; }
        }

        /// <summary>
        /// Start frequency
        /// </summary>
        public string StartFreq
        {
            get { return m_StartFreq; }
            set { m_StartFreq = value; }
        }

        /// <summary>
        /// Stop frequency
        /// </summary>
        public string StopFreq
        {
            get { return m_StopFreq; }
            set { m_StopFreq = value; }
        }

        /// <summary>
        /// Sweep Time
        /// </summary>
        public string SweepTime
        {
            get { return m_SweepTime; }
            set { m_SweepTime = value; }
        }

        /// <summary>
        /// IF/Measurement BW
        /// </summary>
        public string MeasBw
        {
            get { return m_MeasBw; }
            set { m_MeasBw = value; }
        }

        /// <summary>
        /// Video BW
        /// </summary>
        public string Vbw
        {
            get { return m_Vbw; }
            set { m_Vbw = value; }
        }

        /// <summary>
        /// Number of points
        /// </summary>
        public string Points
        {
            // Held as text, so a caller that needs the number must parse it; the "0" default
            // parses to zero.
            get { return m_Points; }
            set { m_Points = value; }
        }

        /// <summary>
        /// Noise suppression isolation
        /// </summary>
        public string Suppression
        {
            get { return m_Suppression; }
            set { m_Suppression = value; }
        }

        /// <summary>
        /// RF input 1 or 2
        /// </summary>
        public string RfInput
        {
            get { return m_RfInput; }
            set { m_RfInput = value; }
        }

        /// <summary>
        /// Calibrated ON/OFF
        /// </summary>
        public string CalState
        {
            get { return m_CalState; }
            set { m_CalState = value; }
        }

        /// <summary>
        /// Tracking Generator Power
        /// </summary>
        public string TgPower
        {
            get { return m_TgPower; }
            set { m_TgPower = value; }
        }

        /// <summary>
        /// RF Attenuation (Last used attenuation)
        /// </summary>
        public string RfAtt
        {
            get { return m_RfAtt; }
            set { m_RfAtt = value; }
        }

        /// <summary>
        /// RF Attenuation Mode
        /// </summary>
        public string RfAttMode
        {
            get { return m_RfAttMode; }
            set { m_RfAttMode = value; }
        }

        /// <summary>
        /// RF Preamplifier
        /// </summary>
        public string PreAmp
        {
            get { return m_PreAmp; }
            set { m_PreAmp = value; }
        }

        /// <summary>
        /// Internal Bias Tee mode
        /// </summary>
        public string InternalBiasTMode
        {
            get { return m_InternalBiasTMode; }
            set { m_InternalBiasTMode = value; }
        }

        /// <summary>
        /// Internal Bias Tee voltage
        /// </summary>
        public string InternalBiasTVoltage
        {
            get { return m_InternalBiasTVoltage; }
            set { m_InternalBiasTVoltage = value; }
        }

        /// <summary>
        /// Internal Bias Tee current
        /// </summary>
        public string InternalBiasTCurrent
        {
            get { return m_InternalBiasTCurrent; }
            set { m_InternalBiasTCurrent = value; }
        }

        /// <summary>
        /// Number of traces
        /// </summary>
        public Int16 NrOfTraces
        {
            // Being Int16, it can hold at most 32767; the setter does not compare it with
            // MAXTRACES or with the filled trace array.
            get { return m_NrOfTraces; }
            set { m_NrOfTraces = value; }
        }
        
        /// <summary>
        /// Selected trace - 0: "Trace 1", 1: "Trace 2", ...
        /// </summary>
        public Int16 SelectedTrace
        {
            // The setter stores negative values and values past NrOfTraces unchanged, so any code
            // that uses this as an index into datasetXmlTraceInfo must check the range itself.
            get { return m_SelectedTrace; }
            set { m_SelectedTrace = value; }
        }

        /// <summary>
        /// Marker search range enabled
        /// </summary>
        public Int16 MarkerSearchRangeEnabled
        {
            // The two start and stop pairs below are stored and returned whatever this switch
            // holds; the switch does not clear or hide them.
            get { return m_MarkerSearchRangeEnabled; }
            set { m_MarkerSearchRangeEnabled = value; }
        }

        /// <summary>
        /// Marker search range 1 start
        /// </summary>
        public string MarkerSearchRange1Start
        {
            get { return m_MarkerSearchRange1Start; }
            set { m_MarkerSearchRange1Start = value; }
        }

        /// <summary>
        /// Marker search range 1 stop
        /// </summary>
        public string MarkerSearchRange1Stop
        {
            get { return m_MarkerSearchRange1Stop; }
            set { m_MarkerSearchRange1Stop = value; }
        }

        /// <summary>
        /// Marker search range 2 start
        /// </summary>
        public string MarkerSearchRange2Start
        {
            get { return m_MarkerSearchRange2Start; }
            set { m_MarkerSearchRange2Start = value; }
        }

        /// <summary>
        /// Marker search range 2 stop
        /// </summary>
        public string MarkerSearchRange2Stop
        {
            get { return m_MarkerSearchRange2Stop; }
            set { m_MarkerSearchRange2Stop = value; }
        }

        /// <summary>
        /// Marker frequency count enabled
        /// </summary>
        public Int16 MarkerFreqCountEnabled
        {
            // The label and value that follow start empty and are set independently of this
            // switch.
            get { return m_MarkerFreqCountEnabled; }
            set { m_MarkerFreqCountEnabled = value; }
        }

        /// <summary>
        /// Marker frequency count label
        /// </summary>
        public string MarkerFreqCountLabel
        {
            get { return m_MarkerFreqCountLabel; }
            set { m_MarkerFreqCountLabel = value; }
        }

        /// <summary>
        /// Marker frequency count value
        /// </summary>
        public string MarkerFreqCountValue
        {
            get { return m_MarkerFreqCountValue; }
            set { m_MarkerFreqCountValue = value; }
        }

        /// <summary>
        /// Cable model
        /// </summary>
        public string CableModelName
        {
            get { return m_CableModelName; }
            set { m_CableModelName = value; }
        }

        /// <summary>
        /// Channel Power label
        /// </summary>
        public string ChannelPowerLabel
        {
            get { return m_ChannelPowerLabel; }
            set { m_ChannelPowerLabel = value; }
        }

        /// <summary>
        /// Channel Power result
        /// </summary>
        public string ChannelPower
        {
            get { return m_ChannelPower; }
            set { m_ChannelPower = value; }
        }

        /// <summary>
        /// Occupied Bw result
        /// </summary>
        public string OccupiedBw
        {
            get { return m_OccupiedBw; }
            set { m_OccupiedBw = value; }
        }

        /// <summary>
        /// TDMA Power result
        /// </summary>
        public string TdmaPower
        {
            get { return m_TdmaPower; }
            set { m_TdmaPower = value; }
        }

        /// <summary>
        /// Harmonic Distortion Power result
        /// </summary>
        public string HarmonicDistortionPower
        {
            get { return m_HarmonicDistortionPower; }
            set { m_HarmonicDistortionPower = value; }
        }

        /// <summary>
        /// Harmonic Distortion Percentage result
        /// </summary>
        public string HarmonicDistortionPercentage
        {
            get { return m_HarmonicDistortionPercentage; }
            set { m_HarmonicDistortionPercentage = value; }
        }

        /// <summary>
        /// AMModulationDepth result
        /// </summary>
        public string AmModulationDepth
        {
            get { return m_AmModulationDepth; }
            set { m_AmModulationDepth = value; }
        }

        /// <summary>
        /// Number of Tx channels
        /// </summary>
        public string AclrNrOfTxChannels
        {
            // Stored as text with a "0" default; if a parsed value above MAXACLRPOWER were used as
            // a loop bound over datasetXmlAclrPowerInfo, the loop would run past the array.
            get { return m_AclrNrOfTxChannels; }
            set { m_AclrNrOfTxChannels = value; }
        }

        /// <summary>
        /// Number of Adj Tx channels
        /// </summary>
        public string AclrNrOfAdjChannels
        {
            // The same holds against MAXADJPOWER when this count drives a loop over
            // datasetXmlAdjPowerInfo.
            get { return m_AclrNrOfAdjChannels; }
            set { m_AclrNrOfAdjChannels = value; }
        }

        /// <summary>
        /// Total PassFailResult for ACLR
        /// </summary>
        public string AclrTotalPassFailResult
        {
            // The overall ACLR verdict is stored directly; it is not computed from the per-row
            // values in datasetXmlAclrPowerInfo.
            get { return m_AclrTotalPassFailResult; }
            set { m_AclrTotalPassFailResult = value; }
        }

        /// <summary>
        /// Tx power
        /// </summary>
        public string SemTxPower
        {
            get { return m_SemTxPower; }
            set { m_SemTxPower = value; }
        }
        /// <summary>
        /// The companion to SemTxPower, kept as text like the per-row values in datasetXmlSemInfo.
        /// </summary>
        public string SemTxBw
        {
            get { return m_SemTxBw; }
            set { m_SemTxBw = value; }
        }

        /// <summary>
        /// Total PassFailResult for Spectrum Emission Mask
        /// </summary>
        public string SemTotalPassFailResult
        {
            // The mask verdict is stored as given; it is not derived from the LimitResult of any
            // datasetXmlSemInfo row.
            get { return m_SemTotalPassFailResult; }
            set { m_SemTotalPassFailResult = value; }
        }

        /// <summary>
        /// Trigger Mode (single, continuous, external)
        /// </summary>
        public string TrigMode
        {
            get { return m_TrigMode; }
            set { m_TrigMode = value; }
        }
        
        /// <summary>
        /// Sweep/Measurement State (Running or Stopped)
        /// </summary>
        public string Sweep
        {
            get { return m_Sweep; }
            set { m_Sweep = value; }
        }

        /// <summary>
        /// Digital Mod Selected Antenna
        /// </summary>
        public string DigmodAntenna
        {
            get { return m_DigmodAntenna; }
            set { m_DigmodAntenna = value; }
        }
        public string DigmodPnOffset
        {
            get { return m_DigmodPnOffset; }
            set { m_DigmodPnOffset = value; }
        }
        public string DigmodSyncStatus
        {
            get { return m_DigmodSyncStatus; }
            set { m_DigmodSyncStatus = value; }
        }
       
        /// <summary>
        /// Total PassFailResult for Digital Modulation
        /// </summary>
        public string DigModLimitsResult
        {
            get { return m_DigModLimitsResult; }
            set { m_DigModLimitsResult = value; }
        }

        /// <summary>
        /// Channel Table
        /// </summary>
        public string ChannelTable
        {
            get { return m_ChannelTable; }
            set { m_ChannelTable = value; }
        }
        /// <summary>
        /// Channel number
        /// </summary>
        public string ChannelNr
        {
            get { return m_ChannelNr; }
            set { m_ChannelNr = value; }
        }
        
        /// <summary>
        /// WCDMA power setting
        /// </summary>
        public string WcdmaPowerSetting
        {
            get { return m_WcdmaPowerSetting; }
            set { m_WcdmaPowerSetting = value; }
        }
        /// <summary>
        /// ScramblingCode number
        /// </summary>
        public string WcdmaScramblingCode
        {
            get { return m_WcdmaScramblingCode; }
            set { m_WcdmaScramblingCode = value; }
        }
        /// <summary>
        /// SpreadFactor
        /// </summary>
        public string Cdma2000SpreadFactor
        {
            // Starts at "0" rather than empty, so parsing it before a write yields zero.
            get { return m_Cdma2000SpreadFactor; }
            set { m_Cdma2000SpreadFactor = value; }
        }
        /// <summary>
        /// CodeOrder number
        /// </summary>
        public string Cdma2000CodeOrder
        {
            get { return m_Cdma2000CodeOrder; }
            set { m_Cdma2000CodeOrder = value; }
        }
        /// <summary>
        /// PowerSettings number
        /// </summary>
        public string Cdma2000PowerSettings
        {
            get { return m_Cdma2000PowerSettings; }
            set { m_Cdma2000PowerSettings = value; }
        }

        // LTE result strings and result values

        /// <summary>
        /// Channel bandwidth
        /// </summary>
        public string LteChanBw
        {
            get { return m_LteChanBw; }
            set { m_LteChanBw = value; }
        }

        /// <summary>
        /// Cell ID
        /// </summary>
        public string LteCell
        {
            get { return m_LteCell; }
            set { m_LteCell = value; }
        }

        /// <summary>
        /// Cyclic Prefix setting
        /// </summary>
        public string LteCyclicPrefixSetting
        {
            get { return m_LteCyclicPrefixSetting; }
            set { m_LteCyclicPrefixSetting = value; }
        }
        
        /// <summary>
        /// Subframes
        /// </summary>
        public string LteSubframes
        {
            // Starts at "0", the same as the other count-like strings in this class.
            get { return m_LteSubframes; }
            set { m_LteSubframes = value; }
        }

        /// <summary>
        /// Sync Signal setting
        /// </summary>
        public string LteSyncsig
        {
            get { return m_LteSyncsig; }
            // Written in block form but, like every other setter here, it only stores the value.
            set 
            { 
                m_LteSyncsig = value; 
            }
        }

        /// <summary>
        /// Uplink/Downlink setting
        /// </summary>
        public string LteUpDownlink
        {
            get { return m_LteUpDownlink; }
            set { m_LteUpDownlink = value; }
        }

        /// <summary>
        /// LTE IOT Deployment setting
        /// </summary>
        public string LteIotDeployment
        {
            get { return m_LteIotDeployment; }
            set { m_LteIotDeployment = value; }
        }

        /// <summary>
        /// LTE IOT Sequence Info
        /// </summary>
        public string LteIotSequenceInfo
        {
            get { return m_LteIotSequenceInfo; }
            set { m_LteIotSequenceInfo = value; }
        }

        /// <summary>
        /// LTE IOT PRB INDEX
        /// </summary>
        public string LteIotPrbIndex
        {
            get { return m_LteIotPrbIndex; }
            set { m_LteIotPrbIndex = value; }
        }

        // TD-CDMA strings and result values

        /// <summary>
        /// Switch Point
        /// </summary>
        public string TdcdmaSwitchPoint
        {
            get { return m_TdcdmaSwitchPoint; }
            set { m_TdcdmaSwitchPoint = value; }
        }
        
        /// <summary>
        /// Slot number
        /// </summary>
        public string TdcdmaSlotNumber
        {
            get { return m_TdcdmaSlotNumber; }
            set { m_TdcdmaSlotNumber = value; }
        }

        /// <summary>
        /// Max Users
        /// </summary>
        public string TdcdmaMaxUsers
        {
            get { return m_TdcdmaMaxUsers; }
            set { m_TdcdmaMaxUsers = value; }
        }

        /// <summary>
        /// Scrambling Code
        /// </summary>
        public string TdcdmaScramblingCode
        {
            get { return m_TdcdmaScramblingCode; }
            set { m_TdcdmaScramblingCode = value; }
        }

        // Receiver results

        /// <summary>
        /// Receiver -  CISPR Bandwidth enabled
        /// </summary>
        public Int16 RcvCisprBWEnabled
        {
            // Starts at 0; RcvCisprBW below keeps its text whatever this switch holds.
            get { return m_RcvCisprBWEnabled; }
            set { m_RcvCisprBWEnabled = value; }
        }
        
        /// <summary>
        /// Receiver - CISPR Bandwidth label and value
        /// </summary>
        public string RcvCisprBW
        {
            get { return m_RcvCisprBW; }
            set { m_RcvCisprBW = value; }
        }

        /// <summary>
        /// Receiver - Measurement Time label and value
        /// </summary>
        public string RcvMTime
        {
            get { return m_RcvMTime; }
            set { m_RcvMTime = value; }
        }
        /// <summary>
        /// Receiver - Fixed frequency label and value
        /// </summary>
        public string RcvFixedFreq
        {
            get { return m_RcvFixedFreq; }
            set { m_RcvFixedFreq = value; }
        }
        /// <summary>
        /// Receiver - Fixed power label and value
        /// </summary>
        public string RcvFixedPower
        {
            get { return m_RcvFixedPower; }
            set { m_RcvFixedPower = value; }
        }

        /// <summary>
        /// Receiver - Scan Step
        /// </summary>
        public string RcvScanStep
        {
            get { return m_RcvScanStep; }
            set { m_RcvScanStep = value; }
        }

      /// <summary>
        /// Does the dataset contain measurement results
        /// </summary>
        public bool HasMeasResults
        {
            // The flag is not derived from ChannelPower or any other result field, so a writer
            // that stores results must set it separately for readers to see true.
            get { return m_HasMeasResults; }
            set { m_HasMeasResults = value; }
        }

        
    }
}
