// The code lists and the HU element of the Melnenia transport order schema that the generated
// classes (AGG_CUSORD.cs, MelneniaXmlMessages.cs) name. Neither the schema nor the code lists are
// held here, so the types are declared without values.

namespace WMS.WebService.Melnenia {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORDDGR_KIND {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORDORD_STATUS {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORDORD_TYPE {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_DGRDGRADR_CLASS {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_DGRDGRADR_LABEL1 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_DGRDGRADR_LABEL2 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_DGRDGRADR_LABEL3 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_DGRDGRADR_PACKING_GROUP {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_DGRDGRADR_TRANSPORT_CAT {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_DGRDGRADR_UM {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_DGRDGRFLASHPOINT_TEMP_UM {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_PACKLISTPACKLISTDIM_USER_UM {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_PACKLISTPACKLISTMVT_DIM_UM {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_PACKLISTPACKLISTMVT_HU_ADDITIONAL_TYPE {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_PACKLISTPACKLISTMVT_VOL_UM {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_PACKLISTPACKLISTMVT_WEIGHT_UM {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public enum AGG_CUSORD_PACKLISTPACKLISTPO_ITEM_GDS_QUALITY {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public partial class AGG_CUSORD_PCSHU {
    }
}
