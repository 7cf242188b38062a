using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraBars;

namespace VELTELIX._3
{
	/// <summary>
	/// A workflow document type: text with references in brackets. It is shown with the labels of
	/// the index fields, "INV[Country]", and stored with their positions from 1, "INV[2]", so that
	/// a renamed field keeps its place; "[#]" stands for the document number.
	/// </summary>
	internal class EvaluateDocumentType
	{
		internal static EvaluateDocumentType Instance { get; } = new EvaluateDocumentType();

		private const string DocumentNumber = "#";

		private List<string> m_FieldNames = new List<string>();

		/// <summary>
		/// Fills the menu with the document number and one entry a field, each inserting its
		/// reference; the field names are kept for Localize and Normalize.
		/// </summary>
		internal void UpdateMenu(PopupMenu menu, ItemClickEventHandler onClick, List<string> fieldNames)
		{
			m_FieldNames = new List<string>(fieldNames);
			menu.ClearLinks();
			AddItem(menu, onClick, "Document number", DocumentNumber, "The number of the document in the batch");
			foreach (string name in m_FieldNames)
			{
				AddItem(menu, onClick, name, name, "The value of the index field " + name);
			}
		}

		private static void AddItem(PopupMenu menu, ItemClickEventHandler onClick, string caption, string reference, string hint)
		{
			BarButtonItem item = new BarButtonItem(menu.Manager, caption) { Tag = "[" + reference + "]", Hint = hint };
			item.ItemClick += onClick;
			menu.AddItem(item);
		}

		/// <summary>
		/// Stored form to shown form; a text that cannot be read is shown as it is.
		/// </summary>
		internal string Localize(string value)
		{
			return Lenient(value, reference => int.TryParse(reference, out int position) && position >= 1 && position <= m_FieldNames.Count ? m_FieldNames[position - 1] : reference);
		}

		/// <summary>
		/// Shown form to stored form; a label that is no field stays, and makes Evaluate throw.
		/// </summary>
		internal string Normalize(string value)
		{
			return Lenient(value, reference => m_FieldNames.Contains(reference) ? (m_FieldNames.IndexOf(reference) + 1).ToString() : reference);
		}

		/// <summary>
		/// The document type of a document: each reference replaced by the document number or the
		/// index value at that position. Throws on an unknown reference or an unmatched bracket.
		/// </summary>
		internal string Evaluate(string value, int number, List<string> values)
		{
			return Replace(value, reference =>
			{
				if (reference == DocumentNumber)
					return number.ToString();
				if (int.TryParse(reference, out int position) && position >= 1 && position <= values.Count)
					return values[position - 1];
				throw new FormatException("Unknown reference [" + reference + "]");
			});
		}

		private static string Lenient(string value, Func<string, string> map)
		{
			try
			{
				return Replace(value, reference => "[" + map(reference) + "]");
			}
			catch (FormatException)
			{
				return value;
			}
		}

		private static string Replace(string value, Func<string, string> map)
		{
			StringBuilder result = new StringBuilder();
			int start = 0;
			while (start < value.Length)
			{
				int open = value.IndexOf('[', start);
				int close = value.IndexOf(']', start);
				if (open < 0 && close < 0)
				{
					result.Append(value, start, value.Length - start);
					break;
				}
				if (open < 0 || close < open)
					throw new FormatException("Unmatched ]");
				int next = value.IndexOf('[', open + 1);
				close = value.IndexOf(']', open + 1);
				if (close < 0 || (next >= 0 && next < close))
					throw new FormatException("Unmatched [");
				result.Append(value, start, open - start).Append(map(value.Substring(open + 1, close - open - 1)));
				start = close + 1;
			}
			return result.ToString();
		}
	}
}
