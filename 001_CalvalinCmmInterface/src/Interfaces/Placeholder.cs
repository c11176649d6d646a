using System.Windows;
using System.Windows.Controls;
using Calvalin.Cmm.Interface.Interfaces.Monitoring;
using Calvalin.Cmm.Interface.Util;
using Calvalin.Util;
using Calvalin.Util.Fibers;

namespace Calvalin.Cmm.Interface.Interfaces
{
    /// <summary>
    /// Parent that reorders a given child node; the child should belong to this node's Children.
    /// </summary>
    public interface ITreeNodeReorderable : ITreeNode
    {
        void MoveUp(ITreeNode node);
        void MoveDown(ITreeNode node);
    }
}

namespace Calvalin.Cmm.Interface.Util
{
    /// <summary>
    /// Describes what a monitored point measures and the labels shown for it in the monitor and
    /// context menus.
    /// </summary>
    public interface IMeasurePoint
    {
        Unit Unit { get; }
        string MonitorText { get; }
        string ContextText { get; }
    }

    /// <summary>
    /// Kinds of monitored quantity; VidValue is a separate unit from Voltage.
    /// </summary>
    public enum Unit
    {
        Temperature,
        Voltage,
        Current,
        Power,
        VidValue
    }
}
