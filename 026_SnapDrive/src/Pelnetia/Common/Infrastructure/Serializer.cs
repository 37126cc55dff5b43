using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    /// <summary>
    /// utility class to serialize an object and write it to an XML formatted stream
    /// </summary>
    public class Serializer
    {
        #region XmlSerializer

        /// <summary>
        /// Serialize an object using System.Serialization
        /// </summary>
        /// <typeparam name="T">Type of class/struct to serialize</typeparam>
        /// <param name="obj">Object to serialize</param>
        /// <param name="strPath">path to System.Serialized stream of obj</param>
        public static void Serialize<T>(T obj, string strPath)
        {
            // Delegates to the overload below with no extra types, so a failure there is logged
            // and wrapped once, then logged and wrapped again here with the same message.
            try
            {
                PelnetiaLogger.LogBeginFunction();
                Serialize<T>(obj, strPath, null);
            }
            catch (Exception e)
            {
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_334, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Serialize an object using System.Serialization
        /// </summary>
        /// <typeparam name="T">Type of class/struct to serialize</typeparam>
        /// <param name="obj">Object to serialize</param>
        /// <param name="strPath">path to System.Serialized stream of obj</param>
        /// <param name="types">additional types to serialize</param>
        public static void Serialize<T>(T obj, string strPath, List<Type> types)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // FileMode.Create truncates an existing file, so the old content is lost even if
                // serialization then throws part way through.
                using (FileStream stream = new FileStream(strPath, FileMode.Create))
                {
                    XmlSerializer serializer = null;
                    // An empty list is treated like null; XmlSerializer is built for T alone and
                    // any derived types in obj must then be known to T through its own attributes.
                    if( types == null || types.Count <= 0 )
                    {
                        serializer = new XmlSerializer(typeof(T));
                    }
                    else
                    {
                        // Extra types let XmlSerializer write derived or polymorphic members of T
                        // that it cannot discover from typeof(T) alone.
                        serializer = GetCachedSerializer(typeof(T), types.ToArray());
                    }
                    serializer.Serialize(stream, obj);
                }
            }
            catch (Exception e)
            {
                // Every failure, including an unopenable path or a type XmlSerializer rejects,
                // surfaces as PelnetiaException with the original as inner exception.
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_334, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Serialize an object using System.Serialization
        /// </summary>
        /// <typeparam name="T">Type of class/struct to serialize</typeparam>
        /// <param name="obj">Object to serialize</param>
        /// <returns>System.Serialized stream of obj in an XML formatted string</returns>
        public static string Serialize<T>(T obj)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // StringWriter reports UTF-16, so the XML declaration in the returned string says
                // utf-16 regardless of how the caller later stores it.
                using (StringWriter sw = new StringWriter())
                {
                    serializer.Serialize(sw, obj);
                    string retValue = sw.ToString();
                    return retValue;
                }
            }
            catch (Exception e)
            {
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_334, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


        /// <summary>
        /// DeSerialize an object using System.Serialization
        /// </summary>
        /// <typeparam name="T">Type of class/struct to deserialize objects</typeparam>
        /// <param name="strPath">Path to the xml file which contains System.Serialized 
        /// data of the object</param>
        /// <returns>An object deserialized from the XML file</returns>
        public static T DeSerialize<T>(string strPath)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Same double wrapping as the file Serialize overload: errors from the inner call
                // are logged and wrapped twice.
                return DeSerialize<T>(strPath, null);
            }
            catch (Exception e)
            {
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_335, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


        /// <summary>
        /// DeSerialize an object using System.Serialization
        /// </summary>
        /// <typeparam name="T">Type of class/struct to deserialize objects</typeparam>
        /// <param name="strPath">Path to the xml file which contains System.Serialized 
        /// data of the object</param>
        /// <returns>An object deserialized from the XML file</returns>
        public static T DeSerialize<T>(string strPath, List<Type> types)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                T retValue = default(T);
                // Opened read-only, so a missing file throws and is reported as a deserialization
                // error instead of creating the file.
                using (FileStream stream = new FileStream(strPath, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = null;
                    // The types passed here must match those used when the file was written, or
                    // elements of derived types fail to deserialize.
                    if (types == null || types.Count <= 0)
                    {
                        serializer = new XmlSerializer(typeof(T));
                    }
                    else
                    {
                        serializer = GetCachedSerializer(typeof(T), types.ToArray());
                    }
                    retValue = (T)serializer.Deserialize(stream);
                    return retValue;
                }
            }
            catch (Exception e)
            {
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_335, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// DeSerialize an object using System.Serialization
        /// </summary>
        /// <typeparam name="T">Type of class/struct to deserialize string into object of type T</typeparam>
        /// <param name="strXml">string with Xml form of serialized object</param>
        /// <returns>An object deserialized from the XML string</returns>
        public static T DeSerializeStr<T>(string strXml)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                T obj;
                // A null strXml makes StringReader throw, which is reported through the same
                // PelnetiaException as malformed XML.
                using (TextReader textReader = new StringReader(strXml))
                {
                    obj = (T)serializer.Deserialize(textReader);
                }
                return obj;
            }
            catch (Exception e)
            {
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_335, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion
        #region DataContractSerializer

        /// <summary>
        /// Serializes an object and writes the data to an XML file
        /// </summary>
        /// <typeparam name="T">Type of object to serialize</typeparam>
        /// <param name="obj">object to be serialized</param>
        /// <param name="strPath">path of the xml file to write the serialized data</param>
        public static void SerializeWithDC<T>(T obj, string strPath)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Create truncates any existing file before DataContractSerializer writes, as with
                // the XmlSerializer file overload.
                using (FileStream stream = new FileStream(strPath, FileMode.Create))
                {
                    // DataContractSerializer output differs from XmlSerializer output, so files
                    // written here must be read with DeSerializeWithDC, not DeSerialize.
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    serializer.WriteObject(stream, obj);
                }
            }
            catch (Exception e)
            {
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_336, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Deserializes an object from the XML file
        /// </summary>
        /// <typeparam name="T">Type of the object to be deserialized</typeparam>
        /// <param name="strPath">Path to the xml file which contains the serialized data</param>
        /// <returns>The object deserialized from the XML file</returns>
        public static T DeSerializeWithDC<T>(string strPath)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Opened read-only, so a missing file throws and is reported as a deserialization
                // error instead of creating the file.
                using (FileStream stream = new FileStream(strPath, FileMode.Open, FileAccess.Read))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    return (T)serializer.ReadObject(stream);
                }
            }
            catch (Exception e)
            {
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_337, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion

        #region serialize additional types
        /// <summary>
        /// Serialize an object using System.Serialization
        /// </summary>
        /// <typeparam name="T">Type of class/struct to serialize</typeparam>
        /// <param name="obj">Object to serialize</param>
        /// <param name="types">additional types to serialize</param>
        /// <returns>System.Serialized stream of obj in an XML formatted string</returns>
        public static string Serialize<T>(T obj, List<Type> types)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                XmlSerializer serializer = null;
                // Same null-or-empty rule as the file overloads; only the extra-types branch
                // writes a trace line.
                if (types == null || types.Count <= 0)
                {
                    serializer = new XmlSerializer(typeof(T));
                }
                else
                {
                    PelnetiaLogger.LogTrace("serializer with additional types..");
                    serializer = GetCachedSerializer(typeof(T), types.ToArray());
                }
                using (StringWriter sw = new StringWriter())
                {
                    serializer.Serialize(sw, obj);
                    string retValue = sw.ToString();
                    return retValue;
                }
            }
            catch (Exception e)
            {
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_334, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


        /// <summary>
        /// DeSerialize an object using System.Serialization
        /// </summary>
        /// <typeparam name="T">Type of class/struct to deserialize string into object of type T</typeparam>
        /// <param name="strXml">string with Xml form of serialized object</param>
        /// <returns>An object deserialized from the XML string</returns>
        public static T DeSerializeStr<T>(string strXml, List<Type> types)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                XmlSerializer serializer = null;
                // Pass the same type list used by Serialize with types, or derived elements in
                // strXml are rejected.
                if (types == null || types.Count <= 0)
                {
                    serializer = new XmlSerializer(typeof(T));
                }
                else
                {
                    PelnetiaLogger.LogTrace("serializer with additional types..");
                    serializer = GetCachedSerializer(typeof(T), types.ToArray());
                }

                T obj;
                using (TextReader textReader = new StringReader(strXml))
                {
                    obj = (T)serializer.Deserialize(textReader);
                }
                return obj;
            }
            catch (Exception e)
            {
                PelnetiaException exception =
                    new PelnetiaException(string.Format(SDResources.XMLSERIA_ANERROROCC_335, typeof(T).ToString()), e);
                PelnetiaLogger.LogError(exception);
                throw exception;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion

        private static readonly Dictionary<string, XmlSerializer> s_serializerCache = new Dictionary<string, XmlSerializer>();

        private static XmlSerializer GetCachedSerializer(Type type, Type[] extraTypes)
        {
            string key = type.AssemblyQualifiedName;
            foreach (Type t in extraTypes)
            {
                key += "|" + t.AssemblyQualifiedName;
            }
            lock (s_serializerCache)
            {
                XmlSerializer serializer;
                if (!s_serializerCache.TryGetValue(key, out serializer))
                {
                    serializer = new XmlSerializer(type, extraTypes);
                    s_serializerCache[key] = serializer;
                }
                return serializer;
            }
        }

        /// <summary>
        /// Escapes XML special characters by letting XmlDocument encode the text of a throwaway
        /// element; e.g. "a&lt;b&amp;c" becomes "a&amp;lt;b&amp;amp;c". Quotes are not escaped
        /// because this is element text, not an attribute value.
        /// </summary>
        public static string XmlEscape(string unescaped)
        {
            try
            {
                // Null and empty both return an empty string, so a null input is never passed
                // through.
                if (string.IsNullOrEmpty(unescaped))
                {
                    return string.Empty;
                }
                XmlDocument doc = new XmlDocument();
                XmlElement node = doc.CreateElement("root");
                node.InnerText = unescaped; 
                return node.InnerXml;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError("Error in XmlEscape ", ex);
                return unescaped;
            }
            catch
            {
                PelnetiaLogger.LogError("Unknown Error in XmlEscape");
                return unescaped;
            }

        }
    }
}
