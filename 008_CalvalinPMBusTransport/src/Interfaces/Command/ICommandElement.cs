using Calvalin.Util;
using System;
using System.Collections.Generic;

namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface ICommandElement
  {
    /// <summary>
    /// Calls exactly the one action that matches the element's concrete kind.
    /// </summary>
    void Apply(Action<ICommandBlock> a0, Action<ISMBusCommand> a1, Action<IDelayCommand> a2, Action<ISetAddressCommand> a3, Action<ICommentCommand> a4);

    /// <summary>
    /// Enumerates this element and, for blocks, the elements nested under it.
    /// </summary>
    IEnumerable<ICommandElement> Traverse();

    bool Has<T>();

    Maybe<T> Get<T>();

    /// <summary>
    /// Like Get, but also removes the value from the element.
    /// </summary>
    Maybe<T> Pop<T>();

    void Set<T>(T value);

    void Remove<T>();
  }
}
