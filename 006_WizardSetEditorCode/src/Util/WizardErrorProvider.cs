/*
 * Holds the validation results for a measurement set: the row of an empty measurement name, the
 * row of a duplicate name, whether any measurements exist, and a password error flag. It only
 * stores what callers set.
 */
using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.Util
{
    public class WizardErrorProvider
    {
        /// <summary>
        /// -1 means no error. The Has methods treat any value of 0 or more as a found row, so row 0
        /// also counts as an error.
        /// </summary>
        private int m_emptyNameLineNumber = -1;
        private int m_duplicateNameLineNumber = -1;
        private bool m_areMeasurementsInSet = false;

        public int EmptyNameLineNumber
        {
            get {return m_emptyNameLineNumber;}
            set {m_emptyNameLineNumber = value;}
        }

        public int DuplicateNameLineNumber
        {
            get { return m_duplicateNameLineNumber; }
            set { m_duplicateNameLineNumber = value; }
        }

        public bool AreMeasurementsInSet
        {
            get { return m_areMeasurementsInSet; }
            set { m_areMeasurementsInSet = value; }
        }

        public bool HasDuplicateLineNumbers()
        {
            return m_duplicateNameLineNumber >= 0;
        }

        public bool HasEmptyNameLineNumber()
        {
            return m_emptyNameLineNumber >= 0;
        }

        /// <summary>
        /// Independent of the name checks, and false until a caller sets it.
        /// </summary>
        private bool m_passwordError = false;
        public bool HasPasswordError
        {
            get { return m_passwordError;  }
            set { m_passwordError = value; }
        }
    }
}
