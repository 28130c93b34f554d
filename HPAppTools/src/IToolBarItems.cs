// Written for this project: stands in for the missing interface IToolBarItems, which BeldaFen's
// pages implement; no code in the repo calls a member of it.
namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Marks a page that has items for the main window's toolbar.
	/// </summary>
	public interface IToolBarItems
	{
	}
}
