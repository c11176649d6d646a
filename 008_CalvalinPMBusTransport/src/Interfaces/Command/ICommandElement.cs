/*
 * Common contract for every node in a command tree. Apply takes one callback per element kind
 * (block, SMBus command, delay, set-address, comment), Traverse enumerates elements, and the
 * generic members read and write typed values, with Get and Pop returning Maybe.
 */
using Calvalin.Util;
using System;
using System.Collections.Generic;

namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface ICommandElement
  {
    void Apply(Action<ICommandBlock> onBlock, Action<ISMBusCommand> onCommand, Action<IDelayCommand> onDelay, Action<ISetAddressCommand> onSetAddress, Action<ICommentCommand> onComment);

    IEnumerable<ICommandElement> Traverse();

    bool Has<T>();

    Maybe<T> Get<T>();

    Maybe<T> Pop<T>();

    void Set<T>(T value);

    void Remove<T>();
  }
}
