using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ArchiveLinkAPI
{
    /// <summary>
    /// The repository configuration: a file whose section group "repositories" holds one section a
    /// repository (of type AppSettingsSection), each with &lt;add key="..." value="..."/&gt; entries (url, name, pVersion,
    /// certstatus, security, barcode-profile). The file is named by the environment variable
    /// ARCHIVELINK_CONFIG, else it is al-api.config beside this assembly.
    /// </summary>
    public static class ConfigurationSectionExtensions
    {
        private const string GroupName = "repositories";

        public static string ConfigurationFile
        {
            get
            {
                string file = Environment.GetEnvironmentVariable("ARCHIVELINK_CONFIG");
                return string.IsNullOrEmpty(file) ? Path.Combine(Path.GetDirectoryName(typeof(AlClient).Assembly.Location), "al-api.config") : file;
            }
        }

        private static Configuration Open()
        {
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = ConfigurationFile }, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// Null when the file has no repositories group.
        /// </summary>
        public static ConfigurationSectionGroup getRepositorySectionGroup()
        {
            ConfigurationSectionGroup group = Open().GetSectionGroup(GroupName);
            if (group != null)
            {
                foreach (ConfigurationSection section in group.Sections)
                {
                    // Mono names a section of a group without the group, where .NET Framework
                    // gives "repositories/<name>", the name that GetSection takes.
                    string name = section.SectionInformation.SectionName;
                    if (!name.Contains("/"))
                        typeof(SectionInformation).GetMethod("SetName", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(section.SectionInformation, new object[] { GroupName + "/" + name });
                }
            }
            return group;
        }

        public static ConfigurationSection GetSection(string sectionName)
        {
            return Open().GetSection(sectionName);
        }

        /// <summary>
        /// The section's &lt;add key value&gt; entries; null when the file holds no element for it.
        /// </summary>
        public static T GetAs<T>(this ConfigurationSection section) where T : NameValueCollection, new()
        {
            string xml = section.SectionInformation.GetRawXml();
            if (string.IsNullOrEmpty(xml))
                return null;

            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            T values = new T();
            foreach (XmlElement entry in document.DocumentElement.SelectNodes("add"))
                values[entry.GetAttribute("key")] = entry.GetAttribute("value");
            return values;
        }

        /// <summary>
        /// Writes the section repositories/&lt;name&gt;; throws if it exists already.
        /// </summary>
        public static void AddConfiguration(AlRepository repository)
        {
            XmlDocument document = Load();
            if (FindSection(document, repository.Name) != null)
                throw new ConfigurationErrorsException("repository " + repository.Name + " is configured already");

            XmlElement declaration = document.CreateElement("section");
            declaration.SetAttribute("name", repository.Name);
            declaration.SetAttribute("type", typeof(AppSettingsSection).AssemblyQualifiedName);
            Child(Child(document.DocumentElement, "configSections", true), "sectionGroup", true).AppendChild(declaration);
            Child(document.DocumentElement, GroupName, false).AppendChild(document.CreateElement(repository.Name));
            Fill(FindSection(document, repository.Name), repository);
            document.Save(ConfigurationFile);
        }

        /// <summary>
        /// Rewrites the repository's section from its current values; throws if it is not there.
        /// </summary>
        public static void UpdateConfiguration(AlRepository repository)
        {
            XmlDocument document = Load();
            Fill(ConfiguredSection(document, repository), repository);
            document.Save(ConfigurationFile);
        }

        public static void DeleteConfiguration(AlRepository repository)
        {
            XmlDocument document = Load();
            XmlElement section = ConfiguredSection(document, repository);
            section.ParentNode.RemoveChild(section);
            XmlNode declaration = document.SelectSingleNode("/configuration/configSections/sectionGroup[@name='" + GroupName + "']/section[@name='" + repository.Name + "']");
            declaration?.ParentNode.RemoveChild(declaration);
            document.Save(ConfigurationFile);
        }

        private static XmlDocument Load()
        {
            XmlDocument document = new XmlDocument();
            if (File.Exists(ConfigurationFile))
                document.Load(ConfigurationFile);
            else
                document.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration/>");
            return document;
        }

        private static XmlElement FindSection(XmlDocument document, string name)
        {
            return document.SelectSingleNode("/configuration/" + GroupName + "/" + name) as XmlElement;
        }

        private static XmlElement ConfiguredSection(XmlDocument document, AlRepository repository)
        {
            return FindSection(document, repository.Name) ?? throw new ConfigurationErrorsException("repository " + repository.Name + " is not configured");
        }

        /// <summary>
        /// The child of that name, made when missing; the configSections element must come first
        /// in the file, and the sectionGroup element gets the group's name.
        /// </summary>
        private static XmlElement Child(XmlElement parent, string name, bool first)
        {
            XmlElement child = (XmlElement)parent.SelectSingleNode(name == "sectionGroup" ? "sectionGroup[@name='" + GroupName + "']" : name);
            if (child == null)
            {
                child = parent.OwnerDocument.CreateElement(name);
                if (name == "sectionGroup")
                    child.SetAttribute("name", GroupName);
                if (first)
                    parent.PrependChild(child);
                else
                    parent.AppendChild(child);
            }
            return child;
        }

        private static void Fill(XmlElement section, AlRepository repository)
        {
            section.RemoveAll();
            Add(section, "url", repository.Client.URI.ToString());
            Add(section, "name", repository.Name);
            Add(section, "pVersion", repository.ProtocolVersion);
            Add(section, "certstatus", repository.CertificateStatus);
            Add(section, "security", repository.Client.UseSecurity ? "true" : "false");
            Add(section, "barcode-profile", repository.BarcodeProfile ?? "");
        }

        private static void Add(XmlElement section, string key, string value)
        {
            XmlElement entry = section.OwnerDocument.CreateElement("add");
            entry.SetAttribute("key", key);
            entry.SetAttribute("value", value);
            section.AppendChild(entry);
        }
    }
}
