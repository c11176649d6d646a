using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvalin.Cmm.Interface.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Model.Serialisation;
using Calvalin.Util;
using Calvalin.Util.Interfaces;

namespace Calvalin.E3Gui
{
    /// <summary>
    /// The open project: its model and the .epd file it is saved to (null until first saved).
    /// HasChanges is true while the model differs from what was last opened or saved.
    /// </summary>
    public class Project : IProject
    {
        public Project(IServiceLocator serviceLocator, IModel model, string projectPath)
        {
            ServiceLocator = serviceLocator;
            Model = model;
            ProjectPath = projectPath;
            Model.TransactionEnded += OnTransactionEnded;
        }

        public IModel Model { get; }

        public IServiceLocator ServiceLocator { get; }

        /// <summary> The program shows no project tree. </summary>
        public IEnumerable<ITreeNode> TreeRoot => Enumerable.Empty<ITreeNode>();

        public string ObjectBrowserName => "Project";

        public string ProjectPath { get; set; }

        public bool HasChanges => !Model.IsPersisted;

        public event EventHandler DeferredProjectChanged;

        /// <summary> The model as opened is the saved state, with nothing to undo. </summary>
        public void ProjectOpened()
        {
            Model.ClearUndoRedoCheckPoints();
            Model.SetPersistedPoint();
        }

        /// <summary> Writes the model to ProjectPath with the model's own serialiser. </summary>
        public void Save()
        {
            new XDocument(new ModelSerialiser().Serialise(Model)).Save(ProjectPath);
            Model.SetPersistedPoint();
        }

        public Maybe<T> FindSingleton<T>()
        {
            return Model is T model ? new Maybe<T>(model) : Maybe<T>.Nothing;
        }

        public void Dispose()
        {
            Model.TransactionEnded -= OnTransactionEnded;
        }

        private void OnTransactionEnded(object sender, EventArgs e)
        {
            DeferredProjectChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
