/*
 * Shows a help box on the transaction summary form explaining which accounts are listed and how
 * their display order is set.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace Welsaren
{
	public partial class TransactionSummary : System.Windows.Forms.Form
	{




		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// The parts are joined with \n line breaks, and \n\n leaves a blank line between the
			// two topics.
			String T=  	  "Here displays A/cs, under the Selected A/c Category [See Accounts In category Page]\n" 
				+ "PLUS Selected A/c Category in the Accounts Management Page, when an A/c Created/Edited\n\n"
				+"To change Display Order of A/cs listed here, see [Accounts In category] Page and type under S#\n" 
				+"[Ex., to display Sales Returns A/c below Sales A/c, S# of the former must greater than the latter\ni,e  S#11. Sales Returns A/c,    S#10. Sales A/c]";
			// The second argument is the box's caption, and the call blocks until the user closes
			// it.
			MessageBox.Show(T, "[Help?]");
		}
	}
}
