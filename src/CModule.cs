using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// Shared helpers of the screens: the working dates, text justification for DOS-text and
    /// Windows printing, the date-time ids saved with each entry, amounts in words, and the
    /// small help charts.
    /// </summary>
    public static class CModule
    {
        public static string Y = "Y", N = "N";
        /// <summary>
        /// The working date of this session, taken at start. Times come from the clock.
        /// </summary>
        public static DateTime systemDate = DateTime.Today;
        /// <summary>
        /// First day of the financial year (DbModule sets it from finYearBeginDay and finYear).
        /// </summary>
        public static DateTime beginFinYear = new DateTime(DateTime.Today.Year, 4, 1);
        /// <summary>
        /// Outstanding-balance cut-off date (DbModule sets it from osBalanceCutoffDate).
        /// </summary>
        public static DateTime cutoffdate = new DateTime(DateTime.Today.Year, 4, 1);
        /// <summary>
        /// Display orders of the open screens; a screen frees its slot (sets it to 0) on close.
        /// </summary>
        public static int[] displayorder = new int[100];
        /// <summary>
        /// Day 0 of the date-time ids; get_datetime_from_datetimeId takes the same base date.
        /// </summary>
        private static DateTime baseDate = new DateTime(2010, 12, 31);
        public static string softwareBy
        {
            get { return "Version " + DbModule.versionNo; }
        }
        public static string distributor
        {
            get { return DbModule.dealerName; }
        }
        public static string billLine7 = "Prepared by:              Checked by:              Authorised Signatory";
        public static string billLine12 = "DECLARATION";

        #region justification
        /// <summary>
        /// Right-justifies text in a column of width characters; longer text is cut to width.
        /// </summary>
        public static string rjj(string text, int width)
        {
            if (text == null) text = "";
            if (width <= 0) return "";
            if (text.Length > width) return text.Substring(0, width);
            return text.PadLeft(width);
        }
        /// <summary>
        /// Left-justifies text in a column of width characters; longer text is cut to width.
        /// </summary>
        public static string Ljj(string text, int width)
        {
            if (text == null) text = "";
            if (width <= 0) return "";
            if (text.Length > width) return text.Substring(0, width);
            return text.PadRight(width);
        }
        /// <summary>
        /// Centres text in a column of width characters; longer text is cut to width.
        /// </summary>
        public static string acc(string text, int width)
        {
            if (text == null) text = "";
            if (width <= 0) return "";
            if (text.Length >= width) return text.Substring(0, width);
            int left = (width - text.Length) / 2;
            return (new string(' ', left) + text).PadRight(width);
        }
        /// <summary>
        /// The spaces that fill a column of headLength after text of strLength characters.
        /// </summary>
        public static string spc(int strLength, int headLength)
        {
            return DbModule2.spc(strLength, headLength);
        }
        /// <summary>
        /// The x offset inside a column of width pixels at which text drawn in font ends at the
        /// column's right edge.
        /// </summary>
        public static int rjjw(string text, int width, Font font, Graphics g)
        {
            int textWidth = (int)g.MeasureString(text ?? "", font).Width;
            return width - textWidth;
        }
        /// <summary>
        /// The x offset inside a column of width pixels at which text drawn in font is centred.
        /// </summary>
        public static int accw(string text, int width, Font font, Graphics g)
        {
            int textWidth = (int)g.MeasureString(text ?? "", font).Width;
            return (width - textWidth) / 2;
        }
        #endregion

        #region dates_and_times
        /// <summary>
        /// The id saved with an entry: the days since baseDate followed by the minute of the
        /// day in four digits, e.g. 36560754 is day 3656 at 12:34. "0" when the computer's date
        /// lies before baseDate, which callers report as a wrong system date.
        /// </summary>
        public static string dateTimeId()
        {
            DateTime now = DateTime.Now;
            int days = (now.Date - baseDate).Days;
            if (days <= 0) return "0";
            int minutes = now.Hour * 60 + now.Minute;
            return days.ToString() + minutes.ToString("0000");
        }
        /// <summary>
        /// The id of a given date and time (dd-MM-yyyy HH:mm or the culture's own form), in the
        /// form dateTimeId() gives for now.
        /// </summary>
        public static string dateTimeId(string dateTime)
        {
            DateTime d;
            if (!DateTime.TryParseExact(dateTime, new[] { "dd-MM-yyyy HH:mm", "dd/MM/yyyy HH:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                d = DateTime.Parse(dateTime);
            int days = (d.Date - baseDate).Days;
            if (days <= 0) return "0";
            return days.ToString() + (d.Hour * 60 + d.Minute).ToString("0000");
        }
        /// <summary>
        /// A date-time id back as dd/MM/yy@HH:mm, the way get_datetime_from_datetimeId shows it;
        /// text that is no id comes back as it is.
        /// </summary>
        public static string reverseDateTimeId(string id)
        {
            long value;
            if (id == null || id.Trim().Length < 5 || !long.TryParse(id.Trim(), out value)) return id;
            string s = id.Trim();
            int days = int.Parse(s.Substring(0, s.Length - 4));
            int minutes = int.Parse(s.Substring(s.Length - 4));
            DateTime d = baseDate.AddDays(days).AddMinutes(minutes);
            return d.ToString("dd/MM/yy") + "@" + d.ToString("HH:mm");
        }
        /// <summary>
        /// The clock time as hours.minutes (14.05) for the float time columns, or as HH:mm
        /// (14:05) for the text ones.
        /// </summary>
        public static string getNow(bool asText = false)
        {
            DateTime now = DateTime.Now;
            if (asText) return now.ToString("HH:mm");
            return now.Hour.ToString() + "." + now.Minute.ToString("00");
        }
        /// <summary>
        /// The date and time now as text, dd-MM-yyyy HH:mm.
        /// </summary>
        public static string dateTime()
        {
            return systemDate.ToString("dd-MM-yyyy") + " " + DateTime.Now.ToString("HH:mm");
        }
        /// <summary>
        /// A day-first date text as yyyy-MM-dd, the form the queries compare dates in.
        /// </summary>
        public static string yyyymmdd(string date)
        {
            return yyyymmdd(DateTime.Parse(date));
        }
        public static string yyyymmdd(DateTime date)
        {
            return date.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// A date text as dd-MM-yy for printing.
        /// </summary>
        public static string ddmmyy(string date)
        {
            return DateTime.Parse(date).ToString("dd-MM-yy");
        }
        /// <summary>
        /// A time kept as HH:mm, H:mm or hours.minutes, as HH:mm:ss.
        /// </summary>
        public static string hhmmss(string time)
        {
            int hour, minute;
            if (!splitTime(time, out hour, out minute)) return "00:00:00";
            return hour.ToString("00") + ":" + minute.ToString("00") + ":00";
        }
        /// <summary>
        /// A 24-hour time (14.30 or 14:30) as 02:30 PM; text that is no time comes back as it is.
        /// </summary>
        public static string time24HrToAmPm(string time)
        {
            int hour, minute;
            if (!splitTime(time, out hour, out minute)) return time;
            return new DateTime(2000, 1, 1, hour, minute, 0).ToString("hh:mm tt", CultureInfo.InvariantCulture);
        }
        private static bool splitTime(string time, out int hour, out int minute)
        {
            hour = 0; minute = 0;
            if (time == null) return false;
            string[] parts = time.Trim().Split(new char[] { ':', '.' });
            if (!int.TryParse(parts[0], out hour)) return false;
            if (parts.Length > 1)
            {
                string m = parts[1].Length == 1 ? parts[1] + "0" : parts[1];
                if (m.Length > 2) m = m.Substring(0, 2);
                if (!int.TryParse(m, out minute)) return false;
            }
            return hour >= 0 && hour < 24 && minute >= 0 && minute < 60;
        }
        public static string getMonthName(int month)
        {
            return CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month);
        }
        /// <summary>
        /// "Y" when the date lies in the financial year that begins at beginFinYear, else the
        /// message to show.
        /// </summary>
        public static string isDateValid(DateTime date)
        {
            if (date.Date >= beginFinYear.Date && date.Date < beginFinYear.AddYears(1).Date) return "Y";
            return "The date " + date.ToString("dd-MM-yyyy") + " is outside the financial year " +
                beginFinYear.ToString("dd-MM-yyyy") + " to " + beginFinYear.AddYears(1).AddDays(-1).ToString("dd-MM-yyyy");
        }
        public static string get24HourChart()
        {
            StringBuilder chart = new StringBuilder();
            for (int h = 0; h < 12; h++)
            {
                chart.Append((h == 0 ? 12 : h).ToString().PadLeft(2) + " AM = " + h.ToString("00") + ":00        ");
                chart.Append((h == 0 ? 12 : h).ToString().PadLeft(2) + " PM = " + (h + 12).ToString("00") + ":00\n");
            }
            return chart.ToString();
        }
        #endregion

        #region text
        /// <summary>
        /// A whole amount in words in the Indian system, "and" before the last two digits of each
        /// hundred: 123456 is "One Lakh Twenty Three Thousand Four Hundred and Fifty Six".
        /// </summary>
        public static string inWords(int number)
        {
            if (number == 0) return "Zero";
            if (number < 0) return "Minus " + inWords(-number);
            string words = "";
            if (number / 10000000 > 0) { words += inWords(number / 10000000) + " Crore "; number %= 10000000; }
            if (number / 100000 > 0) { words += twoDigits(number / 100000) + " Lakh "; number %= 100000; }
            if (number / 1000 > 0) { words += twoDigits(number / 1000) + " Thousand "; number %= 1000; }
            if (number / 100 > 0) { words += ones[number / 100] + " Hundred "; number %= 100; }
            if (number > 0)
            {
                if (words != "") words += "and ";
                words += twoDigits(number);
            }
            return words.Trim();
        }
        private static string[] ones = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static string[] tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
        private static string twoDigits(int number)
        {
            if (number < 20) return ones[number];
            return (tens[number / 10] + " " + ones[number % 10]).Trim();
        }
        /// <summary>
        /// True when the text holds an Arabic letter.
        /// </summary>
        public static bool isArabic(string text)
        {
            if (text == null) return false;
            foreach (char c in text)
            {
                if ((c >= '\u0600' && c <= '\u06FF') || (c >= '\u0750' && c <= '\u077F') ||
                    (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF')) return true;
            }
            return false;
        }
        /// <summary>
        /// The line number that an exception's stack trace names (":line 123"), or "NA".
        /// </summary>
        public static string getLineNoFromErrMsg(string errMsg)
        {
            if (errMsg == null) return "NA";
            int i = errMsg.IndexOf(":line ");
            if (i < 0) return "NA";
            string digits = "";
            for (int j = i + 6; j < errMsg.Length && char.IsDigit(errMsg[j]); j++) digits += errMsg[j];
            return digits.Equals("") ? "NA" : digits;
        }
        /// <summary>
        /// "Y" when a bill reference number can carry its series on: it must end in digits, which
        /// DbModule.getEntryNo counts up. Otherwise the message to show.
        /// </summary>
        public static string checkRefNoFormat(string refNo)
        {
            if (refNo == null || refNo.Trim().Equals("")) return "Reference No is empty.";
            if (!char.IsDigit(refNo[refNo.Length - 1]))
                return "Reference No must end with a number (e.g. A/101), so the next number can follow it.";
            return "Y";
        }
        /// <summary>
        /// The PDF colour of a pdfColorNames id: 1 red, 2 green, 3 blue, any other black.
        /// </summary>
        public static iTextSharp.text.BaseColor getForeColor(int colorId)
        {
            switch (colorId)
            {
                case 1: return new iTextSharp.text.BaseColor(255, 0, 0);
                case 2: return new iTextSharp.text.BaseColor(0, 128, 0);
                case 3: return new iTextSharp.text.BaseColor(0, 0, 255);
                default: return new iTextSharp.text.BaseColor(0, 0, 0);
            }
        }
        /// <summary>
        /// The PDF colour of a pdfColorNames id as the lab's settings text holds it.
        /// </summary>
        public static iTextSharp.text.BaseColor getForeColor(string colorId)
        {
            int id;
            int.TryParse(colorId, out id);
            return getForeColor(id);
        }
        public static string rateB4TaxChart()
        {
            StringBuilder chart = new StringBuilder("Rate before Tax = Tax Included Rate x 100 / (100 + Tax%)\n\n");
            int[] taxes = { 5, 12, 18, 28 };
            foreach (int tax in taxes)
            {
                chart.Append("Tax " + tax.ToString().PadLeft(2) + "%: 100.00 incl. tax = " +
                    (100.0 * 100 / (100 + tax)).ToString("0.00") + " + tax " + (100.0 - 100.0 * 100 / (100 + tax)).ToString("0.00") + "\n");
            }
            return chart.ToString();
        }
        /// <summary>
        /// Help for the sRateFromPurchaseAlert setting of the product-list settings.
        /// </summary>
        public static string ratesFromPurchaseAlert()
        {
            return "[SALES RATES FROM PURCHASES PAGE]\n" +
                "When ticked, the Purchases page alerts you to the sales rates (MRP and the price levels) of each item " +
                "you purchase, so that they can be set there from the new purchase rate.\n" +
                "When not ticked, no alert is shown and the sales rates stay as they are in the item master.";
        }
        /// <summary>
        /// Asks for one line of text; value holds the default and takes the reply on OK.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 12, 372, 13);
            textBox.SetBounds(12, 32, 372, 20);
            buttonOk.SetBounds(228, 68, 75, 23);
            buttonCancel.SetBounds(309, 68, 75, 23);
            label.AutoSize = true;

            form.ClientSize = new Size(396, 103);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            if (dialogResult == DialogResult.OK) value = textBox.Text;
            form.Dispose();
            return dialogResult;
        }
        #endregion
    }
}
