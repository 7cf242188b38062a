/*
 * Holds an archived document's ID, its repository and the components known for it. Components can
 * be added locally by name. Or the whole list can be replaced by parsing the multipart reply of an
 * info or get request, giving one AlComponent per file part.
 */
using System;
using System.Collections.Generic;
using System.Web;
using HttpMultipartParser;

namespace ArchiveLinkAPI
{
    public class AlDocument
    {
        private List<AlComponent> ComponentList = new List<AlComponent>();

        public string ID { get; private set; }

        public AlRepository Repository { get; private set; }

        public IEnumerable<AlComponent> Components => ComponentList;

        public string CreationDateUTC { get; private set; }
        public string ModificationDateUTC { get; private set; }

        internal AlDocument(AlRepository ArchiveLinkRepository, string DocumentID)
        {
            ID = DocumentID;
            Repository = ArchiveLinkRepository;
        }

        public AlComponent GetComponent()
        {
            return GetComponent(null);
        }
        public AlComponent GetComponent(String ComponentID)
        {
            // A null or empty ID falls back to "data". Each call appends a new object, so asking
            // twice for one ID lists it twice.
            if (String.IsNullOrEmpty(ComponentID))                
                ComponentID = "data";

            AlComponent ac = new AlComponent(this, ComponentID);
            ComponentList.Add(ac);
            return ac;
        }

        public void Info()
        {
            ReadComponents(AlCommand.Info(this));
        }

        /// <summary>
        /// As Info, and each component's content is written to a temp file, its DataFile.
        /// </summary>
        public void DocGet()
        {
            ReadComponents(AlCommand.DocGet(this));
        }

        private void ReadComponents(System.IO.Stream reply)
        {
            // The list is cleared before parsing, so afterwards it holds only this reply's
            // components. Only file parts become components.
            ComponentList.Clear();
            MultipartFormDataParser mfp = new MultipartFormDataParser(reply);
            reply.Close();
            List<FilePart> filepartList = mfp.Files;
            if (filepartList != null && filepartList.Count > 0)
            {
                foreach (FilePart fp in filepartList)
                {
                    ComponentList.Add(new AlComponent(this, fp));
                }
            }
        }

        public void Delete()
        {
            AlCommand.Delete(this);
        }


    }
}
