using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.ModelViewController.Controller.Interfaces
{
    /// <summary>
    /// Keeps the bias and connector settings being edited in step with the mediating environment,
    /// per measurement.
    /// </summary>
    public interface IBiasTController
    {
        event BiasTLevelChangedDelegate BiasTLevelChangedEventHandler;
        event BiasTModeChangedDelegate BiasTModeChangedEventHandler;
        event Bnc1ModeChangedDelegate Bnc1ModeChangedEventHandler;
        event Bnc2ModeChangedDelegate Bnc2ModeChangedEventHandler;

        /// <summary>
        /// Called when clicking in the actual text box change the level
        /// </summary>
        void ChangeBiasTLevel(double level);
        /// <summary>
        /// change the mode for the bias tee
        /// </summary>
        void ChangeBiasTMode(BiasTInterfaces.BiasTMode biasTMode);
        /// <summary>
        /// change the mode for the bnc1 connector
        /// </summary>
        void ChangeBnc1Mode(BiasTInterfaces.Bnc1Mode bnc1Mode);
        /// <summary>
        /// change the mode for the bnc2 connector
        /// </summary>
        void ChangeBnc2Mode(BiasTInterfaces.Bnc2Mode bnc2Mode);
        /// <summary>
        /// Resets the bias tee the the default settings
        /// </summary>
        void ResetBncSettings();
        /// <summary>
        /// Sets the bias tee for a different measurement..if an exception occurred the bias tee doesn't matter
        /// </summary>
        void MediateSettingsForMeasurementIndex(int index);
        /// <summary>
        /// Called when the application shuts down
        /// </summary>
        void ShutDown();
        /// <summary>
        /// stores the mediated settings to the index
        /// </summary>
        void StoreMediatedSettings(int index);
    }
}
