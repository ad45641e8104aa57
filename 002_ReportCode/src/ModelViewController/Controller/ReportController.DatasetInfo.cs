/*
 * Fills a caller-supplied DatasetXmlInfo for one TreeFile by driving a separate program through
 * the wmc window-message channel and reading its answer off the Windows clipboard. The reply is
 * split on tabs, and field 0 selects a per-mode index map. That map copies strings and Int16 flags
 * into the info object and its trace, marker, limit line and result arrays. Those arrays must
 * already exist with enough slots, for example four trace entries and twenty SEM ranges, because
 * the parser only indexes into them. A missing slot throws and ends as LengthError. The caller
 * learns the outcome only through the bool, and the detailed code appears only in the message box.
 */
using Report.Code.Shared;
using System;
using System.IO;
using System.Windows.Forms;
using Report.Code.ModelViewController.Model;

namespace Report.Code.ModelViewController.Controller
{
    partial class ReportController
    {
        /// <summary>
        /// Connects to the viewer, unlocks the dataset, exports its bitmap, then asks for its
        /// settings and parses the tab-separated reply into datasetXmlInfo. Returns true only when
        /// every step and the parse succeed; any failure shows one message box naming the dataset
        /// and the ErrorCode. Fields are written as they are parsed, so a failed call can leave
        /// datasetXmlInfo partly filled.
        /// </summary>
        private bool GetDatasetInfo(TreeFile file, short FileNr, DatasetXmlInfo datasetXmlInfo)
        {
            // The single error value drives the whole chain. Each later step runs only while it is
            // still NoError, so the first failure decides the reported code.
            ErrorCode error = ErrorCode.NoError;
            // Any exception inside, for example an index past the end of sArr or a Convert.ToInt16
            // on text that is not a number, ends up as LengthError in the catch below.
            try
            {
                // The tree file's Tag serves as the dataset name. It is stored here, sent in the
                // DsToBmp request and shown in the failure message, so all three always refer to
                // the same string.
                datasetXmlInfo.FileName = file.Tag;
                // The password is copied onto the info object before any request is sent, so it is
                // set even when the connect step fails right after.
                datasetXmlInfo.PassWord = file.PassWord;
                // The name depends only on FileNr. File number 3 gives File3.bmp in the temp
                // folder, so different FileNr values get different bitmap files.
                datasetXmlInfo.BitmapFileName = System.IO.Path.GetTempPath() + "\\File" + FileNr.ToString() + ".bmp";
                // The four requests must go in this order: connect, password, bitmap export,
                // settings query. Each one assumes the one before it succeeded and is skipped once
                // an earlier one has failed.
                if (ErrorCode.NoError == error && !wmc.SendWindowMessageToOrionView("Connect", 1000))
                {
                    // Once ConnectError is set, the password, bitmap and settings requests are
                    // never sent. The clipboard is neither read nor cleared, and the method ends
                    // with the error message and false.
                    error = ErrorCode.ConnectError;
                }
                // The password travels tab-separated after the command word, the same separator
                // the settings reply uses.
                if (ErrorCode.NoError == error && !wmc.SendWindowMessageToOrionView("Password\t" + file.PassWord, 1000))
                {
                    // An empty password is still sent. The command then ends with a tab and
                    // nothing after it, and only the bool returned by the send decides whether
                    // PasswordError is set.
                    error = ErrorCode.PasswordError;
                }
                // The bitmap export gets the longest wait of the four requests (5000, against 1000
                // and 2000 for the others). Its arguments are the dataset name and the target
                // bitmap path, separated by tabs.
                if (ErrorCode.NoError == error && !wmc.SendWindowMessageToOrionView("DsToBmp\t" + file.Tag + "\t" + datasetXmlInfo.BitmapFileName, 5000))
                {
                    // BitmapFileName was already written to datasetXmlInfo before this request.
                    // After a bitmap failure the object therefore names a file whose creation this
                    // call never confirmed.
                    error = ErrorCode.BitmapError; // i.e. time-out
                }
                // The settings reply does not come back through this call. It is read from the
                // clipboard right after the call succeeds.
                if (ErrorCode.NoError == error && !wmc.SendWindowMessageToOrionView("DsInfo", 2000))
                {
                    // A failure here skips the clipboard block below, so any text already on the
                    // clipboard stays there untouched.
                    error = ErrorCode.InfoError; // i.e. time-out while waiting for reply
                }
                // This is the only place the clipboard is read. Every parse branch below can still
                // turn error into LengthError, and that later value is what the return value and
                // the message box report.
                if (ErrorCode.NoError == error)
                {
                    // Clipboard.GetText needs a single-threaded-apartment (STA) thread, which is
                    // the normal Windows Forms UI thread.
                    String str = Clipboard.GetText();
                    // Clearing the clipboard means a later query cannot pick up this reply a
                    // second time.
                    Clipboard.Clear();

                    // Split always returns at least one element, so sArr[0] is always readable.
                    // sArr[1] and beyond can be missing.
                    String[] sArr = str.Split('\t');
                    // The first field names the instrument mode. The comparison is exact and
                    // case-sensitive, and every mode has its own field layout.
                    switch(sArr[0])
                    {
                        // Antenna & Cable Test layout: 63 fields, index 0 to 62. Field 3 is the
                        // trace format, and X range, frequency and bandwidth start at field 4.
                        case "Antenna & Cable Test":
                        {
                            // Only exactly 63 fields are accepted. The highest index read below is
                            // 62, the last marker search range field.
                            if (sArr.Length != 63)
                            {
                                // Any other count, for example 62 or 64, sets LengthError and
                                // writes no field of this mode. FileName, PassWord and
                                // BitmapFileName stay as they were set above.
                                error = ErrorCode.LengthError;
                            }
                            else
                            {
                                // Cell.cs
                                datasetXmlInfo.ApplicationName = sArr[0];
                                // Field 1 is copied verbatim. In this branch only the Int16
                                // conversions can throw, because the length check already
                                // guarantees every index up to 62.
                                datasetXmlInfo.UnicodeMeasurementName = sArr[1];
                                // Field 2 goes to trace 0 only. This layout describes a single
                                // trace, which matches the NrOfTraces constant set further down.
                                datasetXmlInfo.datasetXmlTraceInfo[0].MeasMode = sArr[2];
                                // The text stored here is compared at the end of this branch with
                                // the exact string "Cable Loss" to decide HasMeasResults, so
                                // spelling and case in the reply matter.
                                datasetXmlInfo.datasetXmlTraceInfo[0].MeasFormat = sArr[3];
                                // Field 4 is the X value range. Like every text field in the
                                // parser, it stays a string and gets no unit or number parsing.
                                datasetXmlInfo.XValueRange = sArr[4];
                                // Field 5 is skipped here and read as CableModelName further down,
                                // so field order and assignment order differ.
                                datasetXmlInfo.CenterFreq = sArr[6];
                                // Span, start and stop (fields 7 to 9) are stored as given.
                                // Nothing checks that they agree with the center frequency in
                                // field 6.
                                datasetXmlInfo.Span = sArr[7];
                                datasetXmlInfo.StartFreq = sArr[8];
                                datasetXmlInfo.StopFreq = sArr[9];
                                // Measurement bandwidth (10) and point count (11) come before the
                                // suppression field in the reply, and the assignments follow that
                                // order.
                                datasetXmlInfo.MeasBw = sArr[10];
                                datasetXmlInfo.Points = sArr[11];
                                datasetXmlInfo.Suppression = sArr[12];
                                // Fields 12 to 15 (suppression, calibration state, TG power, RF
                                // attenuation) close the settings block. Fields 16 to 18 are the
                                // trace values assigned in the Trace.cs group further down.
                                datasetXmlInfo.CalState = sArr[13];
                                datasetXmlInfo.TgPower = sArr[14];
                                datasetXmlInfo.RfAtt = sArr[15];
                                // Regrouping these assignments has no effect on the result, since
                                // each reads a fixed index. What must stay correct is the pairing
                                // of index and target field.
                                datasetXmlInfo.CableModelName = sArr[5];
                                // Banner.cs
                                datasetXmlInfo.InternalBiasTMode = sArr[19];
                                // Bias-T mode, voltage and current take fields 19 to 21. They sit
                                // right after the trace values at 16 to 18 and before the limit
                                // line block that starts at 22.
                                datasetXmlInfo.InternalBiasTVoltage = sArr[20];
                                datasetXmlInfo.InternalBiasTCurrent = sArr[21];

                                // Sonogram.cs
                                datasetXmlInfo.NrOfTraces = 1;
                                // Both trace values are constants in this mode because the reply
                                // carries no trace count or selection. The Spectrum and Network
                                // Analyzer layouts read these from the reply.
                                datasetXmlInfo.SelectedTrace = 0;

                                // LimitLine.cs
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperEnabled = Convert.ToInt16(sArr[22]);
                                // The limit line block is 12 fields at 22 to 33. Upper enabled,
                                // name and result are at 22 to 24, and lower enabled, name and
                                // result are at 25 to 27. The threshold and display pairs follow.
                                // The two enabled flags are assigned first, so 25 here is the
                                // lower line's flag, not a neighbour of 22.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerEnabled = Convert.ToInt16(sArr[25]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperName = sArr[23];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerName = sArr[26];
                                // Limit results arrive as text and are stored for the report as
                                // they are. No pass/fail logic is evaluated here.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperResult = sArr[24];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerResult = sArr[27];
                                // Each threshold line is a flag/value pair: upper at 28 and 29,
                                // lower at 30 and 31. A flag that is not integer text, such as an
                                // empty field, makes Convert.ToInt16 throw, and the call ends as
                                // LengthError.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineEnabled = Convert.ToInt16(sArr[28]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineValue = sArr[29];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineEnabled = Convert.ToInt16(sArr[30]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineValue = sArr[31];
                                // The display line pair at 32 and 33 ends the limit line block.
                                // Marker data starts immediately at 34.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineEnabled = Convert.ToInt16(sArr[32]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineValue = sArr[33];

                                // Marker.cs
                                datasetXmlInfo.MarkerSearchRangeEnabled = Convert.ToInt16(sArr[58]);
                                // The search range block is fields 58 to 62. One enable flag at 58
                                // is followed by start and stop for range 1 and then for range 2.
                                // Index 62 is the last field the 63-field check permits.
                                datasetXmlInfo.MarkerSearchRange1Start = sArr[59];
                                datasetXmlInfo.MarkerSearchRange1Stop = sArr[60];
                                datasetXmlInfo.MarkerSearchRange2Start = sArr[61];
                                datasetXmlInfo.MarkerSearchRange2Stop = sArr[62];

                                // Trace.cs
                                datasetXmlInfo.datasetXmlTraceInfo[0].RefLevel = sArr[16];
                                // Reference level (16), range (17) and cable loss (18) are
                                // contiguous, and all three belong to trace 0.
                                datasetXmlInfo.datasetXmlTraceInfo[0].Range = sArr[17];
                                // CableLoss is filled only by this layout and the Network Analyzer
                                // one. The Spectrum layout has no such field and leaves it as it
                                // was.
                                datasetXmlInfo.datasetXmlTraceInfo[0].CableLoss = sArr[18];

                                // Each marker has 4 fields: enabled, label, X, Y. Marker k starts
                                // at 34 + 4k, so marker 5 covers 54 to 57.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerEnabled = Convert.ToInt16(sArr[34]);
                                // Marker 1 starts at 38 = 34 + 4. All six enabled flags are
                                // converted before any label is stored, so a bad flag in any
                                // marker throws before the labels are written.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerEnabled = Convert.ToInt16(sArr[38]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerEnabled = Convert.ToInt16(sArr[42]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerEnabled = Convert.ToInt16(sArr[46]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerEnabled = Convert.ToInt16(sArr[50]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerEnabled = Convert.ToInt16(sArr[54]);

                                // Labels sit at offset 1 of each 4-field marker block: 35, 39, 43,
                                // 47, 51 and 55.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerLabel = sArr[35];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerLabel = sArr[39];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerLabel = sArr[43];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerLabel = sArr[47];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerLabel = sArr[51];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerLabel = sArr[55];

                                // X values sit at offset 2 of each marker block, from 36 to 56 in
                                // steps of 4.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerXValue = sArr[36];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerXValue = sArr[40];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerXValue = sArr[44];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerXValue = sArr[48];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerXValue = sArr[52];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerXValue = sArr[56];

                                // Y values sit at offset 3, from 37 to 57. Index 57 closes marker
                                // 5 immediately before the search range flag at 58.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerYValue = sArr[37];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerYValue = sArr[41];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerYValue = sArr[45];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerYValue = sArr[49];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerYValue = sArr[53];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerYValue = sArr[57];
                                // Only the Cable Loss format counts as having measurement results
                                // in this mode.
                                if (datasetXmlInfo.datasetXmlTraceInfo[0].MeasFormat == "Cable Loss")
                                {
                                    // HasMeasResults is only ever set to true in this method and
                                    // never reset to false. A value that is already true on a
                                    // reused info object therefore stays true for any other
                                    // format.
                                    datasetXmlInfo.HasMeasResults = true;
                                }

                            }
                        }
                        // Leaving the mode switch here sends control straight to the error check
                        // after the try, with error still NoError unless a count mismatch set it.
                        break;

                        // Spectrum and Interference Analyzer share one layout. Fields 0 to 92 are
                        // common, and the results for the measurement mode start at field 93.
                        case "Spectrum":
                        // Both names reach the same parser, and field 0 is not consulted again.
                        // The two modes are stored identically apart from the text kept in
                        // ApplicationName.
                        case "Interference Analyzer":
                        {
                            // The guard only ensures the common part, index 0 to 92. Result fields
                            // from 93 upward are read without a further length check, so a reply
                            // too short for its mode throws and is reported as LengthError by the
                            // catch.
                            if (93 > sArr.Length)
                            {
                                // With fewer than 93 fields nothing of this mode is written, not
                                // even the two name fields, and HasMeasResults keeps whatever
                                // value it had.
                                error = ErrorCode.LengthError;
                            }
                            else
                            {
                                // Field 2 selects which result block follows field 92. A mode not
                                // listed here adds no results, and the common fields are still
                                // parsed.
                                switch(sArr[2]) // Measurement Mode
                                {
                                    // Channel power carries a label and a value in fields 93 and
                                    // 94.
                                    case "Channel Power":
                                    {
                                        // The result block is parsed before the common fields that
                                        // follow the inner switch. If a result index throws, none
                                        // of the common fields 0 to 92 are stored.
                                        datasetXmlInfo.ChannelPowerLabel = sArr[93];
                                        // Channel power needs at least 95 fields. A 94-field reply
                                        // stores the label from 93, then throws here and is
                                        // reported as LengthError.
                                        datasetXmlInfo.ChannelPower = sArr[94];
                                        // The flag is set only after both result fields were read,
                                        // so a throwing read never marks results.
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    // After every result case, control falls through to the common
                                    // field block that follows the inner switch.
                                    break;

                                    case "Occupied Bandwidth":
                                    {
                                        // Occupied bandwidth is a single value at 93, so a reply
                                        // of 94 fields is enough for this mode.
                                        datasetXmlInfo.OccupiedBw = sArr[93];
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    case "TDMA Power":
                                    {
                                        // TDMA power is likewise one string at 93 and needs 94
                                        // fields in total.
                                        datasetXmlInfo.TdmaPower = sArr[93];
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    // ACLR layout: channel counts at 93 and 94. Then 12
                                    // label/power pairs at 95 + 2k (95 to 118), the total label
                                    // and power at 119 and 120, and the overall result at 121.
                                    // Last come 12 adjacent-channel triples (label, lower, upper)
                                    // at 122 + 3k (122 to 157).
                                    case "ACLR":
                                    {
                                        // Both channel counts are kept as text for the report. An
                                        // ACLR reply needs at least 158 fields, since the last
                                        // adjacent-channel triple ends at index 157.
                                        datasetXmlInfo.AclrNrOfTxChannels = sArr[93];
                                        datasetXmlInfo.AclrNrOfAdjChannels = sArr[94];

                                        // All 12 power slots are read whatever the channel counts
                                        // in fields 93 and 94 say, so the reply has to fill every
                                        // slot.
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[0].Label = sArr[95];
                                        // Pair k puts its label at 95 + 2k and its power at 96 +
                                        // 2k. Pair 5, for example, reads 105 and 106.
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[0].Power = sArr[96];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[1].Label = sArr[97];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[1].Power = sArr[98];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[2].Label = sArr[99];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[2].Power = sArr[100];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[3].Label = sArr[101];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[3].Power = sArr[102];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[4].Label = sArr[103];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[4].Power = sArr[104];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[5].Label = sArr[105];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[5].Power = sArr[106];
                                        // Pair 6 begins at 95 + 12 = 107. The power info array
                                        // needs at least 12 entries, or indexing it throws and the
                                        // call ends as LengthError.
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[6].Label = sArr[107];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[6].Power = sArr[108];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[7].Label = sArr[109];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[7].Power = sArr[110];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[8].Label = sArr[111];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[8].Power = sArr[112];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[9].Label = sArr[113];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[9].Power = sArr[114];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[10].Label = sArr[115];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[10].Power = sArr[116];
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[11].Label = sArr[117];
                                        // Pair 11 ends at 118, the last index of the per-channel
                                        // power block.
                                        datasetXmlInfo.datasetXmlAclrPowerInfo[11].Power = sArr[118];
                                        // Field 119 follows directly after pair 11 (117 and 118).
                                        datasetXmlInfo.datasetXmlAclrTotalPowerInfo.Label = sArr[119];
                                        // The total power at 120 pairs with the total label at
                                        // 119, in the same label-then-value order as the
                                        // per-channel pairs.
                                        datasetXmlInfo.datasetXmlAclrTotalPowerInfo.Power = sArr[120];
                                        // The overall pass/fail result at 121 is stored as
                                        // received. No comparison against the channel powers takes
                                        // place.
                                        datasetXmlInfo.AclrTotalPassFailResult = sArr[121];
                                        // Triple k starts at 122 + 3k, so triple 11 is 155 to 157.
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[0].Label = sArr[122];
                                        // Each triple is label, lower, upper. Triple 4, for
                                        // example, starts at 122 + 12 = 134 and reads 134 to 136.
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[0].Lower = sArr[123];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[0].Upper = sArr[124];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[1].Label = sArr[125];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[1].Lower = sArr[126];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[1].Upper = sArr[127];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[2].Label = sArr[128];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[2].Lower = sArr[129];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[2].Upper = sArr[130];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[3].Label = sArr[131];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[3].Lower = sArr[132];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[3].Upper = sArr[133];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[4].Label = sArr[134];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[4].Lower = sArr[135];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[4].Upper = sArr[136];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[5].Label = sArr[137];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[5].Lower = sArr[138];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[5].Upper = sArr[139];
                                        // Triple 6 starts at 122 + 18 = 140.
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[6].Label = sArr[140];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[6].Lower = sArr[141];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[6].Upper = sArr[142];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[7].Label = sArr[143];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[7].Lower = sArr[144];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[7].Upper = sArr[145];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[8].Label = sArr[146];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[8].Lower = sArr[147];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[8].Upper = sArr[148];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[9].Label = sArr[149];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[9].Lower = sArr[150];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[9].Upper = sArr[151];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[10].Label = sArr[152];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[10].Lower = sArr[153];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[10].Upper = sArr[154];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[11].Label = sArr[155];
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[11].Lower = sArr[156];
                                        // Index 157 is the highest one read for ACLR. A reply that
                                        // stops earlier throws at its first missing index, after
                                        // the earlier slots have already been overwritten.
                                        datasetXmlInfo.datasetXmlAdjPowerInfo[11].Upper = sArr[157];
                                        // The flag is set only after every ACLR field was read, so
                                        // a truncated reply leaves it unchanged.
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    case "Carrier-to-Noise":
                                    {
                                        // Carrier-to-noise is one value at field 93, just like
                                        // carrier-to-interference below.
                                        datasetXmlInfo.CarrierToNoise = sArr[93];
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    case "Carrier-to-Interference":
                                    {
                                        // A single value at 93, so this mode also needs 94 fields.
                                        datasetXmlInfo.CarrierToInterference = sArr[93];
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    // SEM layout: TX power, bandwidth and overall result at 93 to
                                    // 95, then 20 ranges of 8 fields at 96 + 8k. Range 19 ends at
                                    // index 255, so a full SEM reply has at least 256 fields.
                                    case "Spectrum Emission Mask":
                                    {
                                        // TX power, TX bandwidth and the total result come first
                                        // at 93 to 95, before the twenty per-range blocks.
                                        datasetXmlInfo.SemTxPower = sArr[93];
                                        datasetXmlInfo.SemTxBw = sArr[94];
                                        datasetXmlInfo.SemTotalPassFailResult = sArr[95];

                                        // The 8 fields per range are low, up, RBW, frequency,
                                        // absolute power, relative power, limit and limit result,
                                        // in that order.
                                        datasetXmlInfo.datasetXmlSemInfo[0].RangeLow = sArr[96];
                                        // Range k starts at 96 + 8k. Range 0 spans 96 to 103, and
                                        // its RangeLow is assigned on the line above.
                                        datasetXmlInfo.datasetXmlSemInfo[0].RangeUp = sArr[97];
                                        datasetXmlInfo.datasetXmlSemInfo[0].Rbw = sArr[98];
                                        datasetXmlInfo.datasetXmlSemInfo[0].Frequency = sArr[99];
                                        datasetXmlInfo.datasetXmlSemInfo[0].PowerAbs = sArr[100];
                                        datasetXmlInfo.datasetXmlSemInfo[0].PowerRel = sArr[101];
                                        datasetXmlInfo.datasetXmlSemInfo[0].Limit = sArr[102];
                                        datasetXmlInfo.datasetXmlSemInfo[0].LimitResult = sArr[103];
                                        // Range 1 begins at 104 = 96 + 8.
                                        datasetXmlInfo.datasetXmlSemInfo[1].RangeLow = sArr[104];
                                        datasetXmlInfo.datasetXmlSemInfo[1].RangeUp = sArr[105];
                                        datasetXmlInfo.datasetXmlSemInfo[1].Rbw = sArr[106];
                                        datasetXmlInfo.datasetXmlSemInfo[1].Frequency = sArr[107];
                                        datasetXmlInfo.datasetXmlSemInfo[1].PowerAbs = sArr[108];
                                        datasetXmlInfo.datasetXmlSemInfo[1].PowerRel = sArr[109];
                                        datasetXmlInfo.datasetXmlSemInfo[1].Limit = sArr[110];
                                        datasetXmlInfo.datasetXmlSemInfo[1].LimitResult = sArr[111];
                                        datasetXmlInfo.datasetXmlSemInfo[2].RangeLow = sArr[112];
                                        datasetXmlInfo.datasetXmlSemInfo[2].RangeUp = sArr[113];
                                        datasetXmlInfo.datasetXmlSemInfo[2].Rbw = sArr[114];
                                        datasetXmlInfo.datasetXmlSemInfo[2].Frequency = sArr[115];
                                        datasetXmlInfo.datasetXmlSemInfo[2].PowerAbs = sArr[116];
                                        datasetXmlInfo.datasetXmlSemInfo[2].PowerRel = sArr[117];
                                        datasetXmlInfo.datasetXmlSemInfo[2].Limit = sArr[118];
                                        datasetXmlInfo.datasetXmlSemInfo[2].LimitResult = sArr[119];
                                        // Range 3 begins at 96 + 24 = 120.
                                        datasetXmlInfo.datasetXmlSemInfo[3].RangeLow = sArr[120];
                                        datasetXmlInfo.datasetXmlSemInfo[3].RangeUp = sArr[121];
                                        datasetXmlInfo.datasetXmlSemInfo[3].Rbw = sArr[122];
                                        datasetXmlInfo.datasetXmlSemInfo[3].Frequency = sArr[123];
                                        datasetXmlInfo.datasetXmlSemInfo[3].PowerAbs = sArr[124];
                                        datasetXmlInfo.datasetXmlSemInfo[3].PowerRel = sArr[125];
                                        datasetXmlInfo.datasetXmlSemInfo[3].Limit = sArr[126];
                                        datasetXmlInfo.datasetXmlSemInfo[3].LimitResult = sArr[127];
                                        datasetXmlInfo.datasetXmlSemInfo[4].RangeLow = sArr[128];
                                        datasetXmlInfo.datasetXmlSemInfo[4].RangeUp = sArr[129];
                                        datasetXmlInfo.datasetXmlSemInfo[4].Rbw = sArr[130];
                                        datasetXmlInfo.datasetXmlSemInfo[4].Frequency = sArr[131];
                                        datasetXmlInfo.datasetXmlSemInfo[4].PowerAbs = sArr[132];
                                        datasetXmlInfo.datasetXmlSemInfo[4].PowerRel = sArr[133];
                                        datasetXmlInfo.datasetXmlSemInfo[4].Limit = sArr[134];
                                        datasetXmlInfo.datasetXmlSemInfo[4].LimitResult = sArr[135];
                                        // Range 5 begins at 96 + 40 = 136.
                                        datasetXmlInfo.datasetXmlSemInfo[5].RangeLow = sArr[136];
                                        datasetXmlInfo.datasetXmlSemInfo[5].RangeUp = sArr[137];
                                        datasetXmlInfo.datasetXmlSemInfo[5].Rbw = sArr[138];
                                        datasetXmlInfo.datasetXmlSemInfo[5].Frequency = sArr[139];
                                        datasetXmlInfo.datasetXmlSemInfo[5].PowerAbs = sArr[140];
                                        datasetXmlInfo.datasetXmlSemInfo[5].PowerRel = sArr[141];
                                        datasetXmlInfo.datasetXmlSemInfo[5].Limit = sArr[142];
                                        datasetXmlInfo.datasetXmlSemInfo[5].LimitResult = sArr[143];
                                        datasetXmlInfo.datasetXmlSemInfo[6].RangeLow = sArr[144];
                                        datasetXmlInfo.datasetXmlSemInfo[6].RangeUp = sArr[145];
                                        datasetXmlInfo.datasetXmlSemInfo[6].Rbw = sArr[146];
                                        datasetXmlInfo.datasetXmlSemInfo[6].Frequency = sArr[147];
                                        datasetXmlInfo.datasetXmlSemInfo[6].PowerAbs = sArr[148];
                                        datasetXmlInfo.datasetXmlSemInfo[6].PowerRel = sArr[149];
                                        datasetXmlInfo.datasetXmlSemInfo[6].Limit = sArr[150];
                                        datasetXmlInfo.datasetXmlSemInfo[6].LimitResult = sArr[151];
                                        datasetXmlInfo.datasetXmlSemInfo[7].RangeLow = sArr[152];
                                        datasetXmlInfo.datasetXmlSemInfo[7].RangeUp = sArr[153];
                                        datasetXmlInfo.datasetXmlSemInfo[7].Rbw = sArr[154];
                                        datasetXmlInfo.datasetXmlSemInfo[7].Frequency = sArr[155];
                                        datasetXmlInfo.datasetXmlSemInfo[7].PowerAbs = sArr[156];
                                        datasetXmlInfo.datasetXmlSemInfo[7].PowerRel = sArr[157];
                                        datasetXmlInfo.datasetXmlSemInfo[7].Limit = sArr[158];
                                        datasetXmlInfo.datasetXmlSemInfo[7].LimitResult = sArr[159];
                                        // Range 8 begins at 96 + 64 = 160.
                                        datasetXmlInfo.datasetXmlSemInfo[8].RangeLow = sArr[160];
                                        datasetXmlInfo.datasetXmlSemInfo[8].RangeUp = sArr[161];
                                        datasetXmlInfo.datasetXmlSemInfo[8].Rbw = sArr[162];
                                        datasetXmlInfo.datasetXmlSemInfo[8].Frequency = sArr[163];
                                        datasetXmlInfo.datasetXmlSemInfo[8].PowerAbs = sArr[164];
                                        datasetXmlInfo.datasetXmlSemInfo[8].PowerRel = sArr[165];
                                        datasetXmlInfo.datasetXmlSemInfo[8].Limit = sArr[166];
                                        datasetXmlInfo.datasetXmlSemInfo[8].LimitResult = sArr[167];
                                        datasetXmlInfo.datasetXmlSemInfo[9].RangeLow = sArr[168];
                                        datasetXmlInfo.datasetXmlSemInfo[9].RangeUp = sArr[169];
                                        datasetXmlInfo.datasetXmlSemInfo[9].Rbw = sArr[170];
                                        datasetXmlInfo.datasetXmlSemInfo[9].Frequency = sArr[171];
                                        datasetXmlInfo.datasetXmlSemInfo[9].PowerAbs = sArr[172];
                                        datasetXmlInfo.datasetXmlSemInfo[9].PowerRel = sArr[173];
                                        datasetXmlInfo.datasetXmlSemInfo[9].Limit = sArr[174];
                                        datasetXmlInfo.datasetXmlSemInfo[9].LimitResult = sArr[175];
                                        // Range 10 begins at 96 + 80 = 176. The SEM info array
                                        // needs at least 20 entries for this case to complete.
                                        datasetXmlInfo.datasetXmlSemInfo[10].RangeLow = sArr[176];
                                        datasetXmlInfo.datasetXmlSemInfo[10].RangeUp = sArr[177];
                                        datasetXmlInfo.datasetXmlSemInfo[10].Rbw = sArr[178];
                                        datasetXmlInfo.datasetXmlSemInfo[10].Frequency = sArr[179];
                                        datasetXmlInfo.datasetXmlSemInfo[10].PowerAbs = sArr[180];
                                        datasetXmlInfo.datasetXmlSemInfo[10].PowerRel = sArr[181];
                                        datasetXmlInfo.datasetXmlSemInfo[10].Limit = sArr[182];
                                        datasetXmlInfo.datasetXmlSemInfo[10].LimitResult = sArr[183];
                                        datasetXmlInfo.datasetXmlSemInfo[11].RangeLow = sArr[184];
                                        datasetXmlInfo.datasetXmlSemInfo[11].RangeUp = sArr[185];
                                        datasetXmlInfo.datasetXmlSemInfo[11].Rbw = sArr[186];
                                        datasetXmlInfo.datasetXmlSemInfo[11].Frequency = sArr[187];
                                        datasetXmlInfo.datasetXmlSemInfo[11].PowerAbs = sArr[188];
                                        datasetXmlInfo.datasetXmlSemInfo[11].PowerRel = sArr[189];
                                        datasetXmlInfo.datasetXmlSemInfo[11].Limit = sArr[190];
                                        datasetXmlInfo.datasetXmlSemInfo[11].LimitResult = sArr[191];
                                        datasetXmlInfo.datasetXmlSemInfo[12].RangeLow = sArr[192];
                                        datasetXmlInfo.datasetXmlSemInfo[12].RangeUp = sArr[193];
                                        datasetXmlInfo.datasetXmlSemInfo[12].Rbw = sArr[194];
                                        datasetXmlInfo.datasetXmlSemInfo[12].Frequency = sArr[195];
                                        datasetXmlInfo.datasetXmlSemInfo[12].PowerAbs = sArr[196];
                                        datasetXmlInfo.datasetXmlSemInfo[12].PowerRel = sArr[197];
                                        datasetXmlInfo.datasetXmlSemInfo[12].Limit = sArr[198];
                                        datasetXmlInfo.datasetXmlSemInfo[12].LimitResult = sArr[199];
                                        // Range 13 begins at 96 + 104 = 200.
                                        datasetXmlInfo.datasetXmlSemInfo[13].RangeLow = sArr[200];
                                        datasetXmlInfo.datasetXmlSemInfo[13].RangeUp = sArr[201];
                                        datasetXmlInfo.datasetXmlSemInfo[13].Rbw = sArr[202];
                                        datasetXmlInfo.datasetXmlSemInfo[13].Frequency = sArr[203];
                                        datasetXmlInfo.datasetXmlSemInfo[13].PowerAbs = sArr[204];
                                        datasetXmlInfo.datasetXmlSemInfo[13].PowerRel = sArr[205];
                                        datasetXmlInfo.datasetXmlSemInfo[13].Limit = sArr[206];
                                        datasetXmlInfo.datasetXmlSemInfo[13].LimitResult = sArr[207];
                                        datasetXmlInfo.datasetXmlSemInfo[14].RangeLow = sArr[208];
                                        datasetXmlInfo.datasetXmlSemInfo[14].RangeUp = sArr[209];
                                        datasetXmlInfo.datasetXmlSemInfo[14].Rbw = sArr[210];
                                        datasetXmlInfo.datasetXmlSemInfo[14].Frequency = sArr[211];
                                        datasetXmlInfo.datasetXmlSemInfo[14].PowerAbs = sArr[212];
                                        datasetXmlInfo.datasetXmlSemInfo[14].PowerRel = sArr[213];
                                        datasetXmlInfo.datasetXmlSemInfo[14].Limit = sArr[214];
                                        datasetXmlInfo.datasetXmlSemInfo[14].LimitResult = sArr[215];
                                        // Range 15 begins at 96 + 120 = 216.
                                        datasetXmlInfo.datasetXmlSemInfo[15].RangeLow = sArr[216];
                                        datasetXmlInfo.datasetXmlSemInfo[15].RangeUp = sArr[217];
                                        datasetXmlInfo.datasetXmlSemInfo[15].Rbw = sArr[218];
                                        datasetXmlInfo.datasetXmlSemInfo[15].Frequency = sArr[219];
                                        datasetXmlInfo.datasetXmlSemInfo[15].PowerAbs = sArr[220];
                                        datasetXmlInfo.datasetXmlSemInfo[15].PowerRel = sArr[221];
                                        datasetXmlInfo.datasetXmlSemInfo[15].Limit = sArr[222];
                                        datasetXmlInfo.datasetXmlSemInfo[15].LimitResult = sArr[223];
                                        datasetXmlInfo.datasetXmlSemInfo[16].RangeLow = sArr[224];
                                        datasetXmlInfo.datasetXmlSemInfo[16].RangeUp = sArr[225];
                                        datasetXmlInfo.datasetXmlSemInfo[16].Rbw = sArr[226];
                                        datasetXmlInfo.datasetXmlSemInfo[16].Frequency = sArr[227];
                                        datasetXmlInfo.datasetXmlSemInfo[16].PowerAbs = sArr[228];
                                        datasetXmlInfo.datasetXmlSemInfo[16].PowerRel = sArr[229];
                                        datasetXmlInfo.datasetXmlSemInfo[16].Limit = sArr[230];
                                        datasetXmlInfo.datasetXmlSemInfo[16].LimitResult = sArr[231];
                                        // Range 17 begins at 96 + 136 = 232.
                                        datasetXmlInfo.datasetXmlSemInfo[17].RangeLow = sArr[232];
                                        datasetXmlInfo.datasetXmlSemInfo[17].RangeUp = sArr[233];
                                        datasetXmlInfo.datasetXmlSemInfo[17].Rbw = sArr[234];
                                        datasetXmlInfo.datasetXmlSemInfo[17].Frequency = sArr[235];
                                        datasetXmlInfo.datasetXmlSemInfo[17].PowerAbs = sArr[236];
                                        datasetXmlInfo.datasetXmlSemInfo[17].PowerRel = sArr[237];
                                        datasetXmlInfo.datasetXmlSemInfo[17].Limit = sArr[238];
                                        datasetXmlInfo.datasetXmlSemInfo[17].LimitResult = sArr[239];
                                        datasetXmlInfo.datasetXmlSemInfo[18].RangeLow = sArr[240];
                                        datasetXmlInfo.datasetXmlSemInfo[18].RangeUp = sArr[241];
                                        datasetXmlInfo.datasetXmlSemInfo[18].Rbw = sArr[242];
                                        datasetXmlInfo.datasetXmlSemInfo[18].Frequency = sArr[243];
                                        datasetXmlInfo.datasetXmlSemInfo[18].PowerAbs = sArr[244];
                                        datasetXmlInfo.datasetXmlSemInfo[18].PowerRel = sArr[245];
                                        datasetXmlInfo.datasetXmlSemInfo[18].Limit = sArr[246];
                                        datasetXmlInfo.datasetXmlSemInfo[18].LimitResult = sArr[247];
                                        // Range 19, the last, begins at 96 + 152 = 248 and ends at
                                        // 255.
                                        datasetXmlInfo.datasetXmlSemInfo[19].RangeLow = sArr[248];
                                        datasetXmlInfo.datasetXmlSemInfo[19].RangeUp = sArr[249];
                                        datasetXmlInfo.datasetXmlSemInfo[19].Rbw = sArr[250];
                                        datasetXmlInfo.datasetXmlSemInfo[19].Frequency = sArr[251];
                                        datasetXmlInfo.datasetXmlSemInfo[19].PowerAbs = sArr[252];
                                        datasetXmlInfo.datasetXmlSemInfo[19].PowerRel = sArr[253];
                                        datasetXmlInfo.datasetXmlSemInfo[19].Limit = sArr[254];
                                        datasetXmlInfo.datasetXmlSemInfo[19].LimitResult = sArr[255];
                                        // The flag is set only after index 255 was read, so a SEM
                                        // reply shorter than 256 fields never marks results.
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    case "Harmonic Distortion":
                                    {
                                        // Harmonic distortion stores two values: power at 93 and
                                        // percentage at 94.
                                        datasetXmlInfo.HarmonicDistortionPower = sArr[93];
                                        datasetXmlInfo.HarmonicDistortionPercentage = sArr[94];
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    case "AM Modulation Depth":
                                    {
                                        // AM modulation depth is one field at 93.
                                        datasetXmlInfo.AmModulationDepth = sArr[93];
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    // Spurious emission layout: 4 ranges of 5 fields at 93 + 5k
                                    // (low, up, RBW, frequency, power), so range 3 ends at 112.
                                    case "3GPP BTS Spurious Emission":
                                    {
                                        // Range k starts at 93 + 5k, so range 0 covers 93 to 97.
                                        datasetXmlInfo.datasetXmlSpurEmInfo[0].RangeLow = sArr[93];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[0].RangeUp = sArr[94];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[0].Rbw = sArr[95];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[0].Frequency = sArr[96];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[0].Power = sArr[97];
                                        // Range 1 starts at 98 = 93 + 5.
                                        datasetXmlInfo.datasetXmlSpurEmInfo[1].RangeLow = sArr[98];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[1].RangeUp = sArr[99];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[1].Rbw = sArr[100];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[1].Frequency = sArr[101];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[1].Power = sArr[102];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[2].RangeLow = sArr[103];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[2].RangeUp = sArr[104];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[2].Rbw = sArr[105];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[2].Frequency = sArr[106];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[2].Power = sArr[107];
                                        // Range 3 starts at 93 + 15 = 108. A spurious emission
                                        // reply therefore needs at least 113 fields.
                                        datasetXmlInfo.datasetXmlSpurEmInfo[3].RangeLow = sArr[108];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[3].RangeUp = sArr[109];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[3].Rbw = sArr[110];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[3].Frequency = sArr[111];
                                        datasetXmlInfo.datasetXmlSpurEmInfo[3].Power = sArr[112];
                                        // The flag follows the last read at 112, as in the other
                                        // result cases.
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;
                                }

                                // Cell.cs
                                datasetXmlInfo.ApplicationName = sArr[0];
                                // These common fields are written after the result block, so they
                                // are stored only when the result case finished without throwing.
                                datasetXmlInfo.UnicodeMeasurementName = sArr[1];
                                // Trace 1 gets no MeasMode in this layout. Only trace 0 carries
                                // the mode from field 2.
                                datasetXmlInfo.datasetXmlTraceInfo[0].MeasMode = sArr[2];
                                // Unlike Antenna & Cable Test, field 3 here is the X range and
                                // there is no trace format field. Every later index shifts
                                // accordingly.
                                datasetXmlInfo.XValueRange = sArr[3];
                                // Center frequency is field 4 here. The Antenna layout has it at
                                // 6, because it has both a format field and the cable model before
                                // it.
                                datasetXmlInfo.CenterFreq = sArr[4];
                                datasetXmlInfo.Span = sArr[5];
                                datasetXmlInfo.StartFreq = sArr[6];
                                datasetXmlInfo.StopFreq = sArr[7];
                                // Sweep time (8) is shared only with the Network Analyzer layout,
                                // and VBW (10) is read by no other layout.
                                datasetXmlInfo.SweepTime = sArr[8];
                                datasetXmlInfo.MeasBw = sArr[9];
                                datasetXmlInfo.Vbw = sArr[10];
                                datasetXmlInfo.Points = sArr[11];
                                // RF input (12) and RF attenuation (13) close the settings part.
                                // Trace settings 14 to 21 follow.
                                datasetXmlInfo.RfInput = sArr[12];
                                datasetXmlInfo.RfAtt = sArr[13];

                                // Banner.cs
                                datasetXmlInfo.InternalBiasTMode = sArr[22];
                                // The bias-T fields sit at 22 to 24 here, three places later than
                                // in the Antenna layout.
                                datasetXmlInfo.InternalBiasTVoltage = sArr[23];
                                datasetXmlInfo.InternalBiasTCurrent = sArr[24];
                                // Sonagram.cs
                                datasetXmlInfo.NrOfTraces = Convert.ToInt16(sArr[18]);
                                // Trace count (18) and selected trace (19) are parsed as Int16.
                                // Non-numeric text throws and turns the whole call into
                                // LengthError.
                                datasetXmlInfo.SelectedTrace = Convert.ToInt16(sArr[19]);

                                // LimitLine.cs
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperEnabled = Convert.ToInt16(sArr[25]);
                                // The limit line block is 25 to 36. It has the same 12-field order
                                // as the Antenna block, shifted by 3.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerEnabled = Convert.ToInt16(sArr[28]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperName = sArr[26];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerName = sArr[29];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperResult = sArr[27];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerResult = sArr[30];
                                // Threshold pairs are upper at 31 and 32 and lower at 33 and 34.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineEnabled = Convert.ToInt16(sArr[31]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineValue = sArr[32];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineEnabled = Convert.ToInt16(sArr[33]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineValue = sArr[34];
                                // The display line at 35 and 36 closes the block, and trace 0
                                // markers start at 37.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineEnabled = Convert.ToInt16(sArr[35]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineValue = sArr[36];

                                // Marker.cs
                                datasetXmlInfo.MarkerSearchRangeEnabled = Convert.ToInt16(sArr[85]);
                                // Search range fields 85 to 89 follow the last trace 1 marker
                                // field at 84.
                                datasetXmlInfo.MarkerSearchRange1Start = sArr[86];
                                datasetXmlInfo.MarkerSearchRange1Stop = sArr[87];
                                datasetXmlInfo.MarkerSearchRange2Start = sArr[88];
                                datasetXmlInfo.MarkerSearchRange2Stop = sArr[89];
                                // The frequency counter fields 90 to 92 exist only in this layout.
                                // Index 92 is the highest common index, the one the 93-field guard
                                // protects.
                                datasetXmlInfo.MarkerFreqCountEnabled = Convert.ToInt16(sArr[90]);
                                datasetXmlInfo.MarkerFreqCountLabel = sArr[91];
                                datasetXmlInfo.MarkerFreqCountValue = sArr[92];

                                // Trace.cs
                                datasetXmlInfo.datasetXmlTraceInfo[0].RefLevel = sArr[20];
                                // Reference level and range for trace 0 are 20 and 21. Trace 1
                                // gets neither in this layout.
                                datasetXmlInfo.datasetXmlTraceInfo[0].Range = sArr[21];
                                // Trace mode and detector are stored as pairs for trace 0 (14 and
                                // 15) and trace 1 (16 and 17).
                                datasetXmlInfo.datasetXmlTraceInfo[0].TraceMode = sArr[14];
                                datasetXmlInfo.datasetXmlTraceInfo[0].TraceDetector = sArr[15];
                                // Trace 1 takes its mode and detector from 16 and 17 even when the
                                // count from field 18 is 1, because nothing here compares them
                                // with NrOfTraces.
                                datasetXmlInfo.datasetXmlTraceInfo[1].TraceMode = sArr[16];
                                datasetXmlInfo.datasetXmlTraceInfo[1].TraceDetector = sArr[17];

                                // Trace 0 markers start at 37, 4 fields each: marker k at 37 + 4k,
                                // so marker 5 covers 57 to 60.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerEnabled = Convert.ToInt16(sArr[37]);
                                // Marker k of trace 0 has its enabled flag at 37 + 4k, label at 38
                                // + 4k, X at 39 + 4k and Y at 40 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerEnabled = Convert.ToInt16(sArr[41]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerEnabled = Convert.ToInt16(sArr[45]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerEnabled = Convert.ToInt16(sArr[49]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerEnabled = Convert.ToInt16(sArr[53]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerEnabled = Convert.ToInt16(sArr[57]);

                                // Labels at 38, 42, 46, 50, 54 and 58.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerLabel = sArr[38];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerLabel = sArr[42];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerLabel = sArr[46];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerLabel = sArr[50];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerLabel = sArr[54];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerLabel = sArr[58];

                                // X values at 39 to 59 in steps of 4.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerXValue = sArr[39];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerXValue = sArr[43];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerXValue = sArr[47];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerXValue = sArr[51];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerXValue = sArr[55];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerXValue = sArr[59];

                                // Y values at 40 to 60. Index 60 is the last trace 0 marker field.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerYValue = sArr[40];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerYValue = sArr[44];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerYValue = sArr[48];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerYValue = sArr[52];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerYValue = sArr[56];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerYValue = sArr[60];

                                // Trace 1 markers follow directly at 61 + 4k (61 to 84), 24 fields
                                // after trace 0.
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[0].MarkerEnabled = Convert.ToInt16(sArr[61]);
                                // The enabled flag of trace 1 marker k is at 61 + 4k, so marker
                                // 5's flag is 81.
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[1].MarkerEnabled = Convert.ToInt16(sArr[65]);
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[2].MarkerEnabled = Convert.ToInt16(sArr[69]);
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[3].MarkerEnabled = Convert.ToInt16(sArr[73]);
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[4].MarkerEnabled = Convert.ToInt16(sArr[77]);
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[5].MarkerEnabled = Convert.ToInt16(sArr[81]);

                                // Labels at 62 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[0].MarkerLabel = sArr[62];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[1].MarkerLabel = sArr[66];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[2].MarkerLabel = sArr[70];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[3].MarkerLabel = sArr[74];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[4].MarkerLabel = sArr[78];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[5].MarkerLabel = sArr[82];

                                // X values at 63 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[0].MarkerXValue = sArr[63];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[1].MarkerXValue = sArr[67];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[2].MarkerXValue = sArr[71];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[3].MarkerXValue = sArr[75];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[4].MarkerXValue = sArr[79];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[5].MarkerXValue = sArr[83];

                                // Y values at 64 + 4k. Marker 5's Y value at 84 is the last marker
                                // field before the search ranges.
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[0].MarkerYValue = sArr[64];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[1].MarkerYValue = sArr[68];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[2].MarkerYValue = sArr[72];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[3].MarkerYValue = sArr[76];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[4].MarkerYValue = sArr[80];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[5].MarkerYValue = sArr[84];
                            }
                        }
                        // The break leaves the mode switch with error still NoError unless the
                        // 93-field guard failed.
                        break;

                        // Network Analyzer, Vector Voltmeter and Distance to Fault share one
                        // 175-field layout that has two measurement traces and four marker traces.
                        case "Network Analyzer":
                        // All three names share one parser. Only ApplicationName differs between
                        // them.
                        case "Vector Voltmeter":
                        case "Distance to Fault":
                        {
                            // Exactly 175 fields: index 0 to 169 are settings, limit lines and
                            // markers, and 170 to 174 the marker search ranges.
                            if (175 == sArr.Length)
                            {
                                // Cell.cs
                                datasetXmlInfo.ApplicationName = sArr[0];
                                // Writing starts only after the exact 175 check has passed, so a
                                // wrong length leaves every field of this mode untouched.
                                datasetXmlInfo.UnicodeMeasurementName = sArr[1];
                                // Trace 0 mode at 2 and trace 1 mode at 3 belong to the two
                                // measurement traces of this layout.
                                datasetXmlInfo.datasetXmlTraceInfo[0].MeasMode = sArr[2];
                                // Field 3 holds the second trace's measurement mode, which shifts
                                // the X range to field 4.
                                datasetXmlInfo.datasetXmlTraceInfo[1].MeasMode = sArr[3];
                                datasetXmlInfo.XValueRange = sArr[4];
                                // Center frequency is 6 because field 5, the cable model, is
                                // assigned in the Banner.cs group below.
                                datasetXmlInfo.CenterFreq = sArr[6];
                                datasetXmlInfo.Span = sArr[7];
                                datasetXmlInfo.StartFreq = sArr[8];
                                datasetXmlInfo.StopFreq = sArr[9];
                                // Sweep time at 10 has no counterpart in the Antenna layout, which
                                // puts the point count one place earlier.
                                datasetXmlInfo.SweepTime = sArr[10];
                                datasetXmlInfo.MeasBw = sArr[11];
                                datasetXmlInfo.Points = sArr[12];
                                datasetXmlInfo.Suppression = sArr[13]; // not used for DtF, but there at an unused position
                                // TG power and RF attenuation at 14 and 15 keep the Antenna order
                                // of those two fields.
                                datasetXmlInfo.TgPower = sArr[14];
                                datasetXmlInfo.RfAtt = sArr[15];
                                // In this layout the calibration state comes after the RF
                                // attenuation (field 16). In the Antenna layout it comes before
                                // the TG power.
                                datasetXmlInfo.CalState = sArr[16];
                                // Banner.cs
                                datasetXmlInfo.CableModelName = sArr[5];
                                // Bias-T mode, voltage and current at 27 to 29 come after the
                                // eight trace fields 19 to 26.
                                datasetXmlInfo.InternalBiasTMode = sArr[27];
                                datasetXmlInfo.InternalBiasTVoltage = sArr[28];
                                datasetXmlInfo.InternalBiasTCurrent = sArr[29];

                                // Sonagram.cs
                                datasetXmlInfo.NrOfTraces = Convert.ToInt16(sArr[17]);
                                // The selected trace at 18 follows the trace count at 17. Both
                                // must be integer text, or the call fails with LengthError.
                                datasetXmlInfo.SelectedTrace = Convert.ToInt16(sArr[18]);

                                // LimitLine.cs
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperEnabled = Convert.ToInt16(sArr[30]);
                                // There are four limit line blocks of 10 fields at 30 + 10k, for
                                // blocks 0 to 3. They hold enabled, name and result for upper and
                                // lower, then the threshold pairs.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerEnabled = Convert.ToInt16(sArr[33]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperName = sArr[31];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerName = sArr[34];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperResult = sArr[32];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerResult = sArr[35];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineEnabled = Convert.ToInt16(sArr[36]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineValue = sArr[37];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineEnabled = Convert.ToInt16(sArr[38]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineValue = sArr[39];
                                // Block 1 starts at 40 = 30 + 10.
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].LimitLineUpperEnabled = Convert.ToInt16(sArr[40]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].LimitLineLowerEnabled = Convert.ToInt16(sArr[43]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].LimitLineUpperName = sArr[41];
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].LimitLineLowerName = sArr[44];
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].LimitLineUpperResult = sArr[42];
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].LimitLineLowerResult = sArr[45];
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].UpperThresholdLineEnabled = Convert.ToInt16(sArr[46]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].UpperThresholdLineValue = sArr[47];
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].LowerThresholdLineEnabled = Convert.ToInt16(sArr[48]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].LowerThresholdLineValue = sArr[49];
                                // Block 2 starts at 50.
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].LimitLineUpperEnabled = Convert.ToInt16(sArr[50]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].LimitLineLowerEnabled = Convert.ToInt16(sArr[53]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].LimitLineUpperName = sArr[51];
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].LimitLineLowerName = sArr[54];
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].LimitLineUpperResult = sArr[52];
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].LimitLineLowerResult = sArr[55];
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].UpperThresholdLineEnabled = Convert.ToInt16(sArr[56]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].UpperThresholdLineValue = sArr[57];
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].LowerThresholdLineEnabled = Convert.ToInt16(sArr[58]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[2].LowerThresholdLineValue = sArr[59];
                                // Block 3 starts at 60 and ends at 69, just before the display
                                // lines.
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].LimitLineUpperEnabled = Convert.ToInt16(sArr[60]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].LimitLineLowerEnabled = Convert.ToInt16(sArr[63]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].LimitLineUpperName = sArr[61];
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].LimitLineLowerName = sArr[64];
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].LimitLineUpperResult = sArr[62];
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].LimitLineLowerResult = sArr[65];
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].UpperThresholdLineEnabled = Convert.ToInt16(sArr[66]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].UpperThresholdLineValue = sArr[67];
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].LowerThresholdLineEnabled = Convert.ToInt16(sArr[68]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[3].LowerThresholdLineValue = sArr[69];
                                // Display lines are kept apart from the limit line blocks: two
                                // enabled/value pairs at 70 to 73, for blocks 0 and 1 only.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineEnabled = Convert.ToInt16(sArr[70]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineValue = sArr[71];
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].DisplayLineEnabled = Convert.ToInt16(sArr[72]);
                                // Blocks 2 and 3 get no display line values here, so they keep
                                // whatever they held before this call.
                                datasetXmlInfo.datasetXmlLimitLineInfo[1].DisplayLineValue = sArr[73];

