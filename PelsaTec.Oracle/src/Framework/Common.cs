/*
 * Gets a runtime Type's default value by calling the generic helper through reflection: null for
 * reference types, the zeroed value for value types.
 */
using System;
using System.Reflection;

namespace PelsaTec.Oracle.Framework
{
    public class Common
    {
        public static object GetDefault(Type t)
        {
            return typeof(Common).GetTypeInfo().GetDeclaredMethod("GetDefaultGeneric").MakeGenericMethod(t).Invoke(null, null);
        }

        public static T GetDefaultGeneric<T>()
        {
            return default(T);
        }
    }
}
