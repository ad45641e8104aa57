/*
 * Tests saving GPS points as a KMZ file and the errors around it. The test class acts as the main
 * view and records every reported error and completed save in lists that the tests check. The
 * constructor sets the colours and levels that decide each placemark's style. Placemarks unzips
 * the result to read back what each point became. The last test goes through the program's full
 * View and Controller instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

using GeoTagMapping.Code.Controller;
using GeoTagMapping.Code.Model;
using GeoTagMapping.Code.View;
using View = GeoTagMapping.Code.View.View;

namespace GeoTagMapping.Tests
{
    /// <summary>
    /// Saving as KMZ: KmzController.Save, ProgressView and the KmzCore stand-in, joined as
    /// View.SetController joins them, with this class as the main view.
    /// </summary>
    public class KmzTests : ICoverageMappingView
    {
        private List<string> mErrors = new List<string>();
        private List<string> mSaved = new List<string>();
        private Model mModel = new Model();
        private ProgressView mProgress = new ProgressView();
        private KmzController mControl;

        void ICoverageMappingView.UpdateFileView(Model model) { }
        void ICoverageMappingView.ReportError(string error) { mErrors.Add(error); }
        void ICoverageMappingView.SaveCompleted(string fileName) { mSaved.Add(fileName); }

        public KmzTests()
        {
            mControl = new KmzController(mModel, this, mProgress);
            // The progress view gets the same controller, and the cancel test relies on this when
            // it clicks the view's cancel button.
            mProgress.SetController(mControl);
            mModel.Settings.GoodColor = ColorType.Enum.Green;
            mModel.Settings.AverageColor = ColorType.Enum.Yellow;
            mModel.Settings.BadColor = ColorType.Enum.Red;
            mModel.Settings.GoodValue = -60;
            mModel.Settings.AverageValue = -70;
            mModel.Settings.BadValue = -80;
        }

        private static string Point(double lon, string level)
        {
            // Latitude is always 48. Longitude is written in invariant culture with at most five
            // decimals, which is enough for the 1e-5 steps of the cancel test. A null level leaves
            // out the extensions element.
            return "<wpt lat=\"48\" lon=\"" + lon.ToString("0.#####", CultureInfo.InvariantCulture) + "\">" + (level == null ? "" : "<extensions><level>" + level + "</level></extensions>") + "</wpt>";
        }

        /// <summary>
        /// Each placemark's coordinates mapped to the colour of its style.
        /// </summary>
        private static Dictionary<string, string> Placemarks(string kmz)
        {
            XmlDocument kml = new XmlDocument();
            using(ZipArchive zip = ZipFile.OpenRead(kmz))
            using(Stream stream = zip.GetEntry("doc.kml").Open())
            {
                // A KMZ is a zip archive whose doc.kml entry holds the KML, and both streams are
                // closed before the document is queried.
                kml.Load(stream);
            }
            XmlNamespaceManager ns = new XmlNamespaceManager(kml.NameTable);
            ns.AddNamespace("k", "http://www.opengis.net/kml/2.2");
            // Each styleUrl is a "#id" reference, so Substring(1) drops the "#" to find its Style.
            // ToDictionary throws on duplicate coordinates, so the points in one test need
            // distinct positions.
            return kml.SelectNodes("//k:Placemark", ns).Cast<XmlNode>().ToDictionary(
                p => p.SelectSingleNode("k:Point/k:coordinates", ns).InnerText,
                p => kml.SelectSingleNode("//k:Style[@id='" + p.SelectSingleNode("k:styleUrl", ns).InnerText.Substring(1) + "']/k:IconStyle/k:color", ns).InnerText);
        }

        [Fact]
        public void SaveWritesOnePlacemarkPerEnabledPosition()
        {
            mControl.AddFile(ProgramTests.WriteGpx(Point(11.5, "-55") + Point(11.6, "-65") + Point(11.7, "-75")));
            // Disables the middle point, at -65, so only two placemarks should be written.
            mModel.Files.Values.First().GetGpsInfoList()[1].Enabled = false;
            string kmz = ProgramTests.TempFileName(".kmz");

            mControl.Save(kmz);

            Assert.Equal(new[] { kmz }, mSaved);
            // KML coordinates are longitude, latitude, altitude, and KML colours are in aabbggrr
            // order. So ff00ff00 is the green given to -55 and ff0000ff the red given to -75, the
            // good and bad colours set in the constructor.
            Assert.Equal(new Dictionary<string, string> { { "11.5000000,48.0000000,0", "ff00ff00" }, { "11.7000000,48.0000000,0", "ff0000ff" } }, Placemarks(kmz));
        }

        [Fact]
        public void CancelStopsTheSave_NoFileNoReport()
        {
            StringBuilder points = new StringBuilder();
            // A large file, so that work is left when the cancel button is clicked.
            for(int i = 0; i < 100000; i++)
            {
                points.Append(Point(i * 1e-5, "-50"));
            }
            string gpx = ProgramTests.WriteGpx(points.ToString());
            mControl.AddFile(gpx);
            File.Delete(gpx);
            // Clicks the cancel button, found by its name btCancel, as soon as the progress view
            // becomes visible.
            mProgress.VisibleChanged += (s, e) => { if(mProgress.Visible) ((Button)mProgress.Controls.Find("btCancel", true)[0]).PerformClick(); };
            string kmz = ProgramTests.TempFileName(".kmz");

            mControl.Save(kmz);

            Assert.Equal(KmzThreadStateType.Enum.Aborted, mControl.QueryState());
            Assert.False(File.Exists(kmz));
            Assert.Empty(mSaved);
            Assert.Empty(mErrors);
        }

        [Fact]
        public void AFileThatIsNotGpx11IsReportedAndNotAdded()
        {
            string fileName = ProgramTests.TempFileName(".gpx");
            File.WriteAllText(fileName, "<gpx version=\"1.0\" xmlns=\"http://www.topografix.com/GPX/1/0\"><wpt lat=\"1\" lon=\"2\"/></gpx>");

            // A GPX 1.0 file is rejected through ReportError with the reader's "was not expected"
            // text rather than by throwing, and nothing is added to the model.
            mControl.AddFile(fileName);

            Assert.Empty(mModel.Files);
            Assert.Contains("was not expected", Assert.Single(mErrors));
        }

        [Fact]
        public void ASaveThatFailsReportsTheLibrarysError()
        {
            mControl.AddFile(ProgramTests.WriteGpx(Point(1, "-60")));
            // The folder does not exist, so the library cannot create its temporary file there.
            string kmz = Path.Combine(Path.GetTempPath(), "no such folder", "map.kmz");

            mControl.Save(kmz);

            Assert.Empty(mSaved);
            Assert.Equal(kmz + ": Failure to create temporary file: No such file or directory", Assert.Single(mErrors));
        }

        /// <summary>
        /// Through the program's own main view: no program opens .kmz here, which it reports.
        /// </summary>
        [Fact]
        public void WithoutAProgramForKmzTheFailureIsReported()
        {
            View view = new View();
            Controller control = new Controller(new Model(), view);
            view.SetController(control);
            control.KmzController.AddFile(ProgramTests.WriteGpx(Point(1, "-60")));
            string kmz = ProgramTests.TempFileName(".kmz"), report = null;
            // A Windows Forms timer ticks through the message loop, so it also runs inside an
            // error box opened during Save. Every 100 ms it reads the text of any open form titled
            // Error from the private field msgbox_text and closes that form.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach(Form form in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Error").ToList())
                {
                    report = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    form.Close();
                }
            };
            timer.Start();
            view.MainView.Show();

            control.KmzController.Save(kmz);

            timer.Dispose();
            // The KMZ itself is written, and only opening it afterwards fails.
            Assert.True(File.Exists(kmz));
            Assert.StartsWith("Not possible to start " + kmz + ". Reason: ", report);
        }
    }
}
