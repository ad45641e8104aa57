/*
 * Lets the user edit the colour thresholds, zoom distance and default indicator. The constructor
 * fills the four combo boxes from name tables. Each time the form becomes visible it asks the
 * controller for data, and UpdateData copies a Settings object into the controls. OK reads the
 * controls back into the controller and then saves, so SetController must be called before the
 * form is first shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GeoTagMapping.Code.Model;
using GeoTagMapping.Code.Controller;

namespace GeoTagMapping.Code.View
{
    /// <summary>
    /// Shows the model's settings each time it opens. OK hands the changes to the settings control,
    /// which stores them; Cancel closes without a change.
    /// </summary>
    public partial class SettingsView : Form
    {
        /// <summary>
        /// Set only through SetController; OnVisibleChanged and the OK handler use it without a
        /// null check.
        /// </summary>
        private SettingsControl mControl;

        public SettingsView()
        {
            InitializeComponent();

            // Each box gets its own table instance, and its Key/Value pairs become the selectable
            // items.
            FillBox(cbGoodColor, new ColorType());
            FillBox(cbAverageColor, new ColorType());
            FillBox(cbBadColor, new ColorType());
            FillBox(cbDefaultIndicator, new ValueIndicatorType());
        }

        public void SetController(SettingsControl control)
        {
            mControl = control;
        }

        public void UpdateData(Settings settings)
        {
            // Because ValueMember is "Key", the box selects the item whose key equals the stored
            // value.
            cbGoodColor.SelectedValue = settings.GoodColor;
            cbAverageColor.SelectedValue = settings.AverageColor;
            cbBadColor.SelectedValue = settings.BadColor;
            // NumericUpDown rejects a value outside its Minimum and Maximum with
            // ArgumentOutOfRangeException, so a stored value outside those ranges makes UpdateData
            // throw.
            nudGoodValue.Value = (decimal)settings.GoodValue;
            nudAverageValue.Value = (decimal)settings.AverageValue;
            nudBadValue.Value = (decimal)settings.BadValue;
            nudMaxZoomDistance.Value = (decimal)settings.MaxZoomDistance;
            cbDefaultIndicator.SelectedValue = settings.DefaultIndicator;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if(Visible)
            {
                mControl.RequestData();
            }
        }

        /// <summary>
        /// The display and value members are set before DataSource is assigned, so the bound items
        /// show the name and yield the key. The dictionary's pairs are copied into a list for
        /// binding.
        /// </summary>
        private static void FillBox<T>(ComboBox box, Dictionary<T, string> names)
        {
            box.DisplayMember = "Value";
            box.ValueMember = "Key";
            box.DataSource = new List<KeyValuePair<T, string>>(names);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // SelectedValue is the key type of each table, so these casts match FillBox's
            // bindings. SaveSettings comes last so it stores all four groups of values.
            mControl.SetColors((ColorType.Enum)cbGoodColor.SelectedValue, (ColorType.Enum)cbAverageColor.SelectedValue, (ColorType.Enum)cbBadColor.SelectedValue);
            mControl.SetColorValues((double)nudGoodValue.Value, (double)nudAverageValue.Value, (double)nudBadValue.Value);
            mControl.SetMaxZoomDistance((double)nudMaxZoomDistance.Value);
            mControl.SetDefaultIndicator((ValueIndicatorType.Enum)cbDefaultIndicator.SelectedValue);
            mControl.SaveSettings();
        }
    }
}
