/*
 * Extends the generated application settings class with a constructor and two handler methods, all
 * empty, so no events are attached and no values are checked.
 */
namespace WizardSetEditor.Properties {
    internal sealed partial class Settings {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }
}
