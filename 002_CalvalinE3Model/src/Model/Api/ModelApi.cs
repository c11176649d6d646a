/*
 * Builds and edits a configuration model made of rail groups, rails, devices, phases, rail and
 * system functions, loads, supplies and socket connections. Elements are created from their model
 * classes through InstantiateAllBase, which lines a composite up with its class templates by
 * position. The structural edits keep several links in step: a phase's Rail and the rail's Phases
 * list, a parameter's Fields and each field's Users, and a socket's Connection and the
 * connection's Sockets. Some work is deferred with AddTransactionFinaliser at a given Priority, so
 * it runs when the transaction finalises rather than at once. That deferred work includes
 * pin-strap addresses, phase and cell-device counts, forcing parameters to fields, RAM-value
 * invalidation and current-sharing cleanup.
 */
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Calvalin.E3.Model.Model.Api
{
    /// <summary>
    /// Has no fields; every method works on the elements passed in and on the model reached through
    /// their Root.
    /// </summary>
    public static class ModelApi
    {
        /// <summary>
        /// Lines the board interfaces up with their classes and gives each one its sockets, then
        /// makes sure the model has at least one system. Running it again on the same model reuses
        /// the instances that already exist and does not add a second system.
        /// </summary>
        public static void InitModel(IModel model)
        {
            InstantiateAll(model.ModelClass.BoardInterfaceClasses, model.BoardInterfaces);
            foreach (var boardInterface in model.BoardInterfaces)
                InstantiateAllSockets(boardInterface);

            // Only an empty Systems list gets the default "System" entry, so a model that already
            // has systems keeps them unchanged.
            if (model.Systems.IsEmpty())
            {
                var system = model.ModelClass.SystemClass.CreateInstance(model);
                system.Name = "System";
                model.Systems.Add(system);
            }
        }

        /// <summary>
        /// Creates RailGroup and Rail instance for given Product and deviceAddress and adds it to the model's RailGroups list.
        /// </summary>
        public static IRail CreateRail(IModel model, IProduct product, byte deviceAddress)
            => CreateRailGroup(model, product, deviceAddress).Rails.First();

        /// <summary>
        /// Creates RailGroup and Rail instance for given Product and device addresses and adds it to the model's RailGroups list.
        /// </summary>
        public static IRail CreateRail(IModel model, IProduct product, IEnumerable<byte?> addresses)
            => CreateRailGroup(model, product, addresses).Rails.First();

        /// <summary>
        /// Creates RailGroup and Rail instance for given Product and adds it to the model's RailGroups list.
        /// </summary>
        public static IRail CreateRail(IModel model, IProduct product)
            => CreateRailGroup(model, product).Rails.First();

        /// <summary>
        /// Creates RailGroup and Rail instance for given Product and device addresses and adds it to the model's RailGroups list.
        /// </summary>
        public static IRailGroup CreateRailGroup(IModel model, IProduct product,
            IEnumerable<byte?> addresses)
        {
            // The steps run in this order: create the group, give it a multi-rail name, create and
            // name the rail, create the devices, initialise the rail, and add the group to the
            // model last. Because the group joins the model at the end, the name scans see only
            // the other groups.
            var railGroup = product.RailGroupClass.CreateInstance(model);

            if (railGroup.SupportsMultiRail)
                railGroup.Name = FindNewMultiRailName(model);

            var rail = product.RailClass.CreateInstance(model);
            rail.Name = FindNewRailName(model);
            railGroup.Rails.Add(rail);
            // Materialised once because the addresses are both indexed and counted below. The
            // cell-device branch reads the first element, so that path needs at least one address.
            var adrs = addresses.ToList();

            // A cell-device rail always gets exactly one device, whatever the number of addresses.
            // The other addresses only show up in NUMBER_OF_CELL_DEVICES. For example, three
            // addresses give one device addressed with the first one and a parameter value of 2.
            if (rail.SupportsCellDevices())
            {
                var device = CreateDevice(model, product.DeviceClass, railGroup);
                device.Address = adrs[0].ToMaybe();
                // The address pin straps are set at Register priority when the transaction
                // finalises, using the device captured by the lambda.
                rail.Root.AddTransactionFinaliser(Priority.Register, () => device.SetAddressPinStraps());

                foreach (var rf in rail.FindRailFunction(FunctionTypes.CurrentSharingFunction))
                foreach (var numberCellDevicesParam in rf.GetParameter<int>("NUMBER_OF_CELL_DEVICES"))
                {
                    // The value is written now, but pushing it into the underlying fields waits
                    // for a Parameter-priority finaliser.
                    numberCellDevicesParam.Value = adrs.Count - 1;
                    rail.Root.AddTransactionFinaliser(Priority.Parameter, () =>
                        rf.ForceToFields<int>("NUMBER_OF_CELL_DEVICES"));
                }
            }
            else
                foreach (var address in adrs)
                {
                    // Outside the cell-device case, each address gets its own device.
                    var device = CreateDevice(model, product.DeviceClass, railGroup);
                    device.Address = address.ToMaybe();
                    rail.Root.AddTransactionFinaliser(Priority.Register, () => device.SetAddressPinStraps());
                    // A rail with a variable number of phases keeps a single device. The loop
                    // stops after the first one and leaves the phase count to a deferred
                    // SetNumberOfPhases. For example, three addresses give one device and
                    // SetNumberOfPhases(3).
                    if (rail.SupportsVariableNumberOfPhases())
                    {
                        rail.Root.AddTransactionFinaliser(Priority.Parameter, () => 
                            rail.SetNumberOfPhases(adrs.Count));
                        break;
                    }
                }

            InvalidateDeviceRamValuesWithFinaliser(model);
            // Runs after the devices exist, because initialisation links parameters to the bit
            // fields of the rail's phases and copies vset settings from the first phase.
            InitRail(rail);

            model.RailGroups.Add(railGroup);

            return railGroup;
        }

        /// <summary>
        /// Turns a single rail into one rail per phase of the first device. Groups whose product
        /// has no multi-rail support, and groups that are already multi-rail, are left alone. GCB
        /// sockets are disconnected for the duration of the change and connected again at the end.
        /// </summary>
        public static void MakeRailGroupMultiOutput(IRailGroup rg)
        {
            if (!rg.SupportsMultiRail || rg.IsMultiRail)
                return;

            var model = rg.Root;
            var rail = rg.Rails[0];

            foreach (var device in rg.Devices)
                TryDisableGcbConnection(device);

            // Removes the phases of every device after the first. Copied with ToList because
            // removing phases can drop dangling devices from rg.Devices while it is being
            // enumerated.
            foreach (var device in rg.Devices.Skip(1).ToList())
                foreach (var phase in device.Phases)
                    RemoveRailPhase(rail, phase);

            // Copied with ToList because the loop removes phases from the list it walks. For
            // example, three phases leave phase 0 on the original rail and give each of the other
            // two a new rail.
            foreach (var phase in rail.Phases.Skip(1).ToList())
            {
                var newRail = rg.Product.RailClass.CreateInstance(model);
                newRail.Name = FindNewRailName(model);
                rg.Rails.Add(newRail);
                RemoveRailPhase(rail, phase);
                phase.Rail = newRail;
                AddRailPhase(newRail, phase);
                // Initialised only after the phase is attached, so the new rail's fields and
                // functions resolve against that phase.
                InitRail(newRail);

                // Each new rail is connected to every power source of the original rail, so all
                // outputs keep the same supply.
                foreach (var source in rail.GetPowerSource<IConnectable>())
                    Connect(ConnectionType.Power, source, newRail);
            }

            foreach (var device in rg.Devices)
                TryEnableGcbConnection(device);
        }

        /// <summary>
        /// Merges the group back into a single rail. The first phase of each extra rail is moved
        /// onto the first rail, and the extra rail is then deleted and removed from the group. GCB
        /// sockets are disconnected while this happens and connected again at the end.
        /// </summary>
        public static void MakeRailGroupSingleOutput(IRailGroup rg)
        {
            if (!rg.SupportsMultiRail || !rg.IsMultiRail)
                return;

            foreach (var device in rg.Devices)
                TryDisableGcbConnection(device);

            var railToKeep = rg.Rails[0];

            foreach (var rail in rg.Rails.Skip(1).ToList())
            {
                var phase = rail.Phases[0];
                // The phase has to be moved before DeleteRail runs, because DeleteRail sets Rail
                // to null on every phase still listed on the rail it deletes.
                RemoveRailPhase(rail, phase);
                phase.Rail = railToKeep;
                AddRailPhase(railToKeep, phase);
                DeleteRail(rg, rail);
                rg.Rails.Remove(rail);
            }

            // The rail now spans more phases, so its parameters' bit-field links are rebuilt.
            RelinkParameters(railToKeep);

            foreach (var device in rg.Devices)
                TryEnableGcbConnection(device);
        }

        /// <summary>
        /// Removes the last phase of the first rail again and again. The loop only ends because
        /// RemoveRailPhase drops a device once none of its phases is on a rail. For example, a
        /// device with two phases takes two passes to disappear.
        /// </summary>
        public static void MakeRailGroupSingleDevice(IRailGroup rg)
        {
            while (rg.Devices.Count > 1)
            {
                var rail = rg.Rails[0];
                RemoveRailPhase(rail, rail.Phases.Last());
            }
        }

        /// <summary>
        /// Adds one phase, or a cloned device, only when the group has fewer than two devices;
        /// otherwise it does nothing.
        /// </summary>
        public static void MakeRailGroupMultiDevice(IRailGroup rg)
        {
            if (rg.Devices.Count < 2)
                AddRailPhase(rg.Rails[0]);
        }

        /// <summary>
        /// Defers the actual clearing to an Attribute-priority finaliser and sends the notification
        /// with true. InvalidateDeviceRamValues below clears at once and sends false.
        /// </summary>
        public static void InvalidateDeviceRamValuesWithFinaliser(IModel m)
        {
            m.AddTransactionFinaliser(Priority.Attribute, () => DoInvalidateDeviceRamValues(m));
            m.OnInvalidateRamValues(true);
        }

        public static void InvalidateDeviceRamValues(IModel m)
        {
            DoInvalidateDeviceRamValues(m);
            m.OnInvalidateRamValues(false);
        }

        /// <summary>
        /// Removes cached RAM values from every register of every device in the model. A register's
        /// bit-field RAM values and coefficient RAM values are only checked when the register
        /// itself has a RAM value.
        /// </summary>
        private static void DoInvalidateDeviceRamValues(IModel m)
        {
            foreach (var rg in m.RailGroups)
            foreach (var d in rg.Devices)
            foreach (var r in d.Registers)
                if (r.Has<IRamValue>())
                {
                    r.Remove<IRamValue, byte[]>();
                    foreach (var bf in r.BitFields)
                    {
                        if (bf.Has<IRamValue>())
                            bf.Remove<IRamValue, byte[]>();
                        if (bf.Has<ICoefficientsRamValue>())
                            bf.Remove<ICoefficientsRamValue, Coefficients>();
                    }
                }
        }

        /// <summary>
        /// Creates RailGroup and Rail instance for given Product and deviceAddress and adds it to the model's RailGroups list.
        /// </summary>
        public static IRailGroup CreateRailGroup(IModel model, IProduct product, byte deviceAddress)
            => CreateRailGroup(model, product, new byte?[] { deviceAddress });

        /// <summary>
        /// Creates RailGroup and Rail instance for given Product and adds it to the model's RailGroups list.
        /// </summary>
        public static IRailGroup CreateRailGroup(IModel model, IProduct product)
            => CreateRailGroup(model, product, new byte?[1]);

        /// <summary>
        /// On a rail with a variable number of phases, this only increments the count. Otherwise
        /// the first phase's device is cloned as a slave into the rail's group. The rail therefore
        /// grows by that device's full phase count, after which its parameters are relinked and RAM
        /// values invalidated.
        /// </summary>
        public static void AddRailPhase(IRail rail)
        {
            if (rail.SupportsVariableNumberOfPhases())
            {
                rail.IncrementNumberOfPhases();
                return;
            }

            CloneDevice(rail.Phases[0].Device, rail.GetAncestor<IRailGroup>().Value, true);
            RelinkParameters(rail);
            InvalidateDeviceRamValuesWithFinaliser(rail.Root);
        }

        /// <summary>
        /// The order matters here. Pin straps, value fields and sockets must exist before
        /// UpdateValueFields sets defaults. Rail functions must be created before RelinkParameters,
        /// so that their parameters are linked too.
        /// </summary>
        internal static void InitRail(this IRail rail, bool setRailColor = true)
        {
            if (setRailColor)
                SetRailColor(rail);
            InstantiateAllPinStraps(rail);
            InstantiateAllValueFields(rail);
            InstantiateAllSockets(rail);

            UpdateValueFields(rail, rail.GetProduct());

            CreateAndAddAllRailFunctions(rail);
            RelinkParameters(rail);

            // Any vset pin strap on the rail that is not yet configured takes its Setting from a
            // configured vset pin strap on the first phase. If several are configured, the last
            // one wins; if none is, the strap stays unconfigured.
            var vsetPinStraps = rail.GetVsetPinStrap()
                .Where(ps => !ps.IsConfigured);

            foreach (var vsetPinStrap in vsetPinStraps)
            {
                var matchingPs = rail.Phases[0].GetVsetPinStrap()
                    .Where(ps => ps.IsConfigured);

                foreach (var ps in matchingPs) vsetPinStrap.Setting = ps.Setting;
            }
        }

        /// <summary>
        /// Picks the smallest non-negative colour index that no rail in the model uses. For
        /// example, if the used indices are {0, 1, 3}, the rail gets 2. If the rail is already
        /// reachable from the model, its own current index counts as used.
        /// </summary>
        public static void SetRailColor(this IRail rail)
        {
            var colors = rail.Root.GetRails().Select(r => r.ColorIndex).ToHashSet();

            var color = 0;
            while (colors.Contains(color))
                color++;

            rail.ColorIndex = color;
        }

        /// <summary>
        /// Once every rail has been deleted, each phase has a null Rail, so CleanupDevices treats
        /// every device as dangling and removes it. After that the group leaves the model and RAM
        /// values are invalidated at once.
        /// </summary>
        public static void DeleteRailGroup(IRailGroup rg)
        {
            var model = rg.Root;

            foreach (var r in rg.Rails.ToList())
                DeleteRail(rg, r);

            CleanupDevices(rg);

            model.RailGroups.Remove(rg);
            InvalidateDeviceRamValues(model);
        }

        /// <summary>
        /// Takes the rail out of every system function that contains it, breaks its parameter
        /// links, disconnects and clears its sockets, drops its functions and detaches its phases.
        /// It does not remove the rail from rg.Rails; callers do that or discard the whole group.
        /// </summary>
        private static void DeleteRail(IRailGroup rg, IRail rail)
        {
            foreach (var sf in rg.Root.SystemFunctions)
            {
                if (sf.Contains(rail))
                    RemoveRail(rail, sf);
            }

            UnlinkParameters(rail);
            Disconnect(rail);

            rail.RailFunctions.Clear();

            foreach (var phase in rail.Phases)
                phase.Rail = null;
        }

        /// <summary>
        /// Creates a device and the device's phases and adds it to the model.
        /// </summary>
        public static IDevice CreateDevice(IModel model, IDeviceClass dc, IRailGroup railGroup, int? numberOfPhases = null)
        {
            // The phase count falls back to the product's count. CloneDevice passes the source
            // device's count here, so a clone matches the device it was cloned from.
            var device = dc.CreateInstance(model);
            device.Name = device.ModelClass.Name;
            InstantiateAll(new PhaseContext(numberOfPhases ?? dc.Product.NumberOfPhases), device.ModelClass.PhaseClasses, device.Phases);

            // In a multi-rail group, phase i goes to rail i, which needs at least as many phases
            // as rails. Otherwise every phase goes to the group's only rail.
            if (railGroup.IsMultiRail)
                foreach (var i in Enumerable.Range(0, railGroup.Rails.Count))
                    device.Phases[i].Rail = railGroup.Rails[i];
            else
                foreach (var phase in device.Phases)
                    phase.Rail = railGroup.Rails[0];

            InstantiateAllPinStraps(device);
            // Registers come after the phases because RegisterContext is built from the phase
            // addresses.
            InstantiateAllRegisters(device);
            InstantiateAllMemoryBlocks(device);
            InstantiateAllValueFields(device);
            InstantiateAllSockets(device);

            railGroup.Devices.Add(device);

            // Each phase is registered on its rail through AddRailPhase. That keeps phases of one
            // device next to each other and may add a current-sharing function once the rail
            // exceeds the product's phase count.
            if (railGroup.IsMultiRail)
                foreach (var i in Enumerable.Range(0, railGroup.Rails.Count))
                    AddRailPhase(railGroup.Rails[i], device.Phases[i]);
            else
                foreach (var phase in device.Phases)
                    AddRailPhase(railGroup.Rails[0], phase);

            InitDevice(model, device);

            return device;
        }

        /// <summary>
        /// Joins every PMBus socket to the model's PMBus connection and every GCB socket to its GCB
        /// connection, creating either connection when it is missing. All devices therefore share
        /// the same bus connections.
        /// </summary>
        private static void InitDevice(IModel model, IDevice device)
        {
            foreach (var socket in device.GetPMBusSocket())
                Connect(FindOrCreatePMBusConnection(model), socket);

            foreach (var socket in device.GetGCBSocket())
                Connect(FindOrCreateGCBConnection(model), socket);
        }

        /// <summary>
        /// Used to bracket structural changes: GCB sockets are detached first and joined again by
        /// TryEnableGcbConnection afterwards. A socket with no connection is skipped by Disconnect.
        /// </summary>
        private static void TryDisableGcbConnection(IDevice device)
        {
            foreach (var socket in device.GetGCBSocket())
                Disconnect(socket);
        }

        private static void TryEnableGcbConnection(IDevice device)
        {
            foreach (var socket in device.GetGCBSocket())
                Connect(FindOrCreateGCBConnection(device.Root), socket);
        }

        /// <summary>
        /// Copies a group with new rail names, cloned devices, copied values and parameters, and
        /// the same sink connections. In the multi-rail case the first device is cloned only once,
        /// because CreateDevice spreads its phases over the new rails by index. In the single-rail
        /// case every distinct device on the rail is cloned in phase order.
        /// </summary>
        public static void DuplicateRailGroup(IRailGroup rg)
        {
            var model = rg.Root;
            var product = rg.Product;
            var newRg = product.RailGroupClass.CreateInstance(model);

            if (rg.IsMultiRail)
            {
                foreach (var _ in Enumerable.Range(0, rg.Rails.Count))
                    newRg.Rails.Add(product.RailClass.CreateInstance(model));

                // Cloned with toSlaveDevice false, so pin-strap settings are copied as they are,
                // without slave mapping.
                CloneDevice(rg.Rails[0].Phases.Select(p => p.Device).First(), newRg, false);
                model.RailGroups.Add(newRg);

                foreach (var i in Enumerable.Range(0, newRg.Rails.Count))
                {
                    var newRail = newRg.Rails[i];
                    var rail = rg.Rails[i];
                    // Rails are initialised and named one at a time after the group has joined the
                    // model. That way each FindNewRailName call sees the names already given to
                    // the earlier new rails.
                    InitRail(newRail);
                    newRail.Name = FindNewRailName(model);
                    CopyValueFields(rail, newRail);
                    CopyParametersWithoutFields(rail, newRail);
                    ConnectClonedSockets(rail, newRail);
                }
            }
            else
            {
                var newRail = product.RailClass.CreateInstance(model);
                newRg.Rails.Add(newRail);
                newRail.Name = FindNewRailName(model);

                var rail = rg.Rails.Single();
                foreach (var device in rail.Phases.Select(p => p.Device).Distinct())
                    CloneDevice(device, newRg, false);

                InitRail(newRail);
                CopyValueFields(rail, newRail);
                CopyParametersWithoutFields(rail, newRail);
                model.RailGroups.Add(newRg);
                ConnectClonedSockets(rail, newRail);
            }

            if (newRg.SupportsMultiRail)
                newRg.Name = FindNewMultiRailName(model);
        }

        /// <summary>
        /// Pin straps whose class name starts with PMBUS_ADDRESS are not copied, so a copy does not
        /// take over the source's address straps. Value fields use an exact name match instead.
        /// </summary>
        private static bool ShouldCopyPinStrap(IPinStrap pss)
        {
            return !pss.ModelClass.Name.StartsWith("PMBUS_ADDRESS");
        }

        private static bool ShouldCopyValueField(IValueField vf)
        {
            var vfc = vf.ModelClass;
            return !"PMBUS_ADDRESS".Equals(vfc.Name);
        }

        /// <summary>
        /// A target bit field is written unless it is a GCB_ID that is already user-configured. In
        /// other words, a GCB_ID set by the user on the target is kept, and every other bit field
        /// is overwritten.
        /// </summary>
        private static bool ShouldCopyToBitField(IBitField bf)
        {
            return !"GCB_ID".Equals(bf.ModelClass.Name) || !bf.UserConfigured;
        }

        /// <summary>
        /// For each target value field except PMBUS_ADDRESS, values are copied from the source
        /// field with the same class. Target fields with no counterpart in the source are left
        /// unchanged.
        /// </summary>
        private static void CopyValueFields<T>(T source, T target) where T:IValueFieldContainer
        {
            foreach (var vf in target.ValueFields.Where(ShouldCopyValueField))
            foreach (var sourceVf in source.FindValueField(vf.ModelClass))
                vf.TryCopyValuesFrom(sourceVf);
        }

        // Can't use InitModel* CopyBitFields as it would copy all bit fields
        private static void CopyBitFields(IDevice source, IDevice target)
        {
            // Goes through every register class, every possible address for it and every bit-field
            // class. Only user-configured source bit fields are copied.
            foreach (var rc in target.ModelClass.RegisterClasses)
            foreach (var addr in rc.GetAllPossibleAddresses())
            foreach (var bfc in rc.BitFieldClasses)
                foreach (var sourceBf in source.FindBitField(rc, addr, bfc))
                {
                    if (!sourceBf.UserConfigured)
                        continue;

                    foreach (var destBf in target.FindBitField(rc, addr, bfc))
                    {
                        if (ShouldCopyToBitField(destBf))
                            destBf.UserConfiguredValue = sourceBf.UserConfiguredValue;
                    }
                }
        }

        /// <summary>
        /// Works the same way for memory-block bit fields, but without the GCB_ID filter.
        /// </summary>
        private static void CopyMemoryBitFields(IDevice source, IDevice target)
        {
            foreach(var mbc in target.ModelClass.MemoryBlockClasses)
            foreach (var mrc in mbc.RegisterClasses)
            foreach (var mbfc in mrc.BitFieldClasses)
                foreach (var sourceMBf in source.FindMemoryBitField(mbc, mrc, mbfc))
                {
                    if (!sourceMBf.UserConfigured)
                        continue;

                    foreach (var destMBf in target.FindMemoryBitField(mbc, mrc, mbfc))
                        destMBf.UserConfiguredValue = sourceMBf.UserConfiguredValue;
                }
        }

        // Can't use InitModel* CopyParameters as it would copy any value fields the
        // parameters use as well, which can overwrite the value field we are copying.
        private static void CopyParametersWithoutFields(IRail source, IRail target)
        {
            // Only parameters without backing fields are copied, because parameters with fields
            // take their value from the value fields copied separately. The source parameter is
            // found by function type and parameter name, and is used only if it is
            // user-configured.
            foreach (var rf in target.RailFunctions)
            foreach (var p in rf.Parameters)
                if (p.Fields.IsEmpty())
                    foreach (var sP in source.FindRailFunction(rf.ModelClass.Type).Bind(sRf => sRf.GetParameter(p.ModelClass.Name))
                                             .Filter(sP => sP.UserConfigured))
                        p.TryCopyValuesFrom(sP);
        }

        /// <summary>
        /// Creates a device of the same class, with the same phase count, inside the target group.
        /// That already attaches it to the rails and buses. Value fields, bit fields, memory bit
        /// fields, pin straps and sink connections are then copied from the source.
        /// </summary>
        private static IDevice CloneDevice(IDevice device, IRailGroup railGroup, bool toSlaveDevice = false)
        {
            var clone = CreateDevice(device.Root, device.ModelClass, railGroup, device.Phases.Count);
            CopyValueFields(device, clone);
            CopyBitFields(device, clone);
            CopyMemoryBitFields(device, clone);

            foreach (var psc in device.ModelClass.PinStrapClasses)
            foreach (var sourcePs in device.PinStraps.FindSingle(psc).Where(ShouldCopyPinStrap))
            foreach (var clonePs in clone.PinStraps.FindSingle(psc).Where(ShouldCopyPinStrap))
            {
                // When cloning to a slave device, a setting that has a slave strap is replaced by
                // the matching slave setting of the clone's pin-strap class. If there is no match,
                // the original setting is kept; if there are several, the last one wins. A null
                // setting is copied as null.
                var pss = sourcePs.Setting;
                if (toSlaveDevice && pss != null && pss.HasSlaveStrap)
                    foreach (var slaveSetting in clonePs.ModelClass.FindSlaveSetting(pss))
                        pss = slaveSetting;
                clonePs.Setting = pss;
            }

            // Each sink socket of the clone joins the same connection as the matching source
            // socket, for example the same power input. Source sockets are not copied.
            foreach (var sc in device.ModelClass.SocketClasses.Where(sc => sc.Type.IsSink()))
                foreach (var sourceSource in device.Sockets.FindSingle(sc))
                if (sourceSource.Connection != null)
                    foreach (var destSource in clone.Sockets.FindSingle(sc))
                        Connect(sourceSource.Connection, destSource);

            return clone;
        }

        /// <summary>
        /// Does for rails what CloneDevice does for device sink sockets: each cloned sink socket is
        /// joined to the connection of its source counterpart.
        /// </summary>
        private static void ConnectClonedSockets(IRail source, IRail clone)
        {
            foreach (var sc in source.ModelClass.SocketClasses.Where(sc => sc.Type.IsSink()))
            foreach (var sourceSink in source.Sockets.FindSingle(sc))
            if (sourceSink.Connection != null)
            foreach (var cloneSink in clone.Sockets.FindSingle(sc))
                Connect(sourceSink.Connection, cloneSink);
        }

        public static bool HasDanglingDevices(IModel model) => DanglingDevices(model).Any();

        private static IEnumerable<IDevice> DanglingDevices(IModel model)
            => model.RailGroups.SelectMany(DanglingDevices);

        /// <summary>
        /// A device is dangling when none of its phases is on a rail. Because All is true on an
        /// empty sequence, a device with no phases also counts as dangling.
        /// </summary>
        private static IEnumerable<IDevice> DanglingDevices(IRailGroup rg)
            => rg.Devices.Where(d => d.Phases.All(p => p.Rail == null));

        private static void CleanupDevices(IRailGroup rg)
        {
            foreach (var danglingDevice in DanglingDevices(rg).ToList())
                RemoveDevice(rg, danglingDevice);
        }

        private static void RemoveDevice(IRailGroup rg, IDevice device)
        {
            // When the first of two or more devices is removed, its copyable pin-strap settings
            // are passed pairwise to the second device, which then becomes first. Zip pairs the
            // straps by position and stops at the shorter list.
            if (rg.Devices.Count >= 2 && rg.Devices[0] == device)
                foreach (var pair in rg.Devices[0].PinStraps.Where(ShouldCopyPinStrap)
                    .Zip(rg.Devices[1].PinStraps.Where(ShouldCopyPinStrap)))
                    pair.Second.Setting = pair.First.Setting;

            // Every socket of the device is disconnected before it leaves the group, so no
            // connection keeps a reference to it.
            foreach (var socket in device.Sockets)
                Disconnect(socket);

            rg.Devices.Remove(device);
        }
        
        public static void AddRailPhase(IRail rail, IPhase phase)
        {
            // Phases of the same device are kept next to each other. For example, adding A2 to the
            // phases [A0, A1, B0] gives [A0, A1, A2, B0]; a phase whose device is not on the rail
            // yet goes at the end.
            var parallelPhases = rail.Phases.Where(p => p.Device == phase.Device).ToList();

            if (parallelPhases.Any())
                rail.Phases.Insert(rail.Phases.IndexOf(parallelPhases.Last())+1, phase);
            else
                rail.Phases.Add(phase);

            phase.Rail = rail;
            CreateCurrentSharingFunction(rail);
        }

        private static void CreateCurrentSharingFunction(IRail rail)
        {
            // A current-sharing function is only wanted when the rail has more phases than the
            // product's count, or when it supports cell devices. For example, with a product of
            // two phases, a four-phase rail qualifies and a two-phase rail does not.
            if (rail.Phases.Count <= rail.GetProduct().NumberOfPhases && !rail.SupportsCellDevices())
                return;

            // Nothing is created when the rail class offers no current-sharing function class.
            if (!rail.ModelClass.FindRailFunctionClass(FunctionTypes.CurrentSharingFunction).HasValue)
                return;

            FindOrCreateRailFunction(FunctionTypes.CurrentSharingFunction, rail);
        }

        public static void RemoveRailPhase(IRail rail, IPhase phase)
        {
            //there might be other phases of the same device still connected to the rail if the device contains multiple phases, 
            //and for VariablePhaseRails, if the device does only contain one phase, the device might still not be removed
            //phases are just detached from the rail
            if (rail.SupportsVariableNumberOfPhases() && rail.Phases[0].Device.Equals(phase.Device))
            {
                rail.DecrementNumberOfPhases();
                return;
            }

            var rg = rail.GetAncestor<IRailGroup>().Value;
            rail.Phases.Remove(phase);
            phase.Rail = null;
            RelinkParameters(rail);

            // Runs after the unlink, so a device whose phases are now all detached is removed from
            // the group.
            CleanupDevices(rg);

            // Deferred to a SystemFunction-priority finaliser, so the decision is made on the
            // final phase count of the transaction.
            rail.Root.AddTransactionFinaliser(Priority.SystemFunction, () => CleanUpCurrentSharingFunction(rail));

            InvalidateDeviceRamValuesWithFinaliser(rail.Root);
        }

        private static void CleanUpCurrentSharingFunction(IRail rail)
        {
            // This condition is the reverse of the creation condition in
            // CreateCurrentSharingFunction. The function is only deleted once the rail no longer
            // exceeds the product's phase count and does not support cell devices.
            if (rail.Phases.Count > rail.GetProduct().NumberOfPhases || rail.SupportsCellDevices())
                return;

            foreach (var rf in rail.FindRailFunction(FunctionTypes.CurrentSharingFunction))
                DeleteRailFunction(rf);
        }

        private static void RemoveParallelDevice(IRail rail)
        {
            //remove all phases of the last device
            foreach (var phase in rail.Phases.Select(phase => phase.Device).Distinct().Last().Phases)
                RemoveRailPhase(rail, phase);
        }

        /// <summary>
        /// Reduces the group to a single device and upgrades that device through MetaModelUpgrader.
        /// It then creates the current-sharing function, or schedules its removal, depending on
        /// whether more than one phase is left, and finally relinks parameters and invalidates RAM
        /// values.
        /// </summary>
        public static void UpgradeVariablePhaseRail([NotNull] IRail rail)
        {
            var rg = rail.GetAncestor<IRailGroup>().Value;
            while (rg.Devices.Count > 1)
                RemoveParallelDevice(rail);

            MetaModelUpgrader.UpgradeDevice(rail.Root, rg.Devices[0]);

            if (rail.Phases.Count <= 1)
                rail.Root.AddTransactionFinaliser(Priority.SystemFunction, () => CleanUpCurrentSharingFunction(rail));
            else
                CreateCurrentSharingFunction(rail);

            RelinkParameters(rail);
            InvalidateDeviceRamValuesWithFinaliser(rail.Root);
        }

        public static void AdjustNumberOfRailPhases(IRail rail, int numberRequired)
        {
            // A cell-device rail is cut down to one phase, and the requested count is stored as
            // NUMBER_OF_CELL_DEVICES = numberRequired − 1 when the transaction finalises. For
            // example, four required gives a stored value of 3.
            if (rail.SupportsCellDevices())
            {
                while (rail.Phases.Count > 1)
                    RemoveParallelDevice(rail);

                rail.Root.AddTransactionFinaliser(Priority.Parameter, () =>
                {
                    foreach (var rfp in rail.FindParameter<int>(FunctionTypes.CurrentSharingFunction, "NUMBER_OF_CELL_DEVICES"))
                        rfp.Value = numberRequired - 1;
                });
                return;
            }

            if (rail.SupportsVariableNumberOfPhases())
            {
                rail.Root.AddTransactionFinaliser(Priority.Parameter, () => 
                    rail.SetNumberOfPhases(numberRequired));
                return;
            }

            // For other rails, phases are added by cloning a device and removed one whole device
            // at a time. The count therefore moves in steps of a device's phase count.
            while (rail.Phases.Count < numberRequired)
                AddRailPhase(rail);

            while (rail.Phases.Count > numberRequired)
                RemoveParallelDevice(rail);
        }

        /// <summary>
        /// Returns the first rail function of this type that already exists. Otherwise it creates
        /// one, which gives null when the rail class lacks the function or the rail does not
        /// support its version.
        /// </summary>
        public static IRailFunction FindOrCreateRailFunction(IFunctionType type, IRail owner)
        {
            foreach (var rf in owner.FindRailFunction(type))
                return rf;

            return CreateRailFunction(owner, type);
        }

        private static IRailFunction CreateRailFunction(IRail rail, IFunctionType type)
        {
            var supRailFunc = rail.FindRailFunctionClass(type);
            if (!supRailFunc.HasValue)
                return null;
            
            if (!rail.SupportsFunction(type, supRailFunc.Value.Version))
                return null;

            // Parameters are instantiated and the function is added at once. The phase
            // initializers run later, and only if the function is still attached when the
            // SystemFunction-priority finaliser fires.
            var rf = supRailFunc.Value.CreateInstance(rail.Root);
            InstantiateAll(rf.ModelClass.ParameterClasses, rf.Parameters);
            rail.RailFunctions.Add(rf);

            rail.Root.AddTransactionFinaliser(Priority.SystemFunction, () =>
            {
                if (!rf.IsAttached())
                    return;
                foreach (var phase in rail.Phases)
                    foreach (var initializer in rf.ModelClass.RailFunctionInitializers)
                        initializer.PhaseAdded(rail, rf, phase);
            });

            return rf;
        }

        /// <summary>
        /// Detaches the function from its system function, if it has one, and breaks its parameter
        /// links. Its Parent is then cast to IRail, so the function must belong to a rail.
        /// </summary>
        public static void DeleteRailFunction(IRailFunction rf)
        {
            rf.SystemFunction?.RailFunctions.Remove(rf);
            UnlinkParameters(rf);
            ((IRail)rf.Parent).RailFunctions.Remove(rf);
        }
        
        public static ISystemFunction CreateSystemFunction(IFunctionType type, IModel owner)
        {
            var systemFunctionClass = owner.ModelClass.FindSystemFunctionClass(type);
            // The Maybe value is read without a check, so the model class must provide a
            // system-function class for this type.
            var systemFunction = systemFunctionClass.Value.CreateInstance(owner);
            owner.SystemFunctions.Add(systemFunction);
            return systemFunction;
        }

        public static void DeleteSystemFunction(ISystemFunction sf)
        {
            sf.Root.SystemFunctions.Remove(sf);
            // Copied with ToList because DeleteRailFunction removes each function from
            // sf.RailFunctions.
            foreach (var rf in sf.RailFunctions.ToList())
                DeleteRailFunction(rf);
        }

        public static ISequencingControl CreateAndAddSequencingControl(IModel model, ISystemFunction sf)
        {
            var sc = sf.ModelClass.SequencingControlClass.CreateInstance(model);
            InstantiateAllValueFields(sc);
            sf.SequencingControls.Add(sc);
            return sc;
        }

        public static void RemoveSequencingControl(ISystemFunction sf, ISequencingControl sc)
        {
            if (!sf.SequencingControls.Contains(sc))
                return;

            sf.SequencingControls.Remove(sc);
        }

        public static void AdjustNumberOfSequencingControls(IModel model, ISystemFunction sf, int numberRequired)
        {
            // Grows by appending new controls. It shrinks by moving the last control's rail
            // functions into the control at index numberRequired − 1 and then dropping the last
            // control. For example, four controls reduced to two move the functions of controls 3
            // and 2 into control 1. Shrinking needs numberRequired to be at least one.
            while (sf.SequencingControls.Count < numberRequired)
                CreateAndAddSequencingControl(model, sf);

            while (sf.SequencingControls.Count > numberRequired)
            {
                var correctSc = sf.SequencingControls[numberRequired - 1];
                var lastSc = sf.SequencingControls.Last();

                foreach (var rf in lastSc.RailFunctions.ToList())
                    MoveRailFunction(rf, lastSc, correctSc);

                RemoveSequencingControl(sf, lastSc);
            }
        }

        public static void MoveRailFunction(IRailFunction rf, ISequencingControl oldSequencingControl, ISequencingControl newSequencingControl)
        {
            oldSequencingControl.RailFunctions.Remove(rf);
            newSequencingControl.RailFunctions.Add(rf);
        }

        public static void RemoveRail([NotNull] IRail rail, ISystemFunction parent)
            => DeleteRailFunction(parent.RailFunctions.First(rf => rf.Parent == rail));
        
        public static void AddRail([NotNull] this IRail rail, ISystemFunction parent)
        {
            // The rail function of the system function's type is reused or created, linked to the
            // system function, and its parameters are linked.
            var rf = FindOrCreateRailFunction(parent.ModelClass.FunctionType, rail);
            rf.SystemFunction = parent;
            parent.RailFunctions.Add(rf);

            RelinkParameters(rail, rf);
            // All of the rail's functions are relinked afterwards, because #parameter references
            // point at parameters of other rail functions.
            RelinkParameters(rail);
        }

        internal static void RelinkParameters(IRail rail)
        {
            foreach (var rf in rail.RailFunctions)
                RelinkParameters(rail, rf);
        }

        internal static void RelinkParameters(IRail rail, IRailFunction rf)
        {
            foreach (var p in rf.Parameters)
                RelinkParameter(rail, p);
        }

        /// <summary>
        /// Rewrites p.Fields so it matches the expected fields in order, keeping each field's Users
        /// in step. For example, with current [B, X] and expected [A, B]: A is missing and is
        /// inserted at 0, giving [A, B, X]; B is already at 1 and stays; the extra X is unlinked at
        /// the end. A field listed twice in the expected fields is inserted twice.
        /// </summary>
        internal static void RelinkParameter(IRail rail, IParameter p)
        {
            var i = 0;
            foreach (var field in GetExpectedFieldAssociations(rail, p.ModelClass))
            {
                var fieldIdx = p.Fields.IndexOf(field);
                if (fieldIdx >= i)
                {
                    if (fieldIdx != i)
                        p.Fields.Move(fieldIdx, i);
                    ++i;
                    continue;
                }

                p.Fields.Insert(i, field);
                field.Users.Add(p);
                ++i;
            }

            // Anything after the expected entries is removed, along with the back-reference from
            // the removed field's Users.
            while (p.Fields.Count > i)
            {
                p.Fields[i].Users.Remove(p);
                p.Fields.Remove(i);
            }
        }

        private static void UnlinkParameters(IRail rail)
        {
            foreach (var rf in rail.RailFunctions)
                UnlinkParameters(rf);
        }

        private static void UnlinkParameters(IRailFunction rf)
        {
            foreach (var p in rf.Parameters)
                UnlinkParameter(p);
        }

        /// <summary>
        /// A parameter can be both a field used by other parameters and a user of fields. Both
        /// directions are removed, so no list keeps pointing at it.
        /// </summary>
        private static void UnlinkParameter(IParameter p)
        {
            while (p.Users.Any())
            {
                p.Users[0].Fields.Remove(p);
                p.Users.Remove(0);
            }
            while (p.Fields.Any())
            {
                p.Fields[0].Users.Remove(p);
                p.Fields.Remove(0);
            }
        }

        /// <summary>
        /// Resolves each reference string of the parameter class, split on '/', into concrete
        /// fields. The forms are "#bitfield/register/bitfield" with optional "rule:arg" segments,
        /// "#membitfield/block/register/bitfield", "#rail/valuefield" and
        /// "#parameter/functiontype/parameter". Evaluation is lazy, so the
        /// InvalidOperationException for an unknown prefix is raised during enumeration.
        /// </summary>
        private static IEnumerable<IField> GetExpectedFieldAssociations(IRail rail, IParameterClass pc)
        {
            foreach (var field in pc.Fields)
            {
                var spFields = field.Split('/');
                if ("#bitfield".Equals(spFields[0]))
                {
                    var registerName = spFields[1];
                    var bfName = spFields[2];

                    // The register class is looked up on the product's device class. A reference
                    // whose register or bit field is missing is skipped without an error.
                    var rcM = rail.ModelClass.Product.DeviceClass.FindRegisterClass(registerName);
                    var bfcM = rcM.Bind(rc => rc.FindBitFieldClass(bfName));
                    
                    if (!rcM.HasValue || !bfcM.HasValue)
                        continue;
                    
                    // The address starts empty, and each extra segment composes one more
                    // partial-address rule onto it. Enum.Parse throws when a rule name is not a
                    // defined AddressRuleType.
                    IPartialRegisterAddress address = EmptyRegisterAddress.Instance;
                    for (var i = 3; i < spFields.Length; i++)
                    {
                        var tokens = spFields[i].Split(':');
                        var type = (AddressRuleType) Enum.Parse(typeof(AddressRuleType), tokens[0]);
                        var arg = (uint) Conv.ParseNatural(tokens[1]);
                        address = rcM.Value.MakePartialRegisterAddress(type, arg).Compose(address);
                    }

                    // Matching bit fields are collected from every phase of the rail, and
                    // duplicates are removed.
                    foreach (var f in rail.Phases.SelectMany(p => p.FindBitField(bfcM.Value, address)).Distinct())
                        yield return f;
                }
                else if ("#membitfield".Equals(spFields[0]))
                {
                    var blockName = spFields[1];
                    var regName = spFields[2];
                    var bfName = spFields[3];

                    // First matching memory block within a single phase in this rail,
                    // and there is at most one memory block per device anyway, so just
                    // looking at the first device should be fine. 
                    foreach (var mb in rail.Phases.Select(phase => phase.Device).Distinct().SelectMany(d => d.MemoryBlocks).MaybeFirst(
                            d => blockName.Equals(d.ModelClass.Name)))
                    // and there is at most one matching memory register in a device
                    foreach (var mr in mb.Registers.MaybeFirst(
                            r => regName.Equals(r.ModelClass.Name)))
                        // There is at most one matching memory bit field in a device. 
                        foreach (var bf in mr.BitFields.MaybeFirst(
                            bf => bfName.Equals(bf.ModelClass.Name)))
                            yield return bf;
                }
                else if ("#rail".Equals(spFields[0]))
                {
                    var vfcName = spFields[1];
                    foreach (var vf in rail.FindValueField(vfcName))
                        yield return vf;
                }
                else if ("#parameter".Equals(spFields[0]))
                {
                    var container = spFields[1];
                    var pName = spFields[2];
                    foreach (var rf in rail.FindRailFunction(FunctionTypes.GetFunctionType(container)))
                    foreach (var param in rf.GetParameter(pName))
                        yield return param;
                }
                else
                {
                    throw new InvalidOperationException("Unknown field reference: " + field);
                }
            }
        }
        
        internal static void InstantiateAllPinStraps(IDevice d)
        {
            InstantiateAll(d.ModelClass.PinStrapClasses, d.PinStraps);
        }

        internal static void InstantiateAllPinStraps(IRail rail)
        {
            InstantiateAll(rail.ModelClass.PinStrapClasses, rail.PinStraps);
        }
        
        internal static void InstantiateAllRegisters(IDevice d)
        {
            // Register instances depend on the phase addresses through RegisterContext, so the
            // device's phases must already exist. The bit fields of each register follow.
            InstantiateAll(new RegisterContext(d.Phases.Select(p => p.ModelClass.Address)), d.ModelClass.RegisterClasses, d.Registers);
            foreach (var r in d.Registers)
                InstantiateAllBitFields(r);
        }

        internal static void InstantiateAllBitFields(IRegister r)
        {
            InstantiateAll(r.ModelClass.BitFieldClasses, r.BitFields);
        }
        
        internal static void InstantiateAllMemoryBlocks(IDevice d)
        {
            InstantiateAll(d.ModelClass.MemoryBlockClasses, d.MemoryBlocks);
            foreach (var mb in d.MemoryBlocks)
                InstantiateAllRegisters(mb);
        }

        internal static void InstantiateAllRegisters(IMemoryBlock mb)
        {
            InstantiateAll(mb.ModelClass.RegisterClasses, mb.Registers);
            foreach (var r in mb.Registers)
                InstantiateAllBitFields(r);
        }

        internal static void InstantiateAllBitFields(IMemoryRegister r)
        {
            InstantiateAll(r.ModelClass.BitFieldClasses, r.BitFields);
        }

        private static void InstantiateAll<TC, TE>(IClassComposite<TC> cs, IComposite<TE> es)
            where TC : IModelClassElement<TE> where TE : IModelClassifier<TC>
        {
            InstantiateAllBase<TC, TE>(c => c.GetInstanceTemplates(), cs, es);
        }

        private static void InstantiateAll<TCtx, TC, TE>(TCtx context, IClassComposite<TC> cs, IComposite<TE> es)
            where TC : IModelClassElement<TCtx, TE> where TE : IModelClassifier<TC>
        {
            InstantiateAllBase(c => c.GetInstanceTemplates(context), cs, es);
        }

        /// <summary>
        /// Flattens the templates of every class into one ordered list and walks it with its index.
        /// An instance that matches template k and sits later in the list is moved to k. A missing
        /// one is created and inserted at k. For example, with templates [T0, T1] and existing [e1,
        /// x], where e1 matches T1: T0 is missing and inserted, giving [n0, e1, x], and e1 is
        /// already at index 1. Instances matching no template are never removed; they end up after
        /// the templated ones.
        /// </summary>
        private static void InstantiateAllBase<TC, TE>(Func<TC, IEnumerable<IInstanceTemplate<TE>>> getInstanceTemplates,
            IClassComposite<TC> cs, IComposite<TE> es) where TC:IModelClassElement where TE : IModelClassifier<TC>
        {
            foreach (var cei in cs.SelectMany(getInstanceTemplates).ToList().Enumerate())
            {
                var i = es.IndexOf(cei.Item.IsInstance);
                if(i > cei.Index)
                    es.Move(i, cei.Index);
                else
                    if (i == -1)
                        es.Insert(cei.Index, cei.Item.CreateInstance(es.Root));
            }
        }

        [CanBeNull]
        public static string ClearBitFields(IRailGroup rg, [NotNull] Predicate<IBitFieldBase> p)
        {
            // For each device, its name and its result are written, each followed by a newline.
            // The method returns null when no device reports anything.
            var sb = new StringBuilder();

            foreach (var d in rg.Devices)
            {
                var devResult = ClearBitFields(d, p);
                if (devResult != null)
                {
                    sb.Append(d.Name);
                    sb.Append('\n');
                    sb.Append(devResult);
                    sb.Append('\n');
                }
            }

            return sb.Length != 0 ? sb.ToString() : null;
        }

        [CanBeNull]
        public static string ClearBitFields(IDevice device, [NotNull] Predicate<IBitFieldBase> p)
        {
            var sb = new StringBuilder();

            foreach (var bf in device.GetAllBitFields())
            {
                // Only bit fields that match the predicate and are not locked are unset; locked
                // bit fields keep their values.
                if (p(bf) && !bf.Locked)
                    bf.Unset();
            }

            return sb.Length != 0 ? sb.ToString() : null;
        }

        public static IValueField FindOrCreateValueField<T>(T container, IValueFieldClass vfc)
            where T : IValueFieldContainer, IModelHasClass<IValueFieldContainerClass>
        {
            // Returns the first value field that the class recognises as its own instance.
            // Otherwise a new one is created and appended.
            foreach (var vf in container.ValueFields)
                if (vfc.IsInstance(vf))
                    return vf;

            var vfNew = vfc.CreateInstance(container.Root);
            container.ValueFields.Add(vfNew);

            return vfNew;
        }

        private static void InstantiateAllSockets<T>(T el) where T : IConnectable, IModelHasClass<IConnectableClass>
        {
            InstantiateAll(el.ModelClass.SocketClasses, el.Sockets);
        }

        public static IConnection FindOrCreatePMBusConnection(this IModel model)
        {
            // Returns the existing PMBus connection found under "PMBUS", or creates one from the
            // model class. The model therefore ends up with one PMBus connection shared by every
            // device.
            foreach (var conn in model.FindConnection(ConnectionType.PMBus, "PMBUS"))
                return conn;

            var cc = model.ModelClass.FindConnectionClass(ConnectionType.PMBus, "PMBUS").Value;
            return CreateConnection(model, cc);
        }

        internal static IConnection FindOrCreateGCBConnection(this IModel model)
        {
            // Works like the PMBus lookup, but for the "GCB" connection.
            foreach (var conn in model.FindConnection(ConnectionType.GCB, "GCB"))
                return conn;

            var cc = model.ModelClass.FindConnectionClass(ConnectionType.GCB, "GCB").Value;
            return CreateConnection(model, cc);
        }

        public static IConnection CreateConnection(IModel model, IConnectionClass cc)
        {
            var conn = cc.CreateInstance(model);
            model.Connections.Add(conn);
            return conn;
        }

        private static void CreateAndAddAllRailFunctions(IRail rail)
        {
            // Tries each function type in turn; types that the rail does not support come back as
            // null and are skipped.
            FindOrCreateRailFunction(FunctionTypes.EnableDisableControlFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.SoftOnOffFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.BasicProtectionFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.OutputVoltageFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.NlrConfigFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.LoopCompensator, rail);
            FindOrCreateRailFunction(FunctionTypes.InputVoltageFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.RailDefinitionFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.DynamicLoopCompensatorFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.PowerDissipationFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.DynamicBusVoltageFunction, rail);
            FindOrCreateRailFunction(FunctionTypes.HybridRegulationRatioFunction, rail);

            // This runs before CreateCurrentSharingFunction, so it only forces AUTO_CONFIG on a
            // current-sharing function that already exists.
            foreach(var rf in rail.FindRailFunction(FunctionTypes.CurrentSharingFunction))
                if(rf.SupportsParameter("AUTO_CONFIG"))
                    rail.Root.AddTransactionFinaliser(Priority.Parameter, () =>
                        rf.ForceToFields<bool>("AUTO_CONFIG"));

            CreateCurrentSharingFunction(rail);
            foreach (var rf in rail.FindRailFunction(FunctionTypes.LoopCompensator))
                LoopCompensatorInitializer.SetLoadStepDefaults(rail, rf);
        }

        private static void InstantiateAllValueFields<T>(T container) where T : IValueFieldContainer, IModelHasClass<IValueFieldContainerClass>
        {
            InstantiateAll(container.ModelClass.ValueFieldClasses, container.ValueFields);
        }

        public static void ChangeProduct(IModel model, IRailGroup rg, IProduct product)
        {
            // A name is replaced when it is blank or equals the current class name once spaces are
            // ignored. For example, "Dev A" matches class "DevA" and is renamed, while a custom
            // name is kept. The check runs before the upgrade, while ModelClass still refers to
            // the old product.
            bool ShouldUpdateDeviceName(string deviceName, string modelClassName)
            {
                return string.IsNullOrWhiteSpace(deviceName) || deviceName.Replace(" ", "").Equals(modelClassName.Replace(" ", ""));
            }

            foreach (var device in rg.Devices)
            {
                TryDisableGcbConnection(device);

                if (ShouldUpdateDeviceName(device.Name, device.ModelClass.Name))
                    device.Name = product.DeviceClass.Name;
            }

            // rg.Equals is used as the predicate, so only this group is upgraded. Unlike
            // UpgradeProduct, this call is not wrapped in ModelUpgradeContext.
            DoUpgradeProduct(model, rg.Equals, product);

            InvalidateDeviceRamValuesWithFinaliser(model);

            foreach (var device in rg.Devices)
                TryEnableGcbConnection(device);
        }

        public static void UpgradeProduct(IModel model, Func<IRailGroup, bool> shouldUpgrade, IProduct product)
        {
            using (model.ModelUpgradeContext())
                DoUpgradeProduct(model, shouldUpgrade, product);
        }

        private static void DoUpgradeProduct(IModel model, Func<IRailGroup, bool> shouldUpgrade, IProduct product)
        {
            // The groups are captured before the upgrade, so the same set gets value-field
            // updates, GCB handling and pin-strap addresses.
            var upgradableRailGroups = model.RailGroups.Where(shouldUpgrade).ToList();
            
            // Should be done before setting the product on the elements below
            // to still work after changing the product and moving over the 
            // vsetServices.
            foreach (var rail in upgradableRailGroups.SelectMany(rg => rg.Rails))
                UpdateValueFields(rail, product);

            foreach (var device in upgradableRailGroups.SelectMany(rg => rg.Devices))
                TryDisableGcbConnection(device);

            MetaModelUpgrader.Upgrade(model, shouldUpgrade, product);

            // Need to set the address pin straps after the model has been upgraded and 
            // the MaxAddGcb register has been updated for each device instance.
            foreach (var device in upgradableRailGroups.SelectMany(rg => rg.Devices))
            {
                TryEnableGcbConnection(device);
                device.SetAddressPinStraps();
            }
        }

        public static void UpgradeLoadTemplate(IModel model, Func<ILoad, bool> shouldUpgrade, ILoadTemplate template)
        {
            MetaModelUpgrader.Upgrade(model, shouldUpgrade, template);
        }

        private static void UpdateValueFields(IRail rail, IProduct product)
        {
            // The VIN default is 48.0 for IBC rails and 12.0 for all other rails.
            var vinFields = rail.FindValueField<double>("VIN");
            foreach (var vinF in vinFields)
            {
                // This is a hack to have higher default input voltage for IBC outputs.
                vinF.SetDefaultValue(new Maybe<double>(rail.ConnectableType == ConnectableType.IBC ? 48.0 : 12.0));
            }

            var riseTimeFields = rail.FindValueField<double>("RISE_TIME");
            foreach (var riseTimeField in riseTimeFields)
            {
                var rft = product.RailClass.FindRailFunctionClass(FunctionTypes.SoftOnOffFunction);
                var tonRisePc = rft.Bind(rf => rf.FindParameterClass("TON_RISE"));
                // The RISE_TIME default comes from the TON_RISE default of the new product's soft
                // on/off function, with 10.0 given to Coalesce as the fallback.
                var defaultValue = tonRisePc.Bind(p => p.GetDefaultValue<double>()).Coalesce(new Maybe<double>(10.0));
                riseTimeField.SetDefaultValue(defaultValue);
            }
        }

        /// <summary>
        /// Yields the number captured by the first match of the pattern. Nothing is yielded for a
        /// null or empty name, a name with no match, or digits that do not fit in an int.
        /// </summary>
        static IEnumerable<int> ParseNodeName(Regex pattern, string name)
        {
            if (string.IsNullOrEmpty(name))
                yield break;

            var match = pattern.Match(name);
            if (!match.Success)
                yield break;

            if (int.TryParse(match.Groups[1].Value, out var x))
                yield return x;
        }

        static IEnumerable<T> Snoc<T>(this IEnumerable<T> input, T x)
        {
            // FindNewName uses this to add a 0, so Max has a value even when no name matches.
            return input.Concat(new[] { x });
        }

        public static string FindNewMultiRailName(IModel model)
        {
            return FindNewName(model.RailGroups, "Multi-Rail");
        }

        private static string FindNewRailName(IModel model)
        {
            return FindNewName(model.RailGroups.SelectMany(rg => rg.Rails), "Rail");
        }
        
        public static string FindNewFunctionName(ISystemFunction function)
        {
            return FindNewName(function.Root.SystemFunctions, function.ModelClass.FriendlyName);
        }

        public static string FindNewLoadName(IModel model, string name)
        {
            name = name ?? "Load";

            // Check if the new name contains a number suffix pattern: _DIGITS and strip it.
            var pattern = new Regex($@"(.+)([ _][0-9]+)");

            var matched = pattern.Matches(name);

            if (matched.Count > 0)
                name = matched[matched.Count - 1].Groups[1].Value;

            return FindNewName(model.Loads, name);
        }

        public static string FindNewName(IEnumerable<IModelElement> mes, string suffix)
        {
            return FindNewName(mes.Select(m => m.Name), suffix);
        }

        public static string FindNewName(IEnumerable<string> names, string suffix)
        {
            // The pattern is not anchored, so a number after the suffix anywhere in a name counts.
            // For example, the names ["Rail 1", "Rail 4", "Other"] give "Rail 5", and no match at
            // all gives "Rail 1". Gaps in the numbering are never reused.
            var pattern = new Regex($"{Regex.Escape(suffix)}[ _]([0-9]+)");
            var maximum = names.SelectMany(x => ParseNodeName(pattern, x)).Snoc(0).Max();
            return $"{suffix} {maximum + 1}";
        }

        public static ISupply CreateAndAddSupply(IModel model)
        {
            // The supply is named "Supply N", and its sockets and value fields are created before
            // it is added to the model.
            var supply = model.ModelClass.SupplyClass.CreateInstance(model);
            supply.Name = FindNewName(model.Supplies, "Supply");
            InstantiateAllSockets(supply);
            InstantiateAllValueFields(supply);
            model.Supplies.Add(supply);
            return supply;
        }

        public static void DeleteSupply(ISupply supply)
        {
            supply.Root.Supplies.Remove(supply);
            // The supply leaves the list first, and then all of its sockets are disconnected and
            // cleared.
            Disconnect(supply);
        }

        public static ILoadInputGroup CreateAndAddLoadInputGroup(IModel model, ILoad load, string groupName = null)
        {
            // Single requires the load class to have exactly one input-group class. A name is set
            // only when groupName is given.
            var loadInputGroup = load.ModelClass.LoadInputGroupClasses.Single().CreateInstance(model);
            
            if (groupName != null)
                loadInputGroup.Name = groupName;

            load.LoadInputGroups.Add(loadInputGroup);
            return loadInputGroup;
        }

        public static ILoadInputGroup FindOrCreateLoadInputGroup(IModel model, ILoad load, string groupName)
        {
            // A group matches on Name, or on DefaultName when its Name is blank.
            foreach (var lig in load.LoadInputGroups.Where(lig => lig.Name == groupName || (string.IsNullOrWhiteSpace(lig.Name) && lig.DefaultName == groupName)))
                return lig;

            return CreateAndAddLoadInputGroup(model, load, groupName);
        }

        public static ILoadInput CreateAndAddLoadInput(this IModel model, ILoad load, ILoadInputClass modelClass = null)
        {
            var loadInputGroup = CreateAndAddLoadInputGroup(model, load);
            return CreateAndAddLoadInput(model, loadInputGroup, modelClass);
        }

        public static ILoadInput CreateAndAddLoadInput(this IModel model, ILoadInputGroup loadInputGroup, ILoadInputClass modelClass = null)
        {
            var load = loadInputGroup.Load;
            // The template type is compared to "generic" after ToLower. Only non-generic inputs
            // copy their name and description from the class.
            var isGeneric = "generic".Equals(load.ModelClass.LoadTemplate.Type.ToLower());
            if (modelClass == null)
                modelClass = load.ModelClass.LoadInputGroupClasses.Single().LoadInputClasses.Single();

            var loadInput = modelClass.CreateInstance(model);
            InstantiateAllSockets(loadInput);
            InstantiateAll<ILoadParameterClass, ILoadParameter>(loadInput.ModelClass.ParameterClasses, loadInput.Parameters);
            if(!isGeneric)
            {
                loadInput.Name = modelClass.Name;
                loadInput.Description = modelClass.Description;
            }

            loadInputGroup.LoadInputs.Add(loadInput);
            return loadInput;
        }

        public static ILoadInput CreateSingleInputLoad(IModel model, ILoadTemplate template)
        {
            var load = CreateLoad(model, template);
            var loadInputGroup = CreateAndAddLoadInputGroup(model, load);
            return CreateAndAddLoadInput(model, loadInputGroup, null);
        }

        public static void AddInputFilterSettings(ILoad load, ILoadInputGroup lig)
        {
            var ifscs = load.ModelClass.InputFilterSettingClasses.GetInputFilterSettingClasses(load.DeviceGroupId).ToList();
            AddInputFilterSettings(lig, ifscs, load.DeviceGroupId);
        }

        public static void AddInputFilterSettings(this ILoadInputGroup lig, IList<IInputFilterSettingClass> ifscs, int id)
        {
            // Existing settings are always cleared, so an empty class list leaves the group with
            // no filter settings.
            lig.InputFilterSettings.Clear();
            if (!ifscs.Any()) return;
            lig.InputFilterSettings.AddRange(ifscs.GetInputFilterSettings(lig, id));
        }

        public static ILoad CreateLoad(this IModel model, ILoadTemplate template, string name = null)
        {
            // Throws NullReferenceException when the template or its LoadClass is null.
            var loadClass = template?.LoadClass ?? throw new NullReferenceException();
            var load = loadClass.CreateInstance(model);
            // The load is named through FindNewLoadName, so a given name loses its numeric suffix
            // and gets the next free number.
            load.Name = FindNewLoadName(model, name);
            InstantiateAll(load.ModelClass.PowerConsolidationSchemeClasses, load.PowerConsolidationSchemes);
            model.Loads.Add(load);
            return load;
        }

        public static ILoad CloneLoad(ILoad load)
        {
            var model = load.Root;

            // The source name is passed in, so a copy of "Load 2" is named "Load N", where N is
            // one more than the highest load number in use.
            var loadClone = CreateLoad(model, load.ModelClass.LoadTemplate, load.Name);
            loadClone.DeviceGroupId = load.DeviceGroupId;
            loadClone.ImageChecksum = load.ImageChecksum;
            loadClone.Description = load.Description;
            loadClone.Height = load.Height;
            loadClone.Width = load.Width;
            loadClone.Length = load.Length;
            // The package is a new instance of the same class; its values are not copied.
            loadClone.LoadPackage = load.LoadPackage?.ModelClass.CreateInstance(model);

            foreach (var theLoadInputGroup in load.LoadInputGroups)
            {
                var loadInputGroup = CreateAndAddLoadInputGroup(model, loadClone);

                foreach (var theLoadInput in theLoadInputGroup.LoadInputs)
                {
                    var loadInput = CreateAndAddLoadInput(model, loadInputGroup, theLoadInput.ModelClass);
                    loadInput.Name = theLoadInput.Name;
                    loadInput.Description = theLoadInput.Description;

                    // Parameter values are copied by parameter name. The new inputs have sockets
                    // but are not connected.
                    foreach (var lip in loadInput.Parameters)
                        foreach (var ip in theLoadInput.GetParameter(lip.ModelClass.Name))
                            lip.TryCopyValuesFrom(ip);
                }
            }

            // The scheme is chosen by matching its name against the source scheme's class name.
            // When nothing matches, the result is null.
            loadClone.PowerConsolidationScheme = loadClone.PowerConsolidationSchemes.
                FirstOrDefault(pcs => pcs.Name.Equals(load.PowerConsolidationScheme.ModelClass.Name));

            return loadClone;
        }

        public static void MoveLoadInput(ILoadInput loadInput, ILoadInputGroup newGroup)
        {
            var oldGroup = (ILoadInputGroup) loadInput.Parent;

            if (oldGroup == newGroup)
                return;

            oldGroup.LoadInputs.Remove(loadInput);

            // The moved input's power sockets are disconnected if the old group still has inputs,
            // or if the new group is already fed by a rail. When it was the only input of an
            // unpowered-target move, it keeps its connection.
            if (oldGroup.LoadInputs.Any() || newGroup.LoadInputs.SelectMany(li => li.GetPowerSource<IRail>()).Any())
            {
                foreach (var socket in loadInput.FindSockets(SocketType.PowerInput).ToList())
                    Disconnect(socket);
            }

            // An input group left empty by the move is deleted.
            if (oldGroup.LoadInputs.IsEmpty())
                DeleteLoadInputGroup(oldGroup);

            // The moved input is included before it joins the group. The first rail found feeding
            // any of these inputs is then connected to every input that has a different power
            // source or none.
            var li2 = newGroup.LoadInputs.Snoc(loadInput).ToList();
            var railM = li2.SelectMany(li => li.GetPowerSource<IRail>()).MaybeFirst();

            foreach (var theRail in railM)
            foreach (var theLoadInput in li2.Where(li => !li.GetPowerSource<IRail>().Equals(railM)))
                Connect(ConnectionType.Power, theRail, theLoadInput);

            newGroup.LoadInputs.Add(loadInput);
        }

        public static void DeleteLoadInput(ILoadInput loadInput)
        {
            // Inputs whose parent is not an input group are left alone.
            if (!(loadInput.Parent is ILoadInputGroup loadInputGroup))
                return;

            loadInputGroup.LoadInputs.Remove(loadInput);

            if (loadInputGroup.LoadInputs.IsEmpty())
                DeleteLoadInputGroup(loadInputGroup);
            Disconnect(loadInput);
        }

        private static void DeleteLoadInputGroup(ILoadInputGroup loadInputGroup)
        {
            ((ILoad)loadInputGroup.Parent).LoadInputGroups.Remove(loadInputGroup);
        }

        public static void DeleteLoad(ILoad load)
        {
            var model = load.Root;
            // Copied with ToArray because DeleteLoadInput removes inputs and can delete their
            // group during the loop.
            foreach (var loadInputGroup in load.LoadInputGroups.ToArray())
            {
                foreach (var loadInput in loadInputGroup.LoadInputs.ToArray())
                {
                    DeleteLoadInput(loadInput);
                }
            }
            model.Loads.Remove(load);
        }

        public static void Disconnect(this IConnectable connectable)
        {
            foreach (var socket in connectable.Sockets)
                Disconnect(socket);

            // The socket list is cleared after disconnecting, so the element has no sockets at all
            // afterwards.
            connectable.Sockets.Clear();
        }

        public static void RemoveEmptyConnection(IConnection connection)
        {
            connection.Root.Connections.Remove(connection);
        }

        private static void InternalConnect(IConnection conn, ISocket sock, Func<SocketType, bool> predicate)
        {
            if (sock.Connection == conn)
                return;

            // With arity One, every socket on the target connection that passes the predicate is
            // disconnected first. Connecting a source uses IsSource and connecting a sink uses
            // IsSink, so, for example, a new source replaces the old one.
            if (sock.ModelClass.Type.GetArity() == Arity.One)
            { 
                // arity one means new connection has to override existing one(s)
                foreach (var so in conn.Sockets.ToList())
                    if (predicate(so.ModelClass.Type))
                        Disconnect(so);
            }

            // A socket sits on at most one connection, so it leaves its old connection before
            // joining the new one.
            if (sock.Connection != null)
                Disconnect(sock);

            sock.Connection = conn;
            conn.Sockets.Add(sock);
        }

        public static void Connect(ISocket socket, IConnection connection)
        {
            InternalConnect(connection, socket, SocketTypeExtensions.IsSource);
        }

        public static void Connect(IConnection connection, ISocket socket)
        {
            InternalConnect(connection, socket, SocketTypeExtensions.IsSink);
        }

        public static void Connect(ISocket source, ISocket sink)
        {
            var type = source.ModelClass.Type.GetConnectionType();

            // A source without a connection gets a new connection of the type that matches its
            // socket type. If the sink is already on the source's connection, nothing changes.
            if (source.Connection == null)
            {
                var cc = source.Root.ModelClass.FindConnectionClass(type).Value;
                Connect(source, CreateConnection(source.Root, cc));
            }
            else if (source.Connection.Sockets.Contains(sink))
                return;

            if (sink.Connection != null)
                Disconnect(sink);

            Connect(source.Connection, sink);
        }

        public static void Connect(ConnectionType type, IConnectable sourceElement, IConnectable sinkElement)
        {
            var sourceType = type.GetSourceType();
            var sinkType = type.GetSinkType();
            
            // The first source socket of the given type is used, and a sink socket is connected on
            // every input-sharing element of the sink. One call can therefore connect several
            // sinks.
            var source = sourceElement.FindSockets(sourceType).First();

            foreach (var sinkElem in sinkElement.GetInputSharingElements(type))
            {
                var sink = sinkElem.FindSockets(sinkType).First();
                Connect(source, sink);
            }
        }

        public static void Connect(ConnectionType type, IConnectable sourceElement, IEnumerable<IConnectable> sinkElements)
        {
            foreach (var sinkElem in sinkElements)
                Connect(type, sourceElement, sinkElem);
        }

        public static void DisconnectSourceConnection(ConnectionType type, IConnectable el)
        {
            var sourceType = type.GetSourceType();

            // The whole connection behind each source socket is torn down, not only the source
            // socket, so every sink on it is detached too.
            foreach (var so in el.FindSockets(sourceType).ToList())
                if (so.Connection != null)
                    Disconnect(so.Connection);
        }

        public static void Disconnect(this ISocket socket)
        {
            var conn = socket.Connection;

            if (conn == null)
                return;

            socket.Connection.Sockets.Remove(socket);
            socket.Connection = null;

            // On PMBus, the bus is broken up completely when only one socket would be left or when
            // the removed socket was a source. For example, a two-socket bus losing one socket
            // also detaches the other.
            if (conn.ModelClass.Type == ConnectionType.PMBus)
            {
                if (conn.Sockets.IsSingle() || socket.IsSource())
                    while (conn.Sockets.Any())
                    {
                        var s = conn.Sockets[0];
                        conn.Sockets.Remove(s);
                        s.Connection = null;
                    }
            }

            // A connection left with no sockets is removed from the model, so no empty connection
            // is kept.
            if (conn.Sockets.IsEmpty())
                socket.Root.Connections.Remove(conn);
        }

        public static void Disconnect(IConnection connection)
        {
            // Copied with ToList because each Disconnect removes the socket from
            // connection.Sockets.
            foreach (var so in connection.Sockets.ToList())
                Disconnect(so);
        }

        public static IEnumerable<ISocket> FindSockets(IModel model, SocketType type)
        {
            return FindSockets(model, s => type == s.ModelClass.Type);
        }

        private static IEnumerable<ISocket> FindSockets(IModel model, Func<ISocket, bool> predicate)
        {
            return FindSockets(model).Where(predicate);
        }

        private static IEnumerable<ISocket> FindSockets(IModel model)
        {
            return FindConnectables(model).SelectMany(el => el.Sockets);
        }

        private static IEnumerable<IConnectable> FindConnectables(IModel model)
        {
            // The sockets searched are those of the board interfaces, the devices and rails of
            // every group, the supplies and the load inputs.
            return model.BoardInterfaces
                .Concat(model.RailGroups.SelectMany(rg => rg.Devices.Concat<IConnectable>(rg.Rails)))
                .Concat(model.Supplies)
                .Concat(model.GetLoadInputs());
        }
    }
}
