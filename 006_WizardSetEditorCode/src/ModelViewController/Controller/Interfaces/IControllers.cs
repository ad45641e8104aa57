namespace WizardSetEditor.Code.ModelViewController.Controller.Interfaces
{
    /// <summary>
    /// Gives interface-typed access to the three controllers, one getter each.
    /// </summary>
    internal interface IControllers
    {
        IBiasTController GetIBiasTController();
        IFileViewController GetIFileViewController();
        IWizardController GetIWizardController();
    }
}
