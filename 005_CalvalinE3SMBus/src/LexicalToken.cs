/*
 * A token made of its start Point, its source text and a set of token types, because one word can
 * fill several roles. Only the value fields that match its types are filled in; the rest keep
 * their defaults.
 */
using System.Collections.Generic;

namespace Calvalin.E3.SMBus
{
    internal class LexicalToken
    {
        private readonly HashSet<TokenType> _types;

        public readonly Point Point;
        public readonly string Value;

        public bool BoolValue;
        public byte ByteValue;
        public byte[] BytesValue;
        public int DecimalValue;
        public string StringValue;

        public LexicalToken(Point point, string value, params TokenType[] types)
        {
            this.Point = point;
            Value = value;
            _types = new HashSet<TokenType>(types);
        }

        public void AddType(TokenType type)
        {
            _types.Add(type);
        }

        public bool IsOfType(TokenType type)
        {
            return _types.Contains(type);
        }
    }
}
