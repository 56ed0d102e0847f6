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
    public class Barrier
    {
        private string nameField;

        private string commentsField;

        private BarrierTypeEnum barrierTypeField;

        private float segPertResolutionField;

        private int segUpIncrementsField;

        private int segDownIncrementsField;

        private float segTopWidthField;

        private float segSideSlopeRunField;

        private float segSideSlopeRiseField;

        private float segNRCLSideField;

        private float segNRCRSideField;

        private float segNRCPBAField;

        private float costPerUnitAreaField;

        private float costPerUnitVolumeField;

        private float addedCostPerUnitLengthField;

        private float maxHeightField;

        private float minHeightField;

        private float baseHeightField;

        private BarrierPointSet pointsField;

        private int featureIdField;

        private FeatureType featureTypeField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int FeatureId
        {
            get
            {
                return featureIdField;
            }
            set
            {
                featureIdField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public FeatureType FeatureType
        {
            get
            {
                return featureTypeField;
            }
            set
            {
                featureTypeField = value;
            }
        }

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
        public string comments
        {
            get
            {
                return this.commentsField;
            }
            set
            {
                this.commentsField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public BarrierTypeEnum barrierType
        {
            get
            {
                return this.barrierTypeField;
            }
            set
            {
                this.barrierTypeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float segPertResolution
        {
            get
            {
                return this.segPertResolutionField;
            }
            set
            {
                this.segPertResolutionField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int segUpIncrements
        {
            get
            {
                return this.segUpIncrementsField;
            }
            set
            {
                this.segUpIncrementsField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int segDownIncrements
        {
            get
            {
                return this.segDownIncrementsField;
            }
            set
            {
                this.segDownIncrementsField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float segTopWidth
        {
            get
            {
                return this.segTopWidthField;
            }
            set
            {
                this.segTopWidthField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float segSideSlopeRun
        {
            get
            {
                return this.segSideSlopeRunField;
            }
            set
            {
                this.segSideSlopeRunField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float segSideSlopeRise
        {
            get
            {
                return this.segSideSlopeRiseField;
            }
            set
            {
                this.segSideSlopeRiseField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float segNRCLSide
        {
            get
            {
                return this.segNRCLSideField;
            }
            set
            {
                this.segNRCLSideField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float segNRCRSide
        {
            get
            {
                return this.segNRCRSideField;
            }
            set
            {
                this.segNRCRSideField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float segNRCPBA
        {
            get
            {
                return this.segNRCPBAField;
            }
            set
            {
                this.segNRCPBAField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float costPerUnitArea
        {
            get
            {
                return this.costPerUnitAreaField;
            }
            set
            {
                this.costPerUnitAreaField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float costPerUnitVolume
        {
            get
            {
                return this.costPerUnitVolumeField;
            }
            set
            {
                this.costPerUnitVolumeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float addedCostPerUnitLength
        {
            get
            {
                return this.addedCostPerUnitLengthField;
            }
            set
            {
                this.addedCostPerUnitLengthField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float maxHeight
        {
            get
            {
                return this.maxHeightField;
            }
            set
            {
                this.maxHeightField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float minHeight
        {
            get
            {
                return this.minHeightField;
            }
            set
            {
                this.minHeightField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public float baseHeight
        {
            get
            {
                return this.baseHeightField;
            }
            set
            {
                this.baseHeightField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public BarrierPointSet points
        {
            get
            {
                return this.pointsField;
            }
            set
            {
                this.pointsField = value;
            }
        }
    }
}
