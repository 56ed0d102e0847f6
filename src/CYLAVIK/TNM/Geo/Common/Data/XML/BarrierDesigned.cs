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
    public class BarrierDesigned
    {
        private string barrierNameField;

        private BarrierDesignSegmentSet segmentsField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string barrierName
        {
            get
            {
                return this.barrierNameField;
            }
            set
            {
                this.barrierNameField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public BarrierDesignSegmentSet segments
        {
            get
            {
                return this.segmentsField;
            }
            set
            {
                this.segmentsField = value;
            }
        }
    }
}
