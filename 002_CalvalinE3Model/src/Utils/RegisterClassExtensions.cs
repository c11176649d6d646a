using Calvalin.E3.Model.Converters;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;
using static Calvalin.Util.MaybeExtensions;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Convenience extension methods for the <see cref="IRegisterClass"/> type.
    /// </summary>
    public static class RegisterClassExtensions
    {
        /// <summary>
        /// Renders the hex command code for this tx register class, using the
        /// convention of two bytes per hex number for codes as large as 0xFF
        /// and four bytes per hex number for the larger codes (e. g. 0x00 and
        /// 0xBF38). Precondition: <paramref name="rc"/> is a tx register class.
        /// </summary>
        public static string RenderCommandCode(this IRegisterClass rc)
        {
            // 0xFF still gives two hex digits ("0xFF"); 0x100 gives four ("0x0100").
            return rc.Code <= 0xFF
                ? $"0x{rc.Code:X2}"
                : $"0x{rc.Code:X4}";
        }

        /// <summary>
        /// Finds a bit field class with a given name in the register class. Not
        /// recursive. Case sensitive.
        /// </summary>
        /// <param name="bitFieldName">the name of the bit field class that is being searched for</param>
        /// <returns>optionally the bit field class that has the input name</returns>
        public static Maybe<IBitFieldClass> FindBitFieldClass(this IRegisterClass registerClass, string bitFieldName)
        {
            return registerClass.BitFieldClasses.MaybeFirst(bfc => bfc.Name.Equals(bitFieldName));
        }

        private static bool IsPhaseAddressType(IRegisterAddressRuleClass rarc)
        {
            // A class counts as a phase class if any one of its values targets Phase, even when
            // others do not.
            return rarc.PossibleValues.Any(v => v.Target == AddressRuleTarget.Phase);
        }

        private static bool IsRailAddressType(IRegisterAddressRuleClass rarc)
        {
            return rarc.PossibleValues.Any(v => v.Target == AddressRuleTarget.Rail);
        }

        private static bool IsPhaseAddress(IRegisterAddressValue value)
        {
            return value.Target == AddressRuleTarget.Phase;
        }

        private static bool IsRailAddress(IRegisterAddressValue value)
        {
            return value.Target == AddressRuleTarget.Rail;
        }

        /// <summary>
        /// Returns a sequence of all generally possible phase addresses that
        /// can be expressed by the address classes in <paramref name="rc"/>.
        /// <paramref name="rc"/> must be a Tx register class.
        /// </summary>
        public static IEnumerable<IPartialRegisterAddress> GetAllPossiblePhaseAddresses(
            this IRegisterClass rc)
        {
            return
                GetAllRuleCombinations(rc, IsPhaseAddressType, IsPhaseAddress)
                .Select(rules => new PartialRegisterAddress(rules));
        }

        /// <summary>
        /// Returns a sequence of all generally possible non-phase non-rail addresses that
        /// can be expressed by the address classes in <paramref name="rc"/>.
        /// <paramref name="rc"/> must be a Tx register class.
        /// </summary>
        public static IEnumerable<IPartialRegisterAddress> GetAllPossibleNonPagePhaseAddresses(
            this IRegisterClass rc)
        {
            return
                GetAllRuleCombinations(rc,
                                       rarc => true,
                                       v => !IsPhaseAddress(v) && !IsRailAddress(v),
                                       discardPartials: false)
                .Select(rules => new PartialRegisterAddress(rules));
        }

        /// <summary>
        /// Returns a sequence of all generally possible rail addresses that
        /// can be expressed by the address classes in <paramref name="rc"/>.
        /// <paramref name="rc"/> must be a Tx register class.
        /// </summary>
        public static IEnumerable<IPartialRegisterAddress> GetAllPossibleRailAddresses(
            this IRegisterClass rc)
        {
            return
                GetAllRuleCombinations(rc, IsRailAddressType, IsRailAddress)
                .Select(rules => new PartialRegisterAddress(rules));
        }

        /// <summary>
        /// Creates a sequence of register addresses that are generally possible
        /// for a register. <paramref name="registerClass"/> must be a Tx register class.
        /// </summary>
        public static IEnumerable<IRegisterAddress> GetAllPossibleAddresses(
            this IRegisterClass registerClass)
        {
            // One address per element of the cartesian product of all rule classes' possible
            // values.
            return registerClass
                .GetAllValueCombinations()
                .Select(values => registerClass.AddressClass.CreateInstance(values));
        }

        private static IEnumerable<SList<IRegisterAddressValue>> GetAllValueCombinations(
            this IRegisterClass registerClass)
        {
            return
                GetAllValueCombinationsHelper(
                    new SList<IRegisterAddressValue>(),
                    registerClass.AddressClass.AddressRuleClasses.ToSList());
        }

        private static IEnumerable<SList<IRegisterAddressRule>> GetAllRuleCombinations(
            this IRegisterClass registerClass,
            System.Func<IRegisterAddressRuleClass, bool> pCls,
            System.Func<IRegisterAddressValue, bool> pVal,
            bool discardPartials = true)
        {
            var classes = registerClass.AddressClass.AddressRuleClasses.Where(pCls).ToSList();
            return GetAllRuleCombinationsHelper(
                new SList<IRegisterAddressRule>(),
                classes,
                pVal)
                .Where(r => !discardPartials || System.Linq.Enumerable.Count(r).Equals(classes.Count()))
                .Distinct();
        }

        private static IEnumerable<SList<IRegisterAddressRule>> GetAllRuleCombinationsHelper(
            SList<IRegisterAddressRule> values,
            SList<IRegisterAddressRuleClass> classes,
            System.Func<IRegisterAddressValue, bool> p)
        {
            if (classes.IsNil)
            {
                // An exhausted class list yields one combination rather than none. A register with
                // no address rule classes therefore still gets exactly one, empty, address.
                return new[] { values };
            }
            var cls = classes.Head;
            return
                cls.PossibleValues.SelectMany(
                    v => GetAllRuleCombinationsHelper(AddRegisterAddressRule(values, cls, v, p), classes.Tail, p));
        }

        private static SList<IRegisterAddressRule> AddRegisterAddressRule(
            SList<IRegisterAddressRule> rules, IRegisterAddressRuleClass cls, IRegisterAddressValue value, System.Func<IRegisterAddressValue, bool> p)
        {
            // A value rejected by p leaves the list unchanged but the branch still continues, so
            // one class can add no rule on some paths.
            return p(value) ? rules.Snoc(cls.MakeAddressRule(value)) : rules;
        }

        private static IEnumerable<SList<IRegisterAddressValue>> GetAllValueCombinationsHelper(
            SList<IRegisterAddressValue> values,
            SList<IRegisterAddressRuleClass> classes)
        {
            if (classes.IsNil)
            {
                return new[] { values };
            }
            return
                classes.Head.PossibleValues
                .SelectMany(v =>
                    GetAllValueCombinationsHelper(
                        values.Concat(new[] { v }.ToSList()),
                        classes.Tail));
        }

        private class PartialRegisterAddress : IPartialRegisterAddress
        {
            private readonly List<IRegisterAddressRule> _addressRules;

            public IEnumerable<IRegisterAddressRule> AddressRules => _addressRules;

            public PartialRegisterAddress(IEnumerable<IRegisterAddressRule> addressRules)
            {
                _addressRules = addressRules.ToList();
            }

            public IPartialRegisterAddress Compose(IPartialRegisterAddress other)
            {
                var allAddressRules = _addressRules.Concat(other.AddressRules).ToList();
                var types = allAddressRules.Select(r => r.AddressRuleType).Distinct();

                bool AllKeysUnique(IList<IRegisterAddressRule> rs)
                {
                    return rs.Select(r => r.Key).Distinct().Count() == rs.Count;
                }

                var addressRules = new List<IRegisterAddressRule>();
                // Rules are merged per address rule type. Distinct keys are all kept. On a key
                // clash, the one rule whose value targets None replaces the whole group; if none
                // exists, the compose fails.
                foreach (var type in types)
                {
                    var rulesOfType = allAddressRules.Where(r => r.AddressRuleType == type).ToList();
                    if (AllKeysUnique(rulesOfType))
                    {
                        addressRules.AddRange(rulesOfType);
                    }
                    else
                    {
                        if (FindNonPartial(rulesOfType, out var rule))
                        {
                            addressRules.Add(rule);
                        }
                        else
                        {
                            // For example, two phase rules with the same key and no None-target
                            // rule among them.
                            throw new System.ArgumentException($"Conflicting addresses for type {type}");
                        }
                    }
                }

                return new PartialRegisterAddress(addressRules);
            }

            internal static bool IsNonPartial(IRegisterAddressRule r)
            {
                return r.Value.Target == AddressRuleTarget.None;
            }

            internal static bool FindNonPartial(IList<IRegisterAddressRule> rs, out IRegisterAddressRule rule)
            {
                // Takes the first rule targeting None; ToObject gives null when there is none.
                rule = rs.Where(IsNonPartial).MaybeFirst().ToObject();
                return rule != null;
            }

            internal static bool IsPartial(IRegisterAddressRule r)
            {
                return r.Value.Target != AddressRuleTarget.None;
            }

            public IRegisterAddress MakeRegisterAddress(IRegisterAddressClass rac)
            {
                var rules = AddressRules
                    .ToDictionary(rar => rar.Class, new TypeAndKeyComparer());
                var values = rac.AddressRuleClasses
                    .Select(rarc => rules[rarc].Value);
                return rac.CreateInstance(values);
            }

            /// <summary>
            /// Rules of a type and key the other address does not have leave it open, so a
            /// device-wide register (no rules) or a rail-level one (page only) belongs to every
            /// phase of its rail, and a register of another page to none of them.
            /// </summary>
            public bool IsSubsetOf(IRegisterAddressBase other)
            {
                var otherRules = other.AddressRules.ToList();
                return _addressRules.All(r => otherRules
                    .Where(o => o.AddressRuleType == r.AddressRuleType && o.Key == r.Key)
                    .All(r.Equals));
            }
        }

        private class TypeAndKeyComparer : IEqualityComparer<IRegisterAddressRuleClass>
        {
            public bool Equals(IRegisterAddressRuleClass x, IRegisterAddressRuleClass y)
            {
                // The reference check short-circuits identical instances. Otherwise equality rests
                // only on Type and Key, the same fields the hash uses.
                return x == y || (x.Type == y.Type && string.Equals(x.Key, y.Key));
            }

            public int GetHashCode(IRegisterAddressRuleClass rarc)
            {
                // A null Key hashes as 0, consistent with string.Equals treating two null keys as
                // equal.
                return ((int)rarc.Type * 397) ^ (rarc.Key != null ? rarc.Key.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// Determine if the register contains text (strings).
        /// This returns true if there is exactly one bitfield of
        /// string format within the register class.
        /// </summary>
        public static bool IsTextual(this IRegisterClass rc)
        {
            // All three checks are needed. IsSingle is checked first so Single cannot throw on
            // zero or several bit fields.
            return rc.TransferType.IsBlock() &&
                   rc.BitFieldClasses.IsSingle() &&
                   rc.BitFieldClasses.Single().Format.IsTextual();
        }

        /// <summary>
        /// Returns whether a given register supports multiple pages. This implies the
        /// existence of a address rule of type page
        /// </summary>
        public static bool SupportsMultiplePages(this IRegisterClass rc)
        {
            // A page rule class with only one possible value does not count as multi-page.
            return rc.AddressClass.AddressRuleClasses
                .Any(rarc => rarc.Type == AddressRuleType.PageAddressRule && rarc.PossibleValues.Count() > 1);
        }

        public static IPartialRegisterAddress MakePartialRegisterAddress(this IRegisterClass rc, AddressRuleType type, uint value)
        {
            var arc = rc.AddressClass.AddressRuleClasses.MaybeFirst(cl => cl.Type == type).ToObject();
            if (arc == null)
            {
                // A register without a rule class of this type contributes nothing to a later
                // Compose.
                return EmptyRegisterAddress.Instance;
            }
            // If no possible value equals value, the Maybe is empty and the partial address holds
            // no rules.
            return new PartialRegisterAddress(arc.PossibleValues.MaybeFirst(v => v.Value.Equals(value))
                .Bind(v => arc.MakeAddressRule(v)));
        }

        public static uint CalculateSizeOnOtpMemory(this IRegisterClass rc)
        {
            uint result = (uint)rc.CalculateLength();
            // Pads the length to a multiple of 4 and then adds 16. A length that is already a
            // multiple of 4 still gains 4: length 10 gives 10 + 4 - 2 + 16 = 28, and length 8
            // gives 8 + 4 - 0 + 16 = 28.
            result = result + 4 - result % 4 + 16;
            return result;
        }
    }
}
