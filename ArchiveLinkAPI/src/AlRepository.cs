/*
 * Describes a named repository on an ArchiveLink server, reached through an AlClient, and ties it
 * to repository sections of the application configuration. Repositories are built from a section's
 * name/value pairs: url and name, plus optional pVersion, certstatus, security and
 * barcode-profile. The constructor then rescans every section for one whose url and name match,
 * copying its security flag to the client and its barcode profile to the repository. Instances
 * also hand out documents, either by a given ID or with a newly generated one. Configuration edits
 * and certificate upload are delegated to helper classes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Web;

namespace ArchiveLinkAPI
{
    public sealed class AlRepository
    {

        /// <summary>
        /// Starts as "Not Sent". FromConfig overwrites it from certstatus, and PutCert sets it to
        /// "Sent".
        /// </summary>
        public string CertificateStatus { get; internal set; } = "Not Sent"; 

        /// <summary>
        /// Client and Name are assigned first because the configuration scan compares against both.
        /// </summary>
        internal AlRepository(AlClient ArchiveLinkClient, string RepositoryName)
        {
            Client = ArchiveLinkClient;
            Name = RepositoryName;
            
            // get values from config
            SetConfigValues();
        }


        public String Location
        {
            get
            {
                return Name + " @ " + (Client.URI != null ? Client.URI.ToString() : null);
            }
        }

        public string Name { get; private set; }

        public string BarcodeProfile { get; set; }

        /// <summary>
        /// A section matches when its url, parsed as a Uri, equals the client's URI and its name
        /// equals Name exactly. Security is turned on only for a value of "true" in any letter
        /// case; anything else, or a missing key, turns it off on the client object. A missing
        /// barcode-profile sets an empty string. If several sections match, the last one read wins.
        /// If none match, the client and the profile keep their values.
        /// </summary>
        private void SetConfigValues()
        {
            ConfigurationSectionGroup cfSG = ConfigurationSectionExtensions.getRepositorySectionGroup();
            if (cfSG == null)
                return;

            ConfigurationSectionCollection sectionsCollection = cfSG.Sections;

            if (sectionsCollection == null)
            {
                // nothing found in the config file
                return;
            }

            foreach (ConfigurationSection configSection in sectionsCollection)
            {
                ConfigurationSection cfg = ConfigurationSectionExtensions.GetSection(configSection.SectionInformation.SectionName);
                if (cfg != null)
                {
                    // reading NameValueCollection as xml
                    NameValueCollection values = cfg.GetAs<NameValueCollection>();
                    if ((values != null) && values.AllKeys.Contains("url"))
                    {
                        string Url = values["url"];
                        if (Client.URI.Equals(new Uri(Url)))
                        {
                            string name = values["name"];
                            if (Name.Equals(name))
                            {
                                string securityProfile = "false";
                                if (values.AllKeys.Contains("security"))
                                    securityProfile = values["security"];

                                if ("true".Equals(securityProfile, StringComparison.InvariantCultureIgnoreCase))
                                    Client.UseSecurity = true;
                                else
                                    Client.UseSecurity = false;

                                string barcode = "";
                                if (values.AllKeys.Contains("barcode-profile"))
                                    barcode = values["barcode-profile"];
                                this.BarcodeProfile = barcode;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes one repository per readable section. For a section without url or name, FromConfig
        /// throws ConfigurationErrorsException, which ends the whole listing. No group or no
        /// sections gives an empty array.
        /// </summary>
        public static AlRepository[] getConfiguredRepositories() {
            
            List<AlRepository> reposList = new List<AlRepository>();

            ConfigurationSectionGroup cfSG = ConfigurationSectionExtensions.getRepositorySectionGroup();
            if (cfSG == null)
                return reposList.ToArray();
            
            ConfigurationSectionCollection sectionsCollection = cfSG.Sections;

            if (sectionsCollection == null) {
                // nothing found in the config file
                return reposList.ToArray();
            }

            foreach (ConfigurationSection configSection in sectionsCollection)
            {               
                ConfigurationSection cfg = ConfigurationSectionExtensions.GetSection(configSection.SectionInformation.SectionName);
                if (cfg != null) {
                    // reading NameValueCollection as xml
                    NameValueCollection values = cfg.GetAs< NameValueCollection>();
                    if (values != null ) {
                        
                        AlRepository ArchiveLinkRepository = FromConfig(values);
                        reposList.Add(ArchiveLinkRepository);
                    }
                }
            }

            return reposList.ToArray();
        }

        /// <summary>
        /// Each call creates its own AlClient from the url value. A missing pVersion falls back to
        /// "0047", and a missing certstatus falls back to "Not Sent".
        /// </summary>
        static AlRepository FromConfig(NameValueCollection sectionValuesCollection)
        {
            if (!sectionValuesCollection.AllKeys.Contains("url"))
                throw new ConfigurationErrorsException("missing key url in configuration");
            AlClient AlClient = new AlClient(sectionValuesCollection["url"]);

            if (!sectionValuesCollection.AllKeys.Contains("name"))
                throw new ConfigurationErrorsException("missing key name in configuration");
            string repositoryname = sectionValuesCollection["name"];

            AlRepository AlRepository = new AlRepository(AlClient, repositoryname);

            if (sectionValuesCollection.AllKeys.Contains("pVersion"))
            {
                AlRepository.ProtocolVersion = sectionValuesCollection["pVersion"];
            }
            else
            {
                AlRepository.ProtocolVersion = "0047";
            }

            if (sectionValuesCollection.AllKeys.Contains("certstatus"))
            {
                AlRepository.CertificateStatus = sectionValuesCollection["certstatus"];
            }
            else
            {
                AlRepository.CertificateStatus = "Not Sent";
            }

            return AlRepository;
        }


        /// <summary>
        /// Looks up a section by its full name, so profile "main" is compared case-insensitively
        /// with "repositories/main". The first match that has values is built through FromConfig;
        /// otherwise null is returned.
        /// </summary>
        public static AlRepository getConfiguredRepository(string configProfile) {
            
            ConfigurationSectionGroup cfSG = ConfigurationSectionExtensions.getRepositorySectionGroup();
            configProfile = "repositories/" + configProfile;
            if (cfSG != null) {
                ConfigurationSectionCollection sectionsCollection = cfSG.Sections;
                if (sectionsCollection != null)
                {
                    foreach (ConfigurationSection configSection in sectionsCollection)
                    {
                        string sectionName = configSection.SectionInformation.SectionName;
                        ConfigurationSection cfg = ConfigurationSectionExtensions.GetSection(sectionName);
                        if (cfg != null && sectionName.Equals(configProfile, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // reading NameValueCollection as xml
                            NameValueCollection values = cfg.GetAs<NameValueCollection>();
                            if (values != null)
                            {
                                return FromConfig(values);
                            }
                        }
                    }
                }
            }

            return null;
        }

        public void AddToConfiguration()
        {
            ConfigurationSectionExtensions.AddConfiguration(this);
        }

        public void DeleteFromConfiguration()
        {
            ConfigurationSectionExtensions.DeleteConfiguration(this);
        }

        public void UpdateConfiguration()
        {
            ConfigurationSectionExtensions.UpdateConfiguration(this);
        }

        /// <summary>
        /// Two repositories are equal when their names match exactly and their clients' URIs are
        /// equal. Other client settings are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            if (this.GetType() != obj.GetType())
                return false;

            AlRepository other = (AlRepository)obj;

            if (!other.Name.Equals(Name))
                return false;

            if (!other.Client.URI.Equals(Client.URI))
                return false;

            return true;
        }

        public AlClient Client { get; private set; }

        public string Status { get; internal set; }

        public string ProtocolVersion { get; internal set; }

        public string Description { get; internal set; }

        public AlDocument GetDocument()
        {
            return GetDocument(null);
        }

        /// <summary>
        /// An empty ID gets a new GUID as 32 uppercase hex digits without hyphens. An ID containing
        /// "&amp;docId=" is treated as a query string and reduced to its docId value:
        /// "contRep=A1&amp;docId=X9" gives "X9". If that value is empty, null is returned instead
        /// of a document. Other IDs are used unchanged.
        /// </summary>
        public AlDocument GetDocument(string DocID)
        {
            if (String.IsNullOrEmpty(DocID))
            {
                DocID = Guid.NewGuid().ToString("N").ToUpper();
            }
            else
            {
                if (DocID.Contains("&docId="))
                {
                    DocID = HttpUtility.ParseQueryString(DocID).Get("docId");
                    if (String.IsNullOrEmpty(DocID))
                        return null;
                }
            }

            return new AlDocument(this, DocID);
        }


        /// <summary>
        /// The status changes only after AlCommand.PutCert returns, so an exception leaves it
        /// unchanged.
        /// </summary>
        public void PutCert()
        {
            AlCommand.PutCert(this);
            CertificateStatus = "Sent";
        }

    }
}
