using System;
using System.IO;
using Calvalin.Util.Interfaces;
using Calvalin.Util;
using System.Reflection;

namespace Calvalin.E3Gui
{
    public class ApplicationVersionInformation : Calvalin.Util.Interfaces.IApplicationVersionInformation
    {
        public string ApplicationName
        {
            get
            {
                return "Northwind Power Designer";
            }
        }

        public Uri ApplicationIcon
        {
            get
            {
                return new Uri("pack://application:,,,/Resources/Econ.ico", UriKind.RelativeOrAbsolute);
            }
        }

        public string FileExtension
        {
            get { return ".epd"; }
        }

        public string ApplicationUpdateUrl { get { return "https://updates.example/software/data/manifest.xml"; } }

        public string ProductCode { get { return "BCE49330-129D-436D-AFF1-6FC56BD914FD"; } }

        public int EarliestProjectFileVersion { get { return 00; } }

        public string ProductName
        {
            get
            {
                return ApplicationName;
            }
        }

        public string ProductNumber
        {
            get
            {
                return "CXC 173 5018/1";
            }
        }

        public string FileDialogFilter
        {
            get
            {
                // With extension .epd this yields "<name> (*.epd)|*.epd": a description, a bar,
                // then the pattern that file dialogs filter on.
                return string.Format("{0} (*{1})|*{1}", ApplicationName, FileExtension);
            }
        }

        public EVersion Version
        {
            get
            {
                return EVersion.Parse("4.9.0");
            }
        }

        public string Copyright
        {
            get
            {
                // Taken from the entry assembly's AssemblyCopyrightAttribute, so it follows the
                // executable's assembly metadata.
                var attribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyCopyrightAttribute));
                return attribute.Copyright;
            }
        }

        /// <summary>
        /// Per-user, per-machine folder for application state such as recent.xml and the logs;
        /// created when missing.
        /// </summary>
        public string AppDataDir
        {
            get
            {
                // Directory.CreateDirectory does nothing if the folder already exists, so each
                // read both makes sure the folder exists and returns its full path under local
                // application data, a vendor folder and ApplicationName.
                return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Northwind", ApplicationName)).FullName;
            }
        }
        public string UserDataDir
        {
            get
            {
                // Unlike AppDataDir, this path under the user profile is only combined and never
                // created.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ApplicationName);
            }
        }
    }
}
