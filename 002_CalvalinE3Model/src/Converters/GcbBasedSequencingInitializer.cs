/*
 * Keeps rail functions set up for sequencing by their GCB_ID while they join or leave rails and
 * system functions. A rail function added to a rail gets an enable/disable control behaviour,
 * which is disposed and removed again when it leaves. A rail function added to a system function
 * is appended to a power-up chain: each member stores its predecessor's GCB_ID in
 * SEQUENCE_ORDER_UP and its successor's in SEQUENCE_ORDER_DOWN, with HAS_PREQUEL and HAS_SEQUEL
 * marking whether a link exists. Before removal the neighbours are relinked around the leaving
 * member, and after removal its sequencing parameters, copied enums and control-pin connections
 * are cleared.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
  internal class GcbBasedSequencingInitializer : IRailFunctionInitializer, ISystemFunctionInitializer
  {
    public void RailFunctionAdded(IRail rail, IRailFunction rf)
    {
      // The check keeps a behaviour that is already attached, so adding the same rail function
      // twice does not replace it.
      if (!rf.Has<SystemFunctionEnableDisableControlBehaviour>())
      {
        rf.Set<SystemFunctionEnableDisableControlBehaviour, SystemFunctionEnableDisableControlBehaviour>(
          new SystemFunctionEnableDisableControlBehaviour(rf));
      }
    }

    public void RemovingRailFunction(IRail rail, IRailFunction rf)
    {
    }

    public void RailFunctionRemoved(IRail rail, IRailFunction rf)
    {
      if (rf.Has<SystemFunctionEnableDisableControlBehaviour>())
      {
        // The behaviour is disposed before it is removed, so its resources are released while it
        // can still be reached.
        rf.Get<SystemFunctionEnableDisableControlBehaviour, SystemFunctionEnableDisableControlBehaviour>()
          .Value.Dispose();
        rf.Remove<SystemFunctionEnableDisableControlBehaviour, SystemFunctionEnableDisableControlBehaviour>();
      }
    }


    public void PhaseAdded(IRail rail, IRailFunction rf, IPhase rp)
    {
    }

    public void RemovingPhase(IRail rail, IRailFunction railFunction, IPhase rp)
    {
    }

    public void PhaseRemoved(IRail rail, IRailFunction railFunction, IPhase rp)
    {
    }

    public void RailFunctionAdded(ISystemFunction sf, IRailFunction rf)
    {
      if (!rf.Has<IDelayFallTimesHandler>())
      {
        // A handler for delay fall times takes precedence, and the flag is only forced on when
        // there is none.
        rf.SetParameterValue("USE_DELAY_FALL_TIMES", true);
      }

      var gcbId = GetGcbId(rf);
      var myIndex = sf.RailFunctions.IndexOf(rf);
      // Only a rail function that is not at index 0 has a predecessor that must now point down to
      // it.
      if (myIndex != 0)
    {
        UpdateFirstSequelRail(sf, gcbId);
      }
      // The predecessor is the chain's current tail, found before this rail function's own link
      // parameters are written; index 0 gets 0 and no prequel.
      var myPrequelGcbId = myIndex == 0 ? 0 : GetLastPowerUpGcbId(sf);

      EnableSequencing(rf, true);

      // The new member becomes the tail. For example, with chain 5→7 and new GCB_ID 9, the member
      // with GCB_ID 7 gets DOWN 9, and the new one gets UP 7 and DOWN 0.
      SetParameterValue(rf, "HAS_SEQUEL", false);
      SetParameterValue(rf, "SEQUENCE_ORDER_DOWN", 0);
      SetParameterValue(rf, "HAS_PREQUEL", myIndex != 0);
      SetParameterValue(rf, "SEQUENCE_ORDER_UP", myPrequelGcbId);

      if (myIndex != 0)
      {
        // copy parameter values from first, but they should not be dependent on first rail function.
        var r0 = sf.RailFunctions[0];
        CopyEnum(sf, r0, rf, "METHOD");
        CopyEnum(sf, r0, rf, "CONTROL_PIN_POLARITY");

        // Later rails share the control-pin net of the first rail's first socket; when that socket has no
        // connection, every socket is disconnected instead.
        var cs = r0.GetDeviceCtrlSockets().MaybeFirst().Bind(s => s.Connection);
        if (cs.HasValue)
        {
          foreach (var sock in rf.GetDeviceCtrlSockets())
          {
            ModelApi.Connect(cs.Value, sock);
          }
        }
        else
        {
          foreach (var sock in rf.GetDeviceCtrlSockets())
          {
            ModelApi.Disconnect(sock);
          }
        }
      }
    }

    private static void CopyEnum(ISystemFunction sf, IRailFunction mrf, IRailFunction rf, string name)
    {
      // The allowed values are the enum entries that every rail function of the system function
      // has in common; with none, nothing is copied.
      var allowed = sf.GetInCommonParameterEnums(name).ToObject();
      if (allowed == null || allowed.IsEmpty())
      {
        return;
      }

      var names = allowed.Select(e => e.Name).ToList();
      var curr = mrf.GetParameterEnumValue(name);
      // When the first rail function's value is allowed it is copied; otherwise every rail
      // function, the first included, is reset to the first allowed entry so all of them stay
      // equal.
      if (names.Contains(curr))
      {
        // copy to new rf
        rf.SetParameterEnumValue(name, curr);
      }
      else
      {
        // rail function missmatch AND replace all to match new
        foreach (var r in sf.RailFunctions)
        {
          r.SetParameterEnumValue(name, names.First());
        }
      }
    }

    public void RailFunctionMoved(ISystemFunction sf, IRailFunction rf)
    {
    }

    public void RemovingRailFunction(ISystemFunction sf, IRailFunction rf)
    {
      // This runs while the rail function is still part of the system function, because finding
      // its neighbours goes through its SystemFunction.
      UnlinkBeforeRemove(rf, "SEQUENCE_ORDER_UP", "HAS_PREQUEL");
      UnlinkBeforeRemove(rf, "SEQUENCE_ORDER_DOWN", "HAS_SEQUEL");
    }

    public void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf)
    {
      EnableSequencing(rf, false);
      if (!rf.Has<IDelayFallTimesHandler>())
      {
        // Forget delay fall times parameter.
        rf.UnsetParameterValue("USE_DELAY_FALL_TIMES");
      }

      rf.UnsetParameterValue("METHOD");
      rf.UnsetParameterValue("CONTROL_PIN_POLARITY");

      foreach (var sock in rf.GetDeviceCtrlSockets())
      {
        ModelApi.Disconnect(sock);
      }
    }

    private static void UpdateFirstSequelRail(ISystemFunction systemFunction, int gcbId)
    {
      var firstSequelRail =
        systemFunction.RailFunctions.First(rf => GetIsFirst(rf, "HAS_SEQUEL"));
      SetParameterValue(firstSequelRail, "SEQUENCE_ORDER_DOWN", gcbId);
      SetIsFirst(firstSequelRail, "HAS_SEQUEL", false);
    }

    /// <summary>
    /// A "first" here means the flag is false, so GetIsFirst and SetIsFirst store the negation of
    /// what they are given.
    /// </summary>
    private static bool GetIsFirst(IRailFunction railFunction, string order) =>
      !railFunction.GetParameterValue<bool>(order).Value;

    private static void SetIsFirst(IRailFunction railFunction, string order, bool isFirst)
    {
      SetParameterValue(railFunction, order, !isFirst);
    }

    private static void SetParameterValue<T>(IRailFunction rf, string parameterName, T value)
    {
      rf.SetParameterValue(parameterName, value);
    }

    private static int GetGcbId(IRailFunction rf)
    {
      return rf.GetParameterValue<int>("GCB_ID").Value;
    }

    private static void EnableSequencing(IRailFunction railFunction, bool enabled)
    {
      // Enabling lifts the TX inhibit and sets precise timing; disabling does the opposite and
      // also clears all four link parameters.
      SetParameterValue(railFunction, "GCB_TX_INHIBIT", !enabled);
      SetParameterValue(railFunction, "PRECISE_TIMING", enabled ? 1 : 0);
      if (enabled)
      {
        return;
      }

      SetParameterValue(railFunction, "HAS_SEQUEL", false);
      SetParameterValue(railFunction, "HAS_PREQUEL", false);
      SetParameterValue(railFunction, "SEQUENCE_ORDER_DOWN", 0);
      SetParameterValue(railFunction, "SEQUENCE_ORDER_UP", 0);
    }

    private static void UnlinkBeforeRemove(IRailFunction railFunction, string order, string hasPrevious)
    {
      // The successor inherits this member's link and flag. In chain A(1)→B(2)→C(3), removing B
      // gives C UP 1 with HAS_PREQUEL true; removing A gives B UP 0 with HAS_PREQUEL false, so B
      // becomes the head.
      var sequelGcb = railFunction.GetParameterValue<int>(order).Value;
      var shouldBeReplaced = GetRailFunctionThatPointsOnMe(railFunction, order, hasPrevious);
      if (shouldBeReplaced != null)
      {
        var isFirst = GetIsFirst(railFunction, hasPrevious);
        SetParameterValue(shouldBeReplaced, order, sequelGcb);
        SetIsFirst(shouldBeReplaced, hasPrevious, isFirst);
      }
    }

    private static IRailFunction GetRailFunctionThatPointsOnMe(
      IRailFunction railFunction,
      string order,
      string hasPrevious)
    {
      var gcbId = GetGcbId(railFunction);
      // A match must support the parameter, hold this GCB_ID in it and have its flag set, so an
      // unlinked value of 0 is not followed.
      return railFunction.SystemFunction.RailFunctions.FirstOrDefault(
        rf => rf.SupportsParameter(order) && rf.GetParameterValue<int>(order).Value == gcbId &&
              rf.GetParameterValue<bool>(hasPrevious).Value);
    }

    private static int GetLastPowerUpGcbId(ISystemFunction sf)
    {
      // The walk starts at a member without a prequel and follows successors until none is found,
      // returning the GCB_ID of the last one.
      var firstRf = sf.RailFunctions.FirstOrDefault(rf => GetIsFirst(rf, "HAS_PREQUEL"));
      if (firstRf == null)
      {
        return 0;
      }

      // The walk is capped at the number of rail functions, so a chain that loops ends with 0
      // instead of running forever.
      foreach (var _ in Enumerable.Range(0, sf.RailFunctions.Count))
      {
        var nextRf = GetRailFunctionThatPointsOnMe(
          firstRf,
          "SEQUENCE_ORDER_UP",
          "HAS_PREQUEL");
        if (nextRf == null)
        {
          return GetGcbId(firstRf);
        }

        firstRf = nextRf;
      }

      return 0;
    }
  }
}
