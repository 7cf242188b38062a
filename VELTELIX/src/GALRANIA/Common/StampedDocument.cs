using System.Drawing;
using System.Drawing.Imaging;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	/// <summary>
	/// A document whose page images carry a visible demonstration stamp; its index values are
	/// never null.
	/// </summary>
	public class StampedDocument : NoNullFieldDocument
	{
		internal const string Stamp = "DEMONSTRATION";

		public StampedDocument(IDocument document) : base(document)
		{
		}

		public override IPage GetPage(int index)
		{
			return new StampedPage(m_Document.GetPage(index));
		}

		private class StampedPage : IPage
		{
			private readonly IPage m_Page;

			internal StampedPage(IPage page)
			{
				m_Page = page;
			}

			/// <summary>
			/// A colour copy of the page, whatever its pixel format, with the stamp in red
			/// across its top.
			/// </summary>
			public Image GetImage()
			{
				using (Image page = m_Page.GetImage())
				{
					Bitmap stamped = new Bitmap(page.Width, page.Height, PixelFormat.Format24bppRgb);
					stamped.SetResolution(page.HorizontalResolution, page.VerticalResolution);
					using (Graphics graphics = Graphics.FromImage(stamped))
					using (Font font = new Font(FontFamily.GenericSansSerif, page.Width / 12f, FontStyle.Bold, GraphicsUnit.Pixel))
					{
						graphics.Clear(Color.White);
						graphics.DrawImage(page, 0, 0, page.Width, page.Height);
						graphics.DrawString(Stamp, font, Brushes.Red, page.Width / 20f, page.Height / 20f);
					}
					return stamped;
				}
			}
		}
	}
}
