/*
 * A file leaf in the tree. It adds a password to the shared TreeContent state and answers a
 * visitor by passing itself to visit. It saves as a File element with a Name attribute, followed
 * by the base child elements.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Report.Code.ModelViewController.Model
{
	public class TreeFile : TreeContent
	{
		#region Fields

		private String m_password;
        
		#endregion

		public TreeFile (string Name, string Tag,
									CheckStatus Checked, bool IsExpanded, string password) :
							base (Name, Tag, Checked, IsExpanded)
		{
			m_password = password;
		}

		public override void accept(Visitor visitor)
        {
			visitor.visit(this);
		}

		public override bool Save(XmlTextWriter XMLWriter) 
		{
			XMLWriter.WriteStartElement("File");
			XMLWriter.WriteStartAttribute("Name");
			XMLWriter.WriteString (Name);
			XMLWriter.WriteEndAttribute();
			// The Name attribute has to be written before base.Save starts child elements, because
			// XmlTextWriter rejects an attribute once element content has begun.
			base.Save(XMLWriter);
			XMLWriter.WriteEndElement();
			
			return true;
		}

		//-------------------------------------
		#region Properties 

		public String PassWord { get { return m_password; } set { m_password = value; } }
		
		#endregion

	}
}
