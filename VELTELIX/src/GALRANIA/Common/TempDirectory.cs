using System;
using System.Diagnostics;
using System.IO;

namespace GALRANIA.Common
{
	/// <summary>
	/// A temp directory for one release, holding files with short numeric names.
	/// </summary>
	public static class TempDirectory
	{
		private static readonly Random s_Random = new Random();
		private static string s_Path;
		private static int s_MaxNumber;

		/// <summary>
		/// Names get a number below maxNumber.
		/// </summary>
		public static void Open(string name, int maxNumber)
		{
			Close();
			s_Path = Path.Combine(Path.GetTempPath(), name + "-" + Process.GetCurrentProcess().Id);
			s_MaxNumber = maxNumber;
			Directory.CreateDirectory(s_Path);
		}

		/// <summary>
		/// A name not taken in the directory, e.g. "123456789.pdf" for ".pdf".
		/// </summary>
		public static string NewShortFileName(string extension)
		{
			if (s_Path == null)
				throw new InvalidOperationException("The temp directory is not open.");
			string fileName;
			do
			{
				fileName = Path.Combine(s_Path, s_Random.Next(s_MaxNumber) + extension);
			}
			while (File.Exists(fileName));
			return fileName;
		}

		/// <summary>
		/// Deletes the directory and all its files.
		/// </summary>
		public static void Close()
		{
			if (s_Path != null && Directory.Exists(s_Path))
				Directory.Delete(s_Path, true);
			s_Path = null;
		}
	}
}
