/*
 * Exports the figures shown on the TransactionSummary form's grids to report files, and fills a
 * detail grid when a summary row is clicked. Each export handler reads the company heading lines
 * from the database through cmdT and takes its output folder from the printingMedia app setting.
 * It then writes a file with a fixed name into that folder and opens it with the program
 * associated with its file type. Two handlers build .xls sheets with ExcelLibrary from g2 and g23,
 * and one builds an A4 PDF with iTextSharp from g3. Grid loops stop before the last grid row, and
 * errors are reported in message boxes rather than thrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using iTextSharp;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Management;
using ExcelLibrary;

namespace Welsaren
{
	public partial class TransactionSummary : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds IncExpMain.xls from g2: styled heading rows 1–5, column headers on row 7, data
		/// from row 8, then a GRAND TOTAL row whose amounts come from g22's column headers rather
		/// than being summed here.
		/// </summary>
		private void btnXLMain2_Click(object sender, EventArgs e)
		{
			int ii, a, b, c, c0, h;
			c0 = h = 0;
			string errmsg = "", addCol = "";
			string ctrlsFile = "", path = "", cName = "", cName2 = "", cName3 = "", s;


			ExcelDocument sh1 = new ExcelDocument();

			DataGridViewRow r;
			System.Drawing.Font f16b = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
			System.Drawing.Font f14b = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
			System.Drawing.Font f12b = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
			string a4 = "";
			string title = "INCOME & EXPENDITURE STATEMENT";
			addCol = "A/c Category:" + (cmbCategory.Text == "-Select One-" ? "GENERAL" : cmbCategory.Text) + " [Period " + dtpFrom.Text + " to " + dtpTo.Text + "]";
			try
			{
				// The query yields name/value pairs, and only the three company lines are used
				// here. The UNION needs registryTable to have two columns compatible with fentry
				// and entryvalue, or the query fails.
				ctrlsFile = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
				cmdT.CommandText = ctrlsFile;
				SqlDataReader tRec = cmdT.ExecuteReader();

				while (tRec.Read())
				{
					if (tRec[0].ToString().Equals("companyName"))
					{
						cName = tRec[1].ToString();
					}
					else if (tRec[0].ToString().Equals("secondLine"))
					{
						cName2 = tRec[1].ToString();
					}
					else if (tRec[0].ToString().Equals("thirdLine"))
					{
						cName3 = tRec[1].ToString();
					}
				}
				// Closing the reader before anything else runs on cmdT's connection keeps that
				// connection free for later commands.
				tRec.Close();
				// The setting is joined directly to the file name, so it must end with a
				// separator: "D:\Reports\" gives "D:\Reports\IncExpMain.xls".
				path = ConfigurationManager.AppSettings["printingMedia"];
				// c leaves out the grid's last row. h only sets how many columns the heading
				// styling covers.
				c = g2.RowCount - 1;
				h = g2.ColumnCount;
				// If the form is not hosted in a MainForm, this cast throws and the outer catch
				// reports it.
				sh1.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
				sh1.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

				sh1.ColumnWidth(0, 40);
				sh1.ColumnWidth(1, 300);
				sh1.ColumnWidth(2, 100);
				sh1.ColumnWidth(3, 100);

				// Rows 1 and 5 get the larger Verdana font and rows 2–4 the Arial one. All of them
				// are bold, dark red and centred across h columns.
				for (ii = 1; ii <= 5; ii++)
				{
					for (a = 0; a < h; a++)
					{
						if (ii == 1 || ii == 5)
						{
							sh1[ii, a].Font = f16b;
						}
						else
						{
							sh1[ii, a].Font = f14b;
						}
						sh1[ii, a].ForeColor = ExcelColor.DarkRed;
						sh1[ii, a].Alignment = ExcelLibrary.Alignment.Center;
					}
				}
				// Heading text goes only into column 2. The other styled cells in these rows stay
				// empty.
				sh1[1, 2].Value = cName;
				sh1[2, 2].Value = cName2;
				sh1[3, 2].Value = cName3;
				sh1.WriteCell(4, 2, "");
				sh1[5, 2].Font = f14b;
				sh1.WriteCell(5, 2, title + a4 + "[" + dtpFrom2.Text + " - " + dtpTo2.Text + "]");

				// Grid columns 1–4 map to sheet columns 0–3, so grid column 0 is never exported.
				// The sheet's first header is then replaced with "S#".
				for (b = 1; b <= 4; b++)
				{
					sh1[7, b - 1].Font = f12b;
					sh1[7, b - 1].Value = g2.Columns[b].HeaderText;
					sh1[7, b - 1].Alignment = ExcelLibrary.Alignment.Center;
				}
				sh1[7, 0].Value = "S#";
				ii = 0;
				c0 = 8;
				// Example: when g2.RowCount is 11, c is 10, so grid rows 0–9 fill sheet rows 8–17
				// and the total lands on row 18.
				while (ii < c)
				{
					r = g2.Rows[ii];

					for (a = 1; a <= 4; a++)
					{
						// Null cells become "" and get no formatting. A non-empty first column is
						// replaced by the position-based serial ii+1. Sheet columns 2 and 3 are
						// parsed as float, and any non-numeric text there throws and ends the
						// whole export in the outer catch.
						sh1[c0, a - 1].Value = r.Cells[a].Value != null ? r.Cells[a].Value.ToString() : "";
						if (!sh1[c0, a - 1].Value.ToString().Equals(""))
						{
							if (a - 1 == 0)
							{
								sh1[c0, a - 1].Value = (ii + 1).ToString();
								sh1[c0, a - 1].Format = "0";
								sh1[c0, a - 1].Alignment = ExcelLibrary.Alignment.Center;
							}
							else if (a == 3 || a == 4)
							{
								sh1[c0, a - 1].Value = float.Parse(sh1[c0, a - 1].Value.ToString());
								sh1[c0, a - 1].Format = "0.00";
								sh1[c0, a - 1].Alignment = ExcelLibrary.Alignment.Right;
							}
						}

					}
					ii++;
					c0++;
				}

				// The totals are read from g22's headers at columns 3 and 4, so those headers must
				// hold parseable numbers.
				sh1[c0, 1].Value = "GRAND TOTAL";
				sh1[c0, 1].Font = f14b;
				sh1[c0, 1].ForeColor = ExcelColor.DarkRed;

				for (b = 2; b <= 3; b++)
				{
					sh1[c0, b].Font = f14b;
					sh1[c0, b].ForeColor = ExcelColor.DarkRed;
					sh1[c0, b].Alignment = ExcelLibrary.Alignment.Right;
					sh1[c0, b].Value = float.Parse(g22.Columns[b + 1].HeaderText);
					sh1[c0, b].Format = "0.00";
				}

				// FileMode.Create overwrites any existing IncExpMain.xls. The save fails if the
				// file is held open or the folder cannot be written, and this inner catch handles
				// that.
				try
				{
					FileStream f = new FileStream(path + "IncExpMain.xls", FileMode.Create);
					sh1.Save(f);
					f.Close();
					Process p = new Process();
					ProcessStartInfo psi = new ProcessStartInfo(path + "IncExpMain.xls");
					p.StartInfo = psi;
					p.Start();
				}
				catch (Exception e9)
				{
					errmsg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
					// Errors whose text mentions "privilege" get the drive advice. Any other error
					// shows its message together with the configured path.
					MessageBox.Show(e9.ToString().Contains("privilege") ? errmsg : e9.Message.ToString()+" "+ path+" [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
			}
			catch (Exception e3)
			{
				// The text after " Line: " is the exception's Source, the name of the application
				// or assembly that raised it.
				s = "Error: ";
				s = s + e3.Message;
				s = s + " Line: ";
				s = s + e3.Source;

				MessageBox.Show(s, "Error");
			}

		}

		/// <summary>
		/// Builds IncExpSub.xls from the detail grid g23, exporting its columns 0..h-1 directly.
		/// Unlike the main export, it computes the grand totals itself by summing the cells.
		/// </summary>
		private void btnXLSub2_Click(object sender, EventArgs e)
		{
			int ii, a, b, c, c0, h;
			c0 = h = 0;
			string errmsg = "", addCol = "";
			string ctrlsFile = "", path = "", cName = "", cName2 = "", cName3 = "", s;
			float[] sums = new float[27];
			ExcelDocument sh1 = new ExcelDocument();

			DataGridViewRow r;
			System.Drawing.Font f16b = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
			System.Drawing.Font f14b = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
			System.Drawing.Font f12b = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
			string a4 = "";
			string title = "TRANSACTION DETAILS";
			// With no current row or a null cell at index ac, the exception is swallowed, addCol
			// stays "", and row 5 is written blank.
			try
			{
				addCol = "A/c Name:" + (g2.CurrentRow.Cells[ac].Value.ToString() + " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]");
			}
			catch (Exception)
			{

			}
			try
			{
				ctrlsFile = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
				cmdT.CommandText = ctrlsFile;
				SqlDataReader tRec = cmdT.ExecuteReader();
				while (tRec.Read())
				{
					if (tRec[0].ToString().Equals("companyName"))
					{
						cName = tRec[1].ToString();
					}
					else if (tRec[0].ToString().Equals("secondLine"))
					{
						cName2 = tRec[1].ToString();
					}
					else if (tRec[0].ToString().Equals("thirdLine"))
					{
						cName3 = tRec[1].ToString();
					}
				}
				tRec.Close();
				path = ConfigurationManager.AppSettings["printingMedia"];
				c = g23.RowCount-1;
				// If g2's current row has a value below 4 in column 1, only four columns are
				// exported; otherwise every g23 column is. For example, 2 gives h = 4 and 7 gives
				// g23.ColumnCount. Text that is not an integer throws into the outer catch.
				h = int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) < 4 ? 4 : g23.ColumnCount;
				sh1.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
				sh1.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
				sh1.ColumnWidth(0, 50);
				sh1.ColumnWidth(1, 150);
				sh1.ColumnWidth(2, 250);
				// Columns 0–2 have fixed widths, and each amount column from 3 up gets width 100.
				for (b = 3; b < h; b++)
				{
					sh1.ColumnWidth(b, 100);
				}
				for (ii = 1; ii <= 5; ii++)
				{
					for (a = 0; a < h; a++)
					{
						sh1[ii, a].Font = ii == 1 || ii == 5 ? f16b : f14b;
						sh1[ii, a].ForeColor = ExcelColor.DarkRed;
						sh1[ii, a].Alignment = ExcelLibrary.Alignment.Center;
					}
				}
				sh1[1, 2].Value = cName;
				sh1[2, 2].Value = cName2;
				sh1.WriteCell(4, 2, title + a4 + "[" + dtpFrom.Text + " - " + dtpTo.Text + "]");
				sh1.WriteCell(4, 2, "");
				sh1[5, 2].Font = f14b;
				sh1.WriteCell(5, 2, addCol);

				// Header texts are copied one-to-one from g23. Columns 1 and 2 are left-aligned
				// and the rest centred.
				for (b = 0; b < h; b++)
				{
					sh1[7, b].Font = f12b;
					sh1[7, b].Value = g23.Columns[b].HeaderText;
					sh1[7, b].Alignment = (b == 1 || b == 2) ? ExcelLibrary.Alignment.Left : ExcelLibrary.Alignment.Center;
				}
				ii = 0;
				c0 = 8;
				while (ii < c)
				{
					r = g23.Rows[ii];
					// Column 0 becomes the integer serial ii+1. Each column from 3 up is parsed to
					// float, formatted "0.00" and added to sums[b]. sums has 27 slots, so only
					// column indexes up to 26 fit. Example: 10.5 and 4.25 in column 3 give sums[3]
					// = 14.75.
					for (b = 0; b < h; b++)
					{
						sh1[c0, b].Value = r.Cells[b].Value != null ? r.Cells[b].Value.ToString() : "";
						if (!sh1[c0, b].Value.ToString().Equals(""))
						{
							if (b == 0)
							{
								sh1[c0, b].Value = ii + 1;
								sh1[c0, b].Format = "0";
								sh1[c0, b].Alignment = ExcelLibrary.Alignment.Center;
							}
							else if (b >= 3)
							{
								sh1[c0, b].Value = float.Parse(sh1[c0, b].Value.ToString());
								sh1[c0, b].Format = "0.00";
								sh1[c0, b].Alignment = ExcelLibrary.Alignment.Right;
								sums[b] = sums[b] + float.Parse(sh1[c0, b].Value.ToString());
							}
						}

					}
					ii++;
					c0++;
				}

				sh1[c0, 1].Value = "GRAND TOTAL";
				sh1[c0, 1].Font = f14b;
				sh1[c0, 1].ForeColor = ExcelColor.DarkRed;

				for (b = 3; b < h; b++)
				{
					sh1[c0, b].Font = f14b;
					sh1[c0, b].ForeColor = ExcelColor.DarkRed;
					sh1[c0, b].Alignment = ExcelLibrary.Alignment.Right;
					// Totals are written as text through the fmtStr pattern, not as numbers, so
					// the cell holds a string.
					sh1[c0, b].Value = String.Format(fmtStr, sums[b]);
					sh1[c0, b].Format = "0.00";
				}
				try
				{
					FileStream f = new FileStream(path + "IncExpSub.xls", FileMode.Create);
					sh1.Save(f);
					f.Close();
					Process p = new Process();
					ProcessStartInfo psi = new ProcessStartInfo(path + "IncExpSub.xls");
					p.StartInfo = psi;
					p.Start();
				}
				catch (Exception e9)
				{
					errmsg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
					MessageBox.Show(e9.ToString().Contains("privilege") ? errmsg : e9.Message.ToString()+" "+path+" [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
			}
			catch (Exception e3)
			{
				s = "Error: ";
				s = s + e3.Message;
				s = s + " Line: ";
				s = s + e3.Source;

				MessageBox.Show(s, "Error");
			}

		}

		/// <summary>
		/// Loads the detail rows for the clicked g3 entry into g33 and puts their grand total in
		/// g34's header. The g3 sub-export buttons are disabled while this runs and re-enabled only
		/// when it finishes. On any exception the catch does nothing, so the buttons stay disabled
		/// and the progress bar stays visible.
		/// </summary>
		private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			SqlDataAdapter d = new SqlDataAdapter();
			DataSet ds = new DataSet();

			mainPgbar.Visible = true;
			mainPgbar.Maximum = 200;
			mainPgbar.Value = 100;

			int rr = 0;
			int r1 = 0;

			decimal sum3 = 0;

			DataGridViewRow desc;

			btnPdfSub3.Enabled = false;
			btnXLSub3.Enabled = false;
			try
			{
				// Header clicks arrive with RowIndex -1 and are ignored. The type id is read from
				// g3.CurrentRow, not from e.RowIndex.
				if (e.RowIndex >= 0 && e.RowIndex <= g3.RowCount - 1)
				{
					cmdR.CommandText = "get_demandregister_sub_between_dates";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom2.Value.ToLongDateString();
					cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo2.Value.ToLongDateString();
					cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value = g3.CurrentRow.Cells[1].Value.ToString();
					// @pDc is 2 when fmtStr is exactly "{0:0.00}" and 3 for any other pattern.
					cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
					d.SelectCommand = cmdR;
					d.Fill(ds);
					d.Dispose();
					g33.DataSource = ds.Tables[0];
					mainPgbar.Value = 190;
					// Widths are percentages of tabMain3's width. At 800 px the columns get 40,
					// 200, 160 and 360, which is 95% in all. r1 is reused as the row index below.
					r1 = tabMain3.Width;
					g33.Columns[0].Width = (r1 * 5) / 100;
					g33.Columns[1].Width = (r1 * 25) / 100;
					g33.Columns[2].Width = (r1 * 20) / 100;
					g33.Columns[3].Width = (r1 * 45) / 100;
					// g34 copies g33's column count and widths, so its header texts line up under
					// g33 as a totals row.
					g34.ColumnCount = g33.ColumnCount;
					for (rr = 0; rr < g33.ColumnCount; rr++)
					{
						g34.Columns[rr].Width = g33.Columns[rr].Width;
					}
					// Serials in column 0 overwrite what the procedure returned. Column 2 is
					// summed as decimal, and a null or non-numeric cell throws into the silent
					// catch.
					for (r1 = 0; r1 < g33.Rows.Count - 1; r1++)
					{
						desc = g33.Rows[r1];
						desc.Cells[0].Value = (r1 + 1).ToString();
						sum3 = sum3 + decimal.Parse(desc.Cells[2].Value.ToString());
					}
					g33.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					g33.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					g34.Columns[1].HeaderText = "GRAND TOTAL";
					// The total is shown with thousands separators, so 12345.5 appears as
					// "12,345.50".
					g34.Columns[2].HeaderText = sum3.ToString("#,##0.00");
					g34.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					g34.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
					mainPgbar.Visible = false;

					btnPdfSub3.Enabled = true;
					btnXLSub3.Enabled = true;

				}
			}
			catch (Exception)
			{ }

		}

		/// <summary>
		/// Builds IncMain.pdf from g3. A five-column heading table holds full-width centred title
		/// lines, and a three-column table lists serial, description and amount, ending with a
		/// grand total row.
		/// </summary>
		private void btnPdfMain3_Click(object sender, EventArgs e)
		{

			int rr, r1, r2;
			rr = r1 = r2 = 0;
			DataGridViewRow desc;
			string s, path, cName, cName2, cName3, UName;
			path = cName = cName2 = cName3 = UName = s = "";
			string mName1 = "INCOME SUMMARY STATEMENT";
			// These defaults apply when the registry rows are missing. A non-numeric
			// reportContentSize makes int.Parse throw into the catch.
			string reportContentBold = "0";
			int reportContentSize = 0;
			string addCol = "A/c Category:" + (cmbCategory2.Text == "-Select One-" ? "GENERAL" : cmbCategory2.Text)
				+ " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]";
			Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
			iTextSharp.text.Font myFont = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
			iTextSharp.text.Font myFont2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.NORMAL);
			iTextSharp.text.Font myFont2B = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
			iTextSharp.text.Font myFont3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
			iTextSharp.text.Font myFont3B = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
			iTextSharp.text.Font myFont4 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
			try
			{
				s = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
				cmdT.CommandText = s;
				SqlDataReader tRec = cmdT.ExecuteReader();
				while (tRec.Read())
				{
					if (tRec[0].ToString().Equals("companyName"))
					{
						cName = tRec[1].ToString();
					}
					else if (tRec[0].ToString().Equals("secondLine"))
					{
						cName2 = tRec[1].ToString();
					}
					else if (tRec[0].ToString().Equals("thirdLine"))
					{
						cName3 = tRec[1].ToString();
					}
					else if (tRec[0].ToString().Equals("reportContentBold"))
					{
						reportContentBold = tRec[1].ToString();
					}
					else if (tRec[0].ToString().Equals("reportContentSize"))
					{
						reportContentSize = int.Parse(tRec[1].ToString());
					}
				}
				tRec.Close();
				path = ConfigurationManager.AppSettings["printingMedia"];
				iTextSharp.text.Font myFont5 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
				// FileMode.Create overwrites IncMain.pdf. If the file is open elsewhere, opening
				// the stream fails, and the catch reports it as "used by another process".
				PdfWriter writer = PdfWriter.GetInstance(document, new System.IO.FileStream(path + "IncMain.pdf", System.IO.FileMode.Create));
				TwoColumnHeaderFooter line = new TwoColumnHeaderFooter();
				writer.PageEvent = line;

				document.Open();
				// Every heading cell spans all five columns, so each one is a full-width line.
				// HorizontalAlignment 1 centres it, and the blank cells with Rowspan 2 add
				// vertical gaps.
				PdfPTable heading = new PdfPTable(5);
				heading.WidthPercentage = 100;
				PdfPCell myCell = new PdfPCell();
				myCell = new PdfPCell(new Phrase(cName, myFont));
				myCell.BorderWidth = 0;
				myCell.Colspan = 5;
				myCell.HorizontalAlignment = 1;
				heading.AddCell(myCell);
				myCell = new PdfPCell(new Phrase(cName2, myFont3B));
				myCell.BorderWidth = 0;
				myCell.Colspan = 5;
				myCell.HorizontalAlignment = 1;
				heading.AddCell(myCell);
				for (rr = 0; rr < 2; rr++)
				{
					myCell = new PdfPCell(new Phrase("", myFont3B));
					myCell.BorderWidth = 0;
					myCell.Colspan = 5;
					myCell.Rowspan = 2;
					myCell.HorizontalAlignment = 1;
					heading.AddCell(myCell);
				}
				myCell = new PdfPCell(new Phrase(mName1, myFont2B));
				myCell.BorderWidth = 0;
				myCell.Colspan = 5;
				myCell.HorizontalAlignment = 1;
				heading.AddCell(myCell);
				myCell = new PdfPCell(new Phrase(addCol, myFont4));
				myCell.BorderWidth = 0;
				myCell.Colspan = 5;
				myCell.HorizontalAlignment = 1;
				heading.AddCell(myCell);
				for (rr = 0; rr < 1; rr++)
				{
					myCell = new PdfPCell(new Phrase("", myFont3B));
					myCell.BorderWidth = 0;
					myCell.Colspan = 5;
					myCell.Rowspan = 2;
					myCell.HorizontalAlignment = 1;
					heading.AddCell(myCell);
				}

                // The relative widths 2 : 10.25 : 3 give about 13%, 67% and 20% of the page width.
                PdfPTable itemTable = new PdfPTable(3);
				itemTable.WidthPercentage = 100;
				itemTable.SetWidths(new float[] { 2f, 10.25f, 3f }); //widths 
				itemTable.SpacingBefore = 4f;
				// Headers come from g3 columns 0, 2 and 3. Column 1, which holds the type id the
				// cell-click handler sends to the procedure, is not printed.
				string[] hh = { g3.Columns[0].HeaderText, g3.Columns[2].HeaderText, g3.Columns[3].HeaderText };
				for (r1 = 0; r1 < 3; r1++)
				{
					myCell = new PdfPCell(new Phrase(hh[r1]));
					myCell.BackgroundColor = new BaseColor(204, 204, 204);
					myCell.HorizontalAlignment = 1;
					itemTable.AddCell(myCell);
				}
				// HeaderRows = 1 makes the grey header row repeat on every page the table spans.
				r2 = 0;itemTable.HeaderRows = 1;
				// Rows whose first cell is null are skipped, and r2 counts only the printed rows
				// so the serials stay consecutive. A null description or amount cell throws.
				for (r1 = 0; r1 < g3.RowCount-1; r1++)
				{
					desc = g3.Rows[r1];
					if (desc.Cells[0].Value != null)
					{
						r2++;
						myCell = new PdfPCell(new Phrase(r2.ToString(), myFont5));
						myCell.HorizontalAlignment = Element.ALIGN_CENTER;
						itemTable.AddCell(myCell);
						myCell = new PdfPCell(new Phrase(desc.Cells[2].Value.ToString(), myFont5));
						itemTable.AddCell(myCell);
						s = decimal.Parse(desc.Cells[3].Value.ToString()).ToString("#,##0.00");
						myCell = new PdfPCell(new Phrase(s, myFont5));
						myCell.HorizontalAlignment = Element.ALIGN_RIGHT;
						itemTable.AddCell(myCell);
					}
				}
				BaseColor baseColor7 = new BaseColor(204, 204, 204);
				myCell = new PdfPCell(new Phrase("GRAND TOTAL", myFont3B));
				myCell.BackgroundColor = baseColor7;
				myCell.Colspan = 2;
				myCell.HorizontalAlignment = 1;
				itemTable.AddCell(myCell);
				// The grand total is g32's column 3 header text, used as it stands and not
				// recomputed from the printed rows.
				myCell = new PdfPCell(new Phrase(g32.Columns[3].HeaderText, myFont3B));
				myCell.BackgroundColor = baseColor7;
				myCell.HorizontalAlignment = Element.ALIGN_RIGHT;
				itemTable.AddCell(myCell);
				// Both tables must be added before Close, which finishes the file before it is
				// opened below.
				document.Add(heading);
				document.Add(itemTable);
				document.Close();

				Process webSite = new Process();
				ProcessStartInfo webSigtIn = new ProcessStartInfo(path + "IncMain.pdf");
				webSite.StartInfo = webSigtIn;
				webSite.Start();
			}
			catch (Exception ed)
			{
				// Errors are sorted by their text: a locked file, denied access, or anything else,
				// which shows the raw message.
				if (ed.ToString().Contains("used by another process"))
				{
					MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				else if (ed.ToString().Contains("required privilege") || ed.ToString().Contains("UnauthorizedAccess"))
				{
					MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				else
				{
					MessageBox.Show(ed.Message.ToString());
				}
			}
		}
	}
}
