using System;
using System.CodeDom.Compiler;
namespace CYLAVIK.TNM.Geo.Common.Data.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    public enum FlowControlDeviceEnum
    {
        /// <remarks/>
        None,

        /// <remarks/>
        StopSign,

        /// <remarks/>
        TollBooth,

        /// <remarks/>
        TrafficSignal,

        /// <remarks/>
        OnRamp,
    }
}
