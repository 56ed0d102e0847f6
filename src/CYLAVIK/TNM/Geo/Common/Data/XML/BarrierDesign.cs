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
    public class BarrierDesign
    {
        private string nameField;

        private ReceiverNameSet receiverListField;

        private RoadwayNameSet roadwayListField;

        private BarrierListSet barrierListField;

        private BuildingNameSet buildingListField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public ReceiverNameSet receiverList
        {
            get
            {
                return this.receiverListField;
            }
            set
            {
                this.receiverListField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public RoadwayNameSet roadwayList
        {
            get
            {
                return this.roadwayListField;
            }
            set
            {
                this.roadwayListField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public BarrierListSet barrierList
        {
            get
            {
                return this.barrierListField;
            }
            set
            {
                this.barrierListField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public BuildingNameSet buildingList
        {
            get
            {
                return this.buildingListField;
            }
            set
            {
                this.buildingListField = value;
            }
        }
    }
}
