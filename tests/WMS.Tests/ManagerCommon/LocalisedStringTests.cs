/*
 * Checks that LocalisedString finds the same text by key in all three cultures. It also checks
 * that a key resolves when spelled in another case, that a "key;argument" line is formatted with
 * its argument, and that an unknown key gives null.
 */
using System.Globalization;
using WMS.Manager.Common.Settings;
using Xunit;

namespace WMS.Tests.ManagerCommon
{
    public class LocalisedStringTests
    {
        [Fact]
        public void TextIsFoundByKeyInTheCulturesTheLoginOffers()
        {
            foreach (string culture in new[] { "sl-SI", "en-GB", "hr-HR" })
                Assert.Equal("Lokacije", new LocalisedString(new CultureInfo(culture)).GetString("TransferTables_FormTitle"));
        }

        [Fact]
        public void KeysSpelledInAnotherCaseAndCodedLinesAreResolved()
        {
            var ls = new LocalisedString(new CultureInfo("sl-SI"));

            Assert.Equal("Customer address", ls.GetString("COLUMN_Customer_ADDRESS"));
            // The part before ';' is the key and the rest fills the text's placeholder, giving
            // "Document count: 12".
            Assert.Equal("Document count: 12", ls.SplitAndFormatString("SearchLocation_lblDocumentCount;12"));
            Assert.Null(ls.GetString("No_Such_Key"));
        }
    }
}
