/*
 * A command element that holds other elements and offers predicate-based removal, plus block-level
 * error and retry settings.
 */
using System;
using System.Collections.Generic;

namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface ICommandBlock : ICommandElement
  {
    IEnumerable<ICommandElement> GetCommands();

    void RemoveAll(Predicate<ICommandElement> predicate);

    bool IgnoreError { get; }

    int Retries { get; }
  }
}
