using System;
using System.Windows.Forms;
using Report.Code.FioLayer;
using Report.Code.FioLayer.Interfaces;
using Report.Code.ModelViewController.Model;

namespace Report.Code.ModelViewController.Controller
{
    internal partial class ReportController
    {
        /// <summary>
        /// Reads the header stored with the dataset through FioLib into generalXmlInfo, the
        /// report's common information. The first dataset read fills it; later ones leave it as it
        /// is. A dataset that can't be read shows one message naming it and returns false.
        /// </summary>
        private bool GetDatasetXmlInfo(TreeFile file, short FileNr, GeneralXmlInfo generalXmlInfo, DatasetXmlInfo datasetXmlInfo)
        {
            if (generalXmlInfo.GeneralXmlInfoFilled)
            {
                return true;
            }
            IFioLib fioLib = new FioLib();
            try
            {
                fioLib.DatasetXmlLoadFile(file.Tag, file.PassWord);
                generalXmlInfo.ModelNumber = fioLib.DatasetXmlGetModelNumber();
                generalXmlInfo.SerialNumber = fioLib.DatasetXmlGetSerialNumber();
                generalXmlInfo.SoftwareVersion = fioLib.DatasetXmlGetSoftwareVersion();
                generalXmlInfo.SiteName = fioLib.DatasetXmlGetSiteName();
                generalXmlInfo.Comments = fioLib.DatasetXmlGetComments();
                generalXmlInfo.UserName = fioLib.DatasetXmlGetUserName();
                ReadGps(fioLib, generalXmlInfo);
                generalXmlInfo.GeneralXmlInfoFilled = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Dataset \"" + file.Tag + "\" failed to load! (" + e.Message + ")");
                return false;
            }
            finally
            {
                fioLib.DatasetUnloadFile();
            }
            return true;
        }

        /// <summary>
        /// Copies the loaded dataset's GPS values into info.
        /// </summary>
        private static void ReadGps(IFioLib fioLib, GeneralXmlInfo info)
        {
            info.GpsDataIsValid = fioLib.DatasetXmlGetGpsDataIsValid();
            info.LatitudeDegrees = fioLib.DatasetXmlGetLatitudeDegrees();
            info.LatitudeMinutes = fioLib.DatasetXmlGetLatitudeMinutes();
            info.LatitudeSeconds = fioLib.DatasetXmlGetLatitudeSeconds();
            info.LatitudeNegative = fioLib.DatasetXmlGetLatitudeNegative();
            info.LongitudeDegrees = fioLib.DatasetXmlGetLongitudeDegrees();
            info.LongitudeMinutes = fioLib.DatasetXmlGetLongitudeMinutes();
            info.LongitudeSeconds = fioLib.DatasetXmlGetLongitudeSeconds();
            info.LongitudeNegative = fioLib.DatasetXmlGetLongitudeNegative();
            info.AltitudeInMeters = fioLib.DatasetXmlGetAltitudeInMeters();
        }
    }
}
