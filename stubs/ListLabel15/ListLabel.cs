// Stand-in for the List & Label 15 report component (namespace combit.ListLabel15), which cannot
// be had here. It holds only the members that 002_ReportCode calls. It keeps what it is handed
// (DataSource, export options, options) so that what the program computes can be looked at, and it
// renders nothing. The licence check stays in force: the stand-in knows no valid licensing string,
// so Print and Design always throw ListLabelException saying that the licence is not valid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace combit.ListLabel15
{
    public enum LlUnits { Millimeter_1_100 }
    public enum LlOptionString { LicensingInfo }
    public enum LlOption { SupportPageBreak, PrvZoomPerc }
    public enum LlExportOption { ExportFile, ExportTarget, ExportPath, ExportQuiet, MailSubject, ExportShowResult }
    public enum LlProject { List }
    public enum LlPrintMode { Export }
    public enum LlBoxType { StandardWait }

    public class ListLabelException : Exception
    {
        public ListLabelException(string message) : base(message) { }
    }

    /// <summary>
    /// The option calls of List &amp; Label; the values set are kept by name.
    /// </summary>
    public class LlCore
    {
        public readonly Dictionary<LlOptionString, string> OptionStrings = new Dictionary<LlOptionString, string>();
        public readonly Dictionary<LlOption, int> Options = new Dictionary<LlOption, int>();

        public void LlSetOptionString(LlOptionString option, string value)
        {
            OptionStrings[option] = value;
        }

        public void LlSetOption(LlOption option, int value)
        {
            Options[option] = value;
        }
    }

    public class ListLabel : Component
    {
        private readonly LlCore m_core = new LlCore();
        private readonly Dictionary<LlExportOption, string> m_exportOptions = new Dictionary<LlExportOption, string>();

        public ListLabel(IContainer container)
        {
            container.Add(this);
        }

        public string DebugLogFilePath { get; set; }
        public int MaxRTFVersion { get; set; }
        public Control PreviewControl { get; set; }
        public LlUnits Unit { get; set; }
        public object DataSource { get; set; }
        public LlCore Core { get { return m_core; } }
        public Dictionary<LlExportOption, string> ExportOptions { get { return m_exportOptions; } }

        public void Design()
        {
            CheckLicence();
        }

        public void Print(LlProject project, string projectFile, bool showFileSelect, LlPrintMode printMode, LlBoxType boxType, string boxText, bool showPrintOptions, string tempPath)
        {
            CheckLicence();
        }

        // No licensing string is known to be valid, so every one given (or none) is refused.
        private void CheckLicence()
        {
            string licence;
            m_core.OptionStrings.TryGetValue(LlOptionString.LicensingInfo, out licence);
            throw new ListLabelException("The List & Label licence is not valid (licensing string \"" + licence + "\"); nothing is printed, exported or designed.");
        }
    }
}
