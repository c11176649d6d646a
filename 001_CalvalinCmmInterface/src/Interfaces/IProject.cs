/*
 * Project contract that joins singleton lookup and disposal with a service locator and root tree
 * nodes. It also carries a settable path, Save, a HasChanges flag and a deferred change event.
 */
using System;
using System.Collections.Generic;
using Calvalin.Util.Interfaces;

namespace Calvalin.Cmm.Interface.Interfaces
{
	public interface IProject : ISingletonFinder, IDisposable
    {
        IServiceLocator ServiceLocator { get; }
		IEnumerable<ITreeNode> TreeRoot { get; }
		string ObjectBrowserName { get; }
		string ProjectPath { get; set; }

        void ProjectOpened();

		void Save();
        bool HasChanges { get; }

        event EventHandler DeferredProjectChanged;
    }
}
