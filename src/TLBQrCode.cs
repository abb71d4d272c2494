using System;
using System.Collections.Generic;
using System.Text;

namespace Welsaren
{
    /// <summary>
    /// The text of the e-invoice QR code that the bill PDFs print: seller name, VAT number, time
    /// stamp, invoice total and VAT total as tag-length-value fields (tags 1 to 5, each value in
    /// UTF-8 after a one-byte tag and a one-byte length), the whole in Base64. BarcodeQRCode makes
    /// the image from it.
    /// </summary>
    public class TLBQrCode
    {
        public string getBase64(string sellerName, string vatNo, string timeStamp, string invoiceTotal, string vatTotal)
        {
            List<byte> tlv = new List<byte>();
            string[] values = { sellerName, vatNo, timeStamp, invoiceTotal, vatTotal };
            for (int i = 0; i < values.Length; i++)
            {
                byte[] value = Encoding.UTF8.GetBytes(values[i] ?? "");
                tlv.Add((byte)(i + 1));
                tlv.Add((byte)value.Length);
                tlv.AddRange(value);
            }
            return Convert.ToBase64String(tlv.ToArray());
        }
    }
}
