// Part of the capture host stand-in: the host's document converters, which write one file from
// the page images they are handed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using Kofax.Eclipse.Base;

namespace CaptureHost
{
    public abstract class Converter : IDocumentOutputConverter
    {
        /// <summary>
        /// The job's options, set by the host before a release.
        /// </summary>
        public IDictionary<string, string> ReleaseData { get; set; } = new Dictionary<string, string>();

        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract string DefaultExtension { get; }
        public virtual bool IsCustomizable => false;

        public virtual void Setup(IJob job, IDictionary<string, string> releaseData)
        {
            throw new NotSupportedException(Name + " has no options.");
        }

        public abstract void Convert(IDocument document, string fileName);

        /// <summary>
        /// Each page as a 24-bit colour bitmap.
        /// </summary>
        protected static IEnumerable<Bitmap> Pages(IDocument document)
        {
            for (int index = 0; index < document.PageCount; ++index)
            {
                using (Image image = document.GetPage(index).GetImage())
                {
                    Bitmap page = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
                    page.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                    using (Graphics graphics = Graphics.FromImage(page))
                        graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                    yield return page;
                }
            }
        }
    }

    /// <summary>
    /// A PDF of one page a image, each a JPEG at the image's size and resolution.
    /// </summary>
    public class PdfConverter : Converter
    {
        public override Guid Id => new Guid("{2b1f36cb-d295-45c4-85cb-11d743dfdbe4}");
        public override string Name => "PDF";
        public override string DefaultExtension => "pdf";

        public override void Convert(IDocument document, string fileName)
        {
            using (FileStream output = File.Create(fileName))
            {
                List<long> offsets = new List<long>();
                Action<string> write = text => { byte[] bytes = Encoding.ASCII.GetBytes(text); output.Write(bytes, 0, bytes.Length); };
                Action<string> start = text => { offsets.Add(output.Position); write(text); };
                write("%PDF-1.4\n");
                start($"1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
                StringBuilder kids = new StringBuilder();
                for (int i = 0; i < document.PageCount; ++i)
                    kids.Append($"{3 + 3 * i} 0 R ");
                start($"2 0 obj << /Type /Pages /Kids [{kids}] /Count {document.PageCount} >> endobj\n");
                int obj = 3;
                foreach (Bitmap page in Pages(document))
                {
                    MemoryStream jpeg = new MemoryStream();
                    page.Save(jpeg, ImageFormat.Jpeg);
                    float width = page.Width * 72f / page.HorizontalResolution, height = page.Height * 72f / page.VerticalResolution;
                    string content = FormattableString.Invariant($"q {width:0.##} 0 0 {height:0.##} 0 0 cm /Im0 Do Q");
                    start(FormattableString.Invariant($"{obj} 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 {width:0.##} {height:0.##}] /Resources << /XObject << /Im0 {obj + 1} 0 R >> >> /Contents {obj + 2} 0 R >> endobj\n"));
                    start($"{obj + 1} 0 obj << /Type /XObject /Subtype /Image /Width {page.Width} /Height {page.Height} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {jpeg.Length} >>\nstream\n");
                    jpeg.WriteTo(output);
                    write("\nendstream endobj\n");
                    start($"{obj + 2} 0 obj << /Length {content.Length} >>\nstream\n{content}\nendstream endobj\n");
                    obj += 3;
                    page.Dispose();
                }
                long xref = output.Position;
                write($"xref\n0 {offsets.Count + 1}\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                    write($"{offset:0000000000} 00000 n \n");
                write($"trailer << /Size {offsets.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            }
        }
    }

    /// <summary>
    /// A multi-page TIFF, one RGB page a image; its option is LZW compression.
    /// </summary>
    public class TiffConverter : Converter
    {
        const string CompressionKey = "TIFF.Compression";

        public override Guid Id => new Guid("{8e0c5f61-3b7a-4d9e-a2c4-6f1b9d3e7a05}");
        public override string Name => "Multi-page TIFF";
        public override string DefaultExtension => "tif";
        public override bool IsCustomizable => true;

        public override void Setup(IJob job, IDictionary<string, string> releaseData)
        {
            DialogResult lzw = MessageBox.Show("Compress the pages with LZW?", "TIFF options", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            releaseData[CompressionKey] = lzw == DialogResult.Yes ? "LZW" : "None";
        }

        public override void Convert(IDocument document, string fileName)
        {
            bool lzw = ReleaseData.TryGetValue(CompressionKey, out string compression) && compression == "LZW";
            using (Tiff tiff = Tiff.Open(fileName, "w"))
            {
                int index = 0;
                foreach (Bitmap page in Pages(document))
                {
                    tiff.SetField(TiffTag.IMAGEWIDTH, page.Width);
                    tiff.SetField(TiffTag.IMAGELENGTH, page.Height);
                    tiff.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                    tiff.SetField(TiffTag.BITSPERSAMPLE, 8);
                    tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                    tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    tiff.SetField(TiffTag.COMPRESSION, lzw ? Compression.LZW : Compression.NONE);
                    tiff.SetField(TiffTag.XRESOLUTION, page.HorizontalResolution);
                    tiff.SetField(TiffTag.YRESOLUTION, page.VerticalResolution);
                    tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    tiff.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
                    tiff.SetField(TiffTag.PAGENUMBER, index++, document.PageCount);
                    BitmapData data = page.LockBits(new Rectangle(0, 0, page.Width, page.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    byte[] row = new byte[page.Width * 3];
                    for (int y = 0; y < page.Height; ++y)
                    {
                        System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                        // GDI+ keeps pixels as BGR.
                        for (int x = 0; x < row.Length; x += 3)
                        {
                            byte blue = row[x];
                            row[x] = row[x + 2];
                            row[x + 2] = blue;
                        }
                        tiff.WriteScanline(row, y);
                    }
                    page.UnlockBits(data);
                    page.Dispose();
                    tiff.WriteDirectory();
                }
            }
        }
    }
}
