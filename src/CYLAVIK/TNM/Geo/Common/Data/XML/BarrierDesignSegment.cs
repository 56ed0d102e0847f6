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
    public class BarrierDesignSegment
    {
        private int startPointNumberField;

        private int currentIncrementField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int startPointNumber
        {
            get
            {
                return this.startPointNumberField;
            }
            set
            {
                this.startPointNumberField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int currentIncrement
        {
            get
            {
                return this.currentIncrementField;
            }
            set
            {
                this.currentIncrementField = value;
            }
        }
    }
}
