/*
 * Runs the GPS-tag mapping program through its real forms. Each test builds a Model and View,
 * joins them to a Controller, then finds controls by name and sets or clicks them. GPX files
 * written to the temporary folder feed real waypoints into the file list and the position grid.
 * Settings are checked both in the Model and in the stored application settings, which are reached
 * by reflection. Values stored by one Controller are read back by a new Model and Controller pair.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using GeoTagMapping.Code.Controller;
using GeoTagMapping.Code.Model;
using GeoTagMapping.Code.Model.Gpx;
using GeoTagMapping.Code.View;
using View = GeoTagMapping.Code.View.View;

namespace GeoTagMapping.Tests
{
    /// <summary>
    /// Starting, adding and removing files, the settings and closing, through Model, View and
    /// Controller joined as Main joins them.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Opening of every written GPX document; WriteGpx adds the body and the closing tag, so a
        /// body of wpt elements becomes a complete file.
        /// </summary>
        private const string Head = "<?xml version=\"1.0\"?><gpx version=\"1.1\" creator=\"Meter A\" xmlns=\"http://www.topografix.com/GPX/1/1\">";

        private Model mModel = new Model();
        private View mView = new View();
        private Controller mControl;

        public ProgramTests()
        {
            // The View gets its controller only after the Controller exists, so the buttons
            // clicked below act through this Controller and Model.
            mControl = new Controller(mModel, mView);
            mView.SetController(mControl);
        }

        /// <summary>A new name in the temporary folder; nothing is created.</summary>
        internal static string TempFileName(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
        }

        internal static string WriteGpx(string body)
        {
            string fileName = TempFileName(".gpx");
            File.WriteAllText(fileName, Head + body + "</gpx>");
            return fileName;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too and takes the first match; a name that is not found
            // makes the indexing of the empty array throw IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        private List<GpsInfo> Grid()
        {
            // The grid is bound to the Model's position list, so the cast reads the same GpsInfo
            // objects the Controller keeps.
            return (List<GpsInfo>)Find<DataGridView>(mView.MainView, "dgGpsPositions").DataSource;
        }

        private static ApplicationSettingsBase Stored()
        {
            // The settings class is looked up by full name in the program's assembly, and its
            // static Default instance is read by reflection.
            Type type = typeof(Controller).Assembly.GetType("GeoTagMapping.Properties.Settings");
            return (ApplicationSettingsBase)type.GetProperty("Default").GetValue(null, null);
        }

        [Fact]
        public void StartLoadsTheStoredSettings()
        {
            // Values are stored before the Controller is built, because building it loads them
            // into the Model that the asserts read.
            Stored()["AvgColorValue"] = -72.5;
            Stored()["BadColor"] = ColorType.Enum.Blue;

            Model model = new Model();
            new Controller(model, new View());

            Assert.Equal(-72.5, model.Settings.AverageValue);
            Assert.Equal(ColorType.Enum.Blue, model.Settings.BadColor);
        }

        [Fact]
        public void AddListsFilesAndPositions_RemoveDropsThem_EnabledStays()
        {
            string walk = WriteGpx("<wpt lat=\"48.1\" lon=\"11.5\"/><wpt lat=\"48.2\" lon=\"11.6\"/>");
            string park = WriteGpx("<wpt lat=\"49\" lon=\"12\"/>");
            ListBox list = Find<ListBox>(mView.MainView, "listGpxFiles");

            mControl.KmzController.AddFile(walk);
            mControl.KmzController.AddFile(park);
            // Two files with 2 and 1 waypoints: the list keeps both paths in the order added, and
            // the grid holds 2 + 1 = 3 rows.
            Assert.Equal(new object[] { walk, park }, list.Items.Cast<object>());
            Assert.Equal(3, Grid().Count);

            // Row 1 is the second waypoint of walk; adding park again must leave its cleared
            // Enabled flag as it is.
            Grid()[1].Enabled = false;
            mControl.KmzController.AddFile(park);
            Assert.False(Grid()[1].Enabled);
            DataGridView grid = Find<DataGridView>(mView.MainView, "dgGpsPositions");
            Assert.False(grid.Columns["Enabled"].ReadOnly);

            // The window is shown first because PerformClick only raises Click on a button that is
            // visible and enabled.
            mView.MainView.Show();
            list.SelectedItem = walk;
            Find<Button>(mView.MainView, "btRemoveGpx").PerformClick();
            Assert.Equal(new object[] { park }, list.Items.Cast<object>());
            // Removing walk leaves only park's single waypoint at latitude 49, and the default
            // save name follows the remaining file with a .kmz extension.
            Assert.Equal(49.0, Assert.Single(Grid()).Latitude);
            Assert.Equal(Path.ChangeExtension(park, ".kmz"), mControl.KmzController.DefaultSaveName);
        }

        [Fact]
        public void SettingsShowTheModel_OkStores_CancelKeeps()
        {
            SettingsView settings = mView.SettingsView;
            NumericUpDown good = Find<NumericUpDown>(settings, "nudGoodValue");
            mModel.Settings.GoodValue = -61;

            // Showing the form loads the Model's value; the -50 edit is then dropped by hiding
            // without OK, so the Model keeps -61.
            settings.Show();
            Assert.Equal(-61m, good.Value);
            good.Value = -50;
            settings.Hide();
            Assert.Equal(-61, mModel.Settings.GoodValue);

            settings.Show();
            // A second Show reloads -61 from the Model, so edits left from the earlier showing are
            // discarded.
            Assert.Equal(-61m, good.Value);
            Find<ComboBox>(settings, "cbDefaultIndicator").SelectedValue = ValueIndicatorType.Enum.Best;
            good.Value = -52;
            Find<Button>(settings, "btOk").PerformClick();
            settings.Hide();

            // A fresh Model and Controller read the stored settings, which shows that OK saved
            // both -52 and Best.
            Model restarted = new Model();
            new Controller(restarted, new View());
            Assert.Equal(-52, restarted.Settings.GoodValue);
            Assert.Equal(ValueIndicatorType.Enum.Best, restarted.Settings.DefaultIndicator);
        }

        [Fact]
        public void CloseEndsTheMainWindow()
        {
            mView.MainView.Show();
            Find<Button>(mView.MainView, "btClose").PerformClick();
            // The Close button disposes the main window, not merely hiding it.
            Assert.True(mView.MainView.IsDisposed);
        }

        [Fact]
        public void SaveSettingsStoresEachValueUnderItsStoredName()
        {
            SettingsControl control = mControl.SettingsControl;
            control.SetColors(ColorType.Enum.White, ColorType.Enum.Black, ColorType.Enum.Yellow);
            control.SetColorValues(-1, -2, -3);
            control.SetMaxZoomDistance(4);
            control.SetDefaultIndicator(ValueIndicatorType.Enum.Average);
            // The four values go in as whole numbers but are stored as doubles, such as -1
            // becoming -1.0, each under its own stored name.
            control.SaveSettings();

            ApplicationSettingsBase stored = Stored();
            Assert.Equal(ColorType.Enum.White, stored["GoodColor"]);
            Assert.Equal(ColorType.Enum.Black, stored["AvgColor"]);
            Assert.Equal(ColorType.Enum.Yellow, stored["BadColor"]);
            Assert.Equal(new object[] { -1.0, -2.0, -3.0, 4.0 }, new[] { stored["GoodColorValue"], stored["AvgColorValue"], stored["BadColorValue"], stored["MaxZoomDistance"] });
            Assert.Equal(ValueIndicatorType.Enum.Average, stored["DefaultIndicator"]);
        }
    }
}
