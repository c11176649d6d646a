/*
 * Keeps a live index, for one connection, of the PMBus address fields of every device that has a
 * socket on it, grouped by address, and turns bad or shared addresses into validation errors.
 * Socket events from the connection feed PMBusConnectionState. That state reference-counts
 * devices, subscribes to each device's address fields and value-field collection, and moves a
 * field between address groups whenever its value changes. Validate walks the groups and, per
 * group, reports a missing, zero or out-of-range address, fields whose device rejects the address,
 * a collision, or a note for a lone address found in the reserved SMBus table. The state is
 * created on the first socket addition and stored on the connection.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    public class PMBusConnectionBehaviour : IConnectionBehaviour, IConnectionValidator
    {
        public void SocketAdded([NotNull] IConnection conn, [NotNull] MemberAddedEventArgs<ISocket> args)
        {
            // The first added socket creates the state, whose constructor registers every socket
            // the connection has at that moment; later additions register only the new socket.
            if (conn.Has<PMBusConnectionState>())
            {
                conn.Get<PMBusConnectionState>().Value.Add(args.Member);
            }
            else
            {
                conn.Set(new PMBusConnectionState(conn));
            }
        }

        public void RemovingSocket([NotNull] IConnection conn, [NotNull] RemovingMemberEventArgs<ISocket> args)
        {
        }

        public void SocketRemoved([NotNull] IConnection conn, [NotNull] MemberRemovedEventArgs<ISocket> args)
        {
            // Relies on SocketAdded having stored the state earlier. The removed socket's device
            // is released only when it was that device's last socket on this connection.
            conn.Get<PMBusConnectionState>().Value.Remove(args.Member);
        }

        public void Validate([NotNull] IConnection conn)
        {
            // The stored state is enumerated as an optional value, so a connection that never got
            // PMBus state is not validated.
            foreach (var q in conn.Get<PMBusConnectionState>())
            {
                q.Validate();
            }
        }

        /// <summary>
        /// Index of address fields for one connection. _fields and _addresses mirror each other:
        /// each field in _addresses sits in the _fields list under the key it maps to.
        /// </summary>
        private class PMBusConnectionState : IModelAttributeKeyNoUndo
        {
            /// <summary>
            /// Groups fields by their current address. An unset address is a key of its own, so all
            /// unconfigured fields share one group.
            /// </summary>
            private readonly Dictionary<Maybe<byte>, List<IField>> _fields = new Dictionary<Maybe<byte>, List<IField>>();
            private readonly Dictionary<IField, Maybe<byte>> _addresses = new Dictionary<IField, Maybe<byte>>();
            /// <summary>
            /// Number of this connection's sockets that belong to each device, so a device's fields
            /// and handlers are registered once and released with its last socket.
            /// </summary>
            private readonly Dictionary<IDevice, int> _socketCounts = new Dictionary<IDevice, int>();

            public PMBusConnectionState([NotNull] IConnection connection)
            {
                foreach (var socket in connection.Sockets)
                {
                    Add(socket);
                }
            }

            public void Add([NotNull] ISocket socket)
            {
                // GetAncestor yields the owning device if there is one; a socket with no device
                // contributes nothing.
                foreach (var d in socket.GetAncestor<IDevice>())
                {
                    // A device with several sockets on this connection is registered once.
                    int count;
                    // TryGetValue leaves count at 0 for a new device. Example: a device's first
                    // socket moves it from 0 to 1 and registers it; a second socket moves it from
                    // 1 to 2 and is skipped.
                    _socketCounts.TryGetValue(d, out count);
                    _socketCounts[d] = count + 1;
                    if (count > 0)
                        continue;

                    foreach (var f in d.PMBusAddressField)
                    {
                        f.PropertyChanged += AddressFieldOnPropertyChanged;
                        // Files the field under its present value; the handler keeps that filing
                        // in step with later value changes.
                        Add(f.MValue, f);
                    }

                    // Watches the device's value-field collection so an address field added or
                    // removed later is filed or dropped as well.
                    d.ValueFields.MemberAdded += ValueFields_MemberAdded;
                    d.ValueFields.MemberRemoved += ValueFields_MemberRemoved;
                }
            }

            public void Remove([NotNull] ISocket socket)
            {
                foreach (var d in socket.GetAncestor<IDevice>())
                {
                    // The device stays tracked while another of its sockets remains on this connection.
                    int count;
                    // Example: with 2 sockets counted the entry drops to 1 and the device stays
                    // registered; with 1, or none counted, the entry is removed and the device is
                    // unregistered.
                    if (_socketCounts.TryGetValue(d, out count) && count > 1)
                    {
                        _socketCounts[d] = count - 1;
                        continue;
                    }
                    _socketCounts.Remove(d);

                    foreach (var f in d.PMBusAddressField)
                    {
                        // f.MValue matches the key the field is filed under because
                        // AddressFieldOnPropertyChanged refiles it on every change, and Remove
                        // needs that exact key.
                        Remove(f.MValue, f);
                        f.PropertyChanged -= AddressFieldOnPropertyChanged;
                    }

                    d.ValueFields.MemberAdded -= ValueFields_MemberAdded;
                    d.ValueFields.MemberRemoved -= ValueFields_MemberRemoved;
                }
            }

            /// <summary>
            /// Only the device's own PMBus address field is filed; any other value field added to
            /// the collection is ignored.
            /// </summary>
            private void ValueFields_MemberAdded(IAssociation<IValueField> sender, MemberAddedEventArgs<IValueField> args)
            {
                var device = sender.Parent as IDevice;
                if (device == null) return;

                foreach (var va in device.PMBusAddressField)
                {
                    if (args.Member == va)
                    {
                        va.PropertyChanged += AddressFieldOnPropertyChanged;
                        Add(va.MValue, va);
                    }
                }
            }

            private void ValueFields_MemberRemoved(IAssociation<IValueField> sender, MemberRemovedEventArgs<IValueField> args)
            {
                // Only fields already tracked in _addresses are dropped, so removals of unrelated
                // value fields pass through.
                var field = args.Member as IField<byte>;
                if (field != null && _addresses.ContainsKey(field))
                {
                    Remove(field.MValue, field);
                    field.PropertyChanged -= AddressFieldOnPropertyChanged;
                }
            }

            private static IEnumerable<IField> InvalidAddressFields(IEnumerable<IField> fields, byte address)
            {
                // A field counts as invalid when its device rejects the address, and also when it
                // has no device at all, because FromMaybe(false) turns a missing device into not
                // valid.
                return fields.Select(field => new {field, device = (Maybe<IDevice>) field.GetAncestor<IDevice>()})
                             .Where(t => !t.device.Map(d => d.IsValidAddress(address)).FromMaybe(false))
                             .Select(t => t.field);
            }

            private static string GetValidAddresses(IModelElement field)
            {
                // Builds the hint appended to error messages: an optional non-standard-addressing
                // note followed by the device's valid addresses as hex ranges. It returns an empty
                // string when the field has no device, and only the note when the device has no
                // valid addresses.
                IDevice device = field.GetAncestor<IDevice>().ToObject();

                if (device == null)
                    return "";

                string comment = "";

                if (device.IsNonStandardPMBusAddressing())
                {
                    comment = "\nNon-standard PMBus addressing!\n";
                }

                string ranges = field.GetAncestor<IDevice>()
                                     .Value.GetValidAddresses()
                                     .Select(va => va.Address)
                                     .Distinct().GetStringConsecutiveRanges(Conv.ToHexString);
                if (string.IsNullOrWhiteSpace(ranges))
                {
                    return comment;
                }
                return comment +  "\nValid PMBus Addresses: " + ranges;
            }

            private static string GetFreeAddresses(IModelElement field)
            {
                // Collects every address set on any device in the model. The set is then used to
                // keep only this device's valid addresses that nobody uses.
                var addressesInUse =
                        field.GetAncestor<IModel>()
                             .Value.GetDevices()
                             .SelectMany(d => (IEnumerable<byte>) d.Address)
                             .ToHashSet();

                string ranges = field.GetAncestor<IDevice>()
                                     .Value.GetValidAddresses()
                                     .Where(va => !addressesInUse.Contains(va.Address))
                                     .Select(s => s.Address)
                                     .Distinct().GetStringConsecutiveRanges(Conv.ToHexString);
                if (string.IsNullOrWhiteSpace(ranges))
                {
                    // Null here means no free address. String concatenation in Validate treats
                    // null as empty, so the collision message just ends after the valid ranges.
                    return null;
                }
                return "\nFree  PMBus Addresses: " + ranges;
            }

            public void Validate()
            {
                // Each address group is tested against one case after another and the first match
                // wins, so a group gets only one kind of message. Example: fields at 0x80 all get
                // the above-0x7F error, while two devices that both accept 0x50 and both sit there
                // both get the collision error with valid and free ranges.
                foreach (var kv in _fields)
                {
                    var address = kv.Key;
                    var fields = kv.Value;

                    if (!address.HasValue)
                    {
                        foreach (IField field in fields)
                        {
                            ValidationError.Set(field, "PMBus address not configured!" + GetValidAddresses(field), ValidationErrorType.Critical);
                        }
                    }
                    else if (address.Value == 0x00)
                    {
                        foreach (IField field in fields)
                        {
                            ValidationError.Set(field, "PMBus address can't be zero!" + GetValidAddresses(field), ValidationErrorType.Critical);
                        }
                    }
                    else if (address.Value > 0x7F)
                    {
                        foreach (IField field in fields)
                        {
                            ValidationError.Set(field, "PMBus address can't be above 0x7F!" + GetValidAddresses(field), ValidationErrorType.Critical);
                        }
                    }
                    else
                    {
                        // When some devices reject the address, only those fields are marked, and
                        // a collision in the same group is not reported in this pass.
                        List<IField> invalidAddressFields = InvalidAddressFields(fields, address.Value).ToList();
                        if (invalidAddressFields.Any())
                        {
                            foreach (var field in invalidAddressFields)
                            {
                                ValidationError.Set(field,
                                                    "Invalid PMBus address!" + GetValidAddresses(field),
                                                    ValidationErrorType.Critical);
                            }
                        }
                        else if (!fields.IsSingle())
                        {
                            // More than one field shares an address that every device accepts, so
                            // each of them is marked.
                            foreach (var field in fields)
                            {
                                ValidationError.Set(field, "PMBus address collision!" + GetValidAddresses(field) + GetFreeAddresses(field), ValidationErrorType.Critical);
                            }
                        }
                        else
                        {
                            // A lone accepted address still gets an informational note when it
                            // appears in the reserved SMBus table; otherwise no message is set for
                            // it.
                            string comment = GetReservedSMBusComment(address.Value);

                            if (comment != null)
                            {
                                foreach (var field in fields)
                                {
                                    var device = field.GetAncestor<IDevice>().ToObject();
                                    if (device != null && device.IsNonStandardPMBusAddressing())
                                    {
                                        comment += "\n\nNon-standard PMBus addressing!";
                                    }
                                    ValidationError.Set(field, comment, ValidationErrorType.Information);
                                }
                            }
                        }
                    }
                }
            }

            private static string GetReservedSMBusComment(byte addr)
            {
                // Wraps the reason from the table into message text, or returns null when the
                // address has no entry.
                string reason = GetReservedSMBusReason(addr);
                if (reason != null)
                {
                    return "Reserved in SMBus specification:\n   " + reason;
                }
                return null;
            }

            private static string GetReservedSMBusReason(byte addr)
            {
                // Conditions are tested in order and the first match wins; an address that matches
                // none gives null.
                if (addr == 0x0) return "General Call Address / START byte";
                if (addr == 0x1) return "CBUS address";
                if (addr == 0x2) return "Address reserved for different bus format";
                if (addr == 0x3) return "Reserved for future use";
                if (4 <= addr && addr <= 0x7) return "HS Mode Master Code";
                if (addr == 0x8) return "SMBus Host";
                if (9 <= addr && addr <= 0xB) return "Assigned for Smart Battery";
                if (addr == 0xC) return "SMBus Alert Response Address";
                if (44 <= addr && addr <= 0x2D) return "Reserved for future use";
                if (addr == 40) return "PMBus™ ZONE READ";
                if (addr == 55) return "PMBus™ ZONE WRITE";
                if (64 <= addr && addr <= 68) return "Reserved for future use";
                if (72 <= addr && addr <= 0x4B) return "Prototype Addresses";
                if (addr == 97) return "SMBus Device Default Address";
                if (120 <= addr && addr <= 123) return "10-bit slave addressing";
                if (124 <= addr && addr <= 127) return "Reserved for future use";
                return null;
            }

            private void AddressFieldOnPropertyChanged(object sender, PropertyChangedEventArgs args0)
            {
                // Only model property change arguments are handled; any other argument type
                // returns without touching the index.
                var field = sender as IField<byte>;
                var args = args0 as ModelPropertyChangedEventArgs;
                if (args == null)
                    return;

                if ("MValue".Equals(args.PropertyName))
                {
                    // The stored key is the field's previous address, which is needed because
                    // MValue already holds the new value.
                    var oldAddress = _addresses[field];
                    var address = field.MValue;

                    if (!oldAddress.Equals(address))
                    {
                        // Remove must run first, because Add returns early for a field that is
                        // still present in _addresses.
                        Remove(oldAddress, field);
                        Add(address, field);
                    }
                }
            }

            private void Add(Maybe<byte> address, IField field)
            {
                // A field that is already filed stays where it is, so registering it again does
                // not duplicate it in a group.
                if (_addresses.ContainsKey(field))
                    return;

                _addresses[field] = address;

                List<IField> fields;
                if (_fields.ContainsKey(address))
                {
                    fields = _fields[address];
                }
                else
                {
                    fields = _fields[address] = new List<IField>();
                }

                fields.Add(field);
            }

            private void Remove(Maybe<byte> address, IField field)
            {
                _addresses.Remove(field);
                // address must be the key the field is filed under. When the field is the group's
                // only entry the whole key is dropped, so no empty lists stay in _fields.
                var list = _fields[address];

                if (list.IsSingle())
                {
                    _fields.Remove(address);
                }
                else
                {
                    list.Remove(field);
                }
            }
        }
    }
}