                                // Marker.cs
                                datasetXmlInfo.MarkerSearchRangeEnabled = Convert.ToInt16(sArr[170]);
                                // Search ranges occupy 170 to 174. Index 174 is the last one, and
                                // the exact count of 175 guarantees it exists.
                                datasetXmlInfo.MarkerSearchRange1Start = sArr[171];
                                datasetXmlInfo.MarkerSearchRange1Stop = sArr[172];
                                datasetXmlInfo.MarkerSearchRange2Start = sArr[173];
                                datasetXmlInfo.MarkerSearchRange2Stop = sArr[174];

                                // Trace.cs
                                datasetXmlInfo.datasetXmlTraceInfo[0].RefLevel = sArr[19];
                                // Each trace's settings are four fields at 19 + 4t: reference
                                // level, range, format and cable loss. Trace 0 uses 19 to 22.
                                datasetXmlInfo.datasetXmlTraceInfo[0].Range = sArr[20];
                                datasetXmlInfo.datasetXmlTraceInfo[0].MeasFormat = sArr[21];
                                datasetXmlInfo.datasetXmlTraceInfo[0].CableLoss = sArr[22];
                                // Trace 1's settings start at 23 = 19 + 4.
                                datasetXmlInfo.datasetXmlTraceInfo[1].RefLevel = sArr[23];
                                datasetXmlInfo.datasetXmlTraceInfo[1].Range = sArr[24];
                                datasetXmlInfo.datasetXmlTraceInfo[1].MeasFormat = sArr[25];
                                datasetXmlInfo.datasetXmlTraceInfo[1].CableLoss = sArr[26];
                                // Measurement results are flagged when either trace uses the Cable
                                // Loss format.
                                if (datasetXmlInfo.datasetXmlTraceInfo[0].MeasFormat == "Cable Loss" || datasetXmlInfo.datasetXmlTraceInfo[1].MeasFormat == "Cable Loss")
                                {
                                    // As in the other layouts, the flag is set here but never
                                    // cleared.
                                    datasetXmlInfo.HasMeasResults = true;
                                }
                                // Markers for four traces: trace t, marker k starts at 74 + 24t +
                                // 4k. Trace 3, marker 5 gives 74 + 72 + 20 = 166, covering 166 to
                                // 169.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerEnabled = Convert.ToInt16(sArr[74]);
                                // The enabled flag of trace 0 marker k is at 74 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerEnabled = Convert.ToInt16(sArr[78]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerEnabled = Convert.ToInt16(sArr[82]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerEnabled = Convert.ToInt16(sArr[86]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerEnabled = Convert.ToInt16(sArr[90]);
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerEnabled = Convert.ToInt16(sArr[94]);

