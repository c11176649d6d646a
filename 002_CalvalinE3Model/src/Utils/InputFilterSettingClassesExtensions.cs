/*
 * Builds input filter settings for a group of load inputs and a device group id, each setting
 * holding the capacitors whose quantity for that id is non-zero. GetInputFilterSettings first
 * records which group inputs each setting class names. Classes covering the whole group exactly
 * are instantiated for it, and only when none do, a greedy pass hands inputs to classes until
 * inputs or matches run out.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils {
	public static class InputFilterSettingClassesExtensions {
		/// <summary>
		/// Keeps classes with at least one capacitor quantity for the given device group id.
		/// </summary>
		public static IEnumerable<IInputFilterSettingClass> GetInputFilterSettingClasses(this IEnumerable<IInputFilterSettingClass> inputFilterSettingClasses, int id) {
			return inputFilterSettingClasses.Where(ifsc => ifsc.CapacitorClasses.Any(c => c.Quantities.Any(q => q.DeviceGroupId == id)));
		}

		public static IEnumerable<IInputFilterSetting> GetInputFilterSettings(this IEnumerable<IInputFilterSettingClass> inputFilterSettingClasses, ILoadInputGroup loadInputGroup, int id) {
			var loadInputs = loadInputGroup.LoadInputs.ToList();

			var retComponents = new List<IInputFilterSetting>();
			var classComponentPairs = inputFilterSettingClasses.ToList();
			// Indexed like classComponentPairs, so the later Zip pairs each match list with its
			// class.
			var matchingLicList = new List<ILoadInput>[classComponentPairs.Count];

			for (var i = 0; i < classComponentPairs.Count; i++) {
				var ifsc = classComponentPairs[i];
				matchingLicList[i] = new List<ILoadInput>();
				matchingLicList[i].AddRange(loadInputs.Where(li => ifsc.LoadInputs.Contains(li.ModelClass.Name)));

				// matchingLicList[i] holds the matches found for this class.
				if (matchingLicList[i].Count == loadInputs.Count && loadInputs.Count == ifsc.LoadInputs.Count) {
					// Reached when the class names every group input and nothing else; e.g. group
					// A, B with a class listing A, B qualifies, one listing A, B, C does not.
					var comp = ifsc.CreateInstance(loadInputGroup.Root);
					comp.Capacitors.AddRange(GetCapacitors(loadInputGroup.Root, ifsc.CapacitorClasses, id));
					comp.LoadInputs = loadInputs.Select(li => li.Name).ToList();
					retComponents.Add(comp);
				}
			}

			// Inputs covered by whole-group settings leave none for the greedy step.
			if (retComponents.Any()) {
				return retComponents;
			}

			// Classes matching the most inputs go first; ties favour classes listing fewer inputs.
			foreach (var matches in matchingLicList.Zip(classComponentPairs).OrderByDescending(p => p.First.Count).ThenBy(p => p.Second.LoadInputs.Count)) {
				// Sorted by match count, so after one empty match list every later list is empty
				// too.
				if (!matches.First.Any()) {
					break;
				}

				if (!loadInputs.Any()) {
					break;
				}

				// A class is used only while some of its matches are still unclaimed, and receives
				// just those.
				if (loadInputs.Intersect(matches.First).Any()) {
					var comp = matches.Second.CreateInstance(loadInputGroup.Root);
					comp.Capacitors.AddRange(GetCapacitors(loadInputGroup.Root, matches.Second.CapacitorClasses, id).ToList());
					comp.LoadInputs = matches.First.Intersect(loadInputs).Select(li => li.Name).ToList();
					retComponents.Add(comp);
					// Claimed inputs are removed so later classes cannot take them again.
					foreach (var loadInput in matches.First) {
						loadInputs.Remove(loadInput);
					}
				}
			}

			return retComponents;
		}

		private static IEnumerable<ICapacitor> GetCapacitors(IModel model, IEnumerable<ICapacitorClass> capacitorClasses, int id) {
			// Capacitor classes whose quantity for the id is 0 are left out.
			return capacitorClasses.Select(capacitorClass => new {capacitorClass, quantity = GetCapacitorQuantity(capacitorClass, id)})
				.Where(t => t.quantity != 0)
				.Select(t => new Capacitor(model, t.capacitorClass) {Quantity = t.quantity});
		}

		private static int GetCapacitorQuantity(ICapacitorClass capacitorClass, int id) {
			// FirstOrDefault yields 0 when the class has no quantity for the id.
			return capacitorClass.Quantities.Where(q => q.DeviceGroupId == id).Select(q => q.Value).FirstOrDefault();
		}
	}
}
