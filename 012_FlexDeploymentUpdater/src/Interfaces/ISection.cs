/*
 * Keeps named per-user settings sections in one XML file in the user data directory, so values
 * last across restarts. GetUserSection finds that directory through the service locator and
 * returns a section bound to the file path and the section name. Every read and every change loads
 * the file again, and each change saves it straight back. All sections use one static lock for
 * this. Typed setters store text that the matching typed getter parses back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvalin.Util;
using Calvalin.Util.Interfaces;

namespace Calvalin.E3.ParameterConfiguration.Interface
{
    /// <summary>
    /// One named section of the per-user settings; typed reads give Nothing (GetString null) for an
    /// unset key.
    /// </summary>
    public interface ISection
    {
        Maybe<DateTime> GetDateTimeM(string key);
        Maybe<EVersion> GetEVersionM(string key);
        Maybe<bool> GetBoolM(string key);
        string GetString(string key);
        void Set(string key, DateTime value);
        void Set(string key, EVersion value);
        void Set(string key, string value);
        void Set(string key, bool value);
        void Remove(string key);
    }

    public static class UserSectionExtensions
    {
        /// <summary>
        /// The settings file under the user data directory; it keeps the values across restarts.
        /// </summary>
        public const string FileName = "userSettings.xml";

        /// <summary>
        /// Each call makes a new UserSection over the same file, so sections differ only by name.
        /// The locator must already hold IApplicationVersionInformation.
        /// </summary>
        public static ISection GetUserSection(this IServiceLocator serviceLocator, string name)
        {
            var userDataDir = serviceLocator.Get<IApplicationVersionInformation>().UserDataDir;
            return new UserSection(Path.Combine(userDataDir, FileName), name);
        }
    }

    /// <summary>
    /// A section stored as &lt;userSettings&gt;&lt;section name=".."&gt;&lt;setting key=".." value=".."/&gt;
    /// in one XML file; every read loads the file and every change writes it back.
    /// </summary>
    internal class UserSection : ISection
    {
        /// <summary>
        /// The lock is static, so every section in the process, whatever its name, waits on the
        /// same lock. Without that, two sections could each load the file, change it and save, and
        /// one save would overwrite the other.
        /// </summary>
        private static readonly object FileLock = new object();
        private readonly string _path;
        private readonly string _name;

        public UserSection(string path, string name)
        {
            _path = path;
            _name = name;
        }

        /// <summary>
        /// RoundtripKind keeps the Kind that the "o" format in Set writes, so a UTC value saved
        /// with a trailing Z reads back as Utc.
        /// </summary>
        public Maybe<DateTime> GetDateTimeM(string key) =>
            GetM(key).Map(v => DateTime.Parse(v, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));

        public Maybe<EVersion> GetEVersionM(string key) => GetM(key).Map(EVersion.Parse);

        /// <summary>
        /// bool.Parse accepts the "True" and "False" that Set writes with bool.ToString. Any other
        /// stored text throws FormatException.
        /// </summary>
        public Maybe<bool> GetBoolM(string key) => GetM(key).Map(bool.Parse);

        public string GetString(string key) => GetM(key).FromMaybe(null);

        public void Set(string key, DateTime value) => Write(key, value.ToString("o", CultureInfo.InvariantCulture));

        public void Set(string key, EVersion value) => Write(key, value.ToString());

        public void Set(string key, string value) => Write(key, value);

        public void Set(string key, bool value) => Write(key, value.ToString());

        /// <summary>
        /// Write treats a null value as a delete. Removing a key that is not there still saves the
        /// file, and creates it if it is missing.
        /// </summary>
        public void Remove(string key) => Write(key, null);

        private Maybe<string> GetM(string key)
        {
            lock (FileLock)
            {
                var setting = Setting(Load(), key);
                return setting == null ? Maybe.Nothing : new Maybe<string>((string)setting.Attribute("value"));
            }
        }

        /// <summary>
        /// A null value removes the key.
        /// </summary>
        private void Write(string key, string value)
        {
            lock (FileLock)
            {
                var doc = Load();
                var setting = Setting(doc, key);
                if (value == null)
                {
                    setting?.Remove();
                }
                else if (setting != null)
                {
                    setting.SetAttributeValue("value", value);
                }
                else
                {
                    // When no setting is found, the new one goes into the first section with this
                    // name. The section is created if it is missing.
                    var section = doc.Root.Elements("section").FirstOrDefault(s => (string)s.Attribute("name") == _name);
                    if (section == null)
                        doc.Root.Add(section = new XElement("section", new XAttribute("name", _name)));
                    section.Add(new XElement("setting", new XAttribute("key", key), new XAttribute("value", value)));
                }
                // The user data directory is created on the first write, so Save does not fail on
                // a profile that has no folder yet.
                Directory.CreateDirectory(Path.GetDirectoryName(_path));
                doc.Save(_path);
            }
        }

        /// <summary>
        /// A missing file reads as an empty userSettings root, so every read gives Nothing until
        /// the first write.
        /// </summary>
        private XDocument Load() => File.Exists(_path) ? XDocument.Load(_path) : new XDocument(new XElement("userSettings"));

        /// <summary>
        /// Settings from every section with this name are joined in document order. With duplicate
        /// sections or keys, the first match wins for reads and changes.
        /// </summary>
        private XElement Setting(XDocument doc, string key) => doc.Root
            .Elements("section").Where(s => (string)s.Attribute("name") == _name)
            .Elements("setting").FirstOrDefault(s => (string)s.Attribute("key") == key);
    }
}
