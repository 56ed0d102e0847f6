using System;
using System.CodeDom.Compiler;
namespace CYLAVIK.TNM.Geo.Common.Data.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    public enum FeatureType
    {
        /// <remarks/>
        Barrier,

        /// <remarks/>
        Roadway,

        /// <remarks/>
        Receiver,

        /// <remarks/>
        BuildingRow,

        /// <remarks/>
        TerrainLine,

        /// <remarks/>
        GroundZone,

        /// <remarks/>
        TreeZone,
    }
}
