/*
 * Builds a report from the measurement files held in the tree at m_treeRoot and passes it to the
 * List & Label component on m_form. Each public entry point sets a wait cursor and calls
 * CreateReportDataSet. That method gathers per-file and general information, then fills the empty
 * schema made by CreateDataStructure. Only when it returns true and at least one file was found
 * does control go on to ReportToFile, ReportToPreviewOrPrinter or ReportToDesigner. Those three
 * share m_form.listLabel, so each sets the licensing option and data source again. Output needs
 * the layout file DataResults.lst in the application's startup folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using combit.ListLabel15;
using Report.Code.ModelViewController.Model;
using Report.Code.ModelViewController.View.Forms;
using Report.Properties;

namespace Report.Code.ModelViewController.Controller
{
    internal partial class ReportController
    {
        /// <summary>
        /// Defines the empty schema the report fills: a DataSet named Root with the tables Dataset,
        /// FrontPage, FooterLogo and CommonInfo, added in that order and with no rows.
        /// CreateReportDataSet looks tables up by name and writes FrontPage and FooterLogo columns
        /// by name. The set becomes the List &amp; Label data source, so its table and column names
        /// are the fields the layout works with. Renaming or retyping a column here must therefore
        /// be matched in the code that writes it and in DataResults.lst.
        /// </summary>
        private DataSet CreateDataStructure()
        {
            var dataset = new DataSet("Root");
            // Dataset holds the per-file values. Most of its columns are strings, so a number
            // assigned to one of them is stored as its text. The int columns (PassFailLevel,
            // DatasetNr, ReportWidthInInch, Points, NrOfTraces, SelectedTrace and the flag-like
            // columns) keep numeric values the layout can compare.
            var dataTable = new DataTable("Dataset");
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("Date", typeof(string));
            dataTable.Columns.Add("Time", typeof(string));
            dataTable.Columns.Add("Site", typeof(string));
            dataTable.Columns.Add("ModelNumber", typeof(string));
            dataTable.Columns.Add("SerialNumber", typeof(string));
            dataTable.Columns.Add("User", typeof(string));
            dataTable.Columns.Add("GpsLatitude", typeof(string));
            dataTable.Columns.Add("GpsLongitude", typeof(string));
            dataTable.Columns.Add("GpsAltitude", typeof(string));
            dataTable.Columns.Add("PassFail", typeof(string));
            dataTable.Columns.Add("PassFailLevel", typeof(int));
            dataTable.Columns.Add("DatasetNr", typeof(int));
            dataTable.Columns.Add("BitmapFileName", typeof(string));
            // ReportWidthInInch and the Show/Has columns after it are typed int, not bool, so the
            // code that writes them must supply values that convert to int. The FrontPage and
            // FooterLogo tables use bool for their switches instead.
            dataTable.Columns.Add("ReportWidthInInch", typeof(int));
            dataTable.Columns.Add("ShowMeasSetup", typeof(int));
            dataTable.Columns.Add("HasMeasResults", typeof(int));
            dataTable.Columns.Add("ShowMeasResults", typeof(int));
            dataTable.Columns.Add("ShowMarkers", typeof(int));
            dataTable.Columns.Add("InstrumentMode", typeof(string));
            dataTable.Columns.Add("CalibrationState", typeof(string));
            dataTable.Columns.Add("RfAttenuation", typeof(string));
            dataTable.Columns.Add("RfAttenuationMode", typeof(string));
            dataTable.Columns.Add("PreAmp", typeof(string));
            dataTable.Columns.Add("TgPower", typeof(string));
            dataTable.Columns.Add("SweepTime", typeof(string));
            dataTable.Columns.Add("MeasureTime", typeof(string));
            dataTable.Columns.Add("Vbw", typeof(string));
            dataTable.Columns.Add("Rbw", typeof(string));
            dataTable.Columns.Add("Cisprbw", typeof(string));
            dataTable.Columns.Add("Points", typeof(int));
            dataTable.Columns.Add("Suppression", typeof(string));
            dataTable.Columns.Add("RfInput", typeof(string));
            dataTable.Columns.Add("CenterFreq", typeof(string));
            dataTable.Columns.Add("Span", typeof(string));
            dataTable.Columns.Add("StartFreq", typeof(string));
            dataTable.Columns.Add("StopFreq", typeof(string));
            dataTable.Columns.Add("ScanStep", typeof(string));
            dataTable.Columns.Add("FixedFreq", typeof(string));
            dataTable.Columns.Add("FixedFreqPower", typeof(string));
            dataTable.Columns.Add("NrOfTraces", typeof(int));
            dataTable.Columns.Add("SelectedTrace", typeof(int));
            // Adds two sets of per-measurement settings, suffixed 1 and 2. With i = 0 the names
            // run from MeasMode1 to TraceStyle1, and with i = 1 from MeasMode2 to TraceStyle2,
            // giving 18 columns in all. The short counter is promoted to int by i + 1, so the
            // suffix is written as a plain number.
            for (short i = 0; i < 2; i++)
            {
                dataTable.Columns.Add("MeasMode" + (i + 1), typeof(string));
                dataTable.Columns.Add("RefLevel" + (i + 1), typeof(string));
                dataTable.Columns.Add("RefOffset" + (i + 1), typeof(string));
                dataTable.Columns.Add("YvalueRange" + (i + 1), typeof(string));
                dataTable.Columns.Add("MeasFormat" + (i + 1), typeof(string));
                dataTable.Columns.Add("TraceMode" + (i + 1), typeof(string));
                dataTable.Columns.Add("TraceDetector" + (i + 1), typeof(string));
                dataTable.Columns.Add("CableLoss" + (i + 1), typeof(string));
                dataTable.Columns.Add("TraceStyle" + (i + 1), typeof(string));
            }
            // Adds three marker columns for every trace and marker pair, MAXTRACES × MAXMARKERS ×
            // 3 columns in all. For example, j = 1 and k = 2 give Trace2MarkerLabel3,
            // Trace2MarkerXValue3 and Trace2MarkerYValue3. Changing either constant in
            // DatasetXmlInfo changes which of these field names exist.
            for (short j = 0; j < DatasetXmlInfo.MAXTRACES; j++)
            {
                for (short k = 0; k < DatasetXmlInfo.MAXMARKERS; k++)
                {
                    dataTable.Columns.Add("Trace" + (j + 1) + "MarkerLabel" + (k + 1), typeof(string));
                    dataTable.Columns.Add("Trace" + (j + 1) + "MarkerXValue" + (k + 1), typeof(string));
                    dataTable.Columns.Add("Trace" + (j + 1) + "MarkerYValue" + (k + 1), typeof(string));
                }
            }
            dataTable.Columns.Add("BiasTMode", typeof(string));
            dataTable.Columns.Add("BiasTVoltage", typeof(string));
            dataTable.Columns.Add("BiasTCurrent", typeof(string));
            // Each Enabled column from here on is int, like the Show flags above, while the names,
            // results and values next to it are strings.
            dataTable.Columns.Add("MarkerSearchRangeEnabled", typeof(int));
            dataTable.Columns.Add("MarkerSearchRange1Start", typeof(string));
            dataTable.Columns.Add("MarkerSearchRange1Stop", typeof(string));
            dataTable.Columns.Add("MarkerSearchRange2Start", typeof(string));
            dataTable.Columns.Add("MarkerSearchRange2Stop", typeof(string));
            dataTable.Columns.Add("MarkerFreqCountEnabled", typeof(int));
            dataTable.Columns.Add("MarkerFreqCountLabel", typeof(string));
            dataTable.Columns.Add("MarkerFreqCountValue", typeof(string));
            dataTable.Columns.Add("XValueRange", typeof(string));
            dataTable.Columns.Add("CableModelName", typeof(string));
            // The limit and threshold line columns repeat one block of ten names for the suffixes
            // none, 2, 3 and 4, written out rather than looped. The first block has no suffix, so
            // its names are LimitLineUpperEnabled and LowerThresholdLineValue, not
            // LimitLineUpper1Enabled.
            dataTable.Columns.Add("LimitLineUpperEnabled", typeof(int));
            dataTable.Columns.Add("LimitLineUpperName", typeof(string));
            dataTable.Columns.Add("LimitLineUpperResult", typeof(string));
            dataTable.Columns.Add("UpperThresholdLineEnabled", typeof(int));
            dataTable.Columns.Add("UpperThresholdLineValue", typeof(string));
            dataTable.Columns.Add("LimitLineLowerEnabled", typeof(int));
            dataTable.Columns.Add("LimitLineLowerName", typeof(string));
            dataTable.Columns.Add("LimitLineLowerResult", typeof(string));
            dataTable.Columns.Add("LowerThresholdLineEnabled", typeof(int));
            dataTable.Columns.Add("LowerThresholdLineValue", typeof(string));
            dataTable.Columns.Add("LimitLineUpper2Enabled", typeof(int));
            dataTable.Columns.Add("LimitLineUpper2Name", typeof(string));
            dataTable.Columns.Add("LimitLineUpper2Result", typeof(string));
            dataTable.Columns.Add("UpperThresholdLine2Enabled", typeof(int));
            dataTable.Columns.Add("UpperThresholdLine2Value", typeof(string));
            dataTable.Columns.Add("LimitLineLower2Enabled", typeof(int));
            dataTable.Columns.Add("LimitLineLower2Name", typeof(string));
            dataTable.Columns.Add("LimitLineLower2Result", typeof(string));
            dataTable.Columns.Add("LowerThresholdLine2Enabled", typeof(int));
            dataTable.Columns.Add("LowerThresholdLine2Value", typeof(string));
            dataTable.Columns.Add("LimitLineUpper3Enabled", typeof(int));
            dataTable.Columns.Add("LimitLineUpper3Name", typeof(string));
            dataTable.Columns.Add("LimitLineUpper3Result", typeof(string));
            dataTable.Columns.Add("UpperThresholdLine3Enabled", typeof(int));
            dataTable.Columns.Add("UpperThresholdLine3Value", typeof(string));
            dataTable.Columns.Add("LimitLineLower3Enabled", typeof(int));
            dataTable.Columns.Add("LimitLineLower3Name", typeof(string));
            dataTable.Columns.Add("LimitLineLower3Result", typeof(string));
            dataTable.Columns.Add("LowerThresholdLine3Enabled", typeof(int));
            dataTable.Columns.Add("LowerThresholdLine3Value", typeof(string));
            dataTable.Columns.Add("LimitLineUpper4Enabled", typeof(int));
            dataTable.Columns.Add("LimitLineUpper4Name", typeof(string));
            dataTable.Columns.Add("LimitLineUpper4Result", typeof(string));
            dataTable.Columns.Add("UpperThresholdLine4Enabled", typeof(int));
            dataTable.Columns.Add("UpperThresholdLine4Value", typeof(string));
            dataTable.Columns.Add("LimitLineLower4Enabled", typeof(int));
            dataTable.Columns.Add("LimitLineLower4Name", typeof(string));
            dataTable.Columns.Add("LimitLineLower4Result", typeof(string));
            dataTable.Columns.Add("LowerThresholdLine4Enabled", typeof(int));
            dataTable.Columns.Add("LowerThresholdLine4Value", typeof(string));
            dataTable.Columns.Add("DisplayLineEnabled", typeof(int));
            dataTable.Columns.Add("DisplayLineValue", typeof(string));
            dataTable.Columns.Add("DisplayLine2Enabled", typeof(int));
            dataTable.Columns.Add("DisplayLine2Value", typeof(string));
            dataTable.Columns.Add("ChannelPowerLabel", typeof(string));
            dataTable.Columns.Add("ChannelPower", typeof(string));
            dataTable.Columns.Add("OccupiedBw", typeof(string));
            dataTable.Columns.Add("TdmaPower", typeof(string));
            dataTable.Columns.Add("HarmonicDistortionPower", typeof(string));
            dataTable.Columns.Add("HarmonicDistortionPercentage", typeof(string));
            dataTable.Columns.Add("AmModulationDepth", typeof(string));
            // Two columns per index up to MAXACLRPOWER: i = 0 gives AclrLabel1 and AclrPower1. The
            // three total columns after the loop carry no number.
            for (short i = 0; i < DatasetXmlInfo.MAXACLRPOWER; i++)
            {
                dataTable.Columns.Add("AclrLabel" + (i + 1), typeof(string));
                dataTable.Columns.Add("AclrPower" + (i + 1), typeof(string));
            }
            dataTable.Columns.Add("AclrTotalLabel", typeof(string));
            dataTable.Columns.Add("AclrTotalPower", typeof(string));
            dataTable.Columns.Add("AclrTotalPassFailResult", typeof(string));
            // Three columns per index up to MAXADJPOWER. For example, i = 0 gives AdjLabel1,
            // AdjLower1 and AdjUpper1.
            for (short i = 0; i < DatasetXmlInfo.MAXADJPOWER; i++)
            {
                dataTable.Columns.Add("AdjLabel" + (i + 1), typeof(string));
                dataTable.Columns.Add("AdjLower" + (i + 1), typeof(string));
                dataTable.Columns.Add("AdjUpper" + (i + 1), typeof(string));
            }
            dataTable.Columns.Add("CarrierToNoise", typeof(string));
            dataTable.Columns.Add("CarrierToInterference", typeof(string));
            dataTable.Columns.Add("SemTxPower", typeof(string));
            dataTable.Columns.Add("SemTxBw", typeof(string));
            dataTable.Columns.Add("SemTotalPassFailResult", typeof(string));
            // Eight columns per index up to MAXSEM. For i = 0 they run from SemRangeLow1 to
            // SemLimitResult1, so MAXSEM × 8 columns in all.
            for (short i = 0; i < DatasetXmlInfo.MAXSEM; i++)
            {
                dataTable.Columns.Add("SemRangeLow" + (i + 1), typeof(string));
                dataTable.Columns.Add("SemRangeUp" + (i + 1), typeof(string));
                dataTable.Columns.Add("SemRbw" + (i + 1), typeof(string));
                dataTable.Columns.Add("SemFrequency" + (i + 1), typeof(string));
                dataTable.Columns.Add("SemPowerAbs" + (i + 1), typeof(string));
                dataTable.Columns.Add("SemPowerRel" + (i + 1), typeof(string));
                dataTable.Columns.Add("SemLimit" + (i + 1), typeof(string));
                dataTable.Columns.Add("SemLimitResult" + (i + 1), typeof(string));
            }
            // The SpurEm columns are counted by MAXLIMITLINE, with five columns per index.
            // Changing that constant therefore also changes how many SpurEm fields exist.
            for (short i = 0; i < DatasetXmlInfo.MAXLIMITLINE; i++)
            {
                dataTable.Columns.Add("SpurEmRangeLow" + (i + 1), typeof(string));
                dataTable.Columns.Add("SpurEmRangeUp" + (i + 1), typeof(string));
                dataTable.Columns.Add("SpurEmRbw" + (i + 1), typeof(string));
                dataTable.Columns.Add("SpurEmFrequency" + (i + 1), typeof(string));
                dataTable.Columns.Add("SpurEmPower" + (i + 1), typeof(string));
            }
            dataTable.Columns.Add("TrigMode", typeof(string));
            dataTable.Columns.Add("Sweep", typeof(string));
            dataTable.Columns.Add("DigmodAntenna", typeof(string));
            dataTable.Columns.Add("DigmodPnOffset", typeof(string));
            dataTable.Columns.Add("DigmodSyncStatus", typeof(string));
            dataTable.Columns.Add("LteUpDownlink", typeof(string));
            dataTable.Columns.Add("ChannelTable", typeof(string));
            dataTable.Columns.Add("ChannelNr", typeof(string));
            dataTable.Columns.Add("WcdmaPowerSetting", typeof(string));
            dataTable.Columns.Add("WcdmaScramblingCode", typeof(string));
            dataTable.Columns.Add("Cdma2000SpreadFactor", typeof(string));
            dataTable.Columns.Add("Cdma2000CodeOrder", typeof(string));
            dataTable.Columns.Add("Cdma2000PowerSettings", typeof(string));
            dataTable.Columns.Add("LteChanBw", typeof(string));
            dataTable.Columns.Add("LteCell", typeof(string));
            dataTable.Columns.Add("LteCyclicPrefixSetting", typeof(string));
            dataTable.Columns.Add("LteSubframes", typeof(string));
            dataTable.Columns.Add("LteSyncsig", typeof(string));
            dataTable.Columns.Add("LteCellIDStatus", typeof(string));
            dataTable.Columns.Add("TdscdmaMaxUsers", typeof(string));
            dataTable.Columns.Add("TdscdmaScramblingCode", typeof(string));
            dataTable.Columns.Add("TdscdmaSlotNumber", typeof(string));
            dataTable.Columns.Add("TdscdmaSwitchPoint", typeof(string));
            dataTable.Columns.Add("LteIotDeployment", typeof(string));
            dataTable.Columns.Add("LteIotSequenceInfo", typeof(string));
            dataTable.Columns.Add("LteIotPrbIndex", typeof(string));
            // Each table is added to the set only after all of its columns exist; the three tables
            // that follow are built and added the same way.
            dataset.Tables.Add(dataTable);
            // The FrontPage table gets one row, added in CreateReportDataSet, that holds the
            // cover picture settings. Height and Width are doubles, so the values assigned to them
            // must convert to double.
            var frontPageTable = new DataTable("FrontPage");
            frontPageTable.Columns.Add("Enabled", typeof(bool));
            frontPageTable.Columns.Add("FileName", typeof(string));
            frontPageTable.Columns.Add("Height", typeof(double));
            frontPageTable.Columns.Add("Width", typeof(double));
            dataset.Tables.Add(frontPageTable);
            // FooterLogo gets a single row in CreateReportDataSet. ShowRandS comes from
            // ShowRSFooter, ShowCompany from ShowCompanyFooter and FileName from
            // FooterPictureFilename, and both switches are typed bool.
            var footerLogoTable = new DataTable("FooterLogo");
            footerLogoTable.Columns.Add("ShowRandS", typeof(bool));
            footerLogoTable.Columns.Add("ShowCompany", typeof(bool));
            footerLogoTable.Columns.Add("FileName", typeof(string));
            dataset.Tables.Add(footerLogoTable);
            // CommonInfo holds header values and the many Label columns, kept apart from the
            // per-file Dataset table. CreateReportDataSet passes this set, the general
            // information, ShowHeader and the report language to AddCommonInfoRow.
            var commonInfoTable = new DataTable("CommonInfo");
            // ShowHeader is an int here, while the switches in FrontPage and FooterLogo are bool.
            commonInfoTable.Columns.Add("ShowHeader", typeof(int));
            commonInfoTable.Columns.Add("ModelNumber", typeof(string));
            commonInfoTable.Columns.Add("SerialNumber", typeof(string));
            commonInfoTable.Columns.Add("Site", typeof(string));
            commonInfoTable.Columns.Add("Measurement", typeof(string));
            commonInfoTable.Columns.Add("User", typeof(string));
            commonInfoTable.Columns.Add("GpsLatitude", typeof(string));
            commonInfoTable.Columns.Add("GpsLongitude", typeof(string));
            commonInfoTable.Columns.Add("GpsAltitude", typeof(string));
            commonInfoTable.Columns.Add("Comments", typeof(string));
            commonInfoTable.Columns.Add("GeneralInformationLabel", typeof(string));
            commonInfoTable.Columns.Add("DateLabel", typeof(string));
            commonInfoTable.Columns.Add("InstrumentLabel", typeof(string));
            commonInfoTable.Columns.Add("SiteLabel", typeof(string));
            commonInfoTable.Columns.Add("MeasurementLabel", typeof(string));
            commonInfoTable.Columns.Add("UserLabel", typeof(string));
            commonInfoTable.Columns.Add("GpsLatitudeLabel", typeof(string));
            commonInfoTable.Columns.Add("GpsLongitudeLabel", typeof(string));
            commonInfoTable.Columns.Add("CommentsLabel", typeof(string));
            commonInfoTable.Columns.Add("MeasSettingsLabel", typeof(string));
            commonInfoTable.Columns.Add("MeasResultsLabel", typeof(string));
            commonInfoTable.Columns.Add("MarkersLabel", typeof(string));
            commonInfoTable.Columns.Add("InstrumentModeLabel", typeof(string));
            commonInfoTable.Columns.Add("CalibrationStateLabel", typeof(string));
            commonInfoTable.Columns.Add("RfAttenuationLabel", typeof(string));
            commonInfoTable.Columns.Add("RfAttenuationModeLabel", typeof(string));
            commonInfoTable.Columns.Add("PreAmpLabel", typeof(string));
            commonInfoTable.Columns.Add("TgPowerLabel", typeof(string));
            commonInfoTable.Columns.Add("RbwLabel", typeof(string));
            commonInfoTable.Columns.Add("VbwLabel", typeof(string));
            commonInfoTable.Columns.Add("CisprbwLabel", typeof(string));
            commonInfoTable.Columns.Add("PointsLabel", typeof(string));
            commonInfoTable.Columns.Add("SuppressionLabel", typeof(string));
            commonInfoTable.Columns.Add("RfInputLabel", typeof(string));
            commonInfoTable.Columns.Add("CenterFreqLabel", typeof(string));
            commonInfoTable.Columns.Add("SpanLabel", typeof(string));
            commonInfoTable.Columns.Add("StartFreqLabel", typeof(string));
            commonInfoTable.Columns.Add("StopFreqLabel", typeof(string));
            commonInfoTable.Columns.Add("MeasModeLabel", typeof(string));
            commonInfoTable.Columns.Add("RefLevelLabel", typeof(string));
            commonInfoTable.Columns.Add("RefOffsetLabel", typeof(string));
            commonInfoTable.Columns.Add("YvalueRangeLabel", typeof(string));
            commonInfoTable.Columns.Add("MeasFormatLabel", typeof(string));
            commonInfoTable.Columns.Add("TraceModeLabel", typeof(string));
            commonInfoTable.Columns.Add("TraceDetectorLabel", typeof(string));
            // CableLoss has two numbered labels that match the CableLoss1 and CableLoss2 columns
            // from the loop in Dataset. Other per-measurement labels from that loop, such as
            // MeasModeLabel, exist only once.
            commonInfoTable.Columns.Add("CableLoss1Label", typeof(string));
            commonInfoTable.Columns.Add("CableLoss2Label", typeof(string));
            commonInfoTable.Columns.Add("LimitLineResultsLabel", typeof(string));
            commonInfoTable.Columns.Add("UpperLimitLabel", typeof(string));
            commonInfoTable.Columns.Add("LowerLimitLabel", typeof(string));
            commonInfoTable.Columns.Add("UpperLimitTraceLabel", typeof(string));
            commonInfoTable.Columns.Add("LowerLimitTraceLabel", typeof(string));
            commonInfoTable.Columns.Add("OccupiedBwLabel", typeof(string));
            commonInfoTable.Columns.Add("TdmaPowerLabel", typeof(string));
            commonInfoTable.Columns.Add("HarmonicDistortionPowerLabel", typeof(string));
            commonInfoTable.Columns.Add("HarmonicDistortionPercentageLabel", typeof(string));
            commonInfoTable.Columns.Add("AmModulationDepthLabel", typeof(string));
            commonInfoTable.Columns.Add("AclrTotalPassFailResultLabel", typeof(string));
            commonInfoTable.Columns.Add("AclrAdjLabelLabel", typeof(string));
            commonInfoTable.Columns.Add("AclrLowerLabel", typeof(string));
            commonInfoTable.Columns.Add("AclrUpperLabel", typeof(string));
            commonInfoTable.Columns.Add("CarrierToNoiseLabel", typeof(string));
            commonInfoTable.Columns.Add("CarrierToInterferenceLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTxPowerLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTxBwLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTotalPassFailResultLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTitleLowerLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTitleUpperLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTitleRbwLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTitleFrequencyLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTitlePowerAbsLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTitlePowerRelLabel", typeof(string));
            commonInfoTable.Columns.Add("SemTitleDeltaLimitLabel", typeof(string));
            commonInfoTable.Columns.Add("SweepLabel", typeof(string));
            commonInfoTable.Columns.Add("DigmodAntennaLabel", typeof(string));
            commonInfoTable.Columns.Add("DigmodPnOffsetLabel", typeof(string));
            commonInfoTable.Columns.Add("LteUpDownlinkLabel", typeof(string));
            commonInfoTable.Columns.Add("ChannelNrLabel", typeof(string));
            commonInfoTable.Columns.Add("WcdmaScramblingCodeLabel", typeof(string));
            commonInfoTable.Columns.Add("LteChanBwLabel", typeof(string));
            commonInfoTable.Columns.Add("LteCellLabel", typeof(string));
            commonInfoTable.Columns.Add("SweepTimeLabel", typeof(string));
            commonInfoTable.Columns.Add("CableModelLabel", typeof(string));
            commonInfoTable.Columns.Add("TraceSettings", typeof(string));
            commonInfoTable.Columns.Add("Trace1Settings", typeof(string));
            commonInfoTable.Columns.Add("Trace2Settings", typeof(string));
            commonInfoTable.Columns.Add("DisplayLineLabel", typeof(string));
            commonInfoTable.Columns.Add("BiasTLabel", typeof(string));
            commonInfoTable.Columns.Add("SwitchPointLabel", typeof(string));
            commonInfoTable.Columns.Add("SlotNumberLabel", typeof(string));
            commonInfoTable.Columns.Add("MaxUsersLabel", typeof(string));
            commonInfoTable.Columns.Add("MeasureTimeLabel", typeof(string));
            commonInfoTable.Columns.Add("FixedFreqLabel", typeof(string));
            commonInfoTable.Columns.Add("FixedPowerLabel", typeof(string));
            commonInfoTable.Columns.Add("ScanStepLabel", typeof(string));
            commonInfoTable.Columns.Add("TraceStyleLabel", typeof(string));
            commonInfoTable.Columns.Add("ChannelTableLabel", typeof(string));
            commonInfoTable.Columns.Add("PeakPowerLabel", typeof(string));
            commonInfoTable.Columns.Add("PeakFreqLabel", typeof(string));
            commonInfoTable.Columns.Add("SubframesLabel", typeof(string));
            commonInfoTable.Columns.Add("CyclicPrefixLabel", typeof(string));
            commonInfoTable.Columns.Add("CellIDStatusLabel", typeof(string));
            commonInfoTable.Columns.Add("LteLteChanBwLabel", typeof(string));
            commonInfoTable.Columns.Add("LteIotDeploymentLabel", typeof(string));
            commonInfoTable.Columns.Add("LteIotSequenceInfoLabel", typeof(string));
            commonInfoTable.Columns.Add("LteIotPrbIndexLabel", typeof(string));
            commonInfoTable.Columns.Add("LteIotNCellLabel", typeof(string));
            dataset.Tables.Add(commonInfoTable);
            // Returned with every table still empty.
            return dataset;
        }

        /// <summary>
        /// Collects the data for every file under m_treeRoot and builds the DataSet from it.
        /// Returns false if gathering or filling throws, after a message with the exception's text,
        /// so the callers only reset the cursor. nrOfFiles is set
        /// to 0 first, and a true result with nrOfFiles of 0 still means there is nothing to
        /// report. The dataset is replaced only once gathering has worked.
        /// </summary>
        private bool CreateReportDataSet(ref int nrOfFiles, ref DataSet dataset, ReportSettings reportSettings)
        {
            bool success = true;
            // GetFileDatasetInfos receives this by ref, so counting starts from 0 whatever value
            // the caller passed in.
            nrOfFiles = 0;
            // Both holders are new on each call, so nothing gathered for an earlier report carries
            // into this one.
            var datasetXmlInfoList = new List<DatasetXmlInfo>();
            var generalXmlInfo = new GeneralXmlInfo();
            try
            {
                // Walking the tree fills both the per-file list and generalXmlInfo. Both are passed by
                // ref, and the steps below read them.
                success = GetFileDatasetInfos(ref nrOfFiles, 0, m_treeRoot, reportSettings.ShowMeasResults,
                    reportSettings.ShowMarkers, ref datasetXmlInfoList, ref generalXmlInfo);
                // Pass/fail information is added only when the walk returned true. A false result
                // from GetFileDatasetInfos skips this step without reaching the catch, so this
                // method shows no message in that case.
                if (success)
                {
                    AddFilePassFailInfos(m_treeRoot, ref datasetXmlInfoList);
                }
            }
            catch (Exception e)
            {
                // Any exception type is caught here and only its Message is shown. The method then
                // skips the second stage, so the caller's dataset is left as it was.
                MessageBox.Show("Creating the report failed: " + e.Message);
                success = false;
            }
            if (success)
            {
                // The schema must exist before the calls below, which look tables up by name.
                // DataTableCollection returns null for an unknown name, and NewRow on that null
                // would throw into the catch. From this line on, the caller's variable already
                // refers to the new set, so a failure in the second try returns false while
                // dataset holds a partly filled set.
                dataset = CreateDataStructure();
                try
                {
                    // Each of these three receives data gathered in the first stage: the tree for
                    // pass/fail rows, the per-file list for Dataset rows, and generalXmlInfo for
                    // the common row.
                    AddPassFailRows(ref dataset, m_treeRoot, reportSettings.Language);
                    AddDatasetRows(ref dataset, ref datasetXmlInfoList, reportSettings);
                    AddCommonInfoRow(ref dataset, generalXmlInfo, reportSettings.ShowHeader, reportSettings.Language);
                    var frontPageTable = dataset.Tables["FrontPage"];
                    // NewRow creates a row with the table's columns but does not attach it; the
                    // row becomes part of the table only through Rows.Add.
                    var frontPageRow = frontPageTable.NewRow();
                    // Enabled is bool, so ShowFrontPagePicture must convert to bool. Otherwise the
                    // DataRow setter throws, and the catch returns false.
                    frontPageRow["Enabled"] = reportSettings.ShowFrontPagePicture;
                    frontPageRow["FileName"] = reportSettings.FrontPagePictureFilename;
                    frontPageRow["Height"] = reportSettings.FrontPagePictureHeight;
                    frontPageRow["Width"] = reportSettings.FrontPagePictureWidth;
                    frontPageTable.Rows.Add(frontPageRow);
                    var footerLogoTable = dataset.Tables["FooterLogo"];
                    var footerLogoRow = footerLogoTable.NewRow();
                    // Because both tables are fresh, FrontPage and FooterLogo each end up with
                    // exactly one row per report.
                    footerLogoRow["ShowRandS"] = reportSettings.ShowRSFooter;
                    footerLogoRow["ShowCompany"] = reportSettings.ShowCompanyFooter;
                    footerLogoRow["FileName"] = reportSettings.FooterPictureFilename;
                    footerLogoTable.Rows.Add(footerLogoRow);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Creating the report failed: " + e.Message);
                    success = false;
                }
            }
            // True only when the walk returned true and neither stage threw.
            return success;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the gathered data instead of producing output.
        /// The licensing option and DataSource are set on every call because m_form.listLabel is
        /// shared with the export methods. ExportOptions are not cleared here. Only
        /// ListLabelException is caught and shown as an information box; any other exception passes
        /// up to DesignReport, which does not catch it.
        /// </summary>
        private void ReportToDesigner(ref DataSet dataset)
        {
            m_form.listLabel.Core.LlSetOptionString(LlOptionString.LicensingInfo, "YOUR_LICENSE_INFO");
            m_form.listLabel.DataSource = dataset;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The cursor is set back to default only after Design returns normally.
                m_form.listLabel.Design();
                Cursor.Current = Cursors.Default;
            }
            catch (ListLabelException ex)
            {
                MessageBox.Show("Information: " + ex.Message + "\n\nThis information was generated by a List & Label custom exception.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Exports the report to a file named Report, in the folder stored as m_currentReportFolder
        /// in the application settings. The format is given by ExportTargetString, and ShowResult
        /// is passed on as the ExportShowResult value "1" or "0". Only ListLabelException is
        /// caught; other exceptions pass up to SaveReport.
        /// </summary>
        private void ReportToFile(ref DataSet dataset, string ExportTargetString, bool ShowResult)
        {
            m_form.listLabel.Core.LlSetOptionString(LlOptionString.LicensingInfo, "YOUR_LICENSE_INFO");
            m_form.listLabel.DataSource = dataset;
            // Clearing first removes options set by an earlier export or preview on the shared
            // component, so only the options added below apply.
            m_form.listLabel.ExportOptions.Clear();
            m_form.listLabel.ExportOptions.Add(LlExportOption.ExportFile, "Report");
            m_form.listLabel.ExportOptions.Add(LlExportOption.ExportTarget, ExportTargetString);
            // The folder is read from the settings at call time, so a folder changed since the
            // last report is used here.
            m_form.listLabel.ExportOptions.Add(LlExportOption.ExportPath, Settings.Default.m_currentReportFolder);
            m_form.listLabel.ExportOptions.Add(LlExportOption.ExportQuiet, "0");
            m_form.listLabel.ExportOptions.Add(LlExportOption.MailSubject, "Report");
            // The target is compared exactly, so only "PDF" turns SupportPageBreak on; any other
            // value, including "pdf", turns it off. The option is set on the core either way, so a
            // value from an earlier call never lingers.
            if (ExportTargetString == "PDF")
            {
                m_form.listLabel.Core.LlSetOption(LlOption.SupportPageBreak, 1);
            }
            else
            {
                m_form.listLabel.Core.LlSetOption(LlOption.SupportPageBreak, 0);
            }
            if (ShowResult)
            {
                m_form.listLabel.ExportOptions.Add(LlExportOption.ExportShowResult, "1");
            }
            else
            {
                m_form.listLabel.ExportOptions.Add(LlExportOption.ExportShowResult, "0");
            }
            try
            {
                // The layout is looked for beside the executable on every call. If it is missing,
                // a message names the full path, nothing is printed and no exception is raised.
                string layoutFile = Application.StartupPath + "\\DataResults.lst";
                if (File.Exists(layoutFile))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // LlPrintMode.Export sends the List project through the ExportTarget set
                    // above, using the options added before this call.
                    m_form.listLabel.Print(LlProject.List, layoutFile, false, LlPrintMode.Export, LlBoxType.StandardWait, "Generating Report", false, "");
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    MessageBox.Show("\"" + layoutFile + "\" file not found");
                }
            }
            catch (ListLabelException ex)
            {
                MessageBox.Show("Information: " + ex.Message + "\n\nThis information was generated by a List & Label custom exception.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Follows the same steps as ReportToFile but adds no file name, path, mail subject or
        /// show-result options, so the target string alone decides where output goes. PreviewReport
        /// passes "PRV" and PrintReport passes "PRN". Here SupportPageBreak is always on, and the
        /// preview zoom is set to 100 percent.
        /// </summary>
        private void ReportToPreviewOrPrinter(ref DataSet dataset, string ExportTargetString)
        {
            m_form.listLabel.Core.LlSetOptionString(LlOptionString.LicensingInfo, "YOUR_LICENSE_INFO");
            m_form.listLabel.DataSource = dataset;
            // Clearing removes the ExportFile, ExportPath and other options a file export may have
            // left on the shared component.
            m_form.listLabel.ExportOptions.Clear();
            m_form.listLabel.ExportOptions.Add(LlExportOption.ExportTarget, ExportTargetString);
            m_form.listLabel.Core.LlSetOption(LlOption.SupportPageBreak, 1);
            m_form.listLabel.Core.LlSetOption(LlOption.PrvZoomPerc, 100);
            try
            {
                string layoutFile = Application.StartupPath + "\\DataResults.lst";
                if (File.Exists(layoutFile))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    m_form.listLabel.Print(LlProject.List, layoutFile, false, LlPrintMode.Export, LlBoxType.StandardWait, "Generating Report", false, "");
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    MessageBox.Show("\"" + layoutFile + "\" file not found");
                }
            }
            catch (ListLabelException ex)
            {
                MessageBox.Show("Information: " + ex.Message + "\n\nThis information was generated by a List & Label custom exception.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The same pattern is used in all four public entry points: gather the data with a wait
        /// cursor, then report only if gathering worked and at least one file was found. On failure
        /// the cursor is reset; the message came from gathering.
        /// </summary>
        public void SaveReport(ReportSettings reportSettings, string ExportTargetString, bool ShowResult)
        {
            DataSet dataset = null;
            Cursor.Current = Cursors.WaitCursor;
            int nrOfFiles = 0;
            // ExportTargetString and ShowResult pass through unchanged; only ReportToFile reads
            // them.
            if (CreateReportDataSet(ref nrOfFiles, ref dataset, reportSettings))
            {
                Cursor.Current = Cursors.Default;
                // A true result with zero files means the walk found nothing to report, so a
                // message is shown instead of producing an empty export.
                if (nrOfFiles > 0)
                {
                    ReportToFile(ref dataset, ExportTargetString, ShowResult);
                }
                else
                {
                    MessageBox.Show("No Files in Report!");
                }
            }
            else
            {
                // Nothing else happens on failure. Dataset stays null or holds a partly filled
                // set, and neither is used.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike the other entry points, this one gives focus back to m_form and processes pending
        /// window messages with Application.DoEvents before resetting the cursor. The reset happens
        /// whatever CreateReportDataSet returned, and the preview runs only with a true result and
        /// at least one file.
        /// </summary>
        public void PreviewReport(ReportSettings reportSettings)
        {
            DataSet dataset = null;
            Cursor.Current = Cursors.WaitCursor;
            int nrOfFiles = 0;
            bool created = CreateReportDataSet(ref nrOfFiles, ref dataset, reportSettings);
            m_form.Focus();
            // DoEvents lets the form handle waiting messages, such as repaints, after the
            // gathering step before the preview starts.
            Application.DoEvents();
            Cursor.Current = Cursors.Default;
            if (created)
            {
                if (nrOfFiles > 0)
                {
                    ReportToPreviewOrPrinter(ref dataset, "PRV");
                }
                else
                {
                    MessageBox.Show("No Files in Report!");
                }
            }
        }

        /// <summary>
        /// Follows the same steps as SaveReport, but sends the report to the printer target through
        /// ReportToPreviewOrPrinter.
        /// </summary>
        public void PrintReport(ReportSettings reportSettings)
        {
            DataSet dataset = null;
            Cursor.Current = Cursors.WaitCursor;
            int nrOfFiles = 0;
            if (CreateReportDataSet(ref nrOfFiles, ref dataset, reportSettings))
            {
                Cursor.Current = Cursors.Default;
                if (nrOfFiles > 0)
                {
                    // No file options are set on this path, because ReportToPreviewOrPrinter
                    // clears them before adding only the target.
                    ReportToPreviewOrPrinter(ref dataset, "PRN");
                }
                else
                {
                    MessageBox.Show("No Files in Report!");
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Follows the same steps as SaveReport, but ends in the designer, which is given the same
        /// DataSet structure that the exports use.
        /// </summary>
        public void DesignReport(ReportSettings reportSettings)
        {
            DataSet dataset = null;
            Cursor.Current = Cursors.WaitCursor;
            int nrOfFiles = 0;
            if (CreateReportDataSet(ref nrOfFiles, ref dataset, reportSettings))
            {
                Cursor.Current = Cursors.Default;
                if (nrOfFiles > 0)
                {
                    // Only ListLabelException is caught inside ReportToDesigner, so any other
                    // exception from Design reaches the caller of this method.
                    ReportToDesigner(ref dataset);
                }
                else
                {
                    MessageBox.Show("No Files in Report!");
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
