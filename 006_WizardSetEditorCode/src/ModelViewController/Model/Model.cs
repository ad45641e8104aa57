/*
 * Holds the data sources that the views bind to: file entries, settings, calibration types,
 * measurements and fonts. Every source is created once in the constructor and never replaced. The
 * getters return those same references, so all bound controls share and see one set of data.
 * Building a Model requires the Core singleton to be available, because the calibration type
 * binding reads from it.
 */
using System.Collections.Generic;
using WizardSetEditor.Code.CoreCode;

namespace WizardSetEditor.Code.ModelViewController.Model
{
    class Model
    {
        #region MemberVars

        private FileEntriesDataSource m_fileDataSource;
        private SettingsModelImpl m_settingsModel;
        private System.Windows.Forms.BindingSource m_calTypesBindingSource;
        private MeasurementDataSource m_datasource;
        private System.Windows.Forms.BindingSource m_fontBindingSource; 
        #endregion MemberVars

        public Model()
        {
            m_fileDataSource = new FileEntriesDataSource();
            m_settingsModel = new SettingsModelImpl();
            // Wraps the dictionary held by the Core singleton with no data member, so bindings see
            // the dictionary's entries directly; Core.Instance() must succeed before a Model can
            // be built.
            m_calTypesBindingSource = new System.Windows.Forms.BindingSource(Core.Instance().CalibrationType.Dictionary, null);
            m_datasource = new MeasurementDataSource();
            // The font list is created here and reachable only through this binding source.
            m_fontBindingSource = new System.Windows.Forms.BindingSource(new CustomFontBindingList(), null);

        }

        public FileEntriesDataSource GetFileEntriesDataSource()
        {
            return m_fileDataSource;
        }

        public SettingsModelImpl GetSettingsModelImpl()
        {
            return m_settingsModel;
        }

        public System.Windows.Forms.BindingSource GetCalTypesBindingSource()
        {
            return m_calTypesBindingSource;
        }

        /// <summary>
        /// Returns the shared measurement list that grids bind to.
        /// </summary>
        public MeasurementDataSource MeasurementDataSource()
        {
            return m_datasource;
        }

        public System.Windows.Forms.BindingSource GetFontBindingSource()
        {
            return m_fontBindingSource;
        }
    }
}
