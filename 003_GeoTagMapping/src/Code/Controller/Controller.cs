namespace GeoTagMapping.Code.Controller
{
    /// <summary>
    /// Owns the two sub-controllers. The settings control gets the settings form and the model's
    /// settings, then loads the stored values into them.
    /// </summary>
    public class Controller
    {
        private SettingsControl mSettingsControl = new SettingsControl();
        private KmzController mKmzController;

        public Controller(Model.Model model, View.View view)
        {
            mSettingsControl.SetView(view.SettingsView);
            mSettingsControl.SetModel(model.Settings);
            mSettingsControl.LoadSettings();

            mKmzController = new KmzController(model, view.MainView, view.ProgressView);
        }

        public SettingsControl SettingsControl
        {
            get { return mSettingsControl; }
        }

        public KmzController KmzController
        {
            get { return mKmzController; }
        }
    }
}
