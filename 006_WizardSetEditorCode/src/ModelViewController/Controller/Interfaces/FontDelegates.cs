/*
 * Signature for handlers told about a newly chosen CustomFont.
 */
using WizardSetEditor.Code.ModelViewController.Model;

namespace WizardSetEditor.Code.ModelViewController.Controller.Interfaces
{
    public delegate void FontChangedDelegate(CustomFont font);
}
