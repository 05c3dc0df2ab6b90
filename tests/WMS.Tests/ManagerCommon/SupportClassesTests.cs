using System.Data;
using WMS.Manager.Common.SupportClasses;
using Xunit;

namespace WMS.Tests.ManagerCommon
{
    public class SupportClassesTests
    {
        [Fact]
        public void CustomParsersGiveNullOnlyForNullAndZeroForUnparsableText()
        {
            Assert.Null(CustomParsers.GetIntNullable(null));
            Assert.Equal(0, CustomParsers.GetIntNullable("1.5"));
            Assert.Equal(12, CustomParsers.GetInt("12"));
            Assert.Null(CustomParsers.GetDecimalNullable(null));
            Assert.Equal(0m, CustomParsers.GetDecimalNullable("abc"));
            Assert.Equal(0m, CustomParsers.GetDecimal(null));
        }

        [Fact]
        public void DataRowHelperTrimsTextAndGivesNullOrMinusOneForMissingValues()
        {
            var table = new DataTable();
            table.Columns.Add("code");
            table.Columns.Add("amount");
            DataRow row = table.Rows.Add("  P1 ", "");

            Assert.Equal("P1", DataRowHelper.GetStringFromDataRow(row, "code"));
            Assert.Null(DataRowHelper.GetStringFromDataRow(row, "missing"));
            Assert.Null(DataRowHelper.GetIntNullableFromDataRow(row, "amount"));
            Assert.Equal(DataRowHelper.NULL_INT, DataRowHelper.GetIntFromDataRow(row, "missing"));
            Assert.True(DataRowHelper.IsNull(row, "amount"));
        }
    }
}
