/*
 * Creates the three forms once, when View is built, and connects each one to the part of the
 * controller it drives. The main window gets the whole controller, the settings form gets
 * SettingsControl and the progress form gets KmzController.
 */
namespace GeoTagMapping.Code.View
{
    public class View
    {
        private MainView mMainView      = new MainView();
        private SettingsView mSettingsView = new SettingsView();
        private ProgressView mProgressView = new ProgressView();

        public MainView MainView
        {
            get { return mMainView; }
            set { mMainView = value; }
        }

        public SettingsView SettingsView
        {
            get { return mSettingsView; }
            set { mSettingsView = value; }
        }

        public ProgressView ProgressView
        {
            get { return mProgressView; }
            set { mProgressView = value; }
        }

        /// <summary>
        /// A form swapped in through a property after this call has no controller until this method
        /// runs again.
        /// </summary>
        public void SetController(GeoTagMapping.Code.Controller.Controller controller)
        {
            mMainView.SetController(controller);
            mSettingsView.SetController(controller.SettingsControl);
            ProgressView.SetController(controller.KmzController);
        }
    }
}
