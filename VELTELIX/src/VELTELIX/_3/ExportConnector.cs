using System;
using System.Collections.Generic;
using System.Text;
using CB;
using GALRANIA.Common;
using VELTELIX._3.Lanlefen;
using Kofax.Eclipse.Base;
using CB_ProductInfo;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

using DevExpress.XtraEditors;

namespace VELTELIX._3
{
    //Export Connector that creates SAP R/3 documents, and archive links in Lanlefen archive
    public class ExportConnector : IReleaseScript2, ICbProductInfo
    {
        private const int MaxiDocuments = 10;
        private const int MaxiPages = 100;

        //true if activated otherwise false
        private bool m_Activated;

        //export configuration information
        private SapSettings m_Settings;

        //input converter used to convert pages to single document
        private IDocumentOutputConverter m_FileTypeConverter;

        //all database index fields available in this batch class
        private IIndexField[] m_IndexFields;

        //index of barcode if document type was defined as "Barcode" otherwise -1
        private int m_ActiveBarcodeIndex;

        //function is used by Eclipse to uniquely identify an Export Connector
        public Guid Id => new Guid(((System.Runtime.InteropServices.GuidAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetAssembly(GetType()), typeof(System.Runtime.InteropServices.GuidAttribute), false)).Value);
        //function is used by Eclipse to retrieve Export Connector name for listing in selection dialog, as well as for identifying its choice of
        //export settings initializing file <ECLIPSE_HOME>/Settings/Release/<name>.ini
        //function works in conjunction with ReleaseData.Sys and Scripting.RESTRICTED_RELEASE_SCRIPTS variable in <ECLIPSE_HOME>/Thinclient/custom.ini
        public string Name => "SAP R/3";
        //retrieves export connector description
        public string Description => "Export Documents to SAP R/3";
        //RM_AUTO for normal Export Connectors, RM_RESTRICTED for connectors to be used with write-back stations
        public ReleaseMode WorkingMode
        {
            get
            {
                return ReleaseMode.RM_AUTO;
            }
        }
        //check Release working mode 
        public bool IsSupported(ReleaseMode mode)
        {
            return mode == WorkingMode;
        }

        //function is used by Eclipse to retrieve description of Export Connector working, unique for a manually selected connector, and retrieved from Eclipse file 
        //<ECLIPSE_HOME>/Settings/Release/<name>.ini for automated scenarios
        public void DeserializeSettings(System.IO.Stream input)
        {
            m_Settings = SapSettings.Deserialize(input);
        }
        //function is used by Eclipse to save description of Export Connector working, unique for a manually selected connector, and saved to Eclipse file 
        //<ECLIPSE_HOME>/Settings/Release/<name>.ini for automated scenarios 
        public void SerializeSettings(System.IO.Stream output)
        {
            m_Settings.Serialize(output);
        }

        //function is called by Eclipse before any file is exported
        //used for global single-call export related activities
        public object StartBatch(IBatch batch)
        {
            try
            {
                if (!m_Activated)
                {
                    string warn = ExportConnectorSettings.Instance.IsExpired ? "Your Activation Code has expired. " : "";
                    string demo, ctn;
                    // Demonstration mode rejects a batch when it has more than 10 documents or
                    // more than 100 images in total; a batch of exactly 10 documents and 100
                    // images still passes.
                    if (MaxiDocuments < batch.DocumentCount || MaxiPages < Utilities.BatchPageCount(batch))
                    {
                        demo = $"You are currently running in demonstration mode, only batches containing up to {MaxiDocuments} documents or a total of {MaxiPages} images can be exported." + Environment.NewLine + "Please delete some documents or images and try again.";
                        ctn = string.IsNullOrEmpty(ExportConnectorSettings.Instance.ExpressId) ? "" : Environment.NewLine + "To switch the selected export connector to production mode, click 'Activate...' in the export setup dialog.";
                        throw new Exception(warn + demo + ctn);
                    }
                    else
                    {
                        demo = $"Do you want to export batch {batch.Name}?";
                        // The confirmation prompt only appears when an activation code is stored;
                        // without one, an unlicensed batch within the limits is exported with no
                        // question asked.
                        if (!string.IsNullOrEmpty(ExportConnectorSettings.Instance.ActivationCode)
                            && DialogResult.Yes != SupraMessageBox.Show(UserLookAndFeel.Default, warn + "You are currently running in demonstration mode, a stamp may be applied to some or all images." + Environment.NewLine + Environment.NewLine + demo, Name))
                        {
                            // Answering anything other than Yes aborts the whole batch before any
                            // barcode is checked or any document is released.
                            throw new Exception(@"Export cancelled by user.");
                        }
                    }

                }

                // The barcode check runs once for the whole batch before any document is released,
                // so one bad barcode stops the batch. EarlyBarcode checks barcodes against SAP as
                // external (false) and LateBarcode as internal (true).
                switch (m_Settings.ArchivingScenario)
                {
                    case ArchivingScenario.EarlyBarcode:
                        if (m_Settings.CheckExternalBarcode)
                        {
                            VerifyBarcodes(batch, false);
                        }
                        break;

                    case ArchivingScenario.LateBarcode:
                        if (m_Settings.CheckInternalBarcode)
                        {
                            VerifyBarcodes(batch, true);
                        }
                        break;
                }

                //start exporting
                return null;
            }
            catch (Exception e)
            {
                // The message is prefixed with a space and the original exception type and stack
                // trace are dropped. The other entry points follow the same pattern.
                throw new Exception(' ' + e.Message);
            }
        }

