using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace CYLAVIK.TNM.Geo.Common.Data.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SerializableKeyValuePair<K, V>
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public K Name { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public V Value { get; set; }
    }
}
