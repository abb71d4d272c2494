using System;
using System.Globalization;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// A DateTimePicker whose Text takes any date text of the current culture, as the screens
    /// expect of it ("14 December 2026" into a "dd-MM-yyyy" picker); Mono's own parses Text only
    /// in the picker's display format.
    /// </summary>
    public class DateTextPicker : DateTimePicker
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (value == null || value.Length == 0) base.Text = value;
                else Value = DateTime.Parse(value, CultureInfo.CurrentCulture);
            }
        }
    }
}
