// Stand-in for SAP: its RFC library and the SAP system itself cannot be had here. The system is a
// text file named by the environment variable SAPSYSTEM_FILE, with the sections
//   [logon]          host=..., sysnr=00, client=800, user=..., password=...
//   [open-barcodes]  one barcode a line, entered in SAP before the scan
//   [barcode-links]  barcode|contRep|docId|documentClass
//   [work-items]     workItemId|documentType|contRep|docId|documentClass
// Logon, look-ups and inserts are real and written back; errors read like SAP's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SapSystem
{
    public class SapException : Exception
    {
        public SapException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// One logged-on RFC connection to the system in the data file.
    /// </summary>
    public class SapSession
    {
        private bool m_Open = true;

        private SapSession()
        {
        }

        public static string DataFile => Environment.GetEnvironmentVariable("SAPSYSTEM_FILE") ?? "sap-system.txt";

        public static SapSession Logon(string host, int systemNumber, string client, string user, string password, string language)
        {
            Dictionary<string, string> logon = Load()["logon"].Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0].Trim(), p => p.Length > 1 ? p[1].Trim() : "");
            if (!string.Equals(host, logon["host"], StringComparison.OrdinalIgnoreCase) || systemNumber != int.Parse(logon["sysnr"]))
                throw new SapException($"partner '{host}:33{systemNumber:00}' not reached");
            if (client != logon["client"])
                throw new SapException($"Client {client} is not available in this system");
            if (!string.Equals(user, logon["user"], StringComparison.OrdinalIgnoreCase) || password != logon["password"])
                throw new SapException("Name or password is incorrect (repeat logon)");
            return new SapSession();
        }

        public void Logoff()
        {
            m_Open = false;
        }

        public bool IsOpenBarcode(string barcode)
        {
            return Read()["open-barcodes"].Contains(barcode);
        }

        public bool IsLinkedBarcode(string barcode)
        {
            return Read()["barcode-links"].Any(l => l.Split('|')[0] == barcode);
        }

        /// <summary>
        /// Links the barcode to the archived document; an open barcode of that value is taken out
        /// of the open list.
        /// </summary>
        public void InsertBarcode(string barcode, string contRep, string docId, string documentClass)
        {
            Dictionary<string, List<string>> system = Read();
            if (string.IsNullOrEmpty(barcode))
                throw new SapException("Enter a barcode");
            if (system["barcode-links"].Any(l => l.Split('|')[0] == barcode))
                throw new SapException($"Barcode {barcode} already exists");
            system["open-barcodes"].Remove(barcode);
            system["barcode-links"].Add(string.Join("|", barcode, contRep, docId, documentClass));
            Save(system);
        }

        /// <summary>
        /// Starts a workflow for the archived document; returns the new work item's ID.
        /// </summary>
        public string CreateWorkItem(string documentType, string contRep, string docId, string documentClass)
        {
            Dictionary<string, List<string>> system = Read();
            if (string.IsNullOrEmpty(documentType))
                throw new SapException("Enter a document type");
            string id = (system["work-items"].Select(l => long.Parse(l.Split('|')[0])).DefaultIfEmpty(0).Max() + 1).ToString("000000000000");
            system["work-items"].Add(string.Join("|", id, documentType, contRep, docId, documentClass));
            Save(system);
            return id;
        }

        private Dictionary<string, List<string>> Read()
        {
            if (!m_Open)
                throw new SapException("RFC connection is closed");
            return Load();
        }

        private static Dictionary<string, List<string>> Load()
        {
            Dictionary<string, List<string>> system = new Dictionary<string, List<string>>();
            foreach (string name in new[] { "logon", "open-barcodes", "barcode-links", "work-items" })
                system[name] = new List<string>();
            List<string> section = null;
            foreach (string line in File.ReadAllLines(DataFile).Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = system[line.Trim('[', ']')];
                else
                    section?.Add(line);
            }
            return system;
        }

        private static void Save(Dictionary<string, List<string>> system)
        {
            File.WriteAllLines(DataFile, system.SelectMany(s => new[] { "[" + s.Key + "]" }.Concat(s.Value)));
        }
    }
}
