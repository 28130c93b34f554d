// Written for this project: stands in for the missing generated resource class of the
// assembly's Properties/Resources.resx (namespace HPAppTools.Properties, as
// DfAPleaseWait.Designer.cs names it); its resources are HPAppTools.Properties.Resources.resources.
namespace HPAppTools.Properties
{
	using System.Drawing;
	using System.Resources;

	/// <summary>
	/// The assembly's own resources.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("HPAppTools.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// The picture a "please wait" box shows.
		/// </summary>
		internal static Bitmap PleaseWaitImage
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("PleaseWaitImage");
			}
		}
	}
}
