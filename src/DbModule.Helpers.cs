/*
 * Shared state and helpers used across the application's screens. The static fields hold login,
 * firm and company settings, which the helpers below read, such as removeSale's location and user
 * and sendMail2's company name and key. Most helpers run SQL through the shared commands cmdT and
 * cmdR and the connection con. Several of them also build their own SqlCommand on con, and each
 * closes its reader before the next one opens. The entry-number helpers take a number such as
 * "INV099" apart into text and digits and step the digits up or down, while removeSale uses
 * downEntryNo inside its transaction. Most helpers catch every exception and return their starting
 * value, such as "0", 0 or the given number, so a failure looks like an empty result to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.IO;
using System.Xml;
using System.Configuration;
using System.Net.Mail;
using ADODB;
using CDO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Management;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime.CompilerServices;
using iTextSharp.text.pdf;
using ExcelLibrary.SpreadSheet;

namespace Welsaren
{
    public static partial class DbModule{
        public static int loginUserId = 0;
        public static int trialCount = 9;
        public static bool runStartupForm = true;
        /// <summary>
        /// The location that removeSale uses when it gives stock back and deletes the bill.
        /// </summary>
        public static int loginLocationId = 1;
        public static int firmId = 1;
        /// <summary>
        /// When true, removeSale's Remove also deletes the bill's cylinder rows. Cancel never does.
        /// </summary>
        public static bool gasAgency = false;
        public static bool loginSuccess = true;
        public static bool medimate = false;
        /// <summary>
        /// The fee mode of an OP booking, from 1: free casualty, new case, re-consult, in patient,
        /// direct consult, free follow-up, unpaid.
        /// </summary>
        public enum feeMode { FC = 1, NC, RF, IP, CF, FF, UX }
        public static bool showPageNoPdf = true;
        public static bool fixedFutor = false;

        public static bool charityAc = false;
        public static bool trading = true;
        public static bool rensalin = true;
        public static bool online = false;

        public static string futor = "";
        public static string sqlmode = "0";
        public static string versionNo = "9.8.79";
        public static string ePatientNo = "";

        /// <summary>
        /// Passphrase that sendMail2 uses to decrypt the stored email password. CreateDES derives
        /// the 3DES key from an MD5 hash of this text, so a different passphrase cannot decrypt
        /// passwords stored under this one.
        /// </summary>
        public static string key = "ENCRYPTION_KEY_PLACEHOLDER";
        public static string gCurrency = "Rs";
        public static string fversion = "P";
        public static string mainCaption = "";
        /// <summary>
        /// Title-cased into the sender name and the subject of every mail that sendMail2 sends.
        /// </summary>
        public static string companyName = "";
        public static string secondLine = "NA";
        public static string thirdLine = "NA";
        public static string dealsIn = "NA";
        public static string dealerName = "NA";

        public static string dfLocation = "";
        public static string zeroLine = "";
        public static string pdfFontName = "";

        /// <summary>
        /// Written before the procedure name in checkAndRemoveProc's DROP statement. The existence
        /// check there always looks in schema dbo, whatever this holds.
        /// </summary>
        public static string dbo = "";

        /// <summary>
        /// Get a Single field from any Table (Used only for Non_Critical field values...)
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static string getSingleFieldT(string tableName, string fieldName, string condition)
        {
            // Defaults to "0", which is returned when no row matches, when the first column is
            // NULL, or when the query fails. Only column 0 of the first row is read.
            string opResult = "0";
            SqlDataReader dr = null;
            try
            {
                // The three arguments are pasted into the SQL as given, so condition must be a
                // complete predicate. For example,
                // ("registryTable","entryValue","fentry='slNoFollowsYear'") runs SELECT entryValue
                // FROM registryTable WHERE fentry='slNoFollowsYear'.
                cmdT.CommandText = "SELECT " + fieldName + " FROM " + tableName + " WHERE " + condition + "";
                dr = cmdT.ExecuteReader();
                if (dr.Read())
                {
                    if (dr[0] != DBNull.Value)
                    {
                        opResult = dr[0].ToString();
                    }
                }
                // The reader has to be closed before the next command on this connection opens
                // one. SqlClient allows only one open reader per connection unless MARS is
                // enabled.
                dr.Close();
            }
            catch (Exception ex)
            {
            }
            return opResult;
        }

        /// <summary>
        /// To Get Opening Balance for (Options - DateRange with Location/without Location) Reports
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="d"></param>
        /// <param name="locationId"></param>
        /// <param name="catId"></param>
        /// <param name="srcId"></param>
        /// <returns></returns>
        public static decimal getOpeningBalance(int accId, string d, int locationId, int catId, int srcId)
        {
            decimal opBalance = 0;
            string opEntry = "";
            string opDate = "";
            // opEntry is "Y" only when d falls exactly on the cutoff date or on the first day of
            // the financial year. Any other date gives "N". DateTime.Parse reads d in the current
            // culture.
            opEntry = ((DateTime.Parse(d).CompareTo(CModule.cutoffdate) == 0) || (DateTime.Parse(d).CompareTo(CModule.beginFinYear) == 0)) ? "Y" : "N";
            try
            {
                // On a "Y" date the opening is taken from d itself. Otherwise it is taken from the
                // start of the financial year, and the procedure adds movements up to @pDate.
                opDate = (opEntry.Equals("Y")) ? DateTime.Parse(d).ToLongDateString() : CModule.beginFinYear.ToLongDateString();
                cmdR.CommandText = "get_openingbalance";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                cmdR.Parameters.Add("@pOpDate", SqlDbType.SmallDateTime).Value = opDate;
                // The procedure sums up to the day before d, so a report starting on d opens with
                // everything before it.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(d).AddDays(-1).ToLongDateString();
                cmdR.Parameters.Add("@pOpEntry", SqlDbType.Char).Value = opEntry;
                cmdR.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                // A NULL scalar or non-numeric text throws here, and the catch below leaves the
                // balance at 0.
                opBalance = decimal.Parse(cmdR.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
            }
            return opBalance;
        }

        /// <summary>
        /// To Get Cash in Bank Opening Balance for (Options - DateRange with Location/without Location) Reports
        /// </summary>
        /// <param name="d"></param>
        /// <param name="locationId"></param>
        /// <param name="catId"></param>
        /// <returns></returns>
        public static decimal getOpeningBalanceBank(string d, int locationId, int catId)
        {
            decimal opBalance = 0;
            string opEntry = "";
            string opDate = "";
            // Same date rule as getOpeningBalance: "Y" only on the cutoff date or the
            // financial-year start.
            opEntry = ((DateTime.Parse(d).CompareTo(CModule.cutoffdate) == 0) || (DateTime.Parse(d).CompareTo(CModule.beginFinYear) == 0)) ? "Y" : "N";
            try
            {
                opDate = (opEntry.Equals("Y")) ? DateTime.Parse(d).ToLongDateString() : CModule.beginFinYear.ToLongDateString();
                cmdR.CommandText = "get_openingbalance_bank";
                cmdR.Parameters.Clear();
                // Selects accounts by the fixed sub-head text instead of an account id, so every
                // account under that sub-head is summed together.
                cmdR.Parameters.Add("@pBankSubHead", SqlDbType.VarChar).Value = "CASH AT BANK";
                cmdR.Parameters.Add("@pOpDate", SqlDbType.SmallDateTime).Value = opDate;
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(d).AddDays(-1).ToLongDateString();
                cmdR.Parameters.Add("@pOpEntry", SqlDbType.Char).Value = opEntry;
                cmdR.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
                // The scalar text is parsed as a decimal, so anything that is not a number falls
                // to the catch.
                opBalance = decimal.Parse(cmdR.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // decimal.Parse's format error carries "Input string" in its message, and that
                // case gets the overflow advice. Any other error shows its own message. Either
                // way, 0 is returned.
                if (ex.Message.ToString().Contains("Input string"))
                {
                    MessageBox.Show("Amount is Too High/Low.. [Check Ledger/Payment Page of this Customer/Supplier\n, then Re-run/Edit all of its Bill/Invoice Entries]", "[Arithmetc Overflow Error!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            return opBalance;
        }

        /// <summary>
        /// To get Opening Balance of an Account up to the given date
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="d"></param>
        /// <param name="locationId"></param>
        /// <returns></returns>
        public static float openingBalance(int accId, DateTime d, int locationId)
        {
            float f = 0;
            string opEntry = "";
            SqlDataReader dr = null;
            // The sense is the reverse of the two methods above: "N" when d is exactly the
            // financial-year start, and "Y" for every other date.
            opEntry = (d.CompareTo(CModule.beginFinYear) == 0) ? "N" : "Y";
            try
            {
                cmdR.CommandText = "get_openingbalance";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                cmdR.Parameters.Add("@pOpDate", SqlDbType.SmallDateTime).Value = CModule.beginFinYear.ToLongDateString();
                // Unlike getOpeningBalance, d itself is passed, not the day before, and the
                // opening date is always the start of the financial year.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = d;
                cmdR.Parameters.Add("@pOpEntry", SqlDbType.Char).Value = opEntry;
                dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    // Reads the column opBalance from the first row only. No row or an unparsable
                    // value leaves 0.
                    f = float.Parse(dr["opBalance"].ToString());
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return f;
        }

        /// <summary>
        /// Get 'Next' Entry Number for any location from registrytable
        /// </summary>
        /// <param name="entryNo"></param>
        /// <param name="locationId"></param>
        /// <returns></returns>
        public static string getEntryNoWithYear(string entryNo, int locationId)
        {
            // Builds its own stored-procedure command on con instead of using the shared ones. The
            // value it reads is the last number issued for entryNo at locationId.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            string fValue = "";
            SqlDataReader dr = null;
            string slNoFollowsYear = "0";
            try
            {
                // The setting is read before dr is opened. getSingleFieldT opens and closes its
                // own reader on the same connection, which could not happen while dr is still
                // open. A missing setting gives "0".
                slNoFollowsYear = getSingleFieldT("registryTable", "entryValue", "fentry='slNoFollowsYear'");
                cmd.Connection = con;
                cmd.CommandText = "select_entryValue_fromlocation";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@pFentry", SqlDbType.VarChar).Value = entryNo;
                cmd.Parameters.Add("@pLocationId", SqlDbType.Int).Value = locationId;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    fValue = dr["entryValue"].ToString();
                }

                string textPart = "";
                string numericPart = "0";
                int i;
                // Scans from the right. Each digit moves textPart to everything before it, and the
                // first non-digit ends the scan with numericPart holding the digits after it. For
                // "INV/25" this gives textPart "INV/" and numericPart "25".
                for (i = fValue.Length - 1; i >= 0; i--)
                {
                    char c = Convert.ToChar(fValue.Substring(i, 1));
                    if (char.IsDigit(c) == false)
                    {
                        numericPart = fValue.Substring(i + 1);
                        break;
                    }
                    textPart = fValue.Substring(0,  i );
                }
                // When the scan runs off the left end, the whole value was digits, or it was
                // empty. Then numericPart takes the whole string, as in "41", with textPart left
                // "".
                if ((i < 0) && (numericPart == "0"))
                {
                    numericPart = fValue.Substring(0, fValue.Length);
                }

                // With the setting at "1" the trailing digits step: "25/7" becomes "25/8".
                // Otherwise a slash in the text part makes the number before the slash step
                // instead: "25/7" becomes "26/7".
                if (slNoFollowsYear == "1")
                {
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }
                else if ((textPart.Contains("/")))
                {
                    // Drops the trailing slash so that only the number before it is parsed. A text
                    // part that is not a number throws, and the read value comes back unchanged.
                    textPart = textPart.Substring(0, textPart.Length - 1);
                   
                    textPart = (int.Parse(textPart) + 1).ToString() + "/";
                }
                else
                {
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }

                // A value that ends in a non-digit leaves numericPart "". The int.Parse above then
                // throws, and the value read from the table is returned as it was.
                fValue = textPart + numericPart;


            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            // When the read found no row, fValue stays "". The parse of an empty numericPart then
            // throws, so "" is returned.
            return fValue;
        }

        /// <summary>
        /// WITH YEAR MANAGEMENT CODE - Get 'Next' Entry Number from the given Entry Number
        /// (This is called several times, in postdate entry, pick up and carrying forward entries)
        /// </summary>
        /// <param name="entryNo"></param>
        /// <param name="slNoFollowsYear"></param>
        /// <returns></returns>
        public static string getEntryNoWithYear2(string entryNo, string slNoFollowsYear)
        {
            // The same split and step as getEntryNoWithYear, but on the number the caller gives
            // and with the slNoFollowsYear value the caller gives. No database call is made, so it
            // can be repeated cheaply over a run of entries.
            string fValue = entryNo;
            try
            {
                string textPart = "";
                string numericPart = "0";
                int i;
                for (i = fValue.Length - 1; i >= 0; i--)
                {
                    char c = Convert.ToChar(fValue.Substring(i, 1));
                    if (char.IsDigit(c) == false)
                    {
                        numericPart = fValue.Substring(i + 1);
                        break;
                    }
                    textPart = fValue.Substring(0, i);
                }
                if ((i < 0) && (numericPart == "0"))
                {
                    numericPart = fValue.Substring(0, fValue.Length);
                }

                // For example, "25/7" gives "25/8" when the setting is "1" and "26/7" otherwise. A
                // plain "41" gives "42" either way.
                if (slNoFollowsYear == "1")
                {
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }
                else if ((textPart.Contains("/")))
                {
                    textPart = textPart.Substring(0, textPart.Length - 1);
                   
                    textPart = (int.Parse(textPart) + 1).ToString() + "/";
                }
                else
                {
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }

                fValue = textPart + numericPart;


            }
            catch (Exception ex)
            {
            }
            return fValue;
        }

        /// <summary>
        /// Get 'Next' RefNo from the given RefNo, following the slNoFollowsYear setting of registrytable
        /// (This is called several times, in postdate entry, pick up and carrying forward entries)
        /// </summary>
        /// <param name="entryNo"></param>
        /// <returns></returns>
        public static string getNetRefNoWithYear(string entryNo)
        {
            // Reads the setting on each call, then steps entryNo exactly as getEntryNoWithYear2
            // does.
            string fValue = entryNo;
            string slNoFollowsYear = "0";
            try
            {
                // A missing registry row gives "0", which selects the slash rule when the text
                // part has a slash.
                slNoFollowsYear = getSingleFieldT("registryTable", "entryValue", "fentry='slNoFollowsYear'");

                string textPart = "";
                string numericPart = "0";
                int i;
                for (i = fValue.Length - 1; i >= 0; i--)
                {
                    char c = Convert.ToChar(fValue.Substring(i, 1));
                    if (char.IsDigit(c) == false)
                    {
                        numericPart = fValue.Substring(i + 1);
                        break;
                    }
                    textPart = fValue.Substring(0, i);
                }
                if ((i < 0) && (numericPart == "0"))
                {
                    numericPart = fValue.Substring(0, fValue.Length);
                }

                if (slNoFollowsYear == "1")
                {
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }
                else if ((textPart.Contains("/")))
                {
                    textPart = textPart.Substring(0, textPart.Length - 1);
                    
                    textPart = (int.Parse(textPart) + 1).ToString() + "/";
                }
                else
                {
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }

                fValue = textPart + numericPart;


            }
            catch (Exception ex)
            {
            }
            return fValue;
        }

        /// <summary>
        /// Get 'Next' Entry Number for any Branch/Location from registrytable 
        /// </summary>
        /// <param name="entryNo"></param>
        /// <param name="locationId"></param>
        /// <returns></returns>
        public static string getEntryNo(string entryNo, int locationId)
        {
            // Reads the last number issued for entryNo at locationId and returns the next one.
            // When no row exists, fValue stays "" and the result is "0".
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            string fValue = "";
            SqlDataReader dr = null;
            string textPart = "";
            string numericPart = "0";
            try
            {
                cmd.Connection = con;
                cmd.CommandText = "select_entryValue_fromlocation";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@pFentry", SqlDbType.VarChar, 25).Value = entryNo;
                cmd.Parameters.Add("@pLocationId", SqlDbType.Int).Value = locationId;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    fValue = dr["entryValue"].ToString();
                }
                // An empty value skips the split, so textPart "" and numericPart "0" join to "0".
                if (!fValue.Equals(""))
                {
                    int i;
                    for (i = fValue.Length - 1; i >= 0; i--)
                    {
                        char c = Convert.ToChar(fValue.Substring(i, 1));
                        if (char.IsDigit(c) == false)
                        {
                            numericPart = fValue.Substring(i + 1);
                            break;
                        }
                        // textPart only moves on digit steps. A value that ends in a non-digit
                        // therefore keeps textPart "", and "AB" comes back as "1".
                        textPart = fValue.Substring(0,  i );
                    }
                    if ((i < 0) && (numericPart == "0"))
                    {
                        numericPart = fValue.Substring(0, fValue.Length);
                    }
                    else if (numericPart == "")
                    {
                        // Unlike the year versions, an empty numericPart is treated as 0 rather
                        // than failing.
                        numericPart = "0";
                    }
                    // Leading zeros are not kept: "INV099" gives "INV100", and "INV009" gives
                    // "INV10".
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }
                fValue = textPart + numericPart;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return fValue;
        }

        /// <summary>
        /// Get 'Previous' Entry Number for any Branch/Location from registrytable
        /// </summary>
        /// <param name="entryNo"></param>
        /// <returns></returns>
        public static string downEntryNo(string entryNo)
        {
            // The reverse of getEntryNo(string): the trailing digits step down by one. For
            // example, "INV10" gives "INV9", and "INV0" gives "INV-1". An empty number gives "0",
            // and any parse failure returns entryNo unchanged.
            string fValue = entryNo;
            string textPart = "";
            string numericPart = "0";
            try
            {
                if (!fValue.Equals(""))
                {
                    int i;
                    for (i = fValue.Length - 1; i >= 0; i--)
                    {
                        char c = Convert.ToChar(fValue.Substring(i, 1));
                        if (char.IsDigit(c) == false)
                        {
                            numericPart = fValue.Substring(i + 1);
                            break;
                        }
                        textPart = fValue.Substring(0,  i );
                    }
                    if ((i < 0) && (numericPart == "0"))
                    {
                        numericPart = fValue.Substring(0, fValue.Length);
                    }
                    else if (numericPart == "")
                    {
                        numericPart = "0";
                    }
                    numericPart = (int.Parse(numericPart) - 1).ToString();
                }
                fValue = textPart + numericPart;
            }
            catch (Exception ex)
            {
            }
            return fValue;
        }

        /// <summary>
        /// Get 'Previous' Entry Number for any Branch/Location where SlNoStartAt position is different from 1 (say 3)
        /// </summary>
        /// <param name="entryNo"></param>
        /// <param name="slNoStartAt"></param>
        /// <returns></returns>
        public static string downEntryNoWithSlNoPosition(string entryNo, int slNoStartAt)
        {
            // Runs before the try, so slNoStartAt has to be from 1 to entryNo.Length + 1.
            // Otherwise Substring throws to the caller.
            string fValue = entryNo.Substring(slNoStartAt - 1);
            string fValue1 = "";
            string fValue2 = "";
            int i = 0;
            try
            {
                if (!fValue.Equals(""))
                {
                    // Scans forward from the serial position. The digits before the first
                    // non-digit step down, and the rest is kept. With slNoStartAt 3, "AB12/X"
                    // gives "AB11/X".
                    for (i = 0; i <= fValue.Length - 1; i++)
                    {
                        char c = Convert.ToChar(fValue.Substring(i, 1));
                        if (char.IsDigit(c) == false)
                        {
                            fValue2 = fValue.Substring(i);
                            fValue1 = fValue.Substring(0, i);
                            fValue1 = (int.Parse(fValue1) - 1).ToString();
                            fValue = entryNo.Substring(0, (slNoStartAt - 1)) + fValue1 + fValue2;
                            break;
                        }
                    }
                    // When no non-digit was found, fValue is still the untouched tail, so the
                    // whole tail is the number. With slNoStartAt 3, "AB12" gives "AB11".
                    if ((fValue.Equals(entryNo.Substring(slNoStartAt - 1))) || (slNoStartAt == 1))
                    {
                        fValue1 = (int.Parse(fValue) - 1).ToString();
                        fValue = entryNo.Substring(0, (slNoStartAt - 1)) + fValue1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            return fValue;
        }

        /// <summary>
        /// Get 'Next' Entry Number for any Branch/Location 
        /// where SlNoStartAt position is other than 1 (say 3).
        /// The entryNo is given as "EntryNumber;SlNoStartAt"
        /// </summary>
        /// <param name="entryNo"></param>
        /// <returns></returns>
        public static string getEntryNoWithSlNoPosition(string entryNo)
        {
            // Expects "number;position", such as "AB12/X;3", which gives "AB13/X".
            string[] ent;
            ent = entryNo.Split(';');
            string textPart = "";
            string numericPart = "";
            char c;
            string testEntry = ent[0];
            string testEntry1 = "";
            int i = 0;
            // Parsed outside the try, so input with no ";" or a non-numeric position throws to the
            // caller.
            int slNoStartAt = int.Parse(ent[1]);
            try
            {
                if (!testEntry.Equals(""))
                {
                    // The characters before the serial position are kept as they are. With
                    // position 1 there is no fixed prefix.
                    if (slNoStartAt > 1)
                    {
                        textPart = testEntry.Substring(0, slNoStartAt - 1);
                    }
                    testEntry1 = testEntry.Substring(slNoStartAt - 1);
                    // Takes the digits from the serial position up to the first non-digit, and
                    // keeps the rest in testEntry as a suffix.
                    for (i = 0; i < testEntry1.Length; i++)
                    {
                        c = Convert.ToChar(testEntry1.Substring(i, 1));
                        if (char.IsDigit(c) == false)
                        {
                            numericPart = testEntry1.Substring(0, i );
                            testEntry = testEntry1.Substring(i);
                            break;
                        }
                    }
                    // No non-digit after the position means the whole tail is the number. For
                    // "AB12;3", "12" steps to "13" with no suffix.
                    if (numericPart.Equals(""))
                    {
                        numericPart = testEntry1;
                        testEntry = "";
                    }
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }
                // An empty number part gives "" here, since textPart, numericPart and testEntry
                // all stay "".
                testEntry = textPart + numericPart + testEntry;
            }
            catch (Exception ex)
            {
            }
            return testEntry;
        }

        /// <summary>
        /// Get 'Next' Entry Number for any Branch/Location 
        /// where SlNoStartAt position is other than 1 (say 3).
        /// Similar to getEntryNoWithSlNoPosition() above 
        /// </summary>
        /// <param name="entryNo"></param>
        /// <param name="locationId"></param>
        /// <returns></returns>
        public static string getEntryNoWithSlNoPosition(string entryNo, int locationId)
        {
            // Same stepping as the overload above, but the "number;position" text comes from the
            // stored procedure for entryNo at locationId.
            string[] ent=null;
            string textPart = "";
            string numericPart = "";
            char c ;
            string testEntry = "";
            string testEntry1 = "";
            int i = 0;
            int slNoStartAt = 0;
            try
            {
                cmdR.CommandText = "select_entryValue_fromLocation_slNoPosition";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFentry", SqlDbType.VarChar, 25).Value = entryNo;
                cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = locationId;
                // The scalar is expected to be "number;position". A NULL result throws here, and
                // the method returns "".
                entryNo = cmdR.ExecuteScalar().ToString();

                ent = entryNo.Split(';');
                testEntry = ent[0];
                testEntry1 = "";
                // A result with no ";" fails here and also returns "".
                slNoStartAt = int.Parse(ent[1]);
                if (!testEntry.Equals(""))
                {
                    if (slNoStartAt > 1)
                    {
                        textPart = testEntry.Substring(0, slNoStartAt - 1);
                    }
                    testEntry1 = testEntry.Substring(slNoStartAt - 1);
                    for (i = 0; i < testEntry1.Length; i++)
                    {
                        c = Convert.ToChar(testEntry1.Substring(i, 1));
                        if (char.IsDigit(c) == false)
                        {
                            numericPart = testEntry1.Substring(0, i);
                            testEntry = testEntry1.Substring(i);
                            break;
                        }
                    }
                    if (numericPart.Equals(""))
                    {
                        numericPart = testEntry1;
                        testEntry = "";
                    }
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }
                testEntry = textPart + numericPart + testEntry;
            }
            catch (Exception ex)
            {
            }
            return testEntry;
        }
        /// <summary>
        /// Get 'Next' Entry Number 
        /// </summary>
        /// <param name="entryNo"></param>
        /// <returns></returns>
        public static string getEntryNo(string entryNo)
        {
            // Steps the trailing digits of a given number with no database read. "INV099" gives
            // "INV100", "" gives "0", and a value ending in a letter, such as "AB", gives "1".
            string fValue = entryNo;
            string textPart = "";
            string numericPart = "0";
            try
            {
                if (!fValue.Equals(""))
                {
                    int i;
                    for (i = fValue.Length - 1; i >= 0; i--)
                    {
                        char c = Convert.ToChar(fValue.Substring(i, 1));
                        if (char.IsDigit(c) == false)
                        {
                            numericPart = fValue.Substring(i + 1);
                            break;
                        }
                        textPart = fValue.Substring(0,  i );
                    }
                    if ((i < 0) && (numericPart == "0"))
                    {
                        numericPart = fValue.Substring(0, fValue.Length);
                    }
                    else if (numericPart == "")
                    {
                        numericPart = "0";
                    }
                    numericPart = (int.Parse(numericPart) + 1).ToString();
                }
                fValue = textPart + numericPart;
            }
            catch (Exception ex)
            {
            }
            return fValue;
        }

        /// <summary>
        /// Set the ConnectionString in AppSetting Section
        /// </summary>
        /// <param name="KeyName"></param>
        /// <param name="KeyValue"></param>
        public static void UpdateAppSettings(string KeyName, string KeyValue)
        {
            // Rewrites one value in the running program's config file, then refreshes the cached
            // section. Any failure is swallowed, and the file is left as it was.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Loads the config file of the current AppDomain, which is the one
                // ConfigurationManager reads.
                xmlDoc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                // The foreach casts every child of the root to XmlElement, so a comment node
                // directly under the root throws and the update stops before saving.
                foreach (XmlElement xElement in xmlDoc.DocumentElement)
                {
                    if (xElement.Name == "appSettings")
                    {
                        foreach (XmlNode xNode in xElement.ChildNodes)
                        {
                            // Assumes each entry carries the key as its first attribute and the
                            // value as its second, as in add key="..." value="...". Only the first
                            // matching entry is changed.
                            if (xNode.Attributes[0].Value.ToString().Equals(KeyName))
                            {
                                xNode.Attributes[1].Value = KeyValue;
                                break;
                            }
                        }
                    }
                }
                xmlDoc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                // Without this refresh, ConfigurationManager.AppSettings would keep returning the
                // value cached before the save.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Forbidding the deletion of a Primary Field record in its Parent table, when it is Foreifn Key field in its child table...
        /// IMPORTANT: In the deletions table, the tableName should be Populated with appropriate ids, msgs and foreignTable before calling it..
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldValue"></param>
        /// <returns></returns>
        public static string check4Deletion(string tableName, string fieldValue)
        {
            // Returns "Y" when fieldValue is not referenced in any table listed for tableName. It
            // returns that table's message from msgs at the first reference it finds, and "N" on
            // any error, including when deletions has no row for tableName.
            string opResult = "Y";
            SqlDataReader dr = null;
            int i = 0;
            int cnt = 0;
            string[] ids =null;
            string[] foreignTable=null ;
            string[] msgs =null;
            try
            {
                cmdT.CommandText = "select * from deletions where tableName=@pTableName";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pTableName", SqlDbType.VarChar).Value = tableName;
                dr = cmdT.ExecuteReader();
                if (dr.Read())
                {
                    // ids, msgs and foreignTable are semicolon lists read as parallel arrays.
                    // Entry i names the column, the block message and the child table, so msgs and
                    // foreignTable need at least as many entries as ids.
                    ids = dr["ids"].ToString().Split(';');
                    msgs = dr["msgs"].ToString().Split(';');
                    foreignTable = dr["foreignTable"].ToString().Split(';');
                }
                dr.Close();
                cmdT.Parameters.Clear();
                // Added once, because every loop pass reuses cmdT with the same value and only the
                // command text changes.
                cmdT.Parameters.Add("@pFieldValue", SqlDbType.VarChar).Value = fieldValue;
                for (i = 0; i < ids.Length; i++)
                {
                    // For example, with ids "itemId" and foreignTable "salesDetails", the query is
                    // select count(*) from salesDetails where itemId=@pFieldValue.
                    cmdT.CommandText = "select count(*) from " + foreignTable[i] + " where " + ids[i] + "=@pFieldValue";
                    dr = cmdT.ExecuteReader();
                    if (dr.Read() && dr[0].ToString() != null)
                    {
                        cnt = int.Parse(dr[0].ToString());
                        // Stops at the first child table that has any rows, so the message
                        // returned belongs to that table alone.
                        if (cnt > 0)
                        {
                            opResult = msgs[i];
                            dr.Close();
                            break;
                        }
                    }
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                opResult = "N";
            }
            return opResult;
        }
        /// <summary>
        /// Forbidding the deletion of a Primary Field record in its Parent Table, when it is a Foreign Key Field in its child table... 
        /// with additional condition...
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldValue"></param>
        /// <param name="xtraCondition"></param>
        /// <returns></returns>
        public static string check4Deletion(string tableName, string fieldValue, string xtraCondition)
        {
            // The same check with xtraCondition ANDed into each count. On failure it returns the
            // exception message instead of "N".
            string opResult = "Y";
            SqlDataReader dr = null;
            int i = 0;
            int cnt = 0;
            string[] ids = null;
            string[] foreignTable = null;
            string[] msgs = null;
            try
            {
                cmdT.CommandText = "select * from deletions where tableName=@pTableName";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pTableName", SqlDbType.VarChar).Value = tableName;
                dr = cmdT.ExecuteReader();
                if (dr.Read())
                {
                    ids = dr["ids"].ToString().Split(';');
                    msgs = dr["msgs"].ToString().Split(';');
                    foreignTable = dr["foreignTable"].ToString().Split(';');
                }

                dr.Close();
                cmdT.Parameters.Clear();
                for (i = 0; i < ids.Length; i++)
                {
                    // fieldValue and xtraCondition are pasted into the text as given. A text key
                    // therefore has to arrive already quoted, as in 'A1'.
                    cmdT.CommandText = "select count(*) from " + foreignTable[i] + " where " + ids[i] + "=" + fieldValue + " AND " + xtraCondition;
                    dr = cmdT.ExecuteReader();
                    if (dr.Read() && dr[0].ToString() != null)
                    {
                        cnt = int.Parse(dr[0].ToString());
                        if (cnt > 0)
                        {
                            opResult = msgs[i];
                            dr.Close();
                            break;
                        }
                    }
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                opResult = ex.Message.ToString();
            }
            return opResult;
        }

        /// <summary>
        /// Password Data is encrypted while saving
        /// </summary>
        /// <param name="PlainText"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static byte[] Encryption(string PlainText, string key)
        {
            // Returns the raw cipher bytes. Decryption reads Base64 text, so a caller must
            // Base64-encode this output before storing it. The text is encoded as UTF-16
            // (Encoding.Unicode) on both sides.
            TripleDES des = CreateDES(key);
            ICryptoTransform ct = des.CreateEncryptor();
            byte[] input = Encoding.Unicode.GetBytes(PlainText);
            return ct.TransformFinalBlock(input, 0, input.Length);
        }
        /// <summary>
        /// Password Data is decrypted while verifying
        /// </summary>
        /// <param name="CypherText"></param>
        /// <param name="key"></param>
        /// <returns></returns>

        public static string Decryption(string CypherText, string key)
        {
            // Expects Base64 text of bytes made by Encryption with the same key. Bad Base64, the
            // wrong key or bad padding throws to the caller.
            byte[] b = Convert.FromBase64String(CypherText);
            TripleDES des = CreateDES(key);
            ICryptoTransform ct = des.CreateDecryptor();
            byte[] output = ct.TransformFinalBlock(b, 0, b.Length);
            return Encoding.Unicode.GetString(output);
        }
        static TripleDES CreateDES(string key)
        {
            // Derives the key as the 16-byte MD5 hash of the UTF-16 passphrase, so Encryption and
            // Decryption agree whenever they get the same passphrase.
            MD5 md5 = new MD5CryptoServiceProvider();
            TripleDES des = new TripleDESCryptoServiceProvider();
            des.Key = md5.ComputeHash(Encoding.Unicode.GetBytes(key));
            // The IV is fixed at one block of zero bytes (BlockSize 64 bits gives 8 bytes). Only
            // the key therefore needs to match between the two sides. The mode and padding stay at
            // the defaults, CBC and PKCS7.
            des.IV = new byte[des.BlockSize / 8];
            return des;
        }
        /// <summary>
        /// List out Designations in the Right Order - (one time use)
        /// Into label text
        /// </summary>
        /// <returns></returns>
        public static string getDesignations()
        {
            SqlDataReader dr = null;
            int i = 0;
            // Builds a numbered text list for a label: a header line, then one line per row in the
            // order the procedure returns them.
            string fValue = CModule.Ljj("S#", 4) + "Designation" + "\n";
            TextInfo tx = null;
            tx = new CultureInfo("en-us", false).TextInfo;
            try
            {
                cmdR.CommandText = "get_designations_staff_labour";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    i += 1;
                    // The designation is lowered before ToTitleCase because ToTitleCase leaves
                    // words in all capitals unchanged. "SENIOR NURSE" would otherwise stay as it
                    // is, but here it becomes "Senior Nurse".
                    fValue += CModule.Ljj(i.ToString(), 4) + " " + tx.ToTitleCase(tx.ToLower(dr["designation"].ToString())) + " " + dr["staff"].ToString() + "\n";
                }
                dr.Close();
            }
            catch (Exception ex)
            {
            }
            // The hint line is appended even when the query failed, so the label then shows only
            // the header and the hint.
            fValue += "\n" + " [To Change, including Listing Order, HR Management->Staff/Labourers->Designations]";
            return fValue;
        }

        /// <summary>
        /// Drops the given Procedure, if it exists
        /// </summary>
        /// <param name="procname"></param>
        /// <param name="dbo2"></param>
        private static void checkAndRemoveProc(string procname, string dbo2)
        {
            // The existence check always looks in schema dbo, while the DROP names dbo + procname.
            // The drop runs only when the check finds a procedure by that name.
            string hmm = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='" + procname + "' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE')"
                        + " BEGIN "
                        + " EXEC ('DROP PROCEDURE " + dbo + procname + "')"
                        + " END";
            cmdT.CommandText = hmm;
            cmdT.ExecuteNonQuery();
        }

        /// <summary>
        /// Sending Mail - with the given file as Attachment
        /// </summary>
        /// <param name="toMail"></param>
        /// <param name="caption"></param>
        /// <param name="filename"></param>
        /// <param name="regNtry"></param>
        public static void sendMail2(string toMail, string caption, string filename, string regNtry)
        {
            // Sends filename from the printing-media folder as an attachment. It moves the main
            // form's progress bar through 25, 100 and 150 out of 200, and reports success or
            // failure in a message box instead of returning a result.
            string printmedia = "";
            string emailId = "";
            string pwd = "";
            string decryptPwd = "";
            string emailServer = "";
            string port = "0";
            string userName = "";
            SqlDataReader drEmail = null;

            string n = "";
            System.Globalization.TextInfo ti = null;
            ti = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            // A detached bar stands in until the real one is found. If the lookup fails, the later
            // Value settings go to this bar and nothing visible changes.
            ToolStripProgressBar prgsBar = new ToolStripProgressBar();
            try
            {
                // To Update the ProgressBar
                System.Windows.Forms.Form mF = System.Windows.Forms.Application.OpenForms["MainForm"];
                StatusStrip sS = (StatusStrip)mF.Controls["statusStrip"];
                // Assumes the main form's status strip holds the progress bar as its fourth item.
                // Any other item type makes the cast throw, and the detached bar is kept.
                prgsBar = (ToolStripProgressBar)sS.Items[3];
                prgsBar.Maximum = 200;
                prgsBar.Visible = true;
                prgsBar.Value = 25;
            }
            catch (Exception ex10)
            {
            }
            try
            {

                printmedia = ConfigurationManager.AppSettings["printingMedia"];

                // Unless regNtry is "NA", the address is also saved under that registry key, so
                // the screen can offer it next time.
                if (!regNtry.Equals("NA"))
                {
                    n = "update registrytable set entryvalue=@pToMail where fentry=@pRegNtry;";
                }
                // The optional UPDATE and the SELECT go as one batch. ExecuteReader runs the
                // UPDATE first and returns the SELECT's rows. Both parameters are added even when
                // the UPDATE is left out.
                n += "select fentry,entryValue from companyTableSms where fentry in('emailSenderId','emailSenderPwd','emailServer','emailPort')";


                cmdT.CommandText = n;
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pToMail", SqlDbType.VarChar).Value = toMail.Trim();
                cmdT.Parameters.Add("@pRegNtry", SqlDbType.VarChar).Value = regNtry;
                // The password is stored encrypted and is decrypted here with the module's key.
                drEmail = cmdT.ExecuteReader();

                prgsBar.Value = 100;
                while (drEmail.Read())
                {
                    if (drEmail[0].ToString().Equals("emailSenderId")) { emailId = drEmail[1].ToString(); }
                    else if (drEmail[0].ToString().Equals("emailSenderPwd")) { pwd = drEmail[1].ToString(); decryptPwd = DbModule.Decryption(pwd, key); }
                    else if (drEmail[0].ToString().Equals("emailServer")) { emailServer = drEmail[1].ToString(); }
                    else if (drEmail[0].ToString().Equals("emailPort")) { port = drEmail[1].ToString(); }
                }
                drEmail.Close();
                cmdT.Parameters.Clear();
                string[] gEmailId = emailId.Split('@');

                // A server name containing that word logs in with the full address. Any other
                // server logs in with only the part before "@".
                if (emailServer.Contains("rensalin"))
                {
                    userName = emailId;
                }
                else
                {
                    userName = gEmailId[0];
                }
            }
            catch (Exception ex1)
            {
                // After a failed settings read the method still goes on, with blank sender details
                // and port "0", so the failure shows up later as a send error.
                if (drEmail != null && !drEmail.IsClosed)
                {
                    drEmail.Close();
                }
            }
            try
            {
                MailMessage message = new MailMessage();

                bool isValidEmailId = false;
               

                if ((toMail.Length > 9) && (toMail.Contains("@")) && toMail.Contains("."))                 //@ & . position not checked
                {
                    message.To.Add(new MailAddress(toMail, "Contact"));
                    isValidEmailId = true;
                }

                if (!isValidEmailId)
                {
                    MessageBox.Show("Type Valid Email Address against To Box\n[see Company Details->Email TAB for Sender/From Address Details]..", "[Invalid Email Address]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Lowered first so that ToTitleCase also changes words in all capitals.
                caption = ti.ToTitleCase(ti.ToLower(caption));

                message.From = new MailAddress(emailId, ti.ToTitleCase(ti.ToLower(companyName)) + "  " + caption);

                message.Subject = ti.ToTitleCase(ti.ToLower(companyName)) + "  " + caption;
                string messageBody = "Kindly see the attached file\n"
                                    + "Feel free to Contact us for any further Technical Assistance"
                                    + "\n\n"
                                    + "\n"
                                    + "for Rensalin Softwares, Sample Town, India"
                                    + "\n"
                                    + "Mob: +00 0000 000000 Whatsapp:+00 0000 000000" + "\n" + "visit: http://www.rensalin.example"
                                    + "\n" + "\n" + "Developers and Distributors of" + "\n"
                                    + "1. Billing Software for all Business" + "\n"
                                    + "2. Hospital Software with EMR" + "\n"
                                    + "3. School Management Software" + "\n"
                                    + "4. Finance, Nidhi, Chits Management Software" + "\n"
                                    + "5. Incomes & Expenses Software"
                                    + " Temple, Mazjid, Church and Non-Profit Organizations Etc"
                                    + "\n" + "\n" + "\n"
                                    + "[NOTE: If Mail not delivered properly, please Add mailer@rensalin.example as a Contact into Your Email System]";

                // The folder setting and the file name are joined as plain text, so printingMedia
                // must end with a path separator.
                string fileAttach = printmedia + filename;
                Attachment Data = new System.Net.Mail.Attachment(fileAttach);
                message.Attachments.Add(Data);
                message.Body = messageBody;
                // The mail goes out through CDO below; the attachment is disposed, which closes the
                // file that it keeps open otherwise (the next PDF of that name cannot be written).
                Data.Dispose();
                prgsBar.Value = 150;
                // The SmtpClient never sends. Its EnableSsl value is only passed to CDO's
                // smtpusessl below.
                SmtpClient sc = new SmtpClient(emailServer, int.Parse(port));
                sc.UseDefaultCredentials = false;
                sc.EnableSsl = (emailServer.Contains("rensalin") ? false : true);

                // Mail is sent through CDO with SMTP Authentication
                CDO.Message msg = new CDO.MessageClass();
                ADODB.Fields flds = msg.Configuration.Fields;
                // CDO sends through a network SMTP server (cdoSendUsingPort), with basic
                // authentication (smtpauthenticate "1") and the login worked out above.
                flds["http://schemas.microsoft.com/cdo/configuration/sendusing"].Value = CdoSendUsing.cdoSendUsingPort;
                flds["http://schemas.microsoft.com/cdo/configuration/smtpserver"].Value = emailServer;
                flds["http://schemas.microsoft.com/cdo/configuration/smtpserverport"].Value = port;
                flds["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"].Value = "1";
                flds["http://schemas.microsoft.com/cdo/configuration/sendusername"].Value = userName;
                flds["http://schemas.microsoft.com/cdo/configuration/sendpassword"].Value = decryptPwd;
                flds["http://schemas.microsoft.com/cdo/configuration/smtpusessl"].Value = sc.EnableSsl;
                // Waits up to 60 seconds for the server to answer before Send fails.
                flds["http://schemas.microsoft.com/cdo/configuration/smtpconnectiontimeout"].Value = "60";
                flds.Update();

                msg.Subject = ti.ToTitleCase(ti.ToLower(companyName)) + "  " + caption;
                msg.From = emailId;
                msg.To = toMail;
                // CDO attaches the file again from disk. The System.Net.Mail attachment above is
                // not what gets sent.
                msg.AddAttachment(fileAttach, "", "");

                msg.TextBody = messageBody;
                msg.Send();

                MessageBox.Show("OK, Mail Sent Successfully to " + toMail, "[Mail Sending]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                prgsBar.Visible = false;
            }
            catch (Exception e)
            {
                // A file another program holds open, such as a report still open in Excel, gets
                // its own advice. Every other failure points to the network and email settings.
                if (e.ToString().Contains("because it is being used"))
                {
                    MessageBox.Show(e.ToString().Substring(0, 120) + "\n[Close the Excel File]", "[Mail Sending Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(e.ToString().Substring(0, 120) + "\n" + "Check your Net Connection\nRead Help given in Company Details->Email TAB..", "[Mail Sending Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Repair Printer (the billing screens' and the barcode screen's settings, for a DOS
        /// printer on a USB port): runs NetSet.bat, the batch that Printer Settings writes to map
        /// the port to the printer's share ("Net Use LPT2:\\PC\Share /persistent:yes").
        /// </summary>
        public static void repairPrinter()
        {
            try
            {
                // Looks for the batch file in the current working directory, where Printer
                // Settings is expected to have saved it.
                if (!File.Exists("NetSet.bat"))
                {
                    MessageBox.Show("Save the Printer Port and PCName\\ShareName in Printer Settings, then Try again..", "[Repair Printer]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Process.Start returns without waiting, so the OK message can appear before the
                // batch has finished.
                System.Diagnostics.Process.Start("NetSet.bat");
                MessageBox.Show("OK, Printer Port Mapped.. [Restart Computer if the Printer still does not Print]", "[Repair Printer]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Repair Printer Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Remove (cancel false) takes an opened bill out, as the sales register removes its bills:
        /// its stock back when the bill moved stock, its charge to the patient or guest (formTag
        /// hosIntSales/hotelSales), then the bill, its number stepped back when it was the last one
        /// given. Cancel keeps the bill, marked cancelled, out of the books. One transaction either
        /// way; true when done. Serves R/Sales' and Gold Sales' Remove and Cancel.
        /// </summary>
        public static bool removeSale(bool cancel, string srcId, string entryNo, string entryNoKey, string saleTo, string page, string formTag)
        {
            // Returns false without asking when srcId is "0", meaning no bill is open, and also
            // when the user answers No.
            string what = (cancel ? "Cancel" : "Remove");
            if (srcId.Equals("0") || MessageBox.Show(what + " Bill#:" + entryNo + "?", "[" + what + " Bill!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return false;
            // Local commands hide the shared cmdT. cmdW is the only command enlisted in the
            // transaction.
            SqlCommand cmdT = new SqlCommand("", con), cmdW = new SqlCommand("", con);
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT.CommandText = "select sa from salesMaster where srcId=@pSrcId";
            cmdT.Parameters.Clear();
            cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
            // Read before the transaction begins, because SqlClient rejects a command without its
            // Transaction set while a local transaction is open on the connection. No row gives
            // "", which skips the stock step.
            string stockAffected = Convert.ToString(cmdT.ExecuteScalar());
            // Every write below commits together or is rolled back together.
            SqlTransaction trans = con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                // Stock is put back only on Remove, and only for a bill whose sa flag is "1". A
                // cancelled bill keeps its stock movement.
                if (!cancel && stockAffected.Equals("1"))
                {
                    cmdW.CommandText = "update_stock_on_sales_remove";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = loginLocationId;
                    cmdW.ExecuteNonQuery();
                }
                // Hospital in-patient and hotel bills also charged the patient or guest. Their
                // collection rows, under type "8", are deleted on Remove.
                if (!cancel && (formTag.Contains("hosIntSales") || formTag.Contains("hotelSales")))
                {
                    cmdW.CommandText = "delete_demand_collection_on_sales_remove";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pTypeId", SqlDbType.Char).Value = "8";
                    cmdW.ExecuteNonQuery();
                }
                // Cancel passes "Y", so the procedure keeps the bill marked as cancelled. Remove
                // passes "N" and deletes it.
                cmdW.CommandText = "delete_sales_details_on_SrcId";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pFtype", SqlDbType.Char).Value = "S";
                cmdW.Parameters.Add("@pCancel", SqlDbType.Char).Value = (cancel ? "Y" : "N");
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = loginLocationId;
                cmdW.Parameters.Add("@pEntryNoName", SqlDbType.VarChar).Value = entryNoKey;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = entryNo;
                // The number one below the bill's number, such as "INV9" for "INV10", is given to
                // the procedure for stepping the stored last number back when this bill was the
                // last one issued.
                cmdW.Parameters.Add("@pDownEntryNo", SqlDbType.VarChar).Value = downEntryNo(entryNo);
                cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = saleTo;
                cmdW.Parameters.Add("@pPage", SqlDbType.Char, 3).Value = page;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = CModule.dateTimeId();
                cmdW.ExecuteNonQuery();
                // Gas agency cylinder rows are deleted only on Remove, with status 2.
                if (!cancel && gasAgency)
                {
                    cmdW.CommandText = "delete_saleCylinderSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 2;
                    cmdW.ExecuteNonQuery();
                }
                // The success message is shown only after the commit, so it never appears for a
                // rolled-back bill.
                trans.Commit();
            }
            catch (Exception ex)
            {
                // Any failed step undoes all the earlier ones, so the bill, its stock and its
                // charges stay as they were.
                trans.Rollback();
                MessageBox.Show(ex.Message.ToString(), "[" + what + " Bill!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            MessageBox.Show("OK, Bill#:" + entryNo + (cancel ? " Cancelled.." : " Removed, Stock Adjusted.."), "[" + what + " Bill!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
