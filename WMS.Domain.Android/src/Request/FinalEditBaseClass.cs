/*
 * Defines the final screen's edit fields as one abstract base and seven concrete kinds. Each kind
 * fixes its viewType through a getter-only override set to one ViewType value. The JsonConverter
 * attribute on the base sends JSON handling of the base type through FinalEditTypeConverter, so a
 * list typed as the base can hold mixed kinds. Text and title fields start empty rather than null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WMS.Domain.Android.Request {
    /// <summary>
    /// Base of the final screen edit fields; FinalEditTypeConverter picks the concrete class from
    /// the JSON "viewType", as ProductEditTypeConverter does for ProductEditBaseClass.
    /// </summary>
    [JsonConverter(typeof(FinalEditTypeConverter))]
    public abstract class FinalEditBaseClass {
        /// <summary>
        /// Read-only and fixed by each subclass.
        /// </summary>
        public abstract ViewType viewType { get; }
    }

    public class TypeGroupHeader : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.GROUP_HEADER;
        public string headerText { get; set; } = "";
        /// <summary>
        /// Starts at -1 rather than 0 unless the sender sets a value.
        /// </summary>
        public int background { get; set; } = -1;
    }

    public class TypeNumericEdit : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.NUMERIC_EDIT;
        public string title { get; set; } = "";
        /// <summary>
        /// Nullable, so a numeric field with no entry stays null instead of reading as 0.
        /// </summary>
        public decimal? value { get; set; }
    }

    public class TypeTextEdit : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.TEXT_EDIT;
        /// <summary>
        /// Defaults to a single line.
        /// </summary>
        public int maxLines { get; set; } = 1;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
    }

    public class TypeCheckBox : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.CHECK_BOX_EDIT;
        public string title { get; set; } = "";
        /// <summary>
        /// Starts as an empty list, so options can be added without a null check.
        /// </summary>
        public List<KeyValueWithCheckBox> listOfOptions { get; set; } = new List<KeyValueWithCheckBox>();
    }

    public class TypeRadioButton : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.RADIO_BUTTON_EDIT;
        public string title { get; set; } = "";
    }

    public class TypeDate : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.DATE_EDIT;
        public string title { get; set; } = "";
        /// <summary>
        /// The date is held as plain text and no format is checked here.
        /// </summary>
        public string value { get; set; } = "";
    }

    public class TypeAcquireValue : FinalEditBaseClass {
        public override ViewType viewType { get; } = ViewType.ACQUIRE_EDIT;
        public string title { get; set; } = "";
        public string value { get; set; } = "";
    }
}
