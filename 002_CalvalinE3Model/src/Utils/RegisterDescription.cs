/*
 * Identifies a register by its code and transfer type. The name and read size hint are carried
 * along but ignored by equality and hashing. So descriptions that agree on code and transfer type
 * act as the same key in dictionaries and Distinct.
 */
using System;

namespace Calvalin.E3.Model.Utils
{
    public struct RegisterDescription
    {
        public string Name { get; }
        public ushort Code { get; }

        public TransferType TransferType { get; }
        public Byte? ReadSizeHint { get; }

        public RegisterDescription(string name, ushort code, TransferType tt, Byte? readSizeHint)
        {
            Name = name;
            Code = code;
            // Stores the result of ToReadOnly rather than the argument, and equality compares this
            // stored value.
            TransferType = tt.ToReadOnly();
            ReadSizeHint = readSizeHint;
        }
        public bool Equals(RegisterDescription other)
        {
            return Code == other.Code && TransferType == other.TransferType;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is RegisterDescription && Equals((RegisterDescription) obj);
        }

        public override int GetHashCode()
        {
            // The code times 397 is combined by XOR with the transfer type as an int, and
            // unchecked lets overflow wrap. For example, code 2 with transfer type value 1 gives
            // 794 ^ 1 = 795.
            unchecked { return (Code.GetHashCode() * 397) ^ (int)TransferType; }
        }
    }
}