                                // Labels of trace 0 at 75 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerLabel = sArr[75];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerLabel = sArr[79];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerLabel = sArr[83];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerLabel = sArr[87];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerLabel = sArr[91];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerLabel = sArr[95];

                                // X values of trace 0 at 76 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerXValue = sArr[76];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerXValue = sArr[80];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerXValue = sArr[84];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerXValue = sArr[88];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerXValue = sArr[92];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerXValue = sArr[96];

                                // Y values of trace 0 at 77 + 4k, ending at 97.
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerYValue = sArr[77];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerYValue = sArr[81];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerYValue = sArr[85];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerYValue = sArr[89];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerYValue = sArr[93];
                                datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerYValue = sArr[97];

                                // Trace 1 markers start at 98 = 74 + 24.
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[0].MarkerEnabled = Convert.ToInt16(sArr[98]);
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[1].MarkerEnabled = Convert.ToInt16(sArr[102]);
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[2].MarkerEnabled = Convert.ToInt16(sArr[106]);
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[3].MarkerEnabled = Convert.ToInt16(sArr[110]);
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[4].MarkerEnabled = Convert.ToInt16(sArr[114]);
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[5].MarkerEnabled = Convert.ToInt16(sArr[118]);

                                // Labels of trace 1 at 99 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[0].MarkerLabel = sArr[99];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[1].MarkerLabel = sArr[103];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[2].MarkerLabel = sArr[107];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[3].MarkerLabel = sArr[111];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[4].MarkerLabel = sArr[115];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[5].MarkerLabel = sArr[119];

