using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Contract.Helper;
using iTextSharp.text.pdf;
using Syletec.FenriRen.Document;
using Syletec.FenriRen.Document.Types;
using Template.Forms;
using Xunit;
using ZalriNo.DocumentViewerLibrary;

namespace FenriRen.Tests
{
    public class ConversionTests
    {
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenriRenConversion-" + Guid.NewGuid().ToString("N"))).FullName;

        private static bool Convert(string source, DocumentType target, string saving)
        {
            return new Converter(new Syletec.FenriRen.Document.Document
            {
                DocumentPath = source,
                DocumentType = source.IdentifyTypeExtension(),
                DocumentSavingPath = saving,
                DocumentSavingType = target
            }).Convert();
        }

        private static string PdfText(string pdf)
        {
            var info = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info)) return process.StandardOutput.ReadToEnd();
        }

        private string WordsImage(string name)
        {
            string path = Path.Combine(_dir, name);
            using (var bitmap = new Bitmap(1400, 200))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 48))
            {
                graphics.Clear(Color.White);
                graphics.DrawString("INVOICE FOR BANANAS", font, Brushes.Black, 20, 50);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void TextToPdfHoldsTheLines()
        {
            string text = Path.Combine(_dir, "lines.txt"), pdf = Path.Combine(_dir, "lines.pdf");
            File.WriteAllLines(text, new[] { "First line here", "Second line there" });
            File.WriteAllText(pdf, new string('x', 100000));
            Assert.True(Convert(text, DocumentType.Pdf, pdf));
            Assert.EndsWith("%%EOF", File.ReadAllText(pdf).TrimEnd());
            string content = PdfText(pdf);
            Assert.Contains("First line here", content);
            Assert.Contains("Second line there", content);
        }

        [Fact]
        public void ImageToPdfGivesOnePage()
        {
            string pdf = Path.Combine(_dir, "image.pdf");
            Assert.True(Convert(WordsImage("image.png"), DocumentType.Pdf, pdf));
            Assert.Equal(1, new PdfReader(pdf).NumberOfPages);
        }

        [Fact]
        public void ImageToTextHoldsItsWords()
        {
            string text = Path.Combine(_dir, "words.txt");
            Assert.True(Convert(WordsImage("words.png"), DocumentType.Text, text));
            Assert.Contains("INVOICE FOR BANANAS", File.ReadAllText(text));
        }

        [Fact]
        public void UnsupportedTargetOrMissingFileReportsFalse()
        {
            string text = Path.Combine(_dir, "a.txt");
            File.WriteAllText(text, "a");
            Assert.False(Convert(text, DocumentType.Word, Path.Combine(_dir, "a.doc")));
            Assert.False(Convert(Path.Combine(_dir, "missing.png"), DocumentType.Text, Path.Combine(_dir, "missing.txt")));
        }

        [Fact]
        public void WordDocumentToPdfHoldsItsTextAndPreviewsAsHtml()
        {
            string text = Path.Combine(_dir, "letter.txt"), docx = Path.Combine(_dir, "letter.docx"), pdf = Path.Combine(_dir, "letter.pdf");
            File.WriteAllText(text, "Dear customer, your order shipped.");
            OfficeStandIn.LibreOffice.Convert(text, docx, "docx");
            Assert.True(Convert(docx, DocumentType.Pdf, pdf));
            Assert.Contains("your order shipped", PdfText(pdf));
            string html = DocumentPreviewLink.Preview(docx);
            Assert.EndsWith(".html", html);
            Assert.Contains("your order shipped", File.ReadAllText(html));
            File.Delete(html);
        }

        [Fact]
        public void ConversionFormReadsTheWordsOfANodesImage()
        {
            string nodeId = new Random().Next(100000000, int.MaxValue).ToString();
            string folder = Directory.CreateDirectory(Path.Combine(Extensions.GetCurrentDirectory(), "Documents", nodeId)).FullName;
            File.Copy(WordsImage("scan.png"), Path.Combine(folder, "scan.png"));
            var document = new Contract.Model.Document { FilePath = "scan.png" };
            using (var form = new ConversionForm(document, nodeId) { File = string.Format(@"{0}\{1}", nodeId.GetDocumentPath(), document.FilePath) })
            {
                form.Show();
                var types = (ComboBox)form.Controls["cBoxType"];
                Assert.Equal(new object[] { DocumentType.Pdf, DocumentType.Text, DocumentType.Word }, types.Items.Cast<object>());
                types.SelectedItem = DocumentType.Text;
                ((Button)form.Controls["btnConvert"]).PerformClick();
                Assert.StartsWith("Saved as", form.Controls["lblResult"].Text);
            }
            Assert.Contains("INVOICE FOR BANANAS", File.ReadAllText(Path.Combine(folder, "scan.txt")));
            Directory.Delete(folder, true);
        }
    }
}
