/*
 * Tests small domain helpers: IFC's lookups, ApiLastModifyAndTimerDelay's date parsing, and
 * WyUpdateHelper reading the client file out of an update package. The package tests build the
 * client file's bytes by hand and zip them into a temp file, which each test deletes.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using WMS.Domain;
using WMS.Domain.Exceptions;
using WMS.Domain.Internal;
using Xunit;

namespace WMS.Tests.Domain
{
    public class DomainTests
    {
        [Fact]
        public void IFC_LooksUpFinalScreenNamesAndProductTypeCodes()
        {
            Assert.Equal("BASIC_ORDER_INFORMATION", IFC.GetFinalScreenConstantNameFromValue(IFC.FINAL_SCREEN.BASIC_ORDER_INFORMATION));
            // A value with no matching constant gives null, not an exception.
            Assert.Null(IFC.GetFinalScreenConstantNameFromValue(0));
            Assert.Equal("K", IFC.MapProductTypeShortCode(IFC.PRODUCT_TYPE.K));
            Assert.Null(IFC.MapProductTypeShortCode(6));
        }

        [Fact]
        public void ApiLastModify_ParsesExactFormatAndFallsBackTo1900()
        {
            Assert.Equal(new DateTime(2021, 3, 5, 14, 7, 0), ApiLastModifyAndTimerDelay.GetDateTime("2021-03-05T14:07:00"));
            // Without the T the exact parse fails and the fallback value is returned; null input
            // gives the same fallback.
            Assert.Equal(new DateTime(1900, 1, 1), ApiLastModifyAndTimerDelay.GetDateTime("2021-03-05 14:07"));
            Assert.Equal(new DateTime(1900, 1, 1), ApiLastModifyAndTimerDelay.GetDateTime(null));
            // With false as the second argument, the same text is accepted.
            Assert.Equal(new DateTime(2021, 3, 5, 14, 7, 0), ApiLastModifyAndTimerDelay.GetDateTime("2021-03-05 14:07", false));
        }

        [Fact]
        public void UpdatePackage_ReadsClientFieldsUpToInstalledVersion()
        {
            var data = new MemoryStream();
            Write(data, "IUCDFV2");
            data.WriteByte(1); WriteField(data, "Example Co");
            // This is a lone byte with no field after it; the reader must step over it for the
            // later fields to line up.
            data.WriteByte(9);
            data.WriteByte(2); WriteField(data, "Example WMS");
            data.WriteByte(3); WriteField(data, "2.4.1");
            // A second field with the same leading byte as the company name follows the installed
            // version. The company name keeps its first value, so reading stops once the version
            // has been read.
            data.WriteByte(1); WriteField(data, "read too far");

            string path = Package("iuclient.iuc", data.ToArray());
            try
            {
                VersionInfo info = WyUpdateHelper.OpenClientFile(path);
                Assert.Equal("Example Co", info.CompanyName);
                Assert.Equal("Example WMS", info.ProductName);
                Assert.Equal("2.4.1", info.InstalledVersion);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void UpdatePackage_RejectsWrongHeaderAndIgnoresPackageWithoutClientFile()
        {
            string wrong = Package("iuclient.iuc", Encoding.UTF8.GetBytes("IUCDFV1"));
            string missing = Package("other.iuc", Encoding.UTF8.GetBytes("IUCDFV2"));
            try
            {
                // A header other than the expected one throws UpgradeInfoException.
                Assert.Throws<UpgradeInfoException>(() => WyUpdateHelper.OpenClientFile(wrong));
                // A package without iuclient.iuc gives null instead.
                Assert.Null(WyUpdateHelper.OpenClientFile(missing));
            }
            finally { File.Delete(wrong); File.Delete(missing); }
        }

        private static void Write(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        // Four bytes the reader skips, the little-endian length, then the text.
        private static void WriteField(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(new byte[4], 0, 4);
            s.Write(BitConverter.GetBytes(b.Length), 0, 4);
            s.Write(b, 0, b.Length);
        }

        /// <summary>
        /// Writes the content as the only file of a fresh temp folder and zips that folder, so the
        /// entry sits at the archive's root. It then removes the folder and returns the zip's path
        /// for the caller to delete.
        /// </summary>
        private static string Package(string entryName, byte[] content)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, entryName), content);
            string path = dir + ".zip";
            ZipFile.CreateFromDirectory(dir, path);
            Directory.Delete(dir, true);
            return path;
        }
    }
}
