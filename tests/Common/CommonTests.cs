using System.IO;
using System.Text;
using Calsaria.Quantify.Common;
using Quantify.Common.Tools;
using Xunit;

// Mono's Windows Forms is reliable with one UI thread at a time: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenvoDex.Tests.Common
{
    public class CommonTests
    {
        // A two-page PDF: the first page 72 x 144 points, the second 144 x 72.
        internal static string WriteTwoPagePdf()
        {
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 72 144] >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 144 72] >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new int[objects.Length];
            for (var i = 0; i < objects.Length; i++)
            {
                // Each object's offset is taken before the object is appended, because the xref
                // table must give where "n 0 obj" starts. The ASCII encoding at the end keeps
                // characters and bytes equal.
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            var xref = pdf.Length;
            // The subsection starts at object 0, the free entry that heads the list, so it counts
            // the objects plus one: 5.
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                // Every xref entry must be exactly 20 bytes: a ten-digit offset, space, a
                // five-digit generation, space, n, space and newline.
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            // startxref gives the offset of the "xref" keyword, taken just before the table was
            // written.
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
            return path;
        }

        [Fact]
        public void PdfHelperCountsPagesAndRendersAtTheAskedResolution()
        {
            var path = WriteTwoPagePdf();
            using (var helper = new PDFHelper())
            {
                Assert.True(helper.LoadPDF(path));
                Assert.Equal(2, helper.PagesCount);
                using (var page = helper.GetImageFromPage(0))
                {
                    // With no resolution given the page renders at 96 dpi. 72 points are one inch,
                    // so 72 x 144 points give 96 x 192 pixels.
                    Assert.Equal(96, page.Width);
                    Assert.Equal(192, page.Height);
                }
                using (var page = helper.GetImageFromPage(1, 192F))
                {
                    // At 192 dpi the second page, 144 x 72 points, gives 384 x 192 pixels.
                    Assert.Equal(384, page.Width);
                    Assert.Equal(192, page.Height);
                }
                // An index past the last page gives null, not an exception.
                Assert.Null(helper.GetImageFromPage(2));
            }
            File.Delete(path);
        }

        [Fact]
        public void PdfHelperRefusesAFileThatIsNoPdf()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "no pdf");
            using (var helper = new PDFHelper())
            {
                Assert.False(helper.LoadPDF(path));
                Assert.Equal(0, helper.PagesCount);
                // A PDF that was open before is closed and gone.
                Assert.True(helper.LoadPDF(WriteTwoPagePdf()));
                Assert.False(helper.LoadPDF(path));
                Assert.Equal(0, helper.PagesCount);
                Assert.Null(helper.GetImageFromPage(0));
            }
            File.Delete(path);
        }

        [System.Serializable]
        public class Sample
        {
            public string Name;
            public double[] Values;
        }

        [Fact]
        public void ConverterTurnsAnObjectIntoBytesAndBack()
        {
            var bytes = Converter.ObjectToByteArray(new Sample { Name = "ruler", Values = new[] { 1.5, 2.5 } });
            var back = Converter.ByteArrayToObject<Sample>(bytes);
            Assert.Equal("ruler", back.Name);
            Assert.Equal(new[] { 1.5, 2.5 }, back.Values);

            Assert.Null(Converter.ObjectToByteArray(null));
            // Bytes that hold no serialized object give null instead of throwing.
            Assert.Null(Converter.ByteArrayToObject<Sample>(new byte[] { 1, 2, 3 }));
        }
    }
}
