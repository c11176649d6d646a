/*
 * Context for filtering register instance templates, carrying the partial addresses of phases.
 */
using Calvalin.E3.Model.Model.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IRegisterContext
    {
        IEnumerable<IPartialRegisterAddress> PhaseAddresses { get; }
    }
}
