/*
 * Saves the sales options form in three steps. It first turns the texts of the commodity, grade,
 * nationality, customer and supplier type, unit, state, city and place combo boxes into ids with
 * one lookup query, which also reads the stored financial year begin day. Every option value is
 * kept in its control's Tag, with a default put in where the box is blank. The values then go into
 * registrytable by key in one transaction on DbModule.con through the shared cmdT command. After
 * the commit, the main caption and CModule.beginFinYear are refreshed from the chosen financial
 * year.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class SalesOptions : Form
    {
        /// <summary>
        /// Fills Tags with defaults, resolves the lookup ids, writes all keys, then updates the
        /// in-memory settings. The progress bar moves to 25, 125 and 195 out of 200 as the steps
        /// finish.
        /// </summary>
        private void btnOk3_Click(object sender, EventArgs e)
        {
            // The maximum of 200 fixes the scale for the milestone values set further down.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // Each id starts as "0" and keeps that value if its name matches no row or the lookup
            // fails. In that case "0" is what gets saved under the key.
            string dfCustomerPlaceId = "0";
            string dfCustomerCityId = "0";
            string dfCustomerStateId = "0";
            string dfNationalityId = "0";
            // This default is only used when the registry holds no begin day. Only its first six
            // characters are used later, when the financial year start is built.
            string finYearBeginDay = "01-04-2005";
            string dfUnitId = "0";
            string dfCommodityId = "0";
            string dfCylinderGradeId = "0";
            string dfSupplierCatId = "0";
            string dfCustomerCatId = "0";
            string query = "";
            string xtraWidthNcursor = ""; 

            // These Tags are set before the lookup, so they hold their values even if the lookup
            // throws.
            txtSaleEmpCaption.Tag = txtSaleEmpCaption.Text.Equals("") ? "Ref/Sale by" : txtSaleEmpCaption.Text;
            txtPrStockRateCapion.Tag = txtPrStockRateCapion.Text.Equals("") ? "Pur Rate" : txtPrStockRateCapion.Text;
            // Joins the width and the wait-cursor flag as "width;flag". A blank width with the box
            // checked gives "8;1".
            xtraWidthNcursor = (txtXtraWidth.Text.Equals("") ? "8" : txtXtraWidth.Text) + (chkXtraWaitCursor.Checked ? ";1" : ";0");
            txtXtraWidth.Tag = xtraWidthNcursor;
            
            try
            {
              // Each UNION branch labels its row with a two-letter ftype that the read loop
              // switches on. Ids are converted to varchar so every branch shares one column type
              // with entryvalue. Customer and supplier types both query customercategories and are
              // told apart only by ftype. If one name matches several rows, the last row read for
              // that ftype wins.
              query = "select 'tz'  'ftype',convert(varchar,cyId) 'fentry' from commodities where commodity=@commodity UNION select 'gz' 'ftype',convert(varchar,gradeId) 'fentry' from cylinderGrades where fgrade=@grade UNION select 'nz' 'ftype',convert(varchar,countryId) 'fentry' from countries where country=@nationality UNION select 'cz' 'ftype',convert(varchar,catId) 'fentry' from customercategories where category=@customerType UNION select 'sz' 'ftype',convert(varchar,catId) 'fentry' from customercategories where category=@supplierType UNION select 'uz' 'ftype',convert(varchar,unitId) 'fentry' from units where unit=@unit UNION select 'az' 'ftype',convert(varchar,stateId) 'fentry' from states where fstate=@state UNION select 'dz' 'ftype',convert(varchar,cityId) 'fentry' from cities where city=@city UNION select 'bf' 'ftype',entryvalue from registrytable where fentry='finYearBeginDay' UNION select 'pz' 'ftype',convert(varchar,placeId) 'fentry' from places where place=@place";

                cmdT.CommandText = query;
                // cmdT is shared, so old parameters must go before new ones are added.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@commodity", cmbCommodity.Text);
                cmdT.Parameters.AddWithValue("@grade", cmbGrade.Text);
                cmdT.Parameters.AddWithValue("@nationality", cmbNationality.Text);
                cmdT.Parameters.AddWithValue("@customerType", cmbCustomerType.Text);
                cmdT.Parameters.AddWithValue("@supplierType", cmbSupplierType.Text);
                cmdT.Parameters.AddWithValue("@unit", cmbUnit.Text);
                cmdT.Parameters.AddWithValue("@state", cmbState.Text);
                cmdT.Parameters.AddWithValue("@city", cmbCity.Text);
                cmdT.Parameters.AddWithValue("@place", cmbPlace.Text);
                // The reader runs before any transaction exists on the connection.
                SqlDataReader drT1 = cmdT.ExecuteReader(); 

                mainPgbar.Value = 125;
               while (drT1.Read())
                {
                   // Rows with a null value, such as an empty registry begin day, leave the
                   // matching default in place.
                   if (drT1[1] != DBNull.Value)
                   {
                       // Any ftype not listed here is read and ignored.
                       if (drT1["ftype"].ToString().Equals("tz"))
                           dfCommodityId = drT1[1].ToString();
                       else if (drT1["ftype"].ToString().Equals("gz"))
                           dfCylinderGradeId = drT1[1].ToString();
                       else if (drT1["ftype"].ToString().Equals("nz"))
                           dfNationalityId = drT1[1].ToString();
                       else if (drT1["ftype"].ToString().Equals("cz"))
                           dfCustomerCatId = drT1[1].ToString();
                       else if (drT1["ftype"].ToString().Equals("sz"))
                           dfSupplierCatId = drT1[1].ToString();
                       else if (drT1["ftype"].ToString().Equals("uz"))
                           dfUnitId = drT1[1].ToString();
                       else if (drT1["ftype"].ToString().Equals("pz"))
                           dfCustomerPlaceId = drT1[1].ToString();
                       else if (drT1["ftype"].ToString().Equals("az"))
                           dfCustomerStateId = drT1[1].ToString();
                       else if (drT1["ftype"].ToString().Equals("bf"))
                           finYearBeginDay = drT1[1].ToString();
                        else if (drT1["ftype"].ToString().Equals("dz"))
                           dfCustomerCityId = drT1[1].ToString(); 
                   }
                }
               // The reader has to be closed before the next command runs on the same connection.
               // An open reader blocks further commands unless multiple active result sets are
               // enabled.
               drT1.Close();
 
            }
            catch (Exception ex1)
            { }
            // Leaves no lookup parameters on cmdT before it is enlisted in the transaction.
            cmdT.Parameters.Clear();
            SqlTransaction tnx = DbModule.con.BeginTransaction();
            // SqlClient needs a command on a connection with a pending transaction to carry that
            // transaction. Without this line, ExecuteNonQuery would throw.
            cmdT.Transaction = tnx;
            

            try
            {
                // Blank row counts become "50". Non-blank text is stored as typed, even if it is
                // not numeric.
                txtSalesRowCount.Tag = txtSalesRowCount.Text.Equals("") ? "50" : txtSalesRowCount.Text;
                txtPurchasesRowCount.Tag = txtPurchasesRowCount.Text.Equals("") ? "50" : txtPurchasesRowCount.Text;
                txtOthersRowCount.Tag = txtOthersRowCount.Text.Equals("") ? "50" : txtOthersRowCount.Text;
                txtProductName.Tag = txtProductName.Text.Equals("") ? "Product Name" : txtProductName.Text;
                txtLogIn2Caption.Tag = txtLogIn2Caption.Text.Equals("") ? "HO/OFFICE" : txtLogIn2Caption.Text;
                txtAstName.Tag = txtAstName.Text.Equals("") ? "Cess" : txtAstName.Text;
                txtPartNo.Tag = txtPartNo.Text.Equals("") ? "MIC" : txtPartNo.Text;
                txtPartNoPadding.Tag = txtPartNoPadding.Text.Equals("") ? "NA" : txtPartNoPadding.Text;
                txtCoAgent.Tag = txtCoAgent.Text.Equals("") ? "C/o Agent" : txtCoAgent.Text;
                txtOkButtonCaption.Tag = txtOkButtonCaption.Text.Equals("") ? "OK" : txtOkButtonCaption.Text;
                txtExpiryAlertDays.Tag = txtExpiryAlertDays.Text.Equals("") ? "30" : txtExpiryAlertDays.Text;
                txtPatientCaption.Tag = txtPatientCaption.Text.Equals("") ? "Patient" : txtPatientCaption.Text;

                // For these four captions a blank box stores "Size", "Batch" or "NA".
                txtSizeCaption.Tag = txtSizeCaption.Text.Equals("") ? "Size" : txtSizeCaption.Text;
                txtBatchCaption.Tag = txtBatchCaption.Text.Equals("") ? "Batch" : txtBatchCaption.Text;
                txtXtraProdNoCap.Tag = txtXtraProdNoCap.Text.Equals("") ? "NA" : txtXtraProdNoCap.Text;
                txtXtraProdNoShort.Tag = txtXtraProdNoShort.Text.Equals("") ? "NA" : txtXtraProdNoShort.Text;
               
                // The checkbox is stored as "1" or "0".
                chkShowCustomerListOnLetter.Tag = chkShowCustomerListOnLetter.Checked ?  "1" : "0";
                // Each statement only updates an existing row matched by fentry. A key with no row
                // is skipped without any error. The last statement in this block has no trailing
                // semicolon.
                query = "update registrytable set entryvalue=@salesRowCount where fentry='salesRowCount';" +
                        "update registrytable set entryvalue=@purchasesRowCount where fentry='purchasesRowCount';" +
                        "update registrytable set entryvalue=@othersRowCount where fentry='othersRowCount';" +
                        "update registrytable set entryvalue=@dfCustomerLetter where fentry='dfCustomerLetter';" +
                        "update registrytable set entryvalue=@finYear where fentry='finYear';"+
                        "update registrytable set entryvalue=@showCustomerListOnLetter where fentry='ShowCustomerListOnLetter';" +
                        "update registrytable set entryvalue=@saleEmpCaption where fentry='saleEmpCaption';" +

                        "update registrytable set entryvalue=@sizeCaption where fentry='sizeCaption';" +
                        "update registrytable set entryvalue=@batchCaption where fentry='batchCaption';" +
                        "update registrytable set entryvalue=@xtraProdNoCap where fentry='xtraProdNoCap';" +
                        "update registrytable set entryvalue=@xtraProdNoShort where fentry='xtraProdNoShort';" +

                        "update registrytable set entryvalue=@logIn2Caption where fentry='logIn2Caption'";

                    // The leading semicolon separates this batch from the logIn2Caption statement
                    // above.
                    query +=   ";update registrytable set entryvalue=@productName where fentry='productName';" +
                        "update registrytable set entryvalue=@catalogCodeName where fentry='catalogCodeName';" +
                       "update registrytable set entryvalue=@partNoPadding where fentry='partNoPadding';" +
                       "update registrytable set entryvalue=@astName where fentry='astName';" +
                        "update registrytable set entryvalue=@coAgent where fentry='coAgent';" +
                        "update registrytable set entryvalue=@okButtonCaption where fentry='okButtonCaption';" +
                        "update registrytable set entryvalue=@expiryAlertDays where fentry='expiryAlertDays';" +
                         "update registrytable set entryvalue=@dfCommodityId where fentry='dfCommodityId';" +
                         "update registrytable set entryvalue=@dfCustomerCatId where fentry='dfCustomerCatId';" +
                         "update registrytable set entryvalue=@dfSupplierCatId where fentry='dfSupplierCatId';" +
                         "update registrytable set entryvalue=@dfUnitId where fentry='dfUnitId';" +
                         "update registrytable set entryvalue=@dfCylinderGradeId where fentry='dfCylinderGradeId';" +
                         "update registrytable set entryvalue=@dfPlaceId where fentry='dfPlaceId';" +
                        "update registrytable set entryvalue=@dfCityId where fentry='dfCityId';" +
                         "update registrytable set entryvalue=@dfStateId where fentry='dfStateId';" +
                         "update registrytable set entryvalue=@menuExpansionNdx where fentry='menuExpansionNdx';"+
                         "update registrytable set entryvalue=@patientCaption where fentry='PatientCaption';"+
                        "update registrytable set entryvalue=@xtraWidthNcursor where fentry='xtraWidthNcursor';"+
                        "update registrytable set entryvalue=@prStockRateCapion where fentry='prStockRateCapion';"+
                         "update registrytable set entryvalue=@dfNationalityId where fentry='dfNationalityId';"
                        ;
              
               
                // One ExecuteNonQuery sends all the updates as a single batch inside the
                // transaction.
                cmdT.CommandText = query;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@salesRowCount", txtSalesRowCount.Tag.ToString());
                cmdT.Parameters.AddWithValue("@purchasesRowCount", txtPurchasesRowCount.Tag.ToString());
                cmdT.Parameters.AddWithValue("@othersRowCount", txtOthersRowCount.Tag.ToString());
                // The letter and financial year combos are stored as their raw display text.
                cmdT.Parameters.AddWithValue("@dfCustomerLetter", cmbLetter.Text);
                cmdT.Parameters.AddWithValue("@finYear", cmbFinYear.Text);
                cmdT.Parameters.AddWithValue("@showCustomerListOnLetter", chkShowCustomerListOnLetter.Tag.ToString());
                cmdT.Parameters.AddWithValue("@saleEmpCaption", txtSaleEmpCaption.Tag.ToString());
                cmdT.Parameters.AddWithValue("@sizeCaption", txtSizeCaption.Tag.ToString().Trim());
                cmdT.Parameters.AddWithValue("@batchCaption", txtBatchCaption.Tag.ToString().Trim());
                cmdT.Parameters.AddWithValue("@xtraProdNoCap", txtXtraProdNoCap.Tag.ToString().Trim());
                cmdT.Parameters.AddWithValue("@xtraProdNoShort", txtXtraProdNoShort.Tag.ToString().Trim());
                cmdT.Parameters.AddWithValue("@logIn2Caption", txtLogIn2Caption.Tag.ToString());
                cmdT.Parameters.AddWithValue("@productName", txtProductName.Tag.ToString());
                // The catalogCodeName key takes the Tag of the part number box.
                cmdT.Parameters.AddWithValue("@catalogCodeName", txtPartNo.Tag.ToString());
                cmdT.Parameters.AddWithValue("@partNoPadding", txtPartNoPadding.Tag.ToString());
                cmdT.Parameters.AddWithValue("@astName", txtAstName.Tag.ToString());
                cmdT.Parameters.AddWithValue("@coAgent", txtCoAgent.Tag.ToString());
                cmdT.Parameters.AddWithValue("@okButtonCaption", txtOkButtonCaption.Tag.ToString());
                cmdT.Parameters.AddWithValue("@expiryAlertDays", txtExpiryAlertDays.Tag.ToString());
                cmdT.Parameters.AddWithValue("@dfCommodityId", dfCommodityId);
                cmdT.Parameters.AddWithValue("@dfCustomerCatId", dfCustomerCatId);
                cmdT.Parameters.AddWithValue("@dfSupplierCatId", dfSupplierCatId);
                cmdT.Parameters.AddWithValue("@dfUnitId", dfUnitId);
                cmdT.Parameters.AddWithValue("@dfCylinderGradeId", dfCylinderGradeId);
                // Place, city and state ids are stored under the shorter keys dfPlaceId, dfCityId
                // and dfStateId.
                cmdT.Parameters.AddWithValue("@dfPlaceId", dfCustomerPlaceId);
                cmdT.Parameters.AddWithValue("@dfCityId", dfCustomerCityId);
                cmdT.Parameters.AddWithValue("@dfStateId", dfCustomerStateId);
                // With nothing selected, SelectedIndex is -1, so "-1" is stored.
                cmdT.Parameters.AddWithValue("@menuExpansionNdx", cmbMainMenu3.SelectedIndex.ToString());
                cmdT.Parameters.AddWithValue("@patientCaption", txtPatientCaption.Tag.ToString());
                cmdT.Parameters.AddWithValue("@xtraWidthNcursor", txtXtraWidth.Tag.ToString());
                cmdT.Parameters.AddWithValue("@prStockRateCapion", txtPrStockRateCapion.Tag.ToString());
                cmdT.Parameters.AddWithValue("@dfNationalityId", dfNationalityId);
                // The size, batch and extra product number captions save their trimmed Tag, so a
                // blank box stores its default.
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                // The registry changes become final here, before the message and the in-memory
                // updates.
                tnx.Commit();
                MessageBox.Show("OK..");

                mainPgbar.Value = 195;

                // The main caption becomes the company name followed by the chosen financial year
                // in brackets.
                DbModule.mainCaption = DbModule.companyName + " [" + cmbFinYear.Text + "]";
                // Builds a date from the first six characters of the begin day, such as "01-04-"
                // from the default, plus the first four characters of the financial year text. The
                // result is parsed with the current culture. A year text shorter than four
                // characters or an unparsable result throws and goes to the catch.
                CModule.beginFinYear = DateTime.Parse(finYearBeginDay.Substring(0, 6) + cmbFinYear.Text.Substring(0, 4));
                
            }
            catch (Exception ex)
            {
                // Leaves cmdT without parameters for its next use.
                cmdT.Parameters.Clear();
                // Connection is null once the transaction has been committed. A failure after
                // Commit, such as in the date parse, therefore skips Rollback and only shows the
                // message.
                if (tnx.Connection != null) tnx.Rollback();
                MessageBox.Show(ex.Message.ToString());

            }

            // Reached on both the success and the failure path, so the bar is always hidden at the
            // end.
            mainPgbar.Visible = false;


        }

        /// <summary>
        /// Blocks digits, letters and '.' from reaching the text box. Other characters, such as
        /// commas, spaces or backspace, pass through. Typing "1,2" leaves only ",".
        /// </summary>
        private void txtStarItemsNo2TaxReport_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Char.IsDigit(e.KeyChar) || Char.IsLetter(e.KeyChar) || e.KeyChar == '.')
                {
                    // Setting Handled keeps the key from being added to the box.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is only shown, and the key stays unhandled.
                MessageBox.Show(ex.Message.ToString());

            }
        }
    }
}
