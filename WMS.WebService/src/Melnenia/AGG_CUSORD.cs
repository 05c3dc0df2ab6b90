using System.Xml.Serialization;

#pragma warning disable 1591

namespace WMS.WebService.Melnenia
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.melnenia.si/transportOrder")]
    public class AGG_CUSORD
    {

        private string eXT_ORD_IDField;

        private System.Nullable<AGG_CUSORDDGR_KIND> dGR_KINDField;

        private bool dGR_KINDFieldSpecified;

        private System.Nullable<double> gDS_VALField;

        private bool gDS_VALFieldSpecified;

        private string gDS_VAL_CURField;

        private string gDS_DESCRIPTIONField;

        private string gDS_DETAILED_DESCRIPTIONField;

        private string iNC_IDField;

        private string iNC_PLACEField;

        private string eXT_ORD_ID2Field;

        private string sND_IDField;

        private string sND_NAMEField;

        private string sND_NAME2Field;

        private string sND_ADDRESSField;

        private string sND_ADDRESS2Field;

        private string sND_ZIPField;

        private string sND_CITYField;

        private string sND_STATEField;

        private string sND_COUNTRYField;

        private string sND_STREET_IDField;

        private string sND_HOUSE_NOField;

        private string cGN_IDField;

        private string cGN_NAMEField;

        private string cGN_NAME2Field;

        private string cGN_ADDRESSField;

        private string cGN_ADDRESS2Field;

        private string cGN_ZIPField;

        private string cGN_CITYField;

        private string cGN_STATEField;

        private string cGN_COUNTRYField;

        private string cGN_CONTACT_FAX_NOField;

        private string cGN_CONTACT_EMAILField;

        private string cGN_STREET_IDField;

        private string cGN_HOUSE_NOField;

        private string dEP_TPA_IDField;

        private string dEP_NAMEField;

        private string dEP_NAME2Field;

        private string dEP_ADDRESSField;

        private string dEP_ADDRESS2Field;

        private string dEP_ZIPField;

        private string dEP_CITYField;

        private string dEP_COUNTRYField;

        private string dEP_STREET_IDField;

        private string dEP_HOUSE_NOField;

        private string aRR_TPA_IDField;

        private string aRR_NAMEField;

        private string aRR_NAME2Field;

        private string aRR_ADDRESSField;

        private string aRR_ADDRESS2Field;

        private string aRR_ZIPField;

        private string aRR_CITYField;

        private string aRR_COUNTRYField;

        private string aRR_CONTACT_NAMEField;

        private string aRR_CONTACT_PHONE_NOField;

        private string aRR_CONTACT_FAX_NOField;

        private string aRR_CONTACT_EMAILField;

        private string aRR_STREET_IDField;

        private string aRR_HOUSE_NOField;

        private string cUS_PP_IDField;

        private string cUS_PP_NAMEField;

        private AGG_CUSORDORD_TYPE oRD_TYPEField;

        private AGG_CUSORDORD_STATUS oRD_STATUSField;

        private string sPR_IDField;

        private System.Nullable<System.DateTime> eST_TIME_DEPField;

        private bool eST_TIME_DEPFieldSpecified;

        private string hU_QTYField;

        private string hU_TYPEField;

        private System.Nullable<double> gRS_WGTField;

        private bool gRS_WGTFieldSpecified;

        private System.Nullable<bool> iS_COD_GOODSField;

        private bool iS_COD_GOODSFieldSpecified;

        private string cOD_GOODS_CURRENCYField;

        private System.Nullable<double> cOD_GOODS_VALUEField;

        private bool cOD_GOODS_VALUEFieldSpecified;

        private string uNLOAD_INSTRUCTIONSField;

        private string cUSTOMER_INSTRUCTIONSField;

        private string cGN_CONTACT_NAMEField;

        private string cGN_CONTACT_PHONE_NOField;

        private System.Nullable<double> vOLField;

        private bool vOLFieldSpecified;

        private System.Nullable<bool> iS_DOC_MANAGEDField;

        private bool iS_DOC_MANAGEDFieldSpecified;

        private System.Nullable<bool> iS_DEL_URGENTField;

        private bool iS_DEL_URGENTFieldSpecified;

        private System.Nullable<bool> iS_DEL_TO_RELAY_POINTField;

        private bool iS_DEL_TO_RELAY_POINTFieldSpecified;

        private System.Nullable<bool> iS_DELIVERY_ON_FLOORSField;

        private bool iS_DELIVERY_ON_FLOORSFieldSpecified;

        private System.Nullable<bool> iS_DEL_STANDARDField;

        private bool iS_DEL_STANDARDFieldSpecified;

        private System.Nullable<bool> iS_DEL_WITH_INSTALLField;

        private bool iS_DEL_WITH_INSTALLFieldSpecified;

        private System.Nullable<bool> uNLOAD_IS_REQ_TAIL_LIFTField;

        private bool uNLOAD_IS_REQ_TAIL_LIFTFieldSpecified;

        private System.Nullable<bool> iS_CONSTR_ON_DEL_DATEField;

        private bool iS_CONSTR_ON_DEL_DATEFieldSpecified;

        private System.Nullable<bool> iS_DEL_WITH_RECOVERYField;

        private bool iS_DEL_WITH_RECOVERYFieldSpecified;

        private System.Nullable<bool> iS_DEL_DOWN_BUILDINGField;

        private bool iS_DEL_DOWN_BUILDINGFieldSpecified;

        private System.Nullable<bool> uNLOAD_IS_REQ_SIDE_LOADINGField;

        private bool uNLOAD_IS_REQ_SIDE_LOADINGFieldSpecified;

        private System.Nullable<bool> iS_DEL_WITH_APPOINTField;

        private bool iS_DEL_WITH_APPOINTFieldSpecified;

        private System.Nullable<bool> iS_DEL_LATE_NIGHTField;

        private bool iS_DEL_LATE_NIGHTFieldSpecified;

        private System.Nullable<bool> uNLOAD_IS_REQ_TOP_LOADINGField;

        private bool uNLOAD_IS_REQ_TOP_LOADINGFieldSpecified;

        private AGG_CUSORD_DGR[] aGG_CUSORD_DGRField;

        private AGG_CUSORD_DOCMGT[] aGG_CUSORD_DOCMGTField;

        private AGG_CUSORD_PACKLIST[] aGG_CUSORD_PACKLISTField;

        private AGG_CUSORD_PCS[] aGG_CUSORD_PCSField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string EXT_ORD_ID
        {
            get
            {
                return this.eXT_ORD_IDField;
            }
            set
            {
                this.eXT_ORD_IDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<AGG_CUSORDDGR_KIND> DGR_KIND
        {
            get
            {
                return this.dGR_KINDField;
            }
            set
            {
                this.dGR_KINDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DGR_KINDSpecified
        {
            get
            {
                return this.dGR_KINDFieldSpecified;
            }
            set
            {
                this.dGR_KINDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<double> GDS_VAL
        {
            get
            {
                return this.gDS_VALField;
            }
            set
            {
                this.gDS_VALField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GDS_VALSpecified
        {
            get
            {
                return this.gDS_VALFieldSpecified;
            }
            set
            {
                this.gDS_VALFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string GDS_VAL_CUR
        {
            get
            {
                return this.gDS_VAL_CURField;
            }
            set
            {
                this.gDS_VAL_CURField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string GDS_DESCRIPTION
        {
            get
            {
                return this.gDS_DESCRIPTIONField;
            }
            set
            {
                this.gDS_DESCRIPTIONField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string GDS_DETAILED_DESCRIPTION
        {
            get
            {
                return this.gDS_DETAILED_DESCRIPTIONField;
            }
            set
            {
                this.gDS_DETAILED_DESCRIPTIONField = value;
            }
        }

        public string INC_ID
        {
            get
            {
                return this.iNC_IDField;
            }
            set
            {
                this.iNC_IDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string INC_PLACE
        {
            get
            {
                return this.iNC_PLACEField;
            }
            set
            {
                this.iNC_PLACEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string EXT_ORD_ID2
        {
            get
            {
                return this.eXT_ORD_ID2Field;
            }
            set
            {
                this.eXT_ORD_ID2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_ID
        {
            get
            {
                return this.sND_IDField;
            }
            set
            {
                this.sND_IDField = value;
            }
        }

        public string SND_NAME
        {
            get
            {
                return this.sND_NAMEField;
            }
            set
            {
                this.sND_NAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_NAME2
        {
            get
            {
                return this.sND_NAME2Field;
            }
            set
            {
                this.sND_NAME2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_ADDRESS
        {
            get
            {
                return this.sND_ADDRESSField;
            }
            set
            {
                this.sND_ADDRESSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_ADDRESS2
        {
            get
            {
                return this.sND_ADDRESS2Field;
            }
            set
            {
                this.sND_ADDRESS2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_ZIP
        {
            get
            {
                return this.sND_ZIPField;
            }
            set
            {
                this.sND_ZIPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_CITY
        {
            get
            {
                return this.sND_CITYField;
            }
            set
            {
                this.sND_CITYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_STATE
        {
            get
            {
                return this.sND_STATEField;
            }
            set
            {
                this.sND_STATEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_COUNTRY
        {
            get
            {
                return this.sND_COUNTRYField;
            }
            set
            {
                this.sND_COUNTRYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_STREET_ID
        {
            get
            {
                return this.sND_STREET_IDField;
            }
            set
            {
                this.sND_STREET_IDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SND_HOUSE_NO
        {
            get
            {
                return this.sND_HOUSE_NOField;
            }
            set
            {
                this.sND_HOUSE_NOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_ID
        {
            get
            {
                return this.cGN_IDField;
            }
            set
            {
                this.cGN_IDField = value;
            }
        }

        public string CGN_NAME
        {
            get
            {
                return this.cGN_NAMEField;
            }
            set
            {
                this.cGN_NAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_NAME2
        {
            get
            {
                return this.cGN_NAME2Field;
            }
            set
            {
                this.cGN_NAME2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_ADDRESS
        {
            get
            {
                return this.cGN_ADDRESSField;
            }
            set
            {
                this.cGN_ADDRESSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_ADDRESS2
        {
            get
            {
                return this.cGN_ADDRESS2Field;
            }
            set
            {
                this.cGN_ADDRESS2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_ZIP
        {
            get
            {
                return this.cGN_ZIPField;
            }
            set
            {
                this.cGN_ZIPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_CITY
        {
            get
            {
                return this.cGN_CITYField;
            }
            set
            {
                this.cGN_CITYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_STATE
        {
            get
            {
                return this.cGN_STATEField;
            }
            set
            {
                this.cGN_STATEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_COUNTRY
        {
            get
            {
                return this.cGN_COUNTRYField;
            }
            set
            {
                this.cGN_COUNTRYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_CONTACT_FAX_NO
        {
            get
            {
                return this.cGN_CONTACT_FAX_NOField;
            }
            set
            {
                this.cGN_CONTACT_FAX_NOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_CONTACT_EMAIL
        {
            get
            {
                return this.cGN_CONTACT_EMAILField;
            }
            set
            {
                this.cGN_CONTACT_EMAILField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_STREET_ID
        {
            get
            {
                return this.cGN_STREET_IDField;
            }
            set
            {
                this.cGN_STREET_IDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_HOUSE_NO
        {
            get
            {
                return this.cGN_HOUSE_NOField;
            }
            set
            {
                this.cGN_HOUSE_NOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_TPA_ID
        {
            get
            {
                return this.dEP_TPA_IDField;
            }
            set
            {
                this.dEP_TPA_IDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_NAME
        {
            get
            {
                return this.dEP_NAMEField;
            }
            set
            {
                this.dEP_NAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_NAME2
        {
            get
            {
                return this.dEP_NAME2Field;
            }
            set
            {
                this.dEP_NAME2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_ADDRESS
        {
            get
            {
                return this.dEP_ADDRESSField;
            }
            set
            {
                this.dEP_ADDRESSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_ADDRESS2
        {
            get
            {
                return this.dEP_ADDRESS2Field;
            }
            set
            {
                this.dEP_ADDRESS2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_ZIP
        {
            get
            {
                return this.dEP_ZIPField;
            }
            set
            {
                this.dEP_ZIPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_CITY
        {
            get
            {
                return this.dEP_CITYField;
            }
            set
            {
                this.dEP_CITYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_COUNTRY
        {
            get
            {
                return this.dEP_COUNTRYField;
            }
            set
            {
                this.dEP_COUNTRYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_STREET_ID
        {
            get
            {
                return this.dEP_STREET_IDField;
            }
            set
            {
                this.dEP_STREET_IDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DEP_HOUSE_NO
        {
            get
            {
                return this.dEP_HOUSE_NOField;
            }
            set
            {
                this.dEP_HOUSE_NOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_TPA_ID
        {
            get
            {
                return this.aRR_TPA_IDField;
            }
            set
            {
                this.aRR_TPA_IDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_NAME
        {
            get
            {
                return this.aRR_NAMEField;
            }
            set
            {
                this.aRR_NAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_NAME2
        {
            get
            {
                return this.aRR_NAME2Field;
            }
            set
            {
                this.aRR_NAME2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_ADDRESS
        {
            get
            {
                return this.aRR_ADDRESSField;
            }
            set
            {
                this.aRR_ADDRESSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_ADDRESS2
        {
            get
            {
                return this.aRR_ADDRESS2Field;
            }
            set
            {
                this.aRR_ADDRESS2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_ZIP
        {
            get
            {
                return this.aRR_ZIPField;
            }
            set
            {
                this.aRR_ZIPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_CITY
        {
            get
            {
                return this.aRR_CITYField;
            }
            set
            {
                this.aRR_CITYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_COUNTRY
        {
            get
            {
                return this.aRR_COUNTRYField;
            }
            set
            {
                this.aRR_COUNTRYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_CONTACT_NAME
        {
            get
            {
                return this.aRR_CONTACT_NAMEField;
            }
            set
            {
                this.aRR_CONTACT_NAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_CONTACT_PHONE_NO
        {
            get
            {
                return this.aRR_CONTACT_PHONE_NOField;
            }
            set
            {
                this.aRR_CONTACT_PHONE_NOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_CONTACT_FAX_NO
        {
            get
            {
                return this.aRR_CONTACT_FAX_NOField;
            }
            set
            {
                this.aRR_CONTACT_FAX_NOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_CONTACT_EMAIL
        {
            get
            {
                return this.aRR_CONTACT_EMAILField;
            }
            set
            {
                this.aRR_CONTACT_EMAILField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_STREET_ID
        {
            get
            {
                return this.aRR_STREET_IDField;
            }
            set
            {
                this.aRR_STREET_IDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ARR_HOUSE_NO
        {
            get
            {
                return this.aRR_HOUSE_NOField;
            }
            set
            {
                this.aRR_HOUSE_NOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CUS_PP_ID
        {
            get
            {
                return this.cUS_PP_IDField;
            }
            set
            {
                this.cUS_PP_IDField = value;
            }
        }

        public string CUS_PP_NAME
        {
            get
            {
                return this.cUS_PP_NAMEField;
            }
            set
            {
                this.cUS_PP_NAMEField = value;
            }
        }

        public AGG_CUSORDORD_TYPE ORD_TYPE
        {
            get
            {
                return this.oRD_TYPEField;
            }
            set
            {
                this.oRD_TYPEField = value;
            }
        }

        public AGG_CUSORDORD_STATUS ORD_STATUS
        {
            get
            {
                return this.oRD_STATUSField;
            }
            set
            {
                this.oRD_STATUSField = value;
            }
        }

        public string SPR_ID
        {
            get
            {
                return this.sPR_IDField;
            }
            set
            {
                this.sPR_IDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> EST_TIME_DEP
        {
            get
            {
                return this.eST_TIME_DEPField;
            }
            set
            {
                this.eST_TIME_DEPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EST_TIME_DEPSpecified
        {
            get
            {
                return this.eST_TIME_DEPFieldSpecified;
            }
            set
            {
                this.eST_TIME_DEPFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", IsNullable = true)]
        public string HU_QTY
        {
            get
            {
                return this.hU_QTYField;
            }
            set
            {
                this.hU_QTYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string HU_TYPE
        {
            get
            {
                return this.hU_TYPEField;
            }
            set
            {
                this.hU_TYPEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<double> GRS_WGT
        {
            get
            {
                return this.gRS_WGTField;
            }
            set
            {
                this.gRS_WGTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GRS_WGTSpecified
        {
            get
            {
                return this.gRS_WGTFieldSpecified;
            }
            set
            {
                this.gRS_WGTFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_COD_GOODS
        {
            get
            {
                return this.iS_COD_GOODSField;
            }
            set
            {
                this.iS_COD_GOODSField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_COD_GOODSSpecified
        {
            get
            {
                return this.iS_COD_GOODSFieldSpecified;
            }
            set
            {
                this.iS_COD_GOODSFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string COD_GOODS_CURRENCY
        {
            get
            {
                return this.cOD_GOODS_CURRENCYField;
            }
            set
            {
                this.cOD_GOODS_CURRENCYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<double> COD_GOODS_VALUE
        {
            get
            {
                return this.cOD_GOODS_VALUEField;
            }
            set
            {
                this.cOD_GOODS_VALUEField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COD_GOODS_VALUESpecified
        {
            get
            {
                return this.cOD_GOODS_VALUEFieldSpecified;
            }
            set
            {
                this.cOD_GOODS_VALUEFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string UNLOAD_INSTRUCTIONS
        {
            get
            {
                return this.uNLOAD_INSTRUCTIONSField;
            }
            set
            {
                this.uNLOAD_INSTRUCTIONSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CUSTOMER_INSTRUCTIONS
        {
            get
            {
                return this.cUSTOMER_INSTRUCTIONSField;
            }
            set
            {
                this.cUSTOMER_INSTRUCTIONSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_CONTACT_NAME
        {
            get
            {
                return this.cGN_CONTACT_NAMEField;
            }
            set
            {
                this.cGN_CONTACT_NAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CGN_CONTACT_PHONE_NO
        {
            get
            {
                return this.cGN_CONTACT_PHONE_NOField;
            }
            set
            {
                this.cGN_CONTACT_PHONE_NOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<double> VOL
        {
            get
            {
                return this.vOLField;
            }
            set
            {
                this.vOLField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VOLSpecified
        {
            get
            {
                return this.vOLFieldSpecified;
            }
            set
            {
                this.vOLFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DOC_MANAGED
        {
            get
            {
                return this.iS_DOC_MANAGEDField;
            }
            set
            {
                this.iS_DOC_MANAGEDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DOC_MANAGEDSpecified
        {
            get
            {
                return this.iS_DOC_MANAGEDFieldSpecified;
            }
            set
            {
                this.iS_DOC_MANAGEDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DEL_URGENT
        {
            get
            {
                return this.iS_DEL_URGENTField;
            }
            set
            {
                this.iS_DEL_URGENTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DEL_URGENTSpecified
        {
            get
            {
                return this.iS_DEL_URGENTFieldSpecified;
            }
            set
            {
                this.iS_DEL_URGENTFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DEL_TO_RELAY_POINT
        {
            get
            {
                return this.iS_DEL_TO_RELAY_POINTField;
            }
            set
            {
                this.iS_DEL_TO_RELAY_POINTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DEL_TO_RELAY_POINTSpecified
        {
            get
            {
                return this.iS_DEL_TO_RELAY_POINTFieldSpecified;
            }
            set
            {
                this.iS_DEL_TO_RELAY_POINTFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DELIVERY_ON_FLOORS
        {
            get
            {
                return this.iS_DELIVERY_ON_FLOORSField;
            }
            set
            {
                this.iS_DELIVERY_ON_FLOORSField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DELIVERY_ON_FLOORSSpecified
        {
            get
            {
                return this.iS_DELIVERY_ON_FLOORSFieldSpecified;
            }
            set
            {
                this.iS_DELIVERY_ON_FLOORSFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DEL_STANDARD
        {
            get
            {
                return this.iS_DEL_STANDARDField;
            }
            set
            {
                this.iS_DEL_STANDARDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DEL_STANDARDSpecified
        {
            get
            {
                return this.iS_DEL_STANDARDFieldSpecified;
            }
            set
            {
                this.iS_DEL_STANDARDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DEL_WITH_INSTALL
        {
            get
            {
                return this.iS_DEL_WITH_INSTALLField;
            }
            set
            {
                this.iS_DEL_WITH_INSTALLField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DEL_WITH_INSTALLSpecified
        {
            get
            {
                return this.iS_DEL_WITH_INSTALLFieldSpecified;
            }
            set
            {
                this.iS_DEL_WITH_INSTALLFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> UNLOAD_IS_REQ_TAIL_LIFT
        {
            get
            {
                return this.uNLOAD_IS_REQ_TAIL_LIFTField;
            }
            set
            {
                this.uNLOAD_IS_REQ_TAIL_LIFTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UNLOAD_IS_REQ_TAIL_LIFTSpecified
        {
            get
            {
                return this.uNLOAD_IS_REQ_TAIL_LIFTFieldSpecified;
            }
            set
            {
                this.uNLOAD_IS_REQ_TAIL_LIFTFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_CONSTR_ON_DEL_DATE
        {
            get
            {
                return this.iS_CONSTR_ON_DEL_DATEField;
            }
            set
            {
                this.iS_CONSTR_ON_DEL_DATEField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_CONSTR_ON_DEL_DATESpecified
        {
            get
            {
                return this.iS_CONSTR_ON_DEL_DATEFieldSpecified;
            }
            set
            {
                this.iS_CONSTR_ON_DEL_DATEFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DEL_WITH_RECOVERY
        {
            get
            {
                return this.iS_DEL_WITH_RECOVERYField;
            }
            set
            {
                this.iS_DEL_WITH_RECOVERYField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DEL_WITH_RECOVERYSpecified
        {
            get
            {
                return this.iS_DEL_WITH_RECOVERYFieldSpecified;
            }
            set
            {
                this.iS_DEL_WITH_RECOVERYFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DEL_DOWN_BUILDING
        {
            get
            {
                return this.iS_DEL_DOWN_BUILDINGField;
            }
            set
            {
                this.iS_DEL_DOWN_BUILDINGField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DEL_DOWN_BUILDINGSpecified
        {
            get
            {
                return this.iS_DEL_DOWN_BUILDINGFieldSpecified;
            }
            set
            {
                this.iS_DEL_DOWN_BUILDINGFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> UNLOAD_IS_REQ_SIDE_LOADING
        {
            get
            {
                return this.uNLOAD_IS_REQ_SIDE_LOADINGField;
            }
            set
            {
                this.uNLOAD_IS_REQ_SIDE_LOADINGField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UNLOAD_IS_REQ_SIDE_LOADINGSpecified
        {
            get
            {
                return this.uNLOAD_IS_REQ_SIDE_LOADINGFieldSpecified;
            }
            set
            {
                this.uNLOAD_IS_REQ_SIDE_LOADINGFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DEL_WITH_APPOINT
        {
            get
            {
                return this.iS_DEL_WITH_APPOINTField;
            }
            set
            {
                this.iS_DEL_WITH_APPOINTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DEL_WITH_APPOINTSpecified
        {
            get
            {
                return this.iS_DEL_WITH_APPOINTFieldSpecified;
            }
            set
            {
                this.iS_DEL_WITH_APPOINTFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> IS_DEL_LATE_NIGHT
        {
            get
            {
                return this.iS_DEL_LATE_NIGHTField;
            }
            set
            {
                this.iS_DEL_LATE_NIGHTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_DEL_LATE_NIGHTSpecified
        {
            get
            {
                return this.iS_DEL_LATE_NIGHTFieldSpecified;
            }
            set
            {
                this.iS_DEL_LATE_NIGHTFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> UNLOAD_IS_REQ_TOP_LOADING
        {
            get
            {
                return this.uNLOAD_IS_REQ_TOP_LOADINGField;
            }
            set
            {
                this.uNLOAD_IS_REQ_TOP_LOADINGField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UNLOAD_IS_REQ_TOP_LOADINGSpecified
        {
            get
            {
                return this.uNLOAD_IS_REQ_TOP_LOADINGFieldSpecified;
            }
            set
            {
                this.uNLOAD_IS_REQ_TOP_LOADINGFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AGG_CUSORD_DGR")]
        public AGG_CUSORD_DGR[] AGG_CUSORD_DGR
        {
            get
            {
                return this.aGG_CUSORD_DGRField;
            }
            set
            {
                this.aGG_CUSORD_DGRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AGG_CUSORD_DOCMGT")]
        public AGG_CUSORD_DOCMGT[] AGG_CUSORD_DOCMGT
        {
            get
            {
                return this.aGG_CUSORD_DOCMGTField;
            }
            set
            {
                this.aGG_CUSORD_DOCMGTField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AGG_CUSORD_PACKLIST")]
        public AGG_CUSORD_PACKLIST[] AGG_CUSORD_PACKLIST
        {
            get
            {
                return this.aGG_CUSORD_PACKLISTField;
            }
            set
            {
                this.aGG_CUSORD_PACKLISTField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AGG_CUSORD_PCS")]
        public AGG_CUSORD_PCS[] AGG_CUSORD_PCS
        {
            get
            {
                return this.aGG_CUSORD_PCSField;
            }
            set
            {
                this.aGG_CUSORD_PCSField = value;
            }
        }
    }
}

#pragma warning restore 1591
