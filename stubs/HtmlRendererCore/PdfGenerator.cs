// Replacement of the HtmlRendererCore.PdfSharp package (not served): only the PdfGenerator members that 010 calls.
using System.Net;
using System.Text.RegularExpressions;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace HtmlRendererCore.PdfSharp
{
    /// <summary>
    /// Page settings for <see cref="PdfGenerator"/>: size, orientation and margins in points.
    /// </summary>
    public class PdfGenerateConfig
    {
        public PageSize PageSize { get; set; } = PageSize.A4;
        public PageOrientation PageOrientation { get; set; } = PageOrientation.Portrait;
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }

        /// <summary>
        /// Sets all four margins to the same value.
        /// </summary>
        public void SetMargins(int value)
        {
            MarginTop = MarginBottom = MarginLeft = MarginRight = value;
        }
    }

    /// <summary>
    /// Stand-in for the HtmlRendererCore.PdfSharpCore package (not served here): writes the text of
    /// the HTML (head, styles and scripts left out, block ends as line breaks, entities decoded)
    /// onto as many pages of the configured size as it needs.
    /// </summary>
    public static class PdfGenerator
    {
        /// <summary>
        /// In this stub cssData and stylesheetLoad are ignored, and the HTML is reduced to plain
        /// text lines drawn in one 9-point font, with no tables, images or styles; the package
        /// instead lays out and renders the HTML with its CSS.
        /// </summary>
        public static PdfDocument GeneratePdf(string html, PdfGenerateConfig config, object cssData = null, object stylesheetLoad = null)
        {
            string text = Regex.Replace(html ?? "", @"<(head|style|script)\b.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"<br\s*/?>|</(p|div|tr|li|table|h[1-6])\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", " ", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            var lines = text.Split('\n').Select(l => Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l.Length > 0);

            var document = new PdfDocument();
            var font = new XFont("DejaVu Sans", 9);
            PdfPage page = null;
            XGraphics gfx = null;
            double y = 0;
            foreach (var line in lines)
            {
                foreach (var part in Wrap(line, font, config))
                {
                    if (page == null || y + font.Height > page.Height.Point - config.MarginBottom)
                    {
                        gfx?.Dispose();
                        page = document.AddPage();
                        page.Size = config.PageSize;
                        page.Orientation = config.PageOrientation;
                        gfx = XGraphics.FromPdfPage(page);
                        y = config.MarginTop;
                    }
                    gfx.DrawString(part, font, XBrushes.Black, new XPoint(config.MarginLeft, y + font.Height));
                    y += font.Height;
                }
            }
            gfx?.Dispose();
            if (document.PageCount == 0)
            {
                document.AddPage().Size = config.PageSize;
            }
            return document;
        }

        private static IEnumerable<string> Wrap(string line, XFont font, PdfGenerateConfig config)
        {
            var size = PageSizeConverter.ToSize(config.PageSize);
            double width = (config.PageOrientation == PageOrientation.Landscape ? Math.Max(size.Width, size.Height) : Math.Min(size.Width, size.Height))
                           - config.MarginLeft - config.MarginRight;
            var measure = XGraphics.CreateMeasureContext(new XSize(width, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);
            string current = "";
            foreach (var word in line.Split(' '))
            {
                string next = current.Length == 0 ? word : current + " " + word;
                if (current.Length > 0 && measure.MeasureString(next, font).Width > width)
                {
                    yield return current;
                    next = word;
                }
                current = next;
            }
            if (current.Length > 0)
            {
                yield return current;
            }
        }
    }
}
