using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	/// <summary>
	/// A document whose index values are never null: an empty value reads as "".
	/// </summary>
	public class NoNullFieldDocument : IDocument
	{
		protected readonly IDocument m_Document;

		public NoNullFieldDocument(IDocument document)
		{
			m_Document = document;
		}

		public int Number => m_Document.Number;

		public int PageCount => m_Document.PageCount;

		public virtual IPage GetPage(int index)
		{
			return m_Document.GetPage(index);
		}

		public int IndexDataCount => m_Document.IndexDataCount;

		public string GetIndexDataValue(int index)
		{
			return m_Document.GetIndexDataValue(index) ?? string.Empty;
		}
	}
}
