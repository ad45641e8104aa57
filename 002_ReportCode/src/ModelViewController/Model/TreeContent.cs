/*
 * Abstract base for items in a checkable tree. It holds a name, tag, three-state check status,
 * expansion flag and pass/fail result. Save writes the shared Tag, Checked, IsExpanded and
 * PassFail child elements, and StringToCheckStatus turns saved Checked text back into the enum.
 * Subclasses such as TreeFile supply accept for the visitor and wrap Save's output in their own
 * element.
 */
using System.Windows.Forms;
using System.Xml;

namespace Report.Code.ModelViewController.Model
{
	public abstract class TreeContent : Visitable
	{
		#region Types

		public enum CheckStatus { Unchecked, Checked, Indeterminate };
		public enum PassFailType { NA, PASS, FAIL };

		#endregion

		/// <summary>
		/// NA maps to "measurement completed", not to "NA". The default branch, which returns "NA",
		/// is reached only for a value outside the three named members, such as a cast integer.
		/// </summary>
		public static string PassFailTypeToString (PassFailType val)
		{
			switch (val)
			{
				case PassFailType.FAIL:
					return "FAIL";
				case PassFailType.PASS:
					return "PASS";
				case PassFailType.NA:
					return "measurement completed";
				default:
					return "NA";
			}

		}
        
		/// <summary>
		/// Writes four child elements into whatever element the caller already has open, so it must
		/// run between a subclass's start and end element calls. Checked and PassFail are written
		/// as enum names, for example "Indeterminate" and "PASS". It always returns true.
		/// </summary>
		public virtual bool Save(XmlTextWriter XMLWriter)
        {
			XMLWriter.WriteStartElement("Tag");
			XMLWriter.WriteString(Tag);
			XMLWriter.WriteEndElement();

			XMLWriter.WriteStartElement("Checked");
			XMLWriter.WriteString(Checked.ToString());
			XMLWriter.WriteEndElement();

			XMLWriter.WriteStartElement("IsExpanded");
			// Unlike the enum fields, WriteValue on a bool writes XML boolean text, "true" or
			// "false".
			XMLWriter.WriteValue(IsExpanded);
			XMLWriter.WriteEndElement();

			XMLWriter.WriteStartElement("PassFail");
			XMLWriter.WriteValue(PassFail.ToString());
			XMLWriter.WriteEndElement();

			return true;
		}

		//-------------------------------------
		public CheckStatus StringToCheckStatus (string CheckStatusStr)
        {
			// Unknown or null text fails all three comparisons and yields Checked, so a missing or
			// unrecognised value loads as checked.
			CheckStatus ret = CheckStatus.Checked;
			if (CheckStatusStr == CheckStatus.Unchecked.ToString()) ret = CheckStatus.Unchecked;
			else if (CheckStatusStr == CheckStatus.Checked.ToString()) ret = CheckStatus.Checked;
			else if (CheckStatusStr == CheckStatus.Indeterminate.ToString()) ret = CheckStatus.Indeterminate;
			return ret;
		}


        //-------------------------------------
        #region Properties 

        public string Name { get { return m_Name; } set { m_Name = value; } }
		public string Tag { get { return m_Tag; } set { m_Tag = value; } }
		public CheckStatus Checked { get { return m_Checked; } set { m_Checked = value; } }
		public bool IsExpanded { get { return m_IsExpanded; } set { m_IsExpanded = value; } }
		public PassFailType PassFail { get { return m_PassFail; } set { m_PassFail = value; } }

        #endregion

        //-------------------------------------
        #region Constructor

        public TreeContent(string Name, string Tag,
                                    CheckStatus Checked, bool IsExpanded)
        {
            m_Name = Name;
			m_Tag = Tag;
            m_Checked = Checked;
            m_IsExpanded = IsExpanded;
			// PassFail is not a constructor argument, so every new item starts as NA until it is
			// set.
			m_PassFail = PassFailType.NA;
		}

        #endregion

        //
        // private variables
        //
        private string m_Name;
        private string m_Tag;
		private CheckStatus m_Checked;
        private bool m_IsExpanded;
		private PassFailType m_PassFail;
	}
}
