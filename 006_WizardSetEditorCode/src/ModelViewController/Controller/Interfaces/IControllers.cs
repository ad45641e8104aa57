/*
 * Declares the contract for obtaining the wizard, file view and BiasT controllers through their
 * interfaces.
 */
namespace WizardSetEditor.Code.ModelViewController.Controller.Interfaces
{
    public interface IControllers
    {
        #region Controller Methods

        IWizardController GetIWizardController();
        IFileViewController GetIFileViewController();
        IBiasTController GetIBiasTController();
        #endregion
    }
}
