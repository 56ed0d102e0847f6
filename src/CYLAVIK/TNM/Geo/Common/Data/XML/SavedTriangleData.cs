using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CYLAVIK.TNM.Geo.Common.Data.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SavedTriangleData
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Id { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public byte[] Phi_SAvg_NoBarrByte { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public byte[] Phi_SAvgByte { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public double phi_geom { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public double deltaL_energy { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public TrafficEntryType TrafficEntryType { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int NumTimePeriods { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public byte[] E_traff_h_ffBytes { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string[] BarrierSegmentStartPointIds { get; set; }

        public static byte[] MapToBytes(object input)
        {
            var binaryFormatter = new BinaryFormatter();
            using (var memStream = new MemoryStream())
            {
                binaryFormatter.Serialize(memStream, input);
                return memStream.ToArray();
            }
        }

        public static object MapFromBytes(byte[] input)
        {
            // The bytes hold arrays of numbers, so the binder refuses every other type the file names.
            var binaryFormatter = new BinaryFormatter { Binder = new NumberArrayBinder() };
            using (var memStream = new MemoryStream())
            {
                memStream.Write(input, 0, input.Length);
                memStream.Position = 0;
                return binaryFormatter.Deserialize(memStream);
            }
        }

        private sealed class NumberArrayBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = assemblyName == typeof(double).Assembly.FullName ? typeof(double).Assembly.GetType(typeName) : null;
                Type element = type;
                while (element != null && element.IsArray)
                    element = element.GetElementType();
                if (element == null || !element.IsPrimitive)
                    throw new SerializationException($"Saved triangle data can't hold the type '{typeName}'.");
                return type;
            }
        }
    }
}
