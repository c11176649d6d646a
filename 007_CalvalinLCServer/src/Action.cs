/*
 * Describes one call into the MATLAB loop-compensator component: a method name, the number of
 * outputs wanted and the arguments, which are converted to MATLAB arrays once, at construction.
 * Apply finds the matching method on the component by reflection and passes the output count ahead
 * of the arguments. It returns the output arrays, or logs any failure to lc_error.log and rethrows
 * it. ToString renders the call as MATLAB-style text, which ActionHolder uses as its cache key.
 * Equals and GetHashCode compare by method name, output count and argument contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Calvalin.LC.Server.Util;
using Calvalin.Util;
using MathWorks.MATLAB.NET.Arrays;
using LcTool = LCDesignTool.LCDesignTool;
using FileLog = Calvalin.LC.Server.Util.FileLog;

namespace Calvalin.LC.Server
{
    public class Action : IEquatable<Action>
    {
        private readonly string _methodName;
        private readonly int _numArgsOut;
        /// <summary>
        /// Arguments in call order, already converted; Apply, Equals, GetHashCode and ToString all
        /// read this list.
        /// </summary>
        private readonly List<MWArray> _arguments = new List<MWArray>();

        public Action(string methodName, int numArgsOut, params object[] args)
        {
            _methodName = methodName;
            _numArgsOut = numArgsOut;
            // Conversion happens eagerly, so an unsupported argument type throws here rather than
            // later in Apply.
            _arguments.AddRange(args.Select(ToMatlabDataType));
        }

        public MWArray[] Apply(LcTool lcd)
        {
            object[] args;
            try
            {
                // The output count goes first, followed by the arguments, so an action with three
                // arguments is matched only against methods that take four parameters.
                args = new object[] { _numArgsOut }.Concat(_arguments).ToArray();
                // The first public method with that name and parameter count is taken; if none
                // exists, First throws, and the handler below logs that like any other failure.
                return (MWArray[])typeof(LcTool).GetMethods()
                    .First(m => m.Name.Equals(_methodName) && m.GetParameters().Length.Equals(args.Length))
                    .Invoke(lcd, args);
            }
            catch (Exception e)
            {
                var sb = new StringBuilder();
                sb.AppendLine("Loop Compensator MATLAB Error");
                sb.AppendLine("=============================\n");
                sb.AppendLine(ToString());
                sb.AppendLine("\nError Message:");
                sb.AppendLine(e.ToString());
                // Invoke wraps an exception raised inside the called method in a
                // TargetInvocationException, so the inner exception carries the actual error.
                if (e.InnerException != null)
                {
                    sb.AppendLine(e.InnerException.ToString());
                }
                FileLog.Log("lc_error.log", sb.ToString());
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// int, double and string become MATLAB values through the library's implicit conversions;
        /// an empty sequence is passed as a default empty numeric array instead of being built from
        /// zero elements.
        /// </summary>
        private static MWArray ToMatlabDataType(object o)
        {
            switch (o)
            {
                case int i:
                    return i;
                case double d:
                    return d;
                case string s:
                    return s;
                case Dictionary<string, object> mstruct:
                    return ToMStructArray(mstruct);
                case IEnumerable<double> list1d:
                    var array1d = list1d.ToArray();
                    return array1d.ToList().Any() ? new MWNumericArray(array1d) : new MWNumericArray();
                case IEnumerable<double[]> list2d:
                    var array2d = list2d.ToArray();
                    return array2d.ToList().Any() ? new MWNumericArray(array2d) : new MWNumericArray();
                default:
                    throw new Exception($"Unsupported type: {o.GetType()}");
            }
        }

        /// <summary>
        /// An empty dictionary yields an empty struct; otherwise a 1-by-1 struct gets one field per
        /// key, with nested dictionaries converted recursively. For vector fields only a plain
        /// double[] is accepted here, while top-level arguments accept any sequence of doubles.
        /// </summary>
        private static MWStructArray ToMStructArray(Dictionary<string, object> dictionary)
        {
            if (!dictionary.Any())
            {
                return new MWStructArray();
            }
            MWStructArray mwStruct = new MWStructArray(1, 1, dictionary.Keys.ToArray());
            foreach (KeyValuePair<string, object> kvp in dictionary)
            {
                switch (kvp.Value)
                {
                    case int i:
                        mwStruct.SetField(kvp.Key, i);
                        break;
                    case double d:
                        mwStruct.SetField(kvp.Key, d);
                        break;
                    case string s:
                        mwStruct.SetField(kvp.Key, s);
                        break;
                    case double[] d:
                        mwStruct.SetField(kvp.Key, new MWNumericArray(d));
                        break;
                    case Dictionary<string, object> map:
                        mwStruct.SetField(kvp.Key, ToMStructArray(map));
                        break;
                    default:
                        throw new Exception($"Unsupported type: {kvp.Value.GetType()}");
                }
            }
            return mwStruct;
        }

        public bool Equals(Action other)
        {
            // Method name and output count are compared first; the arguments are then walked
            // pairwise, and lists of different length are unequal.
            if (!_methodName.Equals(other._methodName) || _numArgsOut != other._numArgsOut)
            {
                return false;
            }

            using (IEnumerator<MWArray> enumeratorA = _arguments.GetEnumerator())
            using (IEnumerator<MWArray> enumeratorB = other._arguments.GetEnumerator())
            {
                while (true)
                {
                    bool movedA = enumeratorA.MoveNext();
                    bool movedB = enumeratorB.MoveNext();
                    if (!movedA && !movedB)
                    {
                        return true;
                    }
                    if (!movedA || !movedB)
                    {
                        return false;
                    }
                    // A text or struct argument only equals an argument of the same kind, and then
                    // by MWArray.Equals.
                    if (enumeratorA.Current is MWCharArray || enumeratorB.Current is MWCharArray)
                    {
                        if (!(enumeratorA.Current is MWCharArray) || !(enumeratorB.Current is MWCharArray))
                        {
                            return false;
                        }
                        if (enumeratorA.Current.Equals(enumeratorB.Current))
                        {
                            continue;
                        }
                        return false;
                    }
                    if (enumeratorA.Current is MWStructArray || enumeratorB.Current is MWStructArray)
                    {
                        if (!(enumeratorA.Current is MWStructArray) || !(enumeratorB.Current is MWStructArray))
                        {
                            return false;
                        }
                        if (enumeratorA.Current.Equals(enumeratorB.Current))
                        {
                            continue;
                        }
                        return false;
                    }
                    // Other arguments are compared by their real parts as flat vectors of doubles;
                    // a mismatch leaves the loop and returns false.
                    if (!enumeratorA.Current.GetArrayDouble().SequenceEqual(enumeratorB.Current.GetArrayDouble()))
                    {
                        break;
                    }
                }
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Mixes in the name and output count, then each argument: text and structs through
            // their string form, numeric arrays element by element. Multiplying by 37 after each
            // step makes the order matter, and overflow wraps in the default unchecked context.
            int hash = _methodName.GetHashCode();
            hash ^= _numArgsOut.GetHashCode();
            hash *= 37;
            foreach (MWArray item in _arguments)
            {
                if (item is MWCharArray || item is MWStructArray)
                {
                    hash ^= item.ToString().GetHashCode();
                    hash *= 37;
                }
                else
                {
                    foreach (object obj in item.ToArray())
                    {
                        hash ^= obj.GetHashCode();
                        hash *= 37;
                    }
                }
            }
            return hash;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('[');
            // Output names a0 to a(n-1) are separated by spaces: with two outputs and method foo
            // the text starts "[a0 a1]=foo(", and with none it starts "[]=foo(".
            for (var i = 0; i < _numArgsOut; i++)
            {
                sb.Append($"a{i}");
                if (i < _numArgsOut - 1)
                {
                    sb.Append(' ');
                }
            }
            sb.Append("]=" + _methodName);
            sb.Append('(');
            sb.Intercalate(", ", _arguments, a => RenderMWArray(sb, a));
            sb.Append(')');
            return sb.ToString();
        }

        private static void RenderMatlabMatrix(StringBuilder sb, MWArray matrix)
        {
            sb.Append('[');
            sb.Append(' ');
            // Dimensions[0] is the row count and Dimensions[1] the column count. A ';' follows
            // every ySize-th entry when there is more than one row, so 2 rows by 3 columns put ';'
            // after the 3rd and 6th entries, taken in the order ToArray enumerates them.
            var xSize = matrix.Dimensions[0];
            var ySize = matrix.Dimensions[1];
            var i = 1;
            foreach (var entry in matrix.ToArray())
            {
                // Replace turns a comma decimal separator from the current culture into a point,
                // so the text stays MATLAB syntax.
                sb.Append($@"{entry}{(i++ % ySize == 0 && xSize > 1 ? ";" : "")} ".Replace(',', '.'));
            }
            sb.Append(']');
        }

        private static void RenderMWArray(StringBuilder sb, MWArray a)
        {
            // Char arrays are shown in single quotes, structs as struct( followed by their field
            // values in FieldNames order, and arrays with more than one element as a matrix;
            // anything else is read as a numeric scalar.
            if (a.IsCharArray)
            {
                sb.Append('\'');
                sb.Append(a);
                sb.Append('\'');
                return;
            }
            if (a is MWStructArray mwStruct)
            {
                sb.Append("struct(");
                sb.Intercalate(", ", mwStruct.FieldNames, fn => RenderMWArray(sb, mwStruct.GetField(fn)));
                sb.Append(')');
                return;
            }
            if (a.NumberOfElements > 1)
            {
                RenderMatlabMatrix(sb, a);
                return;
            }
            // Same decimal-separator normalisation as in the matrix case, so 0,5 becomes 0.5.
            sb.Append(((MWNumericArray)a).ToScalarDouble().ToString().Replace(',', '.'));
        }
    }
}
