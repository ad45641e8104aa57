/*
 * Defines a fixed list of footer logo choices, each pairing display text with the integer index 0,
 * 1 or 2.
 */
using Report.Code.ModelViewController.View;
using System.Windows.Forms;

namespace Report.Code.ModelViewController.Model
{
	public class FooterLogoComboBoxBinding
	{
		/// <summary>
		/// The array order matches each entry's index, so Entries[i].GetIndex equals i for all
		/// three entries; reordering the array breaks that match.
		/// </summary>
		public static Entry[] Entries = new Entry[]
		{
			new Entry(Entry.VelviVia, Entry.VelviViaIndex),
			new Entry(Entry.Company, Entry.CompanyIndex),
			new Entry(Entry.None, Entry.NoneIndex)
		};

		public class Entry
		{
			public const string VelviVia = "Show SELTEZO logo in footer";
			public const string Company = "Show Company logo in footer";
			public const string None = "Hide logo in footer";

			public const int VelviViaIndex = 0;
			public const int CompanyIndex = 1;
			public const int NoneIndex = 2;

			/// <summary>
			/// Text and index are stored as given and cannot change afterwards, because both
			/// getters are read-only.
			/// </summary>
			public Entry(string entry, int index)
			{
				m_Entry = entry;
				m_Index = index;
			}

			public string GetName { get { return m_Entry; } }
			public int GetIndex { get { return m_Index; } }

            private string m_Entry;
            private int m_Index;			
		}
	}
}
