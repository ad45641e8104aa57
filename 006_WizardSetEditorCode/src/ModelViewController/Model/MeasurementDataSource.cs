/*
 * Provides a BindingList of IMeasurement with no added members, so bound controls receive list
 * change notifications when measurements are added or removed.
 */
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;
using System.ComponentModel;

namespace WizardSetEditor.Code.ModelViewController.Model
{
    public class MeasurementDataSource : System.ComponentModel.BindingList<IMeasurement>
    {
        public MeasurementDataSource()
        {
           
        }
    }
}
