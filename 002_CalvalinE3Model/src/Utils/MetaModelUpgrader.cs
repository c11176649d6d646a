/*
 * Re-binds existing model elements (loads, rail groups, devices, rails and everything nested in
 * them) to new meta-model classes, keeping as much existing content as each class allows. Each
 * public entry point builds a fresh instance, so the sets and dictionary fields only carry state
 * within one upgrade run. UpgradeAllBase does the common work: it lines up a composite of elements
 * against the instance templates of the new classes. It reuses matching elements through a
 * type-specific Upgrade overload, creates and runs Init on elements it cannot reuse, and runs
 * Unlink on leftovers before removing them. The rail-group upgrade is a fixed sequence, because
 * later steps read classes, system-function links and indices that earlier steps set or must
 * capture first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
	internal class MetaModelUpgrader
	{
		private readonly IModel _model;

		/// <summary>
		/// Rail functions that have no class in the new rail class, fail CanFunctionBeUpdated, or
		/// are current-sharing functions on a rail that no longer needs one; they are detached from
		/// system functions and later deleted.
		/// </summary>
		private readonly HashSet<IRailFunction> _invalidRailFunctions = new HashSet<IRailFunction>();
		/// <summary>
		/// Rail functions whose new class exists but whose Upgrade failed; they are deleted and
		/// then recreated through the transaction finaliser, keeping their system function
		/// position.
		/// </summary>
		private readonly HashSet<IRailFunction> _replaceableRailFunctions = new HashSet<IRailFunction>();

		/// <summary>
		/// Rail groups selected in this run, mapped to the target product; its keys drive every
		/// later loop, and MarkInvalidRailFunctions reads the target rail class from it.
		/// </summary>
		private readonly Dictionary<IRailGroup, IProduct> _railGroupsToUpgrade = new Dictionary<IRailGroup, IProduct>();
		/// <summary>
		/// Load input groups in which some input filter setting could not be upgraded; filled by
		/// Upgrade(IInputFilterSetting, ...) and given fresh settings afterwards.
		/// </summary>
		private readonly HashSet<ILoadInputGroup> _notUpgradedLoadInputGroups = new HashSet<ILoadInputGroup>();

		private MetaModelUpgrader(IModel model) => _model = model;

		public static void Upgrade(IModel model, Func<ILoad, bool> shouldUpgrade, ILoadTemplate loadTempl)
			=> new MetaModelUpgrader(model).Upgrade(shouldUpgrade, loadTempl.LoadClass);

		private void Upgrade(Func<ILoad, bool> shouldUpgrade, ILoadClass loadClass)
		{
			// The load's own class is set first, so that UpgradeLoadInputGroups reads
			// InputFilterSettingClasses from the new class.
			foreach (var load in _model.Loads.Where(shouldUpgrade))
			{
				load.SetModelClass(loadClass);
				UpgradeLoadInputGroups(load, loadClass);
				UpgradeLoadPackage(load, loadClass);

				// Schemes use no-op init and unlink, so newly created schemes get no extra setup
				// and surplus ones are just removed.
				UpgradeAll(loadClass.PowerConsolidationSchemeClasses, load.PowerConsolidationSchemes, Upgrade, pcsc => { }, pcsc => { });
			}
		}

		private void UpgradeLoadInputGroups(ILoad load, ILoadClass lc)
		{
			// Cleared for each load, because one upgrader instance processes every selected load.
			_notUpgradedLoadInputGroups.Clear();
			foreach (ILoadInputGroupClass lic in lc.LoadInputGroupClasses)
			{
				foreach (ILoadInputGroup filterGroup in load.LoadInputGroups)
				{
					foreach (ILoadInput li in filterGroup.LoadInputs)
					{
						// Inputs are matched by class name; an input with no same-named class in
						// this group class keeps its current class.
						ILoadInputClass loadInputClass = lic.LoadInputClasses.FirstOrDefault(lic1 => lic1.Name == li.ModelClass.Name);

						if (loadInputClass != null)
						{
							UpgradeLoadInput(li, loadInputClass);
							continue;
						}
					}
					// Candidate classes are limited to names already used in the group, so only
					// settings of those classes are aligned; a failed setting records its group
					// for the loop below.
					if (filterGroup.InputFilterSettings.Any())
					{
						// Deferred query; it is evaluated again each time the filter on the next
						// line tests a class.
						var filterClassesInUse = filterGroup.InputFilterSettings.Select(ifs => ifs.ModelClass.Name);

						var filterClasses = load.ModelClass.InputFilterSettingClasses.Where(ifsc => filterClassesInUse.Contains(ifsc.Name));

						UpgradeAll(filterClasses, filterGroup.InputFilterSettings, Upgrade, Init, Unlink);
					}
				}
			}
			foreach (ILoadInputGroup filterGroup in _notUpgradedLoadInputGroups)
			{
				// A null entry ends the whole method, so any groups after it get no new settings.
				if (filterGroup == null)
				{
					return;
				}
				var inputFilterSettingClassifier = load.ModelClass.InputFilterSettingClasses.GetInputFilterSettingClasses(load.DeviceGroupId).ToList();
				ModelApi.AddInputFilterSettings(filterGroup, inputFilterSettingClassifier, load.DeviceGroupId);
			}
		}

		private void UpgradeLoadInput(ILoadInput li, ILoadInputClass lic) {
			li.SetModelClass(lic);
			// Parameters are aligned against the class just set on the input.
			UpgradeAll(li.ModelClass.ParameterClasses, li.Parameters, Upgrade, p => { }, p => { });
		}

		private static void UpgradeLoadPackage(ILoad l, ILoadClass lc)
		{
			if (l.LoadPackage == null) {	
				return;
			}
			// The body runs only when a same-named package class is found; otherwise the package
			// keeps its old class.
			foreach (ILoadPackageClass loadPackageClass in lc.LoadPackageClasses.Where(lpc => lpc.Name == l.LoadPackage.ModelClass.Name).MaybeSingle()) {
				l.LoadPackage.SetModelClass(loadPackageClass);
			}
		}

		private static bool Upgrade(IPowerConsolidationScheme pcs, IPowerConsolidationSchemeClass pcsc) {
			pcs.SetModelClass(pcsc);
			return true;
		}

		private static bool Upgrade(ILoadParameter p, ILoadParameterClass pc) {
			p.SetModelClass(pc);
			return true;
		}

		/// <summary>
		/// Upgrades the device against its own current class, which realigns its registers, phases
		/// and other children to that class.
		/// </summary>
		public static void UpgradeDevice(IModel model, IDevice device) => new MetaModelUpgrader(model).Upgrade(device, device.ModelClass);

		public static void Upgrade(IModel model, Func<IRailGroup, bool> shouldUpgrade, IProduct product) => new MetaModelUpgrader(model).Upgrade(shouldUpgrade, product);

		private void Upgrade(Func<IRailGroup, bool> shouldUpgrade, IProduct product)
		{
			// Computed before any change and made distinct, so each replaced product gets exactly
			// one swapping and one swapped notification.
			List<IProduct> replacedProductsList = _model.RailGroups.Where(shouldUpgrade).Select(rg => rg.Product).Distinct().ToList();
			foreach (IProduct replacedProduct in replacedProductsList)
			{
				_model.OnProductSwapping(replacedProduct, product);
			}

			foreach (IRailGroup rg in _model.RailGroups.Where(shouldUpgrade))
			{
				_railGroupsToUpgrade[rg] = product;
			}

			// Power connections are checked while rails still have their old class, because
			// CleanupPowerConnections reads r.ModelClass.Product.
			foreach (IRail rail in _railGroupsToUpgrade.Keys.SelectMany(rg => rg.Rails))
			{
				CleanupPowerConnections(rail, product);
			}

			foreach (IRailGroup rg in _railGroupsToUpgrade.Keys)
			{
				rg.SetModelClass(product.RailGroupClass);

				foreach (IRail r in rg.Rails)
				{
					r.SetModelClass(product.RailClass);
				}
			}

			foreach (IRailGroup rg in _railGroupsToUpgrade.Keys)
			{
				MarkInvalidRailFunctions(rg);
			}

			// Scans every system function in the model, not only those of upgraded groups.
			foreach (ISystemFunction sf in _model.SystemFunctions)
			{
				CleanupSystemFunctions(sf);
			}

			foreach (IRailGroup rg in _railGroupsToUpgrade.Keys)
			{
				foreach (IDevice d in rg.Devices)
				{
					Upgrade(d, product.DeviceClass);
				}
			}

			foreach (IRailGroup rg in _railGroupsToUpgrade.Keys)
			{
				foreach (IRail r in rg.Rails)
				{
					// r.ModelClass is already product.RailClass here, set in the class-assignment
					// loop above.
					Upgrade(r, r.ModelClass);
				}
			}

			foreach (IRailGroup rg in _railGroupsToUpgrade.Keys)
			{
				foreach (IRail r in rg.Rails)
				{
					foreach (IRailFunction rf in r.RailFunctions.Where(rf => !_invalidRailFunctions.Contains(rf)))
					{
						// Value cannot be missing here: functions whose type has no class in the
						// new rail class were put in _invalidRailFunctions and are skipped.
						IRailFunctionClass newRfc = product.RailClass.FindRailFunctionClass(rf.ModelClass.Type).Value;
						if (!Upgrade(rf, newRfc))
						{
							_replaceableRailFunctions.Add(rf);
						}
					}
				}
			}

			// The finaliser is built before the purge because it has to record each replaceable
			// function's system function, rail and index before the function is deleted.
			MakeRestoreRailFunctionsFinalizer();
			PurgeInvalidRailFunctions();

			foreach (IRailGroup rg in _railGroupsToUpgrade.Keys)
			{
				ResetPinStrapDefaultValues(rg);
			}

			foreach (IRailGroup rg in _railGroupsToUpgrade.Keys)
			{
				// Iterates a copy because empty rails are removed from rg.Rails inside the loop.
				foreach (IRail r in rg.Rails.ToList())
				{
					// A rail left without phases is taken out of its system functions, its
					// parameters are unlinked, and it is disconnected and removed.
					if (r.Phases.IsEmpty())
					{
						foreach (ISystemFunction sf in r.Root.SystemFunctions)
						{
							if (sf.Contains(r))
							{
								ModelApi.RemoveRail(r, sf);
							}
						}

						foreach (IRailFunction rf in r.RailFunctions)
						{
							foreach (IParameter p in rf.Parameters)
							{
								Unlink(p);
							}
						}

						r.Disconnect();
						rg.Rails.Remove(r);
					}
				}

				foreach (IRail r in rg.Rails)
				{
					r.InitRail(false);
				}

				foreach (IRail r in rg.Rails)
				{
					var minNumberOfDevices = product.GetMinNumberOfDevices();
					// Example without current sharing: minimum 2 devices and 3 phases per product
					// gives 6 phases. With cell devices, minimum 1, maximum 4 and 2 existing cell
					// devices: Min(Max(1, 3), 4) = 3.
					if (!r.SupportsFunction(FunctionTypes.CurrentSharingFunction, 0))
					{
						ModelApi.AdjustNumberOfRailPhases(r, minNumberOfDevices * product.NumberOfPhases);
						
					}
					else if (r.SupportsCellDevices())
					{
						var maxNumberOfDevices = product.GetMaxNumberOfDevices();
						var numberOfDevices = Math.Min(Math.Max(minNumberOfDevices, r.GetNumberOfCellDevices() + 1), maxNumberOfDevices);

						ModelApi.AdjustNumberOfRailPhases(r, numberOfDevices);
					}
					else
					{
						if (r.SupportsVariableNumberOfPhases())
						{
							// The loop stops only when rg.Devices.Count reaches 1, so it depends
							// on removing a device's phases also lowering that count.
							while (rg.Devices.Count > 1)
							{
								foreach (IPhase p in rg.Devices.Last().Phases)
								{
									ModelApi.RemoveRailPhase(r, p);
								}
							}
						}
						var maxNumberOfDevices = product.GetMaxNumberOfDevices();
						// Example: a maximum of 2 devices with 1 phase each trims the rail down to
						// 2 phases, dropping the last phases first.
						while (r.Phases.Count > maxNumberOfDevices * product.NumberOfPhases)
						{
							ModelApi.RemoveRailPhase(r, r.Phases.Last());
						}
					}

					foreach (IRailFunction rf in r.FindRailFunction(FunctionTypes.OutputVoltageFunction))
					{
						foreach (IParameter<double> p in rf.GetParameter<double>("IOUT"))
						{
							// The IOUT default follows the rail's maximum current after the phase
							// count changes above.
							p.SetDefaultValue(r.GetMaxCurrent());
						}
					}
				}
			}

			foreach (IProduct replacedProduct in replacedProductsList)
				_model.OnProductSwapped(replacedProduct, product);

			// Checks devices in every rail group of the model whose class equals the product's
			// device class, not only the upgraded groups.
			foreach (IRailGroup rg in _model.RailGroups)
			{
				foreach (IDevice d in rg.Devices)
				{
					if (product.DeviceClass.Equals(d.ModelClass))
					{
						RemoveRiseAndDelayRegisterLocks(d);
					}
				}
			}
		}

		private static void RemoveRiseAndDelayRegisterLocks(IDevice device) {
			HashSet<string> unlockableBitFieldNames = new HashSet<string> { "TON_DELAY", "TON_RISE", "TOFF_DELAY", "TOFF_FALL" };

			foreach (IBitField bitField in device.Registers.SelectMany(register => register.BitFields))
			{
				// A timing bit field is unlocked only if none of its user parameters both locks
				// fields and belongs to a TRACKING rail function.
				if (unlockableBitFieldNames.Contains(bitField.ModelClass.Name) && 
					!bitField.Users.Any(p => p.LocksFields && IsTracking(p)))
				{
					bitField.UnsafeUnlock();
				}
			}
		}

		private void Upgrade(IRail rail, IRailClass rc)
		{
			UpgradeAll(rc.PinStrapClasses, rail.PinStraps, Upgrade, Init, Unlink);
			UpgradeAll(rc.ValueFieldClasses, rail.ValueFields, Upgrade, Init, Unlink);
			UpgradeAll(rc.SocketClasses, rail.Sockets, Upgrade, Init, Unlink);
		}

		private void Upgrade(IDevice d, IDeviceClass dc)
		{
			// The phases-per-device count sets how many phase templates the phase context produces
			// and which phase addresses the register context uses.
			var phasesPerDevice = d.GetNumberOfPhasesPerDevice(dc);

			PhaseContext phaseCtx = new PhaseContext(phasesPerDevice);
			RegisterContext regCtx = new RegisterContext(dc.PhaseClasses.Take(phasesPerDevice).Select(pc => pc.Address));

			// Compares names with spaces removed, so "Buck 1" equals "Buck1".
			bool NameEquals(string n1, string n2)
			{
				return n1.Replace(" ", "").Equals(n2.Replace(" ", ""));
			}

			UpgradeAll(regCtx, dc.RegisterClasses, d.Registers, Upgrade, Init, Unlink);
			UpgradeAll(dc.MemoryBlockClasses, d.MemoryBlocks, Upgrade, Init, Unlink);
			UpgradeAll(phaseCtx, dc.PhaseClasses, d.Phases, Upgrade, Init, Unlink);
			UpgradeAll(dc.PinStrapClasses, d.PinStraps, Upgrade, Init, Unlink);
			UpgradeAll(dc.ValueFieldClasses, d.ValueFields, Upgrade, Init, Unlink);
			UpgradeAll(dc.SocketClasses, d.Sockets, Upgrade, Init, Unlink);
			// Renames only when the class name really changes and the device still carries the old
			// class name, so names a user has changed are kept.
			if (!NameEquals(d.ModelClass.Name, dc.Name) && NameEquals(d.Name, d.ModelClass.Name))
			{
				d.Name = dc.Name;
			}
			// Set last, because the rename check above still needs the old class name.
			d.SetModelClass(dc);
		}

		private static bool Upgrade(IPhase p, IPhaseClass pc) { p.SetModelClass(pc); return true; }

		/// <summary>
		/// A created phase is attached to the first rail of its enclosing rail group.
		/// </summary>
		private static void Init(IPhase p) { ModelApi.AddRailPhase(p.GetAncestor<IRailGroup>().Value.Rails[0], p); }

		private static void Unlink(IPhase p) { p.Rail.Phases.Remove(p); }

		private static bool Upgrade(ISocket s, ISocketClass sc) {
			// A socket whose type differs is not reused; UpgradeAllBase creates a new one and
			// removes the old one.
			if (s.ModelClass.Type != sc.Type)
			{
				return false;
			}
			s.SetModelClass(sc);
			return true;
		}

		private void Init(ISocket s)
		{
			// New PMBus slave and GCB sockets are connected to the model's shared connection of
			// that kind; other types stay unconnected.
			switch (s.ModelClass.Type)
			{
				case SocketType.PMBusSlave:
					ModelApi.Connect(_model.FindOrCreatePMBusConnection(), s);
					break;
				case SocketType.GCB:
					ModelApi.Connect(_model.FindOrCreateGCBConnection(), s);
					break;
			}
		}

		private static void Unlink(ISocket s) => s.Disconnect();

		private static bool Upgrade<TC, TE>(TE f, TC fc) where TC : IModelClassElement<TE>, IFieldClass where TE : IModelClassifier<TC>, IField
		{
			if (!fc.IsConvertible(f))
			{
				return false;
			}
			f.SetModelClass(fc);
			return true;
		}

		private static void Init(IField f) { }

		/// <summary>
		/// Removes the link in both directions between the field and every parameter that uses it.
		/// </summary>
		private static void Unlink(IField f)
		{
			foreach (IParameter p in f.Users)
			{
				p.Fields.Remove(f);
			}
			f.Users.Clear();
		}

		private bool Upgrade(IRegister r, IRegisterClass rc)
		{
			// Address coercibility, transfer type and length must all match; any mismatch yields a
			// freshly created register instead.
			if (!rc.AddressClass.IsCoercible(r.Address))
			{
				return false;
			}

			if (r.ModelClass.TransferType != rc.TransferType)
			{
				return false;
			}

			if (r.ModelClass.CalculateLength() != rc.CalculateLength())
			{
				return false;
			}

			// The address is converted to the new address class before the bit fields are aligned.
			r.Address = rc.AddressClass.CreateInstance(r.Address);

			UpgradeAll(rc.BitFieldClasses, r.BitFields, Upgrade, Init, Unlink);

			r.SetModelClass(rc);

			return true;
		}

		private static void Init(IRegister r) { ModelApi.InstantiateAllBitFields(r); }

		private static void Unlink(IRegister r) { r.BitFields.ForEach(Unlink); }

		private bool Upgrade(IMemoryBlock mb, IMemoryBlockClass mbc)
		{
			UpgradeAll(mbc.RegisterClasses, mb.Registers, Upgrade, Init, Unlink);

			mb.SetModelClass(mbc);

			return true;
		}

		private static void Init(IMemoryBlock mb) { ModelApi.InstantiateAllRegisters(mb); }

		private static void Unlink(IMemoryBlock mb) { mb.Registers.ForEach(Unlink); }

		private bool Upgrade(IMemoryRegister r, IMemoryRegisterClass rc)
		{
			// Memory registers are reused only when both length and offset are the same.
			if (rc.Length != r.ModelClass.Length || rc.Offset != r.ModelClass.Offset)
			{
				return false;
			}

			UpgradeAll(rc.BitFieldClasses, r.BitFields, Upgrade, Init, Unlink);

			r.SetModelClass(rc);

			return true;
		}

		private static void Init(IMemoryRegister r) { ModelApi.InstantiateAllBitFields(r); }

		private static void Unlink(IMemoryRegister r) { r.BitFields.ForEach(Unlink); }

		private static bool Upgrade(IPinStrap ps, IPinStrapClass psc)
		{
			if (ps.Setting != null)
			{
				ps.Setting = psc.Settings.FirstOrDefault(s =>
				{
					// Inside the lambda ps.Setting is still the old setting. Straps match when
					// both are positive infinity or differ by under 0.001 (4.7 matches 4.7004)
					// with equal units ignoring case. The low strap is also compared only if the
					// old setting has one. No match sets Setting to null.
					if ((double.IsPositiveInfinity(s.Strap) && double.IsPositiveInfinity(ps.Strap) || Math.Abs(s.Strap - ps.Strap) < 0.001) &&
						Equals(s.StrapUnit.ToLower(), ps.StrapUnit.ToLower()))
					{
						if (!ps.Setting.HasLowStrap || (double.IsPositiveInfinity(s.LowStrap) && double.IsPositiveInfinity(ps.LowStrap) || Math.Abs(s.LowStrap - ps.LowStrap) < 0.001) && string.Equals(s.LowStrapUnit, ps.LowStrapUnit, StringComparison.CurrentCultureIgnoreCase))
							return true;
					}
					return false;
				});
			}
			ps.SetModelClass(psc);
			return true;
		}

		private static void Init(IPinStrap ps) { }

		private static void Unlink(IPinStrap ps) { }

		private bool Upgrade(IRailFunction rf, IRailFunctionClass rfc)
		{
			// Initializer lists, minus upgrade-safe ones, must be equal in order; otherwise the
			// function becomes replaceable.
			if (!RemoveUpgradeSafes(rfc.RailFunctionInitializers).SequenceEqual(RemoveUpgradeSafes(rf.ModelClass.RailFunctionInitializers)))
			{
				return false;
			}

			UpgradeAll(rfc.ParameterClasses, rf.Parameters, Upgrade, Init, Unlink);

			rf.SetModelClass(rfc);
			return true;
		}

		private static IEnumerable<IRailFunctionInitializer> RemoveUpgradeSafes(IEnumerable<IRailFunctionInitializer> initializers) {
			return initializers.Where(rfi => !(rfi is IUpgradeSafeRailFunctionInitializer));
		}

		private static void Unlink(IParameter p)
		{
			// Detaches the parameter first as a field from its users, then as a user from its
			// fields.
			Unlink((IField)p);
			foreach (IField f in p.Fields)
			{
				f.Users.Remove(p);
			}
			p.Fields.Clear();
		}

		private bool Upgrade(IInputFilterSetting ifs, IInputFilterSettingClass ifsc)
		{
			// Settings named "DEFAULT" skip the load-input comparison and are always re-bound.
			if (ifs.Name != "DEFAULT")
			{
				if (!ifs.ModelClass.LoadInputs.SequenceEqual(ifsc.LoadInputs))
				{
					_notUpgradedLoadInputGroups.Add(ifs.GetAncestor<ILoadInputGroup>().ToObject());
					return false;
				}
			}
			ifs.SetModelClass(ifsc);
			UpgradeAll(ifsc.CapacitorClasses, ifs.Capacitors, Upgrade, e => { }, e => { });
			return true;
		}

		private static void Init(IInputFilterSetting ifs) { }

		private static void Unlink(IInputFilterSetting ifs) { }

		private static bool Upgrade(ICapacitor e, ICapacitorClass c) { e.SetModelClass(c); return true; }

		private void MarkInvalidRailFunctions(IRailGroup rg)
		{
			IRailClass newRc = _railGroupsToUpgrade[rg].RailClass;
			foreach (IRail r in rg.Rails)
			{
				foreach (IRailFunction rf in r.RailFunctions)
				{
					IFunctionType rfType = rf.ModelClass.Type;
					IRailFunctionClass newRfc = newRc.FindRailFunctionClass(rfType).ToObject();
					// A missing class or a change between analog and non-analog makes the function
					// invalid.
					if (newRfc == null || !CanFunctionBeUpdated(r, rf, newRfc))
					{
						_invalidRailFunctions.Add(rf);
					}
					else if ("CURRENT_SHARING".Equals(newRfc.Name) && !r.IsCurrentSharing() && !r.SupportsCellDevices())
					{
						// A current-sharing class is dropped when the rail neither shares current
						// nor supports cell devices.
						_invalidRailFunctions.Add(rf);
					}
				}
			}
		}

		private void PurgeInvalidRailFunctions()
		{
			foreach (IRailFunction rf in _invalidRailFunctions)
			{
				ModelApi.DeleteRailFunction(rf);
			}

			foreach (IRailFunction rf in _replaceableRailFunctions)
			{
				ModelApi.DeleteRailFunction(rf);
			}
		}

		private void MakeRestoreRailFunctionsFinalizer()
		{
			// Maps each system function to its rails and the index its replaceable function held
			// in it.
			Dictionary<ISystemFunction, IDictionary<IRail, int>> sfDict = new Dictionary<ISystemFunction, IDictionary<IRail, int>>();
			foreach (IRailFunction rf in _replaceableRailFunctions)
			{
				ISystemFunction sf = rf.SystemFunction;
				if (sf != null)
				{
					foreach (IRail r in rf.GetAncestor<IRail>())
					{
						IDictionary<IRail, int> railDict;
						if (!sfDict.TryGetValue(sf, out railDict))
						{
							sfDict[sf] = railDict = new Dictionary<IRail, int>();
						}
						int rfIndex = sf.RailFunctions.IndexOf(rf);
						railDict[r] = rfIndex;
					}
				}
			}

			// Runs when the transaction finishes: it re-adds each rail to the system function once
			// for each matching class in the rail's new class. It then moves the recreated
			// function back to its saved index, if that index is still in range.
			_model.AddTransactionFinaliser(Priority.SystemFunction, () =>
			{
				foreach (ISystemFunction sf in sfDict.Keys)
				{
					IDictionary<IRail, int> railDict = sfDict[sf];

					IFunctionType rft = sf.ModelClass.FunctionType;

					foreach (IRail r in railDict.Keys)
					{
						foreach (IRailFunctionClass rfc in r.ModelClass.FindRailFunctionClass(rft))
						{
							r.AddRail(sf);
						}
					}

					foreach (IRail r in railDict.Keys)
					{
						int rfIndex = railDict[r];

						foreach (IRailFunction rf in r.FindRailFunction(rft))
						{
							if ((rfIndex >= 0) && (rfIndex < sf.RailFunctions.Count) && sf.RailFunctions.Contains(rf))
								sf.RailFunctions.Move(sf.RailFunctions.IndexOf(rf), rfIndex);
						}
					}
				}
			});
		}

		private void CleanupSystemFunctions(ISystemFunction sf)
		{
			// Iterates a copy because functions are removed from the list while looping.
			foreach (IRailFunction rf in sf.RailFunctions.ToList())
			{
				if (_invalidRailFunctions.Contains(rf))
				{
					sf.RailFunctions.Remove(rf);
					rf.SystemFunction = null;
				}
			}
		}

		private static void ResetPinStrapDefaultValues(IRailGroup rg)
		{
			// Registers that currently have a pin-strap default; any not set again by a strap
			// setting below get their default cleared.
			IList<IRegisterBase> regList = rg.Devices
				.SelectMany(d => d.Registers
					.Concat(d.MemoryBlocks.SelectMany(mb => mb.Registers.Cast<IRegisterBase>()))
					.Where(r => r.PinStrapDefaultValue != null))
				.ToList();

			// Parameters that currently have a pin-strap default; any not set again by a strap
			// setting below are unset.
			IList<IParameter> paramList = rg.Rails
				.SelectMany(rail => rail.RailFunctions, (rail, rf) => new { rail, rf })
				.SelectMany(a => a.rf.Parameters.Where(p => p.HasPinStrapDefaultValue), (a, p) => p)
				.ToList();

			foreach (IDevice d in rg.Devices)
			{
				foreach (IPinStrap ps in d.PinStraps)
				{
					if (ps.Setting != null)
					{
						foreach (IPinStrapRegisterDefault prd in ps.Setting.RegisterDefaults)
						{
							foreach (IRegister r in d.FindRegister(prd.RegisterClass, prd.RegisterAddress))
							{
								r.PinStrapDefaultValue = prd.DefaultValue;
								if (regList.Contains(r))
								{
									regList.Remove(r);
								}
							}
						}

						foreach (IPinStrapParameterDefault ppd in ps.Setting.ParameterDefaults)
						{
							ppd.SetTo(d);
							foreach (IParameter p in ppd.GetParameters(d))
							{
								if (paramList.Contains(p))
								{
									paramList.Remove(p);
								}
							}
						}
					}
				}
			}

			foreach (IRegisterBase r in regList)
			{
				r.PinStrapDefaultValue = null;
			}

			foreach (IParameter p in paramList)
			{
				p.UnsetPinStrapDefaultValue();
			}
		}

		private static void CleanupPowerConnections(IRail r, IProduct newProduct)
		{
			// When the connectable type is unchanged, power connections are kept.
			if (r.ModelClass.Product.GetConnectableType() == newProduct.GetConnectableType())
			{
				return;
			}

			foreach (ISocket s in r.Sockets)
			{
				// Sockets without a connection are skipped by the null-conditional.
				if (s.Connection?.ModelClass.Type == ConnectionType.Power)
				{
					s.Disconnect();
				}
			}
		}

		private static bool IsTracking (IParameter p) {
			return p.GetAncestor<IRailFunction>().Any(rf => "TRACKING".Equals(rf.ModelClass.Name));
		}

		private static bool CanFunctionBeUpdated(IRail r, IRailFunction rf, IRailFunctionClass rfc)
		{
			if (rf.ModelClass.IsAnalog() != rfc.IsAnalog())
			{
				return false;
			}

			// Tracking on a current-sharing rail is allowed only if SUPPORTS_PARALLEL_RAIL
			// defaults to true; if that parameter class is missing, this counts as true.
			if ("TRACKING".Equals(rfc.Name) && r.IsCurrentSharing())
			{
				var paramClass = rfc.FindParameterClass("SUPPORTS_PARALLEL_RAIL");
				if (!paramClass.Bind(pc => pc.GetDefaultValue<bool>()).FromMaybe(true))
				{
					return false;
				}
			}

			return true;
		}

		private void UpgradeAll<TC, TE>(IEnumerable<TC> cs, IComposite<TE> es, Func<TE, TC, bool> upgrade, Action<TE> init, Action<TE> unlink) where TC : IModelClassElement<TE> where TE : IModelClassifier<TC>
		{
			UpgradeAllBase<TC, TE>(c => c.GetInstanceTemplates(), cs, es, upgrade, init, unlink);
		}

		private void UpgradeAll<TCtx, TC, TE>(TCtx ctx, IEnumerable<TC> cs, IComposite<TE> es, Func<TE, TC, bool> upgrade, Action<TE> init, Action<TE> unlink) where TC : IModelClassElement<TCtx, TE> where TE : IModelClassifier<TC>
		{
			UpgradeAllBase<TC, TE>(c => c.GetInstanceTemplates(ctx), cs, es, upgrade, init, unlink);
		}

		private void UpgradeAllBase<TC, TE>(Func<TC, IEnumerable<IInstanceTemplate<TE>>> getInstanceTemplates, IEnumerable<TC> cs, IComposite<TE> es, Func<TE, TC, bool> upgrade, Action<TE> init, Action<TE> unlink) where TC : IModelClassElement where TE : IModelClassifier<TC>
		{
			// idx counts the leading elements already settled; elements before it are never
			// reconsidered.
			int idx = 0;
			foreach (TC c in cs)
			{
				foreach (IInstanceTemplate<TE> t in getInstanceTemplates(c))
				{
					// Example: elements [A,B,C], where t1 matches C, t2 finds nothing at or after
					// idx, and t3 matches A. Moving C gives [C,A,B] with idx 1, creating N gives
					// [C,N,A,B], upgrading A gives idx 3, and B is removed.
					int i = es.IndexOf(t.IsConvertible);
					if (i >= idx)
					{
						if (i != idx)
						{
							es.Move(i, idx);
						}
						if (upgrade(es[idx], c))
						{
							idx++;
							continue;
						}
					}

					// If the found element fails upgrade, it stays in place, shifted right by the
					// insert, and can still be matched later or removed at the end.
					TE te = t.CreateInstance(_model);
					es.Insert(idx, te);
					init(te);
					idx++;
				}
			}

			// Everything past idx matched no template and is unlinked before removal.
			while (es.Count > idx)
			{
				unlink(es[idx]);
				es.Remove(idx);
			}
		}
	}
}
