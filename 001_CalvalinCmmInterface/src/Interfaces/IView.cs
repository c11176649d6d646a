/*
 * View with a write-only ServiceLocator property and a read-write object DataContext.
 */
using System.Windows;
using Calvalin.Util.Interfaces;

namespace Calvalin.Cmm.Interface.Interfaces
{    
    public interface IView
    {
        IServiceLocator ServiceLocator { set; }
        
        object DataContext { get; set; }
    }
}