        //function is called by Eclipse for each exported document
        public void Release(IDocument nullFieldDocument)
        {
            try
            {
                // Everything below reads from this wrapper and not from the document passed in.
                IDocument rawDoc = new NoNullFieldDocument(nullFieldDocument);
                IDocument doc;
                // Unlicensed documents are stamped before conversion, so the stamp ends up in the
                // uploaded file.
                if (!m_Activated)
                {
                    //create document with watermark
                    doc = new StampedDocument(rawDoc);
                }
                else
                {
                    //create original document in memory
                    doc = rawDoc;
                }
                //process documents with more than 0 pages
                if (0 < doc.PageCount)
                {
                    //get unique file name in temp directory
                    string fileName = TempDirectory.NewShortFileName('.' + m_FileTypeConverter.DefaultExtension);

                    //convert file format
                    m_FileTypeConverter.Convert(doc, fileName);

                    //upload file and create database entry
                    List<string> indexdata = new List<string>();
                    // Index values are copied in field order, so m_ActiveBarcodeIndex, which is
                    // the position found in m_IndexFields, addresses the same entry here.
                    for (int i = 0; i < doc.IndexDataCount; i++)
                    {
                        indexdata.Add(doc.GetIndexDataValue(i));
                    }
                    string docType = string.Empty;
                    // The document type is only evaluated for EarlyWorkflow; in other scenarios an
                    // empty string is uploaded. Any evaluation failure is reported only as
                    // "Invalid document type." and the underlying message is lost.
                    if (ArchivingScenario.EarlyWorkflow == m_Settings.ArchivingScenario)
                    {
                        try
                        {
                            docType = EvaluateDocumentType.Instance.Evaluate(m_Settings.DocumentType, doc.Number, indexdata);
                        }
                        catch (Exception)
                        {
                            throw new Exception("Invalid document type.");
                        }
                    }
                    string barcodeValue = string.Empty;
                    // Remains -1 when the scenario defines no barcode field, and then an empty
                    // barcode is uploaded.
                    if (-1 != m_ActiveBarcodeIndex)
                    {
                        barcodeValue = indexdata[m_ActiveBarcodeIndex];
                    }
                    //upload file
                    m_Sap.UploadFile(fileName, m_Settings.DocumentClass, m_Settings.RepositoryId, m_Settings.ArchivingScenario, barcodeValue, docType);
                }

            }
            catch (Exception e)
            {
                throw new Exception(' ' + e.Message);
            }
        }

        /// <summary>
        /// These single-page entry points always throw, because this connector handles whole
        /// documents through Release(IDocument).
        /// </summary>
        public object StartDocument(IDocument doc)
        {
            throw new Exception($" Multipage connector is called like a single-page one: {Name}");
        }

        public void Release(IPage page)
        {
            throw new Exception($" Multipage connector is called like a single-page one: {Name}");
        }

        public void EndDocument(IDocument doc, object handle, ReleaseResult result)
        {
            throw new Exception($" Multipage connector is called like a single-page one: {Name}");
        }

