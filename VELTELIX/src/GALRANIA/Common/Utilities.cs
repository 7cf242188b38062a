/*
 * Helpers shared by the connector: its data folder under local application data with a Logs
 * subfolder, a host's licence level, a batch's total page count and an assembly's version.
 */
using System;
using System.IO;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	public static class Utilities
	{
		public enum SpecialName
		{
			ExportLogDirectory
		}

		/// <summary>
		/// The connector's own folder in the user's application data.
		/// </summary>
		internal static string DataDirectory(string stringId)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GALRANIA", stringId);
		}

		public static string GetSpecialName(SpecialName name, string stringId)
		{
			switch (name)
			{
				case SpecialName.ExportLogDirectory:
					return Path.Combine(DataDirectory(stringId), "Logs");
				default:
					// Any SpecialName value without a case here throws.
					throw new ArgumentOutOfRangeException(nameof(name));
			}
		}

		/// <summary>
		/// 1 for a host with a serial number, 0 for an unlicensed one.
		/// </summary>
		public static int LicenseLevel(IApplication licenseData)
		{
			// A null licenseData also gives 0.
			return string.IsNullOrEmpty(licenseData?.SerialNumber) ? 0 : 1;
		}

		public static int BatchPageCount(IBatch batch)
		{
			int pages = 0;
			// Documents are numbered consecutively from FirstDocumentNumber, e.g. first 3 and
			// count 2 visits documents 3 and 4.
			for (int number = batch.FirstDocumentNumber; number < batch.FirstDocumentNumber + batch.DocumentCount; ++number)
			{
				pages += batch.GetDocument(number).PageCount;
			}
			return pages;
		}

		public static string GetAssemblyVersion(Type type)
		{
			return type.Assembly.GetName().Version.ToString();
		}
	}
}
