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
                generalXmlInfo.GpsDataIsValid = fioLib.DatasetXmlGetGpsDataIsValid();
                generalXmlInfo.LatitudeDegrees = fioLib.DatasetXmlGetLatitudeDegrees();
                generalXmlInfo.LatitudeMinutes = fioLib.DatasetXmlGetLatitudeMinutes();
                generalXmlInfo.LatitudeSeconds = fioLib.DatasetXmlGetLatitudeSeconds();
                generalXmlInfo.LatitudeNegative = fioLib.DatasetXmlGetLatitudeNegative();
                generalXmlInfo.LongitudeDegrees = fioLib.DatasetXmlGetLongitudeDegrees();
                generalXmlInfo.LongitudeMinutes = fioLib.DatasetXmlGetLongitudeMinutes();
                generalXmlInfo.LongitudeSeconds = fioLib.DatasetXmlGetLongitudeSeconds();
                generalXmlInfo.LongitudeNegative = fioLib.DatasetXmlGetLongitudeNegative();
                generalXmlInfo.AltitudeInMeters = fioLib.DatasetXmlGetAltitudeInMeters();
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
    }
}
