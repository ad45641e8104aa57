/*
 * Forwards each change of connector or bias settings to the file library's mediating environment
 * and does not apply the change itself. The library reports the resulting values through four
 * callbacks registered in the constructor. Each callback stores its value in a field and raises
 * the matching event. StoreMediatedSettings copies those last reported values into a measurement,
 * and MediateSettingsForMeasurementIndex or ResetBncSettings send a whole set back through the
 * library. ShutDown ends the mediating environment.
 */
using System;
using WizardSetEditor.Code.FioLayer.Interfaces;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.ModelViewController.Controller
{
    /// <summary>
    /// Passes the connector and bias settings being edited to the mediating environment of the
    /// file library, which answers through callbacks with the settings that result. The last
    /// answered values are the current settings; they are announced to the edit dialog and stored
    /// into a measurement on request.
    /// </summary>
    public class BiasTController : IBiasTController
    {
        /// <summary>
        /// Raised from the callbacks with the value the library reported, not the value that was
        /// requested.
        /// </summary>
        public event BiasTLevelChangedDelegate BiasTLevelChangedEventHandler;
        public event BiasTModeChangedDelegate BiasTModeChangedEventHandler;
        public event Bnc1ModeChangedDelegate Bnc1ModeChangedEventHandler;
        public event Bnc2ModeChangedDelegate Bnc2ModeChangedEventHandler;

        private readonly WizardController m_wizardController;
        private readonly IFioLib m_fioLib;

        // Kept in fields: the native side holds them for the life of the program.
        private readonly Bnc1ModeChangedDelegate m_bnc1Callback;
        private readonly Bnc2ModeChangedDelegate m_bnc2Callback;
        private readonly BiasTModeChangedDelegate m_biasTModeCallback;
        private readonly BiasTLevelChangedDelegate m_biasTLevelCallback;

        /// <summary>
        /// These hold the defaults until the library first reports a value, and after that the last
        /// reported value.
        /// </summary>
        private BiasTInterfaces.Bnc1Mode m_bnc1Mode = BiasTInterfaces.defaultBnc1Mode;
        private BiasTInterfaces.Bnc2Mode m_bnc2Mode = BiasTInterfaces.defaultBnc2Mode;
        private BiasTInterfaces.BiasTMode m_biasTMode = BiasTInterfaces.defaultBiasTMode;
        private double m_biasTLevel = BiasTInterfaces.defaultBiasTLevel;

        public BiasTController(WizardController wizardController, IFioLib fioLib)
        {
            m_wizardController = wizardController;
            m_fioLib = fioLib;
            m_bnc1Callback = new Bnc1ModeChangedDelegate(Bnc1ModeCallback);
            m_bnc2Callback = new Bnc2ModeChangedDelegate(Bnc2ModeCallback);
            m_biasTModeCallback = new BiasTModeChangedDelegate(BiasTModeCallback);
            m_biasTLevelCallback = new BiasTLevelChangedDelegate(BiasTLevelCallback);
            // The environment is started before the callbacks are registered.
            m_fioLib.MediatingEnvStartUp();
            m_fioLib.MediatingEnvSetCallbacks(m_bnc1Callback, m_bnc2Callback, m_biasTModeCallback, m_biasTLevelCallback);
        }

        public void ChangeBiasTLevel(double level)
        {
            // Only requests the change; m_biasTLevel changes when BiasTLevelCallback reports the
            // result.
            m_fioLib.MediatingEnvChangeBiasTLevel(level);
        }

        public void ChangeBiasTMode(BiasTInterfaces.BiasTMode biasTMode)
        {
            m_fioLib.MediatingEnvChangeBiasTMode(biasTMode);
        }

        public void ChangeBnc1Mode(BiasTInterfaces.Bnc1Mode bnc1Mode)
        {
            m_fioLib.MediatingEnvChangeBnc1Mode(bnc1Mode);
        }

        public void ChangeBnc2Mode(BiasTInterfaces.Bnc2Mode bnc2Mode)
        {
            m_fioLib.MediatingEnvChangeBnc2Mode(bnc2Mode);
        }

        public void ResetBncSettings()
        {
            // Sends all four defaults in one call, and the callbacks report what the library
            // accepts.
            m_fioLib.MediatingEnvChangeAllSettings(BiasTInterfaces.defaultBnc1Mode, BiasTInterfaces.defaultBnc2Mode,
                BiasTInterfaces.defaultBiasTMode, BiasTInterfaces.defaultBiasTLevel);
        }

        public void MediateSettingsForMeasurementIndex(int index)
        {
            // Any exception from the lookup or the library call is swallowed, not only a bad
            // index.
            try
            {
                IMeasurement meas = m_wizardController.MeasurementDataSource[index];
                m_fioLib.MediatingEnvChangeAllSettings(meas.Bnc1Mode, meas.Bnc2Mode, meas.BiasTMode, meas.BiasTLevel);
            }
            catch (Exception)
            {
                // No measurement at that index: the settings stay as they are.
            }
        }

        public void ShutDown()
        {
            m_fioLib.MediatingEnvShutDown();
        }

        public void StoreMediatedSettings(int index)
        {
            // Unlike MediateSettingsForMeasurementIndex, this has no guard, so a bad index throws
            // to the caller.
            IMeasurement meas = m_wizardController.MeasurementDataSource[index];
            meas.Bnc1Mode = m_bnc1Mode;
            meas.Bnc2Mode = m_bnc2Mode;
            meas.BiasTMode = m_biasTMode;
            meas.BiasTLevel = m_biasTLevel;
        }

        private void Bnc1ModeCallback(BiasTInterfaces.Bnc1Mode bnc1Mode)
        {
            // The field is set before the event is raised, so a handler that calls
            // StoreMediatedSettings already sees the new value.
            m_bnc1Mode = bnc1Mode;
            if (Bnc1ModeChangedEventHandler != null)
            {
                Bnc1ModeChangedEventHandler(bnc1Mode);
            }
        }

        private void Bnc2ModeCallback(BiasTInterfaces.Bnc2Mode bnc2Mode)
        {
            m_bnc2Mode = bnc2Mode;
            if (Bnc2ModeChangedEventHandler != null)
            {
                Bnc2ModeChangedEventHandler(bnc2Mode);
            }
        }

        private void BiasTModeCallback(BiasTInterfaces.BiasTMode biasTMode)
        {
            m_biasTMode = biasTMode;
            if (BiasTModeChangedEventHandler != null)
            {
                BiasTModeChangedEventHandler(biasTMode);
            }
        }

        private void BiasTLevelCallback(double level)
        {
            m_biasTLevel = level;
            if (BiasTLevelChangedEventHandler != null)
            {
                BiasTLevelChangedEventHandler(level);
            }
        }
    }
}
