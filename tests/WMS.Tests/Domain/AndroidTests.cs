/*
 * Checks that JSON for the scanner's final-edit fields becomes the right subclass of
 * FinalEditBaseClass, chosen by viewType whether that is given as a number or as a name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WMS.Domain.Android.Request;
using Xunit;

namespace WMS.Tests.Domain
{
    public class AndroidTests
    {
        [Fact]
        public void FinalEditFields_AreBuiltFromTheirViewType()
        {
            string json = "[{\"viewType\":1,\"title\":\"Qty\",\"value\":2.5}," +
                          "{\"viewType\":\"SIGNATURE_EDIT\",\"title\":\"Sign\"}," +
                          "{\"viewType\":10,\"headerText\":\"Info\"}," +
                          "{\"viewType\":-1}]";

            List<FinalEditBaseClass> fields = JsonConvert.DeserializeObject<List<FinalEditBaseClass>>(json);

            var numeric = Assert.IsType<TypeNumericEdit>(fields[0]);
            Assert.Equal(2.5m, numeric.value);
            Assert.Equal("Sign", Assert.IsType<TypeSignature>(fields[1]).title);
            Assert.Equal("Info", Assert.IsType<TypeGroupHeader>(fields[2]).headerText);
            // An unknown viewType such as -1 yields a null entry instead of an error.
            Assert.Null(fields[3]);
        }
    }
}
