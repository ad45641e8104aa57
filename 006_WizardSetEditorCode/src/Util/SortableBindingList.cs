/*
 * Extends BindingList so that bound controls can sort it by a property. ApplySortCore sorts the
 * underlying items in place with a PropertyComparer and records the property and direction, which
 * the sort-state overrides then report; removing a sort is not supported.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Report.Code.Util;

namespace WizardSetEditor.Code.Util
{
	public class SortableBindingList<T> : BindingList<T>
	{
		private bool m_sorted;
		private PropertyDescriptor m_sortProperty;
		private ListSortDirection m_sortDirection;

		public SortableBindingList() : base()
		{
		}

		public SortableBindingList(IList<T> list) : base(list)
		{

		}

		protected override bool SupportsSortingCore
		{
			get { return true; }
		}

		protected override bool IsSortedCore
		{
			get { return m_sorted; }
		}

		protected override ListSortDirection SortDirectionCore
		{
			get { return m_sortDirection; }
		}

		protected override PropertyDescriptor SortPropertyCore
		{
			get { return m_sortProperty; }
		}

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			// In-place sorting works only when the wrapped items are a List<T>; otherwise nothing
			// moves and the list reports itself unsorted.
			List<T> itemsList = this.Items as List<T>;

			if (itemsList != null)
			{
				PropertyComparer<T> pc = new PropertyComparer<T>(prop, direction);
				itemsList.Sort(pc);
				m_sorted = true;

				m_sortProperty = prop;
				m_sortDirection = direction;
				// Bound controls show the new order only after a reset.
				OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
			}
			else
			{
				m_sorted = false;
			}
		}

		protected override void RemoveSortCore()
		{
			throw new NotSupportedException();
		}
	}

}
