// Stand-in for the MATLAB Runtime's MathWorks.MATLAB.NET.Arrays (MWArray.dll), which can't be had here:
// plain data containers with only the members the LCDesignTool wrappers and Calvalin.LC.Server use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MathWorks.MATLAB.NET.Arrays
{
    public enum MWArrayComponent
    {
        Real,
        Imaginary
    }

    /// <summary>A MATLAB array: a row-major grid of elements with its dimensions.</summary>
    public abstract class MWArray
    {
        public abstract int[] Dimensions { get; }

        public int NumberOfElements => Dimensions.Aggregate(1, (a, b) => a * b);

        public bool IsEmpty => NumberOfElements == 0;

        public bool IsCharArray => this is MWCharArray;

        /// <summary>The elements as a [rows, columns] array (foreach walks them row by row).</summary>
        public abstract Array ToArray();

        public static implicit operator MWArray(int value) => new MWNumericArray(value);

        public static implicit operator MWArray(double value) => new MWNumericArray(value);

        public static implicit operator MWArray(string value) => new MWCharArray(value);

        public override bool Equals(object obj) => obj is MWArray a && GetType() == a.GetType() && ToString() == a.ToString();

        public override int GetHashCode() => ToString().GetHashCode();
    }

    public class MWNumericArray : MWArray
    {
        private readonly double[,] _data;

        public MWNumericArray() => _data = new double[0, 0];

        public MWNumericArray(double value) => _data = new[,] { { value } };

        public MWNumericArray(double[] row)
        {
            _data = new double[1, row.Length];
            for (var j = 0; j < row.Length; j++) _data[0, j] = row[j];
        }

        public MWNumericArray(double[][] rows)
        {
            var columns = rows.Length == 0 ? 0 : rows.Max(r => r.Length);
            _data = new double[rows.Length, columns];
            for (var i = 0; i < rows.Length; i++)
                for (var j = 0; j < rows[i].Length; j++)
                    _data[i, j] = rows[i][j];
        }

        public override int[] Dimensions => new[] { _data.GetLength(0), _data.GetLength(1) };

        public override Array ToArray() => (double[,])_data.Clone();

        /// <summary>The elements column by column, as MATLAB stores them.</summary>
        public Array ToVector(MWArrayComponent component)
        {
            // Every array here holds only real values, so the imaginary component is all zeros.
            // The MATLAB Runtime's MWNumericArray can also hold complex values.
            var v = new double[NumberOfElements];
            var k = 0;
            for (var j = 0; j < _data.GetLength(1); j++)
                for (var i = 0; i < _data.GetLength(0); i++)
                    v[k++] = component == MWArrayComponent.Real ? _data[i, j] : 0.0;
            return v;
        }

        public double[] ToEmptyVector() => new double[0];

        /// <summary>The first element; NaN for an empty array.</summary>
        public double ToScalarDouble() => IsEmpty ? double.NaN : _data[0, 0];

        public int ToScalarInteger() => (int)ToScalarDouble();

        public override string ToString() =>
            string.Join("; ", Enumerable.Range(0, _data.GetLength(0)).Select(i => string.Join(" ",
                Enumerable.Range(0, _data.GetLength(1)).Select(j => _data[i, j].ToString("R", CultureInfo.InvariantCulture)))));
    }

    public class MWCharArray : MWArray
    {
        private readonly string _text;

        public MWCharArray(string text) => _text = text ?? "";

        public override int[] Dimensions => new[] { _text.Length == 0 ? 0 : 1, _text.Length };

        public override Array ToArray()
        {
            var a = new char[Dimensions[0], _text.Length];
            for (var j = 0; j < _text.Length; j++) a[0, j] = _text[j];
            return a;
        }

        public override string ToString() => _text;
    }

    public class MWLogicalArray : MWArray
    {
        private readonly bool[] _data;

        public MWLogicalArray(params bool[] data) => _data = data;

        public override int[] Dimensions => new[] { _data.Length == 0 ? 0 : 1, _data.Length };

        public override Array ToArray()
        {
            var a = new bool[Dimensions[0], _data.Length];
            for (var j = 0; j < _data.Length; j++) a[0, j] = _data[j];
            return a;
        }

        public bool[] ToVector() => (bool[])_data.Clone();

        public override string ToString() => string.Join(" ", _data.Select(b => b ? "1" : "0"));
    }

    /// <summary>A 1x1 MATLAB struct (or an empty one): named fields holding arrays.</summary>
    public class MWStructArray : MWArray
    {
        private readonly int[] _dimensions;
        private readonly List<string> _names;
        private readonly Dictionary<string, MWArray> _fields = new Dictionary<string, MWArray>();

        public MWStructArray() : this(0, 0, new string[0])
        {
        }

        public MWStructArray(int rows, int columns, string[] fieldNames)
        {
            _dimensions = new[] { rows, columns };
            _names = fieldNames.ToList();
            foreach (var name in _names) _fields[name] = new MWNumericArray();
        }

        public override int[] Dimensions => (int[])_dimensions.Clone();

        public string[] FieldNames => _names.ToArray();

        public MWArray GetField(string fieldName) => _fields[fieldName];

        public void SetField(string fieldName, MWArray value)
        {
            if (!_fields.ContainsKey(fieldName)) throw new ArgumentException($"Unknown field {fieldName}");
            _fields[fieldName] = value;
        }

        public override Array ToArray() => _names.Select(n => (object)_fields[n]).ToArray();

        public override string ToString() =>
            string.Join(Environment.NewLine, _names.Select(n => $"{n}: {_fields[n]}"));
    }
}
