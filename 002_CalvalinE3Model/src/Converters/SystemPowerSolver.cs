/*
 * Computes steady-state voltages and currents across a power tree and writes the results back into
 * the model. SystemPowerSolver connects each supply or rail to every load input or rail it powers,
 * seeds rail output currents, lets a graph solver propagate values, and then copies supply and
 * rail results into model parameters. Each connectable becomes a SystemPowerSolutionNode holding
 * named graph vertices. Current flows upstream from a sink's IIN into its source's summed IOUT,
 * and voltage flows downstream from the source's VOUT or LOAD_VOUT into the sink's VIN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
  /// <summary>
  /// Owns one graph solver whose vertices are grouped per connectable. Connect must be called for
  /// all edges before Init, and Init before Evaluate.
  /// </summary>
  internal class SystemPowerSolution
  {
    /// <summary>
    /// All vertices of every node live in this single graph, so edges can cross node boundaries.
    /// </summary>
    private readonly IGraphSolver _graph = new GraphSolver();

    /// <summary>
    /// Keyed by the node data objects themselves. SetupFromModel hands out one data object per
    /// connectable, which keeps one entry per connectable.
    /// </summary>
    public IDictionary<ISystemPowerSolverNodeData, SystemPowerSolutionNode> Nodes { get; } =
      new Dictionary<ISystemPowerSolverNodeData, SystemPowerSolutionNode>();


    #region Graph names

    /// <summary>
    /// These names serve both as sub-node names and as keys in the constants dictionary passed to
    /// vertex functions; WriteToModel reads sub-nodes back with matching string literals.
    /// </summary>
    private static string VIN = "VIN";
    private static string VOUT = "VOUT";
    private static string IOUT = "IOUT";
    private static string IIN = "IIN";

    private static string MODULE_VOUT = "MODULE_VOUT";
    private static string LOAD_VOUT = "LOAD_VOUT";

    private static string TEMPERATURE = "TEMPERATURE";
    private static string PCB_RESISTANCE = "PCB_RESISTANCE";
    private static string SENSE_AT_LOAD = "SENSE_AT_LOAD";

    private static string VOUT_MODEL = "VOUT_MODEL";
    private static string PD_MODEL = "PD_MODEL";
    private static string PD_VARS = "PD_VARS";
    private static string N_PHASES = "N_PHASES";

    #endregion

    /// <summary>
    /// Propagates values that changed since the last traversal, using SteadyState to decide when a
    /// vertex has stopped changing.
    /// </summary>
    public void Evaluate()
    {
      _graph.Traverse(PropagationMethod.OnInputChanged, 20);
    }

    /// <summary>
    /// Wires one power connection: the sink's input current feeds the source's IOUT sum, and for
    /// non-load sinks the source's voltage feeds the sink's VIN.
    /// </summary>
    public void Connect(ISystemPowerSolverNodeData src, ISystemPowerSolverNodeData sink)
    {
      var srcNode = GetOrCreateNode(src);
      var sinkNode = GetOrCreateNode(sink);

      _graph.AddEdge(sinkNode.GetSubNode(IIN), srcNode.GetSubNode(IOUT));

      // Load nodes have only an IIN vertex, so they receive no voltage edge.
      if (sink.Type == ConnectableType.LoadInput) return;
      // Supplies have only VOUT, while rails expose LOAD_VOUT, which already includes the board
      // drop.
      var srcVoltageNode = src.Type == ConnectableType.Supply ? VOUT : LOAD_VOUT;
      _graph.AddEdge(srcNode.GetSubNode(srcVoltageNode), sinkNode.GetSubNode(VIN));
    }

    // nodes of type PIM, POL, LDO, IBC
    private static bool IsRail(ConnectableType type) => type != ConnectableType.LoadInput && type != ConnectableType.Supply;

    /// <summary>
    /// Seeds IOUT on rails that nothing draws from, so their input current can still be derived
    /// from a configured output current.
    /// </summary>
    public void Init()
    {
      foreach (var nodePair in Nodes)
        if (IsRail(nodePair.Key.Type))
        {
          var iout = nodePair.Value.GetSubNode(IOUT);
          // A rail with connected sinks gets its IOUT from SumIout, so a configured value would
          // only be overwritten.
          if (iout == null || _graph.HasInput(iout, IIN)) continue; // iout is computed from connected sinks

          // Enumerating the Maybe yields at most one value, so IOUT stays unset when the rail has
          // no configured current.
          foreach (var i in nodePair.Key.GetIout())
            iout.Cast<double>().SetValue(i);
        }
    }

    /// <summary>
    /// Creates each node once per data object and caches it in Nodes, so repeated connections reuse
    /// the same vertices.
    /// </summary>
    private SystemPowerSolutionNode GetOrCreateNode(ISystemPowerSolverNodeData sysNode)
    {
      if (Nodes.ContainsKey(sysNode))
        return Nodes[sysNode];

      switch (sysNode.Type)
      {
        case ConnectableType.LoadInput:
          Nodes[sysNode] = CreateLoadNode(sysNode);
          break;
        case ConnectableType.Supply:
          Nodes[sysNode] = CreateSupplyNode(sysNode);
          break;
        case ConnectableType.PIM:
        case ConnectableType.IBC:
        case ConnectableType.POL:
        case ConnectableType.LDO:
          Nodes[sysNode] = CreateRailNode(sysNode);
          break;
        // Other types get no node and are not cached.
        default:
          return null;
      }

      return Nodes[sysNode];
    }

    /// <summary>
    /// A supply has a fixed VOUT taken from the model and an IOUT that sums every connected sink's
    /// IIN. It has no internal edges.
    /// </summary>
    private SystemPowerSolutionNode CreateSupplyNode(ISystemPowerSolverNodeData sysNode)
    {
      return CreatePowerSolutionNode(new[]
      {
        // value source
        Tup(_graph.CreateNode(VOUT, null, null, null, sysNode.GetVout()), Array.Empty<string>()),

        // aggregation function
        Tup(_graph.CreateNode(IOUT, SumIout, SteadyState, null, Maybe<double>.Nothing), Array.Empty<string>()),
      });
    }

    /// <summary>
    /// A load is a pure current sink: its IIN starts from the model value and feeds its source's
    /// IOUT.
    /// </summary>
    private SystemPowerSolutionNode CreateLoadNode(ISystemPowerSolverNodeData sysNode)
    {
      return CreatePowerSolutionNode(new[]
      {
        // value target
        Tup(_graph.CreateNode<double>(IIN, null, null, null, sysNode.GetIin()), Array.Empty<string>())
      });
    }

    /// <summary>
    /// Builds six vertices for a converter. VIN copies the upstream voltage, VOUT is either fixed,
    /// copied or modelled, and MODULE_VOUT, LOAD_VOUT and IIN are derived from VOUT and IOUT.
    /// </summary>
    private SystemPowerSolutionNode CreateRailNode(ISystemPowerSolverNodeData sysNode)
    {
      var constants = GetConstants(sysNode);
      // Initial value for MODULE_VOUT and LOAD_VOUT. Rails whose output follows their input start
      // from Vin, and the others start from their configured Vout.
      var constantVout = sysNode.UsesVoutModel ? sysNode.GetVin() : sysNode.GetVout();

      var voutInputs = Array.Empty<string>();
      Func<IFunctionValues, double> voutF = null;
      // Without a Vout model, voutF stays null and VOUT has no inputs, so it keeps the configured
      // value. With the flag set but incomplete constants, VOUT simply copies VIN.
      if (sysNode.UsesVoutModel)
      {
        var hasModel = SupportsVoutModel(constants);
        voutInputs = hasModel ? new[] {VIN, IOUT} : new[] {VIN};
        voutF = hasModel ? (Func<IFunctionValues, double>) CalcVoutFromModel : Copy;
      }

      // The dissipation model is used only if both the model and its vars were found. Otherwise
      // IIN assumes lossless conversion.
      Func<IFunctionValues, double> iinF = SupportsPdModel(constants) ? (Func<IFunctionValues, double>) CalcIin : CalcIinWoPdModel;

      return CreatePowerSolutionNode(new[]
      {
        // value source
        Tup(_graph.CreateNode<double>(VIN, Copy, SteadyState, null, sysNode.GetVin()), Array.Empty<string>()),

        // aggregated function dependent on converter (either by model or just copy)
        Tup(_graph.CreateNode(VOUT, voutF, SteadyState, constants, sysNode.GetVout()), voutInputs),

        // aggregation function
        Tup(_graph.CreateNode(IOUT, SumIout, SteadyState, constants, Maybe<double>.Nothing), Array.Empty<string>()),
        Tup(_graph.CreateNode(MODULE_VOUT, CalcModuleVout, SteadyState, constants, constantVout), new[] {VOUT, IOUT}),
        Tup(_graph.CreateNode(LOAD_VOUT, CalcLoadVout, SteadyState, constants, constantVout), new[] {VOUT, IOUT}),

        // aggregated function dependent on converter (either by model or just approximation)
        Tup(_graph.CreateNode(IIN, iinF, SteadyState, constants, Maybe<double>.Nothing), new[] {VIN, IOUT, MODULE_VOUT})
      });
    }

    // checks whether the constant values support calculating converter Vout
    // by regression or polynomial models
    private static bool SupportsVoutModel(IDictionary<string, object> constants) =>
      constants.ContainsKey(VOUT_MODEL) && constants.ContainsKey(TEMPERATURE) && constants.ContainsKey(N_PHASES);

    // checks whether the constant values support calculating converter Iout by polynomial power dissipation models
    private static bool SupportsPdModel(IDictionary<string, object> constants) =>
      constants.ContainsKey(PD_MODEL) && constants.ContainsKey(PD_VARS);

    /// <summary>
    /// Collects the optional per-rail values. A key is present only when the model supplied a
    /// value, which is what the Supports checks rely on.
    /// </summary>
    private static IDictionary<string, object> GetConstants(ISystemPowerSolverNodeData sysNode)
    {
      var constants = new Dictionary<string, object>();

      // Adds the key only when the Maybe holds a value.
      void Add<T>(string name, Maybe<T> mVal)
      {
        foreach (var val in mVal)
          constants[name] = val;
      }

      Add(SENSE_AT_LOAD, sysNode.GetSenseAtLoad());
      Add(PCB_RESISTANCE, sysNode.GetPcbResistance());
      Add(TEMPERATURE, sysNode.GetTemperature());
      Add(PD_MODEL, sysNode.GetPdModel());
      Add(VOUT_MODEL, sysNode.GetVoutModel());
      Add(PD_VARS, sysNode.GetPdVars());
      Add(N_PHASES, sysNode.GetNumberOfPhases());

      return constants;
    }

    // map node names to vertices, then add in/out edges inside
    private SystemPowerSolutionNode CreatePowerSolutionNode(ICollection<Tuple<IGraphSolverNode, IEnumerable<string>>>
      subGraph)
    {
      // Sub-nodes are indexed by vertex name; ToDictionary throws if two vertices share a name.
      var node = new SystemPowerSolutionNode(subGraph.ToDictionary(t => t.Item1.Name, t => t.Item1));

      // For each vertex, adds an edge from every listed input sub-node into it, forming the rail's
      // internal dependencies.
      foreach (var t in subGraph)
      foreach (var input in t.Item2)
        _graph.AddEdge(node.GetSubNode(input), node.GetSubNode(t.Item1.Name));

      return node;
    }

    /// <summary>
    /// Reads VOUT and IOUT from the incoming edges and PCB resistance and sense flag from
    /// constants, then delegates to the shared transfer function.
    /// </summary>
    private static double CalcModuleVout(IFunctionValues values) =>
      PowerTransferFunctions.ModuleVout(values.Single<double>(VOUT), values.Single<double>(IOUT),
        values.Single<double>(PCB_RESISTANCE), values.Single<bool>(SENSE_AT_LOAD));

    /// <summary>
    /// Needs every key that SupportsVoutModel checked, plus the VIN and IOUT inputs wired in
    /// CreateRailNode.
    /// </summary>
    private static double CalcVoutFromModel(IFunctionValues values) =>
      PowerTransferFunctions.ModelVout(values.Single<IOutputVoltageModel>(VOUT_MODEL), values.Single<double>(VIN),
        values.Single<double>(IOUT), values.Single<double>(TEMPERATURE), values.Single<int>(N_PHASES));

    // In current implementation LoadInput suppose to be connected only to supplies (Boards).
    private static double CalcLoadVout(IFunctionValues values)
    {
      // With remote sensing at the load, the regulator already compensates for the board drop, so
      // the load sees VOUT unchanged.
      var senseAtLoad = values.Single<bool>(SENSE_AT_LOAD);
      var vout = values.Single<double>(VOUT);

      if (senseAtLoad)
        return vout;

      var iOut = values.Single<double>(IOUT);
      var pcb = values.Single<double>(PCB_RESISTANCE);

      // Subtracts the board drop, scaled by 1E-3. For example, vout 1.2, iOut 5, pcb 4 gives 1.2 -
      // 5*4*0.001 = 1.18.
      return vout - iOut * pcb * 1E-3;
    }


    /// <summary>
    /// Sums the IIN of all connected sinks; with no sinks the sum is 0.
    /// </summary>
    private static double SumIout(IFunctionValues values) => values.All<double>(IIN).Sum();

    private static double CalcIin(IFunctionValues values)
    {
      var vOut = values.Single<double>(MODULE_VOUT);
      var iOut = values.Single<double>(IOUT);
      var vin = values.Single<double>(VIN);
      // The vars object comes from constants and is shared across calls, so each evaluation
      // overwrites its Vout, Iout and Vin before the model reads them.
      var pdv = values.Single<PolynomialModelConverterBase.Vars>(PD_VARS);
      // set input, using the module vout
      pdv.Vout = vOut;
      pdv.Iout = iOut;
      pdv.Vin = vin;
      // Input power is the dissipated power plus output power, divided by Vin. For example,
      // dissipation 2, vOut 1.0, iOut 10, vin 12 gives (2 + 10) / 12 = 1.0.
      return (values.Single<IPowerDissipationModel>(PD_MODEL).CalcPowerDissipation(pdv) + vOut * iOut) / vin;
    }

    // fallback power calculation used when converter has no pd model:
    // losses are ignored, Iin = Vout * Iout / Vin.
    private static double CalcIinWoPdModel(IFunctionValues values)
    {
      var vOut = values.Single<double>(MODULE_VOUT);
      var iOut = values.Single<double>(IOUT);
      var vin = values.Single<double>(VIN);
      // For example, vOut 1.0, iOut 10, vin 12 gives 10 / 12 ≈ 0.833.
      return vOut * iOut / vin;
    }

    // used as propagation function for nodes where target val is the same as source val.
    private static double Copy(IFunctionValues values) => values.First<double>();


    /// <summary>
    /// Treats a vertex as settled once its value moves by less than 1E-8.
    /// </summary>
    private static bool SteadyState(double oldVal, double newVal) => System.Math.Abs(oldVal - newVal) < 1E-8;

    private static Tuple<IGraphSolverNode, IEnumerable<string>> Tup(IGraphSolverNode n, IEnumerable<string> inp) =>
      Tuple.Create(n, inp);
  }

  /// <summary>
  /// Holds one connectable's named vertices inside the shared graph.
  /// </summary>
  internal class SystemPowerSolutionNode
  {
    private readonly IDictionary<string, IGraphSolverNode> _subNodes;

    public SystemPowerSolutionNode(IDictionary<string, IGraphSolverNode> subNodes)
    {
      _subNodes = subNodes;
    }

    /// <summary>
    /// Returns null for names the node lacks, such as VIN on a load node.
    /// </summary>
    public IGraphSolverNode GetSubNode(string name) => _subNodes.TryGetValue(name, out var node) ? node : null;

    /// <summary>
    /// Unlike GetSubNode, the indexer throws if the name is missing.
    /// </summary>
    public Maybe<T> GetSubNodeValue<T>(string name) => _subNodes[name].Cast<T>().Value;
  }

  /// <summary>
  /// Entry point that recomputes system power for a model in a single pass.
  /// </summary>
  public static class SystemPowerSolver
  {
    public static void UpdateSystemPower(IModel model)
    {
      var sps = new SystemPowerSolution();
      SetupFromModel(model, sps);
      // Init needs all edges in place, because it checks whether IOUT has inbound IIN edges.
      sps.Init();
      sps.Evaluate();
      WriteToModel(sps);
    }

    /// <summary>
    /// Sinks are load inputs and rails, and sources are supplies and rails, so rails appear on both
    /// sides of the tree.
    /// </summary>
    private static void SetupFromModel(IModel model, SystemPowerSolution sps)
    {
      var pim = model.GetLoadInputs().Cast<IConnectable>().Concat(model.GetRails()).ToList();
      var src = model.Supplies.Cast<IConnectable>().Concat(model.GetRails());

      var nodes = new Dictionary<IConnectable, ISystemPowerSolverNodeData>();

      // Memoizes one data object per connectable, so every Connect call for the same connectable
      // resolves to the same solution node.
      ISystemPowerSolverNodeData Get(IConnectable conn)
      {
        if (nodes.TryGetValue(conn, out var d)) return d;
        switch (conn)
        {
          case ISupply s:
            nodes[conn] = new SupplyNodeData(s);
            break;
          case ILoadInput li:
            nodes[conn] = new LoadNodeData(li);
            break;
          // Anything that is neither a supply nor a load input is cast to IRail, and this cast
          // throws if it is not one.
          default:
            nodes[conn] = new RailNodeData((IRail) conn);
            break;
        }

        return nodes[conn];
      }

      // Only connectables that take part in at least one power connection get nodes.
      foreach (var s in src)
      foreach (var sink in pim.Where(sink => s.IsSourceFor(sink, ConnectionType.Power)))
        sps.Connect(Get(s), Get(sink));
    }

    /// <summary>
    /// Copies solved values back into the model: supply output current, and rail input voltage,
    /// output current and input current. Unset values become 0, except VIN, which is written as a
    /// Maybe.
    /// </summary>
    private static void WriteToModel(SystemPowerSolution sps)
    {
      foreach (var kv in sps.Nodes)
      {
        switch (kv.Key)
        {
          case SupplyNodeData n:
            // Updates every IOUT value field found on the supply.
            var iout = n.Supply.FindValueField<double>("IOUT");
            foreach (var v in iout)
              v.Value = kv.Value.GetSubNodeValue<double>("IOUT").FromMaybe(0);
            break;
        }

        switch (kv.Key)
        {
          case RailNodeData n:
            // VIN is written as the user-configured value rather than the computed value.
            foreach (var p in n.Rail.FindParameter<double>(FunctionTypes.InputVoltageFunction, "VIN"))
              p.UserConfiguredValue = kv.Value.GetSubNodeValue<double>("VIN");
            foreach (var p in n.Rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "IOUT"))
              p.Value = kv.Value.GetSubNodeValue<double>("IOUT").FromMaybe(0);
            foreach (var p in n.Rail.FindParameter<double>(FunctionTypes.InputVoltageFunction, "IIN"))
              p.Value = kv.Value.GetSubNodeValue<double>("IIN").FromMaybe(0);
            break;
        }
      }
    }

    /// <summary>
    /// Adapts a rail to the solver, reading its values from parameters on the input and output
    /// voltage functions and from its product.
    /// </summary>
    private class RailNodeData : ISystemPowerSolverNodeData
    {
      public RailNodeData(IRail r)
      {
        Rail = r;
      }

      public IRail Rail { get; }

      #region Interface implementation

      public ConnectableType Type => Rail.ConnectableType;

      /// <summary>
      /// PIMs always use the model path. Other rails use it only for the two listed product types.
      /// </summary>
      public bool UsesVoutModel
      {
        get
        {
          if (Type == ConnectableType.PIM)
            return true;

          var productType = Rail.GetProduct().Type;
          return productType == ProductType.DigitalUnregulatedIntermediateBusConverter ||
                 productType == ProductType.DigitalSwitchedCapacitanceConverter;
        }
      }

      public Maybe<double> GetVin() => Pv<double>("VIN", FunctionTypes.InputVoltageFunction);

      public Maybe<double> GetVout() => Pv<double>("VOUT", FunctionTypes.OutputVoltageFunction);

      public Maybe<double> GetIout() => Pv<double>("IOUT", FunctionTypes.OutputVoltageFunction);

      /// <summary>
      /// Never read for rails, because their IIN is computed by CreateRailNode.
      /// </summary>
      public Maybe<double> GetIin() => throw new System.InvalidOperationException();

      public Maybe<double> GetTemperature() => Pv<double>("TEMPERATURE", FunctionTypes.OutputVoltageFunction);

      public Maybe<double> GetPcbResistance() => Pv<double>("PCB_RESISTANCE", FunctionTypes.OutputVoltageFunction);

      public Maybe<bool> GetSenseAtLoad() => Pv<bool>("SENSE_AT_LOAD", FunctionTypes.OutputVoltageFunction);

      /// <summary>
      /// Always holds a value, so N_PHASES is always present in the constants.
      /// </summary>
      public Maybe<int> GetNumberOfPhases() => new Maybe<int>(Rail.GetNumberOfPhases());

      public Maybe<IOutputVoltageModel> GetVoutModel() => Rail.GetProduct().OutputVoltageModel.ToMaybe();

      public Maybe<IPowerDissipationModel> GetPdModel() => Rail.GetProduct().PowerDissipationModel.ToMaybe();

      /// <summary>
      /// Present only when the MODULE_POWER_DISSIPATION parameter exists; it is then wrapped as
      /// polynomial-model vars.
      /// </summary>
      public Maybe<IPowerDissipationVars> GetPdVars() => Rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "MODULE_POWER_DISSIPATION")
        .Bind(p => new PolynomialModelConverterBase.Vars(new ConverterParameterData<double>(p, new ConverterBehaviorConstructor()), false) as IPowerDissipationVars);

      #endregion

      /// <summary>
      /// Yields Nothing when the parameter is missing or has no value.
      /// </summary>
      private Maybe<T> Pv<T>(string name, IFunctionType ft)
      {
        var p = Rail.FindParameter<T>(ft, name);
        return p.Bind(pa => pa.MValue);
      }
    }

    #region Stubs

    /// <summary>
    /// Only GetIin is overridden, because CreateLoadNode reads nothing else.
    /// </summary>
    private class LoadNodeData : EmptySystemNodeData, ISystemPowerSolverNodeData
    {
      private readonly ILoadInput _loadInput;

      public LoadNodeData(ILoadInput li)
      {
        _loadInput = li;
      }

      public ConnectableType Type => _loadInput.ConnectableType;

      /// <summary>
      /// Initial current drawn by the load, read from its IIN parameter.
      /// </summary>
      public override Maybe<double> GetIin() => _loadInput.GetParameterValue<double>("IIN");

      public bool UsesVoutModel => false; //not relevant
    }

    /// <summary>
    /// Only GetVout is overridden, because CreateSupplyNode reads nothing else.
    /// </summary>
    private class SupplyNodeData : EmptySystemNodeData, ISystemPowerSolverNodeData
    {
      public SupplyNodeData(ISupply s)
      {
        Supply = s;
      }

      public ISupply Supply { get; }

      public ConnectableType Type => Supply.ConnectableType;

      /// <summary>
      /// Taken from the supply's VOUT value field and used as the fixed source voltage.
      /// </summary>
      public override Maybe<double> GetVout() => Supply.FindValueField<double>("VOUT").Bind(vf => vf.MValue);

      public bool UsesVoutModel => false; // not relevant
    }

    /// <summary>
    /// Base for the non-rail data classes: every getter throws, so a getter that a node type does
    /// not override fails if it is called.
    /// </summary>
    private class EmptySystemNodeData
    {
      public virtual Maybe<double> GetVin() => throw new System.InvalidOperationException();

      public virtual Maybe<double> GetVout() => throw new System.InvalidOperationException();

      public virtual Maybe<double> GetIout() => throw new System.InvalidOperationException();

      public virtual Maybe<double> GetIin() => throw new System.InvalidOperationException();

      public virtual Maybe<double> GetTemperature() => throw new System.InvalidOperationException();

      public virtual Maybe<double> GetPcbResistance() => throw new System.InvalidOperationException();

      public virtual Maybe<bool> GetSenseAtLoad() => throw new System.InvalidOperationException();

      public virtual Maybe<int> GetNumberOfPhases() => throw new System.InvalidOperationException();

      public virtual Maybe<IOutputVoltageModel> GetVoutModel() => throw new System.InvalidOperationException();

      public virtual Maybe<IPowerDissipationModel> GetPdModel() => throw new System.InvalidOperationException();

      public virtual Maybe<IPowerDissipationVars> GetPdVars() => throw new System.InvalidOperationException();
    }

    #endregion
  }
}
