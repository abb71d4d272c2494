/*
 * Sets up the Customers form when it loads, shaping it for the kind of party named in the form's
 * Tag: customer, supplier, subcontractor, loan creditor or loan debtor. It first reads settings
 * rows from registryTable and companyTableSms into locals, fields and control Tags, then runs one
 * UNION lookup query whose rows, keyed by a short type code, fill the combo boxes. Those settings
 * and substrings of the Tag then decide which tabs and fields stay, whether the compact layout is
 * used, and which number sequence supplies the new entry number. The three commands share
 * DbModule.con and only one reader is open at a time, and later steps read the flags that earlier
 * steps store in control Tags, so the order of the steps matters. The method ends by styling the
 * grids and date pickers, filling the inter-state choices and calling two change handlers
 * directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class Customers : Form
    {
        /// <summary>
        /// Handles the form's Load event. The main form's status-strip progress bar is moved
        /// through fixed values out of a maximum of 200 as the steps finish, and it is hidden again
        /// near the end.
        /// </summary>
        void customers_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Looks up the open form named "MainForm", its "statusStrip" control and the
                // fourth item of that strip (index 3). If any lookup or cast fails, the empty
                // catch swallows the exception and mainPgbar keeps whatever value it already had.
                System.Windows.Forms.Form mnForm = (Form)System.Windows.Forms.Application.OpenForms["MainForm"];
                System.Windows.Forms.StatusStrip mnStrip = (StatusStrip)mnForm.Controls["statusStrip"];
                mainPgbar = (System.Windows.Forms.ToolStripProgressBar)mnStrip.Items[3];
            }
            catch (System.Exception)
            {
            }
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // dr is declared outside the try blocks so the finally clause can close a reader that
            // an exception left open.
            SqlDataReader dr = null;
            // custSales is a scratch string used three times: for the askb4SavingIm setting, then
            // for each formatted SMS event, then for the default country name. dfCustLetter
            // defaults to "*" when the registry gives no letter.
            string custSales = "", custDrName = "", custCrName = "", dfCustLetter = "*", smsConfig = "";
            bool taxesFirm = false, custFull = false, supFull = false;
            // The en-us TextInfo with user overrides off gives the same title-casing of event
            // names whatever the machine's regional settings are.
            System.Globalization.TextInfo TXTINFO = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            // originalTag holds the form's Tag text. Every later party-type test is a Contains
            // check on it, so "suppurchase" also counts as "sup" and "custsales" also counts as
            // "cust".
            originalTag = Tag.ToString();

            // cmdR runs stored procedures that read values and cmdW runs ones that write. cmdT
            // runs the plain-text queries. All three use the shared DbModule.con.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            try
            {
                try
                {
                    custSales = System.Configuration.ConfigurationManager.AppSettings["askb4SavingIm"];
                    // Only the exact string "1" turns the prompt on. A missing key gives null,
                    // which is not "1", so the flag stays false.
                    askB4SavingIm = custSales == "1" ? true : false;
                    //set registry data
                    string strT = "select * from registryTable where fentry in('paisaHas2DigitsOnly','customerFull','taxesFirm','custmerMember'," +
                                  "'svcMgmnt','dfCustomerLetter','dfNationalityId','dfPlaceId','dfCityId','dfStateId'," +
                                  "'showInArabic'," + "'multiCurrency','svcVehicleMgmnt','supplierFull','smsServiceEnabled'," +
                                  "'custDebitName','custCreditName')" +

                                  " UNION select fentry,entryValue from companyTableSms where fentry in('SMSAddress','SMSGateway','SMSUserId','SMSPwd','senderId'," +
                                  "'phoneNoInSms','emailSenderId','emailSenderPwd','emailServer','emailPort'," +
                                  "'SMSUserIdCap','SMSPwdCap','senderIdCap','toCap','msgCap','route','routeCap'," +
                                  "'msgType','msgTypeCap','cstCaption')";

                    // UNION requires both halves to have the same number of columns, so select *
                    // from registryTable has to yield exactly the two columns read below, entry
                    // name and value. UNION also drops duplicate rows.
                    cmdT.CommandText = strT;
                    // The reader must be closed before cmdT runs its next query, because one
                    // connection allows only one open reader at a time unless multiple active
                    // result sets are enabled.
                    dr = cmdT.ExecuteReader(); mainPgbar.Value = 100;
                    while (dr.Read())
                    {
                        // Dispatches on the entry name in column 0 and stores the value from
                        // column 1. Several settings are kept as "1"/"0" strings in the Tag of the
                        // control they govern; for example svcMgmnt goes to tabMain2.Tag and
                        // smsServiceEnabled to lblSms3.Tag. Later steps read those Tags back. SMS
                        // settings are gathered into smsConfig as key=value pairs, each ending
                        // with ";". For example, two rows give "SMSAddress=a;SMSGateway=b;". The
                        // user id, password and sender id are passed through DbModule.Decryption
                        // with DbModule.key before they are appended. If paisaHas2DigitsOnly is
                        // absent, fmtStr keeps its earlier value. When it is "1", 12.5 formats as
                        // "12.50"; otherwise it formats as "12.500".
                        if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                        { fmtStr = dr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}"; }
                        else if (dr[0].ToString().Equals("taxesFirm")) { taxesFirm = dr[1].ToString() == "1" ? true : false; }
                        else if (dr[0].ToString().Equals("customerFull")) { custFull = dr[1].ToString() == "1" ? true : false; }
                        else if (dr[0].ToString().Equals("supplierFull")) { supFull = dr[1].ToString() == "1" ? true : false; }
                        else if (dr[0].ToString().Equals("svcMgmnt")) { tabMain2.Tag = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("svcVehicleMgmnt")) { tabMain02.Tag = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("dfCustomerLetter")) { dfCustLetter = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("dfNationalityId")) { cmbCountry.Tag = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("dfPlaceId")) { lblPlace.Tag = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("dfCityId")) { lblCity.Tag = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("dfStateId")) { lblState.Tag = dr[1].ToString(); }
                        else if( dr[0].ToString().Equals("cstCaption") ){lblCentralStNo.Text = dr[1].ToString();}
                        else if (dr[0].ToString().Equals("smsServiceEnabled")) { lblSms3.Tag = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("custDebitName")) { custDrName = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("custCreditName")) { custCrName = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("showInArabic")) { tabMain8.Tag = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("custmerMember")) { txtLetter.Tag = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("multiCurrency")) { cmbCurrency.Enabled = dr[1].ToString() == "1" ? true : false; }
                        else if (dr[0].ToString().Equals("SMSAddress")) { smsConfig += "SMSAddress=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("SMSGateway")) { smsConfig += "SMSGateway=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("SMSUserId")) { smsConfig += "SMSUserId=" + DbModule.Decryption(dr[1].ToString(), DbModule.key) + ";"; }
                        else if (dr[0].ToString().Equals("SMSPwd")) { smsConfig += "SMSPwd=" + DbModule.Decryption(dr[1].ToString(), DbModule.key) + ";"; }
                        else if (dr[0].ToString().Equals("senderId")) { smsConfig += "senderId=" + DbModule.Decryption(dr[1].ToString(), DbModule.key) + ";"; }
                        else if (dr[0].ToString().Equals("phoneNoInSms")) { lblSmsText5.Tag = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("route")) { smsConfig += "route=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("msgType")) { smsConfig += "msgType=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("SMSUserIdCap")) { smsConfig += "SMSUserIdCap=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("SMSPwdCap")) { smsConfig += "SMSPwdCap=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("senderIdCap")) { smsConfig += "senderIdCap=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("toCap")) { smsConfig += "toCap=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("msgCap")) { smsConfig += "msgCap=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("routeCap")) { smsConfig += "routeCap=" + dr[1].ToString() + ";"; }
                        else if (dr[0].ToString().Equals("msgTypeCap")) { smsConfig += "msgTypeCap=" + dr[1].ToString() + ";"; }
                    }
                    dr.Close();

                    // Covers a key that is present but empty. A key that is missing leaves the "*"
                    // set when the local was declared.
                    dfCustLetter = dfCustLetter.Equals("") ? "*" : dfCustLetter;
                    // The packed SMS settings string is kept in lblSmsText3.Tag for the rest of
                    // the form to read.
                    lblSmsText3.Tag = smsConfig;

                    // Each placeholder is added before the lookup rows are appended and is also
                    // set as the shown text, so the box starts on the placeholder.
                    cmbCountry.Items.Add("-Select One-"); cmbCountry.Text = "-Select One-";

                    cmbRoute.Items.Add("-Select Route-"); cmbRoute.Text = "-Select Route-";
                    cmbRoute6.Items.Add("-Select One-"); cmbRoute6.Text = "-Select One-";
                    cmbRoute7.Items.Add("-Select One-"); cmbRoute7.Text = "-Select One-";
                    cmbRoute9.Items.Add("-Select One-"); cmbRoute9.Text = "-Select One-";

                    // Each UNION branch returns a two-letter type code as ftype and the value as
                    // fentry. The rows are routed by that code in the loop below. The 'sc' branch
                    // returns the name of the default country whose id is in cmbCountry.Tag, which
                    // holds the dfNationalityId setting.
                    strT = "SELECT 'cy' 'ftype',country 'fentry' from countries " +
                                "UNION SELECT 'rt' 'ftype',froute 'fentry' from routes " +
                                "UNION SELECT 'cu' 'ftype',currency 'fentry' from currencies " +
                                "UNION SELECT 'sc' 'ftype',country 'fentry' from countries where countryId=@pCountryId";

                    // In service-management mode for customers, the query also loads building
                    // types, service types, frequencies, statuses, SMS services, SMS events and
                    // feedback texts. It also loads the employee numbers of users who hold the
                    // 'AMC-IN CHARGE' permission. The permissionId= comparison needs that
                    // permission name to match at most one row. userid>1 leaves out every user id
                    // of 1 or less.
                    if (tabMain2.Tag.ToString().Equals("1") && originalTag.Contains("cust"))
                    {
                        strT = strT + " UNION SELECT 'bt' 'ftype',ftype 'fentry' from buildingTypes " +
                                "UNION SELECT 'sv' 'ftype',ftype 'fentry' from serviceTypes " +
                                "UNION SELECT 'fq' 'ftype',frequency 'fentry' from serviceFrequency " +
                                "UNION SELECT 'ss' 'ftype',fstatus 'fentry' from serviceStatus " +
                                "UNION SELECT 'sm' 'ftype',sms 'fentry' from smservices " +
                                "UNION SELECT 'ev' 'ftype',smsevent 'fentry' from smsevents " +
                                "UNION SELECT 'fb' 'ftype',feedBak 'fentry' from svcFeedBaks " +
                                "UNION  select 'pn' 'ftype', employeeNo 'fentry' from employees where employeeId in" +
                                "(select accId from users where userId in " +
                                "(select userId from userPermissions where permissionId=" +
                                "(select permissionid from permissionss " +
                                 " where permission='AMC-IN CHARGE') and userid>1))";
                    }
                            
                    else if (tabMain02.Tag.ToString().Equals("1") || lblSms3.Tag.ToString().Equals("1"))
                    {
                        // This runs when vehicle management or SMS is switched on but svcMgmnt is
                        // not "1". It loads vehicle models, sponsor companies and employee lists
                        // for three more permissions, each under its own code: pn2, pn3 and pn4.
                        if (originalTag.Contains("cust"))
                        {
                            strT = strT + " UNION SELECT 'sv2' 'ftype',ftype 'fentry' from serviceTypes " +
                            "UNION SELECT 'ss2' 'ftype',fstatus 'fentry' from serviceStatus " +
                            "UNION SELECT 'md' 'ftype',model 'fentry' from vehicleModels " +
                            "UNION SELECT 'ic' 'ftype',companyName 'fentry' from sponserCompanies " +
                            "UNION SELECT 'sm' 'ftype',sms 'fentry' from smservices " +
                            "UNION SELECT 'ev' 'ftype',smsevent 'fentry' from smsevents " +
                            "UNION  select 'pn2' 'ftype', employeeNo 'fentry' from employees where employeeId in" +
                            "(select accId from users where userId in " +
                            "(select userId from userPermissions where permissionId=" +
                            "(select permissionid from permissionss where permission='CUSTOMER RELATIONS') and userid>1)) " +
                            "UNION  select 'pn3' 'ftype', employeeNo 'fentry' from employees where employeeId in" +
                            "(select accId from users where userId in " +
                            "(select userId from userPermissions where permissionId=" +
                            "(select permissionid from permissionss where permission='WORK ORDER-INCHARGE') and userid>1)) " +
                            "UNION  select 'pn4' 'ftype', employeeNo 'fentry' from employees where employeeId in" +
                            "(select accId from users where userId in " +
                            "(select userId from userPermissions where permissionId=" +
                            "(select permissionid from permissionss  where permission='VEHICLE FINAL CHECKING') and userid>1))";
                        }
                    }

                    // ORDER BY covers the whole union. Codes sort as bt, cu, cy, ev, fb, fq, ic,
                    // md, pn…, rt, sc, sm, ss…, sv…, so the 'sc' row comes after any 'ev' rows and
                    // its country name is the last value custSales receives.
                    strT = strT + " ORDER BY ftype";

                    // Clearing matters because cmdT is reused. The first query had no parameters,
                    // and any earlier parameter set would otherwise be left on the command.
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@pCountryId", cmbCountry.Tag.ToString());
                    cmdT.CommandText = strT;
                    // The registry reader was closed above, so this second reader can open on the
                    // same connection.
                    dr = cmdT.ExecuteReader(); mainPgbar.Value = 125;
                    while (dr.Read())
                    {
                        // Each code fills one or more combo boxes with the same value. 'ss2' and
                        // 'md' also feed cmbStatus3/cmbStatus32 and cmbType3. In vehicle mode
                        // those boxes therefore list vehicle statuses and models, and the labels
                        // are renamed to match further down. For 'ev' the text is lower-cased and
                        // title-cased, and then every "St", "Nd", "Rd" and "Th" is lower-cased. So
                        // "1ST VISIT" becomes "1St Visit" and then "1st Visit". Because the
                        // replacements apply anywhere, "THANK YOU" ends as "thank You".
                        if (dr[0].ToString().Equals("cy")) { cmbCountry.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("rt")) { cmbRoute.Items.Add(dr[1].ToString()); cmbRoute6.Items.Add(dr[1].ToString()); cmbRoute7.Items.Add(dr[1].ToString()); cmbRoute9.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("sc")) { custSales = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("bt")) { cmbType2.Items.Add(dr[1].ToString()); cmbType3.Items.Add(dr[1].ToString()); cmbType4.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("sv")) { cmbSvcType2.Items.Add(dr[1].ToString()); cmbSvcType4.Items.Add(dr[1].ToString()); cmbSvcType5.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("fq")) { cmbFrequency2.Items.Add(dr[1].ToString()); cmbFrequency3.Items.Add(dr[1].ToString()); cmbFrequency4.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("ss")) { cmbStatus3.Items.Add(dr[1].ToString()); cmbStatus32.Items.Add(dr[1].ToString()); cmbStatus4.Items.Add(dr[1].ToString()); cmbStatus5.Items.Add(dr[1].ToString()); cmbStatus42.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("sm")) { cmbSms3.Items.Add(dr[1].ToString()); cmbSms5.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("ev")) { custSales = TXTINFO.ToTitleCase(TXTINFO.ToLower(dr[1].ToString())); custSales = custSales.Replace("St", "st"); custSales = custSales.Replace("Nd", "nd"); custSales = custSales.Replace("Rd", "rd"); custSales = custSales.Replace("Th", "th"); cmbEvent3.Items.Add(custSales); cmbEvent32.Items.Add(custSales); cmbEvent5.Items.Add(custSales); cmbEvent52.Items.Add(custSales); }
                        else if (dr[0].ToString().Equals("fb")) { cmbFeedback5.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("pn")) { cmbEmpNo5.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("sv2")) { cmbService02.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("ss2")) { cmbStatus02.Items.Add(dr[1].ToString()); cmbStatus3.Items.Add(dr[1].ToString()); cmbStatus32.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("md")) { cmbModel02.Items.Add(dr[1].ToString()); cmbType3.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("ic")) { cmbInsCo02.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("pn2")) { cmbEmpNo02.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("pn3")) { cmbEmpNo03.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("pn4")) { cmbEmpNo04.Items.Add(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("cu")) { cmbCurrency.Items.Add(dr[1].ToString()); }

                    }
                    // Closing here frees the connection for the stored-procedure calls that
                    // follow.
                    dr.Close();

                    // When the 'sc' row came back, custSales holds the default country's name.
                    // Otherwise it still holds its earlier content: the last formatted event, or
                    // the askb4SavingIm setting. The value "0" selects the placeholder instead.
                    cmbCountry.Text = custSales == "0" ? "-Select One-" : custSales;
                    // From here on cmbCountry.Tag holds the country name instead of the id it held
                    // while the query ran.
                    cmbCountry.Tag = cmbCountry.Text;

                    // The "[Same Currency]" entry is added after every currency row and is shown
                    // as the initial choice.
                    cmbCurrency.Items.Add("[Same Currency]"); cmbCurrency.Text = "[Same Currency]";
                    
                    // This test differs from the one used for the query. When SMS is on, this
                    // branch is taken even if svcVehicleMgmnt is "1", so the vehicle setup further
                    // down runs only while SMS is off.
                    if (tabMain2.Tag.ToString().Equals("1") || lblSms3.Tag.ToString().Equals("1"))
                    {                        
                        
                        if (originalTag.Contains("cust"))
                        {
                            cmbSms3.Items.Add("-Select One-"); cmbSms3.Text = "-Select One-";
                            cmbEvent3.Items.Add("-Select One-"); cmbEvent3.Text = "-Select One-";
                            cmbEvent32.Items.Add("-Select One-"); cmbEvent32.Text = "-Select One-";
                            if (lblSms3.Tag.ToString().Equals("1"))
                            {
                                // The vehicle branch further down sets these same three values.
                                cu3 = 5; mb3 = 6; snd3 = 7;
                            }
                            if (tabMain2.Tag.ToString().Equals("1"))
                            {
                                // This block runs only in service-management mode. Each service
                                // combo gets a placeholder that is added after its lookup rows and
                                // shown as the initial text.
                                cmbType2.Items.Add("-Select One-"); cmbType2.Text = "-Select One-";
                                cmbType3.Items.Add("-Select One-"); cmbType3.Text = "-Select One-";
                                cmbType4.Items.Add("-Select One-"); cmbType4.Text = "-Select One-";

                                cmbSvcType2.Items.Add("-Select One-"); cmbSvcType2.Text = "-Select One-";
                                cmbSvcType4.Items.Add("-Select One-"); cmbSvcType4.Text = "-Select One-";
                                cmbSvcType5.Items.Add("-Select One-"); cmbSvcType5.Text = "-Select One-";

                                cmbFrequency2.Items.Add("-Select One-"); cmbFrequency2.Text = "-Select One-";
                                cmbFrequency3.Items.Add("-Select One-"); cmbFrequency3.Text = "-Select One-";
                                cmbFrequency4.Items.Add("-Select One-"); cmbFrequency4.Text = "-Select One-";

                                // The placeholder is appended last, so index 0 selects the first
                                // status row from the query and index 2 selects the third item. If
                                // fewer than two status rows came back, SelectedIndex = 2 throws,
                                // and the outer catch then skips the rest of this try block.
                                cmbStatus3.Items.Add("-Select One-"); cmbStatus3.SelectedIndex = 0;
                                cmbStatus32.Items.Add("-Select One-"); cmbStatus32.SelectedIndex = 2;
                                cmbStatus4.Items.Add("-Select One-"); cmbStatus4.SelectedIndex = 0;
                                cmbStatus42.Items.Add("-Select One-"); cmbStatus42.SelectedIndex = 2;
                                cmbStatus5.Items.Add("-Select One-"); cmbStatus5.Text = "-Select One-";

                                cmbSms5.Items.Add("-Select One-"); cmbSms5.Text = "-Select One-";
                                cmbEvent5.Items.Add("-Select One-"); cmbEvent5.Text = "-Select One-";
                                cmbEvent52.Items.Add("-Select One-"); cmbEvent52.Text = "-Select One-";

                                // "Others" becomes the initial feedback text, and a copy is kept
                                // in the Tag.
                                cmbFeedback5.Text = "Others"; cmbFeedback5.Tag = cmbFeedback5.Text;

                                cmbEmpNo5.Items.Add("-Select One-"); cmbEmpNo5.Text = "-Select One-";

                                // Asks the check_permission_on_userId procedure whether the
                                // logged-in user holds 'AMC-IN CHARGE'. The scalar result is split
                                // on ";". A result of "E12; ABC" puts "E12" in cmbEmpNo5 and the
                                // trimmed "ABC" in lblEmployee5. A result without ";" leaves the
                                // combo on its placeholder and the label empty. A null result
                                // makes ToString throw into the outer catch.
                                cmdR.CommandText = "check_permission_on_userId";
                                cmdR.Parameters.Clear();
                                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "AMC-IN CHARGE";
                                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                                string[] retVal = cmdR.ExecuteScalar().ToString().Split(';');
                                lblEmployee5.Text = "";
                                if (retVal.Length > 1) { cmbEmpNo5.Text = retVal[0]; lblEmployee5.Text = retVal[1].Trim(); }

                                // Fetches the next service reference number for the login
                                // location.
                                txtEntryNo5.Text = DbModule.getEntryNo("svcRefNo", DbModule.loginLocationId);
                            }
                        }
                    }
                    else if (tabMain02.Tag.ToString().Equals("1") && originalTag.Contains("cust"))
                    {
                        // Vehicle mode for customers: every vehicle combo gets a placeholder, and
                        // the status starts at "Vehicle In".
                        cmbService02.Items.Add("-Select One-"); cmbService02.Text = "-Select One-";
                        cmbStatus02.Items.Add("-Select One-"); cmbStatus02.Text = "Vehicle In";
                        cmbModel02.Items.Add("-Select One-"); cmbModel02.Text = "-Select One-";
                        cmbInsCo02.Items.Add("-Select One-"); cmbInsCo02.Text = "-Select One-";
                        cmbEmpNo02.Items.Add("-Select One-"); cmbEmpNo02.Text = "-Select One-";
                        cmbEmpNo03.Items.Add("-Select One-"); cmbEmpNo03.Text = "-Select One-";
                        cmbEmpNo04.Items.Add("-Select One-"); cmbEmpNo04.Text = "-Select One-";
                        cmbType3.Items.Add("-Select One-"); cmbType3.Text = "-Select One-";
                        cmbStatus3.Items.Add("-Select One-"); cmbStatus3.Text = "-Select One-";
                        cmbStatus32.Items.Add("-Select One-"); cmbStatus32.Text = "-Select One-";
                        cmbSms3.Items.Add("-Select One-"); cmbSms3.Text = "-Select One-";
                        cmbEvent3.Items.Add("-Select One-"); cmbEvent3.Text = "-Select One-";
                        cmbEvent32.Items.Add("-Select One-"); cmbEvent32.Text = "-Select One-";

                        // The send button is removed before btnSendSms32 is added, so cell (0,0)
                        // of tabBottom3 is free for the replacement, which is then docked to fill
                        // that cell.
                        btnSendSms3.Visible = false;
                        tabBottom3.Controls.Remove(btnSendSms3);
                        tabBottom3.Controls.Add(btnSendSms32, 0, 0);
                        btnSendSms32.Dock = DockStyle.Fill;

                        // The job card number comes from a per-location sequence that includes the
                        // year.
                        txtEntryNo02.Text = DbModule.getEntryNoWithYear("jCardNo", DbModule.loginLocationId);

                        // The service SMS tab is reused for vehicles. The type combo now lists
                        // models, and the frequency combo offers three SMS kinds, with the first
                        // kind selected.
                        lblType3.Text = "Vehicle Model";
                        lblFrequency3.Text = "Svc/Insurance";
                        cmbFrequency3.Items.Add("Service SMS");
                        cmbFrequency3.Items.Add("Insurance SMS");
                        cmbFrequency3.Items.Add("General SMS");
                        cmbFrequency3.SelectedIndex = 0;
                        cu3 = 5; mb3 = 6; snd3 = 7;
                    }

                    mainPgbar.Value = 180;

                    // compactMode becomes "Y" for service-management customers, subcontractors,
                    // and loan creditors and debtors. The compact layout test below reads it.
                    string compactMode = "N";

                    // Only customer forms use the configured default letter. Every other party
                    // type starts with "*". cmbLetter2 mirrors the choice.
                    txtLetter.Text = originalTag.Contains("cust") ? dfCustLetter : "*";
                    cmbLetter2.Text = txtLetter.Text;

                    showItems(txtLetter.Text);

                    // The rate types are "1" to "5" followed by "H", and index 0 selects "1".
                    // chkAuto.Tag keeps the starting letter.
                    for (int i = 1; i <= 5; i++) { cmbRateType.Items.Add(i.ToString()); }
                    chkAuto.Tag = txtLetter.Text;
                    cmbRateType.Items.Add("H"); cmbRateType.SelectedIndex = 0;

                    // The tax numbers and licence fields appear only for tax firms, and only when
                    // the full layout is enabled for the party type being edited. The compact
                    // block below hides the two tax-number fields again whenever it runs.
                    if (taxesFirm)
                    {
                        if ((originalTag.Contains("cust") && custFull) || (originalTag.Contains("sup") && supFull))
                        {
                            lblCentralStNo.Visible = true; txtCentralStNo.Visible = true;
                            lblLocalStNo.Visible = true; txtLocalStNo.Visible = true;
                            lblLicNo.Visible = true; txtLicNo.Visible = true;
                        }
                    }

                    // The branches are tested in order and the first match wins, so a supplier Tag
                    // is never treated as a customer. txtCustNo.Tag names the number sequence used
                    // below: suppNo, custNo, teamNo, creditorNo or debtorNo.
                    if (originalTag.Contains("sup"))
                    {
                        optSupplier.Checked = true;
                        optCustomer.Enabled = false;
                        lblCustomer.Text = "*Name of Supplier [Min 10 Chars, Do not Use \" OR ' in Name]";
                        tabPage1.Text = "Supplier Details";
                        txtCustNo.Tag = "suppNo";
                    }
                    else if (tabMain2.Tag.ToString().Equals("1") && originalTag.Contains("cust"))
                    {
                        // Service-management customers get a name caption without the
                        // ten-character minimum and keep both party-type options enabled.
                        lblCustomer.Text = "*Name of Customer/Building Owner [Do not Use \" OR ' in Name]";
                        txtCustNo.Tag = "custNo";
                        compactMode = "Y";
                    }
                    else if (originalTag.Contains("cust"))
                    {
                        // For ordinary customers the supplier option is disabled. When the
                        // custmerMember setting stored in txtLetter.Tag is "1", the number is
                        // captioned Member# and the auto-number box is cleared and locked.
                        optSupplier.Enabled = false;
                        optCustomer.Checked = true;
                        lblCustomer.Text = "*Name of Customer [Min 10 Chars, Do not Use \" OR ' in Name]";
                        txtCustNo.Tag = "custNo";
                        lblPartyNo.Text = txtLetter.Tag.ToString().Equals("1") ? "Member#" : lblPartyNo.Text;
                        if (txtLetter.Tag.ToString().Equals("1"))
                        {
                            lblPartyNo.Text = "Member#";
                            chkAuto.Checked = false;
                            chkAuto.Enabled = false;
                            lblCustomer.Text = "*Name of Member [Min 10 Chars, Do not Use \" OR ' in Name]";
                        }
                    }
                    else if (originalTag.Contains("team"))
                    {
                        // Subcontractors, loan creditors and loan debtors each use the compact
                        // layout and their own number sequence and tab title.
                        lblCustomer.Text = "*Name of Sub Contractor [Min 10 Chars, Do not Use \" OR ' in Name]";
                        compactMode = "Y";
                        txtCustNo.Tag = "teamNo";
                        tabPage1.Text = "Sub Contractor Details";
                    }
                    else if (originalTag.Contains("loan"))
                    {
                        lblCustomer.Text = "*Name of Loan Creditor [Min 10 Chars, Do not Use \" OR ' in Name]";
                        compactMode = "Y";
                        txtCustNo.Tag = "creditorNo";
                        tabPage1.Text = "Loan Creditor Details";
                    }
                    else if (originalTag.Contains("adv"))
                    {
                        lblCustomer.Text = "*Name of Loan Debtor [Min 10 Chars, Do not Use \" OR ' in Name]";
                        compactMode = "Y";
                        txtCustNo.Tag = "debtorNo";
                        tabPage1.Text = "Loan Debtor Details";
                    }


                    // Forms opened from a purchase or sales flow first call delete_tempMasters for
                    // the logged-in user.
                    if (originalTag.Contains("suppurchase") || originalTag.Contains("custsales"))
                    {
                        cmdW.CommandText = "delete_tempMasters";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 175;
                    }
                    // The next party number comes from the sequence named in txtCustNo.Tag. It is
                    // always requested for location 1, not the login location.
                    txtCustNo.Text = DbModule.getEntryNo(txtCustNo.Tag.ToString(), 1);
                    // Non-customer forms drop the rate type and tabPage10, and the address label
                    // and box each span three columns to take the freed space.
                    if (!originalTag.Contains("cust"))
                    {
                        lblAddress.Text = "Full Postal Address [Road/Street No,Locality/Land Mark]";
                        lblRateType.Visible = false; cmbRateType.Visible = false;
                        tabControl1.TabPages.Remove(tabPage10);
                        tabTop.Controls.Remove(lblRateType); tabTop.Controls.Remove(cmbRateType);
                        tabTop.SetColumnSpan(lblAddress, 3); tabTop.SetColumnSpan(txtAddress, 3);
                    }


                    // The compact layout is used for customers without customerFull and for
                    // suppliers without supplierFull. It is also used whenever compactMode is "Y",
                    // whatever the full-mode settings: service-management customers, subcontractors,
                    // and loan creditors and debtors.
                    if ((!custFull && originalTag.Contains("cust")) || (!supFull && originalTag.Contains("sup")) || compactMode.Equals("Y"))
                    {
                        // The compact layout hides email, credit limit, tax numbers, contact,
                        // route, mobile and bank details. Each control is also taken out of tabTop
                        // so it no longer holds a table cell.
                        lblPhone.Text = "Phone/Mobile";
                        cmbSms5.Tag = "";
                        cmbCurrency.Visible = false;
                        lblEmail.Visible = false; txtEmail.Visible = false;
                        lblCreditLimit.Visible = false; txtCreditLimit.Visible = false ;
                        lblCentralStNo.Visible = false; txtCentralStNo.Visible = false;
                        lblLocalStNo.Visible = false; txtLocalStNo.Visible = false;
                        txtRemarks.Visible = false;
                        // lblCurrency is reused as the remarks caption. It spans two columns, and
                        // txtRemarks moves to column 2, row 4, spanning seven columns.
                        lblCurrency.Text = "Reamrks"; lblCurrency.TextAlign = ContentAlignment.MiddleRight;
                        tabTop.SetColumnSpan(lblCurrency, 2); 

                        tabTop.Controls.Remove(lblEmail);
                        tabTop.Controls.Remove(lblCreditLimit);                        
                        tabTop.Controls.Remove(lblLocalStNo); 
                        tabTop.Controls.Remove(lblCentralStNo);

                        tabTop.Controls.Add(txtRemarks, 2, 4); 
                        tabTop.SetColumnSpan(txtRemarks, 7);

                        cmbInterState.Visible = false; tabTop.Controls.Remove(cmbInterState);
                        lblContactName.Visible = false; txtContactName.Visible = false;
                        lblInterState.Visible = false; cmbRoute.Visible = false;
                        lblMobile.Visible = false; txtMobile.Visible = false;
                        tabRemarks.Visible = false;
                        tabTop.Controls.Remove(lblContactName); tabTop.Controls.Remove(txtContactName); tabTop.Controls.Remove(lblInterState);
                        tabTop.Controls.Remove(cmbRoute); tabTop.Controls.Remove(lblMobile); tabTop.Controls.Remove(txtMobile);
                        tabTop.Controls.Remove(tabRemarks);
                        tabRemarks.Visible = false;

                        lblBankAcNo.Visible = false; txtBankAcNo.Visible = false;
                        txtBankName.Visible = false; lblBankName.Visible = false;
                        txtIfsc.Visible = false; lblIfsc.Visible = false;
                        tabTop.Controls.Remove(lblBankAcNo); tabTop.Controls.Remove(txtBankAcNo); tabTop.Controls.Remove(lblBankName);
                        tabTop.Controls.Remove(txtBankName);

                        // Styles 4 to 8 get zero absolute height. Removing styles 7, 6, 5 and 4
                        // from the highest index down keeps each index pointing at the intended
                        // style, and the zero style set at index 8 ends at index 4.
                        tabTop.RowStyles[8] = new RowStyle(SizeType.Absolute, 0F);
                        tabTop.RowStyles[7] = new RowStyle(SizeType.Absolute, 0F);
                        tabTop.RowStyles[6] = new RowStyle(SizeType.Absolute, 0F);
                        tabTop.RowStyles[5] = new RowStyle(SizeType.Absolute, 0F);
                        tabTop.RowStyles[4] = new RowStyle(SizeType.Absolute, 0F);
                        tabTop.RowStyles.RemoveAt(7); tabTop.RowStyles.RemoveAt(6); tabTop.RowStyles.RemoveAt(5); tabTop.RowStyles.RemoveAt(4);

                        // The top panel gets 26% of the main table and the second row 60%.
                        tabMain.RowStyles[0] = new RowStyle(SizeType.Percent, 26F);
                        tabMain.RowStyles[1] = new RowStyle(SizeType.Percent, 60F);
                    }

                    // Grids g1, g02, g3, g8 and g9 get the same look: 9-point bold headers without
                    // wrapping, 8-point bold cells, alternating bisque and beige rows, no cell
                    // borders, and orange selection with yellow text. In service-management mode
                    // g3 is restyled later.
                    g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g1.BackgroundColor = BackColor;
                    g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    g02.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    g02.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g02.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g02.BackgroundColor = BackColor;
                    g02.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g02.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g02.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g02.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g02.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g02.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g3.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g3.BackgroundColor = BackColor;
                    g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    g8.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    g8.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g8.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g8.BackgroundColor = BackColor;
                    g8.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g8.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g8.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g8.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g8.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g8.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    g9.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    g9.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g9.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
                    g9.BackgroundColor = BackColor;
                    g9.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g9.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g9.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g9.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g9.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g9.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // At load only Add is enabled. Edit and Remove start disabled.
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                }
                catch (System.Exception)
                {

                }
            }
            finally
            {
                // An exception part-way through a read leaves the reader open, so it is closed
                // here. Closing a reader that is already closed does nothing.
                if (dr != null) dr.Close();
            }
            try
            {
                // The background image depends on DbModule.rensalin. A missing or unreadable file
                // is ignored and the form keeps its current background.
                BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                // Every listed tab page shares the form's background image object.
                tabPage1.BackgroundImage = BackgroundImage;
                tabPage3.BackgroundImage = BackgroundImage;
                tabPage4.BackgroundImage = BackgroundImage;
                tabPage5.BackgroundImage = BackgroundImage;
                tabPage6.BackgroundImage = BackgroundImage;
            }
            catch (System.Exception) { }

            // When svcMgmnt is "0", or the form is for a supplier or subcontractor, the service
            // tabs tabPage3, tabPage5 and tabPage6 are removed. tabPage2 is kept only for
            // customers in vehicle mode.
            if (tabMain2.Tag.ToString().Equals("0") || originalTag.Contains("sup") || originalTag.Contains("team"))
            {
                if (tabMain02.Tag.ToString().Equals("0") || !originalTag.Contains("cust"))
                {
                    tabControl1.TabPages.Remove(tabPage2);
                }

                if (tabMain02.Tag.ToString().Equals("0") || !originalTag.Contains("cust"))
                {
                    // Under the same test, tabPage4 stays when SMS is enabled. Its top panel is
                    // hidden and removed, row 0 drops to 0%, and row 2 grows to 66%. Without SMS
                    // the page itself is removed.
                    if (lblSms3.Tag.ToString().Equals("1")) { tabTop3.Visible = false; tabMain3.Controls.Remove(tabTop3); tabMain3.RowStyles[0].SizeType = SizeType.Percent; tabMain3.RowStyles[0].Height = 0F; tabMain3.RowStyles[2].SizeType = SizeType.Percent; tabMain3.RowStyles[2].Height = 66F; }
                    else { tabControl1.TabPages.Remove(tabPage4); }
                }

                tabControl1.TabPages.Remove(tabPage3);
                tabControl1.TabPages.Remove(tabPage5);
                tabControl1.TabPages.Remove(tabPage6);
            }

            if (originalTag.Contains("sup") || originalTag.Contains("team"))
            {
                // Supplier and subcontractor forms drop tabPage7 and tabPage8.
                tabControl1.TabPages.Remove(tabPage7);
                tabControl1.TabPages.Remove(tabPage8);
            }

            if (tabMain8.Tag.ToString().Equals("0"))
            {
                // tabPage9 is removed only when showInArabic is exactly "0".
                tabControl1.TabPages.Remove(tabPage9);
            }

            mainPgbar.Visible = false;
            // formLoaded is set before the nationality handler is called directly, so that call
            // already sees the form as loaded.
            formLoaded = true;
            cmbNationality_SelectedIndexChanged(sender, e);

            // Each picker shows dd-MM-yyyy. Its Text is set from CModule.systemDate, either as the
            // long date string or as dd-MM-yyyy text, and that text is parsed back into the
            // picker's value.
            dtpInDate02.Format = DateTimePickerFormat.Custom;
            dtpInDate02.CustomFormat = "dd-MM-yyyy";
            dtpInDate02.Text = CModule.systemDate.ToLongDateString();

            dtpReqdDate02.Format = DateTimePickerFormat.Custom;
            dtpReqdDate02.CustomFormat = "dd-MM-yyyy";
            dtpReqdDate02.Text = CModule.systemDate.ToLongDateString();

            dtpOutDate02.Format = DateTimePickerFormat.Custom;
            dtpOutDate02.CustomFormat = "dd-MM-yyyy";
            dtpOutDate02.Text = CModule.systemDate.ToLongDateString();

            dtpInsExpDate02.Format = DateTimePickerFormat.Custom;
            dtpInsExpDate02.CustomFormat = "dd-MM-yyyy";
            dtpInsExpDate02.Text = CModule.systemDate.ToLongDateString();

            dtpNextSvcDate02.Format = DateTimePickerFormat.Custom;
            dtpNextSvcDate02.CustomFormat = "dd-MM-yyyy";
            dtpNextSvcDate02.Text = CModule.systemDate.ToLongDateString();

            dtpEventDate3.Format = DateTimePickerFormat.Custom;
            dtpEventDate3.CustomFormat = "dd-MM-yyyy";
            dtpEventDate3.Text = CModule.systemDate.ToLongDateString();

            dtpEventDate32.Format = DateTimePickerFormat.Custom;
            dtpEventDate32.CustomFormat = "dd-MM-yyyy";
            dtpEventDate32.Text = CModule.systemDate.ToLongDateString();

            dtpFromDate7.Format = DateTimePickerFormat.Custom;
            dtpFromDate7.CustomFormat = "dd-MM-yyyy";
            // The ledger's from-date starts two months before the system date.
            dtpFromDate7.Text = CModule.systemDate.AddMonths(-2).ToLongDateString();

            if (tabMain2.Tag.ToString().Equals("1") && originalTag.Contains("cust"))
            {
                // The service-management pickers are configured only when that mode is on for
                // customers. Offsets are relative to CModule.systemDate: service dates one year
                // ahead, list from-dates 180 months (15 years) back, and the from/to ranges three
                // months either side.
                dtpDate2.Format = DateTimePickerFormat.Custom;
                dtpDate2.CustomFormat = "dd-MM-yyyy";
                dtpDate2.Text = CModule.systemDate.ToLongDateString();

                dtpServiceDate2.Format = DateTimePickerFormat.Custom;
                dtpServiceDate2.CustomFormat = "dd-MM-yyyy";
                dtpServiceDate2.Text = CModule.systemDate.AddYears(1).ToLongDateString();

                dtpFromDate2.Format = DateTimePickerFormat.Custom;
                dtpFromDate2.CustomFormat = "dd-MM-yyyy";
                dtpFromDate2.Text = CModule.systemDate.AddMonths(-180).ToString("dd-MM-yyyy");

                dtpSmsDate3.Format = DateTimePickerFormat.Custom;
                dtpSmsDate3.CustomFormat = "dd-MM-yyyy";
                dtpSmsDate3.Text = CModule.systemDate.AddMonths(-180).ToString("dd-MM-yyyy");

                dtpFromDate3.Format = DateTimePickerFormat.Custom;
                dtpFromDate3.CustomFormat = "dd-MM-yyyy";
                dtpFromDate3.Text = CModule.systemDate.AddMonths(-3).ToString("dd-MM-yyyy");

                dtpToDate3.Format = DateTimePickerFormat.Custom;
                dtpToDate3.CustomFormat = "dd-MM-yyyy";
                dtpToDate3.Text = CModule.systemDate.AddMonths(3).ToLongDateString();

                dtpEventDate3.Format = DateTimePickerFormat.Custom;
                dtpEventDate3.CustomFormat = "dd-MM-yyyy";
                dtpEventDate3.Text = CModule.systemDate.ToLongDateString();

                dtpEventDate32.Format = DateTimePickerFormat.Custom;
                dtpEventDate32.CustomFormat = "dd-MM-yyyy";
                dtpEventDate32.Text = CModule.systemDate.ToLongDateString();

                dtpFromDate4.Format = DateTimePickerFormat.Custom;
                dtpFromDate4.CustomFormat = "dd-MM-yyyy";
                dtpFromDate4.Text = CModule.systemDate.AddMonths(-3).ToString("dd-MM-yyyy");

                dtpToDate4.Format = DateTimePickerFormat.Custom;
                dtpToDate4.CustomFormat = "dd-MM-yyyy";
                dtpToDate4.Text = CModule.systemDate.AddMonths(3).ToLongDateString();

                dtpServiceDate5.Format = DateTimePickerFormat.Custom;
                dtpServiceDate5.CustomFormat = "dd-MM-yyyy";
                dtpServiceDate5.Text = CModule.systemDate.AddYears(1).ToLongDateString();

                dtpDate5.Format = DateTimePickerFormat.Custom;
                dtpDate5.CustomFormat = "dd-MM-yyyy";
                dtpDate5.Text = CModule.systemDate.ToLongDateString();

                dtpEventDate5.Format = DateTimePickerFormat.Custom;
                dtpEventDate5.CustomFormat = "dd-MM-yyyy";
                dtpEventDate5.Text = CModule.systemDate.ToLongDateString();

                dtpEventDate52.Format = DateTimePickerFormat.Custom;
                dtpEventDate52.CustomFormat = "dd-MM-yyyy";
                dtpEventDate52.Text = CModule.systemDate.ToLongDateString();

                // Grids g2 to g5 use 9-point regular cells. g3 is styled again here with header
                // wrapping on, replacing its earlier 8-point bold style.
                g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                g2.BackgroundColor = BackColor; g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g2.DefaultCellStyle.SelectionBackColor = Color.Orange; g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                g3.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                g3.BackgroundColor = BackColor; g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g3.DefaultCellStyle.SelectionBackColor = Color.Orange; g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                g4.BackgroundColor = BackColor; g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g4.DefaultCellStyle.SelectionBackColor = Color.Orange; g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                g5.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                g5.BackgroundColor = BackColor; g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g5.DefaultCellStyle.SelectionBackColor = Color.Orange; g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // The letter handler runs first, and cmbLetter2.Tag is set to "1" only after it
                // returns.
                cmbLetter2_SelectedIndexChanged(sender, e);
                cmbLetter2.Tag = "1";
            }

            g6.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g6.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
            g6.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            g6.BackgroundColor = BackColor;
            g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g6.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // g62 is given np6 + 1 columns. The column at index ad6 is captioned "Grand Total", so
            // ad6 must be below np6 + 1.
            g62.ColumnCount = np6 + 1; g62.Columns[ad6].HeaderText = "Grand Total";

            // g7 has eight columns, so each index field (sl7, cu7, ad7, td7, pt7, da7, ca7, ba7)
            // must lie from 0 to 7. The debit and credit headers come from the custDebitName and
            // custCreditName settings and stay empty when those keys are missing.
            g7.ColumnCount = 8;
            g7.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g7.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
            g7.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            g7.BackgroundColor = BackColor;
            g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g7.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g7.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            g7.Columns[sl7].HeaderText = "S#"; g7.Columns[cu7].HeaderText = "Name"; g7.Columns[ad7].HeaderText = "Address";
            g7.Columns[td7].HeaderText = "Date"; g7.Columns[pt7].HeaderText = "Particulars";
            g7.Columns[da7].HeaderText = custDrName; g7.Columns[ca7].HeaderText = custCrName; g7.Columns[ba7].HeaderText = "Balance";

            // The widths are percentages of tabMain7's width: 5 + 20 + 25 + 9 + 12 + 12 + 12 =
            // 95%, with the address column hidden. A width of 1000 gives 50, 200, 250, 90, 120,
            // 120 and 120 pixels. Convert.ToInt16 rounds each value, so 1234 × 5 / 100 = 61.7
            // becomes 62.
            float colWidth = tabMain7.Width;

            g7.Columns[sl7].Width = (int)(Convert.ToInt16(colWidth * 5 / 100));
            g7.Columns[cu7].Width = (int)(Convert.ToInt16(colWidth * 20 / 100));
            g7.Columns[ad7].Visible = false;
            g7.Columns[pt7].Width = (int)(Convert.ToInt16(colWidth * 25 / 100));
            g7.Columns[td7].Width = (int)(Convert.ToInt16(colWidth * 9 / 100)); g7.Columns[da7].Width = (int)(Convert.ToInt16(colWidth * 12 / 100));
            g7.Columns[ca7].Width = (int)(Convert.ToInt16(colWidth * 12 / 100)); g7.Columns[ba7].Width = (int)(Convert.ToInt16(colWidth * 12 / 100));

            g7.Columns[sl7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g7.Columns[da7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g7.Columns[ca7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g7.Columns[ba7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Customers choose among sale types and every other party among purchase types. Index
            // 0 picks the domestic entry.
            if (originalTag.Contains("cust"))
            {
                cmbInterState.Items.Add("Domestic Sale"); cmbInterState.Items.Add("Inter State Sale"); cmbInterState.Items.Add("Export Sale");
            }
            else
            {
                cmbInterState.Items.Add("Domestic Purchase"); cmbInterState.Items.Add("Inter State Purchase"); cmbInterState.Items.Add("Import Purchase");
            }
            cmbInterState.SelectedIndex = 0;


            // This runs after the compact layout, so when custFull is true it replaces the remarks
            // caption set there with the base-currency caption.
            lblCurrency.Text = custFull ? "Currency [Base Currency " + DbModule.gCurrency + "]" : lblCurrency.Text;

            lblHelp.Text = "[1.Select State for a Listing on Place/City   2.For Entering Opening Balance Refer to Voucher Entries-.Opening balance Page]  3.Do not Use \" OR ' in Customer/Supplier Name";
            // Only user id 1 sees the clear button labelled "Purge[A/c]".
            btnClear.Text = DbModule.loginUserId == 1 ? "Purge[A/c]" : "Clear";
        }
    }
}
