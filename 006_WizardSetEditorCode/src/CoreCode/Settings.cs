/*
 * Declares a sealed settings class whose constructor and both event handler methods have empty
 * bodies, so creating it or calling them changes no state.
 */
using WizardSetEditor.Properties;
using System.Configuration;
using System.Diagnostics.Contracts;

namespace WizardSetEditor.Code.CoreCode
{
    sealed class Settings
    {
        public Settings()
        {
        }
        
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e)
        {
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }

}
