/*
 * Callback signatures for changes to the BNC1 mode, BNC2 mode, bias tee mode and bias tee level.
 * They match the parameters of IFioLib.MediatingEnvSetCallbacks and the events of
 * IBiasTController.
 */
using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.ModelViewController.Controller
{
    public delegate void BiasTLevelChangedDelegate(double level);
    public delegate void BiasTModeChangedDelegate(BiasTInterfaces.BiasTMode biasTMode);
    public delegate void Bnc1ModeChangedDelegate(BiasTInterfaces.Bnc1Mode bnc1Mode);
    public delegate void Bnc2ModeChangedDelegate(BiasTInterfaces.Bnc2Mode bnc2Mode);
}
