/*
 * Builds command-line grammars as trees and matches word lists against them. Each Command node is
 * a list of the commands allowed to follow it. CommandRoot takes one word at a time and tries the
 * current candidates in order; the first whose Parse accepts the word may store a parsed value in
 * a CommandContext under its name, and its children become the next candidates. When the words run
 * out, an Eof candidate receives the filled context through its action. A word or an end that no
 * candidate accepts raises CommandError listing the expected descriptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using JetBrains.Annotations;

namespace Calvalin.Util
{
    /// <summary>
    /// Factory helpers: each node's children are the commands allowed to follow it, so nesting the
    /// calls spells out the grammar.
    /// </summary>
    public static class CommandParser
    {
        public static CommandRoot Root(params Command[] children)
            => new CommandRoot(children);

        public static Word Word(string word, params Command[] children)
            => new Word(word, children);

        public static StringP String(string str, params Command[] children)
            => new StringP(str, children);

        public static HexByte HexByte(string name, params Command[] children)
            => new HexByte(name, children);

        public static HexBytes HexBytes(string name, params Command[] children)
            => new HexBytes(name, children);

        public static Integer Integer(string name, params Command[] children)
            => new Integer(name, children);

        public static HexInteger HexInteger(string name, params Command[] children)
            => new HexInteger(name, children);

        public static Function<T> Function<T>(string name, Func<string, T> f, params Command[] children) where T : class
            => new Function<T>(name, f, children);

        public static Eof Eof(Action<CommandContext> a)
            => new Eof(a);
    }

    /// <summary>
    /// A node is its own child list. Description appears in error messages, and Parse decides
    /// whether a single word matches, possibly recording a value in the context.
    /// </summary>
    [PublicAPI]
    public abstract class Command : List<Command>
    {
        public abstract string Description { get; }
        public abstract bool Parse(string word, CommandContext ctx);
    }

    public class CommandContext
    {
        /// <summary>
        /// Values recorded by matched nodes, keyed by node name. Add throws on a duplicate key, so
        /// two value nodes with the same name on one path fail with ArgumentException.
        /// </summary>
        private readonly Dictionary<string, object> _objects = new Dictionary<string, object>();

        [PublicAPI]
        public void Add(string name, object value)
        {
            _objects.Add(name, value);
        }

        [PublicAPI]
        public bool Has<T>(string name)
        {
            if (!_objects.ContainsKey(name)) {
                return false;
            }

            return _objects[name] is T;
        }

        /// <summary>
        /// Returns default when the name is missing or holds another type. HexInteger stores a
        /// uint, so Get&lt;int&gt; on its name gives 0, while Get&lt;uint&gt; gives the value.
        /// </summary>
        [PublicAPI]
        public T Get<T>(string name)
        {
            if (!_objects.ContainsKey(name)) {
                return default(T);
            }

            var x = _objects[name];
            return x is T ? (T)x : default(T);
        }
    }

    [PublicAPI]
    public class Word : Command
    {
        private readonly string _word;

        public Word(string word, params Command[] children)
        {
            _word = word;
            AddRange(children);
        }

        public override string Description => string.Format("\"{0}\"", _word);

        /// <summary>
        /// Exact, case-sensitive comparison that records nothing.
        /// </summary>
        public override bool Parse(string word, CommandContext ctx)
            => word.Equals(_word);
    }

    [PublicAPI]
    public class StringP : Command
    {
        private readonly string _name;

        public StringP(string name, params Command[] children)
        {
            _name = name;
            AddRange(children);
        }

        public override string Description => _name;

        /// <summary>
        /// Accepts any non-empty word, so if placed before a Word among its siblings it takes that
        /// word first.
        /// </summary>
        public override bool Parse(string word, CommandContext ctx)
        {
            if (string.IsNullOrEmpty(word)) {
                return false;
            }

            ctx.Add(_name, word);
            return true;
        }
    }

    [PublicAPI]
    public class HexByte : Command
    {
        private readonly string _name;

        public HexByte(string name, params Command[] children)
        {
            _name = name;
            AddRange(children);
        }

        public override string Description => _name;

        public override bool Parse(string word, CommandContext ctx)
        {
            try {
                ctx.Add(_name, Conv.ParseHexByte(word));
                return true;
            } catch (FormatException) {
                return false;
            }
        }
    }

    [PublicAPI]
    public class HexBytes : Command
    {
        private readonly string _name;

        public HexBytes(string name, params Command[] children)
        {
            _name = name;
            AddRange(children);
        }

        public override string Description => _name;

        public override bool Parse(string word, CommandContext ctx)
        {
            try {
                ctx.Add(_name, Conv.ParseHexBytes(word));
                return true;
            } catch (FormatException) {
                return false;
            }
        }
    }

    [PublicAPI]
    public class Integer : Command
    {
        private readonly string _name;

        public Integer(string name, params Command[] children)
        {
            _name = name;
            AddRange(children);
        }

        public override string Description => _name;

        public override bool Parse(string word, CommandContext ctx)
        {
            try {
                // Only FormatException means no match. A number outside the int range raises
                // OverflowException, which passes out of Parse.
                ctx.Add(_name, int.Parse(word));
                return true;
            } catch (FormatException) {
                return false;
            }
        }
    }

    [PublicAPI]
    public class HexInteger : Command
    {
        private readonly string _name;

        public HexInteger(string name, params Command[] children)
        {
            _name = name;
            AddRange(children);
        }

        public override string Description => _name;

        public override bool Parse(string word, CommandContext ctx)
        {
            try {
                // HexNumber takes hex digits without a 0x prefix, so "1F" is stored as 31u. Values
                // above FFFFFFFF raise OverflowException, as with Integer.
                ctx.Add(_name, uint.Parse(word, NumberStyles.HexNumber));
                return true;
            } catch (FormatException) {
                return false;
            }
        }
    }

    [PublicAPI]
    public class Function<T> : Command where T : class
    {
        private readonly string _name;
        private readonly Func<string, T> _f;

        public Function(string name, Func<string, T> f, params Command[] children)
        {
            _name = name;
            _f = f;
            AddRange(children);
        }

        public override string Description => _name;

        public override bool Parse(string word, CommandContext ctx)
        {
            // A null result from the function means no match; any other result is stored under the
            // name.
            var result = _f.Invoke(word);
            var ok = result != null;
            if (ok) {
                ctx.Add(_name, result);
            }
            return ok;
        }
    }

    [PublicAPI]
    public class Eof : Command
    {
        private readonly Action<CommandContext> _a;

        public Eof(Action<CommandContext> a)
        {
            _a = a;
        }

        public override string Description => "end of arguments";

        public override bool Parse(string word, CommandContext ctx)
        {
            // Matches only the end of input, signalled by a null word, and then runs the action
            // with the collected context.
            var eof = word == null;
            if (word == null) {
                _a.Invoke(ctx);
            }
            return eof;
        }
    }

    [PublicAPI]
    public class CommandRoot
    {
        private readonly List<Command> _children;

        public CommandRoot(params Command[] children)
        {
            _children = children.ToList();
        }

        public void Parse(IEnumerable<string> words)
        {
            var ctx = new CommandContext();
            Parse(new SList<string>(words), _children, ctx);
        }

        /// <summary>
        /// Recursive descent over a head and tail list: the first accepting command wins. If the
        /// rest of the input fails later, no other alternative is tried, and values already
        /// recorded stay in the context.
        /// </summary>
        private static void Parse(SList<string> words, IReadOnlyList<Command> commands, CommandContext ctx)
        {
            if (words.IsEmpty()) {
                ParseEmpty(commands, ctx);
                return;
            }

            var word = words.Head;
            words = words.Tail;
            foreach (var c in commands) {
                if (c.Parse(word, ctx)) {
                    if (words.IsEmpty() && c is Eof) {
                        return;
                    }

                    Parse(words, c, ctx);
                    return;
                }
            }

            throw new CommandError(string.Format("Got \"{0}\", expected {1}.", word, ExpectList(commands)));
        }

        /// <summary>
        /// End of input is accepted only if some candidate is an Eof.
        /// </summary>
        private static void ParseEmpty(IReadOnlyList<Command> commands, CommandContext ctx)
        {
            foreach (var c in commands) {
                if (c is Eof) {
                    c.Parse(null, ctx);
                    return;
                }
            }

            throw new CommandError(string.Format("Got end of arguments, expected {0}.", ExpectList(commands)));
        }

        /// <summary>
        /// Formats candidates as "a, b or c". A matched node with no children leaves an empty
        /// candidate list, which ends here in ApplicationException rather than CommandError, so
        /// every path should end in an Eof.
        /// </summary>
        private static string ExpectList(IEnumerable<Command> commands)
        {
            var names = commands.Select(c => c.Description).ToList();
            switch (names.Count) {
                case 0:
                    throw new ApplicationException("Internal error");
                case 1:
                    return names.First();
            }

            var last = names[names.Count - 1];
            names.RemoveAt(names.Count - 1);
            return StringExtensions.Join(", ", names) + " or " + last;
        }
    }

    [PublicAPI]
    public class CommandError : Exception
    {
        public CommandError(string message) : base(message)
        {
        }
    }
}
