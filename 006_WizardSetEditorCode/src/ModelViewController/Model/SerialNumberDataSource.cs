using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WizardSetEditor.Code.ModelViewController.Model
{
	/// <summary>
	/// Provides a list of serial numbers for the binding source.
	/// </summary>
	public class SerialNumberDatasource : BindingList<String>
	{
		/// <summary>
		/// Starts empty; serial numbers are added later, and each change raises list change events
		/// for the binding source.
		/// </summary>
		public SerialNumberDatasource()
		{
		}
	}
}
