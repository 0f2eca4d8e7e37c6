// Stand-in for the maker's Zalviria.Win.Core library: file and XML serialization helpers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Zalviria.Win.Core.Exceptions;

namespace Zalviria.Win.Core.Utilities
{
    public static partial class WinUtility
    {
        public static string Read(string file)
        {
            try { return File.ReadAllText(file, Encoding.UTF8); }
            catch (Exception ex) { throw new FileIOException(100, ex.Message); }
        }

        public static void Write(string file, string text)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                File.WriteAllText(file, text, Encoding.UTF8);
            }
            catch (Exception ex) { throw new FileIOException(101, ex.Message); }
        }

        public static string Serialize<T>(T value)
        {
            try
            {
                using (var writer = new StringWriter())
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, value);
                    return writer.ToString();
                }
            }
            catch (Exception ex) { throw new SerializationException(1, ex.Message); }
        }

        public static T Deserialize<T>(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return default(T);
            try
            {
                using (var reader = new StringReader(text)) return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
            catch (Exception ex) { throw new DeserializationException(2, ex.Message); }
        }

        public static string SerializeList<T>(List<T> list)
        {
            return Serialize(list);
        }

        public static List<T> DeserializeList<T>(string text)
        {
            return Deserialize<List<T>>(text) ?? new List<T>();
        }

        public static T DeepClone<T>(T value)
        {
            return Deserialize<T>(Serialize(value));
        }
    }
}
