/*
 * Fills the report DataSet from a tree of measurement directories and files, plus a header row of
 * general data and localized labels. GetFileDatasetInfos walks the tree and appends one
 * DatasetXmlInfo per checked file, reading dataset and XML data or copying a picture.
 * AddFilePassFailInfos matches tree nodes to those entries by file name, so it needs that list to
 * be filled first. It stores a verdict on each node's PassFail and carries any FAIL up to its
 * directories. AddPassFailRows only reads those stored verdicts, from m_treeRoot down, so it has
 * to run after them. AddDatasetRows and AddCommonInfoRow add the detail rows and the single
 * "CommonInfo" row.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Report.Code.Util;
using Report.Code.FioLayer.Interfaces;
using Report.Code.ModelViewController.Model;

namespace Report.Code.ModelViewController.Controller
{
    partial class ReportController
    {
        #region Private methods

        /// <summary>
        /// Adds exactly one row to the "CommonInfo" table, which must already exist in the dataset
        /// with every column named here. The row holds the instrument, site, user and GPS values
        /// from generalXmlInfo and a set of localized caption strings.
        /// </summary>
        private void AddCommonInfoRow(ref DataSet dataset, GeneralXmlInfo generalXmlInfo, bool ShowHeader, string Language)
        {
            // A new FioLib is created on each call and serves only the label lookups below.
            IFioLib fioLib = new Report.Code.FioLayer.FioLib();
            // Every label id below is a fixed base id plus this offset. The same base ids
            // therefore serve any language GetOffset maps to an offset.
            int offset = GetOffset(Language);
            DataTable dataTable = dataset.Tables["CommonInfo"];
            DataRow row = dataTable.NewRow();
            // ShowHeader is stored as 1 or 0 rather than as a bool.
            row["ShowHeader"] = ShowHeader ? 1 : 0;
            row["ModelNumber"] = generalXmlInfo.ModelNumber;
            row["SerialNumber"] = generalXmlInfo.SerialNumber;
            row["Site"] = generalXmlInfo.SiteName;
            row["Measurement"] = generalXmlInfo.Comments;
            row["User"] = generalXmlInfo.UserName;
            // Coordinates go in as strings built by the GetLatitudeStr, GetLongitudeStr and
            // GetAltitudeStr helpers, not as raw numbers.
            row["GpsLatitude"] = GetLatitudeStr(generalXmlInfo);
            row["GpsLongitude"] = GetLongitudeStr(generalXmlInfo);
            row["GpsAltitude"] = GetAltitudeStr(generalXmlInfo);
            row["Comments"] = generalXmlInfo.Comments;
            row["GeneralInformationLabel"] = fioLib.GetString(offset + 3501);
            row["DateLabel"] = fioLib.GetString(offset + 3504);
            row["InstrumentLabel"] = fioLib.GetString(offset + 3505);
            row["SiteLabel"] = fioLib.GetString(offset + 3503);
            row["MeasurementLabel"]=fioLib.GetString(offset + 3508);
            row["UserLabel"] = fioLib.GetString(offset + 3502);
            row["GpsLatitudeLabel"] = fioLib.GetString(offset + 3506);
            row["GpsLongitudeLabel"] = fioLib.GetString(offset + 3507);
            row["CommentsLabel"] = fioLib.GetString(offset + 3508);
            row["MeasSettingsLabel"] = fioLib.GetString(offset + 3561);
            row["MeasResultsLabel"] = fioLib.GetString(offset + 3510);
            row["MarkersLabel"] = fioLib.GetString(offset + 3509);
            row["InstrumentModeLabel"] = fioLib.GetString(offset + 3532);
            row["CalibrationStateLabel"] = fioLib.GetString(offset + 3533);
            row["RfAttenuationLabel"] = fioLib.GetString(offset + 3534);
            row["RfAttenuationModeLabel"] = fioLib.GetString(offset + 3535);
            row["PreAmpLabel"] = fioLib.GetString(offset + 3536);
            row["TgPowerLabel"] = fioLib.GetString(offset + 3537);
            row["RbwLabel"] = fioLib.GetString(offset + 3540);
            row["VbwLabel"] = fioLib.GetString(offset + 3541);
            row["CisprbwLabel"] = fioLib.GetString(offset + 3580);
            row["PointsLabel"] = fioLib.GetString(offset + 3542);
            row["SuppressionLabel"] = fioLib.GetString(offset + 3543);
            row["RfInputLabel"] = fioLib.GetString(offset + 3544);
            row["CenterFreqLabel"] = fioLib.GetString(offset + 3545);
            row["SpanLabel"] = fioLib.GetString(offset + 3546);
            row["StartFreqLabel"] = fioLib.GetString(offset + 3547);
            row["StopFreqLabel"] = fioLib.GetString(offset + 3548);
            row["MeasModeLabel"] = fioLib.GetString(offset + 3549);
            row["RefLevelLabel"] = fioLib.GetString(offset + 3550);
            row["RefOffsetLabel"] = fioLib.GetString(offset + 3551);
            row["YvalueRangeLabel"] = fioLib.GetString(offset + 3552);
            row["MeasFormatLabel"] = fioLib.GetString(offset + 3553);
            row["TraceModeLabel"] = fioLib.GetString(offset + 3554);
            row["TraceDetectorLabel"] = fioLib.GetString(offset + 3555);
            row["CableLoss1Label"] = fioLib.GetString(offset + 3530);
            row["CableLoss2Label"] = fioLib.GetString(offset + 3531);
            row["LimitLineResultsLabel"] = fioLib.GetString(offset + 3556);
            row["UpperLimitLabel"] = fioLib.GetString(offset + 3557);
            row["LowerLimitLabel"] = fioLib.GetString(offset + 3558);
            row["UpperLimitTraceLabel"] = fioLib.GetString(offset + 3559);
            row["LowerLimitTraceLabel"] = fioLib.GetString(offset + 3560);
            row["OccupiedBwLabel"] = fioLib.GetString(offset + 3511);
            row["TdmaPowerLabel"] = fioLib.GetString(offset + 3512);
            row["HarmonicDistortionPowerLabel"] = fioLib.GetString(offset + 3528);
            row["HarmonicDistortionPercentageLabel"] = fioLib.GetString(offset + 3527);
            row["AmModulationDepthLabel"] = fioLib.GetString(offset + 3529);
            row["AclrTotalPassFailResultLabel"] = fioLib.GetString(offset + 3523);
            row["AclrAdjLabelLabel"] = fioLib.GetString(offset + 3524);
            row["AclrLowerLabel"] = fioLib.GetString(offset + 3525);
            row["AclrUpperLabel"] = fioLib.GetString(offset + 3526);
            row["CarrierToNoiseLabel"] = fioLib.GetString(offset + 3587);
            row["CarrierToInterferenceLabel"] = fioLib.GetString(offset + 3588);
            row["SemTxPowerLabel"] = fioLib.GetString(offset + 3513);
            row["SemTxBwLabel"] = fioLib.GetString(offset + 3514);
            row["SemTotalPassFailResultLabel"] = fioLib.GetString(offset + 3515);
            row["SemTitleLowerLabel"] = fioLib.GetString(offset + 3516);
            row["SemTitleUpperLabel"] = fioLib.GetString(offset + 3517);
            row["SemTitleRbwLabel"] = fioLib.GetString(offset + 3518);
            row["SemTitleFrequencyLabel"] = fioLib.GetString(offset + 3519);
            row["SemTitlePowerAbsLabel"] = fioLib.GetString(offset + 3520);
            row["SemTitlePowerRelLabel"] = fioLib.GetString(offset + 3521);
            row["SemTitleDeltaLimitLabel"] = fioLib.GetString(offset + 3522);
            row["SweepLabel"] = fioLib.GetString(offset + 3538);
            row["DigmodAntennaLabel"] = fioLib.GetString(offset + 3571);
            row["DigmodPnOffsetLabel"] = fioLib.GetString(offset + 3568);
            row["LteUpDownlinkLabel"] = fioLib.GetString(offset + 3572);
            row["ChannelNrLabel"] = fioLib.GetString(offset + 3566);
            row["WcdmaScramblingCodeLabel"] = fioLib.GetString(offset + 3567);
            row["LteChanBwLabel"] = fioLib.GetString(offset + 3569);
            row["LteCellLabel"] = fioLib.GetString(offset + 3570);
            row["SweepTimeLabel"] = fioLib.GetString(offset + 3539);
            row["CableModelLabel"] = fioLib.GetString(offset + 3562);
            row["TraceSettings"] = fioLib.GetString(offset + 3563);
            row["Trace1Settings"] = fioLib.GetString(offset + 3564);
            row["Trace2Settings"] = fioLib.GetString(offset + 3565);
            row["DisplayLineLabel"] = fioLib.GetString(offset + 3573);
            row["BiasTLabel"] = fioLib.GetString(offset + 3574);
            row["SwitchPointLabel"] = fioLib.GetString(offset + 3575);
            row["SlotNumberLabel"] = fioLib.GetString(offset + 3576);
            row["MaxUsersLabel"] = fioLib.GetString(offset + 3577);
            row["MeasureTimeLabel"] = fioLib.GetString(offset + 3579);
            row["FixedFreqLabel"] = fioLib.GetString(offset + 3578);
            row["FixedPowerLabel"] = fioLib.GetString(offset + 3581);
            row["ScanStepLabel"] = fioLib.GetString(offset + 3582);
            row["TraceStyleLabel"] = fioLib.GetString(offset + 3583);
            row["ChannelTableLabel"] = fioLib.GetString(offset + 3584);
            row["PeakPowerLabel"] = fioLib.GetString(offset + 3585);
            row["PeakFreqLabel"] = fioLib.GetString(offset + 3586);
            row["SubframesLabel"] = fioLib.GetString(offset + 3589);
            row["CyclicPrefixLabel"] = fioLib.GetString(offset + 3590);
            row["CellIDStatusLabel"] = fioLib.GetString(offset + 3591);
            row["LteLteChanBwLabel"] = fioLib.GetString(offset + 3592);
            row["LteIotDeploymentLabel"] = fioLib.GetString(offset + 3593);
            row["LteIotSequenceInfoLabel"] = fioLib.GetString(offset + 3594);
            row["LteIotPrbIndexLabel"] = fioLib.GetString(offset + 3595);
            row["LteIotNCellLabel"] = fioLib.GetString(offset + 3596);
            // The row only joins the table here, after all columns are set. An exception on any
            // earlier line therefore leaves the table unchanged.
            dataTable.Rows.Add(row);
        }

        /// <summary>
        /// Recursively works out a PASS, FAIL or NA verdict for a node and returns it. Directories
        /// get their verdict stored on the node. Files that exist with a dataset extension get
        /// theirs from the matching datasetXmlInfoList entry.
        /// </summary>
        private TreeContent.PassFailType AddFilePassFailInfos(TreeContent treeContent, ref List<DatasetXmlInfo> datasetXmlInfoList)
        {
            // Starts as PASS, so a directory with no failing descendants is PASS even if every
            // child is NA. The same start value is returned for unchecked files, missing files and
            // files that are not datasets.
            TreeContent.PassFailType passFail = TreeContent.PassFailType.PASS;
            TreeContent.PassFailType subPassFail = TreeContent.PassFailType.NA;

            if (treeContent.GetType() == typeof(TreeDirectory))
            {
                //Analyze if the directory contains any failed file. If so set the directory result to failed.
                TreeDirectory treeDirectory = (TreeDirectory)treeContent;
                // Every child is visited, unchecked ones included, so each subdirectory's PassFail
                // field gets set before AddPassFailRows reads it.
                for (int subDirIndex = 0; subDirIndex < treeDirectory.List.Count; subDirIndex++)
                {
                    // Only a FAIL from a child changes the directory verdict, and nothing switches
                    // it back. For children returning PASS, NA, PASS, FAIL, NA, the directory ends
                    // as FAIL.
                    subPassFail = AddFilePassFailInfos(treeDirectory.List[subDirIndex], ref datasetXmlInfoList);

                    //If we get a FAIL result from one of the subfiles or subfolders we set the return result to FAIL and dont set it back to PASS (done by the logic below).
                    if (subPassFail == TreeContent.PassFailType.FAIL)
                        passFail = TreeContent.PassFailType.FAIL;
                }
                // The directory verdict is stored on the node because AddPassFailRows
                // later writes these stored values into the report.
                treeContent.PassFail = passFail;
            }
            else if (treeContent.Checked != TreeContent.CheckStatus.Unchecked)
            {
                // Existence is checked before the list lookup. A missing file shows a message box
                // and leaves the result at PASS.
                if (System.IO.File.Exists(treeContent.Tag))
                {
                    // Files without a dataset extension, such as pictures, keep the PASS start
                    // value and never affect their directory.
                    if (Report.Code.Util.Util.IsValidDatasetExtension(treeContent.Tag))
                    {
                        //Find matching index in List of xml info.
                        int index = -1;
                        // The match compares FileName and Tag as exact strings, so both must hold
                        // the path in the same form. The first match wins.
                        for (int count = 0; count < datasetXmlInfoList.Count; count++)
                            if (datasetXmlInfoList[count].FileName == treeContent.Tag)
                            {
                                index = count;
                                break;
                            }
                        //If no file found (only header, no file name) return NA. Should not happen in normal use cases.
                        if (index == -1)
                            return TreeContent.PassFailType.NA;

                        //If active limit lines or other limit mask was violated set the pass fail type to FAIL.
                        if (datasetXmlInfoList[index].datasetXmlLimitLineInfo[0].LimitLineLowerResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].datasetXmlLimitLineInfo[0].LimitLineUpperResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].datasetXmlLimitLineInfo[1].LimitLineLowerResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].datasetXmlLimitLineInfo[1].LimitLineUpperResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].datasetXmlLimitLineInfo[2].LimitLineLowerResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].datasetXmlLimitLineInfo[2].LimitLineUpperResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].datasetXmlLimitLineInfo[3].LimitLineLowerResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].datasetXmlLimitLineInfo[3].LimitLineUpperResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].SemTotalPassFailResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].AclrTotalPassFailResult.ToUpper() == "FAIL" ||
                            datasetXmlInfoList[index].DigModLimitsResult.ToUpper() == "FAIL"
                            )
                        {
                            // FAIL when any of the four limit line entries reports a failed lower
                            // or upper result, or the SEM, ACLR or digital modulation total is a
                            // failure. Each text is upper-cased, so "fail" or "Fail" also count.
                            // The entry needs at least four limit line entries and non-null result
                            // strings, since each is indexed and upper-cased directly.
                            treeContent.PassFail = TreeContent.PassFailType.FAIL;
                        }
                        else
                        {
                            //Set at least on PASS value from the measurements without FAIL.
                            if (datasetXmlInfoList[index].datasetXmlLimitLineInfo[0].LimitLineLowerResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].datasetXmlLimitLineInfo[0].LimitLineUpperResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].datasetXmlLimitLineInfo[1].LimitLineLowerResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].datasetXmlLimitLineInfo[1].LimitLineUpperResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].datasetXmlLimitLineInfo[2].LimitLineLowerResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].datasetXmlLimitLineInfo[2].LimitLineUpperResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].datasetXmlLimitLineInfo[3].LimitLineLowerResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].datasetXmlLimitLineInfo[3].LimitLineUpperResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].SemTotalPassFailResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].AclrTotalPassFailResult.ToUpper() == "PASS" ||
                                datasetXmlInfoList[index].DigModLimitsResult.ToUpper() == "PASS"
                                )
                            {
                                // PASS needs at least one result reading "PASS". If none reads
                                // PASS or FAIL, the node keeps the PassFail value it already had.
                                treeContent.PassFail = TreeContent.PassFailType.PASS;
                            }
                        }
                        // The file's stored verdict, whichever branch set it, becomes the return
                        // value so the parent directory can see a FAIL.
                        passFail = treeContent.PassFail;
                    }
                }
                else
                    MessageBox.Show("File not found: " + treeContent.Tag);
            }

            // An unchecked file returns PASS here, which the directory loop treats the same as any
            // other non-FAIL result.
            return passFail;
        }

        /// <summary>
        /// Writes summary rows for a node and its checked subdirectories using the PassFail values
        /// already stored on the nodes. A directory's own row comes first, then one row per listed
        /// child, then the full block of each subdirectory.
        /// </summary>
        private void AddPassFailRows(ref DataSet dataset, TreeContent treeContent, string Language)
        {
            // An empty info object and file index -1 are passed for every row here, unlike the
            // detail rows from AddDatasetRows, which pass a real entry and its index.
            DatasetXmlInfo datasetXmlInfo = new DatasetXmlInfo();
            // A settings object with everything off except the language, just enough for
            // AddDatasetRow to build these summary rows.
            ReportSettings reportSettings = new ReportSettings(false, false, false, false, Language, false, false, "", false, "", 0, 0);
            bool isTreeRoot = false;

            if (treeContent.GetType() == typeof(TreeDirectory))
            {
                // Indeterminate directories, where only some children are selected, also pass this
                // test and get their summary block.
                if (treeContent.Checked != TreeContent.CheckStatus.Unchecked)  //Their is also the case of an indeterminated checked state where only a file of a directory is selected.
                {
                    //Add own header for meas dir or file.
                    isTreeRoot = (treeContent == m_treeRoot);
                    // The root directory gets the fixed title "Overall Result" and 1. Any other
                    // directory is titled with its Tag plus " Result" and gets 3.
                    if (isTreeRoot)
                        AddDatasetRow("Overall Result", ref dataset, datasetXmlInfo, -1, reportSettings, treeContent.PassFail, 1, "");
                    else
                        AddDatasetRow(treeContent.Tag + " Result", ref dataset, datasetXmlInfo, -1, reportSettings, treeContent.PassFail, 3, "");

                    //Add file header results.
                    TreeDirectory treeDirectory = (TreeDirectory)treeContent;
                    // Children of the root are written with 2, children elsewhere with 4. A
                    // subdirectory thus shows up once as a line under its parent and again as the
                    // header of its own block.
                    for (int subDirIndex = 0; subDirIndex < treeDirectory.List.Count; subDirIndex++)
                    {
                        if (treeDirectory.List[subDirIndex].Checked != TreeContent.CheckStatus.Unchecked)
                        {
                            // A child needs a dataset extension or an existing directory on disk.
                            // Checked pictures and vanished directories get no summary line.
                            if (System.IO.Directory.Exists(treeDirectory.List[subDirIndex].Tag) || Report.Code.Util.Util.IsValidDatasetExtension(treeDirectory.List[subDirIndex].Tag))
                            {
                                if (isTreeRoot)
                                    AddDatasetRow(treeDirectory.List[subDirIndex].Tag, ref dataset, datasetXmlInfo, -1, reportSettings, treeDirectory.List[subDirIndex].PassFail, 2, "");
                                else
                                    AddDatasetRow(treeDirectory.List[subDirIndex].Tag, ref dataset, datasetXmlInfo, -1, reportSettings, treeDirectory.List[subDirIndex].PassFail, 4, "");
                            }
                        }
                    }

                    //Add Sub directories.
                    for (int subDirIndex = 0; subDirIndex < treeDirectory.List.Count; subDirIndex++)
                    {
                        // Recursion only enters directories, so the file branch below is reached
                        // only when this method is first called on a file node.
                        if (treeDirectory.List[subDirIndex].GetType() == typeof(TreeDirectory))
                        {
                            if (treeDirectory.List[subDirIndex].Checked != TreeContent.CheckStatus.Unchecked)
                                AddPassFailRows(ref dataset, treeDirectory.List[subDirIndex], Language);
                        }
                    }
                }
            }
            else if (treeContent.Checked != TreeContent.CheckStatus.Unchecked)
            {
                if (Report.Code.Util.Util.IsValidDatasetExtension(treeContent.Tag))
                {
                    // Only a TreeFile carries a password. Any other non-directory node is passed
                    // an empty string.
                    if (treeContent.GetType() == typeof(TreeFile))
                    {
                        TreeFile file = (TreeFile)treeContent;
                        AddDatasetRow(treeContent.Tag, ref dataset, datasetXmlInfo, -1, reportSettings, treeContent.PassFail, 0, file.PassWord);
                    }
                    else
                    {
                        AddDatasetRow(treeContent.Tag, ref dataset, datasetXmlInfo, -1, reportSettings, treeContent.PassFail, 0, "");
                    }
                }
            }
        }

        /// <summary>
        /// Walks the tree depth-first and appends one DatasetXmlInfo to datasetXmlInfoList for each
        /// checked file, in tree order. nrOfFiles counts the existing files visited. Returns false
        /// at the first file that cannot be read, is missing or has an unsupported extension, and
        /// the walk stops there.
        /// </summary>
        private bool GetFileDatasetInfos(ref int nrOfFiles, int FileNrInDirectory, TreeContent treeContent, bool ShowMeasSetup, bool ShowMarkers,
            ref List<DatasetXmlInfo> datasetXmlInfoList, ref GeneralXmlInfo generalXmlInfo)
        {
            bool success = true;
            if (treeContent.GetType() == typeof(TreeDirectory))
            {
                // The counter restarts at 1 for each directory. Since it is passed by value, a
                // subdirectory's count never changes its parent's count.
                FileNrInDirectory = 1;
                TreeDirectory treeDirectory = (TreeDirectory)treeContent;
                for (int subDirIndex = 0; subDirIndex < treeDirectory.List.Count; subDirIndex++)
                {
                    // Once a child fails, the loop breaks. Later siblings are not visited and
                    // their list entries are never created.
                    if (success)
                        success = GetFileDatasetInfos(ref nrOfFiles, FileNrInDirectory, treeDirectory.List[subDirIndex], ShowMeasSetup, ShowMarkers,
                            ref datasetXmlInfoList, ref generalXmlInfo);
                    if (!success)
                        break;
                    // Only checked files move the count. Subdirectories and unchecked files leave
                    // it as it is.
                    if (treeDirectory.List[subDirIndex].GetType() == typeof(TreeFile) && treeDirectory.List[subDirIndex].Checked != TreeContent.CheckStatus.Unchecked)
                        FileNrInDirectory++;
                }
            }   
            else if (treeContent.Checked != TreeContent.CheckStatus.Unchecked)
            {
                // The entry is appended before the file is checked, so a missing or unreadable
                // file still leaves a blank entry as the last item of the list.
                datasetXmlInfoList.Add(new DatasetXmlInfo());
                if (System.IO.File.Exists(treeContent.Tag))
                {
                    // Both readers fill the entry just added. The XML read runs only when the
                    // dataset read succeeded, and it also updates the shared generalXmlInfo.
                    if (Report.Code.Util.Util.IsValidDatasetExtension(treeContent.Tag))
                    {

                        //Read dataset parameters.
                        if (success)
                            success = GetDatasetInfo((TreeFile)treeContent,
                                (short)nrOfFiles, datasetXmlInfoList[datasetXmlInfoList.Count - 1]);
                        //Read also xml file stored with dataset.
                        if (success)
                            success = GetDatasetXmlInfo((TreeFile)treeContent,
                                (short)nrOfFiles, generalXmlInfo,
                                datasetXmlInfoList[datasetXmlInfoList.Count - 1]);
                    }
                    else if (Report.Code.Util.Util.IsValidPictureExtension(treeContent.Tag))
                    {
                        //Just copy the bitmap, without adding the info.
                        if (success)
                            success = CopyBitmap(treeContent.Tag, (short)nrOfFiles,
                                datasetXmlInfoList[datasetXmlInfoList.Count - 1]);
                    }
                    else
                        success = false;

                    // The count rises for every existing file, even when its read failed or its
                    // extension was not supported.
                    nrOfFiles++;
                }
                else
                {
                    // A missing file interrupts the user with a message box and also ends the walk
                    // by returning false.
                    MessageBox.Show("File not found: " + treeContent.Tag);
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Adds one detail row per collected entry, in list order. The list position becomes the
        /// file index given to AddDatasetRow.
        /// </summary>
        private void AddDatasetRows(ref DataSet dataset, ref List<DatasetXmlInfo> datasetXmlInfoList, ReportSettings reportSettings)
        {
            for (int fileIndex = 0; fileIndex < datasetXmlInfoList.Count; fileIndex++)
            {
                // Detail rows pass NA for the verdict and 0 as the level. Verdicts appear only in
                // the summary rows from AddPassFailRows.
                AddDatasetRow(datasetXmlInfoList[fileIndex].FileName, ref dataset, datasetXmlInfoList[fileIndex], fileIndex, reportSettings, TreeContent.PassFailType.NA, 0, datasetXmlInfoList[fileIndex].PassWord);
            }
        }

        #endregion
    }
}
