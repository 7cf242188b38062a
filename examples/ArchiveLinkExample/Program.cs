/*
 * A console tool that runs ArchiveLink repository, document and component commands. Main either
 * runs the one command given as arguments and returns its exit code, or reads commands line by
 * line from standard input until it ends. Run wraps each command so that any exception becomes a
 * single "error:" line and exit code 1. Execute dispatches on the first word and finds configured
 * repositories by name through Repository.
 */
using System;
using System.IO;
using System.Linq;
using ArchiveLinkAPI;

namespace ArchiveLinkExample
{
    /// <summary>
    /// Typed commands over the ArchiveLink API, from the arguments or, without them, one a line
    /// from standard input. "help" lists them.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Pipes separate alternative commands or values, and square brackets mark optional
        /// arguments.
        /// </summary>
        const string Usage = @"repos | repo NAME | addrepo NAME URL | updaterepo NAME SECURITY(true|false) [BARCODE-PROFILE] | delrepo NAME
create REPO FILE [pdf|tif|fax] | info REPO DOCID | docget REPO DOCID | delete REPO DOCID | getdoc REPO QUERY
compinfo|compget|compdelete REPO DOCID COMPID | compupdate REPO DOCID COMPID FILE | putcert REPO";

        public static int Main(string[] args)
        {
            // With arguments, exactly one command runs, and its 0 or 1 becomes the process exit
            // code.
            if (args.Length > 0)
                return Run(args);
            // Lines are split on single spaces, so no argument can contain a space. Blank lines
            // are skipped, and each command's exit code is dropped, so the process returns 0 even
            // after errors.
            string line;
            while ((line = Console.ReadLine()) != null)
                if (line.Trim().Length > 0)
                    Run(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            return 0;
        }

        public static int Run(string[] args)
        {
            // Every failure is caught here and reported as one line, including a missing argument
            // that makes Execute index past the end of the array.
            try
            {
                Execute(args);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
                return 1;
            }
        }

        static AlRepository Repository(string name)
        {
            // A name that is not configured gives null from the lookup. Turning that null into an
            // exception gives every command that uses it a readable message.
            return AlRepository.getConfiguredRepository(name) ?? throw new ArgumentException("repository " + name + " is not configured");
        }

        static void Execute(string[] a)
        {
            // Only a[0] is sure to exist, since Main never passes an empty array. Each case reads
            // the further arguments it needs.
            switch (a[0])
            {
                case "repos":
                    foreach (AlRepository r in AlRepository.getConfiguredRepositories())
                        Console.WriteLine(r.Location);
                    break;
                case "repo":
                    // repository, document and component are declared in the first case that uses
                    // them. All switch sections share one scope, so later cases only assign them.
                    AlRepository repository = Repository(a[1]);
                    Console.WriteLine($"{repository.Location} pVersion={repository.ProtocolVersion} certstatus={repository.CertificateStatus} security={repository.Client.UseSecurity} barcode-profile={repository.BarcodeProfile}");
                    break;
                case "addrepo":
                    // a[2] is the client URL, and a[1] is the name the repository gets.
                    new AlClient(a[2]).GetRepository(a[1]).AddToConfiguration();
                    break;
                case "updaterepo":
                    repository = Repository(a[1]);
                    // bool.Parse accepts only true or false, in any letter case. Any other value
                    // throws, and Run reports it.
                    repository.Client.UseSecurity = bool.Parse(a[2]);
                    // Without a fourth argument, the current profile is written back unchanged.
                    repository.BarcodeProfile = a.Length > 3 ? a[3] : repository.BarcodeProfile;
                    repository.UpdateConfiguration();
                    break;
                case "delrepo":
                    Repository(a[1]).DeleteFromConfiguration();
                    break;
                case "create":
                    AlDocument document = Repository(a[1]).GetDocument();
                    AlComponent component = document.GetComponent();
                    // A missing file or class argument is passed as null.
                    component.DataFile = a.Length > 2 ? a[2] : null;
                    component.Create(a.Length > 3 ? a[3] : null);
                    Console.WriteLine(document.ID);
                    break;
                case "info":
                case "docget":
                    document = Repository(a[1]).GetDocument(a[2]);
                    // info and docget load the same document and differ only in this call. Both
                    // then print every component.
                    if (a[0] == "info")
                        document.Info();
                    else
                        document.DocGet();
                    foreach (AlComponent c in document.Components)
                        Console.WriteLine($"{c.Name} {c.ContentType} {c.ContentLength} created {c.CreationDateUTC} modified {c.ModificationDateUTC} {c.Status} {c.DataFile}");
                    break;
                case "delete":
                    Repository(a[1]).GetDocument(a[2]).Delete();
                    break;
                case "getdoc":
                    document = Repository(a[1]).GetDocument(a[2]);
                    Console.WriteLine(document == null ? "no docId" : document.ID);
                    break;
                case "compinfo":
                case "compget":
                case "compdelete":
                case "compupdate":
                    component = Repository(a[1]).GetDocument(a[2]).GetComponent(a[3]);
                    AlCommandResult result;
                    if (a[0] == "compinfo")
                        result = component.ArchiveLink_info();
                    else if (a[0] == "compget")
                        result = component.ArchiveLink_get();
                    else if (a[0] == "compdelete")
                        result = component.ArchiveLink_delete();
                    else
                    {
                        // Only compupdate needs a fifth argument: the file that is set as the
                        // component's data before the update.
                        component.DataFile = a[4];
                        result = component.ArchiveLink_update();
                    }
                    // The result's own text is written first, and the content string follows on
                    // the same line before the line break.
                    Console.Write(result);
                    Console.WriteLine(result.getContentString());
                    break;
                case "putcert":
                    repository = Repository(a[1]);
                    repository.PutCert();
                    repository.UpdateConfiguration();
                    // The status is read after the certificate is sent and the configuration is
                    // updated.
                    Console.WriteLine(repository.CertificateStatus);
                    break;
                default:
                    // Any other first word, such as help, prints the usage text.
                    Console.WriteLine(Usage);
                    break;
            }
        }
    }
}
