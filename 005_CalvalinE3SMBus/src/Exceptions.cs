/*
 * Exception types for the lexer and for errors tied to a source Point. The lexer formats its
 * messages with a position before throwing, while PointException keeps the Point and formats it
 * only when PrettyMessage is read.
 */
using System;

namespace Calvalin.E3.SMBus
{
    internal class LexerException : Exception
    {
        public LexerException(string message) : base(message)
        {
        }
    }

    internal class LexerEofException : LexerException
    {
        public LexerEofException() : base("Received end of file")
        {
        }
    }

    public class PointException : Exception
    {
        private readonly Point _point;

        internal PointException(Point point)
        {
            _point = point;
        }

        internal PointException(Point point, string message) : base(message)
        {
            _point = point;
        }

        public string PrettyMessage => _point.FormatError(Message);
    }
}
