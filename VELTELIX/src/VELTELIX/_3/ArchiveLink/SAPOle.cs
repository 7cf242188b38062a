using System;
using System.Linq;
using ArchiveLinkAPI;
using ArchiveLinkCommon;
using ArchiveLinkUI;
using SapSystem;

namespace VELTELIX._3.ArchiveLink
{
	/// <summary>
	/// Joins the ArchiveLink client to SAP: logs on with RFC settings, uploads documents to a
	/// configured repository and links them in SAP by barcode or work item. A failing call returns
	/// a negative number or "-1", and GetLastErrorMsg then tells why; every call is logged.
	/// </summary>
	public class SAPOle
	{
		private AppLogger m_Logger = AppLogger.getDefault();
		private string m_LicenseKey = string.Empty;
		private string m_LastError = string.Empty;
		private SapSession m_Session;

		/// <summary>
		/// Takes "|KEY=VALUE" options: LK (kept as given), Log-Mode, DebugLevel and Log-File; the
		/// last three make the logger, else the default one is used.
		/// </summary>
		public int SetGlobalOptions(string options)
		{
			try
			{
				AppLoggerConfig config = new AppLoggerConfig();
				bool logOptions = false;
				foreach (string option in options.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] pair = option.Split(new[] { '=' }, 2);
					if (pair.Length != 2)
						throw new ArgumentException($"Malformed option '{option}'");
					switch (pair[0].Trim())
					{
						case "LK":
							m_LicenseKey = pair[1];
							continue;
						case "Log-Mode":
							config.logMode = int.Parse(pair[1]);
							break;
						case "DebugLevel":
							config.logLevel = int.Parse(pair[1]);
							break;
						case "Log-File":
							config.logFile = pair[1];
							break;
						default:
							throw new ArgumentException($"Unknown option '{option}'");
					}
					logOptions = true;
				}
				m_Logger = logOptions ? AppLogger.getInstance(config) : AppLogger.getDefault();
				return Done("SetGlobalOptions", 0);
			}
			catch (Exception e)
			{
				return Fail("SetGlobalOptions", e);
			}
		}

		public int ConnectionOpen(string client, string user, string password, string server, int systemNumber, string gatewayHost, string gatewayService, string language)
		{
			try
			{
				RfcConfigParameters parameters = new RfcConfigParameters
				{
					Client = client,
					User = user,
					Password = password,
					AppServerHost = server,
					SystemNumber = systemNumber.ToString("00"),
					GatewayHost = gatewayHost,
					GatewayService = gatewayService,
					Language = language
				};
				parameters.Validate();
				m_Logger.Debug("ConnectionOpen: client {0}, user {1}, server {2}, system number {3}, language {4}", client, user, server, parameters.SysNo, language);
				ConnectionClose();
				if (!m_Logger.NoSapAccess())
					m_Session = SapSession.Logon(parameters.AppServerHost, parameters.SysNo, parameters.Client, parameters.User, parameters.Password, parameters.Language);
				return Done("ConnectionOpen", 0);
			}
			catch (Exception e)
			{
				return Fail("ConnectionOpen", e);
			}
		}

		public int ConnectionClose()
		{
			m_Session?.Logoff();
			m_Session = null;
			return Done("ConnectionClose", 0);
		}

		public string GetLastErrorMsg()
		{
			return m_LastError;
		}

		public string[] GetRepositories()
		{
			string[] names = AlRepository.getConfiguredRepositories().Select(r => r.Name).ToArray();
			return Done("GetRepositories", names, string.Join(", ", names));
		}

		/// <summary>
		/// Sends the client certificate to the repository's content server and keeps the status
		/// "Sent" in the configuration.
		/// </summary>
		public int SendCertificate(string repository)
		{
			try
			{
				AlRepository alRepository = Repository(repository);
				alRepository.PutCert();
				alRepository.UpdateConfiguration();
				return Done("SendCertificate", 0);
			}
			catch (Exception e)
			{
				return Fail("SendCertificate", e);
			}
		}

		/// <summary>
		/// Uploads the file and links it in SAP to the barcode; returns the document ID.
		/// </summary>
		public string DocumentBarcodeSend(string file, string repository, string barcode, string documentClass)
		{
			try
			{
				string docId = Upload(file, repository, documentClass);
				if (!m_Logger.NoSapAccess())
					Session().InsertBarcode(barcode, repository, docId, documentClass);
				return Done("DocumentBarcodeSend", docId, $"barcode {barcode}, document {docId}");
			}
			catch (Exception e)
			{
				Fail("DocumentBarcodeSend", e);
				return "-1";
			}
		}

		/// <summary>
		/// Uploads the file and starts a work item of the document type for it in SAP; returns the
		/// document ID.
		/// </summary>
		public string DocumentWorkItemCreate(string file, string repository, string documentType, string documentClass)
		{
			try
			{
				string docId = Upload(file, repository, documentClass);
				string workItem = m_Logger.NoSapAccess() ? "none" : Session().CreateWorkItem(documentType, repository, docId, documentClass);
				return Done("DocumentWorkItemCreate", docId, $"document type {documentType}, document {docId}, work item {workItem}");
			}
			catch (Exception e)
			{
				Fail("DocumentWorkItemCreate", e);
				return "-1";
			}
		}

		/// <summary>
		/// Mode 1: is the barcode among SAP's open barcodes; mode 2: is it linked to a document
		/// already. 0 when found, 1 when not. Without SAP access every barcode counts as open and
		/// unlinked.
		/// </summary>
		public int DoesBarcodeExists(string barcode, int mode)
		{
			try
			{
				if (mode != 1 && mode != 2)
					throw new ArgumentException($"Unknown mode {mode}");
				bool found = m_Logger.NoSapAccess() ? mode == 1 : mode == 1 ? Session().IsOpenBarcode(barcode) : Session().IsLinkedBarcode(barcode);
				return Done("DoesBarcodeExists(" + barcode + ", " + mode + ")", found ? 0 : 1);
			}
			catch (Exception e)
			{
				return Fail("DoesBarcodeExists", e);
			}
		}

		private static AlRepository Repository(string repository)
		{
			return AlRepository.getConfiguredRepository(repository) ?? throw new ArgumentException($"Repository {repository} is not configured");
		}

		private SapSession Session()
		{
			return m_Session ?? throw new InvalidOperationException("No connection to SAP is open");
		}

		private static string Upload(string file, string repository, string documentClass)
		{
			AlDocument document = Repository(repository).GetDocument();
			AlComponent component = document.GetComponent();
			component.DataFile = file;
			component.Create(documentClass);
			return document.ID;
		}

		private T Done<T>(string call, T result, string detail = null)
		{
			m_Logger.Info("{0}: {1}", call, detail ?? result.ToString());
			return result;
		}

		private int Fail(string call, Exception e)
		{
			m_LastError = e.Message;
			m_Logger.Error("{0} failed: {1}", call, e.Message);
			return -1;
		}
	}
}
