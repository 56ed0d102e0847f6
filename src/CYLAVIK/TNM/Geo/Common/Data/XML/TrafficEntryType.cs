using System;
using System.CodeDom.Compiler;
namespace CYLAVIK.TNM.Geo.Common.Data.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    public enum TrafficEntryType
    {
        /// <remarks/>
        CNEL,

        /// <remarks/>
        LDayNight,

        /// <remarks/>
        LEqualPercent,

        /// <remarks/>
        LEqualHourly,
    }
}
