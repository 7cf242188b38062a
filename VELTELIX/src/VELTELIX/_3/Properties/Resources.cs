using System.Drawing;

namespace VELTELIX._3.Properties
{
	/// <summary>
	/// The connector's images.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// The image of the tip icons: a blank placeholder.
		/// </summary>
		internal static Bitmap Info => new Bitmap(16, 16);
	}
}
