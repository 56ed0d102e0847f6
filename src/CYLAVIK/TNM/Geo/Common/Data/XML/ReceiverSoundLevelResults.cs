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
    public class ReceiverSoundLevelResults
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Id { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public TrafficEntryType TrafficEntryType { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool Calculated { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float WithBarrierLevel { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float NoBarrierLevel { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float ChangeCalc { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float NoiseReductionCalc { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float NoiseReductionDifference { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool MeetNoiseReductionGoal { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public KeyValueItemSet<int, float> ByBarrierSegment { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public KeyValueItemSet<int, float> ByRoadwaySegment { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public KeyValueItemSet<VehicleEnum, float> ByVehicleType { get; set; }
    }
}
