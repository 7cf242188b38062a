/*
 * Wraps an ArchiveLink SAPOle client to test a connection to SAP, send a certificate, upload
 * documents and check barcodes. The static methods each open a short-lived client, run one action
 * and close it in finally. The instance methods share one client across calls: OpenConnection sets
 * it up, CloseConnection ends a session and Close releases it. Every connection first sets global
 * license and optional logging options. A negative or "-1" result becomes an exception carrying
 * the client's last error message.
 */
using VELTELIX._3.ArchiveLink;

namespace VELTELIX._3.Lanlefen
{
	class SapConnector
	{
		/// <summary>
		/// Returns the repositories the server reports; the connection is closed whether opening
		/// succeeded or threw.
		/// </summary>
		internal static string[] TestConnection(bool log, string clientNumber, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService, string language)
		{
			SAPOle sap = new SAPOle();

			try
			{
				SetOptions(sap, log);

				int retVal = sap.ConnectionOpen(clientNumber, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);
				if (retVal < 0)
				{
					throw new System.Exception("Connection to SAP failed:\r\n" + sap.GetLastErrorMsg());
				}

				return sap.GetRepositories();
			}
			finally
			{
				sap.ConnectionClose();
			}
		}

		internal static void SendCertificate(bool log, string clientNumber, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService, string language, string repository)
		{
			SAPOle sap = new SAPOle();
			try
			{
				SetOptions(sap, log);

				int retVal = sap.ConnectionOpen(clientNumber, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);
				if (retVal < 0)
				{
					throw new System.Exception("Connection to SAP failed:\r\n" + sap.GetLastErrorMsg());
				}

				retVal = sap.SendCertificate(repository);
				if (retVal < 0)
				{
					throw new System.Exception("Send certificate failed:\r\n" + sap.GetLastErrorMsg());
				}
			}
			finally
			{
				sap.ConnectionClose();
			}
		}

		/// <summary>
		/// Tracks whether m_SapOle holds an open connection, so CloseConnection closes it only
		/// once.
		/// </summary>
		bool m_Connected = false;

		internal void OpenConnection(bool log, string clientNumber, string userName, string password, string serverName, int systemNumber, string gatewayHost, string gatewayService, string language)
		{
			// Drops any earlier connection, so reopening with new settings never leaves one open.
			CloseConnection();

			SetOptions(m_SapOle, log);

			int retVal = m_SapOle.ConnectionOpen(clientNumber, userName, password, serverName, systemNumber, gatewayHost, gatewayService, language);
			if (retVal < 0)
			{
				throw new System.Exception("Connection to SAP failed:\r\n" + m_SapOle.GetLastErrorMsg());
			}
			m_Connected = true;
		}

		static private void SetOptions(SAPOle sap, bool log)
		{
			string options = "|LK=YOUR_LICENSE_KEY";
			// Logging adds a debug log written to a new timestamped file in the export log
			// directory.
			if (log)
				options += "|Log-Mode=1|DebugLevel=7|Log-File=" + new LogFile(ExportConnector.LogDirectory).FileName;
			int retVal = sap.SetGlobalOptions(options);
			if (retVal < 0)
			{
				throw new System.Exception("Lanlefen ArchiveLink licensing/logging options failed:\r\n" + sap.GetLastErrorMsg());
			}
		}

		internal void CloseConnection()
		{
			if (m_Connected)
			{
				m_SapOle.ConnectionClose();
				m_Connected = false;
			}
		}

		internal void Close()
		{
			CloseConnection();

			m_SapOle = null;
		}



		/// <summary>
		/// Shared client for the instance methods; Close sets it to null, so the instance can't be
		/// used afterwards.
		/// </summary>
		SAPOle m_SapOle = new SAPOle();

		internal void UploadFile(string sourceFileName, string documentClass, string repositoryId, ArchivingScenario archivingScenario, string barcodeValue, string documentType)
		{
			string sDOKAR = "";

			// Any other scenario value skips both calls and leaves sDOKAR empty, so no exception
			// is raised.
			switch (archivingScenario)
			{
				case ArchivingScenario.EarlyBarcode:
				case ArchivingScenario.LateBarcode:
					// Send file to SAP via ArchiveLink
					sDOKAR = m_SapOle.DocumentBarcodeSend(sourceFileName, repositoryId, barcodeValue, documentClass);
					break;
				case ArchivingScenario.EarlyWorkflow:
					// Send file to SAP via ArchiveLink
					sDOKAR = m_SapOle.DocumentWorkItemCreate(sourceFileName, repositoryId, documentType, documentClass);
					break;
			}

			// Only the exact string "-1" counts as failure; every other returned value is
			// accepted.
			if ("-1" == sDOKAR)
				throw new System.Exception("Export to SAP failed:\r\n" + m_SapOle.GetLastErrorMsg());
		}

		internal bool CheckBarcode(string barcode, bool internalCheck)
		{
			// A zero from DoesBarcodeExists is read as unique; the mode passed is 1 for an
			// internal check, else 2.
			bool barcodeIsUnique = m_SapOle.DoesBarcodeExists(barcode, internalCheck ? 1 : 2) == 0;

			// For the non-internal check the result is inverted, so true means the lookup returned
			// nonzero.
			return internalCheck ? barcodeIsUnique : !barcodeIsUnique;
		}
	}
}
