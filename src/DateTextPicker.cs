using System;
using System.Globalization;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// A DateTimePicker whose Text takes any date text of the current culture, as the screens
    /// expect of it ("14 December 2026" into a "dd-MM-yyyy" picker); Mono's own parses Text only
    /// in the picker's display format. Its Text is the value in the display format, as in .NET,
    /// also before the picker is first shown (Mono's own gives "" then, e.g. on a tab not yet
    /// opened).
    /// </summary>
    public class DateTextPicker : DateTimePicker
    {
        public override string Text
        {
            get
            {
                switch (Format)
                {
                    case DateTimePickerFormat.Custom: return Value.ToString(CustomFormat ?? "");
                    case DateTimePickerFormat.Short: return Value.ToShortDateString();
                    case DateTimePickerFormat.Time: return Value.ToLongTimeString();
                    default: return Value.ToLongDateString();
                }
            }
            set
            {
                if (value == null || value.Length == 0) base.Text = value;
                else Value = DateTime.Parse(value, CultureInfo.CurrentCulture);
            }
        }
    }
}
