/*
 * Holds a typed key-value bag of double, int, string and bool values and moves it to and from XML.
 * No call ever reassigns an instance's dictionary: each SetValue wraps whatever the dictionary's
 * Insert returns in a new ParameterObject, so callers must keep the returned object. Reads check
 * the stored runtime type, and FromXml rebuilds values from the type tags that ToXml writes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Converters.Types
{
    public class ParameterObject
    {
        /// <summary>
        /// Assigned only in the private constructor and never replaced, which is why the setters
        /// return new instances.
        /// </summary>
        private readonly ImmutableDictionary<string, object> _dict;

        public ParameterObject() : this(new ImmutableDictionary<string, object>()) { }

        private ParameterObject(ImmutableDictionary<string, object> dict)
        {
            _dict = dict;
        }

        /// <summary>
        /// Maps the four supported CLR types to the tag ToXml writes. ToXml's lookup throws
        /// KeyNotFoundException for a value of any other runtime type.
        /// </summary>
        private static readonly Dictionary<Type, ParameterType> Types = new Dictionary<Type, ParameterType>
        {
            { typeof(double), ParameterType.Double },
            { typeof(string), ParameterType.String },
            { typeof(int), ParameterType.Integer },
            { typeof(bool), ParameterType.Boolean }
        };

        /// <summary>
        /// Checks the boxed value's exact type. For example, an int 3 stored under "n" and read
        /// with Get&lt;double&gt; fails the is double test and throws ArgumentException; it is not
        /// converted to 3.0.
        /// </summary>
        private T Get<T>(string key)
        {
            if (_dict[key] is T)
                return (T) _dict[key];
            throw new ArgumentException($"Wrong type {typeof(T).Name} for key {key}");
        }

        public bool HasValue(string key)
        {
            return _dict.ContainsKey(key);
        }

        public string GetStringValue(string key)
        {
            return Get<string>(key);
        }

        public double GetDoubleValue(string key)
        {
            return Get<double>(key);
        }

        public int GetIntValue(string key)
        {
            return Get<int>(key);
        }

        public bool GetBoolValue(string key)
        {
            return Get<bool>(key);
        }

        /// <summary>
        /// Returns an empty Maybe only when the key is absent. A key that is present but holds
        /// another type still throws from Get.
        /// </summary>
        public Maybe<T> GetValue<T>(string key)
        {
            if (!HasValue(key))
                return new Maybe<T>();

            return new Maybe<T>(Get<T>(key));
        }

        /// <summary>
        /// Shared by the SetValue overloads, which limit values to the four tagged types. The
        /// result is a new ParameterObject, while this instance keeps its own dictionary reference.
        /// </summary>
        private ParameterObject Set(string key, object value)
        {
            return new ParameterObject(_dict.Insert(key, value));
        }

        [Pure]
        public ParameterObject SetValue(string key, double value)
        {
            return Set(key, value);
        }

        [Pure]
        public ParameterObject SetValue(string key, int value)
        {
            return Set(key, value);
        }

        [Pure]
        public ParameterObject SetValue(string key, string value)
        {
            return Set(key, value);
        }

        [Pure]
        public ParameterObject SetValue(string key, bool value)
        {
            return Set(key, value);
        }

        /// <summary>
        /// Each entry becomes a value element carrying key, type tag and the value's ToString text;
        /// values format with the invariant culture.
        /// </summary>
        public XElement ToXml()
        {
            // The type attribute holds the ParameterType member's name, such as Double, which is
            // the text FromXml's switch matches.
            return new XElement("object",
                _dict.Select(kv => new XElement("value",
                    new XAttribute("key", kv.Key),
                    new XAttribute("type", Types[kv.Value.GetType()]),
                    Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
        }

        /// <summary>
        /// Reads e's grandchildren, so e must be a parent of the object element. Value elements
        /// under every child are merged into one result, and passing ToXml's output directly finds
        /// no values.
        /// </summary>
        public static ParameterObject FromXml(XElement e)
        {
            var parameterObject = new ImmutableDictionary<string, object>();
            foreach (var valueXml in e.Elements().Elements())
            {
                // A value element without a key or type attribute throws NullReferenceException
                // here, because Attribute returns null.
                string key = valueXml.Attribute("key").Value;
                string type = valueXml.Attribute("type").Value;
                string value = valueXml.Value;
                // Tags other than the four handled are skipped, so unknown entries are dropped
                // silently.
                switch (type)
                {
                    case "String":
                        parameterObject = parameterObject.Insert(key, value);
                        break;

                    case "Integer":
                        // Convert.ToInt32 parses with the current culture and throws
                        // FormatException or OverflowException on bad text, for example on
                        // 3000000000.
                        parameterObject = parameterObject.Insert(key, Convert.ToInt32(value));
                        break;

                    case "Double":
                        // INF and -INF are matched before parsing because they are not the
                        // invariant culture's infinity symbols.
                        switch (value)
                        {
                            case "INF":
                                parameterObject = parameterObject.Insert(key, double.PositiveInfinity);
                                break;

                            case "-INF":
                                parameterObject = parameterObject.Insert(key, double.NegativeInfinity);
                                break;

                            default:
                                double parsed;
                                parameterObject = parameterObject.Insert(key,
                                    double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed)
                                        ? parsed
                                        : Convert.ToDouble(value));
                                break;
                        }
                        break;

                    case "Boolean":
                        // Convert.ToBoolean accepts True or False in any letter case, which covers
                        // the True and False text ToXml writes for bools.
                        parameterObject = parameterObject.Insert(key, Convert.ToBoolean(value));
                        break;
                }
            }

            return new ParameterObject(parameterObject);
        }
    }
}
