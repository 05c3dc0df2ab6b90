/*
 * Deserializes final edit fields in the same way as the product edit fields. ReadJson loads each
 * object into a JObject, picks a FinalEditBaseClass subclass from its viewType, then fills it with
 * Populate. The subclasses here add titles, values, option lists and signature data, with defaults
 * that remain whenever the JSON omits a key. KeyValueWithCheckBox is the option entry used by the
 * spinner types here and by the product edit spinners.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WMS.Domain.Android.Request {
    public class FinalEditTypeConverter : JsonConverter {
        /// <summary>
        /// Accepts FinalEditBaseClass and every type derived from it.
        /// </summary>
        public override bool CanConvert(Type objectType) {
            return typeof(FinalEditBaseClass).IsAssignableFrom(objectType);
        }
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
            // Buffering the object lets viewType be read before the type is chosen; CreateReader
            // below replays the same tokens for Populate.
            JObject jo = JObject.Load(reader);
            FinalEditBaseClass target;

            // A missing viewType key throws when ToString is called on null, and a name outside
            // ViewType makes Enum.Parse throw. A number string that matches no case, such as "99",
            // falls through to default and yields null.
            switch((ViewType)Enum.Parse(typeof(ViewType), jo["viewType"].ToString())) {
                case ViewType.GROUP_HEADER: target = new TypeGroupHeader(); break;
                case ViewType.NUMERIC_EDIT: target = new TypeNumericEdit(); break;
                case ViewType.TEXT_EDIT: target = new TypeTextEdit(); break;
                case ViewType.CHECK_BOX_EDIT: target = new TypeCheckBox(); break;
                case ViewType.RADIO_BUTTON_EDIT: target = new TypeRadioButton(); break;
                case ViewType.DATE_EDIT: target = new TypeDate(); break;
                case ViewType.ACQUIRE_EDIT: target = new TypeAcquireValue(); break;
                case ViewType.SIGNATURE_EDIT: target = new TypeSignature(); break;
                case ViewType.SPINNER_EDIT: target = new TypeSpinner(); break;
                case ViewType.SPINNER_CHECKBOX_EDIT: target = new TypeSpinnerCheckBox(); break;
                case ViewType.INFO_READONLY: target = new TypeGroupHeader(); break;
                default: target = null; break;
            }

            // Populate fills the chosen instance directly, so the serializer does not choose a
            // type again; null is returned unchanged.
            if(target != null)
                serializer.Populate(jo.CreateReader(), target);

            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
            serializer.Serialize(writer, value);
        }
    }

    public class TypeSignature : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.SIGNATURE_EDIT;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
        /// <summary>
        /// Public fields, which Json.NET reads and writes like properties.
        /// </summary>
        public int idSignatureType = -1;
        public bool signatureImageValid = false;
        /// <summary>
        /// sbyte[] is written as a JSON array of numbers in -128..127; stays null when no image is
        /// sent.
        /// </summary>
        public sbyte[] signatureImageJpeg { get; set; } = null;
    }

    public class TypeSpinner : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.SPINNER_EDIT;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
        public string key { get; set; } = "";
        public string sqlTable { get; set; } = "";
        public string sqlColumn { get; set; } = "";
        /// <summary>
        /// Empty list by default, so Populate adds any options from the JSON to it, and an omitted
        /// key leaves no options rather than null.
        /// </summary>
        public List<KeyValueWithCheckBox> listOfOptions { get; set; } = new List<KeyValueWithCheckBox>();
    }

    public class TypeSpinnerCheckBox : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.SPINNER_CHECKBOX_EDIT;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
        public string keys { get; set; } = "";
        public List<KeyValueWithCheckBox> listOfOptions { get; set; } = new List<KeyValueWithCheckBox>();
        /// <summary>
        /// Nullable, so an omitted addUPN stays null rather than false; addHandling likewise stays
        /// null.
        /// </summary>
        public bool? addUPN { get; set; } = null;
        public string addHandling { get; set; } = null;
    }

    /// <summary>
    /// Internal, so only code in this assembly can create or refer to it.
    /// </summary>
    internal class TypeInfoReadOnly : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.INFO_READONLY;
        public string title { get; set; } = "";
        public string documentName { get; set; } = "";
        public string documentWmsHead { get; set; } = "";
        public string pickingErpHead { get; set; } = "";
        public string customerName { get; set; } = "";
        public string customerAddress { get; set; } = "";
    }

    public class KeyValueWithCheckBox {
        public string key { get; set; }
        public string value { get; set; }
        /// <summary>
        /// An option whose JSON lacks these keys comes out unchecked and enabled.
        /// </summary>
        public bool itemChecked { get; set; } = false;
        public bool itemEnabled { get; set; } = true;
    }
}
