// Stand-in for Nancy 2 (DynamicDictionary, DynamicDictionaryValue): the route captures read through `dynamic`.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;

namespace Nancy
{
    public class DynamicDictionary : DynamicObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string name]
        {
            get { return values.TryGetValue(name, out object value) ? value : null; }
            set { values[name] = value; }
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = new DynamicDictionaryValue(this[binder.Name]);
            return true;
        }
    }

    public class DynamicDictionaryValue : DynamicObject
    {
        public DynamicDictionaryValue(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public override string ToString()
        {
            return Value == null ? null : Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        public static implicit operator string(DynamicDictionaryValue value)
        {
            return value.ToString();
        }

        public static implicit operator int(DynamicDictionaryValue value)
        {
            return Convert.ToInt32(value.Value, CultureInfo.InvariantCulture);
        }
    }
}
