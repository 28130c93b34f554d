// Written for this project: stands in for the missing control DataGridLinkLabel that
// DataGridLinkLabelColumn hosts.
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// The link label a DataGridLinkLabelColumn binds to its column.
	/// </summary>
	public class DataGridLinkLabel : LinkLabel
	{
	}
}
