/*
 * Writes objects that implement IHasPrices one property at a time, formatting the properties named
 * in their priceInformation lists as fixed-decimal strings. Price properties use the instrument's
 * displayPrecision and units properties use tradeUnitsPrecision. Every other property goes through
 * the serializer as usual. Reading creates the instance through PriceObjectFactory from
 * objectType's full name and lets the serializer populate it, giving a List<IHasPrices> for arrays
 * and null for a JSON null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Reflection;
using PelsaTec.Oracle.Framework.Factories;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelsaTec.Oracle.Framework.JsonConverters
{
    public class PriceObjectConverter : JsonConverterBase
    {
        public override bool CanConvert(Type objectType)
        {
            // Matches any type that implements IHasPrices, concrete classes included, so every
            // priced model passes through both WriteJson and ReadJson.
            return objectType.GetTypeInfo().ImplementedInterfaces.Contains(typeof(IHasPrices));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var jsonObject = new JObject();

            // Get properties of the object.
            var properties = value.GetType().GetRuntimeProperties();

            var pricedObj = value as IHasPrices;
            // Values that are not IHasPrices are handed back to the serializer and written without
            // any precision formatting.
            if (pricedObj == null)
            {
                // Not a priced object -> just serialize normally
                serializer.Serialize(writer, value);
                return;
            }

            // A missing priceInformation or list falls back to an empty list, so no property gets
            // fixed-precision formatting.
            var priceProperties = pricedObj.priceInformation?.priceProperties ?? new List<string>();
            // displayPrecision can be 0, so we handle that
            var displayPrecision = Math.Abs(pricedObj.priceInformation?.instrument?.displayPrecision ?? 0);

            var unitsProperties = pricedObj.priceInformation?.unitsProperties ?? new List<string>();
            // Math.Abs keeps a negative precision from building a format such as "F-2"; a missing
            // instrument gives 0, which formats as whole numbers.
            var tradeUnitsPrecision = Math.Abs(pricedObj.priceInformation?.instrument?.tradeUnitsPrecision ?? 0);

            // Output names are taken from prop.Name directly, so JsonIgnore is the only attribute
            // this loop applies to the property itself.
            foreach (var prop in properties)
            {
                // Write-only properties are skipped.
                if (!prop.CanRead)
                    continue;

                object propValue = null;
                try
                {
                    propValue = prop.GetValue(value, null);
                }
                catch (Exception ex)
                {
                    // A throwing getter aborts the whole write, wrapped with the property name.
                    throw new Exception("Error reading property " + prop.Name, ex);
                }

                // If the property is null and serializer is told to ignore null values, skip it
                if (propValue == null && serializer.NullValueHandling == NullValueHandling.Ignore)
                    continue;

                // Check for [JsonIgnore] attribute (skips serializing if present)
                if (prop.GetCustomAttributes().FirstOrDefault(a => a.GetType() == typeof(JsonIgnoreAttribute)) != null)
                {
                    continue;
                }

                // Price names are checked before units names, so a name listed in both is
                // formatted with displayPrecision.
                try
                {
                    // Format price to the appropriate precision if it is listed in priceProperties or unitsProperties
                    if (priceProperties.Contains(prop.Name))
                    {
                        // A null price is written as "0" at the set precision rather than null;
                        // for example, 1.234567 with displayPrecision 5 becomes "1.23457".
                        decimal val = Convert.ToDecimal(propValue ?? 0);
                        // InvariantCulture keeps "." as the decimal separator on any machine
                        // culture.
                        var fixedString = val.ToString("F" + displayPrecision.ToString(), CultureInfo.InvariantCulture);
                        // The value is emitted as a JSON string, not a number.
                        jsonObject.Add(prop.Name, JToken.FromObject(fixedString));
                    }
                    else if (unitsProperties.Contains(prop.Name))
                    {
                        decimal val = Convert.ToDecimal(propValue ?? 0);
                        // The same rule applies with tradeUnitsPrecision; for example, 1000 units
                        // with precision 0 become "1000".
                        var fixedString = val.ToString("F" + tradeUnitsPrecision.ToString(), CultureInfo.InvariantCulture);
                        jsonObject.Add(prop.Name, JToken.FromObject(fixedString));
                    }
                    else if (propValue != null)
                    {
                        // Passing the serializer lets its settings and converters apply to nested
                        // values.
                        jsonObject.Add(prop.Name, JToken.FromObject(propValue, serializer));
                    }
                    else
                    {
                        // An explicit null is kept here only when the serializer does not ignore
                        // nulls.
                        jsonObject.Add(prop.Name, JValue.CreateNull());
                    }
                }
                catch (Exception ex)
                {
                    // Any conversion failure, such as a non-numeric value in a price list, is
                    // rethrown with the property name.
                    throw new Exception("Error serializing property " + prop.Name, ex);
                }
            }

            // Nothing reaches the writer until every property has succeeded.
            jsonObject.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);

            // If the token is null, return null
            if (token.Type == JTokenType.Null)
                return null;

            if (token.Type == JTokenType.Array)
            {
                var resultArray = new List<IHasPrices>();
                foreach (var item in (JArray)token)
                {
                    // We use the factory to create the proper type
                    IHasPrices result = PriceObjectFactory.Create(objectType.FullName);
                    // Each element is created from objectType's full name, so every element is
                    // built as the declared type.
                    serializer.Populate(item.CreateReader(), result);
                    resultArray.Add(result);
                }
                return resultArray;
            }
            else if (token.Type == JTokenType.Object)
            {
                IHasPrices result = PriceObjectFactory.Create(objectType.FullName);
                serializer.Populate(token.CreateReader(), result);
                return result;
            }
            else
            {
                // Strings, numbers and other scalar tokens are rejected.
                throw new ArgumentException(string.Format("Unexpected JTokenType ({0}) in reader.", token.Type));
            }
        }
    }
}
