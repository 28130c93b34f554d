/*
 * Pairs a UI product-status alert ID with an integer priority, and provides an IComparer that
 * orders alert-table entries by ascending Priority.
 */
using Com.HP.HPXML.Mapper;
using System;
using System.Collections;

namespace Com.HP.HPXML.Mapper
{
	public class ProductStatusAlertIDAndPriority
	{
		public ProductStatusAlertIDAndPriority( UiElementMapper.UiProductStatusAlertID alertID, int priority )
		{
			AlertID = alertID;
			Priority = priority;
		}

		public UiElementMapper.UiProductStatusAlertID AlertID { get; private set; }
		public int Priority { get; private set; }
	}

	public class ProductStatusAlertIDSorter : IComparer
	{
		public int Compare( Object x, Object y )
		{
			Comparer comp = new Comparer( System.Globalization.CultureInfo.CurrentUICulture );
			// Both arguments must be AlertTableData or the cast throws; a smaller Priority sorts
			// first, for example 1 before 5.
			return comp.Compare( ( ( AlertTableData )x ).Priority, ( ( AlertTableData )y ).Priority );
		}
	}
}
