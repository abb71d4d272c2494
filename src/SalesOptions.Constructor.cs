/*
 * Builds the sales options form, turning on double buffering and adding one extended window style
 * bit when its window is created.
 */
using System.Windows.Forms;

namespace Welsaren
{
    public partial class SalesOptions : Form
    {


        public SalesOptions()
        {
            InitializeComponent();

            this.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams c = base.CreateParams;
                // OR keeps the base form's existing extended styles and only adds this bit.
                c.ExStyle |= 0x02000000;
                return c;
            }
        }
    }
}
