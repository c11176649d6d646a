/*
 * Visitor handed to command sets. It exposes service and singleton lookup, and takes main menu and
 * context menu registrations. Each registration carries an async run delegate and returns an entry
 * handle.
 */
using System;
using System.Threading.Tasks;
using Calvalin.Util.Interfaces;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ICommandVisitor
    {
        IServiceLocator ServiceLocator { get; }
        ISingletonFinder SingletonFinder { get; }
        IMainMenuEntry AddMainMenuEntry(string name, string[] menuPlacement, bool addToToolbar, Uri glyphUri, string tooltip, Func<Task> run);
        IContextMenuEntry AddContextMenuEntry(string name, bool isEnabled, Func<Task> run);
    }
}
