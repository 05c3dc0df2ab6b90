// Part of the carrier stand-ins (stubs/GlsSlovenija and stubs/Carriers), no carrier's code: writes the
// pages of a label or a list as a PDF with PdfPig, one page per entry, each page its lines of text.
// The standard Helvetica font has no letters such as Č, so each letter's accent is dropped.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace CarrierStandIn
{
    public static class LabelPdf
    {
        public static byte[] Write(IEnumerable<IEnumerable<string>> pages)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (var lines in pages)
            {
                var page = builder.AddPage(PageSize.A6);
                double y = page.PageSize.Height - 30;
                foreach (string line in lines)
                {
                    page.AddText(Plain(line), 9, new PdfPoint(20, y), font);
                    y -= 13;
                }
            }
            return builder.Build();
        }

        static string Plain(string text)
        {
            var letters = (text ?? "").Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                .Select(c => c < 32 || c > 126 ? '?' : c);
            return new string(letters.ToArray());
        }
    }
}
