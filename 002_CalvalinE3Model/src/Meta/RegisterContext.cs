/*
 * Holds the phase addresses used to filter a register class's instance templates to the applicable
 * addresses.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
  public class RegisterContext : IRegisterContext
    {
    public IEnumerable<IPartialRegisterAddress> PhaseAddresses { get; }

    public RegisterContext(IEnumerable<IPartialRegisterAddress> phaseAddresses)
      {
      PhaseAddresses = phaseAddresses;
      }
    }
}
