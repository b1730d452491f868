using Newtonsoft.Json;

namespace PelsaTec.Helpers
{
    public static class ObjectHelper
    {
        /// <summary>
        /// A full copy made by a JSON round trip, so the copy shares no objects with the source.
        /// </summary>
        public static T DeepClone<T>(T source)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }
    }
}
