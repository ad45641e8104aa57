/*
 * Connects the settings dialog to a Settings model and to the persisted user settings. SetView and
 * SetModel must run before any other call, since every other method dereferences those fields. The
 * Set methods change only the in-memory model. SaveSettings copies all eight values into
 * Properties.Settings.Default and writes them to disk, LoadSettings copies them back, and
 * RequestData pushes the model into the view.
 */
using System;

using GeoTagMapping.Code.View;
using GeoTagMapping.Code.Model;

namespace GeoTagMapping.Code.Controller
{
    public class SettingsControl
    {
        private SettingsView mView;
        private Settings mModel;

        public void SetView(SettingsView view)
        {
            mView = view;
        }

        public void SetModel(Settings model)
        {
            mModel = model;
        }

        /// <summary>
        /// Nothing refreshes the view automatically, so call this after LoadSettings or any Set
        /// call if the dialog should show current values.
        /// </summary>
        public void RequestData()
        {
            mView.UpdateData(mModel);
        }

        public void ShowView()
        {
            mView.ShowDialog();
        }

        public void SetColors(ColorType.Enum good, ColorType.Enum average, ColorType.Enum bad)
        {
            mModel.GoodColor = good;
            mModel.AverageColor = average;
            mModel.BadColor = bad;
        }

        public void SetColorValues(double good, double average, double bad)
        {
            mModel.GoodValue = good;
            mModel.AverageValue = average;
            mModel.BadValue = bad;
        }

        public void SetMaxZoomDistance(double distance)
        {
            mModel.MaxZoomDistance = distance;
        }

        public void SetDefaultIndicator(ValueIndicatorType.Enum indicator)
        {
            mModel.DefaultIndicator = indicator;
        }

        /// <summary>
        /// The model names map to shorter stored names: AverageColor becomes AvgColor and
        /// AverageValue becomes AvgColorValue. A rename on either side must be mirrored in
        /// LoadSettings.
        /// </summary>
        public void SaveSettings()
        {
            Properties.Settings.Default.GoodColor = mModel.GoodColor;
            Properties.Settings.Default.GoodColorValue = mModel.GoodValue;
            Properties.Settings.Default.AvgColor = mModel.AverageColor;
            Properties.Settings.Default.AvgColorValue = mModel.AverageValue;
            Properties.Settings.Default.BadColor = mModel.BadColor;
            Properties.Settings.Default.BadColorValue = mModel.BadValue;
            Properties.Settings.Default.MaxZoomDistance = mModel.MaxZoomDistance;
            Properties.Settings.Default.DefaultIndicator = mModel.DefaultIndicator;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Until a save has happened, these reads return the declared defaults: -60, -70 and -80
        /// with Green, Yellow and Red, a zoom distance of 20 and the indicator Worst.
        /// </summary>
        public void LoadSettings()
        {
            mModel.GoodColor = Properties.Settings.Default.GoodColor;
            mModel.GoodValue = Properties.Settings.Default.GoodColorValue;
            mModel.AverageColor = Properties.Settings.Default.AvgColor;
            mModel.AverageValue = Properties.Settings.Default.AvgColorValue;
            mModel.BadColor = Properties.Settings.Default.BadColor;
            mModel.BadValue = Properties.Settings.Default.BadColorValue;
            mModel.MaxZoomDistance = Properties.Settings.Default.MaxZoomDistance;
            mModel.DefaultIndicator = Properties.Settings.Default.DefaultIndicator;               
        }
    }
    
}