        //function is called after last file is exported, passing pseudo handle returned by StartBatch and "Success" results
        public void EndBatch(IBatch batch, object handle, ReleaseResult result)
        {
        }
        //function is called after last file is exported in case of failure of the whole exported batch (not just individual files), 
        //or at SDK 1.3.15 or higher when not all the files were processed and exported
        public void EndRelease(object handle, ReleaseResult result)
        {
            // The SAP connection is closed first, and the temp directory is closed in finally, so
            // temporary files are cleaned up even when Close throws.
            try
            {
                m_Sap.Close();
                return;
            }
            catch (Exception e)
            {
                throw new Exception(' ' + e.Message);
            }

            finally
            {
                TempDirectory.Close();
            }
        }

        //function is called by Eclipse before StartRelease, sets the index fields, may display export connector configuration dialog
        public void Setup(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication licenseData)
        {
            m_Settings.Setup(StringId, exporters, job, releaseData, licenseData);
        }

        //function is called by Eclipse for manual release selected export connector just before Setup(), used to make changes to the list of index fields
        public void CustomizeSettings(IList<IExporter> exporters, IJob job, IApplication licenseData)
        {
            //discard temporary interface cache
            m_FileTypeConverter = null;
        }

        //function is called by Eclipse before any of files are exported, passing index fields to create proper database entries, and the list of exporters (file type converters) to access the selected input format
        public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData, IApplication licenseData)
        {
            try
            {
                // The license state is decided here, once per release, and is read later by
                // StartBatch and Release; those rely on StartRelease running first.
                ExportConnectorSettings.CreateInstance(StringId, licenseData.SerialNumber, Utilities.LicenseLevel(licenseData));
                m_Activated = ExportConnectorSettings.Instance.CheckActivated();

                //remember passed parameters
                m_IndexFields = indexFields;

                // The temp directory is opened before the converter lookup, so a failure further
                // down still leaves it open, and it is only closed by EndRelease.
                TempDirectory.Open(StringId, 709999999);

                //get exporter corresponding to selected file type; reset on every release so that the
                //converter of an earlier run is not reused
                m_FileTypeConverter = null;
                foreach (IExporter exporter in exporters)
                {
                    // The first exporter whose Id matches is used; if that exporter is not an
                    // IDocumentOutputConverter, the cast yields null and the release fails below.
                    if (exporter.Id == m_Settings.FileType)
                    {
                        m_FileTypeConverter = exporter as IDocumentOutputConverter;
                        break;
                    }
                }
                if (null == m_FileTypeConverter)
                {
                    throw new Exception("Cannot find file type converter.");
                }

                //select barcode index
                string barcode = null;
                switch (m_Settings.ArchivingScenario)
                {
                    case ArchivingScenario.EarlyBarcode:
                        barcode = m_Settings.EarlyBarcode;
                        break;

                    case ArchivingScenario.LateBarcode:
                        barcode = m_Settings.LateBarcode;
                        break;
                }
                // Reset on every release so that a barcode index from an earlier run is not
                // reused.
                m_ActiveBarcodeIndex = -1;
                // Scenarios other than EarlyBarcode and LateBarcode leave barcode null, and then
                // no barcode field is required.
                if (null != barcode)
                {
                    int index = 0;
                    foreach (IIndexField field in m_IndexFields)
                    {
                        // Labels are compared ignoring case, and the first match wins.
                        if (0 == string.Compare(field.Label, barcode, true))
                        {
                            m_ActiveBarcodeIndex = index;
                            break;
                        }
                        ++index;
                    }
                    if (-1 == m_ActiveBarcodeIndex)
                    {
                        throw new Exception(string.Format("Express index field '{0}', specified for Barcode in the export setup dialog box, does not exist.", barcode));
                    }
                }
                // The connection is opened last, only after the converter and the barcode field
                // have both been resolved, so a configuration error does not leave a connection
                // open.
                m_Sap.OpenConnection(m_Settings.Log, m_Settings.ClientNumber, m_Settings.UserName, m_Settings.Password, m_Settings.SapServer, m_Settings.SystemNumber, m_Settings.GatewayHost, m_Settings.GatewayService, m_Settings.Language);

                //start exporting
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(' ' + e.Message);
            }
        }

        /// <summary>
        /// LOGGING
        /// </summary>
        internal static string LogDirectory
        {
            get
            {
                return Utilities.GetSpecialName(Utilities.SpecialName.ExportLogDirectory, StringId);
            }
        }

        /// <summary>
        /// SAP CONNECTION
        /// </summary>
        private readonly SapConnector m_Sap = new SapConnector();

