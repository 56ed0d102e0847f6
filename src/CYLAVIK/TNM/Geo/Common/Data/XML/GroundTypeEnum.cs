using System;
using System.CodeDom.Compiler;
namespace CYLAVIK.TNM.Geo.Common.Data.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    public enum GroundTypeEnum
    {
        /// <remarks/>
        Pavement,

        /// <remarks/>
        Water,

        /// <remarks/>
        HardSoil,

        /// <remarks/>
        LooseSoil,

        /// <remarks/>
        Lawn,

        /// <remarks/>
        FieldGrass,

        /// <remarks/>
        PowderSnow,

        /// <remarks/>
        Granular,
    }
}
