// Stands in for iTextSharp 5's BarcodeQRCode, which the served iTextSharp.LGPLv2.Core lacks.
// The code is made by QRCoder (error correction L, a quiet zone of 4 modules, as iTextSharp 5)
// and drawn into width x height pixels: each module a whole number of pixels, the code centred,
// never smaller than the code itself. GetImage gives it as a 1-bit image, one pixel a point.
using System.Collections;
using System.Collections.Generic;
using QRCoder;

namespace iTextSharp.text.pdf
{
    public class BarcodeQRCode
    {
        private readonly bool[,] pixels;

        // hints: iTextSharp 5's encoding hints; the callers pass null, and none is read
        public BarcodeQRCode(string content, int width, int height, IDictionary<string, object> hints)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.L))
            {
                List<BitArray> matrix = data.ModuleMatrix;
                int input = matrix.Count;
                int outW = System.Math.Max(width, input);
                int outH = System.Math.Max(height, input);
                int multiple = System.Math.Min(outW / input, outH / input);
                int left = (outW - input * multiple) / 2;
                int top = (outH - input * multiple) / 2;
                pixels = new bool[outH, outW];
                for (int y = 0; y < input; y++)
                {
                    for (int x = 0; x < input; x++)
                    {
                        if (!matrix[y][x]) continue;
                        for (int dy = 0; dy < multiple; dy++)
                            for (int dx = 0; dx < multiple; dx++)
                                pixels[top + y * multiple + dy, left + x * multiple + dx] = true;
                    }
                }
            }
        }

        public Image GetImage()
        {
            int h = pixels.GetLength(0);
            int w = pixels.GetLength(1);
            int stride = (w + 7) / 8;
            byte[] data = new byte[stride * h];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    // DeviceGray, 1 bit: 1 is white, 0 black
                    if (!pixels[y, x]) data[y * stride + x / 8] |= (byte)(0x80 >> (x % 8));
                }
            }
            return Image.GetInstance(w, h, 1, 1, data);
        }
    }
}