        // unique identifier for Settings\Release\*.ini entry
        internal static string StringId => "ERP Documents";

        /// <summary>
        /// OBSOLETE METHODS
        /// </summary>

        //this function is replaced by Setup(v2.0) since SDK 1.4.0
        public void Setup(System.Collections.Generic.IList<Kofax.Eclipse.Base.IExporter> exporters, Kofax.Eclipse.Base.IIndexField[] indexFields, System.Collections.Generic.IDictionary<string, string> releaseData)
        {
            // Kept only to satisfy the interface; the current host calls the v2.0 overloads, so
            // reaching either of these means the host is too old.
            throw new Exception(" Obsolete method is called: Setup() v1.0");
        }

        //this function is replaced by StartRelease(v2.0) in SDK 1.3.15 or above integrated into Eclipse 4.5.1 or above
        public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData)
        {
            throw new Exception(" Obsolete method is called: StartRelease() v1.0");
        }

        /// <summary>
        /// checks the barcodes of all documents of the batch against SAP
        /// </summary>
        /// <param name="batch"></param>
        /// <param name="internalCheck"></param>
        private void VerifyBarcodes(IBatch batch, bool internalCheck)
        {
            List<int> invalid = new List<int>();
            // Document numbers run from FirstDocumentNumber through DocumentCount documents, and
            // each barcode is read at m_ActiveBarcodeIndex, so this check expects
            // StartRelease to have found a barcode field.
            for (int i = batch.FirstDocumentNumber; i < batch.FirstDocumentNumber + batch.DocumentCount; ++i)
            {
                IDocument doc = batch.GetDocument(i);
                string barcode = doc.GetIndexDataValue(m_ActiveBarcodeIndex);
                if (!m_Sap.CheckBarcode(barcode, internalCheck))
                {
                    invalid.Add(i);
                }
            }
            if (0 < invalid.Count)
            {
                string errorMessage = string.Empty;
                // When only some documents fail, their numbers are listed, e.g. "documents: 2, 5."
                // after the trailing ", " is cut off; when every document fails, one summary line
                // is used instead.
                if (invalid.Count < batch.DocumentCount)
                {
                    errorMessage += internalCheck ? @"No matching barcode exists in SAP for documents: " : @"Barcode already exist in SAP for documents: ";
                    foreach (int number in invalid)
                    {
                        errorMessage += number + ", ";
                    }
                    errorMessage = errorMessage.Remove(errorMessage.Length - 2);
                    errorMessage += '.';
                }
                else
                {
                    errorMessage += internalCheck ? @"No matching barcode in SAP for any document." : @"Barcodes for all documents already exist in SAP";
                }
                errorMessage += "\r\n";
                errorMessage += internalCheck ? @"Delete these documents or associate a business object to the barcode values in SAP. Then export again."
                    : @"Delete these documents or remove existing documents in SAP. Then export again.";
                XtraMessageBox.Show(errorMessage, internalCheck ? @"Unmatched barcode" : "Existing barcode", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The message box is shown before the throw, so the operator sees the list even
                // though StartBatch then wraps the message again and the batch is not exported.
                throw new Exception(errorMessage);
            }
        }

        public IDictionary<string, string[]> ProductInfos(IDictionary<string, string[]> parameters)
        {
            IDictionary<string, string[]> retval = new Dictionary<string, string[]>();
            // The order of the values here is positional; the "0" entry and the others are read by
            // consumers of ICbProductInfo in this sequence.
            retval.Add("CB.Id", new string[] { "0", Id.ToString(), Name, StringId,
                    System.Reflection.Assembly.GetAssembly(GetType()).GetName().Version.ToString(),
                    "Kofax Express,Export Connectors", "Kofax Express,3.3" });
            retval.Add("CB.Exp.Bin", new string[] { "al-api.dll", "al-cert.p12", "al-ole.dll", "al-rfc.dll", "al-ui.exe", "al-ui.txt", "Lanlefen-ArchiveLink-COMMON.dll", "BouncyCastle.Crypto.dll", "NLog.dll", "sapnco.dll", "sapnco_utils.dll" });
            // Listed separately so that the file is deleted only when no other connector still
            // uses it.
            retval.Add("CB.Exp.Bin.DelIfLast", new string[] { "CB_ProductInfo.dll" });
            return retval;
        }

    }
}
