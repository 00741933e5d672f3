/*
 * Loads and saves a configuration object of type T as XML, doing both under one lock and reusing
 * cached XmlSerializer instances. Static fields exist once per closed type T, so each config type
 * has its own lock and cache. The cache list is touched only from inside that lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace IxreVik.Common
{
    /// <summary>
    /// 泛型类 T为你自己定义的配置类
    /// Demo:
    /// e.g. public static MySystemConfig systemConfig =XmlConfigFile<Program.MySystemConfig>.LoadFromFile("Config\\MyApp_Config.xml");
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class XmlConfigFile<T>
    {
        static readonly object _configFileLocker = new object();

        private static List<Tuple<Type,Type[], XmlSerializer>> xmlSerializers = new List<Tuple<Type, Type[], XmlSerializer> > ();

        public static T LoadFromFile(string filePath,params Type[] relatedTypes)
        {
            T a = default(T);

            lock (_configFileLocker)
            {
                var serializer = GetXmlSerializer(typeof(T), relatedTypes);

                // DTD processing is prohibited and no resolver is set, so the file cannot pull in
                // external entities.
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                using (XmlReader xmlReader = XmlReader.Create(fileStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    a = (T)serializer.Deserialize(xmlReader);
                }

            }

            return a;
        }

        public static void SaveToFile(T config,string filePath, params Type[] relatedTypes)
        {
            lock (_configFileLocker)
            {

                var serializer = GetXmlSerializer(typeof(T), relatedTypes);

                string str;
                var sb = new StringBuilder();
                using (var stringWriter = new Utf8StringWriter(sb))
                {
                    serializer.Serialize(stringWriter, config);
                }
                str= sb.ToString();
                // File.WriteAllText with Encoding.UTF8 writes a byte order mark, which matches the
                // utf-8 declaration from Utf8StringWriter.
                File.WriteAllText(filePath, str, Encoding.UTF8);
            }
        }

        private static XmlSerializer GetXmlSerializer(Type realConfigType, Type[] relatedTypes)
        {
            XmlSerializer serializer;
            // An entry matches when its stored related types include every requested type. After a
            // call with [A, B], a call with [A] reuses that serializer, while [A, C] creates a new
            // entry. With no related types, params supplies an empty array, so any entry for the
            // type matches.
            var tuple = xmlSerializers.Where(x => x.Item1 == realConfigType && relatedTypes.All(y=> x.Item2.Contains(y))).FirstOrDefault();

            if (tuple == null)
            {              
                serializer = new XmlSerializer(realConfigType, relatedTypes);
                xmlSerializers.Add(new Tuple<Type, Type[], XmlSerializer>(realConfigType, relatedTypes,serializer));
            }
            else
            {
                serializer = tuple.Item3;
            }

            return serializer;
        }
    }
}
