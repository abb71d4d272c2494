using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// Lists the products whose group code starts with the text after the first ';' of Tag
    /// ("tranPage;AB"), so that a user can look a code up from an entry page.
    /// </summary>
    public class ItemsSearch : Form
    {
        private DataGridView g1;

        public ItemsSearch()
        {
            g1 = new DataGridView();
            g1.Dock = DockStyle.Fill;
            g1.ReadOnly = true;
            g1.AllowUserToAddRows = false;
            g1.Name = "g1";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(g1);
            this.Name = "ItemsSearch";
            this.Text = "Products";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(ItemsSearch_Load);
        }

        private void ItemsSearch_Load(object sender, EventArgs e)
        {
            string[] t = (Tag ?? "").ToString().Split(';');
            try
            {
                SqlCommand cmdT = new SqlCommand("select g.igCode 'Code',m.itemId 'Id',m.item 'Product',g.itemGroup 'Group' from itemsMaster m inner join itemsGroup g on g.igId=m.igId"
                    + " where g.igCode like @pCode order by g.igCode,m.itemId", DbModule.con);
                cmdT.Parameters.AddWithValue("@pCode", (t.Length > 1 ? t[1] : "") + "%");
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmdT).Fill(dt);
                g1.DataSource = dt;
            }
            catch (Exception er) { MessageBox.Show(er.Message, "Products", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
    }
}
