/*
 * A directory node in a tree of TreeContent items that keeps its child items in a list. It passes
 * itself to a visitor's visit overload and writes itself as a Directory XML element that encloses
 * its children.
 */
#region Using Directives

using System.Collections.Generic;
using System.Xml;

#endregion

namespace Report.Code.ModelViewController.Model {
	#region Class TreeDirectory

	public class TreeDirectory : TreeContent {
		#region Public Accessors

		public List<TreeContent> List {
			get { return m_List; }
		}

		#endregion

		#region Private Members

		private List<TreeContent> m_List = new List<TreeContent>();

		#endregion

		#region Constructor

		public TreeDirectory(string Name, string Tag, CheckStatus Checked, bool IsExpanded)
			: base(Name, Tag, Checked, IsExpanded) {
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Überladene Visitor-Funktion
		/// </summary>
		/// <param name="visitor">Visitor-Objekt</param>
		public override void accept(Visitor visitor) {
			visitor.visit(this);
		}

		/// <summary>
		/// Speichert ein Verzeichnis
		/// </summary>
		/// <param name="XMLWriter">XML-Schreibobjekt</param>
        /// <returns>True bei erfolg, ansonsten false</returns>
        public override bool Save(XmlTextWriter XMLWriter) {
			XMLWriter.WriteStartElement("Directory");

			// Name des Verzeichnisses
			XMLWriter.WriteStartAttribute("Name");
			XMLWriter.WriteString(this.Name);
			XMLWriter.WriteEndAttribute();

			// Whatever base.Save writes lands between the Name attribute and the first child
			// element.
			base.Save(XMLWriter);

			// Alle Inhalte des Verzeichnisses speichern
			for (int i = 0; i < m_List.Count; i++) {
				// Each child writes its own element, so subdirectories nest recursively; an empty
				// list gives an element with no children.
				m_List[i].Save(XMLWriter);
			}

			XMLWriter.WriteEndElement();

            return true;
		}

		#endregion
	}

	#endregion
}
