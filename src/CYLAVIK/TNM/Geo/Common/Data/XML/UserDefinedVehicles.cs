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
    public class UserDefinedVehicles
    {
        /// <remarks/>
        [XmlElement("vehicle", Form = XmlSchemaForm.Unqualified)]
        public Vehicle[] vehicle { get; set; }
    }
}
