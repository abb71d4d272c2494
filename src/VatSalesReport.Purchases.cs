/*
 * Builds two purchase or purchase-return tax reports in grids and exports a third grid to PDF.
 * Each report handler uses the return tables or stored procedures when the form's Tag contains
 * "return". It queries the dates chosen on the form, fills a grid and adds a red bold GRAND TOTAL
 * row just after the data rows, the row the PDF export later reads second from the end. The
 * commands cmdT and cmdR are shared, so each handler sets its own CommandText and closes every
 * reader before the command runs again. Errors end in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
	public partial class VatSalesReport : Form
	{
		/// <summary>
		/// Fills g4 with one row per purchased item line in the date range, then a grand total row.
		/// A count query sizes the grid first, the detail query fills a DataSet, and rows are
		/// copied in query order while invoice value, taxable value and tax are summed as decimals.
		/// </summary>
		private void btnPurchaseSearch4_Click(object sender, EventArgs e)
		{
			mainPgbar.Visible = true;
			mainPgbar.Maximum = 200;
			mainPgbar.Value = 25;
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			DataSet dataSet = new DataSet();
			DataRow dataRow = null;
			DataGridViewRow dataGridViewRow = null;
			SqlDataReader sqlDataReader = null;
			string countSql = "";
			// Any choice other than "-All Purchases-" filters on interstate equal to the combo's
			// selected index, so index 1 gives "sm.interstate=1".
			string interStateFilter = (!this.cmbInterState4.Text.Equals("-All Purchases-")) ? (" and sm.interstate=" + this.cmbInterState4.SelectedIndex) : "";
			int n = 0;
			int i = 0;
			string noOfRows = "0";
			decimal invValueTotal = 0m;
			decimal taxValueTotal = 0m;
			decimal igstTotal = 0m;
			// Dates go as year-month-day text without zero padding (month 3 stays "3"), short
			// enough for the varchar(10) parameters below.
			string fromDate = this.dtpFrom4.Value.Year + "-" + this.dtpFrom4.Value.Month + "-" + this.dtpFrom4.Value.Day;
			string toDate = this.dtpTo4.Value.Year + "-" + this.dtpTo4.Value.Month + "-" + this.dtpTo4.Value.Day;
			try
			{
				string masterTable;
				string subTable;
				string dateColumn;
				// Only the two table names and the date column change for returns, so both table
				// pairs must share the other columns the queries use.
				if (base.Tag.ToString().Contains("return"))
				{
					masterTable = "purReturnMaster";
					subTable = "purReturnSub";
					dateColumn = "returndate";
				}
				else
				{
					masterTable = "purchasemaster";
					subTable = "purchaseSub";
					dateColumn = "purchasedate";
				}
				i = 0;
				// Blanks every cell of all rows but the last, so columns this search does not
				// write, and rows it leaves unused, do not show the previous search's values.
				while (i < this.g4.RowCount - 1)
				{
					dataGridViewRow = this.g4.Rows[i];
					int j;
					for (j = 0; j < this.g4.ColumnCount; j++)
					{
						dataGridViewRow.Cells[j].Value = "";
					}
					i++;
				}
				// The two flags select commodity inventory codes: goods and service both checked
				// gives ('Y','N'), goods only ('Y','Y'), service only ('N','N'), neither
				// ('N','Y'). So checking one box alone keeps only that kind, and both or neither
				// keep both.
				countSql = "declare @pInvry1 char(1),@pInvry2 char(1);set @pInvry1=" + (this.chkGoods4.Checked ? "'Y'" : "'N'") + ";set @pInvry2=" + (this.chkService4.Checked ? "'N'" : "'Y'") + "; select count(*) 'entries' FROM " + subTable + " sb join itemsMaster im on sb.prodId=im.prodId join itemsSub ib on sb.prodId=ib.prodId JOIN itemsGroup ig ON im.igId=ig.igId join " + masterTable + " sm on sm.srcId=sb.srcId LEFT JOIN units wu on im.unitId=wu.unitId LEFT JOIN units ru on ib.unitId=ru.unitId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId where sm.account=1" + interStateFilter + " and sm." + dateColumn + " BETWEEN @pFromDate AND @pToDate and ig.cyId in(select cyId from commodities where inventory in(@pInvry1,@pInvry2))";
				this.cmdT.CommandText = countSql;
				this.cmdT.Parameters.Clear();
				this.cmdT.Parameters.Add("@pFromDate", SqlDbType.VarChar, 10).Value = fromDate;
				this.cmdT.Parameters.Add("@pToDate", SqlDbType.VarChar, 10).Value = toDate;
				sqlDataReader = this.cmdT.ExecuteReader();
				this.mainPgbar.Value = 75;
				if (sqlDataReader.Read())
				{
					noOfRows = (sqlDataReader[0] == null) ? "0" : sqlDataReader[0].ToString();
				}
				sqlDataReader.Close();
				// Two rows beyond the counted lines, so the row right after the last item line can
				// take the grand total. With 12 lines RowCount becomes 14.
				this.g4.RowCount = int.Parse(noOfRows) + 2;
				// @pDc is fixed at 2, so every money column returns as text rounded to two
				// decimals. taxValue is quantity/ruratio*rate - discountRs and invValue adds
				// taxRs; e.g. quantity 10, ruratio 1, rate 5, discount 2, tax 4.32 gives taxValue
				// 48.00, invValue 52.32, igst 4.32, and cgst and sgst 2.16 each.
				this.cmdT.CommandText = "declare @pDc tinyint,@pInvry1 char(1),@pInvry2 char(1);set @pDc=2;set @pInvry1=" + (this.chkGoods4.Checked ? "'Y'" : "'N'") + ";set @pInvry2=" + (this.chkService4.Checked ? "'N'" : "'Y'") + "; select 0 'S#',sb.srcId,CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsn', im.item 'Description',wu.unit 'UQC',convert(varchar,CAST(sb.quantity/im.ruratio AS DECIMAL(12,2))) 'qty', case when @pDc=2 then convert(varchar,CAST((sb.quantity/im.ruratio*sb.rate)-sb.discountRs+sb.taxRs AS DECIMAL(12,2))) else convert(varchar,CAST((sb.quantity/im.ruratio*sb.rate)-sb.discountRs+sb.taxRs AS DECIMAL(12,3))) end 'invValue', case when @pDc=2 then convert(varchar,CAST((sb.quantity/im.ruratio*sb.rate)-sb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST((sb.quantity/im.ruratio*sb.rate)-sb.discountRs AS DECIMAL(12,3))) end 'taxValue', case when @pDc=2 then convert(varchar,CAST(sb.taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs AS DECIMAL(12,3))) end 'igst', case when @pDc=2 then convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12,3))) end 'cgst', case when @pDc=2 then convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12,3))) end 'sgst', case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'cess' FROM " + subTable + " sb join itemsMaster im on sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId join " + masterTable + " sm on sm.srcId=sb.srcId JOIN units wu on im.unitId=wu.unitId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId where sm.account=1" + this.vegChar + interStateFilter + " and sm." + dateColumn + " BETWEEN @pFromDate AND @pToDate and ig.cyId in(select cyId from commodities where inventory in(@pInvry1,@pInvry2)) ORDER BY sm." + dateColumn + ",sb.srcId,sb.taxRate";
				sqlDataAdapter.SelectCommand = this.cmdT;
				sqlDataAdapter.Fill(dataSet);
				// Leaves cmdT without the date parameters for its next use.
				this.cmdT.Parameters.Clear();
				this.mainPgbar.Value = 175;
				// i starts at -1 and is raised before each use, so after the loop it is the last
				// filled row, or -1 when the query returns nothing.
				i = -1;
				n = 0;
				while (n < dataSet.Tables[0].Rows.Count)
				{
					dataRow = dataSet.Tables[0].Rows[n];
					i++;
					dataGridViewRow = this.g4.Rows[i];
					dataGridViewRow.Cells[this.sl4].Value = (n + 1).ToString();
					dataGridViewRow.Cells[this.nv4].Value = dataRow["invValue"].ToString();
					dataGridViewRow.Cells[this.hs4].Value = dataRow["hsn"].ToString();
					dataGridViewRow.Cells[this.pr4].Value = dataRow["Description"].ToString();
					dataGridViewRow.Cells[this.qy4].Value = dataRow["qty"].ToString();
					dataGridViewRow.Cells[this.tv4].Value = dataRow["taxValue"].ToString();
					dataGridViewRow.Cells[this.ig4].Value = dataRow["igst"].ToString();
					dataGridViewRow.Cells[this.cg4].Value = dataRow["cgst"].ToString();
					dataGridViewRow.Cells[this.sg4].Value = dataRow["sgst"].ToString();
					// The totals parse the same rounded text shown in the cells, so they add the
					// two-decimal values, not unrounded amounts.
					invValueTotal += decimal.Parse(dataRow["invValue"].ToString());
					taxValueTotal += decimal.Parse(dataRow["taxValue"].ToString());
					igstTotal += decimal.Parse(dataRow["igst"].ToString());
					n++;
				}
				// The grand total row sits directly after the last item row; with no item rows it
				// is row 0.
				i++;
				dataGridViewRow = this.g4.Rows[i];
				dataGridViewRow.Cells[this.hs4].Value = "GRAND TOTAL";
				dataGridViewRow.Cells[this.nv4].Value = invValueTotal.ToString(this.fmtStr2);
				dataGridViewRow.Cells[this.tv4].Value = taxValueTotal.ToString(this.fmtStr2);
				dataGridViewRow.Cells[this.ig4].Value = igstTotal.ToString(this.fmtStr2);
				// CGST and SGST totals are each half the IGST total, as in the per-line split: an
				// IGST total of 18.50 gives 9.25 each.
				dataGridViewRow.Cells[this.cg4].Value = (igstTotal / 2m).ToString(this.fmtStr2);
				dataGridViewRow.Cells[this.sg4].Value = (igstTotal / 2m).ToString(this.fmtStr2);
				dataGridViewRow.MinimumHeight = 30;
				dataGridViewRow.DefaultCellStyle.ForeColor = Color.Red;
				dataGridViewRow.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Bold);
				this.btnExcel4.Enabled = true;
				this.txtCaption4.Text = this.txtCaption.Tag.ToString() + " HSN PURCHASES " + (base.Tag.ToString().Contains("return") ? "RETURN " : "") + "REPORT [" + this.dtpFrom4.Text + " - " + this.dtpTo4.Text + "]";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			// Runs after success or a caught error, so the bar is hidden either way.
			this.mainPgbar.Visible = false;
		}
		/// <summary>
		/// Builds a date-wise report in g2: one row per date with purchase amount and tax for each
		/// tax rate, row totals, and a grand total row. It first reads the rates used in the period
		/// and maps each to a column pair, then reads the master entries, and for each entry
		/// fetches its detail lines by srcId and adds them into the current date's buckets.
		/// </summary>
		private void btnPurchaseSearch2_Click(object sender, EventArgs e)
		{
			this.mainPgbar.Visible = true;
			this.mainPgbar.Maximum = 200;
			this.mainPgbar.Value = 25;
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			DataSet dataSet = new DataSet();
			DataRow dataRow = null;
			DataGridViewRow dataGridViewRow = null;
			SqlDataReader sqlDataReader = null;
			decimal dayAmount = 0m;
			decimal dayTax = 0m;
			string text = "A";
			string rateList = "";
			string srcId = "0";
			int num = 0;
			int i = 0;
			int rateColumn = 0;
			int totalsColumn = 0;
			int j = 0;
			// taxRates[n,0] holds a rate as text and taxRates[n,1] its grid column; unused slots
			// are set to "" below so the lookup can call Equals on every slot.
			string[,] taxRates = new string[40, 2];
			decimal[] columnTotals = new decimal[16];
			decimal grandAmount = 0m;
			decimal grandTax = 0m;
			// Indexed by grid column: column c holds a rate's purchase amount for the current date
			// and c+1 its tax.
			decimal[,] dayAmounts = new decimal[1, this.g2.ColumnCount];
			string prevDate = "NA";
			string entryNos = "";
			try
			{
				num = 0;
				while (num < 40)
				{
					taxRates[num, 0] = "";
					taxRates[num, 1] = "";
					num++;
				}
				text = (base.Tag.ToString().Contains("return") ? "get_dealing_purReturn_taxRate_for_tax_report_between_dates" : "get_dealing_purchases_taxRate_for_tax_report_between_dates");
				this.cmdR.CommandText = text;
				this.cmdR.Parameters.Clear();
				this.cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = this.dtpFrom2.Value.ToLongDateString();
				this.cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = this.dtpTo2.Value.ToLongDateString();
				this.cmdR.Parameters.Add("@pInterState", SqlDbType.TinyInt).Value = this.cm.SelectedIndex.ToString();
				sqlDataReader = this.cmdR.ExecuteReader();
				// num ends as the index of the last rate read, one less than the count, or -1 when
				// no rate comes back.
				num = -1;
				this.mainPgbar.Value = 125;
				while (sqlDataReader.Read())
				{
					num++;
					taxRates[num, 0] = sqlDataReader["taxRate"].ToString();
					rateList = rateList + sqlDataReader["taxRate"].ToString() + "-";
					// The nth rate (from 0) gets columns 6+2n and 7+2n; rates beyond the seventh
					// get no column.
					if (num == 0)
					{
						taxRates[num, 1] = (6).ToString();
						this.g2.Columns[6].HeaderText = taxRates[num, 0] + "% Purch";
						this.g2.Columns[7].HeaderText = "Taxes";
					}
					else if (num == 1)
					{
						taxRates[num, 1] = (8).ToString();
						this.g2.Columns[8].HeaderText = taxRates[num, 0] + "% Purch";
						this.g2.Columns[9].HeaderText = "Taxes";
					}
					else if (num == 2)
					{
						taxRates[num, 1] = (10).ToString();
						this.g2.Columns[10].HeaderText = taxRates[num, 0] + "% Purch";
						this.g2.Columns[11].HeaderText = "Taxes";
					}
					else if (num == 3)
					{
						taxRates[num, 1] = (12).ToString();
						this.g2.Columns[12].HeaderText = taxRates[num, 0] + "% Purch";
						this.g2.Columns[13].HeaderText = "Taxes";
					}
					else if (num == 4)
					{
						taxRates[num, 1] = (14).ToString();
						this.g2.Columns[14].HeaderText = taxRates[num, 0] + "% Purch";
						this.g2.Columns[15].HeaderText = "Taxes";
					}
					else if (num == 5)
					{
						taxRates[num, 1] = (16).ToString();
						this.g2.Columns[16].HeaderText = taxRates[num, 0] + "% Purch";
						this.g2.Columns[17].HeaderText = "Taxes";
					}
					else if (num == 6)
					{
						taxRates[num, 1] = (18).ToString();
						this.g2.Columns[18].HeaderText = taxRates[num, 0] + "% Purch";
						this.g2.Columns[19].HeaderText = "Taxes";
					}
				}
				sqlDataReader.Close();
				// Puts the three total columns right after the last rate pair. With 3 rates num is
				// 2, so totalsColumn is 12: rates use 6-11, totals 12-14, and 15-22 are hidden.
				// With no rates it is 6.
				totalsColumn = 5 + (num + 1) * 2 + 1;
				// More than seven rates stop the report, since only columns 6-19 are laid out for
				// rate pairs.
				if (num > 6)
				{
					text = "System Prepares TAX REPORT for a Maximum of 7 Tax Rates including 0%.  You have made Purchases in " + num.ToString() + " Tax Rates during the selected Period [" + rateList.Substring(0, rateList.Length - 1) + "]";
					MessageBox.Show(text, "[PURCHASES BEYOND PERMISSIBLE RATES!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					this.g2.Columns[totalsColumn].HeaderText = "Total-Purchase";
					this.g2.Columns[totalsColumn + 1].HeaderText = "Total-Tax";
					this.g2.Columns[totalsColumn + 2].HeaderText = "Grand Total";
					for (j = 6; j < totalsColumn + 3; j++)
					{
						this.g2.Columns[j].Visible = true;
					}
					for (j = totalsColumn + 3; j <= 22; j++)
					{
						this.g2.Columns[j].Visible = false;
					}
					// The master procedure runs on cmdR with the date and interstate parameters
					// still attached from the rate query.
					text = (base.Tag.ToString().Contains("return") ? "get_purReturn_Master_for_tax_report_between_dates" : "get_purchases_Master_for_tax_report_between_dates");
					this.cmdR.CommandText = text;
					sqlDataAdapter.SelectCommand = this.cmdR;
					sqlDataAdapter.Fill(dataSet);
					sqlDataAdapter.Dispose();
					this.mainPgbar.Value = 175;
					this.g2.Rows.Clear();
					// Spare rows above the number of entries; the count is cut down later once the
					// number of dates is known.
					this.g2.RowCount = dataSet.Tables[0].Rows.Count + 5;
					// The maximum follows the row count because the bar's value is set to each
					// master row index below.
					this.mainPgbar.Maximum = this.g2.RowCount + 500;
					text = (base.Tag.ToString().Contains("return") ? "get_purReturn_Sub_for_tax_report_on_srcId" : "get_purchase_Sub_for_tax_report_on_srcId");
					this.cmdR.CommandText = text;
					this.cmdR.Parameters.Clear();
					// Two decimals when the format string is "{0:0.00}", three for any other.
					this.cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((this.fmtStr == "{0:0.00}") ? 2 : 3);
					// Its value is set per entry through Parameters[1], so this must stay the
					// second parameter added.
					this.cmdR.Parameters.Add("@pSrcId", SqlDbType.Int);
					i = -1;
					entryNos = "";
					// Empty vegChar sends "NA"; otherwise "%" and the second-to-last character of
					// vegChar, so "abc" sends "%b".
					this.cmdR.Parameters.Add("@pVegChar", SqlDbType.Char, 2).Value = (this.vegChar.Equals("") ? "NA" : ("%" + this.vegChar.Substring(this.vegChar.Length - 2, 1)));
					num = 0;
					while (num < dataSet.Tables[0].Rows.Count)
					{
						dataRow = dataSet.Tables[0].Rows[num];
						srcId = dataRow["srcId"].ToString();
						// A date change closes the previous date's row. This grouping needs the
						// master rows in date order; a date split by another date would get two
						// rows.
						if (!prevDate.Equals("NA") && !prevDate.Equals(dataRow["date"].ToString()))
						{
							i++;
							dataGridViewRow = this.g2.Rows[i];
							dataGridViewRow.Cells[0].Value = (i + 1).ToString();
							dataGridViewRow.Cells[this.dt2].Value = prevDate;
							// entryNos holds entry numbers, each led by a comma. Substring(1) drops
							// the first comma, so ",12,13" shows as "12,13".
							dataGridViewRow.Cells[this.en2].Value = entryNos.Substring(1);
							// Walks rate pairs 6/7 through 18/19; a pair with no purchase amount
							// that day stays blank.
							j = 6;
							while (j <= 18)
							{
								if (dayAmounts[0, j] > 0m)
								{
									dataGridViewRow.Cells[j].Value = dayAmounts[0, j].ToString(this.fmtStr2);
									dataGridViewRow.Cells[j + 1].Value = dayAmounts[0, j + 1].ToString(this.fmtStr2);
								}
								j += 2;
							}
							dataGridViewRow.Cells[totalsColumn].Value = dayAmount.ToString(this.fmtStr2);
							dataGridViewRow.Cells[totalsColumn + 1].Value = dayTax.ToString(this.fmtStr2);
							dataGridViewRow.Cells[totalsColumn + 2].Value = (dayAmount + dayTax).ToString(this.fmtStr2);
							dayAmount = 0m;
							dayTax = 0m;
							entryNos = "";
							// Clears all seven rate pairs before the next date starts adding.
							for (j = 6; j <= 19; j++)
							{
								dayAmounts[0, j] = 0m;
							}
						}
						this.cmdR.Parameters[1].Value = srcId;
						sqlDataReader = this.cmdR.ExecuteReader();
						// Each entry number is added with a leading comma, which the written row
						// trims.
						entryNos = entryNos + "," + dataRow["entryNo"].ToString();
						while (sqlDataReader.Read())
						{
							// Finds this line's column by exact text match of its rate against the
							// rates read earlier.
							for (j = 0; j < 40; j++)
							{
								if (taxRates[j, 0].Equals(sqlDataReader["taxRate"].ToString()))
								{
									rateColumn = int.Parse(taxRates[j, 1]);
									break;
								}
							}
							dayAmounts[0, rateColumn] = dayAmounts[0, rateColumn] + decimal.Parse(sqlDataReader["amount"].ToString());
							dayAmounts[0, rateColumn + 1] = dayAmounts[0, rateColumn + 1] + decimal.Parse(sqlDataReader["taxes"].ToString());
							dayAmount += decimal.Parse(sqlDataReader["amount"].ToString());
							dayTax += decimal.Parse(sqlDataReader["taxes"].ToString());
						}
						sqlDataReader.Close();
						prevDate = dataRow["date"].ToString();
						// Shows the master row index, which stays below the maximum of RowCount +
						// 500.
						this.mainPgbar.Value = num;
						num++;
					}
					// Writes the last date, which no date change follows; skipped when there were
					// no master rows.
					if (!prevDate.Equals("NA"))
					{
						i++;
						dataGridViewRow = this.g2.Rows[i];
						dataGridViewRow.Cells[0].Value = (i + 1).ToString();
						dataGridViewRow.Cells[this.dt2].Value = prevDate;
						dataGridViewRow.Cells[this.en2].Value = entryNos.Substring(1);
						j = 6;
						while (j <= 18)
						{
							if (dayAmounts[0, j] > 0m)
							{
								dataGridViewRow.Cells[j].Value = dayAmounts[0, j].ToString(this.fmtStr2);
								dataGridViewRow.Cells[j + 1].Value = dayAmounts[0, j + 1].ToString(this.fmtStr2);
							}
							j += 2;
						}
						dataGridViewRow.Cells[totalsColumn].Value = dayAmount.ToString(this.fmtStr2);
						dataGridViewRow.Cells[totalsColumn + 1].Value = dayTax.ToString(this.fmtStr2);
						dataGridViewRow.Cells[totalsColumn + 2].Value = (dayAmount + dayTax).ToString(this.fmtStr2);
					}
					num = 0;
					// Keeps one row per date plus two, so row i+1 becomes the grand total. With 4
					// dates i is 3, RowCount 6, total in row 4.
					this.g2.RowCount = i + 3;
					i = 0;
					// Sums each rate column over the date rows only, leaving out the two rows
					// after them.
					while (i < this.g2.RowCount - 2)
					{
						dataGridViewRow = this.g2.Rows[i];
						num = -1;
						j = 6;
						while (j < totalsColumn)
						{
							num++;
							// Blank cells are skipped. Slot num of columnTotals is column num+6, and the
							// at most 14 rate columns fit in its 16 slots.
							if (dataGridViewRow.Cells[j].Value != null && !dataGridViewRow.Cells[j].Value.ToString().Equals(""))
							{
								columnTotals[num] = columnTotals[num] + decimal.Parse(dataGridViewRow.Cells[j].Value.ToString());
							}
							j++;
						}
						i++;
					}
					i = 0;
					// The grand purchase and tax come from the per-date total columns over the
					// same date rows.
					while (i < this.g2.RowCount - 2)
					{
						dataGridViewRow = this.g2.Rows[i];
						if (!dataGridViewRow.Cells[totalsColumn].Value.ToString().Equals(""))
						{
							grandAmount += decimal.Parse(dataGridViewRow.Cells[totalsColumn].Value.ToString());
							grandTax += decimal.Parse(dataGridViewRow.Cells[totalsColumn + 1].Value.ToString());
						}
						i++;
					}
					this.mainPgbar.Value = this.mainPgbar.Maximum - 10;
					// Second row from the end, the row kept for the total when RowCount was set.
					i = this.g2.RowCount - 2;
					dataGridViewRow = this.g2.Rows[i];
					num = -1;
					dataGridViewRow.Cells[this.en2].Value = "GRAND TOTAL";
					j = 6;
					while (j < totalsColumn)
					{
						num++;
						dataGridViewRow.Cells[j].Value = columnTotals[num].ToString(this.fmtStr2);
						j++;
					}
					dataGridViewRow.Cells[totalsColumn].Value = grandAmount.ToString(this.fmtStr2);
					dataGridViewRow.Cells[totalsColumn + 1].Value = grandTax.ToString(this.fmtStr2);
					dataGridViewRow.Cells[totalsColumn + 2].Value = (grandAmount + grandTax).ToString(this.fmtStr2);
					this.g2.Rows[i].MinimumHeight = 30;
					this.g2.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
					this.g2.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Bold);
					this.txtCaption2.Text = this.txtCaption.Tag.ToString() + " DATEWISE PURCHASES " + (base.Tag.ToString().Contains("return") ? "RETURN " : "") + "REPORT [" + this.dtpFrom2.Text + " - " + this.dtpTo2.Text + "]";
					this.btnPdf2.Enabled = true;
					this.btnExcel2.Enabled = true;
					this.mainPgbar.Visible = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}
		/// <summary>
		/// Writes g3 to an A3 PDF under the configured printing media folder, named for sales or
		/// purchases, and opens it. Body font size and weight come from registryTable. A title
		/// table with the company lines and caption comes first, then the data table, whose header
		/// row repeats on each page and which ends with a GRAND TOTAL row.
		/// </summary>
		private void btnPdf9_Click(object sender, EventArgs e)
		{
			int i = 0;
			int j = 0;
			// k is the number of columns exported, columns 0 through gt3 or rd3 depending on
			// whether the form's Tag contains "sale".
			int k = this.Tag.ToString().Contains("sale") ? (this.gt3 + 1) : (this.rd3 + 1);
			DataGridViewRow dataGridViewRow = null;
			string value = "";
			string driveMsg = "";
			string contentBold = "0";
			int contentSize = 0;
			string fileName = (this.Tag.ToString().Contains("sale") ? "Sales" : "Purchases") + " Gst Report.pdf";
			string caption = this.txtCaption3.Text;
			Document document = new Document(PageSize.A3, 50f, 50f, 50f, 35f);
			FileStream fs = null;
			iTextSharp.text.Font font = FontFactory.GetFont(DbModule.pdfFontName, 20f, 1);
			iTextSharp.text.Font font2 = FontFactory.GetFont(DbModule.pdfFontName, 15f, 1);
			iTextSharp.text.Font font3 = FontFactory.GetFont(DbModule.pdfFontName, 10f, 1);
			try
			{
				// With neither key present contentSize stays 0 and contentBold "0".
				string cmdText = "select * from registryTable where fentry in('reportContentBold','reportContentSize')";
				this.cmdT.CommandText = cmdText;
				SqlDataReader sqlDataReader = this.cmdT.ExecuteReader();
				while (sqlDataReader.Read())
				{
					if (sqlDataReader[0].ToString().Equals("reportContentBold"))
					{
						contentBold = sqlDataReader[1].ToString();
					}
					else if (sqlDataReader[0].ToString().Equals("reportContentSize"))
					{
						contentSize = int.Parse(sqlDataReader[1].ToString());
					}
				}
				sqlDataReader.Close();
				string mediaPath = ConfigurationManager.AppSettings["printingMedia"];
				// Style 1 is bold and 0 normal; bold only when the registry value is exactly "1".
				iTextSharp.text.Font font4 = FontFactory.GetFont(DbModule.pdfFontName, (float)contentSize, contentBold.Equals("1") ? 1 : 0);
				PdfWriter instance;
				TwoColumnHeaderFooter pageEvent;
				try
				{
					// FileMode.Create replaces an existing file of the same name. The mail button
					// gets the file name only after the document has opened.
					instance = PdfWriter.GetInstance(document, fs = new FileStream(mediaPath + fileName, FileMode.Create));
					pageEvent = new TwoColumnHeaderFooter();
					instance.PageEvent = pageEvent;
					document.Open();
					this.btnSendMail.Tag = fileName;
					this.btnSendMail.Enabled = true;
				}
				catch (Exception ex)
				{
					// An error mentioning "privilege" gets the drive advice, any other shows its
					// message with the folder path. The return still runs the outer finally, which
					// releases the stream.
					driveMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
					MessageBox.Show((ex.ToString().Contains("privilege") ? driveMsg : (ex.Message.ToString() + " " + mediaPath + " [To Change this, See Printer Settings->Printing Media]")), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// Five-column title table; each title cell spans all five columns with no border.
				PdfPTable pdfPTable = new PdfPTable(5);
				pdfPTable.WidthPercentage = 100f;
				PdfPCell pdfPCell = new PdfPCell();
				pdfPCell = new PdfPCell(new Phrase(DbModule.companyName, font));
				pdfPCell.BorderWidth = 0f;
				pdfPCell.Colspan = 5;
				pdfPCell.HorizontalAlignment = 1;
				pdfPTable.AddCell(pdfPCell);
				pdfPCell = new PdfPCell(new Phrase(DbModule.secondLine, font3));
				pdfPCell.BorderWidth = 0f;
				pdfPCell.Colspan = 5;
				pdfPCell.HorizontalAlignment = 1;
				pdfPTable.AddCell(pdfPCell);
				pdfPCell = new PdfPCell(new Phrase("\n", font3));
				pdfPCell.BorderWidth = 0f;
				pdfPCell.Colspan = 5;
				pdfPTable.AddCell(pdfPCell);
				pdfPCell = new PdfPCell(new Phrase(caption, font2));
				pdfPCell.BorderWidth = 0f;
				pdfPCell.Colspan = 5;
				pdfPCell.HorizontalAlignment = 1;
				pdfPTable.AddCell(pdfPCell);
				string[] headers = new string[k];
				float[] colWidths = new float[k];
				j = 0;
				while (j < k)
				{
					headers[j] = this.g3.Columns[j].HeaderText;
					colWidths[j] = 0.75f;
					j++;
				}
				// Widths are relative, so column 3 gets 2.5 against 0.75 for plain columns.
				// Indexes up to 4 are set, so k must be at least 5.
				colWidths[0] = 0.5f;
				colWidths[1] = 1f;
				colWidths[3] = 2.5f;
				colWidths[4] = 1.25f;
				PdfPTable pdfPTable2 = new PdfPTable(k);
				pdfPTable2.WidthPercentage = 100f;
				pdfPTable2.SpacingBefore = 4f;
				pdfPTable2.SetWidths(colWidths);
				j = 0;
				while (j < k)
				{
					pdfPCell = new PdfPCell(new Phrase(headers[j]));
					pdfPCell.BackgroundColor = new BaseColor(204, 204, 204);
					pdfPCell.HorizontalAlignment = 1;
					pdfPTable2.AddCell(pdfPCell);
					j++;
				}
				pdfPTable2.HeaderRows = 1;
				int horizontalAlignment = 2;
				i = 0;
				// Stops before the last two rows, where the grand total sits; rows with an empty
				// serial cell are skipped.
				while (i < this.g3.RowCount - 2)
				{
					dataGridViewRow = this.g3.Rows[i];
					if (dataGridViewRow.Cells[this.sl3].Value != null)
					{
						j = 0;
						while (j < k)
						{
							// Column 0 is centred, columns 1-4 left-aligned and the rest
							// right-aligned.
							horizontalAlignment = ((j == 0) ? 1 : ((j < 5) ? 0 : 2));
							value = ((dataGridViewRow.Cells[j].Value != null) ? dataGridViewRow.Cells[j].Value.ToString() : "");
							pdfPCell = new PdfPCell(new Phrase(value, font4));
							pdfPCell.HorizontalAlignment = horizontalAlignment;
							pdfPTable2.AddCell(pdfPCell);
							j++;
						}
					}
					i++;
				}
				// The label spans five columns and the cells from nv3 up to k-1 follow, so the row
				// has exactly k cells when nv3 is 5.
				pdfPCell = new PdfPCell(new Phrase("GRAND TOTAL", font3));
				pdfPCell.Colspan = 5;
				pdfPCell.HorizontalAlignment = 1;
				pdfPTable2.AddCell(pdfPCell);
				dataGridViewRow = this.g3.Rows[this.g3.RowCount - 2];
				j = this.nv3;
				while (j < k)
				{
					value = ((dataGridViewRow.Cells[j].Value == null) ? "" : dataGridViewRow.Cells[j].Value.ToString());
					pdfPCell = new PdfPCell(new Phrase(value, font3));
					pdfPCell.HorizontalAlignment = 2;
					pdfPTable2.AddCell(pdfPCell);
					j++;
				}
				document.Add(pdfPTable);
				document.Add(pdfPTable2);
				// Closing writes out the file; starting its path as a process then opens it in the
				// program associated with PDF files.
				document.Close();
				Process process = new Process();
				this.lblFile.Text = mediaPath + fileName;
				ProcessStartInfo startInfo = new ProcessStartInfo(mediaPath + fileName);
				process.StartInfo = startInfo;
				process.Start();
			}
			catch (Exception ex2)
			{
				// The message is chosen by the exception text: a file in use asks to close the
				// open document, and access errors ask for another drive.
				if (ex2.ToString().Contains("used by another process"))
				{
					MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (ex2.ToString().Contains("required privilege") || ex2.ToString().Contains("UnauthorizedAccess"))
				{
					MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(ex2.Message.ToString());
				}
			}
			finally
			{
				// Closes the document only if still open, so the normal path's close is not
				// repeated, and releases the file stream on every path.
				try { if (document.IsOpen()) document.Close(); } catch (Exception) { }
				if (fs != null) fs.Dispose();
			}
		}
	}
}