                                // X values of trace 1 at 100 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[0].MarkerXValue = sArr[100];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[1].MarkerXValue = sArr[104];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[2].MarkerXValue = sArr[108];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[3].MarkerXValue = sArr[112];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[4].MarkerXValue = sArr[116];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[5].MarkerXValue = sArr[120];

                                // Y values of trace 1 at 101 + 4k, ending at 121.
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[0].MarkerYValue = sArr[101];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[1].MarkerYValue = sArr[105];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[2].MarkerYValue = sArr[109];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[3].MarkerYValue = sArr[113];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[4].MarkerYValue = sArr[117];
                                datasetXmlInfo.datasetXmlTraceInfo[1].datasetXmlMarkerInfo[5].MarkerYValue = sArr[121];

                                // Marker traces 2 and 3 are filled here, but only traces 0 and 1
                                // get reference level, range and format above.
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[0].MarkerEnabled = Convert.ToInt16(sArr[122]);
                                // Trace 2 markers start at 122 = 74 + 48. datasetXmlTraceInfo
                                // needs at least four entries here, or the index throws and the
                                // call reports LengthError.
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[1].MarkerEnabled = Convert.ToInt16(sArr[126]);
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[2].MarkerEnabled = Convert.ToInt16(sArr[130]);
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[3].MarkerEnabled = Convert.ToInt16(sArr[134]);
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[4].MarkerEnabled = Convert.ToInt16(sArr[138]);
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[5].MarkerEnabled = Convert.ToInt16(sArr[142]);

