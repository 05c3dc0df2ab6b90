#pragma warning disable 1591

namespace WMS.WebService.Melnenia {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public class AGG_CUSORD_DGR {
        
        private AGG_CUSORD_DGRDGR dGRField;
        
        /// <remarks/>
        public AGG_CUSORD_DGRDGR DGR {
            get {
                return this.dGRField;
            }
            set {
                this.dGRField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public class AGG_CUSORD_DGRDGR {
        
        private System.Nullable<AGG_CUSORD_DGRDGRADR_CLASS> aDR_CLASSField;
        
        private bool aDR_CLASSFieldSpecified;
        
        private string aDR_PACKING_INSTRUCTIONS_NOField;
        
        private System.Nullable<AGG_CUSORD_DGRDGRADR_PACKING_GROUP> aDR_PACKING_GROUPField;
        
        private bool aDR_PACKING_GROUPFieldSpecified;
        
        private string aDR_UN_NOField;
        
        private System.Nullable<AGG_CUSORD_DGRDGRADR_UM> aDR_UMField;
        
        private bool aDR_UMFieldSpecified;
        
        private string aDR_HU_IDField;
        
        private System.Nullable<double> aDR_QTYField;
        
        private bool aDR_QTYFieldSpecified;
        
        private string aDR_HU_QTYField;
        
        private System.Nullable<AGG_CUSORD_DGRDGRADR_LABEL1> aDR_LABEL1Field;
        
        private bool aDR_LABEL1FieldSpecified;
        
        private System.Nullable<AGG_CUSORD_DGRDGRADR_LABEL2> aDR_LABEL2Field;
        
        private bool aDR_LABEL2FieldSpecified;
        
        private System.Nullable<AGG_CUSORD_DGRDGRADR_LABEL3> aDR_LABEL3Field;
        
        private bool aDR_LABEL3FieldSpecified;
        
        private string aDR_DESCRIPTIONField;
        
        private string aDR_AUTORISATIONField;
        
        private System.Nullable<AGG_CUSORD_DGRDGRADR_TRANSPORT_CAT> aDR_TRANSPORT_CATField;
        
        private bool aDR_TRANSPORT_CATFieldSpecified;
        
        private string aDR_PACKING_DESCRIPTIONField;
        
        private string pKL_SEQ_NOField;
        
        private System.Nullable<double> fLASHPOINT_TEMPField;
        
        private bool fLASHPOINT_TEMPFieldSpecified;
        
        private System.Nullable<AGG_CUSORD_DGRDGRFLASHPOINT_TEMP_UM> fLASHPOINT_TEMP_UMField;
        
        private bool fLASHPOINT_TEMP_UMFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_DGRDGRADR_CLASS> ADR_CLASS {
            get {
                return this.aDR_CLASSField;
            }
            set {
                this.aDR_CLASSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADR_CLASSSpecified {
            get {
                return this.aDR_CLASSFieldSpecified;
            }
            set {
                this.aDR_CLASSFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADR_PACKING_INSTRUCTIONS_NO {
            get {
                return this.aDR_PACKING_INSTRUCTIONS_NOField;
            }
            set {
                this.aDR_PACKING_INSTRUCTIONS_NOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_DGRDGRADR_PACKING_GROUP> ADR_PACKING_GROUP {
            get {
                return this.aDR_PACKING_GROUPField;
            }
            set {
                this.aDR_PACKING_GROUPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADR_PACKING_GROUPSpecified {
            get {
                return this.aDR_PACKING_GROUPFieldSpecified;
            }
            set {
                this.aDR_PACKING_GROUPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADR_UN_NO {
            get {
                return this.aDR_UN_NOField;
            }
            set {
                this.aDR_UN_NOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_DGRDGRADR_UM> ADR_UM {
            get {
                return this.aDR_UMField;
            }
            set {
                this.aDR_UMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADR_UMSpecified {
            get {
                return this.aDR_UMFieldSpecified;
            }
            set {
                this.aDR_UMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADR_HU_ID {
            get {
                return this.aDR_HU_IDField;
            }
            set {
                this.aDR_HU_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ADR_QTY {
            get {
                return this.aDR_QTYField;
            }
            set {
                this.aDR_QTYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADR_QTYSpecified {
            get {
                return this.aDR_QTYFieldSpecified;
            }
            set {
                this.aDR_QTYFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string ADR_HU_QTY {
            get {
                return this.aDR_HU_QTYField;
            }
            set {
                this.aDR_HU_QTYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_DGRDGRADR_LABEL1> ADR_LABEL1 {
            get {
                return this.aDR_LABEL1Field;
            }
            set {
                this.aDR_LABEL1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADR_LABEL1Specified {
            get {
                return this.aDR_LABEL1FieldSpecified;
            }
            set {
                this.aDR_LABEL1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_DGRDGRADR_LABEL2> ADR_LABEL2 {
            get {
                return this.aDR_LABEL2Field;
            }
            set {
                this.aDR_LABEL2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADR_LABEL2Specified {
            get {
                return this.aDR_LABEL2FieldSpecified;
            }
            set {
                this.aDR_LABEL2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_DGRDGRADR_LABEL3> ADR_LABEL3 {
            get {
                return this.aDR_LABEL3Field;
            }
            set {
                this.aDR_LABEL3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADR_LABEL3Specified {
            get {
                return this.aDR_LABEL3FieldSpecified;
            }
            set {
                this.aDR_LABEL3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADR_DESCRIPTION {
            get {
                return this.aDR_DESCRIPTIONField;
            }
            set {
                this.aDR_DESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADR_AUTORISATION {
            get {
                return this.aDR_AUTORISATIONField;
            }
            set {
                this.aDR_AUTORISATIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_DGRDGRADR_TRANSPORT_CAT> ADR_TRANSPORT_CAT {
            get {
                return this.aDR_TRANSPORT_CATField;
            }
            set {
                this.aDR_TRANSPORT_CATField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADR_TRANSPORT_CATSpecified {
            get {
                return this.aDR_TRANSPORT_CATFieldSpecified;
            }
            set {
                this.aDR_TRANSPORT_CATFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADR_PACKING_DESCRIPTION {
            get {
                return this.aDR_PACKING_DESCRIPTIONField;
            }
            set {
                this.aDR_PACKING_DESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string PKL_SEQ_NO {
            get {
                return this.pKL_SEQ_NOField;
            }
            set {
                this.pKL_SEQ_NOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> FLASHPOINT_TEMP {
            get {
                return this.fLASHPOINT_TEMPField;
            }
            set {
                this.fLASHPOINT_TEMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FLASHPOINT_TEMPSpecified {
            get {
                return this.fLASHPOINT_TEMPFieldSpecified;
            }
            set {
                this.fLASHPOINT_TEMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_DGRDGRFLASHPOINT_TEMP_UM> FLASHPOINT_TEMP_UM {
            get {
                return this.fLASHPOINT_TEMP_UMField;
            }
            set {
                this.fLASHPOINT_TEMP_UMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FLASHPOINT_TEMP_UMSpecified {
            get {
                return this.fLASHPOINT_TEMP_UMFieldSpecified;
            }
            set {
                this.fLASHPOINT_TEMP_UMFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public class AGG_CUSORD_DOCMGT {
        
        private string dOC_IDField;
        
        private string dOC_NOField;
        
        private System.Nullable<System.DateTime> dOC_DATEField;
        
        private bool dOC_DATEFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DOC_ID {
            get {
                return this.dOC_IDField;
            }
            set {
                this.dOC_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DOC_NO {
            get {
                return this.dOC_NOField;
            }
            set {
                this.dOC_NOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DOC_DATE {
            get {
                return this.dOC_DATEField;
            }
            set {
                this.dOC_DATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DOC_DATESpecified {
            get {
                return this.dOC_DATEFieldSpecified;
            }
            set {
                this.dOC_DATEFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public class AGG_CUSORD_PACKLIST {
        
        private AGG_CUSORD_PACKLISTPACKLIST pACKLISTField;
        
        /// <remarks/>
        public AGG_CUSORD_PACKLISTPACKLIST PACKLIST {
            get {
                return this.pACKLISTField;
            }
            set {
                this.pACKLISTField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public class AGG_CUSORD_PACKLISTPACKLIST {
        
        private string sEQ_NOField;
        
        private string mVT_HU_IDField;
        
        private string mVT_HU_QTYField;
        
        private System.Nullable<AGG_CUSORD_PACKLISTPACKLISTMVT_HU_ADDITIONAL_TYPE> mVT_HU_ADDITIONAL_TYPEField;
        
        private bool mVT_HU_ADDITIONAL_TYPEFieldSpecified;
        
        private string mVT_HU_ADDITIONAL_QTYField;
        
        private string gDS_DESCRIPTIONField;
        
        private System.Nullable<double> mVT_GROSS_WEIGHTField;
        
        private bool mVT_GROSS_WEIGHTFieldSpecified;
        
        private System.Nullable<double> mVT_NET_WEIGHTField;
        
        private bool mVT_NET_WEIGHTFieldSpecified;
        
        private System.Nullable<AGG_CUSORD_PACKLISTPACKLISTMVT_WEIGHT_UM> mVT_WEIGHT_UMField;
        
        private bool mVT_WEIGHT_UMFieldSpecified;
        
        private System.Nullable<double> mVT_VOLUMEField;
        
        private bool mVT_VOLUMEFieldSpecified;
        
        private System.Nullable<AGG_CUSORD_PACKLISTPACKLISTMVT_VOL_UM> mVT_VOL_UMField;
        
        private bool mVT_VOL_UMFieldSpecified;
        
        private System.Nullable<double> mVT_LMField;
        
        private bool mVT_LMFieldSpecified;
        
        private string mARKS_NUMBERSField;
        
        private System.Nullable<double> mVT_GDS_VALField;
        
        private bool mVT_GDS_VALFieldSpecified;
        
        private string mVT_GDS_VAL_CURField;
        
        private string mVT_QTY_BY_HUField;
        
        private System.Nullable<double> mVT_DIM_LENGTHField;
        
        private bool mVT_DIM_LENGTHFieldSpecified;
        
        private System.Nullable<double> mVT_DIM_WIDTHField;
        
        private bool mVT_DIM_WIDTHFieldSpecified;
        
        private System.Nullable<double> mVT_DIM_HEIGHTField;
        
        private bool mVT_DIM_HEIGHTFieldSpecified;
        
        private System.Nullable<AGG_CUSORD_PACKLISTPACKLISTMVT_DIM_UM> mVT_DIM_UMField;
        
        private bool mVT_DIM_UMFieldSpecified;
        
        private string tRIP_FILE_LU_NOField;
        
        private string pO_ITEM_BRAND_IDField;
        
        private string pO_CUSTOMER_ITEM_IDField;
        
        private string pO_ITEM_DESCRIPTIONField;
        
        private System.Nullable<AGG_CUSORD_PACKLISTPACKLISTDIM_USER_UM> dIM_USER_UMField;
        
        private bool dIM_USER_UMFieldSpecified;
        
        private string pO_ITEM_RESERVATIONField;
        
        private string pO_ITEM_LOTField;
        
        private System.Nullable<System.DateTime> pO_ITEM_PRODUCTION_DATEField;
        
        private bool pO_ITEM_PRODUCTION_DATEFieldSpecified;
        
        private System.Nullable<AGG_CUSORD_PACKLISTPACKLISTPO_ITEM_GDS_QUALITY> pO_ITEM_GDS_QUALITYField;
        
        private bool pO_ITEM_GDS_QUALITYFieldSpecified;
        
        private string dISPATCH_KEYField;
        
        private string mVT_REF_NOField;
        
        private System.Nullable<System.DateTime> mVT_DATEField;
        
        private bool mVT_DATEFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string SEQ_NO {
            get {
                return this.sEQ_NOField;
            }
            set {
                this.sEQ_NOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MVT_HU_ID {
            get {
                return this.mVT_HU_IDField;
            }
            set {
                this.mVT_HU_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string MVT_HU_QTY {
            get {
                return this.mVT_HU_QTYField;
            }
            set {
                this.mVT_HU_QTYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_PACKLISTPACKLISTMVT_HU_ADDITIONAL_TYPE> MVT_HU_ADDITIONAL_TYPE {
            get {
                return this.mVT_HU_ADDITIONAL_TYPEField;
            }
            set {
                this.mVT_HU_ADDITIONAL_TYPEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_HU_ADDITIONAL_TYPESpecified {
            get {
                return this.mVT_HU_ADDITIONAL_TYPEFieldSpecified;
            }
            set {
                this.mVT_HU_ADDITIONAL_TYPEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string MVT_HU_ADDITIONAL_QTY {
            get {
                return this.mVT_HU_ADDITIONAL_QTYField;
            }
            set {
                this.mVT_HU_ADDITIONAL_QTYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GDS_DESCRIPTION {
            get {
                return this.gDS_DESCRIPTIONField;
            }
            set {
                this.gDS_DESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> MVT_GROSS_WEIGHT {
            get {
                return this.mVT_GROSS_WEIGHTField;
            }
            set {
                this.mVT_GROSS_WEIGHTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_GROSS_WEIGHTSpecified {
            get {
                return this.mVT_GROSS_WEIGHTFieldSpecified;
            }
            set {
                this.mVT_GROSS_WEIGHTFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> MVT_NET_WEIGHT {
            get {
                return this.mVT_NET_WEIGHTField;
            }
            set {
                this.mVT_NET_WEIGHTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_NET_WEIGHTSpecified {
            get {
                return this.mVT_NET_WEIGHTFieldSpecified;
            }
            set {
                this.mVT_NET_WEIGHTFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_PACKLISTPACKLISTMVT_WEIGHT_UM> MVT_WEIGHT_UM {
            get {
                return this.mVT_WEIGHT_UMField;
            }
            set {
                this.mVT_WEIGHT_UMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_WEIGHT_UMSpecified {
            get {
                return this.mVT_WEIGHT_UMFieldSpecified;
            }
            set {
                this.mVT_WEIGHT_UMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> MVT_VOLUME {
            get {
                return this.mVT_VOLUMEField;
            }
            set {
                this.mVT_VOLUMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_VOLUMESpecified {
            get {
                return this.mVT_VOLUMEFieldSpecified;
            }
            set {
                this.mVT_VOLUMEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_PACKLISTPACKLISTMVT_VOL_UM> MVT_VOL_UM {
            get {
                return this.mVT_VOL_UMField;
            }
            set {
                this.mVT_VOL_UMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_VOL_UMSpecified {
            get {
                return this.mVT_VOL_UMFieldSpecified;
            }
            set {
                this.mVT_VOL_UMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> MVT_LM {
            get {
                return this.mVT_LMField;
            }
            set {
                this.mVT_LMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_LMSpecified {
            get {
                return this.mVT_LMFieldSpecified;
            }
            set {
                this.mVT_LMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MARKS_NUMBERS {
            get {
                return this.mARKS_NUMBERSField;
            }
            set {
                this.mARKS_NUMBERSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> MVT_GDS_VAL {
            get {
                return this.mVT_GDS_VALField;
            }
            set {
                this.mVT_GDS_VALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_GDS_VALSpecified {
            get {
                return this.mVT_GDS_VALFieldSpecified;
            }
            set {
                this.mVT_GDS_VALFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MVT_GDS_VAL_CUR {
            get {
                return this.mVT_GDS_VAL_CURField;
            }
            set {
                this.mVT_GDS_VAL_CURField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)]
        public string MVT_QTY_BY_HU {
            get {
                return this.mVT_QTY_BY_HUField;
            }
            set {
                this.mVT_QTY_BY_HUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> MVT_DIM_LENGTH {
            get {
                return this.mVT_DIM_LENGTHField;
            }
            set {
                this.mVT_DIM_LENGTHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_DIM_LENGTHSpecified {
            get {
                return this.mVT_DIM_LENGTHFieldSpecified;
            }
            set {
                this.mVT_DIM_LENGTHFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> MVT_DIM_WIDTH {
            get {
                return this.mVT_DIM_WIDTHField;
            }
            set {
                this.mVT_DIM_WIDTHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_DIM_WIDTHSpecified {
            get {
                return this.mVT_DIM_WIDTHFieldSpecified;
            }
            set {
                this.mVT_DIM_WIDTHFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> MVT_DIM_HEIGHT {
            get {
                return this.mVT_DIM_HEIGHTField;
            }
            set {
                this.mVT_DIM_HEIGHTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_DIM_HEIGHTSpecified {
            get {
                return this.mVT_DIM_HEIGHTFieldSpecified;
            }
            set {
                this.mVT_DIM_HEIGHTFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_PACKLISTPACKLISTMVT_DIM_UM> MVT_DIM_UM {
            get {
                return this.mVT_DIM_UMField;
            }
            set {
                this.mVT_DIM_UMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_DIM_UMSpecified {
            get {
                return this.mVT_DIM_UMFieldSpecified;
            }
            set {
                this.mVT_DIM_UMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TRIP_FILE_LU_NO {
            get {
                return this.tRIP_FILE_LU_NOField;
            }
            set {
                this.tRIP_FILE_LU_NOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PO_ITEM_BRAND_ID {
            get {
                return this.pO_ITEM_BRAND_IDField;
            }
            set {
                this.pO_ITEM_BRAND_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PO_CUSTOMER_ITEM_ID {
            get {
                return this.pO_CUSTOMER_ITEM_IDField;
            }
            set {
                this.pO_CUSTOMER_ITEM_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PO_ITEM_DESCRIPTION {
            get {
                return this.pO_ITEM_DESCRIPTIONField;
            }
            set {
                this.pO_ITEM_DESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_PACKLISTPACKLISTDIM_USER_UM> DIM_USER_UM {
            get {
                return this.dIM_USER_UMField;
            }
            set {
                this.dIM_USER_UMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DIM_USER_UMSpecified {
            get {
                return this.dIM_USER_UMFieldSpecified;
            }
            set {
                this.dIM_USER_UMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PO_ITEM_RESERVATION {
            get {
                return this.pO_ITEM_RESERVATIONField;
            }
            set {
                this.pO_ITEM_RESERVATIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PO_ITEM_LOT {
            get {
                return this.pO_ITEM_LOTField;
            }
            set {
                this.pO_ITEM_LOTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PO_ITEM_PRODUCTION_DATE {
            get {
                return this.pO_ITEM_PRODUCTION_DATEField;
            }
            set {
                this.pO_ITEM_PRODUCTION_DATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PO_ITEM_PRODUCTION_DATESpecified {
            get {
                return this.pO_ITEM_PRODUCTION_DATEFieldSpecified;
            }
            set {
                this.pO_ITEM_PRODUCTION_DATEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AGG_CUSORD_PACKLISTPACKLISTPO_ITEM_GDS_QUALITY> PO_ITEM_GDS_QUALITY {
            get {
                return this.pO_ITEM_GDS_QUALITYField;
            }
            set {
                this.pO_ITEM_GDS_QUALITYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PO_ITEM_GDS_QUALITYSpecified {
            get {
                return this.pO_ITEM_GDS_QUALITYFieldSpecified;
            }
            set {
                this.pO_ITEM_GDS_QUALITYFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DISPATCH_KEY {
            get {
                return this.dISPATCH_KEYField;
            }
            set {
                this.dISPATCH_KEYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MVT_REF_NO {
            get {
                return this.mVT_REF_NOField;
            }
            set {
                this.mVT_REF_NOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> MVT_DATE {
            get {
                return this.mVT_DATEField;
            }
            set {
                this.mVT_DATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MVT_DATESpecified {
            get {
                return this.mVT_DATEFieldSpecified;
            }
            set {
                this.mVT_DATEFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.melnenia.si/transportOrder")]
    public class AGG_CUSORD_PCS {
        
        private AGG_CUSORD_PCSHU huField;
        
        /// <remarks/>
        public AGG_CUSORD_PCSHU HU {
            get {
                return this.huField;
            }
            set {
                this.huField = value;
            }
        }
    }
}

#pragma warning restore 1591
