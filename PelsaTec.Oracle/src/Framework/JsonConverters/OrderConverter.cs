/*
 * Turns IOrder JSON into concrete order objects by reading each object's "type" value, asking
 * OrderFactory for a matching instance and letting the serializer fill its properties. A JSON
 * array becomes a List<IOrder> and a single object becomes one IOrder. Any other token kind raises
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using PelsaTec.Oracle.Framework.Factories;
using PelsaTec.Oracle.TradeLibrary.Order;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelsaTec.Oracle.Framework.JsonConverters
{
    public class OrderConverter : JsonConverterBase
    {
        /// <summary>
        /// Only the exact IOrder interface type matches; concrete order classes declared directly
        /// are not claimed by this converter.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(IOrder);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Load as generic JToken, can be an array or single object
            JToken token = JToken.Load(reader);

            // Test for array
            if (token.Type == JTokenType.Array)
            {
                List<IOrder> resultArray = new List<IOrder>();
                foreach(JToken item in (JArray)token)
                {
                    // The concrete class comes from each element's own "type" value, not from
                    // objectType, so one array can hold mixed order kinds.
                    var result = OrderFactory.Create(item["type"].Value<string>());
                    // Populate fills the factory-made instance in place, so properties absent from
                    // the JSON keep whatever values the factory's instance already had.
                    serializer.Populate(item.CreateReader(), result);
                    resultArray.Add(result);
                    
                }
                // The result is a List<IOrder>, not an array, whatever collection type the caller
                // declared.
                return resultArray;
            }
            else if (token.Type == JTokenType.Object)
            {
                var result = OrderFactory.Create(token["type"].Value<string>());
                serializer.Populate(token.CreateReader(), result);
                return result;
            }
            else
            {
                throw new ArgumentException(string.Format("Unexpected JTokenType ({0}) in reader.", token.Type.ToString()));
            }
        }
    }
}
