/*
 * Turns one measurement dataset into a filled row of the report's "Dataset" table, plus a few
 * helpers that row needs. CopyBitmap copies a dataset's bitmap into the temp folder and records
 * both paths on the DatasetXmlInfo, and AddDatasetRow later writes that recorded bitmap path into
 * the row. AddDatasetRow opens the dataset file through a fresh FioLib to read date, time, site,
 * instrument and user data. It passes a GeneralXmlInfo to ReadGps and formats it with the three
 * GPS string helpers, then copies the settings and results already held in DatasetXmlInfo into
 * fixed, numbered columns. GetOffset maps a language name to a multiple of 4000.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.IO;
using System.Security;
using System.Data.Common;
using System.Windows.Forms;

using Report.Code.ModelViewController.Model;
using Report.Code.FioLayer.Interfaces;
using Report.Code.FioLayer;

namespace Report.Code.ModelViewController.Controller
{
    internal partial class ReportController
    {


        /// <summary>
        /// Copies the dataset's bitmap to a numbered file in the temp folder and returns true on
        /// success. On any exception it shows the error in a message box and returns false instead
        /// of throwing, so the caller must check the result.
        /// </summary>
        private bool CopyBitmap(String FileName, short FileNr, DatasetXmlInfo datasetXmlInfo)
        {
            bool retval = true;
            try
            {
                // Both paths are stored before the copy runs. After a failed copy, BitmapFileName
                // still holds the temp target even though no file was written there.
                datasetXmlInfo.FileName = FileName;
                // For FileNr 3 the target is the temp path followed by "\File3.bmp". Each file
                // number has its own name, so datasets copied under different numbers do not
                // clash.
                datasetXmlInfo.BitmapFileName = Path.GetTempPath() + "\\File" + FileNr.ToString() + ".bmp";
                // The overwrite flag is true, so a bitmap left by an earlier copy with the same
                // number is replaced rather than raising an IOException.
                System.IO.File.Copy(FileName, datasetXmlInfo.BitmapFileName, true);
            }
            catch (Exception E)
            {
                retval = false;
                MessageBox.Show("Copy bitmap failed: " + E.Message);
            }
            return retval;
        }

        /// <summary>
        /// Returns the altitude with its unit, or an empty string when the GPS data is flagged
        /// invalid. It also returns an empty string when LengthUnit is neither 0 nor 1.
        /// </summary>
        private string GetAltitudeStr(GeneralXmlInfo generalXmlInfo)
        {
            string altitudeStr = "";
            if (generalXmlInfo.GpsDataIsValid != 0)
            {
                switch (generalXmlInfo.LengthUnit)
                {
                    case 0: // Meter
                        altitudeStr = generalXmlInfo.AltitudeInMeters + " m";
                        break;
                    case 1: // Feet
                        // Meters are divided by 0.3048 to get feet, and the result is not rounded.
                        // An altitude of 100 therefore prints as about 328.08 followed by further
                        // digits and " ft".
                        altitudeStr = generalXmlInfo.AltitudeInMeters / 0.3048 + " ft";
                        break;
                    default:
                        break;
                }
            }
            return altitudeStr;
        }

        /// <summary>
        /// Builds a degrees, minutes, seconds latitude string, or an empty string when the GPS data
        /// is invalid. The hemisphere comes from the separate LatitudeNegative flag, not from the
        /// sign of the numbers.
        /// </summary>
        private string GetLatitudeStr(GeneralXmlInfo generalXmlInfo)
        {
            string latitudeStr = "";
            if (generalXmlInfo.GpsDataIsValid != 0)
            {
                // A zero flag gives N and any other value gives S. Degrees 48, minutes 8 and
                // seconds 12.3456 give 48°8'12.346" N. The "0.###" format keeps at most three
                // decimals and drops trailing zeros, so 12.5 prints as 12.5 and 12 as 12. It uses
                // the current culture's decimal separator.
                if (generalXmlInfo.LatitudeNegative == 0)
                {
                    latitudeStr = generalXmlInfo.LatitudeDegrees + "°" +
                        generalXmlInfo.LatitudeMinutes + "'" +
                        String.Format("{0:0.###}", generalXmlInfo.LatitudeSeconds) + "\" N";
                }
                else
                {
                    latitudeStr = generalXmlInfo.LatitudeDegrees + "°" +
                        generalXmlInfo.LatitudeMinutes + "'" +
                        String.Format("{0:0.###}", generalXmlInfo.LatitudeSeconds) + "\" S";
                }
            }
            return latitudeStr;
        }

        /// <summary>
        /// Same layout as GetLatitudeStr. A zero LongitudeNegative flag gives E and any other value
        /// gives W, with seconds again limited to three decimals.
        /// </summary>
        private string GetLongitudeStr(GeneralXmlInfo generalXmlInfo)
        {
            string longitudeStr = "";
            if (generalXmlInfo.GpsDataIsValid != 0)
            {
                if (generalXmlInfo.LongitudeNegative == 0)
                {
                    longitudeStr = generalXmlInfo.LongitudeDegrees + "°" +
                        generalXmlInfo.LongitudeMinutes + "'" +
                        String.Format("{0:0.###}", generalXmlInfo.LongitudeSeconds) + "\" E";
                }
                else
                {
                    longitudeStr = generalXmlInfo.LongitudeDegrees + "°" +
                        generalXmlInfo.LongitudeMinutes + "'" +
                        String.Format("{0:0.###}", generalXmlInfo.LongitudeSeconds) + "\" W";
                }
            }
            return longitudeStr;
        }

        /// <summary>
        /// Returns a numeric offset for a language name, rising by 4000 per entry in the order
        /// listed, from 4000 for "French" to 44000 for "Traditional Chinese". Matching is exact and
        /// case-sensitive. Any other name, including null, yields 0.
        /// </summary>
        private int GetOffset(String Language)
        {
            int offset = 0;

            switch (Language)
            {
                case "French":
                    offset = 4000;
                    break;
                case "German":
                    offset = 8000;
                    break;
                case "Spanish":
                    offset = 12000;
                    break;
                case "Italian":
                    offset = 16000;
                    break;
                case "Portugees":
                    offset = 20000;
                    break;
                case "Japanese":
                    offset = 24000;
                    break;
                case "Simplified Chinese":
                    offset = 28000;
                    break;
                case "Korean":
                    offset = 32000;
                    break;
                case "Russian":
                    offset = 36000;
                    break;
                case "Hungarian":
                    offset = 40000;
                    break;
                case "Traditional Chinese":
                    offset = 44000;
                    break;
            }
            return offset;
        }

        /// <summary>
        /// Builds one row in the "Dataset" table from the dataset file and the already parsed
        /// datasetXmlInfo and appends it. Every column name written below must exist in that table,
        /// or the DataRow indexer throws.
        /// </summary>
        private void AddDatasetRow(String datasetFileName, ref DataSet dataset, DatasetXmlInfo datasetXmlInfo, int DatasetNr, ReportSettings reportSettings, TreeContent.PassFailType PassFail, int PassFailLevel, string PassWord)
        {
            DataTable table;
            DataRow newRow;
            int Counter;

            // The "Dataset" table must already be present in the DataSet, because a missing table
            // name returns null here and NewRow then fails.
            table = dataset.Tables["Dataset"];
            newRow = table.NewRow();
            string name;
            // An empty UnicodeMeasurementName falls back to the file name without its folder, for
            // example "meas1.xml" from a full path.
            if (datasetXmlInfo.UnicodeMeasurementName == "") {
                name = Path.GetFileName(datasetFileName);
            } else {
                name = datasetXmlInfo.UnicodeMeasurementName;
            }
            newRow["Name"] = name;

            IFioLib fioLib;
            // Only the file-derived columns depend on the file being present. All other columns
            // below come from datasetXmlInfo and are filled either way.
            if (File.Exists(datasetFileName))
            {
                // A new FioLib is created for each row, so no loaded state carries over from a
                // previous dataset.
                fioLib = new FioLib();
                try
                {
                    // The password is passed straight to the loader. A wrong password or
                    // unreadable file throws and lands in the catch block below.
                    fioLib.DatasetXmlLoadFile(datasetFileName, PassWord);
                    // The DateTime constructor throws ArgumentOutOfRangeException for impossible
                    // values such as month 0. That exception is also caught, which gives blank
                    // date, time and site.
                    DateTime date = new DateTime(fioLib.DatasetXmlGetDateYear(),
                            fioLib.DatasetXmlGetDateMonth(),
                            fioLib.DatasetXmlGetDateDay(),
                            fioLib.DatasetXmlGetTimeHour(),
                            fioLib.DatasetXmlGetTimeMinute(),
                            fioLib.DatasetXmlGetTimeSecond());
                    // Day and month have no leading zeros and the year has four digits. The "/" is
                    // replaced by the current culture's date separator.
                    newRow["Date"] = String.Format("{0:d/M/yyyy}", date);
                    // The clock is 24-hour with an unpadded hour, so 9:05:07 becomes "Time
                    // 9:05:07".
                    newRow["Time"] = "Time " + String.Format("{0:H:mm:ss}", date);
                    newRow["Site"] = fioLib.DatasetXmlGetSiteName();
                    newRow["ModelNumber"] = fioLib.DatasetXmlGetModelNumber();
                    newRow["SerialNumber"] = fioLib.DatasetXmlGetSerialNumber();
                    newRow["User"] = fioLib.DatasetXmlGetUserName();
                    GeneralXmlInfo generalXmlInfo = new GeneralXmlInfo();
                    // The GPS values are gathered into a local GeneralXmlInfo that only the three
                    // formatters below read. Invalid GPS data gives three empty strings, not an
                    // error.
                    ReadGps(fioLib, generalXmlInfo);
                    newRow["GpsLatitude"] = GetLatitudeStr(generalXmlInfo);
                    newRow["GpsLongitude"] = GetLongitudeStr(generalXmlInfo);
                    newRow["GpsAltitude"] = GetAltitudeStr(generalXmlInfo);
                }
                catch
                {
                    // If the failure happens after some columns were written, for example in
                    // ReadGps, those columns keep their values. Only Date, Time and Site are
                    // blanked here.
                    newRow["Date"] = "";
                    newRow["Time"] = "";
                    newRow["Site"] = "";
                }
                finally
                {
                    // Unloading runs whether loading succeeded or not, so the FioLib never stays
                    // with a dataset loaded after this method.
                    fioLib.DatasetUnloadFile();
                }
            } else
            {
                // Without the file, Date, Time and Site are empty. Model, serial, user and GPS
                // columns are not set and keep the table's column defaults.
                newRow["Date"] = "";
                newRow["Time"] = "";
                newRow["Site"] = "";
            }

            // The pass/fail enum is stored as text, while the level stays numeric.
            newRow["PassFail"] = TreeContent.PassFailTypeToString(PassFail);
            newRow["PassFailLevel"] = PassFailLevel;
            newRow["DatasetNr"] = DatasetNr;
            newRow["BitmapFileName"] = datasetXmlInfo.BitmapFileName;
            // The report width is always 8.0 inches, regardless of settings.
            newRow["ReportWidthInInch"] = 8.0;
            // Boolean settings and flags are stored as 1 or 0 so the report can test them
            // numerically.
            if (reportSettings.ShowMeasSetup)
            {
                newRow["ShowMeasSetup"] = 1;
            } else
            {
                newRow["ShowMeasSetup"] = 0;
            }

            if (datasetXmlInfo.HasMeasResults)
            {
                newRow["HasMeasResults"] = 1;
            } else
            {
                newRow["HasMeasResults"] = 0;
            }
            if (reportSettings.ShowMeasResults)
            {
                newRow["ShowMeasResults"] = 1;
            } else
            {
                newRow["ShowMeasResults"] = 0;
            }
            if (reportSettings.ShowMarkers)
            {
                newRow["ShowMarkers"] = 1;
            }
            else
            {
                newRow["ShowMarkers"] = 0;
            }

            newRow["InstrumentMode"] = datasetXmlInfo.ApplicationName;
            newRow["CalibrationState"] = datasetXmlInfo.CalState;
            newRow["RfAttenuation"] = datasetXmlInfo.RfAtt;
            newRow["RfAttenuationMode"] = datasetXmlInfo.RfAttMode;
            newRow["PreAmp"] = datasetXmlInfo.PreAmp;
            newRow["TgPower"] = datasetXmlInfo.TgPower;
            newRow["SweepTime"] = datasetXmlInfo.SweepTime;
            newRow["MeasureTime"] = datasetXmlInfo.RcvMTime;
            newRow["Vbw"] = datasetXmlInfo.Vbw;
            // Only one bandwidth column carries a value. When the CISPR bandwidth is enabled Rbw
            // is empty, and otherwise Cisprbw is empty.
            if (datasetXmlInfo.RcvCisprBWEnabled == 0)
            {
                newRow["Rbw"] = datasetXmlInfo.MeasBw;
                newRow["Cisprbw"] = "";
            } else
            {
                newRow["Rbw"] = "";
                newRow["Cisprbw"] = datasetXmlInfo.RcvCisprBW;
            }
            newRow["Points"] = datasetXmlInfo.Points;
            newRow["Suppression"] = datasetXmlInfo.Suppression;
            newRow["RfInput"] = datasetXmlInfo.RfInput;
            newRow["CenterFreq"] = datasetXmlInfo.CenterFreq;
            newRow["Span"] = datasetXmlInfo.Span;
            newRow["StartFreq"] = datasetXmlInfo.StartFreq;
            newRow["StopFreq"] = datasetXmlInfo.StopFreq;
            newRow["ScanStep"] = datasetXmlInfo.RcvScanStep;
            newRow["FixedFreq"] = datasetXmlInfo.RcvFixedFreq;
            newRow["FixedFreqPower"] = datasetXmlInfo.RcvFixedPower;
            newRow["NrOfTraces"] = datasetXmlInfo.NrOfTraces;
            newRow["SelectedTrace"] = datasetXmlInfo.SelectedTrace;
            // Only the first two traces get these per-trace setting columns, with suffixes 1 and
            // 2, so datasetXmlTraceInfo needs at least two entries.
            for (Counter=0; Counter < 2; Counter++)
            {
                newRow["MeasMode" + (Counter + 1)] = datasetXmlInfo.datasetXmlTraceInfo[Counter].MeasMode;
                newRow["RefLevel" + (Counter + 1)] = datasetXmlInfo.datasetXmlTraceInfo[Counter].RefLevel;
                newRow["RefOffset" + (Counter + 1)] = datasetXmlInfo.datasetXmlTraceInfo[Counter].RefOffset;
                newRow["YvalueRange" + (Counter + 1)] = datasetXmlInfo.datasetXmlTraceInfo[Counter].Range;
                newRow["MeasFormat" + (Counter + 1)] = datasetXmlInfo.datasetXmlTraceInfo[Counter].MeasFormat;
                newRow["TraceMode" + (Counter + 1)] = datasetXmlInfo.datasetXmlTraceInfo[Counter].TraceMode;
                newRow["TraceDetector" + (Counter + 1)] = datasetXmlInfo.datasetXmlTraceInfo[Counter].TraceDetector;
                newRow["CableLoss" + (Counter + 1)] = datasetXmlInfo.datasetXmlTraceInfo[Counter].CableLoss;
                newRow["TraceStyle" + (Counter + 1)] = datasetXmlInfo.datasetXmlTraceInfo[Counter].TraceStyle;

            }
            short TraceNr;
            short MarkerNr;
            // Marker columns cover MAXTRACES traces times MAXMARKERS markers, and both numbers in
            // each column name are 1-based.
            for (TraceNr = 0; TraceNr < DatasetXmlInfo.MAXTRACES; TraceNr++)
            {
                for (MarkerNr = 0; MarkerNr < DatasetXmlInfo.MAXMARKERS; MarkerNr++)
                {
                    // For trace index 1 and marker index 0 the columns are Trace2MarkerLabel1,
                    // Trace2MarkerXValue1 and Trace2MarkerYValue1. A disabled marker gets empty
                    // strings so stale values never show.
                    if (datasetXmlInfo.datasetXmlTraceInfo[TraceNr].datasetXmlMarkerInfo[MarkerNr].MarkerEnabled == 0)
                    {
                        newRow["Trace" + (TraceNr + 1) + "MarkerLabel" + (MarkerNr + 1)] = "";
                        newRow["Trace" + (TraceNr + 1) + "MarkerXValue" + (MarkerNr + 1)] = "";
                        newRow["Trace" + (TraceNr + 1) + "MarkerYValue" + (MarkerNr + 1)] = "";
                    }
                    else
                    {
                        newRow["Trace" + (TraceNr + 1) + "MarkerLabel" + (MarkerNr + 1)] = datasetXmlInfo.datasetXmlTraceInfo[TraceNr].datasetXmlMarkerInfo[MarkerNr].MarkerLabel;
                        newRow["Trace" + (TraceNr + 1) + "MarkerXValue" + (MarkerNr + 1)] = datasetXmlInfo.datasetXmlTraceInfo[TraceNr].datasetXmlMarkerInfo[MarkerNr].MarkerXValue;
                        newRow["Trace" + (TraceNr + 1) + "MarkerYValue" + (MarkerNr + 1)] = datasetXmlInfo.datasetXmlTraceInfo[TraceNr].datasetXmlMarkerInfo[MarkerNr].MarkerYValue;
                    }
                }
            }
            newRow["BiasTMode"] = datasetXmlInfo.InternalBiasTMode;
            newRow["BiasTVoltage"] = datasetXmlInfo.InternalBiasTVoltage;
            newRow["BiasTCurrent"] = datasetXmlInfo.InternalBiasTCurrent;
            // Any nonzero MarkerSearchRangeEnabled becomes 1. The four range bounds below are
            // copied whether the range is enabled or not.
            if (datasetXmlInfo.MarkerSearchRangeEnabled != 0)
            {
                newRow["MarkerSearchRangeEnabled"] = 1;
            } else
            {
                newRow["MarkerSearchRangeEnabled"] = 0;
            }
            newRow["MarkerSearchRange1Start"] = datasetXmlInfo.MarkerSearchRange1Start;
            newRow["MarkerSearchRange1Stop"] = datasetXmlInfo.MarkerSearchRange1Stop;
            newRow["MarkerSearchRange2Start"] = datasetXmlInfo.MarkerSearchRange2Start;
            newRow["MarkerSearchRange2Stop"] = datasetXmlInfo.MarkerSearchRange2Stop;
            // With frequency count disabled, the label and value are blanked. With it enabled,
            // both come from datasetXmlInfo.
            if (datasetXmlInfo.MarkerFreqCountEnabled == 0)
            {
                newRow["MarkerFreqCountEnabled"] = 0;
                newRow["MarkerFreqCountLabel"] = "";
                newRow["MarkerFreqCountValue"] = "";
            } else
            {
                newRow["MarkerFreqCountEnabled"] = 1;
                newRow["MarkerFreqCountLabel"] = datasetXmlInfo.MarkerFreqCountLabel;
                newRow["MarkerFreqCountValue"] = datasetXmlInfo.MarkerFreqCountValue;
            }
            newRow["XValueRange"] = datasetXmlInfo.XValueRange;
            newRow["CableModelName"] = datasetXmlInfo.CableModelName;
            // Limit line entry 0 uses unsuffixed column names. The `== 0 ? 0 : 1` pattern folds
            // any nonzero flag to 1.
            newRow["LimitLineUpperEnabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperEnabled == 0 ? 0 : 1);
            newRow["LimitLineUpperName"] = datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperName;
            newRow["LimitLineUpperResult"] = datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineUpperResult;
            newRow["UpperThresholdLineEnabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineEnabled == 0 ? 0 : 1);
            newRow["UpperThresholdLineValue"] = datasetXmlInfo.datasetXmlLimitLineInfo[0].UpperThresholdLineValue;
            newRow["LimitLineLowerEnabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerEnabled == 0 ? 0 : 1);
            newRow["LimitLineLowerName"] = datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerName;
            newRow["LimitLineLowerResult"] = datasetXmlInfo.datasetXmlLimitLineInfo[0].LimitLineLowerResult;
            newRow["LowerThresholdLineEnabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineEnabled == 0 ? 0 : 1);
            newRow["LowerThresholdLineValue"] = datasetXmlInfo.datasetXmlLimitLineInfo[0].LowerThresholdLineValue;
            // Entries 1 to 3 are written with suffixes 2 to 4, for example LimitLineUpper2Enabled
            // for entry 1. datasetXmlLimitLineInfo therefore needs at least four entries.
            for (short i = 1; i <= 3; i++)
            {

                newRow["LimitLineUpper" + (i + 1) + "Enabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[i].LimitLineUpperEnabled == 0 ? 0 : 1);
                newRow["LimitLineUpper" + (i + 1) + "Name"] = datasetXmlInfo.datasetXmlLimitLineInfo[i].LimitLineUpperName;
                newRow["LimitLineUpper" + (i + 1) + "Result"] = datasetXmlInfo.datasetXmlLimitLineInfo[i].LimitLineUpperResult;
                newRow["UpperThresholdLine" + (i + 1) + "Enabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[i].UpperThresholdLineEnabled == 0 ? 0 : 1);
                newRow["UpperThresholdLine" + (i + 1) + "Value"] = datasetXmlInfo.datasetXmlLimitLineInfo[i].UpperThresholdLineValue;
                newRow["LimitLineLower" + (i + 1) + "Enabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[i].LimitLineLowerEnabled == 0 ? 0 : 1);
                newRow["LimitLineLower" + (i + 1) + "Name"] = datasetXmlInfo.datasetXmlLimitLineInfo[i].LimitLineLowerName;
                newRow["LimitLineLower" + (i + 1) + "Result"] = datasetXmlInfo.datasetXmlLimitLineInfo[i].LimitLineLowerResult;
                newRow["LowerThresholdLine" + (i + 1) + "Enabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[i].LowerThresholdLineEnabled == 0 ? 0 : 1);
                newRow["LowerThresholdLine" + (i + 1) + "Value"] = datasetXmlInfo.datasetXmlLimitLineInfo[i].LowerThresholdLineValue;
            }
            // Display lines come from the first two limit line entries. Entry 0 goes to the
            // unsuffixed columns and entry 1 to the columns with "2".
            newRow["DisplayLineEnabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineEnabled == 0 ? 0 : 1);
            newRow["DisplayLineValue"] = datasetXmlInfo.datasetXmlLimitLineInfo[0].DisplayLineValue;
            newRow["DisplayLine2Enabled"] = (datasetXmlInfo.datasetXmlLimitLineInfo[1].DisplayLineEnabled == 0 ? 0 : 1);
            newRow["DisplayLine2Value"] = datasetXmlInfo.datasetXmlLimitLineInfo[1].DisplayLineValue;
            newRow["ChannelPowerLabel"] = datasetXmlInfo.ChannelPowerLabel;
            newRow["ChannelPower"] = datasetXmlInfo.ChannelPower;
            newRow["OccupiedBw"] = datasetXmlInfo.OccupiedBw;
            newRow["TdmaPower"] = datasetXmlInfo.TdmaPower;
            newRow["HarmonicDistortionPower"] = datasetXmlInfo.HarmonicDistortionPower;
            newRow["HarmonicDistortionPercentage"] = datasetXmlInfo.HarmonicDistortionPercentage;
            newRow["AmModulationDepth"] = datasetXmlInfo.AmModulationDepth;
            // Convert.ToInt16 throws rather than truncating when the channel count cannot be
            // represented as a short. That exception leaves the table unchanged because the row is
            // not yet added.
            short NrOfAclrChannels = Convert.ToInt16(datasetXmlInfo.AclrNrOfTxChannels);
            for (Counter = 0; Counter < DatasetXmlInfo.MAXACLRPOWER; Counter++)
            {
                // Only the first NrOfAclrChannels slots are filled, and the rest get empty
                // strings. With a count of 2, AclrLabel1/AclrPower1 and AclrLabel2/AclrPower2 hold
                // values and all higher slots are blank. A count of zero or less blanks them all.
                if (Counter < NrOfAclrChannels)
                {
                    newRow["AclrLabel" + (Counter + 1)] = datasetXmlInfo.datasetXmlAclrPowerInfo[Counter].Label;
                    newRow["AclrPower" + (Counter + 1)] = datasetXmlInfo.datasetXmlAclrPowerInfo[Counter].Power;
                }
                else
                {
                    newRow["AclrLabel" + (Counter + 1)] = "";
                    newRow["AclrPower" + (Counter + 1)] = "";
                }

            }
            newRow["AclrTotalLabel"] = datasetXmlInfo.datasetXmlAclrTotalPowerInfo.Label;
            newRow["AclrTotalPower"] = datasetXmlInfo.datasetXmlAclrTotalPowerInfo.Power;
            newRow["AclrTotalPassFailResult"] = datasetXmlInfo.AclrTotalPassFailResult;
            // Adjacent channel slots follow the same rule, filling the first NrOfAclrAdjChannels
            // of MAXADJPOWER entries and blanking the rest.
            short NrOfAclrAdjChannels = Convert.ToInt16(datasetXmlInfo.AclrNrOfAdjChannels);
            for (Counter = 0; Counter < DatasetXmlInfo.MAXADJPOWER; Counter++)
            {
                if (Counter < NrOfAclrAdjChannels)
                {
                    newRow["AdjLabel" + (Counter + 1)] = datasetXmlInfo.datasetXmlAdjPowerInfo[Counter].Label;
                    newRow["AdjLower" + (Counter + 1)] = datasetXmlInfo.datasetXmlAdjPowerInfo[Counter].Lower;
                    newRow["AdjUpper" + (Counter + 1)] = datasetXmlInfo.datasetXmlAdjPowerInfo[Counter].Upper;
                }
                else
                {
                    newRow["AdjLabel" + (Counter + 1)] = "";
                    newRow["AdjLower" + (Counter + 1)] = "";
                    newRow["AdjUpper" + (Counter + 1)] = "";
                }

            }
            //SEM
            newRow["CarrierToNoise"] = datasetXmlInfo.CarrierToNoise;
            newRow["CarrierToInterference"] = datasetXmlInfo.CarrierToInterference;
            newRow["SemTxPower"] = datasetXmlInfo.SemTxPower;
            newRow["SemTxBw"] = datasetXmlInfo.SemTxBw;
            newRow["SemTotalPassFailResult"] = datasetXmlInfo.SemTotalPassFailResult;
            // SEM slots are all copied without an enabled check, so unused entries show whatever
            // datasetXmlSemInfo holds for them.
            for (Counter = 0; Counter < DatasetXmlInfo.MAXSEM; Counter++)
            {
                newRow["SemRangeLow" + (Counter + 1)] = datasetXmlInfo.datasetXmlSemInfo[Counter].RangeLow;
                newRow["SemRangeUp" + (Counter + 1)] = datasetXmlInfo.datasetXmlSemInfo[Counter].RangeUp;
                newRow["SemRbw" + (Counter + 1)] = datasetXmlInfo.datasetXmlSemInfo[Counter].Rbw;
                newRow["SemFrequency" + (Counter + 1)] = datasetXmlInfo.datasetXmlSemInfo[Counter].Frequency;
                newRow["SemPowerAbs" + (Counter + 1)] = datasetXmlInfo.datasetXmlSemInfo[Counter].PowerAbs;
                newRow["SemPowerRel" + (Counter + 1)] = datasetXmlInfo.datasetXmlSemInfo[Counter].PowerRel;
                newRow["SemLimit" + (Counter + 1)] = datasetXmlInfo.datasetXmlSemInfo[Counter].Limit;
                newRow["SemLimitResult" + (Counter + 1)] = datasetXmlInfo.datasetXmlSemInfo[Counter].LimitResult;
            }
            //End SEM
            //Spur em
            for (Counter = 0; Counter < DatasetXmlInfo.MAXLIMITLINE; Counter++)
            {
                // The spurious emission columns are bounded by MAXLIMITLINE, so
                // datasetXmlSpurEmInfo must have at least that many entries. Like SEM, every slot
                // is copied as is.
                newRow["SpurEmRangeLow" + (Counter + 1)] = datasetXmlInfo.datasetXmlSpurEmInfo[Counter].RangeLow;
                newRow["SpurEmRangeUp" + (Counter + 1)] = datasetXmlInfo.datasetXmlSpurEmInfo[Counter].RangeUp;
                newRow["SpurEmRbw" + (Counter + 1)] = datasetXmlInfo.datasetXmlSpurEmInfo[Counter].Rbw;
                newRow["SpurEmFrequency" + (Counter + 1)] = datasetXmlInfo.datasetXmlSpurEmInfo[Counter].Frequency;
                newRow["SpurEmPower" + (Counter + 1)] = datasetXmlInfo.datasetXmlSpurEmInfo[Counter].Power;
            }
            newRow["TrigMode"] = datasetXmlInfo.TrigMode;
            newRow["Sweep"] = datasetXmlInfo.Sweep;
            newRow["DigmodAntenna"] = datasetXmlInfo.DigmodAntenna;
            newRow["DigmodPnOffset"] = datasetXmlInfo.DigmodPnOffset;
            newRow["DigmodSyncStatus"] = datasetXmlInfo.DigmodSyncStatus;

            newRow["LteUpDownlink"] = datasetXmlInfo.LteUpDownlink;
            newRow["ChannelTable"] = datasetXmlInfo.ChannelTable;
            newRow["ChannelNr"] = datasetXmlInfo.ChannelNr;

            newRow["WcdmaPowerSetting"] = datasetXmlInfo.WcdmaPowerSetting;
            newRow["WcdmaScramblingCode"] = datasetXmlInfo.WcdmaScramblingCode;

            newRow["Cdma2000SpreadFactor"] = datasetXmlInfo.Cdma2000SpreadFactor;
            newRow["Cdma2000CodeOrder"] = datasetXmlInfo.Cdma2000CodeOrder;
            newRow["Cdma2000PowerSettings"] = datasetXmlInfo.Cdma2000PowerSettings;

            newRow["LteChanBw"] = datasetXmlInfo.LteChanBw;
            newRow["LteCell"] = datasetXmlInfo.LteCell;
            newRow["LteCyclicPrefixSetting"] = datasetXmlInfo.LteCyclicPrefixSetting;
            newRow["LteSubframes"] = datasetXmlInfo.LteSubframes;
            newRow["LteSyncsig"] = datasetXmlInfo.LteSyncsig;
            // The LteCellIDStatus column is filled from DigModLimitsResult, so its name does not
            // match the source field.
            newRow["LteCellIDStatus"] = datasetXmlInfo.DigModLimitsResult;

            // The Tdscdma columns read fields spelled Tdcdma on datasetXmlInfo.
            newRow["TdscdmaMaxUsers"] = datasetXmlInfo.TdcdmaMaxUsers;
            newRow["TdscdmaScramblingCode"] = datasetXmlInfo.TdcdmaScramblingCode;
            newRow["TdscdmaSlotNumber"] = datasetXmlInfo.TdcdmaSlotNumber;
            newRow["TdscdmaSwitchPoint"] = datasetXmlInfo.TdcdmaSwitchPoint;

            newRow["LteIotDeployment"] = datasetXmlInfo.LteIotDeployment;
            newRow["LteIotSequenceInfo"] = datasetXmlInfo.LteIotSequenceInfo;
            newRow["LteIoTPrbIndex"] = datasetXmlInfo.LteIotPrbIndex;

            // The row joins the table only here, after every column is set. Any exception above
            // therefore leaves the table without a partial row.
            table.Rows.Add(newRow);
        }
    }
}
