namespace Report.Code.ModelViewController.Model
{
    /// <summary>
    /// Array sizes of DatasetXmlInfo, as many entries as the viewer's settings line can carry.
    /// </summary>
    partial class DatasetXmlInfo
    {
        public const int MAXMARKERS = 6;
        public const int MAXTRACES = 4;
        public const int MAXACLRPOWER = 12;
        public const int MAXADJPOWER = 12;
        public const int MAXSEM = 20;
        public const int MAXLIMITLINE = 4;
    }
}
