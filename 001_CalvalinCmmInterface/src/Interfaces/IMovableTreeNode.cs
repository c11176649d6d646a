/*
 * Node that reports whether it can move up or down and exposes both moves.
 */
namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IMovableTreeNode
    {
        bool CanMoveUp { get; }
        bool CanMoveDown { get; }
        void MoveUp();
        void MoveDown();
    }
}
