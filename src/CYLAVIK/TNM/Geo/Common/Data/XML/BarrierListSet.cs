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
    public class BarrierListSet
    {
        /// <remarks/>
        [XmlElement("barrier", Form = XmlSchemaForm.Unqualified)]
        public BarrierDesigned[] barrier { get; set; }
    }
}
