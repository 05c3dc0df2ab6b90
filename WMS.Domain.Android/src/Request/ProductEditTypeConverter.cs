/*
 * Turns JSON objects describing product edit fields into typed objects. The viewType string of
 * each object picks one of the ProductType subclasses, and that instance is then filled from the
 * same JSON. ProductEditBaseClass carries the converter attribute, so reading that base type goes
 * through ReadJson. Writing uses Json.NET's normal serialization because CanWrite is false. Each
 * subclass fixes its own viewType and sets defaults such as empty strings, -1 and empty lists,
 * which stay in place for any key the JSON leaves out.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace WMS.Domain.Android.Request {
    /// <summary>
    /// Builds the right concrete type for a value declared as ProductEditBaseClass; CanConvert
    /// accepts the base class and any subclass of it.
    /// </summary>
    public class ProductEditTypeConverter : JsonConverter {
        public override bool CanConvert(Type objectType) {
            return typeof(ProductEditBaseClass).IsAssignableFrom(objectType);
        }
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
            // The whole object is buffered in a JObject so viewType can be read before a type is
            // chosen, and the same tokens can be replayed later through CreateReader, since the
            // incoming reader only moves forward.
            JObject jo = JObject.Load(reader);
            ProductEditBaseClass target;

            // viewType must be present and hold an enum member name or number: a missing key makes
            // jo["viewType"] null so ToString throws, and an unknown name makes Enum.Parse throw
            // ArgumentException. A number string that matches no case below, for example "99",
            // parses without error and lands in the default branch.
            switch(((ProductEditViewType)Enum.Parse(typeof(ProductEditViewType), jo["viewType"].ToString()))) {
                case ProductEditViewType.GROUP_HEADER: target = new ProductTypeGroupHeader(); break;
                case ProductEditViewType.NUMERIC_EDIT: target = new ProductTypeNumericEdit(); break;
                case ProductEditViewType.TEXT_EDIT: target = new ProductTypeTextEdit(); break;
                case ProductEditViewType.CHECK_BOX_EDIT: target = new ProductTypeCheckBox(); break;
                case ProductEditViewType.RADIO_BUTTON_EDIT: target = new ProductTypeRadioButton(); break;
                case ProductEditViewType.DATE_EDIT: target = new ProductTypeDate(); break;
                case ProductEditViewType.ACQUIRE_EDIT: target = new ProductTypeAcquireValue(); break;
                case ProductEditViewType.SIGNATURE_EDIT: target = new ProductTypeSignature(); break;
                case ProductEditViewType.SPINNER_EDIT: target = new ProductTypeSpinner(); break;
                case ProductEditViewType.SPINNER_CHECKBOX_EDIT: target = new ProductTypeSpinnerCheckBox(); break;
                case ProductEditViewType.INFO_READONLY: target = new ProductTypeGroupHeader(); break;
                // Unmatched values give null instead of an exception, so the caller receives null
                // for that JSON object.
                default: target = null; break;
            }

            // Populate fills the instance chosen above rather than letting the serializer create
            // one, so the type picked from viewType stands; the null check keeps Populate from
            // running without a target.
            if(target != null)
                serializer.Populate(jo.CreateReader(), target);

            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
            serializer.Serialize(writer, value);
        }

        /// <summary>
        /// False tells Json.NET not to use this converter when writing, so WriteJson is not called
        /// and objects are written with default serialization, including their viewType property.
        /// </summary>
        public override bool CanWrite => false;
    }

    /// <summary>
    /// The attribute sends deserialization of this base type through the converter, which is what
    /// lets a declared ProductEditBaseClass come out as the matching subclass.
    /// </summary>
    [JsonConverter(typeof(ProductEditTypeConverter))]
    public abstract class ProductEditBaseClass {
        /// <summary>
        /// Keeps -1 when the JSON has no idProductScreenSetting key.
        /// </summary>
        public int idProductScreenSetting { get; set; } = -1;
        /// <summary>
        /// Each subclass sets this with a get-only initializer; having no setter, the value comes
        /// from the subclass, not from the JSON being populated.
        /// </summary>
        public abstract ProductEditViewType viewType { get; }

    }

    public class ProductTypeGroupHeader : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.GROUP_HEADER;
        public string headerText { get; set; } = "";
        public int background { get; set; } = -1;
    }

    public class ProductTypeNumericEdit : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.NUMERIC_EDIT;
        public string title { get; set; } = "";
        /// <summary>
        /// Nullable, so an absent or null value stays null instead of becoming 0.
        /// </summary>
        public decimal? value { get; set; }
    }

    public class ProductTypeTextEdit : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.TEXT_EDIT;
        /// <summary>
        /// Defaults to a single line when the JSON omits maxLines.
        /// </summary>
        public int maxLines { get; set; } = 1;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
    }

    public class ProductTypeCheckBox : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.CHECK_BOX_EDIT;
        public string title { get; set; } = "";
        /// <summary>
        /// Starts as an empty list, so an omitted listOfOptions gives no options rather than null,
        /// and Populate adds incoming options to this list.
        /// </summary>
        public List<KeyValueWithCheckBox> listOfOptions { get; set; } = new List<KeyValueWithCheckBox>();
    }

    public class ProductTypeRadioButton : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.RADIO_BUTTON_EDIT;
        public string title { get; set; } = "";
    }

    public class ProductTypeDate : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.DATE_EDIT;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
    }

    public class ProductTypeAcquireValue : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.ACQUIRE_EDIT;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
    }

    public class ProductTypeSignature : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.SIGNATURE_EDIT;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
        /// <summary>
        /// Public fields rather than properties; Json.NET still reads and writes them.
        /// </summary>
        public int idSignatureType = -1;
        public bool signatureImageValid = false;
        /// <summary>
        /// Each element is a signed byte in -128..127; Json.NET writes sbyte[] as a JSON array of
        /// numbers, not as the base64 string it uses for byte[]. Stays null when no image is sent.
        /// </summary>
        public sbyte[] signatureImageJpeg { get; set; } = null;
    }

    public class ProductTypeSpinner : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.SPINNER_EDIT;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
        public string key { get; set; } = "";
        public string sqlTable { get; set; } = "";
        public string sqlColumn { get; set; } = "";
        public List<KeyValueWithCheckBox> listOfOptions { get; set; } = new List<KeyValueWithCheckBox>();
    }

    public class ProductTypeSpinnerCheckBox : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.SPINNER_CHECKBOX_EDIT;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
        public string keys { get; set; } = "";
        /// <summary>
        /// Null when omitted, which keeps a missing value apart from an explicit false.
        /// </summary>
        public bool? addUPN { get; set; } = null;
        public string addHandling { get; set; } = null;
        public List<KeyValueWithCheckBox> listOfOptions { get; set; } = new List<KeyValueWithCheckBox>();

    }


    /// <summary>
    /// Holds read-only document and customer text; being internal, only code in this assembly can
    /// refer to it.
    /// </summary>
    internal class ProductTypeInfoReadOnly : ProductEditBaseClass {
        public override ProductEditViewType viewType { get; } = ProductEditViewType.INFO_READONLY;
        public string title { get; set; } = "";
        public string documentName { get; set; } = "";
        public string documentWmsHead { get; set; } = "";
        public string pickingErpHead { get; set; } = "";
        public string customerName { get; set; } = "";
        public string customerAddress { get; set; } = "";
    }



    public class ProductKeyValueWithCheckBox {
        public string key { get; set; }
        public string value { get; set; }
        /// <summary>
        /// An option whose JSON omits these keys comes out unchecked but enabled.
        /// </summary>
        public bool itemChecked { get; set; } = false;
        public bool itemEnabled { get; set; } = true;
    }
}
