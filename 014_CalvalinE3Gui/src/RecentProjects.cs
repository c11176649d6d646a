/*
 * Keeps a most-recently-used list of at most five project paths in an observable collection and
 * mirrors it to recent.xml in the application data folder. The constructor reads the file once,
 * and each Add, Remove or Clear rewrites the whole file from the collection. RecentProject holds
 * one path, renders it as a project element and parses it back, and derives its display values
 * from the path and the file on disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Linq;
using Calvalin.E3;
using Calvalin.Util.Interfaces;

namespace Calvalin.E3Gui
{
    public class RecentProjects
    {
        private readonly string _filePath;
        private const int MaxNumberOfItems = 5;

        public ObservableCollection<RecentProject> Projects { get; private set; }

        public RecentProjects(IServiceLocator serviceLocator)
        {
            Projects = new ObservableCollection<RecentProject>();

            var appVersionInformation = serviceLocator.Get<IApplicationVersionInformation>();
            var path = appVersionInformation.AppDataDir;
            _filePath = Path.Combine(path, "recent.xml");
            if (File.Exists(_filePath))
            {
                LoadFromFile();
            }
        }

        private void LoadFromFile()
        {
            Projects.Clear();
            var doc = XDocument.Load(_filePath);
            // A file with an unexpected root element leaves the list empty.
            if (doc.Root.Name.LocalName != "recentProjects")
                return;

            foreach (var pe in doc.Root.Elements("project"))
            {
                // Entries beyond the limit are ignored.
                if (Projects.Count >= MaxNumberOfItems)
                    return;

                var rp = RecentProject.Parse(pe);
                if (rp == null)
                    continue;

                Projects.Add(rp);
            }
        }

        public void Add(string path)
        {
            // string.Equals is ordinal and case-sensitive, so paths that differ only in case stay
            // separate entries. For example, with [A,B,C,D,E], Add(C) gives [C,A,B,D,E] and Add(F)
            // gives [F,A,B,C,D].
            var recentProjects = from rp in Projects where rp.Path.Equals(path) select rp;
            foreach (var rp in recentProjects.ToList())
            {
                Projects.Remove(rp);
            }
            Projects.Insert(0, new RecentProject(path));

            while (Projects.Count > MaxNumberOfItems)
            {
                Projects.RemoveAt(Projects.Count - 1);
            }

            Persist();           
        }

        public void Remove(RecentProject rp)
        {
            // Matched by instance, because RecentProject defines no equality of its own.
            Projects.Remove(rp);
            Persist();
        }

        public void Clear()
        {
            Projects.Clear();
            Persist();
        }

        private void Persist()
        {
            var doc = new XDocument();            
            var root = new XElement("recentProjects");
            doc.Add(root);

            foreach (var rp in Projects)
            {
                root.Add(rp.Render());
            }

            doc.Save(_filePath);
        }
    }
    
    public class RecentProject
    {
        public string Name { get { return System.IO.Path.GetFileNameWithoutExtension(this.Path); } }

        public string LastModification
        {
            get
            {
                // Looked up on disk on every read, so it changes as the file does.
                return File.Exists(Path) ? File.GetLastWriteTime(Path).ToString("yyyy-MM-dd HH:mm") : "<File Missing>";
            }
        }

        public string Path { get; private set; }

        public RecentProject(string path)
        {
            Path = path;
        }

        public XElement Render()
        {
            return new XElement("project", new XAttribute("path", Path));
        }

        /// <summary>
        /// Returns null instead of throwing for a missing element, another element name or a
        /// missing path attribute; the loader skips such entries.
        /// </summary>
        public static RecentProject Parse(XElement element)
        {
            if (element == null)
                return null;

            if (!element.Name.LocalName.Equals("project"))
                return null;

            if (element.Attribute("path") == null)
                return null;

            return new RecentProject(element.Attribute("path").Value);
        }

    }
}
