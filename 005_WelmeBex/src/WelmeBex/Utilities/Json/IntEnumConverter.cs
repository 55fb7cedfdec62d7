/*
 * Json.NET converter that writes enums and primitive values as their numeric underlying value and
 * reads such numbers back into the target type. CanConvert accepts exactly the types WriteJson
 * handles. Conversions use the invariant culture.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Json
{
    public partial class IntEnumConverter : JsonConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntEnumConverter()
            : base()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var t = value.GetType();
            // Types that are neither primitive nor enum write nothing.
            if (t.IsPrimitive == false && t.IsEnum == false)
                return;
            // An enum is converted to its underlying integral type, so a byte-backed enum member
            // with value 3 is written as the number 3.
            var ival = Convert.ChangeType(value, t.IsEnum ? Enum.GetUnderlyingType(t) : t, System.Globalization.CultureInfo.InvariantCulture);
            writer.WriteValue(ival);
        }

        /// <summary>
        /// Reads the integer WriteJson wrote back into the enum or primitive type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The JSON number is widened to long before Enum.ToObject, so a value with no named
            // member still yields an enum value.
            if (objectType.IsEnum)
                return Enum.ToObject(objectType, Convert.ToInt64(reader.Value, System.Globalization.CultureInfo.InvariantCulture));
            return Convert.ChangeType(reader.Value, objectType, System.Globalization.CultureInfo.InvariantCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvert(Type objectType)
        {
            // Matches the types WriteJson writes as numbers.
            return objectType.IsPrimitive || objectType.IsEnum;
        }
    }
}
