using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
namespace CYLAVIK.TNM.Geo.Common.Data.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    public class KeyValueItemSet<Key, Value> : ItemSet<SerializableKeyValuePair<Key, Value>>
    {
    }
}
