/*
 * Builds timestamped log file paths under a directory that the constructor creates when one is
 * given.
 */
using System;
using System.IO;

namespace VELTELIX._3.Lanlefen
{
	class LogFile
	{
		private readonly string m_LogDir = string.Empty;

		internal LogFile(string root)
		{
			if (!string.IsNullOrEmpty(root))
			{
				Directory.CreateDirectory(root);
				m_LogDir = root;
			}
		}

		internal string FileName
		{
			get
			{
				// An empty root leaves a bare file name, which resolves against the working
				// directory.
				return Path.Combine(m_LogDir, $"{DateTime.Now:MM-dd-yyyy HH.mm.ss.fff}.txt");
			}
		}
	}
}
