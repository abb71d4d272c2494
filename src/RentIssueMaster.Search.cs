/*
 * Looks up customers and loads saved rent issues for two screens of the form: an issue screen
 * filled into grid g1, and a return screen filled into grid g2 whose rows are then priced. Lookups
 * by customer number, name or phone go through cmbSaleTo_SelectedIndexChanged, which stores the
 * account id, address tooltip and outstanding balance, using the shared commands cmdR and cmdT.
 * The flags formLoaded and searchActive gate the change handlers: btnSearch_Click and g2_CellClick
 * clear formLoaded while they set controls, so those handlers skip their work, and set it again at
 * the end. On the return screen, g2_CellClick copies a row into editor controls, the editors'
 * handlers write changes back and recompute the duration, and findTotals2 turns quantity, duration
 * and rate into amount, balance and grand total. Every method catches and discards exceptions,
 * leaving the controls as far as they got.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Media;



using Microsoft.Win32;
using System.Drawing.Printing;

using Welsaren;
namespace Welsaren
{
    public partial class RentIssueMaster : Form
    {
        #region events
        private void txtLetter_Leave(object sender, EventArgs e)
        {
            // The bar runs to 200 and is moved to 25, 125 and 175 as stages finish, here and in
            // the other handlers; it is hidden at the end whether or not a query ran.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            if (!txtLetter.Text.Equals("") || !showCustomerListOnLetter)
            {
                try
                {
                    // The list is cleared before the query, so a failing query leaves it empty.
                    cmbSaleTo.Items.Clear();
                    cmdR.Parameters.Clear();
                    if (showCustomerListOnLetter)
                    {
                        cmdR.CommandText = "select_customers_all_on_letter";
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "C";
                        cmdR.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = txtLetter.Text;
                    }
                    else
                    {
                        cmdR.CommandText = "select_customers_all";
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "C";
                    }

                    SqlDataReader drd = cmdR.ExecuteReader(); mainPgbar.Value = 125;
                    while (drd.Read())
                    {
                        // Each row adds the value of its fourth column (index 3) as one item.
                        cmbSaleTo.Items.Add(drd[3].ToString());
                    }
                    drd.Close();
                    // After a reload the box shows "CASH", whichever names were loaded.
                    cmbSaleTo.Text = "CASH";
                }
                catch (Exception) { }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Runs only once the form has loaded, and reads txtCustNo. A number is looked up only when
        /// it differs from oldCustNo, the last number handled.
        /// </summary>
        private void txtPartyNo_Leave(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
                if (!oldCustNo.Equals(txtCustNo.Text))
                {
                    SqlDataReader dr = null;
                    string result = "";

                    try
                    {
                        // Single quotes are doubled because the number is spliced into the filter
                        // text. A result of "0" is treated as no such customer.
                        result = DbModule.getSingleFieldT("customers", "customer", "custNo='" + txtCustNo.Text.Trim().Replace("'", "''") + "'");
                        if (!result.Equals("0"))
                        {
                            // The first character of the name goes into txtLetter, the same letter
                            // txtLetter_Leave filters the list by.
                            txtLetter.Text = result.Substring(0, 1);
                            mainPgbar.Value = 125;

                            cmdR.CommandText = "select_customer_details_on_custNo";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = txtCustNo.Text.Trim();

                            dr = cmdR.ExecuteReader();
                            mainPgbar.Value = 175;

                            if (dr.Read())
                            {
                                txtPhone.Text = dr["mobile"].ToString();
                            }
                            dr.Close();
                            // The name (result) is selected in the list once the reader is closed, as
                            // a pick from it, whose SelectedIndexChanged looks up the customer's
                            // account (Mono's Text selected no item); a name not in the list is
                            // looked up as typed. fromCustNo is true only while the name is
                            // assigned, so handlers raised by that assignment can tell it came from
                            // the number lookup.
                            int i = cmbSaleTo.FindStringExact(result);
                            fromCustNo = true; if (i >= 0) cmbSaleTo.SelectedIndex = i; else cmbSaleTo.Text = result; fromCustNo = false;
                            if (i < 0) cmbSaleTo_SelectedIndexChanged(cmbSaleTo, e);
                        }
                    }
                    catch (Exception) { }
                    // Stored trimmed even when nothing was found or the lookup failed, so leaving
                    // the box again with the same number runs no second query.
                    oldCustNo = txtCustNo.Text.Trim();
                }
                mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// Shared customer lookup keyed by sender: txtCustNo searches by number, cmbSaleTo by exact
        /// name, and btnSearchMob by phone. Each branch stores the account id in lblSaleTo.Tag,
        /// fills the other boxes and sets the address tooltip, and then the outstanding balance is
        /// fetched. It does nothing before formLoaded is set or while another lookup is running.
        /// </summary>
        private void cmbSaleTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;

            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // result ends up as the account id found. address first holds the place and is later
            // reused for the remark suffix.
            string result = "0"; string address = ""; string remark = ""; decimal opBalance = 0;
            if (formLoaded && !searchActive)
            {
                try
                {
                    // Stays set while controls are filled, so a nested raise of this handler from
                    // those assignments returns without querying.
                    searchActive = true;
                    if (sender == txtCustNo)
                    {
                        cmdR.CommandText = "select_customer_details_on_custNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = txtCustNo.Text.Trim();
                        // Inputs of 10 or more characters pass "Y". This is the same length at
                        // which txtCustNo_KeyPress turns the number green.
                        cmdR.Parameters.Add("@pCheckPhone", SqlDbType.Char).Value = txtCustNo.Text.Trim().Length >= 10 ? "Y" : "N";

                        dr = cmdR.ExecuteReader(); mainPgbar.Value = 125;
                        // Reset before reading, so a number with no match leaves "0" and stops the
                        // balance lookup below.
                        lblSaleTo.Tag = "0";
                        if (dr.Read())
                        {
                            result = dr["accId"].ToString();
                            lblSaleTo.Tag = result;

                            cmbSaleTo.Text = dr["customer"].ToString();
                            txtPhone.Text = dr["phone"].ToString();
                            cmbSaleTo.Tag = dr["Address"].ToString() + (address.Equals("NA") ? "" : "," + address);

                            remark = dr["remark"].ToString();

                            toolTip1.SetToolTip(cmbSaleTo, "Address:" + cmbSaleTo.Tag.ToString());
                        }
                        dr.Close();
                    }
                    else if (sender == cmbSaleTo)
                    {
                        // Matches on the whole text of the box, whether typed or selected.
                        cmdR.CommandText = "select_customer_details_on_customer";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbSaleTo.Text;

                        dr = cmdR.ExecuteReader(); mainPgbar.Value = 125;
                        lblSaleTo.Tag = "0";
                        if (dr.Read())
                        {
                            result = dr["accId"].ToString();
                            lblSaleTo.Tag = result;

                            txtCustNo.Text = dr["custNo"].ToString();
                            txtPhone.Text = dr["phone"].ToString();
                            
                            address = dr["Place"].ToString();
                            // A place of "NA" adds nothing; any other place is appended after a
                            // comma, so Address A and place P give "A,P".
                            cmbSaleTo.Tag = dr["Address"].ToString() + (address.Equals("NA") ? "" : "," + address);

                            remark = dr["Remark"].ToString();
                            

                            toolTip1.SetToolTip(cmbSaleTo, "Address:" + cmbSaleTo.Tag.ToString());
                        }
                        dr.Close();
                    }
                    else if (sender == btnSearchMob)
                    {
                        cmdT.Parameters.Clear();
                        // The phone search covers csb C and B rows, maps a customer without a
                        // place (placeId 0) to "NA", and uses only the first matching row. The
                        // aliases are lower case but are read below as "Place" and "Remark", which
                        // works because SqlDataReader's name lookup falls back to a
                        // case-insensitive match.
                        cmdT.CommandText = "select accId,custNo,customer,adress 'address',case when c.placeid=0 then 'NA' else place end 'place',remarks 'remark' from customers c left join places p on c.placeId=p.placeId where csb in('C','B') and phone=@pPhone";
                        cmdT.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = txtPhone.Text.Trim();
                        dr = cmdT.ExecuteReader(); mainPgbar.Value = 125;
                        lblSaleTo.Tag = "0";
                        if (dr.Read())
                        {
                            result = dr["accId"].ToString();
                            lblSaleTo.Tag = result;

                            txtCustNo.Text = dr["custNo"].ToString();
                            cmbSaleTo.Text = dr["customer"].ToString();

                            address = dr["Place"].ToString();
                            cmbSaleTo.Tag = dr["Address"].ToString() + (address.Equals("NA") ? "" : "," + address);

                            remark = dr["Remark"].ToString();
                            toolTip1.SetToolTip(cmbSaleTo, "Address:" + cmbSaleTo.Tag.ToString());
                        }
                        dr.Close();
                    }
                    // Reset on every lookup, so an unmatched or failed search does not keep the
                    // previous customer's balance.
                    lblOsBalance.Text = "O/s Balance";
                    lblOsBalance.Tag = "0";                    
                    // Cleared before the balance step. The catch clears it too, so a failed lookup
                    // does not block later ones.
                    searchActive = false;

                    // Account ids of 0 or 1 show no balance. A btnSearch sender matches none of
                    // the branches above, so for it the id already held in lblSaleTo.Tag is used
                    // when it is not "0".
                    if (int.Parse(result) > 1 || (sender == btnSearch && !lblSaleTo.Tag.ToString().Equals("0")))
                    {                        
                        // address now carries the remark suffix: remark "VIP" gives " [VIP]", and
                        // "NA" gives nothing.
                        address = remark.Equals("NA") ? "" : " [" + remark + "]";
                        result = lblSaleTo.Tag.ToString();
                        // The balance is taken for the day after CModule.systemDate. It is also
                        // kept as a decimal in the label's Tag.
                        opBalance = DbModule.getOpeningBalance(int.Parse(result), CModule.systemDate.AddDays(1).ToLongDateString(), 1, 1, 0);
                        lblOsBalance.Text = "O/s Balance:" + string.Format(fmtStr, opBalance) + "/-" + address;
                        lblOsBalance.Tag = opBalance;
                        mainPgbar.Value = 175;

                        // The fifth column header of g12 repeats the balance text.
                        g12.Columns[4].HeaderText = lblOsBalance.Text;
                    }

                }
                catch (Exception) { searchActive = false; }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Lets through digits, letters, backspace (char 8) and '/', and swallows every other key.
        /// Enter is swallowed too but still triggers the lookup.
        /// </summary>
        private void txtCustNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsLetter(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '/')
                {
                    e.Handled = true;
                }

                // Text.Length is read before the pressed key reaches the box, so the colour
                // reflects the earlier text: the tenth character turns it green only on the next
                // key.
                txtCustNo.ForeColor = txtCustNo.Text.Length >= 10 ? System.Drawing.Color.Green : System.Drawing.Color.Black;

                if (e.KeyChar == '\r' && !txtCustNo.Text.Trim().Equals(""))
                {
                    // Passing txtCustNo as sender selects the number branch of the lookup.
                    cmbSaleTo_SelectedIndexChanged(sender, e);
                    txtCode.Focus();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Enter in cmbSaleTo moves focus to txtCode. Any other key, and any key from another
        /// control sharing this handler, is replaced by its upper-case form before it is inserted.
        /// </summary>
        private void cmbSaleTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == cmbSaleTo && e.KeyChar == '\r')
                {
                    txtCode.Focus();
                }
                else
                {
                    e.KeyChar=char.Parse(e.KeyChar.ToString().ToUpper());
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Loads a saved issue by entry number at the login location into the header controls and
        /// grid g1, after clearing the form. formLoaded is false while filling, so the customer
        /// handlers guarded by it skip their queries.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            string [] data = null;
            SqlDataReader dr = null;


            int ri = -1; DataGridViewRow dgr = null;
            string sr = "";

            string result = "0"; string rentFor = "";
            int notRtnCnt = 0; string str = "";

            try
            {
                btnClear_Click(sender, e); cmdT.Parameters.Clear();

                // A header row with accId 0 has no customer record, so its name and phone come
                // from cashnames and its custno is "NA".
                sr = "select rm.srcId,advance,convert(varchar,issuedate,103)'issuedate',rm.accId,case when rm.accId>0 then c.custno else 'NA' end 'custno',case when rm.accId>0 then c.customer else n.fname end 'customer',case when rm.accId>0 then c.phone else n.mobile end 'phone',issueTime from rentIssueMaster rm left join customers c on rm.accId=c.accId left join cashnames n on rm.srcId=n.srcId where rm.entryNo=@pEntryNo and rm.locationId=" + DbModule.loginLocationId;
                cmdT.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                cmdT.CommandText = sr; dr = cmdT.ExecuteReader();

                formLoaded = false;

                if (dr.Read())
                {
                    // "NA" values are shown as empty boxes.
                    txtCustNo.Text = dr["custno"].ToString().Equals("NA") ? "" : dr["custno"].ToString();
                    cmbSaleTo.Text = dr["customer"].ToString();
                    result = dr["srcId"].ToString();
                    txtPhone.Text = dr["phone"].ToString().Equals("NA") ? "" : dr["phone"].ToString();
                    dtpDate.Text = dr["issuedate"].ToString();
                    txtTime.Text = dr["issuetime"].ToString();
                    txtAdvance.Text = string.Format(fmtStr, float.Parse(dr["advance"].ToString()));
                    lblSaleTo.Tag = dr["accId"].ToString();

                    // The issue's srcId is kept in btnSearch.Tag. result stays "0" when no issue
                    // matched, which leads to the message below.
                    btnSearch.Tag = result;
                }
                dr.Close();

                if (!result.Equals("0"))
                {
                    // The first column packs stockId;fitem;code;rent;rentfor;curstock into one
                    // ';'-separated string, which is split below into data[0] to data[5]. The rate
                    // is the stock row's rent when it is above 0, otherwise the item's rent. Rows
                    // come in slNo order.
                    sr = "select convert(varchar,s.stockId)+';'+r.fitem+';'+s.code+';'+convert(varchar,case when s.rent>0then s.rent else r.rent end)+';'+c.rentfor+';'+convert(varchar,s.curstock),sb.fstatus,sb.isuQty,sb.rtnQty,sb.isuEmpId,case when sb.isuEmpId=0 then 'NA' else e.employeeNo end 'empNo',case when sb.isuEmpId=0 then 'NA' else e.employee end 'empName' from rentIssueSub sb join rentitemsStock s on sb.stockId=s.stockId join rentitems r join rentcategory c on r.catId=c.catId on s.itemId=r.itemId left join employees e on sb.isuEmpId=e.employeeId where sb.srcid=" + result + " order by sb.slNo";
                    cmdT.CommandText = sr; dr = cmdT.ExecuteReader();
                    while (dr.Read())
                    {
                        // Rows are filled by index from 0 rather than added, so g1 must already
                        // hold a row for each item.
                        ri++; dgr = g1.Rows[ri];
                        dgr.Cells[sl0].Value = (ri + 1).ToString();

                        data = dr[0].ToString().Split(new char[] { ';' });

                        // Codes D, W and M map to Daily, Weekly and Monthly; any other code shows
                        // as Hourly.
                        rentFor = "Hourly";
                        if (data[4].Equals("D")) { rentFor = "Daily"; }
                        else if (data[4].Equals("W")) { rentFor = "Weekly"; }
                        else if (data[4].Equals("M")) { rentFor = "Monthly"; }

                        dgr.Cells[skh0].Value = data[0];
                        dgr.Cells[cd0].Value = data[2];
                        dgr.Cells[it0].Value = data[1] + " [C/s:" + data[5] + "]";
                        // Current stock plus this issue's quantity: curstock 3 and isuQty 2 give
                        // 5.
                        dgr.Cells[csh0].Value = int.Parse(data[5]) + int.Parse(dr["isuQty"].ToString());

                        dgr.Cells[qy0].Value = dr["isuQty"].ToString();
                        dgr.Cells[eih0].Value = dr["isuEmpId"].ToString(); str = dr["empNo"].ToString();
                        dgr.Cells[en0].Value = str.Equals("NA") ? "" : str;
                        dgr.Cells[ee0].Value = str.Equals("NA") ? "" : dr["empName"].ToString();

                        str = dr["rtnQty"].ToString();
                        // A return quantity of 0 shows "With Customer"; a quantity of 2 shows "2
                        // Returned".
                        dgr.Cells[st0].Value = str.Equals("0") ? "With Customer" : str + " Returned";
                        dgr.Cells[rt0].Value = string.Format(fmtStr, float.Parse(data[3]));
                        dgr.Cells[rf0].Value = rentFor;
                        // Despite its name, this counts rows that have some quantity returned.
                        notRtnCnt += str.Equals("0") ? 0 : 1;
                    }
                    dr.Close();

                    // A loaded issue can't be added again. It can be edited or removed only while
                    // none of its items has a return.
                    btnAdd.Enabled = false; btnEdit.Enabled = true; btnRemove.Enabled = true;
                    if (notRtnCnt > 0) { btnEdit.Enabled = false; btnRemove.Enabled = false; }
                }
                else
                {
                    MessageBox.Show("Invalid Issue/Bill No, Type Valid Reference No & Try Again", "[Invalid Issue/Bill No!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
            // Set back even after an error or an unknown number, so the change handlers resume.
            formLoaded = true;
        }


        #region return_events
        /// <summary>
        /// Loads an issue for return by entry number at the login location. It fills the header and
        /// payment fields, one g2 row per item with any saved return, and an extra row for the
        /// unreturned part of a partial return, then computes durations, totals and the outstanding
        /// balance.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataReader dr = null;


            int ri = -1; DataGridViewRow dgr = null; DataGridViewRow dgr2 = null;
            int notRtnCnt = 0; string str = "";

            string result = "0"; string entryNo = "";
            float rent = 0, duration = 0;
            string [] data = null;

            TimeSpan spnDays = (DateTime.Now - DateTime.Now);

            try
            {
                btnClear2_Click(sender, e); cmdT.Parameters.Clear();
                entryNo = "select rm.srcId,advance,convert(varchar,issuedate,103) 'issuedate',rm.accId,case when rm.accId>0 then c.custno else 'NA' end 'custno',case when rm.accId>0 then c.customer else n.fname end 'customer',rm.discount,payment,pmtSrcId,pmtEntryNo,case when rm.accId>0 then c.phone else n.mobile end 'phone',issueTime,convert(varchar,paymentDate,103)'paymentDate',rm.remarks from rentIssueMaster rm left join customers c on rm.accId=c.accId left join cashnames n on rm.srcId=n.srcId where rm.entryNo=@pEntryNo and rm.locationId=" + DbModule.loginLocationId;
                cmdT.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtIssueNo2.Text.Trim();
                cmdT.CommandText = entryNo; dr = cmdT.ExecuteReader();
                if (dr.Read())
                {
                    txtCustNo2.Text = dr["custno"].ToString().Equals("NA") ? "" : dr["custno"].ToString();
                    txtSaleTo2.Text = dr["customer"].ToString();
                    result = dr["srcId"].ToString();
                    txtPhone2.Text = dr["phone"].ToString().Equals("NA") ? "" : dr["phone"].ToString();
                    dtpDate2.Text = dr["issuedate"].ToString();
                    txtTime2.Text = dr["issuetime"].ToString();

                    txtAdvance2.Text = string.Format(fmtStr, float.Parse(dr["advance"].ToString()));
                    txtLessRs2.Text = string.Format(fmtStr, float.Parse(dr["discount"].ToString()));
                    txtPayment2.Text = string.Format(fmtStr, float.Parse(dr["payment"].ToString()));

                    lblSaleTo2.Tag = dr["accId"].ToString();
                    btnSearch2.Tag = result;
                    // btnAdd2.Tag keeps the issue's payment srcId.
                    btnAdd2.Tag = dr["pmtSrcId"].ToString();

                    entryNo = dr["pmtEntryNo"].ToString();
                    // "NA" means no payment entry yet, so the box keeps its current text and stays
                    // editable; otherwise the saved number is shown and locked.
                    txtEntryNo2.Text = entryNo.Equals("NA") ? txtEntryNo2.Text : entryNo;
                    txtEntryNo2.ReadOnly = entryNo.Equals("NA") ? false : true;
                }
                dr.Close();

                if (!result.Equals("0"))
                {
                    // The left join on rentReturnSub means an item with no saved return gets
                    // today's date, time 0, rent 0, duration 0, and its full issue quantity as the
                    // return quantity.
                    entryNo = "select convert(varchar,s.stockId)+';'+r.fitem+';'+s.code+';'+convert(varchar,case when s.rent>0 then s.rent else r.rent end)+';'+c.rentfor,convert(varchar,case when sb2.stockId is null then getdate() else sb2.returndate end,103) 'returndate',case when sb2.stockId is null then 0 else sb2.returntime end 'returntime',sb.fstatus,case when sb2.stockId is null then 0 else sb2.rent end 'rent',case when sb2.stockId is null then 0 else sb2.duration end 'duration',sb.rtnQty 'totRtnQty',isuQty,case when sb2.stockId is null then sb.isuQty else sb2.rtnQty end 'rtnQty',case when sb2.rtnEmpId is null then 0 else sb2.rtnEmpId end 'rtnEmpId',case when sb2.rtnEmpId is null then 'NA' else e.employeeNo end 'empNo',case when sb2.rtnEmpId is null then 'NA' else e.employee end 'empName' from rentIssueSub sb join rentitemsStock s on sb.stockId=s.stockId join rentitems r on s.itemId=r.itemId join rentcategory c on r.catId=c.catId left join rentReturnSub sb2 on sb.srcId=sb2.srcId and sb.stockId=sb2.stockId left join employees e on sb2.rtnEmpId=e.employeeId where sb.srcid=" + result + " order by sb.slNo";
                    cmdT.CommandText = entryNo; 
                    dr = cmdT.ExecuteReader();
                    while (dr.Read())
                    {
                        ri++; dgr = g2.Rows[ri];
                        dgr.Cells[sl2].Value = (ri+1).ToString();


                        data = dr[0].ToString().Split(new char[] { ';' });

                        str = "Hourly";
                        if (data[4].Equals("D")) { str = "Daily"; }
                        else if (data[4].Equals("W")) { str = "Weekly"; }
                        else if (data[4].Equals("M")) { str = "Monthly"; }

                        dgr.Cells[skh2].Value = data[0];
                        dgr.Cells[cd2].Value = data[2];
                        dgr.Cells[it2].Value = data[1];

                        entryNo = dr["rent"].ToString();
                        // A saved rent of 0 counts as not returned. Such a row is left unmarked
                        // and takes its date and time from the return editors dtpDate22 and
                        // txtTime22.
                        dgr.Cells[yn2].Value = entryNo.Equals("0") ? "" : "Y";
                        dgr.Cells[dt2].Value = entryNo.Equals("0") ? dtpDate22.Text : dr["returndate"].ToString();
                        dgr.Cells[tm2].Value = entryNo.Equals("0") ? txtTime22.Text : dr["returntime"].ToString();

                        entryNo = dr["empNo"].ToString().Equals("NA") ? "" : dr["empNo"].ToString();
                        dgr.Cells[en2].Value = entryNo;
                        dgr.Cells[eih2].Value = dr["rtnEmpId"].ToString();
                        dgr.Cells[ee2].Value = dr["empName"].ToString();

                        dgr.Cells[qyh2].Value = dr["isuQty"].ToString();
                        dgr.Cells[qy2].Value = dr["rtnQty"].ToString();

                        // Issue quantities other than 1 are added to the item text, e.g.
                        // "[Issue:3]".
                        if (!dr["isuQty"].ToString().Equals("1"))
                        {
                            dgr.Cells[it2].Value += " [Issue:" + dgr.Cells[qyh2].Value.ToString() + "]";
                        }

                        dgr.Cells[du2].Value = string.Format(fmtStr, float.Parse(dr["duration"].ToString()));
                        dgr.Cells[am2].Value = string.Format(fmtStr, float.Parse(dr["rent"].ToString()));
                        dgr.Cells[rt2].Value = string.Format(fmtStr, float.Parse(data[3]));
                        // Shows the unit, a slash and the formatted rate, e.g. "Daily/" plus the
                        // rate. Only its first letter is tested later, to pick the hourly rule.
                        dgr.Cells[rf2].Value = str + "/" + dgr.Cells[rt2].Value.ToString();

                        // Counts rows already marked returned ("Y").
                        notRtnCnt += dgr.Cells[yn2].Value.ToString().Equals("Y") ? 1 : 0;

                        // Partial return: issuing 5 with 2 returned in all adds a row below for
                        // the other 3. The new row is copied from this one, dated from the return
                        // editors, left unmarked, with duration 0, amount 0 and "[P/Qy:3]" in the
                        // item text.
                        if (int.Parse(dr["isuQty"].ToString()) > int.Parse(dr["totRtnQty"].ToString()) && int.Parse(dr["totRtnQty"].ToString()) > 0)
                        {
                            ri++;
                            dgr2 = g2.Rows[ri];
                            dgr2.Cells[sl2].Value = (ri + 1).ToString();

                            for(int i = skh2; i<g2.ColumnCount; i++)
                            {
                                dgr2.Cells[i].Value = dgr.Cells[i].Value.ToString();
                            }
                            dgr2.Cells[dt2].Value = dtpDate22.Text;
                            dgr2.Cells[tm2].Value = txtTime22.Text;

                            dgr2.Cells[qyh2].Value = int.Parse(dr["isuQty"].ToString()) - int.Parse(dr["totRtnQty"].ToString());
                            dgr2.Cells[qy2].Value = dgr2.Cells[qyh2].Value; 
                            dgr2.Cells[yn2].Value = "";
                            dgr2.Cells[du2].Value = "0";
                            dgr2.Cells[am2].Value = "0.00";

                            dgr2.Cells[it2].Value = data[1] + " [P/Qy:" + dgr2.Cells[qyh2].Value.ToString() + "]";
                        }
                    }
                    dr.Close();

                    // New returns can be added only while no row is marked returned.
                    btnAdd2.Enabled = notRtnCnt <= 0 ? true : false;
                    // Edit becomes the opposite of Add when some rows are unreturned, or when all
                    // rows are returned and btnEdit2.Tag is "1"; otherwise it keeps its state.
                    if(ri+1 > notRtnCnt || (ri+1==notRtnCnt && btnEdit2.Tag.ToString().Equals("1")))
                    { btnEdit2.Enabled = btnAdd2.Enabled ? false : true; }


                    ri = -1; 
                    // Every row but the last is visited, the same range findTotals2 uses. Rows
                    // without a code or quantity are skipped.
                    while (ri < g2.Rows.Count - 2)
                    {
                        ri++; dgr = g2.Rows[ri];
                        if (!dgr.Cells[cd2].Value.ToString().Equals("") && !dgr.Cells[qy2].Value.ToString().Equals(""))
                        {
                            // Times are plain numbers subtracted as hours: an issue at 10 and a
                            // return at 14 give 4.
                            duration = float.Parse(dgr.Cells[tm2].Value.ToString()) - float.Parse(txtTime2.Text);
                            spnDays = (DateTime.Parse(dgr.Cells[dt2].Value.ToString()) - DateTime.Parse(dtpDate2.Text));
                            // Hourly rent counts 24 per whole day plus the signed hour gap.
                            // Issued at 10 and returned two days later at 14
                            // gives 2*24+4 = 52; returned two days later at 8 gives 48-2 = 46.
                            if (dgr.Cells[rf2].Value.ToString().Substring(0,1).Equals("H"))
                            { rent = spnDays.Days * 24 + duration; }
                            else
                            {
                                // Other units count whole days, plus one when the return time is
                                // later than the issue time. After a 10 o'clock issue, a return
                                // two days later at 11 gives 3 and at 9 gives 2; a same-day return
                                // at a later hour gives 1.
                                rent = duration > 0 ? spnDays.Days+1 : spnDays.Days;
                            }
                            // du02 keeps the computed figure. du2 keeps a saved non-zero duration
                            // and takes the computed one only when it is 0.
                            dgr.Cells[du02].Value = rent.ToString(); 

                            str=dgr.Cells[du2].Value.ToString();
                            dgr.Cells[du2].Value = float.Parse(str) == 0 ? rent.ToString() : str;                           
                        }
                    }
                    // Totals are computed only after every row's duration is set.
                    findTotals2();


                    lblOsBalance2.Text = "O/s Balance";
                    lblOsBalance2.Tag = "0";
                    decimal opBalance = 0;
                    // Account ids of 0 or 1 skip the balance.
                    if (int.Parse(lblSaleTo2.Tag.ToString()) > 1)
                    {
                        opBalance = DbModule.getOpeningBalance(int.Parse(lblSaleTo2.Tag.ToString()), CModule.systemDate.AddDays(1).ToLongDateString(), 1, 1, 0);
                        lblOsBalance2.Text = "O/s:" + string.Format(fmtStr, opBalance) + "/-";
                        lblOsBalance2.Tag = opBalance;
                        mainPgbar.Value = 175;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid Issue/Bill No, Type Valid Reference No & Try Again", "[Invalid Issue/Bill No!]", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
            // Set true whether or not the load succeeded.
            formLoaded = true;
        }

        /// <summary>
        /// Shared KeyUp handler of the return editors. Each keystroke copies the editor's text into
        /// the matching column of the current g2 row and recalculates the totals, so typing into
        /// txtDur2 sets the duration directly.
        /// </summary>
        private void txtReturn2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtReturn2)
                {
                    g2.CurrentRow.Cells[yn2].Value=txtReturn2.Text;
                }
                else if (sender == txtTime22)
                {
                    g2.CurrentRow.Cells[tm2].Value = txtTime22.Text;
                }
                else if (sender == txtDur2)
                {
                    g2.CurrentRow.Cells[du2].Value = txtDur2.Text;
                }
                else if (sender == txtQty2)
                {
                    g2.CurrentRow.Cells[qy2].Value = txtQty2.Text;
                }
                else if (sender == txtEmpNo2)
                {
                    g2.CurrentRow.Cells[en2].Value = txtEmpNo2.Text;
                }

                findTotals2();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Ignored while g2_CellClick fills the editors, because it clears formLoaded. A user's
        /// change writes the date into the current row and recomputes its duration.
        /// </summary>
        private void dtpDate22_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    g2.CurrentRow.Cells[dt2].Value = dtpDate22.Text;
                    txtTime22_Leave(sender, e);
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Recomputes the current row's duration from the editors' return date and time against the
        /// issue date and time, using the same rules as btnSearch2_Click. Rows with an empty
        /// quantity are left alone, and totals are recalculated even after an error.
        /// </summary>
        private void txtTime22_Leave(object sender, EventArgs e)
        {
            float rent = 0; string str = "";
            try
            {
                if (!g2.CurrentRow.Cells[qy2].Value.ToString().Equals(""))
                {
                    // An empty time becomes 0 formatted with fmtStr, so the parse below gets a
                    // number.
                    str = txtTime22.Text; txtTime22.Text = str.Equals("") ? string.Format(fmtStr, 0) : str;
                    float duration = float.Parse(txtTime22.Text) - float.Parse(txtTime2.Text);
                    TimeSpan spnDays = (DateTime.Parse(dtpDate22.Text) - DateTime.Parse(dtpDate2.Text));
                    if (g2.CurrentRow.Cells[rf2].Value.ToString().Substring(0, 1).Equals("H"))
                    { rent = spnDays.Days * 24 + duration; }
                    else
                    {
                        rent = duration > 0 ? spnDays.Days + 1 : spnDays.Days;
                    }
                    g2.CurrentRow.Cells[du02].Value = rent.ToString(); str = g2.CurrentRow.Cells[du2].Value.ToString();
                    // A non-zero duration already in du2 is kept.
                    g2.CurrentRow.Cells[du2].Value = float.Parse(str) == 0 ? rent.ToString() : str;
                }
            }
            catch (Exception) { }
            findTotals2();
        }

        /// <summary>
        /// Prices each marked row (return "Y", duration and rate above 0) as quantity × duration ×
        /// rate, and sums the amounts. From that sum it derives the balance after the advance and
        /// the grand total after the discount. Rows that fail the test keep their previous amount
        /// and are left out of the sum.
        /// </summary>
        void findTotals2()
        {
            float actualRentAmt = 0;
            int ri = 0;
            DataGridViewRow dgr = null;
            try
            {
                ri = -1;
                while (ri < g2.Rows.Count - 2)
                {
                    ri++;
                    dgr = g2.Rows[ri];
                    if (!dgr.Cells[cd2].Value.ToString().Equals("") && dgr.Cells[yn2].Value.ToString().Equals("Y") && float.Parse(dgr.Cells[du2].Value.ToString()) > 0 && float.Parse(dgr.Cells[rt2].Value.ToString()) > 0)
                    {
                        // Two items for 3 days at a rate of 50 give 300.
                        dgr.Cells[am2].Value = string.Format(fmtStr, float.Parse(dgr.Cells[qy2].Value.ToString()) * float.Parse(dgr.Cells[du2].Value.ToString()) * float.Parse(dgr.Cells[rt2].Value.ToString()));
                        actualRentAmt += float.Parse(dgr.Cells[am2].Value.ToString());
                    }
                }
                // The total is shown in the header of g22's column at the same index as am2.
                g22.Columns[am2].HeaderText=actualRentAmt.ToString("#,##0.00");

                // A total of 300 with an advance of 100 gives a balance of 200, and a discount of
                // 20 then gives 180. An advance of 400 instead gives -100 and -120.
                txtBalance2.Text = string.Format(fmtStr, (actualRentAmt - float.Parse(txtAdvance2.Text)));
                lblGrandTotal2.Text = string.Format(fmtStr, float.Parse(txtBalance2.Text) - float.Parse(txtLessRs2.Text));
                // A minus sign in the formatted grand total switches both labels to refund
                // wording.
                lblPayment2.Text = lblGrandTotal2.Text.Contains("-") ? "Refund" : "Final Payment";
                lblDate23.Text = lblGrandTotal2.Text.Contains("-") ? "Refund Date" : "Payment Date";
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Copies the clicked g2 row into the editor controls and focuses the editor of the clicked
        /// column. formLoaded is false meanwhile, so dtpDate22_ValueChanged does not write back.
        /// The header row and the last row are not loaded.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            formLoaded = false;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount - 1)
                {
                    txtSL2.Text = g2.CurrentRow.Cells[sl2].Value.ToString();
                    txtCode2.Text = g2.CurrentRow.Cells[cd2].Value.ToString();
                    txtItemName2.Text = g2.CurrentRow.Cells[it2].Value.ToString();

                    txtReturn2.Text = g2.CurrentRow.Cells[yn2].Value.ToString();
                    dtpDate22.Text = g2.CurrentRow.Cells[dt2].Value.ToString();
                    txtTime22.Text = g2.CurrentRow.Cells[tm2].Value.ToString();

                    txtDur02.Text = g2.CurrentRow.Cells[du02].Value.ToString();
                    txtDur2.Text = g2.CurrentRow.Cells[du2].Value.ToString();
                    // txtQty2.Tag keeps the row's rate.
                    txtQty2.Text = g2.CurrentRow.Cells[qy2].Value.ToString(); txtQty2.Tag = g2.CurrentRow.Cells[rt2].Value.ToString();
                    txtEmpNo2.Text = g2.CurrentRow.Cells[en2].Value.ToString();
                    lblEmpName2.Text = g2.CurrentRow.Cells[ee2].Value.ToString();

                    // A row with no employee number takes the employee of the row above, in both
                    // the grid and the editors. The first row is never filled this way.
                    if (e.RowIndex > 0 && g2.CurrentRow.Cells[en2].Value.ToString().Equals(""))
                    {
                        DataGridViewRow dr5 = g2.Rows[e.RowIndex - 1];

                        g2.CurrentRow.Cells[en2].Value = dr5.Cells[en2].Value.ToString();
                        g2.CurrentRow.Cells[eih2].Value = dr5.Cells[eih2].Value.ToString();
                        g2.CurrentRow.Cells[ee2].Value = dr5.Cells[ee2].Value.ToString();

                        txtEmpNo2.Text = dr5.Cells[en2].Value.ToString();
                        txtEmpNo2.Tag = txtEmpNo2.Text; 
                        lblEmpName2.Text = dr5.Cells[ee2].Value.ToString();
                    }
                }
            }
            catch (Exception) { }

            // Focus moves by column for any click, including rows not loaded above.
            try
            {
                if (e.ColumnIndex == yn2)
                {
                    txtReturn2.Focus();
                }
                else if (e.ColumnIndex == dt2)
                {
                    dtpDate22.Focus();
                }
                else if (e.ColumnIndex == tm2)
                {
                    txtTime22.Focus();
                }
                else if (e.ColumnIndex == du2)
                {
                    txtDur2.Focus();
                }
                else if (e.ColumnIndex == qy2)
                {
                    txtQty2.Focus();
                }
                else if (e.ColumnIndex == en2)
                {
                    txtEmpNo2.Focus();
                }
            }
            catch (Exception) { }
            // Re-enabled so later edits in the editors reach the grid.
            formLoaded = true;
        }

        #endregion return_events

        #endregion events
    }
}
