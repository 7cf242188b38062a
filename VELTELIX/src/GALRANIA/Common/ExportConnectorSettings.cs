using System;
using System.IO;
using LicenseServer;

namespace GALRANIA.Common
{
	/// <summary>
	/// The licence state of the export connector, for the host it runs in. Whether an activation
	/// code licenses it is decided by the activation service; the code is kept in the connector's
	/// data folder.
	/// </summary>
	public class ExportConnectorSettings
	{
		public static ExportConnectorSettings Instance { get; private set; }

		public static event EventHandler Activated;
		public static event EventHandler Expired;

		private readonly string m_StringId;
		private readonly string m_SerialNumber;
		private readonly int m_LicenseLevel;

		private ExportConnectorSettings(string stringId, string serialNumber, int licenseLevel)
		{
			m_StringId = stringId;
			m_SerialNumber = serialNumber ?? string.Empty;
			m_LicenseLevel = licenseLevel;
			ActivationCode = File.Exists(FileName) ? File.ReadAllText(FileName).Trim() : string.Empty;
		}

		public static void CreateInstance(string stringId, string serialNumber, int licenseLevel)
		{
			Instance = new ExportConnectorSettings(stringId, serialNumber, licenseLevel);
		}

		private string FileName => Path.Combine(Utilities.DataDirectory(m_StringId), "activation.txt");

		public string ActivationCode { get; private set; }

		/// <summary>
		/// The code that identifies this connector on this host when an activation code is
		/// asked for; empty for an unlicensed host.
		/// </summary>
		public string ExpressId => ExpressActivated ? m_StringId.Replace(" ", "") + "-" + m_SerialNumber : string.Empty;

		/// <summary>
		/// A licensed host lets the connector be activated.
		/// </summary>
		public bool ExpressActivated => m_LicenseLevel > 0;

		public bool IsActivated { get; private set; }

		/// <summary>
		/// Only a trial activation expires, and the service grants none.
		/// </summary>
		public bool IsExpiring => false;

		public bool IsExpired => false;

		public bool CheckActivated()
		{
			IsActivated = ActivationService.IsActivated(m_StringId, m_SerialNumber, ActivationCode);
			return IsActivated;
		}

		/// <summary>
		/// Asks the service to accept the code; an accepted code is saved and raises Activated.
		/// </summary>
		public bool Activate(string activationCode, out string reason)
		{
			if (!ActivationService.Activate(m_StringId, m_SerialNumber, activationCode, out reason))
				return false;
			ActivationCode = activationCode;
			Save();
			CheckActivated();
			Activated?.Invoke(this, EventArgs.Empty);
			return true;
		}

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			File.WriteAllText(FileName, ActivationCode);
		}
	}
}
