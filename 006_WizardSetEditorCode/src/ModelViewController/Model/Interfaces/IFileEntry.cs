/*
 * One listed file: a picture, a name, and a size and time held as text.
 */
using System.Drawing;

namespace WizardSetEditor.Code.ModelViewController.Model.Interfaces
{
    public interface IFileEntry
    {
        Image image { get; set; }
        string Name { get; set; }
        string Size { get; set; }
        string Time { get; set; }
    }
}
