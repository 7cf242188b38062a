/*
 * Holds one export connector configuration, reads it from and writes it to a versioned binary
 * stream, and lets the user edit it in a setup dialog. Deserialize builds an instance whose
 * constructor reads a version number and then each field in a fixed order. Serialize writes
 * version 0 and the same fields in the same order, so the two methods must change together. A read
 * failure or an unknown version replaces every field with defaults instead of throwing. Setup
 * creates and saves the shared ExportConnectorSettings instance, copies the fields into the
 * dialog, and copies them back only when the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GALRANIA.Common;
using VELTELIX._3.Dialogs;
using Kofax.Eclipse.Base;

namespace VELTELIX._3
{
    internal class SapSettings 
    {
        internal int TabPageIndex;
        internal Boolean Log;
        internal int SystemNumber;
        /// <summary>
        /// These initializers apply only until the constructor runs, and the constructor sets every
        /// field on both its success and failure paths.
        /// </summary>
        internal String ClientNumber = String.Empty;
        internal String UserName = String.Empty;
        internal String Password = String.Empty;
        internal String Language = String.Empty;
        internal String SapServer = String.Empty;
        internal String GatewayHost = String.Empty;
        internal String GatewayService = String.Empty;
        internal Guid FileType = Guid.Empty;
        internal String DocumentClass = String.Empty;
        internal String RepositoryId = String.Empty;
        internal ArchivingScenario ArchivingScenario = ArchivingScenario.LateBarcode;
        internal String LateBarcode = String.Empty;
        internal Boolean CheckInternalBarcode = true;
        internal String EarlyBarcode = String.Empty;
        internal Boolean CheckExternalBarcode = true;
        internal String DocumentType = String.Empty;

        /// <summary>
        /// Private, so instances come only from Deserialize; the stream must already be positioned
        /// at the version number that Serialize wrote.
        /// </summary>
        private SapSettings(Stream input)
        {
            using (var deserializer = new Deserializer(input))
            {
                try
                {
                    // Only version 0 is accepted; any other value goes to the throw below, which
                    // this method's own catch handles.
                    if (deserializer.ReadInt32() == 0)
                    {
                        TabPageIndex = deserializer.ReadInt32();
                        ClientNumber = deserializer.ReadString();
                        Log = deserializer.ReadBoolean();
                        UserName = deserializer.ReadString();
                        // Read with ReadPassword to pair with WritePassword in Serialize, not as a
                        // plain string.
                        Password = deserializer.ReadPassword();
                        Language = deserializer.ReadString();
                        SapServer = deserializer.ReadString();
                        SystemNumber = deserializer.ReadInt32();
                        GatewayHost = deserializer.ReadString();
                        GatewayService = deserializer.ReadString();
                        FileType = deserializer.ReadGuid();
                        DocumentClass = deserializer.ReadString();
                        RepositoryId = deserializer.ReadString();
                        // The scenario is stored by member name, so a name that no longer exists
                        // makes Enum.Parse throw, and all settings fall back to defaults.
                        ArchivingScenario = (ArchivingScenario) Enum.Parse(typeof(ArchivingScenario), deserializer.ReadString());
                        LateBarcode = deserializer.ReadString();
                        CheckInternalBarcode = deserializer.ReadBoolean();
                        EarlyBarcode = deserializer.ReadString();
                        CheckExternalBarcode = deserializer.ReadBoolean();
                        DocumentType = deserializer.ReadString();
                    }
                    else
                    {
                        // Never reaches the caller: the catch below turns an unexpected version
                        // into the default settings.
                        throw new Exception(ExportConnector.StringId + ": Deserialization: Unexpected version.");
                    }
                }
                catch (Exception)
                {
                    // Resets all fields, including ones already read. For example, if the stream
                    // ends right after ClientNumber, that value is overwritten here with an empty
                    // string.
                    TabPageIndex = 0;
                    ClientNumber = String.Empty;
                    Log = false;
                    UserName = String.Empty;
                    Password = String.Empty;
                    // Some defaults differ from the field initializers: Language becomes "EN",
                    // DocumentClass becomes "PDF" and FileType gets a fixed GUID instead of
                    // Guid.Empty.
                    Language = "EN";
                    SapServer = String.Empty;
                    SystemNumber = 0;
                    GatewayHost = String.Empty;
                    GatewayService = String.Empty;
                    FileType = new Guid("{2b1f36cb-d295-45c4-85cb-11d743dfdbe4}");
                    DocumentClass = "PDF";
                    RepositoryId = String.Empty;
                    ArchivingScenario = ArchivingScenario.LateBarcode;
                    LateBarcode = String.Empty;
                    CheckInternalBarcode = true;
                    EarlyBarcode = String.Empty;
                    CheckExternalBarcode = true;
                    DocumentType = String.Empty;
                }
            }
        }

        /// <summary>
        /// Never throws for bad or short data; callers get defaults instead, so they cannot tell a
        /// failed load from stored default settings.
        /// </summary>
        internal static SapSettings Deserialize(Stream input)
        {
            return new SapSettings(input);
        }

        internal void Serialize(Stream output)
        {
            using (var s = new Serializer(output))
            {
                // Version tag checked by the constructor; the write order below must match the
                // read order exactly.
                s.Write(0);
                s.Write(TabPageIndex);
                s.Write(ClientNumber);
                s.Write(Log);
                s.Write(UserName);
                s.WritePassword(Password);
                s.Write(Language);
                s.Write(SapServer);
                s.Write(SystemNumber);
                s.Write(GatewayHost);
                s.Write(GatewayService);
                s.Write(FileType);
                s.Write(DocumentClass);
                s.Write(RepositoryId);
                // Written as the member name so that the constructor can parse it back; renaming a
                // member makes older saved data load as defaults.
                s.Write(ArchivingScenario.ToString());
                s.Write(LateBarcode);
                s.Write(CheckInternalBarcode);
                s.Write(EarlyBarcode);
                s.Write(CheckExternalBarcode);
                s.Write(DocumentType);
            }
        }

        internal void Setup(String stringId, IList<IExporter> exporters, IJob job,
                            IDictionary<String, String> releaseData, IApplication licenseData)
        {
            // The global settings are recreated and saved on every Setup call, before the dialog
            // opens and whether or not the user confirms.
            ExportConnectorSettings.CreateInstance(stringId, licenseData.SerialNumber, Utilities.LicenseLevel(licenseData));
            ExportConnectorSettings.Instance.Save();
            
            // The dialog starts from the current field values and is disposed when the using block
            // ends.
            using (var dlg = new SetupDialog(exporters, job, releaseData, licenseData)
            {
                TabPageIndex = TabPageIndex, 
                ClientNumber = ClientNumber,
                Log = Log,
                UserName = UserName,
                Password = Password,
                Language = Language,
                SapServer = SapServer,
                SystemNumber = SystemNumber,
                GatewayHost = GatewayHost,
                GatewayService = GatewayService,
                FileType = FileType,
                DocumentClass = DocumentClass,
                RepositoryId = RepositoryId,
                ArchivingScenario = ArchivingScenario,
                LateBarcode = LateBarcode,
                CheckInternalBarcode = CheckInternalBarcode,
                EarlyBarcode = EarlyBarcode,
                CheckExternalBarcode = CheckExternalBarcode,
                DocumentType = DocumentType
            })
            if (DialogResult.OK == dlg.ShowDialog())
            {
                // Reached only on OK; on cancel or close the object keeps its earlier values, and
                // nothing is written to a stream here.
                TabPageIndex = dlg.TabPageIndex;
                ClientNumber = dlg.ClientNumber;
                Log = dlg.Log;
                UserName = dlg.UserName;
                Password = dlg.Password;
                Language = dlg.Language;
                SapServer = dlg.SapServer;
                SystemNumber = dlg.SystemNumber;
                GatewayHost = dlg.GatewayHost;
                GatewayService = dlg.GatewayService;
                FileType = dlg.FileType;
                DocumentClass = dlg.DocumentClass;
                RepositoryId = dlg.RepositoryId;
                ArchivingScenario = dlg.ArchivingScenario;
                LateBarcode = dlg.LateBarcode;
                CheckInternalBarcode = dlg.CheckInternalBarcode;
                EarlyBarcode = dlg.EarlyBarcode;
                CheckExternalBarcode = dlg.CheckExternalBarcode;
                DocumentType = dlg.DocumentType;
            }
        }
    }
}