                                // Labels of trace 2 at 123 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[0].MarkerLabel = sArr[123];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[1].MarkerLabel = sArr[127];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[2].MarkerLabel = sArr[131];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[3].MarkerLabel = sArr[135];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[4].MarkerLabel = sArr[139];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[5].MarkerLabel = sArr[143];

                                // X values of trace 2 at 124 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[0].MarkerXValue = sArr[124];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[1].MarkerXValue = sArr[128];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[2].MarkerXValue = sArr[132];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[3].MarkerXValue = sArr[136];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[4].MarkerXValue = sArr[140];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[5].MarkerXValue = sArr[144];

                                // Y values of trace 2 at 125 + 4k, ending at 145.
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[0].MarkerYValue = sArr[125];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[1].MarkerYValue = sArr[129];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[2].MarkerYValue = sArr[133];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[3].MarkerYValue = sArr[137];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[4].MarkerYValue = sArr[141];
                                datasetXmlInfo.datasetXmlTraceInfo[2].datasetXmlMarkerInfo[5].MarkerYValue = sArr[145];

                                // Trace 3 markers start at 146 = 74 + 72.
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[0].MarkerEnabled = Convert.ToInt16(sArr[146]);
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[1].MarkerEnabled = Convert.ToInt16(sArr[150]);
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[2].MarkerEnabled = Convert.ToInt16(sArr[154]);
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[3].MarkerEnabled = Convert.ToInt16(sArr[158]);
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[4].MarkerEnabled = Convert.ToInt16(sArr[162]);
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[5].MarkerEnabled = Convert.ToInt16(sArr[166]);

