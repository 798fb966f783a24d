/*
 * Static helpers that copy a non-generic IList into a typed List or BindingList, and turn an
 * object graph into bytes and back with BinaryFormatter. The methods share no state. The two byte
 * methods work as a pair, because ByteArrayToObject reads only what BinaryFormatter wrote. Both
 * report failure by returning null or default rather than throwing.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Calsaria.Quantify.Common
{
    public static class Converter
    {
        public static List<T> ConvertToList<T>(IList list) where T : class
        {
            var result = new List<T>();

            foreach (var item in list)
            {
                // The as cast yields null for any item that is not a T, so the result has the same
                // count as the input, with nulls in place of mismatches; a null list throws when
                // enumerated.
                result.Add(item as T);
            }

            return result;
        }

        public static BindingList<T> ConvertToBindingList<T>(IList list) where T : class
        {
            var result = new BindingList<T>();

            foreach (var item in list)
            {
                // Same rule as ConvertToList: mismatched items become null entries rather than
                // being skipped.
                result.Add(item as T);
            }

            return result;
        }

        public static byte[] ObjectToByteArray(object instance)
        {
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                try
                {
                    formatter.Serialize(stream, instance);
                    return stream.ToArray();
                }
                catch
                {
                    // Any serialization error, such as a type in the graph not marked
                    // serializable, is swallowed and reported as null.
                    return null;
                }
            }
        }

        public static T ByteArrayToObject<T>(byte[] Buffer)
        {
            // A null buffer makes the MemoryStream constructor throw here, outside the try, so
            // that case propagates instead of returning default.
            using (MemoryStream stream = new MemoryStream(Buffer))
            {
                var formatter = new BinaryFormatter();
                try
                {
                    return (T)formatter.Deserialize(stream);
                }
                catch
                {
                    // Both a malformed stream and a result that cannot be cast to T end up here,
                    // giving null for reference types and zero-like values for value types.
                    return default(T);
                }
            }
        }
    }
}
