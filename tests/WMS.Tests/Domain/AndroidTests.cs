using System.Collections.Generic;
using Newtonsoft.Json;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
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
            Assert.Null(fields[3]);
        }

        [Fact]
        public void StockProduct_AmountInPackRoundsAndIsZeroWithoutPackSize()
        {
            var stock = new ResponseStockProduct { Amount = 10m, Product_amount_in_pack = 3m, Product_amount_in_pack2 = 0m };
            Assert.Equal(3.3333m, stock.Amount_in_pack);
            Assert.Equal(0m, stock.Amount_in_pack2);
        }
    }
}
