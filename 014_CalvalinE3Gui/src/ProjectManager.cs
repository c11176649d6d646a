using System;
using System.IO;
using System.Xml.Linq;
using Calvalin.Cmm.Interface.Interfaces;
using Calvalin.E3;
using Calvalin.E3.Model.Library;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Serialisation;
using Calvalin.Util;

namespace Calvalin.E3Gui
{
    /// <summary>
    /// New, open and save of projects (.epd files) with the model's own serialiser and the product
    /// library; the current project is also the service locator's IProject. Opened and saved files
    /// go to the front of the recent projects.
    /// </summary>
    public class ProjectManager : IProjectManager, IApplicationContext
    {
        private readonly ServiceLocator _serviceLocator;
        private readonly RecentProjects _recentProjects;
        private readonly Func<string> _askForSavePath;

        /// <param name="askForSavePath">Asks where to save a project that has no file yet; null cancels the save.</param>
        public ProjectManager(ServiceLocator serviceLocator, ModelLibrary modelLibrary, RecentProjects recentProjects,
            Func<string> askForSavePath)
        {
            _serviceLocator = serviceLocator;
            ModelLibrary = modelLibrary;
            _recentProjects = recentProjects;
            _askForSavePath = askForSavePath;
            _serviceLocator.Add<IProject>(null);
        }

        public ModelLibrary ModelLibrary { get; }

        /// <summary>
        /// The product library kept in the library directory, with the product definitions and load
        /// templates shipped in the definitions directory imported (known ones are only re-seen).
        /// </summary>
        public static ModelLibrary LoadModelLibrary(string libraryDirectory, string definitionsDirectory)
        {
            Directory.CreateDirectory(libraryDirectory);
            var modelLibrary = new ModelLibrary(libraryDirectory);
            if (Directory.Exists(definitionsDirectory))
                modelLibrary.ImportDirectory(definitionsDirectory);
            return modelLibrary;
        }

        /// <summary> The open project, null before the first new or open. </summary>
        public Project Project { get; private set; }

        public event EventHandler ProjectChanged;

        public void NewProject()
        {
            var model = ModelLibrary.MetaModel.CreateInstance();
            using (var transaction = model.Transaction())
            {
                ModelApi.InitModel(model);
                transaction.Commit();
            }

            SetProject(new Project(_serviceLocator, model, null));
        }

        public void DoOpenProject(string projectPath)
        {
            var model = ModelLibrary.MetaModel.CreateInstance();
            using (model.UnserialisingContext())
            using (var transaction = model.Transaction())
            {
                new ModelUnserialiser(ModelLibrary).Unserialise(model, XDocument.Load(projectPath).Root);
                transaction.Commit();
            }

            SetProject(new Project(_serviceLocator, model, projectPath));
            _recentProjects.Add(projectPath);
        }

        /// <summary> Saves to the project's file, asking for one when it has none yet. </summary>
        public void SaveProject()
        {
            SaveProject(Project.ProjectPath ?? _askForSavePath());
        }

        public void SaveProject(string projectPath)
        {
            if (projectPath == null)
                return;
            Project.ProjectPath = projectPath;
            Project.Save();
            _recentProjects.Add(projectPath);
        }

        private void SetProject(Project project)
        {
            Project?.Dispose();
            Project = project;
            Project.ProjectOpened();
            _serviceLocator.Add<IProject>(project);
            ProjectChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
