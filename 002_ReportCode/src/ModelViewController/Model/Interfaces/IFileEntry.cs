/*
 * Describes a file entry with a password, an image, and name, size and time as strings.
 */
#region Using Directives

using System;

#endregion

namespace Report.Code.ModelViewController.Model.Interfaces {
	public interface IFileEntry {
		string PassWord { get; set; }
		System.Drawing.Image image { get; set; }
		String Name { get; set; }
		String Size { get; set; }
		String Time { get; set; }
	}
}
