// Stands in for iTextSharp 5's Image.GetInstance(System.Drawing.Image, ImageFormat), which the
// served iTextSharp.LGPLv2.Core lacks (it takes SkiaSharp bitmaps): the picture is encoded in the
// given format and read back by the package's own image readers.
using System.Drawing.Imaging;
using System.IO;

public static class ImageFromDrawing
{
    extension(iTextSharp.text.Image)
    {
        public static iTextSharp.text.Image GetInstance(System.Drawing.Image image, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                return iTextSharp.text.Image.GetInstance(ms.ToArray());
            }
        }
    }
}
