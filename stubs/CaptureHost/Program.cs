// Stand-in for the document-capture host that loads the export connector, which cannot be had
// here: it does the host's part and no more.
//   setup SETTINGS-FILE FIELD...   the connector's setup dialog for a job with these index fields
//   export SETTINGS-FILE BATCH-FOLDER   exports a batch: one folder a document, holding page images
//                                  and a text file of index values (Label=Value lines)
// The host's options of its converters (release data) are kept in SETTINGS-FILE.releasedata.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CB;
using Kofax.Eclipse.Base;
using VELTELIX._3;

namespace CaptureHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2 || (args[0] != "setup" && args[0] != "export") || (args[0] == "export" && args.Length != 3))
            {
                Console.Error.WriteLine("usage: CaptureHost setup SETTINGS-FILE FIELD... | CaptureHost export SETTINGS-FILE BATCH-FOLDER");
                return 2;
            }
            ExportConnector connector = new ExportConnector();
            string[] id = connector.ProductInfos(new Dictionary<string, string[]>())[ProductInfoKeys.Id];
            Console.WriteLine($"Export connector {id[2]} ({id[3]}) {id[4]}");
            return args[0] == "setup" ? Setup(connector, args[1], args.Skip(2).ToArray()) : Export(connector, args[1], args[2], Console.Out);
        }

        public static IList<IExporter> Exporters { get; } = new List<IExporter> { new PdfConverter(), new TiffConverter() };

        public static IApplication Application { get; } = new HostApplication();

        public static int Setup(ExportConnector connector, string settingsFile, string[] fields)
        {
            Read(connector, settingsFile);
            IDictionary<string, string> releaseData = ReadReleaseData(settingsFile);
            IJob job = new Job(fields);
            connector.CustomizeSettings(Exporters, job, Application);
            connector.Setup(Exporters, job, releaseData, Application);
            using (FileStream output = File.Create(settingsFile))
                connector.SerializeSettings(output);
            File.WriteAllLines(settingsFile + ".releasedata", releaseData.Select(d => d.Key + "=" + d.Value));
            return 0;
        }

        /// <summary>
        /// Calls the export entry points in the host's order and writes each outcome; 1 when any
        /// document was not exported.
        /// </summary>
        public static int Export(ExportConnector connector, string settingsFile, string batchFolder, TextWriter log)
        {
            Read(connector, settingsFile);
            Batch batch = new Batch(batchFolder);
            IDictionary<string, string> releaseData = ReadReleaseData(settingsFile);
            ReleaseResult result = ReleaseResult.Failed;
            object release = null;
            foreach (Converter converter in Exporters)
                converter.ReleaseData = releaseData;
            try
            {
                release = connector.StartRelease(Exporters, batch.IndexFields, releaseData, Application);
                object handle = connector.StartBatch(batch);
                result = ReleaseResult.Succeeded;
                for (int number = batch.FirstDocumentNumber; number < batch.FirstDocumentNumber + batch.DocumentCount; ++number)
                {
                    try
                    {
                        connector.Release(batch.GetDocument(number));
                        log.WriteLine($"Document {number}: exported");
                    }
                    catch (Exception e)
                    {
                        result = ReleaseResult.Failed;
                        log.WriteLine($"Document {number}: not exported:{e.Message}");
                    }
                }
                connector.EndBatch(batch, handle, result);
            }
            catch (Exception e)
            {
                log.WriteLine("Batch " + batch.Name + " not exported:" + e.Message);
            }
            try
            {
                connector.EndRelease(release, result);
            }
            catch (Exception e)
            {
                log.WriteLine("End of export failed:" + e.Message);
                result = ReleaseResult.Failed;
            }
            return result == ReleaseResult.Succeeded ? 0 : 1;
        }

        private static void Read(ExportConnector connector, string settingsFile)
        {
            using (Stream input = File.Exists(settingsFile) ? (Stream)File.OpenRead(settingsFile) : new MemoryStream())
                connector.DeserializeSettings(input);
        }

        private static IDictionary<string, string> ReadReleaseData(string settingsFile)
        {
            string file = settingsFile + ".releasedata";
            return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// The host is licensed, with a serial number.
    /// </summary>
    public class HostApplication : IApplication
    {
        /// <summary>
        /// Always the same serial number here, whatever the setup; a licensed capture host reports
        /// the serial number of its own licence.
        /// </summary>
        public string SerialNumber => "CAPTUREHOST-0001";
    }

    public class IndexField : IIndexField
    {
        public IndexField(string label)
        {
            Label = label;
        }

        public string Label { get; }
    }

    public class Job : IJob
    {
        public Job(IEnumerable<string> fields)
        {
            IndexFields = fields.Select(f => (IIndexField)new IndexField(f)).ToArray();
        }

        public IIndexField[] IndexFields { get; }
    }

    public class Page : IPage
    {
        private readonly string m_File;

        public Page(string file)
        {
            m_File = file;
        }

        public System.Drawing.Image GetImage()
        {
            using (FileStream input = File.OpenRead(m_File))
                return new System.Drawing.Bitmap(input);
        }
    }

    /// <summary>
    /// A document folder: its image files, by name, are the pages, and its text file holds the
    /// index values.
    /// </summary>
    public class Document : IDocument
    {
        static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff" };
        private readonly List<string> m_Pages;
        private readonly string[] m_Values;

        public Document(int number, string folder, IIndexField[] fields)
        {
            Number = number;
            m_Pages = Directory.GetFiles(folder).Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f).ToList();
            Dictionary<string, string> values = IndexValues(folder);
            m_Values = fields.Select(f => values.TryGetValue(f.Label, out string v) ? v : null).ToArray();
        }

        internal static Dictionary<string, string> IndexValues(string folder)
        {
            string file = Directory.GetFiles(folder, "*.txt").OrderBy(f => f).FirstOrDefault();
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string[] pair in (file == null ? new string[0] : File.ReadAllLines(file)).Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2))
                values[pair[0].Trim()] = pair[1].Trim();
            return values;
        }

        public int Number { get; }
        public int PageCount => m_Pages.Count;
        public IPage GetPage(int index) => new Page(m_Pages[index]);
        public int IndexDataCount => m_Values.Length;
        public string GetIndexDataValue(int index) => m_Values[index];
    }

    /// <summary>
    /// A batch folder: its folders, by name, are the documents, numbered from 1; the index fields
    /// are the labels of their index files, in the order first met.
    /// </summary>
    public class Batch : IBatch
    {
        private readonly List<Document> m_Documents;

        public Batch(string folder)
        {
            Name = Path.GetFileName(Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar));
            string[] documents = Directory.GetDirectories(folder).OrderBy(f => f).ToArray();
            IndexFields = documents.SelectMany(d => Document.IndexValues(d).Keys).Distinct().Select(l => (IIndexField)new IndexField(l)).ToArray();
            m_Documents = documents.Select((d, i) => new Document(i + 1, d, IndexFields)).ToList();
        }

        public IIndexField[] IndexFields { get; }
        public string Name { get; }
        public int DocumentCount => m_Documents.Count;
        public int FirstDocumentNumber => 1;
        public IDocument GetDocument(int number) => m_Documents[number - FirstDocumentNumber];
    }
}
