/*
 * Declares a name setter plus awaitable notifications for entering, recording an exception,
 * cancellation, failure and success.
 */
using System;
using System.Threading.Tasks;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ICommandContext
    {
        void SetCommandName(string name);
        Task Enter();
        Task SetError(Exception ex);
        Task Cancelled();
        Task Failed();
        Task Success();
    }
}
