using System.Reflection;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// A DataGridView whose columns take the small widths that the screens give them
    /// (Columns[i].Width = 0 for a hidden column), as under .NET, which raises such a width to the
    /// column's minimum; Mono's own throws, and the rest of the screen's Load is lost. Each column
    /// added gets Mono's lower bound (the field behind MinimumWidth) set to 0.
    /// </summary>
    public class WidthGridView : DataGridView
    {
        static readonly FieldInfo minimumWidth = typeof(DataGridViewColumn).GetField("minimumWidth", BindingFlags.NonPublic | BindingFlags.Instance);

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            if (minimumWidth != null) minimumWidth.SetValue(e.Column, 0);
            base.OnColumnAdded(e);
        }
    }
}