                                // Labels of trace 3 at 147 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[0].MarkerLabel = sArr[147];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[1].MarkerLabel = sArr[151];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[2].MarkerLabel = sArr[155];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[3].MarkerLabel = sArr[159];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[4].MarkerLabel = sArr[163];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[5].MarkerLabel = sArr[167];

                                // X values of trace 3 at 148 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[0].MarkerXValue = sArr[148];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[1].MarkerXValue = sArr[152];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[2].MarkerXValue = sArr[156];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[3].MarkerXValue = sArr[160];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[4].MarkerXValue = sArr[164];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[5].MarkerXValue = sArr[168];

                                // Y values of trace 3 at 149 + 4k.
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[0].MarkerYValue = sArr[149];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[1].MarkerYValue = sArr[153];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[2].MarkerYValue = sArr[157];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[3].MarkerYValue = sArr[161];
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[4].MarkerYValue = sArr[165];
                                // The Y value of trace 3 marker 5, at 169, is the last marker
                                // field. Index 170 starts the search ranges that were already
                                // assigned above.
                                datasetXmlInfo.datasetXmlTraceInfo[3].datasetXmlMarkerInfo[5].MarkerYValue = sArr[169];
                            }
                            else
                            {
                                // The check is written with the failure in the else branch, and
                                // the outcome matches the Antenna case: no field of this mode is
                                // written.
                                error = ErrorCode.LengthError;
                            }
                        }
                        break;

                        // Power Meter layout: 14 fields, with no trace or marker data. Field 3 is
                        // the frequency, and fields 4 to 13 form one 10-field limit line block.
                        case "Power Meter":
                        {
                            // Exactly 14 fields are accepted, and the highest index read is 13.
                            if (14 == sArr.Length)
                            {
                                // Cell.cs
                                datasetXmlInfo.ApplicationName = sArr[0];
                                datasetXmlInfo.UnicodeMeasurementName = sArr[1];
                                // MeasMode of trace 0 comes from field 2, as in most layouts.
                                datasetXmlInfo.datasetXmlTraceInfo[0].MeasMode = sArr[2];
                                // The frequency at field 3 is stored as CenterFreq. This mode has
                                // no span or start/stop fields to go with it.
                                datasetXmlInfo.CenterFreq = sArr[3];
                                // LimitLine.cs
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperEnabled = Convert.ToInt16(sArr[4]);
                                // Limit line block 0 takes fields 4 to 13 in the usual order,
                                // without the display line pair the other layouts append.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerEnabled = Convert.ToInt16(sArr[7]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperName = sArr[5];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerName = sArr[8];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperResult = sArr[6];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerResult = sArr[9];
                                // The threshold flags at 10 and 12 must be integer text.
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineEnabled = Convert.ToInt16(sArr[10]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineValue = sArr[11];
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineEnabled = Convert.ToInt16(sArr[12]);
                                datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineValue = sArr[13];
                            }
                            else
                            {
                                // A wrong count writes nothing for this mode, and ApplicationName
                                // keeps whatever it held before.
                                error = ErrorCode.LengthError;
                            }
                        }
                        break;

                        // The BTS modes share fields 0 to 10 and differ from field 11 on. The
                        // inner switch picks the tail layout and its exact field count.
                        case "3GPP WCDMA BTS":
                        // Each listed name runs the inner switch below and then the name fields
                        // and the common BTS block.
                        case "CDMA2000 BTS":
                        case "1xEVDO BTS":
                        case "LTE-FDD BTS":
                        case "TD-LTE BTS":
                        case "LTE-FDD NB-IoT":
                        case "TD SCDMA BTS":
                        case "GSM/EDGE BTS":
                        {
                            // This switches on the same field 0 as the outer switch, so each
                            // listed name has exactly one branch.
                            switch (sArr[0])
                            {
                                case "3GPP WCDMA BTS":
                                {
                                    // WCDMA: 11 common fields plus 3 (power setting, antenna,
                                    // scrambling code) gives 14.
                                    if (14 == sArr.Length)
                                    {
                                        // The WCDMA tail is power setting at 11, antenna at 12 and
                                        // scrambling code at 13.
                                        datasetXmlInfo.WcdmaPowerSetting = sArr[11];
                                        datasetXmlInfo.DigmodAntenna = sArr[12];
                                        datasetXmlInfo.WcdmaScramblingCode = sArr[13];
                                    }
                                    else
                                    {
                                        // A length error still lets the two name fields below be
                                        // written, but the common fields 2 to 10 are then skipped.
                                        error = ErrorCode.LengthError;
                                    }
                                }
                                break;

                                case "CDMA2000 BTS":
                                {
                           
                                    // CDMA2000: 11 common plus 7 gives 18. Trigger mode is field
                                    // 11 and sync status is field 17.
                                    if (18 == sArr.Length)
                                    {
                                        // Fields 11 to 17 are trigger mode, spread factor, PN
                                        // offset, code order, power settings, sweep and sync
                                        // status, in that order.
                                        datasetXmlInfo.TrigMode = sArr[11];
                                        datasetXmlInfo.Cdma2000SpreadFactor = sArr[12];
                                        datasetXmlInfo.DigmodPnOffset = sArr[13];
                                        datasetXmlInfo.Cdma2000CodeOrder = sArr[14];
                                        datasetXmlInfo.Cdma2000PowerSettings = sArr[15];
                                        datasetXmlInfo.Sweep = sArr[16];
                                        datasetXmlInfo.DigmodSyncStatus = sArr[17];
                                    }
                                    else
                                    {
                                        // This error also blocks the common fields, because the
                                        // check after the inner switch sees it.
                                        error = ErrorCode.LengthError;
                                    }
                                }
                                break;

                                case "1xEVDO BTS":
                                {
                                    // 1xEVDO: 11 common plus 4 gives 15. It has the same trigger,
                                    // PN offset, sweep and sync fields as CDMA2000, minus spread
                                    // factor, code order and power setting.
                                    if (15 == sArr.Length)
                                    {
                                        // PN offset moves to 12 and sweep to 13 because the spread
                                        // factor field is absent.
                                        datasetXmlInfo.TrigMode = sArr[11];
                                        datasetXmlInfo.DigmodPnOffset = sArr[12];
                                        datasetXmlInfo.Sweep = sArr[13];
                                        datasetXmlInfo.DigmodSyncStatus = sArr[14];

                                    }
                                    else
                                    {
                                        // A wrong count here blocks the common fields just like
                                        // the other BTS tails.
                                        error = ErrorCode.LengthError;
                                    }
                                }
                                break;

                                case "LTE-FDD BTS":
                                case "TD-LTE BTS":
                                case "LTE-FDD NB-IoT":
                                {
                                    // The three LTE variants share one 25-field layout, 11 common
                                    // plus 14. The NB-IoT fields (22 to 24) are read for all
                                    // three.
                                    if (25 == sArr.Length)
                                    {
                                        // LTE fields 11 to 19 are channel bandwidth, cell, cyclic
                                        // prefix, antenna, subframes, sync signal, sweep, sync
                                        // status and up/down link.
                                        datasetXmlInfo.LteChanBw = sArr[11];
                                        datasetXmlInfo.LteCell = sArr[12];
                                        datasetXmlInfo.LteCyclicPrefixSetting = sArr[13];
                                        datasetXmlInfo.DigmodAntenna = sArr[14];
                                        datasetXmlInfo.LteSubframes = sArr[15];
                                        datasetXmlInfo.LteSyncsig = sArr[16];                                    
                                        datasetXmlInfo.Sweep = sArr[17];
                                        datasetXmlInfo.DigmodSyncStatus = sArr[18];
                                        datasetXmlInfo.LteUpDownlink = sArr[19];
                                        // In this layout the measurement mode is field 20, not
                                        // field 2. Field 2 holds the center frequency in the
                                        // common BTS part.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].MeasMode = sArr[20];
                                        // The limits result at 21 sits right after the measurement
                                        // mode at 20.
                                        datasetXmlInfo.DigModLimitsResult = sArr[21];
                                        // For the two variants that are not NB-IoT, these three
                                        // fields are still copied from 22 to 24 as they arrive.
                                        datasetXmlInfo.LteIotDeployment = sArr[22];
                                        datasetXmlInfo.LteIotSequenceInfo = sArr[23];
                                        datasetXmlInfo.LteIotPrbIndex = sArr[24];
                                    }
                                    else
                                    {
                                        // A count other than 25 sets LengthError, and none of the
                                        // LTE fields above are written.
                                        error = ErrorCode.LengthError;
                                    }
                                }
                                break;

                                case "TD SCDMA BTS":
                                {
                                    // TD-SCDMA: 41 fields. Trace count at 11, six markers of 4
                                    // fields at 12 + 4k (12 to 35), then switch point, slot, max
                                    // users and scrambling code at 36 to 39, and the limits result
                                    // at 40.
                                    if (41 == sArr.Length)
                                    {
                                        // The trace count is the only Int16 in this mode apart
                                        // from the marker flags, and non-integer text throws.
                                        datasetXmlInfo.NrOfTraces = Convert.ToInt16(sArr[11]);
                                        // Marker k has its enabled flag at 12 + 4k, label at 13 +
                                        // 4k, X at 14 + 4k and Y at 15 + 4k.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerEnabled = Convert.ToInt16(sArr[12]);
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerEnabled = Convert.ToInt16(sArr[16]);
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerEnabled = Convert.ToInt16(sArr[20]);
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerEnabled = Convert.ToInt16(sArr[24]);
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerEnabled = Convert.ToInt16(sArr[28]);
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerEnabled = Convert.ToInt16(sArr[32]);

                                        // Labels at 13 + 4k, ending at 33.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerLabel = sArr[13];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerLabel = sArr[17];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerLabel = sArr[21];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerLabel = sArr[25];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerLabel = sArr[29];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerLabel = sArr[33];

                                        // X values at 14 + 4k.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerXValue = sArr[14];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerXValue = sArr[18];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerXValue = sArr[22];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerXValue = sArr[26];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerXValue = sArr[30];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerXValue = sArr[34];

                                        // Y values at 15 + 4k. Marker 5's Y value at 35 ends the
                                        // marker block.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerYValue = sArr[15];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerYValue = sArr[19];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerYValue = sArr[23];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerYValue = sArr[27];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerYValue = sArr[31];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerYValue = sArr[35];

                                        // The four TD-SCDMA settings are assigned out of field
                                        // order (38, 39, 37, 36), and each still reads its own
                                        // fixed index.
                                        datasetXmlInfo.TdcdmaMaxUsers = sArr[38];
                                        datasetXmlInfo.TdcdmaScramblingCode = sArr[39];
                                        datasetXmlInfo.TdcdmaSlotNumber = sArr[37];
                                        datasetXmlInfo.TdcdmaSwitchPoint = sArr[36];

                                        // The limits result at 40 is the last field the 41-field
                                        // check allows.
                                        datasetXmlInfo.DigModLimitsResult = sArr[40];
                                    }
                                    else
                                    {
                                        // A count other than 41 writes none of the marker or
                                        // TD-SCDMA fields.
                                        error = ErrorCode.LengthError;
                                    }
                                }
                                break;

                                // GSM/EDGE has no length check of its own. The common block below
                                // still needs at least 11 fields, and a shorter reply throws and
                                // is reported as LengthError.
                                case "GSM/EDGE BTS":
                                {
                                    
                                }
                                // With GSM/EDGE no length error can be set, so the common block
                                // always runs for it.
                                break;
                            }

                            // Cell.cs
                            datasetXmlInfo.ApplicationName = sArr[0];
                            // These two name fields are written even after a length error. With
                            // fewer than 2 fields, sArr[1] throws and the call ends as
                            // LengthError.
                            datasetXmlInfo.UnicodeMeasurementName = sArr[1];
                            // The common BTS fields 2 to 10 are taken only when the mode-specific
                            // check passed.
                            if (ErrorCode.NoError == error)
                            {
                                // Cell.cs
                                datasetXmlInfo.CenterFreq = sArr[2];
                                // Trace.cs
                                datasetXmlInfo.datasetXmlTraceInfo[0].RefLevel = sArr[3];
                                // Fields 3 and 4 are reference level and offset. Field 2 is the
                                // center frequency here, so among the BTS modes only the LTE
                                // variants set MeasMode of trace 0.
                                datasetXmlInfo.datasetXmlTraceInfo[0].RefOffset = sArr[4];
                                // RF attenuation mode (5) and value (6) are separate fields in
                                // this layout.
                                datasetXmlInfo.RfAttMode = sArr[5];
                                datasetXmlInfo.RfAtt = sArr[6];
                                datasetXmlInfo.PreAmp = sArr[7];
                                // The trace mode is at 8. The BTS layouts carry no detector field.
                                datasetXmlInfo.datasetXmlTraceInfo[0].TraceMode = sArr[8];
                                datasetXmlInfo.ChannelTable = sArr[9];
                                // Channel table and number at 9 and 10 end the common block, so a
                                // GSM/EDGE reply must reach index 10.
                                datasetXmlInfo.ChannelNr = sArr[10];
                            }
                        }
                        break;

                        // Receiver: fields 0 to 18 are common, and mode-specific fields start at
                        // 19.
                        case "Receiver":
                        {
                            // At least 19 fields are required because the common part reads up to
                            // index 18. Mode fields past 18 have no separate check, so a short
                            // reply throws and is reported as LengthError.
                            if (19 <= sArr.Length)
                            {
                                // The mode switch reads field 2 and runs before the common fields.
                                // A throwing read in a mode case leaves fields 0 to 18 unwritten.
                                switch (sArr[2])
                                {
                                    case "Fixed Frequency":
                                    {
                                        // Fixed frequency mode: frequency and power at 19 and 20.
                                        datasetXmlInfo.RcvFixedFreq = sArr[19];
                                        // Frequency and power at 19 and 20 need at least 21
                                        // fields.
                                        datasetXmlInfo.RcvFixedPower = sArr[20];
                                        // Set only after both values were read.
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    case "Fixed Channel":
                                    {
                                        // Fixed channel mode adds the channel table and number at
                                        // 21 and 22 after the fixed frequency fields.
                                        datasetXmlInfo.RcvFixedFreq = sArr[19];
                                        datasetXmlInfo.RcvFixedPower = sArr[20];
                                        // Channel table and number at 21 and 22 need at least 23
                                        // fields. In the BTS layouts the same properties come from
                                        // 9 and 10.
                                        datasetXmlInfo.ChannelTable = sArr[21];
                                        datasetXmlInfo.ChannelNr = sArr[22];
                                        datasetXmlInfo.HasMeasResults = true;
                                    }
                                    break;

                                    // Both scan modes share fields 19 to 62 and differ only in
                                    // what field 63 means. A scan reply therefore has at least 64
                                    // fields.
                                    case "Frequency Scan":
                                    case "Channel Scan":
                                    {
                                        // Start and stop frequency at 19 and 20. Field 21, the
                                        // trace style, is assigned further down.
                                        datasetXmlInfo.StartFreq = sArr[19];
                                        datasetXmlInfo.StopFreq = sArr[20];
                                        // The 12-field limit line block sits at 22 to 33, the same
                                        // indexes as in the Antenna layout.
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperEnabled = Convert.ToInt16(sArr[22]);
                                        // The limit line block at 22 to 33 is read with the upper
                                        // and lower enabled flags first.
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerEnabled = Convert.ToInt16(sArr[25]);
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperName = sArr[23];
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerName = sArr[26];
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperResult = sArr[24];
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerResult = sArr[27];
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineEnabled = Convert.ToInt16(sArr[28]);
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineValue = sArr[29];
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineEnabled = Convert.ToInt16(sArr[30]);
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineValue = sArr[31];
                                        // The display line at 32 and 33 closes the limit block,
                                        // and markers start at 34.
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineEnabled = Convert.ToInt16(sArr[32]);
                                        datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineValue = sArr[33];

                                        // Marker.cs
                                        datasetXmlInfo.MarkerSearchRangeEnabled = Convert.ToInt16(sArr[58]);
                                        // Search range fields 58 to 62 use the same indexes as the
                                        // Antenna layout.
                                        datasetXmlInfo.MarkerSearchRange1Start = sArr[59];
                                        datasetXmlInfo.MarkerSearchRange1Stop = sArr[60];
                                        datasetXmlInfo.MarkerSearchRange2Start = sArr[61];
                                        datasetXmlInfo.MarkerSearchRange2Stop = sArr[62];

                                        // Trace.cs
                                        datasetXmlInfo.datasetXmlTraceInfo[0].TraceStyle = sArr[21];

                                        // Six markers of 4 fields at 34 + 4k (34 to 57), followed
                                        // by the search ranges at 58 to 62.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerEnabled = Convert.ToInt16(sArr[34]);
                                        // Markers at 34 + 4k, each with enabled flag, label, X and
                                        // Y in that order.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerEnabled = Convert.ToInt16(sArr[38]);
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerEnabled = Convert.ToInt16(sArr[42]);
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerEnabled = Convert.ToInt16(sArr[46]);
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerEnabled = Convert.ToInt16(sArr[50]);
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerEnabled = Convert.ToInt16(sArr[54]);

                                        // Labels at 35 + 4k.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerLabel = sArr[35];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerLabel = sArr[39];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerLabel = sArr[43];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerLabel = sArr[47];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerLabel = sArr[51];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerLabel = sArr[55];

                                        // X values at 36 + 4k.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerXValue = sArr[36];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerXValue = sArr[40];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerXValue = sArr[44];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerXValue = sArr[48];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerXValue = sArr[52];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerXValue = sArr[56];

                                        // Y values at 37 + 4k, ending at 57.
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[0].MarkerYValue = sArr[37];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[1].MarkerYValue = sArr[41];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[2].MarkerYValue = sArr[45];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[3].MarkerYValue = sArr[49];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[4].MarkerYValue = sArr[53];
                                        datasetXmlInfo.datasetXmlTraceInfo[0].datasetXmlMarkerInfo[5].MarkerYValue = sArr[57];

                                        // The prefix of field 2 picks the meaning of field 63:
                                        // scan step for "Frequency Scan", channel table for
                                        // "Channel Scan".
                                        if (sArr[2].StartsWith("Frequency"))
                                        {
                                            // Only the scan modes read field 63, and the two fixed
                                            // modes never do.
                                            datasetXmlInfo.RcvScanStep = sArr[63];
                                        }
                                        else if (sArr[2].StartsWith("Channel"))
                                        {
                                            // The case labels already restrict field 2 to the two
                                            // scan names, so one of these two branches always
                                            // applies.
                                            datasetXmlInfo.ChannelTable = sArr[63];
                                        }
                                    }
                                    break;
                                }

                                // Cell.cs
                                datasetXmlInfo.ApplicationName = sArr[0];
                                // The common fields are written after the mode switch and only if
                                // no mode case threw.
                                datasetXmlInfo.UnicodeMeasurementName = sArr[1];
                                datasetXmlInfo.datasetXmlTraceInfo[0].MeasMode = sArr[2];
                                // X value range at 3 and measurement time at 4.
                                datasetXmlInfo.XValueRange = sArr[3];
                                datasetXmlInfo.RcvMTime = sArr[4];
                                // The measurement bandwidth at 5 comes before the CISPR flag and
                                // value.
                                datasetXmlInfo.MeasBw = sArr[5];
                                // Field 6 is a numeric flag and must parse as Int16. The bandwidth
                                // value itself is field 7.
                                datasetXmlInfo.RcvCisprBWEnabled = Convert.ToInt16(sArr[6]);
                                datasetXmlInfo.RcvCisprBW = sArr[7];
                                // Points, RF input and RF attenuation at 8 to 10.
                                datasetXmlInfo.Points = sArr[8];
                                datasetXmlInfo.RfInput = sArr[9];
                                datasetXmlInfo.RfAtt = sArr[10];

                                // Banner.cs
                                datasetXmlInfo.InternalBiasTMode = sArr[16];
                                // The bias-T fields 16 to 18 end the common block. Index 18 is the
                                // highest one the 19-field check protects.
                                datasetXmlInfo.InternalBiasTVoltage = sArr[17];
                                datasetXmlInfo.InternalBiasTCurrent = sArr[18];
                                // Sonagram.cs
                                datasetXmlInfo.NrOfTraces = Convert.ToInt16(sArr[13]);

                                // Trace.cs
                                datasetXmlInfo.datasetXmlTraceInfo[0].RefLevel = sArr[14];
                                // Reference level and range at 14 and 15. Trace mode and detector
                                // at 11 and 12 come just before the trace count at 13.
                                datasetXmlInfo.datasetXmlTraceInfo[0].Range = sArr[15];
                                datasetXmlInfo.datasetXmlTraceInfo[0].TraceMode = sArr[11];
                                datasetXmlInfo.datasetXmlTraceInfo[0].TraceDetector = sArr[12];
                            }
                            else
                            {
                                // Fewer than 19 fields writes nothing for this mode, not even the
                                // name fields.
                                error = ErrorCode.LengthError;
                            }
                        }
                        break;

                        // Unknown modes keep only the two name fields, and no length check is
                        // made. A reply without any tab throws at sArr[1] and is reported as
                        // LengthError.
                        default:
                        {
                            // Cell.cs
                            datasetXmlInfo.ApplicationName = sArr[0];
                            // Names are copied for any unlisted mode, so the info object gets at
                            // least these two fields.
                            datasetXmlInfo.UnicodeMeasurementName = sArr[1];
                        }
                        break;
                    }
                }
            }
            catch
            {
                // Every exception, not only index errors, is reported as LengthError. That
                // includes clipboard access failures and numeric parse failures.
                error = ErrorCode.LengthError;
            }

            // Any ErrorCode other than NoError shows the box, including ConnectError raised before
            // any parsing. MessageBox.Show is modal and blocks until the user dismisses it.
            if (ErrorCode.NoError != error)
            {
                // The ErrorCode is turned into text by the string concatenation, so the message
                // shows its name, for example "(LengthError)".
                MessageBox.Show("Dataset \"" + file.Tag + "\" failed to load! (" + error + ")");
            }

            // The bool is all the caller receives, and the specific ErrorCode is not returned.
            return (ErrorCode.NoError == error);
        }
    }
}
