using System;
using System.CodeDom.Compiler;
namespace CYLAVIK.TNM.Geo.Common.Data.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    public enum VehicleEnum
    {
        /// <remarks/>
        Automobiles,

        /// <remarks/>
        MediumTrucks,

        /// <remarks/>
        HeavyTrucks,

        /// <remarks/>
        Bus,

        /// <remarks/>
        Motorcycle,

        /// <remarks/>
        Other1,

        /// <remarks/>
        Other2,

        /// <remarks/>
        Other3,

        /// <remarks/>
        Other4,

        /// <remarks/>
        Other5,
    }
}
