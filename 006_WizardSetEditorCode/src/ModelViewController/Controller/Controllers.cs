/*
 * Builds the application's three controllers once and hands out the same instances to every
 * caller. The constructor creates one FioLib and passes it to both the wizard and the BiasT
 * controller, so the two share file I/O state. The wizard controller receives the file view
 * controller, and the BiasT controller receives the wizard controller. Callers can get each
 * controller as its interface through IControllers or as its concrete class, and both getters
 * return the same object.
 */
using System.Diagnostics.Contracts;
using WizardSetEditor.Code.FioLayer;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;

namespace WizardSetEditor.Code.ModelViewController.Controller
{
    class Controllers : IControllers
    {

        #region MemberVars

        private BiasTController m_biasTController;
        private FileViewController m_fileViewController;
        private WizardController m_wizardController;

        #endregion MemberVars

        public Controllers()
        {
            // A single FioLib instance is shared by the wizard and BiasT controllers rather than
            // each creating its own.
            FioLib fioLib = new FioLib();

            // The order matters: each later controller takes an earlier field, so reordering would
            // pass null.
            m_fileViewController = new FileViewController();
            m_wizardController = new WizardController(m_fileViewController, fioLib);
            m_biasTController = new BiasTController(m_wizardController, fioLib);
        }

        #region IControllers

        public IBiasTController GetIBiasTController()
        {
            return m_biasTController;
        }

        public IFileViewController GetIFileViewController()
        {
            return m_fileViewController;
        }

        public IWizardController GetIWizardController()
        {
            return m_wizardController;
        }

        #endregion IControllers

        #region NonIODependentGetter

        public BiasTController GetBiasTController()
        {
            return m_biasTController;
        }

        public FileViewController GetFileViewController()
        {
            return m_fileViewController;
        }

        public WizardController GetWizardController()
        {
            return m_wizardController;
        }

        #endregion NonIODependentGetter
    }
}
