/*
 * Drives the report program's outputs (save, preview, print and design) through its form, with a
 * viewer process running. ViewerProcess is a class fixture: it starts Viewer.exe under mono once,
 * with TMPDIR pointed at a new folder, and makes sure the layout file exists in the startup
 * folder; its Dispose undoes both. Each test gets a new program from ReportStartTests and adds
 * dataset files. It then clicks a form handler while a timer records and closes the message boxes.
 * Finally it reads the DataSet handed to ListLabel table by table. Outputs end in the licence
 * message, so the tests check what was handed over, not a produced file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using combit.ListLabel15;
using Xunit;

using Report.Code.ModelViewController.Model;
using Report.Code.Shared;

namespace Report.Tests
{
    /// <summary>
    /// The viewer stand-in, running for the tests of the report outputs, in a temp folder of its
    /// own (the user32 stand-in finds its window there through TMPDIR); and the layout placeholder
    /// beside the program that runs the tests, where the code looks for it.
    /// </summary>
    public class ViewerProcess : IDisposable
    {
        private readonly Process m_viewer;
        /// <summary>
        /// The TMPDIR value from before, put back by Dispose.
        /// </summary>
        private readonly string m_tmp = Environment.GetEnvironmentVariable("TMPDIR");
        private readonly string m_layout = Path.Combine(Application.StartupPath, "DataResults.lst");
        /// <summary>
        /// Set only when the constructor copied the layout, so Dispose deletes only a file it
        /// placed there.
        /// </summary>
        private readonly bool m_layoutCopied;
        /// <summary>
        /// The Guid in N format gives a new folder name for each fixture.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "ReportViewer" + Guid.NewGuid().ToString("N"));

        public ViewerProcess()
        {
            if (!File.Exists(m_layout))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataResults.lst"), m_layout);
                m_layoutCopied = true;
            }
            Directory.CreateDirectory(m_folder);
            // TMPDIR is set both in this process and in the viewer's environment, so both use the
            // same folder.
            Environment.SetEnvironmentVariable("TMPDIR", m_folder);
            ProcessStartInfo start = new ProcessStartInfo("mono", "Viewer.exe");
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.EnvironmentVariables["TMPDIR"] = m_folder;
            // Output is redirected and read asynchronously, so the viewer never blocks on a full
            // output pipe.
            start.RedirectStandardOutput = true;
            m_viewer = Process.Start(start);
            m_viewer.BeginOutputReadLine();
            // Sends Connect up to 100 times, with 100 ms pauses, until the viewer answers; after
            // 100 failures the loop ends without throwing.
            for (int i = 0; i < 100 && !new WindowMessageClient().SendWindowMessageToOrionView("Connect", 5000); i++)
            {
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            // The viewer is killed and waited for before its folder is deleted, then TMPDIR is
            // restored.
            m_viewer.Kill();
            m_viewer.WaitForExit();
            Directory.Delete(m_folder, true);
            Environment.SetEnvironmentVariable("TMPDIR", m_tmp);
            if (m_layoutCopied)
            {
                File.Delete(m_layout);
            }
        }
    }

    /// <summary>
    /// The report outputs (save, preview, print, design) through the form and the controllers
    /// joined as Program.Main joins them (set up by ReportStartTests), with the viewer stand-in
    /// running.
    /// </summary>
    public class ReportOutputTests : IClassFixture<ViewerProcess>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so each test gets its own program,
        /// and Dispose ends it.
        /// </summary>
        private readonly ReportStartTests m_program = new ReportStartTests();

        public void Dispose()
        {
            m_program.Dispose();
        }

        private ListLabel ListLabel
        {
            get { return m_program.Form.listLabel; }
        }

        /// <summary>
        /// Clicks a form button and answers the message boxes that follow; returns their texts.
        /// </summary>
        private List<string> ClickAnswering(string handler)
        {
            List<string> messages = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            // Every 100 ms, the forms whose type name is MessageBoxForm have their text read from
            // the private msgbox_text field and are closed. The ticks run while a modal box is
            // open, so the click can return.
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)ReportStartTests.Field(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            m_program.Click(m_program.Form, handler);
            timer.Stop();
            return messages;
        }

        private DataRow[] Rows(string table)
        {
            // Select with no filter returns every row of the named table in the DataSet the form
            // handed to ListLabel.
            return ((DataSet)ListLabel.DataSource).Tables[table].Select();
        }

        private static string[] Column(DataRow[] rows, string column)
        {
            // Each value becomes a string, and DBNull becomes an empty string.
            return rows.Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void SaveHandsListLabelTheCheckedDatasetsWithExportTargetAndPathAndItRefuses()
        {
            m_program.AddSubFolderAndSpectrum();
            // Unchecks the entry at 0, 1, which the comment below names as power_meter.set.
            m_program.Raise("CheckDataset", 0, 1, TreeContent.CheckStatus.Unchecked);
            ((RadioButton)ReportStartTests.Field(m_program.Form, "radioButtonPdf")).Checked = true;
            // 300 x 150 pixels at 100 dpi across, 200 down, in the JFIF header (Mono saves no resolution).
            string logo = Path.Combine(m_program.Folder, "logo.jpg");
            // The 300 by 150 logo is saved as JPEG, and then its header bytes are patched as the
            // comment above states.
            using (Bitmap bitmap = new Bitmap(300, 150))
            {
                bitmap.Save(logo, ImageFormat.Jpeg);
            }
            byte[] jpeg = File.ReadAllBytes(logo);
            jpeg[13] = 1;
            jpeg[15] = 100;
            jpeg[17] = 200;
            File.WriteAllBytes(logo, jpeg);
            // The logo path is placed in the settings; the Reload after the click drops this
            // unsaved change so later tests don't see it.
            Properties.Settings.Default.m_CompanyLogoFileName = logo;

            // Exactly one message box comes up, and its text is the licence message.
            string message = Assert.Single(ClickAnswering("buttonSaveReport_Click"));
            Properties.Settings.Default.Reload();

            Assert.Contains("licence is not valid", message);
            // Saving exports as PDF into the current report folder, with page breaks enabled.
            Assert.Equal("PDF", ListLabel.ExportOptions[LlExportOption.ExportTarget]);
            Assert.Equal(Properties.Settings.Default.m_currentReportFolder, ListLabel.ExportOptions[LlExportOption.ExportPath]);
            Assert.Equal(1, ListLabel.Core.Options[LlOption.SupportPageBreak]);
            // Results of the checked entries first (power_meter.set is unchecked), then one row per dataset.
            DataRow[] rows = Rows("Dataset");
            Assert.Equal(new[] { "Overall Result", "sub", "spectrum_channel_power.set", "sub Result", "cable_loss.set", "Feeder loss", "Channel Power TX1" },
                Column(rows, "Name"));
            // Result rows carry levels 1 to 4 by depth, and the two dataset rows carry 0.
            Assert.Equal(new[] { "1", "2", "2", "3", "4", "0", "0" }, Column(rows, "PassFailLevel"));
            Assert.Equal("PASS", rows[4]["PassFail"]);
            Assert.Equal(new[] { "Antenna & Cable Test", "Spectrum" }, Column(rows, "InstrumentMode").Skip(5));
            // The latitude is written in degrees, minutes and seconds.
            Assert.Equal("48°8'12.5\" N", rows[6]["GpsLatitude"]);
            // The bitmap file named for the dataset starts with BM, the BMP signature.
            Assert.Equal("BM", new string(File.ReadAllBytes((string)rows[6]["BitmapFileName"]).Take(2).Select(b => (char)b).ToArray()));
            // The common information is the first dataset's, with the labels of the language chosen.
            DataRow common = Assert.Single(Rows("CommonInfo"));
            Assert.Equal("Mast 7", common["Site"]);
            Assert.Equal("A. Jones", common["User"]);
            Assert.NotEqual("", common["GeneralInformationLabel"]);
            DataRow frontPage = Assert.Single(Rows("FrontPage"));
            // At 100 dpi across and 200 dpi down, the front page is 300 / 100 = 3.0 by 150 / 200 =
            // 0.75, checked to 3 decimal places.
            Assert.Equal(3.0, (double)frontPage["Width"], 3);
            Assert.Equal(0.75, (double)frontPage["Height"], 3);
            Assert.Single(Rows("FooterLogo"));
        }

        [Fact]
        public void EachInstrumentModesSettingsLineIsParsedIntoItsRow()
        {
            foreach (string name in new[] { "spectrum_channel_power.set", "cable_loss.set", "power_meter.set" })
            {
                // Each dataset is added with an empty password; the .xset file below is added with
                // one.
                m_program.Raise("AddFileEntry", m_program.Row(name), "");
            }
            m_program.Raise("AddFileEntry", m_program.Row("protected_site.xset"), "secret");

            Assert.Contains("licence is not valid", Assert.Single(ClickAnswering("buttonPreview_Click")));
            // Preview uses the PRV export target.
            Assert.Equal("PRV", ListLabel.ExportOptions[LlExportOption.ExportTarget]);

            // The rows after the first five are the four datasets, in the order they were added.
            DataRow[] rows = Rows("Dataset").Skip(5).ToArray();
            Assert.Equal(new[] { "Spectrum", "Antenna & Cable Test", "Power Meter", "3GPP WCDMA BTS" }, Column(rows, "InstrumentMode"));
            Assert.Equal(new object[] { "-12.3 dBm", 1, "1.8425 GHz" }, new[] { rows[0]["ChannelPower"], rows[0]["HasMeasResults"], rows[0]["Trace1MarkerXValue1"] });
            Assert.Equal(new[] { "RG-213", "Cable Loss", "-3.6 dB" }, new[] { rows[1]["CableModelName"], rows[1]["MeasFormat1"], rows[1]["Trace1MarkerYValue2"] });
            Assert.Equal(new[] { "900 MHz", "Upper", "PASS" }, new[] { rows[2]["CenterFreq"], rows[2]["LimitLineUpperName"], rows[2]["LimitLineLowerResult"] });
            Assert.Equal(new[] { "Auto", "Port 1", "0", "Customer site" }, new[] { rows[3]["WcdmaPowerSetting"], rows[3]["DigmodAntenna"], rows[3]["WcdmaScramblingCode"], rows[3]["Site"] });
        }

        [Fact]
        public void SpuriousEmissionRangesAreTheDatasetsResults()
        {
            string path = Path.Combine(m_program.Folder, "spectrum_channel_power.set");
            // Switches the mode to spurious emission and puts 20 tab-separated values, r0 to r19,
            // in place of the last result.
            string text = File.ReadAllText(path).Replace("\tChannel Power\tSpan", "\t3GPP BTS Spurious Emission\tSpan");
            string ranges = string.Join("\t", Enumerable.Range(0, 20).Select(i => "r" + i));
            File.WriteAllText(path, text.Replace("Channel Power\t-12.3 dBm</settings>", ranges + "</settings>"));
            m_program.Raise("AddFileEntry", m_program.Row("spectrum_channel_power.set"), "");

            Assert.Contains("licence is not valid", Assert.Single(ClickAnswering("buttonPreview_Click")));

            DataRow row = Rows("Dataset").Last();
            // SpurEmRangeLow4 is r15 and SpurEmPower4 is r19, which fits five values per range:
            // the fourth range takes r15 to r19.
            Assert.Equal(new object[] { 1, "r15", "r19" }, new[] { row["HasMeasResults"], row["SpurEmRangeLow4"], row["SpurEmPower4"] });
        }

        [Fact]
        public void AValueThatTheReportCannotTakeEndsItWithAMessage()
        {
            string path = Path.Combine(m_program.Folder, "spectrum_channel_power.set");
            // The field reading 631 becomes "all"; the report rejects it with a message naming
            // Points and hands ListLabel no data.
            File.WriteAllText(path, File.ReadAllText(path).Replace("\t631\t", "\tall\t"));
            m_program.Raise("AddFileEntry", m_program.Row("spectrum_channel_power.set"), "");

            Assert.Contains("Points", Assert.Single(ClickAnswering("buttonPreview_Click")));
            Assert.Null(ListLabel.DataSource);
        }

        [Theory]
        [InlineData("ButtonPrint_Click", "PRN")]
        [InlineData("buttonDesign_Click", null)]
        public void PrintAndDesignHandListLabelTheDataSetAndItRefuses(string handler, string target)
        {
            m_program.Raise("AddFileEntry", m_program.Row("power_meter.set"), "");

            Assert.Contains("licence is not valid", Assert.Single(ClickAnswering(handler)));

            // The power meter dataset is the last row, named Output power.
            Assert.Equal("Output power", Rows("Dataset").Last()["Name"]);
            string exportTarget;
            // TryGetValue leaves exportTarget null when no target is set, which is what design
            // expects.
            ListLabel.ExportOptions.TryGetValue(LlExportOption.ExportTarget, out exportTarget);
            Assert.Equal(target, exportTarget);
        }

        [Theory]
        [InlineData("<screenshot>", "", "BitmapError")]
        [InlineData("\t</settings>", "</settings></dataset>", "LengthError")]
        public void ADatasetThatFailsEndsTheReportWithTheMessageNamingIt(string cutAt, string end, string error)
        {
            // Cut short, the viewer can't open the file; without the last field, the line is too short.
            m_program.Raise("AddFileEntry", m_program.Row("cable_loss.set"), "");
            string path = Path.Combine(m_program.Folder, "cable_loss.set");
            string text = File.ReadAllText(path);
            // The file is cut at the first occurrence of cutAt and the given ending is appended.
            File.WriteAllText(path, text.Substring(0, text.IndexOf(cutAt)) + end);

            // The single message quotes the full path and gives the error name in parentheses; no
            // DataSource is set afterwards.
            Assert.Equal(new[] { "Dataset \"" + path + "\" failed to load! (" + error + ")" }, ClickAnswering("buttonSaveReport_Click"));
            Assert.Null(ListLabel.DataSource);
        }
    }
}
