/*
 * Binds the shared ViewProcessor logic to the view named "GuidoView", overriding the three display
 * hooks the base class calls while processing a view with empty bodies.
 */
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Summary description for GuidoViewProcessor. 
	/// </summary>
	public class GuidoViewProcessor : ViewProcessor 
	{
		/// <summary>
		/// The base class matches this name against display names in the UI configuration when it
		/// selects a view display.
		/// </summary>
		public GuidoViewProcessor( ClientDevice theDevice ): base( theDevice, "GuidoView" )
		{
		}

		// ViewProcessor implementations
		protected override void SetDisplayContextDefaults( string displayContextName )
		{
		}

		protected override void SimpleDisplaySameWindow( string pageName )
		{
		}

		protected override void SimpleDisplayNewWindow( string pageName )
		{
		}

	}
}
