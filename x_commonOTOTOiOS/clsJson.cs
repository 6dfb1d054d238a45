using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;
using x_coreCustomerSuccess;

namespace x_commonOTOTOiOS
{
    public static class clsJson
    {
        /// <summary>
        /// Serializes any object to json with the names and fields (if marked), 
        /// includint known types.
        /// </summary>
        /// <typeparam name="T">The typoe of the input object</typeparam>
        /// <param name="obj">The object to serialize</param>
        /// <returns></returns>
        public static string SerializeToString<T>(T obj, Type[] types)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T), types);

            MemoryStream ms = new MemoryStream();
            serializer.WriteObject(ms, obj);

            // DataContractJsonSerializer writes UTF-8, so decoding with UTF-8 restores the text.
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        /// <summary>
        /// Serializes any object to json with the names and fields (if marked), 
        /// includint known types.
        /// </summary>
        /// <typeparam name="T">The typoe of the input object</typeparam>
        /// <param name="obj">The object to serialize</param>
        /// <returns></returns>
        public static string Serialize<T>(T obj, Type[] types)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T), types);

            MemoryStream ms = new MemoryStream();
            serializer.WriteObject(ms, obj);

            return Encoding.UTF8.GetString(ms.ToArray());
        }

        /// <summary>
        /// Serializes a list of treeNode objects to json with damn formating that actually works with damn JavaScript!!!!!!!
        /// </summary>
        /// <typeparam name="T">The typoe of the input object</typeparam>
        /// <param name="obj">The tree nodes to serialize</param>
        /// <returns></returns>
        public static string Serialize<T>(T obj)
        {
            Type[] serializedTypes = new Type[] { typeof(treeFleet), typeof(treeGroup), typeof(treeUnit) };
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(List<treeNode>), serializedTypes);

            MemoryStream ms = new MemoryStream();
            serializer.WriteObject(ms, obj);

            return Encoding.UTF8.GetString(ms.ToArray());
        }

        /// <summary>
        /// Serializes a list of treeNode objects to json with damn formating that actually works with damn JavaScript!!!!!!!
        /// </summary>
        /// <typeparam name="T">The typoe of the input object</typeparam>
        /// <param name="obj">The tree nodes to serialize</param>
        /// <returns></returns>
        public static string Serialize<T>(DataContractJsonSerializer serializer, T obj)
        {
            MemoryStream ms = new MemoryStream();
            serializer.WriteObject(ms, obj);

            return Encoding.UTF8.GetString(ms.ToArray());
        }

        /// <summary>
        /// Deserializes json to a string 
        /// </summary>
        /// <param name="json">Json</param>
        /// <returns></returns>
        public static string ToStringFromWeb(string json)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(string));
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json));
            return ser.ReadObject(ms) as string;
        }

        /// <summary>
        /// Tree node subclasses and the metadata type must be known for the polymorphic tree to
        /// read back; the result is null if the root is not a transferStructure.
        /// </summary>
        public static object DesiralizeStructure(string json)
        {
            Type[] serializedTypes = new Type[] { typeof(SessionServerMetaData), typeof(transferStructure), typeof(treeFleet), typeof(treeGroup), typeof(treeUnit) };
            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(transferStructure), serializedTypes);
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json));

            return deserializer.ReadObject(ms) as transferStructure;
        }

         public static object Desiralize(string json, DataContractJsonSerializer serializer)
         {
             MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json));
             return serializer.ReadObject(ms);
        }

        public static object Desiralize<T>(string json, params Type[] types)
        {
            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(T), types);
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json));

            return deserializer.ReadObject(ms);
        }

        /// <summary>
        /// Without known types, any subclass in the JSON fails to read.
        /// </summary>
        public static T Deserialize<T>(string json)
        {
            T obj;
            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                obj = (T)deserializer.ReadObject(ms);

            return obj;
        }
    }
}
