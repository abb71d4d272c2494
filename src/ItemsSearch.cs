using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// Lists the products whose group code starts with the text after the first ';' of Tag
    /// ("tranPage;AB"), so that a user can look a code up from an entry page. A row picked (double
    /// click or Enter) goes as its code into the code box (txtIc) of the page open in front, where
    /// the page's own lookup takes it on Enter; Close or Esc leaves the list.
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
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.CellDoubleClick += delegate { pick(); };
            g1.KeyDown += delegate (object s, KeyEventArgs k) { if (k.KeyCode == Keys.Enter) { k.Handled = true; pick(); } };
            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.Name = "btnClose";
            btnClose.Click += delegate { Close(); };
            this.CancelButton = btnClose;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(g1);
            this.Controls.Add(btnClose);
            this.Name = "ItemsSearch";
            this.Text = "Products";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(ItemsSearch_Load);
        }

        private void ItemsSearch_Load(object sender, EventArgs e)
        {
            string[] tagParts = (Tag ?? "").ToString().Split(';');
            try
            {
                SqlCommand cmdT = new SqlCommand("select g.igCode 'Code',m.itemId 'Id',m.item 'Product',g.itemGroup 'Group' from itemsMaster m inner join itemsGroup g on g.igId=m.igId"
                    + " where g.igCode like @pCode order by g.igCode,m.itemId", DbModule.con);
                cmdT.Parameters.AddWithValue("@pCode", (tagParts.Length > 1 ? tagParts[1] : "") + "%");
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmdT).Fill(dt);
                g1.DataSource = dt;
            }
            catch (Exception er) { MessageBox.Show(er.Message, "Products", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void pick()
        {
            if (g1.CurrentRow == null) return;
            Form page = null;
            foreach (Form f in Application.OpenForms) if (f.IsMdiContainer) page = f.ActiveMdiChild;
            Control[] box = page == null ? new Control[0] : page.Controls.Find("txtIc", true);
            if (box.Length > 0)
            {
                box[0].Text = g1.CurrentRow.Cells["Code"].Value.ToString() + g1.CurrentRow.Cells["Id"].Value.ToString();
                box[0].Focus();
            }
            Close();
        }
    }
}
