/*
 * Opens the program's shared SQL Server connection and then prepares the database for use. connect
 * builds a connection string from the application settings and the offline/online mode, opens the
 * static connection, binds two commands to it, sets date formats in the current user's registry
 * and reads firmId. initialiseDbNcreateUserPermissionsNsetCompanyCap needs cmdT from connect. It
 * resets user permission rows and reads configuration values into local flags and shared statics.
 * On the server machine or when online, it runs the chain of database upgrade steps, each skipped
 * once its marker row exists, then checks account duplicates.
 */
using System;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data;
using System.Configuration;
using System.Windows.Forms;



namespace Welsaren
{
    public static partial class DbModule
    {
        /// <summary>
        /// Shared connection that connect opens. Every command here runs on it, and each call to
        /// connect replaces it with a new one.
        /// </summary>
        public static SqlConnection con;
        /// <summary>
        /// Both commands are bound to con by connect. cmdR is set up for stored procedures. cmdT
        /// runs plain text batches with a 900-second timeout and is the only command the
        /// initialisation below uses.
        /// </summary>
        static SqlCommand cmdR, cmdT;

        /// <summary>
        /// Returns a letter that shows how far it got, since every exception inside is caught: "C"
        /// if the connection never opened, "D" if it opened but the registry step failed, "Y" when
        /// both finished. The firmId step after it runs in every case and never changes the result.
        /// </summary>
        public static String connect()
        {
            // dbo becomes "dbo." only when online and "" otherwise; the initialisation later
            // passes it to masterUpdateTables. It is set before the try, so it is set even when
            // the connection fails.
            string conError = "C"; dbo = online ? "dbo." : "" ;
            try{
            string cs = "";
            string servername = "NA";
            
            // A missing dbName or serverName setting comes back as null, which concatenates into
            // the connection string as empty text.
            String dbName = ConfigurationManager.AppSettings["dbName"];
            servername = ConfigurationManager.AppSettings["serverName"];
            // Offline, sqlmode picks the instance and login: "0" uses the SQLEXPRESS instance with
            // the sa login, "2" the instance named by xtraName with the sa2 login, "3" that same
            // instance with Windows authentication. Any other sqlmode leaves cs empty, so Open
            // fails and the result stays "C".
            if (!online)
            {
                if (sqlmode.Equals("0"))
                {
                    // With serverName "PC1" and dbName "shop" this gives
                    // "Server=PC1\SQLEXPRESS;database=shop;..." with a 500-second connection
                    // timeout.
                    cs = "Server=" + servername + "\\SQLEXPRESS;database=" + dbName +
                        ";uid=sa;pwd=<dbPassword>;Connection Timeout=500";
                }
                else if (sqlmode.Equals("2") || sqlmode.Equals("3"))
                {
                    // xtraName supplies the instance name for both mode "2" and mode "3".
                    string appId = ConfigurationManager.AppSettings["xtraName"];
                    if (sqlmode.Equals("2"))
                    {
                        cs = "Server=" + servername + "\\" + appId + ";database=" + dbName +
                            ";uid=sa2;pwd=<dbPassword>;Connection Timeout=500";
                    }
                    else
                    {
                        cs = "Data Source=" + servername + "\\" + appId + ";database=" + dbName + ";Integrated Security=true;";
                    }
                }
            }
            else
            {
                // Online, serverName is used as given, with no instance suffix and a SQL login.
                cs = "Server=" + servername + ";database=" + dbName +
                    ";uid=<dbUser>;pwd=<dbPassword>;";
            }
            
                con = new SqlConnection(cs);
                con.Open();
                // cmdR gets StoredProcedure as its command type, so callers set only a procedure
                // name and parameters.
                cmdR = new SqlCommand();
                cmdR.Connection = con;
                cmdR.CommandType = CommandType.StoredProcedure;
                // cmdT keeps the default text command type. Its 900-second timeout, against the
                // default 30, gives room for the long batches the initialisation runs.
                cmdT = new SqlCommand();
                cmdT.Connection = con;
                cmdT.CommandTimeout = 900;
                // From here on the connection is open, so a failure in the registry step reports
                // "D" rather than "C".
                conError = "D";
                // Writes the short and long date patterns for the current Windows user. If the key
                // cannot be opened, OpenSubKey returns null, SetValue throws, and the catch leaves
                // the result at "D".
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("Control Panel\\International", true);
                rk.SetValue("sShortDate", "dd/MM/yyyy");
                rk.SetValue("sLongDate", "dddd,MMMM dd,yyyy");

                conError = "Y";
            }
            catch (Exception e)
            {
            }
            // Kept in its own try so firmId is read even when the connection failed. A missing or
            // non-numeric setting makes int.Parse throw, and firmId then keeps whatever value it
            // had. A setting of "0" becomes 1; "3" stays 3.
            try
            {
                firmId = int.Parse(ConfigurationManager.AppSettings["firmId"]);
                firmId = firmId == 0 ? 1 : firmId;
            }
            catch (System.Exception er) { }

            return conError;
        }

        /// <summary>
        /// Needs an open cmdT from connect. It runs one batch that rewrites user permissions and
        /// reads settings, then applies upgrade steps when allowed. It returns "N" after any
        /// exception, with the text logged to configureDatabaseErrMsg, or the last step's status
        /// when that is not "Y". Otherwise it returns systemCutOffDate, topmenuitems,
        /// trialCountEntries and companyType joined by colons. Example: empty cut-off, menu "abc",
        /// 42 rows, type "2" give ":abc:42:2".
        /// </summary>
        public static String initialiseDbNcreateUserPermissionsNsetCompanyCap()
        {
            String str = "";
            string servername = "NA";
            // The machine name is compared with serverName to decide whether this machine may run
            // the upgrade steps.
            string thisName = Environment.MachineName;
            string medicalStore = "";
            // itemEditListQry stays "Y" until an itemListQryVer879 row is read. After that the
            // item list query step is skipped.
            string prodIdDbOK = "Y",itemEditListQry= "Y",salesmasterB2bOK="" ;
            string todaysClCashBalance = "";
            string rpByCashAccId = "";
            string topmenuitems = "";
            string systemCutOffDate = "";
            // Only the first six characters of this day-month-year text are used, joined to the
            // year taken from finYear.
            string finYearBeginDay = "01-04-2005";
            string finYear = "";
            string prodIdOK = "";
            string companyType = "";
            string osBalanceCutoffDate = "";
            // Sum of the row counts of patients, journal, salesMaster, employees and customers,
            // returned as the third field of the result.
            int trialCountEntries = 0;
            string setMrpWrate2 = "";
            // Starts as "Y" so steps 00 to 36 run. The runconfigdb3 marker turns them off.
            string runconfigdb3 = "Y";
            // Each of these flags stays "" until the row with the matching fentry is read, and
            // then becomes "Y". An empty flag means that marker is absent, and the matching gated
            // step below runs or receives the empty value.
            string labNetTotalCap = "";
            string detailedPayroll = "";
            string showDutyInSalarySlip = "";
            string onlineCutOK = "";
            string employeeOnEmpNoOK = "";
            string salePurSubPrLc = "";
            string showBatchOnly = "";
            string masterChangeOK = "";
            string xtraProdNoCap = "";
            string xtraProdNoShort = "";
            string waitCursoratBag = "";
            string updateRate1FromRate2 = "";
            string opFinPositionOK = "";
            string supCreditDaysOK = "";
            string tempSrcIdsOK = "";
            string mqisPrintColums = "";
            string phoneNoSearchInSales = "";
            string purMasterOK = "";
            string patientsFromLab2 = "";
            string cleanUpOK = "";
            string hotelMgmntOk = "";
            string customerPageInSale = "";
            string openingBankBalanceOK = "";
            string configuredDatafn47 = "";
            string menuExpansionNdx = "";
            string configuredDatafn48 = "";
            string rentLeaseQtyOK = "";
            string configuredDatafn49 = "";
            string rentLeaseQtyOK2 = "";
            string eyePhotoHeight = "";
            string configuredDatafn43 = "", configuredDatafn44 = "", distributor = "",configuredDatafn46a="";
            string barCodeRateType = "", bar2NextLineGap = "", changeTaxInPurchase = "", mfgWidthSales = "",
                routeInCoTableSms = "",batchStockNewFormat="",colTotalCap="",taxComment="";
            // duplicateAccNames becomes "Y" when any accId occurs more than once. duplicateAccIds
            // becomes "Y" when the no_duplicate_Id constraint already exists on accounts.
            String duplicateAccNames = "N",duplicateAccIds="N";

            try
            {
                // Online, servername stays "NA", but the online test at the upgrade gate succeeds
                // first, so the name is not needed there.
                if (!online)
                {
                    servername = ConfigurationManager.AppSettings["serverName"];
                }

                // The order of these statements matters. User 1's rows are deleted before every
                // permission is inserted again, so no row is duplicated, and permission 9 comes
                // back for user 1 because that insert follows the delete of 9. User 2 keeps only
                // 700, 855 and 900, and its insert excludes those three, so they are not added
                // twice. Clearing configureDatabaseErrMsg makes the log hold only errors from this
                // run.
                str = "delete from userpermissions where userId in(1,4);"+
                "delete from userpermissions where userId not in(select userId from users);"+
                   "delete from userpermissions where permissionId not in(700,855,900) and userId=2;"+
                   "delete from userpermissions where permissionId =9;" +
                    "INSERT INTO userpermissions select 1,permissionId from permissionss;" +
                    "delete from userpermissions where permissionId in(855,900) and userId>2;" +
                    "delete from configureDatabaseErrMsg;"+
                 "INSERT INTO userpermissions select 2,permissionId from permissionss where permissionId not in(9,60,157,700,811,855,899,900);";
                // Online, permission 160 is taken from every user except user 1.
                if (online)
                    str += "delete from userpermissions where userid>1 and permissionId=160;";

                // Every part of the UNION yields a key and a value, so registryTable must have
                // exactly two columns for it to run. The count rows always appear, "0" for an
                // empty table, but 'du' rows appear only for accIds that are duplicated. UNION
                // merges identical rows, so several duplicated accIds with the same count still
                // give at least one 'du' row.
                str +="select * from registryTable "+
                    "WHERE fentry in('itemListQryVer879','medicalStore','xtraProdNoCap','configuredDatafn43',"+
                "'todaysClCashBalance','rpByCashAccId','finYear','currency','pdfFontName','tempSrcIdsOK','taxComment','configuredDatafn44',"+
                "'systemCutOffDate','topMenuItems','companyType',"+
                "'labNetTotalCap','detailedPayroll','setMrpWrate2','waitCursoratBag','runconfigdb3','showDutyInSalarySlip',"+
                "'onlineCutOK','employeeOnEmpNoOK','salePurSubPrLc','showBatchOnly',"+
                "'masterChangeOK','restaurent','xtraProdNoShort','updateRate1FromRate2','cashNamesEditOk','opFinPositionOK','supCreditDaysOK',"+
                "'configuredDatafn46A','mqisPrintColums','phoneNoSearchInSales',"+
                "'patientsFromLab2','purMasterOK',"+
                "'cleanUpOK','configuredDatafn47','finYearBeginDay','hotelMgmntOk','customerPageInSale','openingBankBalanceOK',"+
                "'osBalanceCutoffDate','distributor','menuExpansionNdx','rentLeaseQtyOK','rentLeaseQtyOK2','eyePhotoHeight','hospital','salesmasterB2bOK','gasAgency',"+
                "'barCodeRateType','bar2NextLineGap','changeTaxInPurchase','sRateFromPurchaseAlert','mfgWidthSales','routeInCoTableSms',"+
                "'batchStockNewFormat','colTotalCap','configuredDatafn48','configuredDatafn49') "+
                "UNION  select 'ln' 'ftype',location 'entryvalue' from locationMaster where locationId=1 "+
                "UNION select fentry,entryvalue from companyTable "+
                "UNION select 'prodIdOK' 'fentry','Y' 'entryvalue' from deletions where tableName='itemsMaster' and ids like 'prodId%' "+
                "UNION select 'pt' 'fentry',convert(varchar,count(*)) 'entryvalue' from patients "+
                "UNION select 'jr' 'fentry',convert(varchar,count(*)) 'entryvalue' from journal "+
                "UNION select 'sm' 'fentry',convert(varchar,count(*)) 'entryvalue' from salesMaster "+
                "UNION select 'ey' 'fentry',convert(varchar,count(*)) 'entryvalue' from employees "+
                "UNION select 'ct' 'fentry','Y' 'entryvalue' from information_schema.table_constraints "+
                "where table_name='accounts' and constraint_name ='no_duplicate_Id' " +
                "UNION select 'cu' 'fentry',convert(varchar,count(*)) 'entryvalue' from customers "+
                "UNION select 'du' 'fentry',convert(varchar,count(*)) 'entryvalue' from accounts group by accId having count(accId)>1";
                cmdT.CommandText = str;
                // The deletes and inserts give no result set, so the reader sees only the select's
                // rows. The reader must be closed before cmdT runs anything else on this
                // connection.
                SqlDataReader drModule = cmdT.ExecuteReader();
                while (drModule.Read())
                {
                    // Keys are matched case-sensitively, except osbalancecutoffdate and
                    // patientsfromlab2, which are lowercased first.
                    if(drModule[0].ToString().Equals("itemListQryVer879"))
                    {
                        itemEditListQry = "N";
                    }
                    else if (drModule[0].ToString().Equals("gasAgency"))
                    {
                        // gasAgency is true only for the value "1".
                        gasAgency = drModule[1].ToString().Equals("1") ? true : false;
                    }
                   else if (drModule[0].ToString().Equals("medicalStore"))
                    {
                        // The medicalStore and hospital values are appended to one string, so
                        // medimate becomes true if either is "1". For example, "0" then "1" gives
                        // "01", which is true.
                        medicalStore += drModule[1].ToString();
                    }
                   else if (drModule[0].ToString().Equals("hospital"))
                   {
                       medicalStore += drModule[1].ToString();
                   }
                    else if (drModule[0].ToString().Equals("todaysClCashBalance"))
                    {
                        todaysClCashBalance = "Y";
                    }
                    else if (drModule[0].ToString().Equals("rpByCashAccId"))
                    {
                        rpByCashAccId = "Y";
                    }
                    else if (drModule[0].ToString().Equals("finYear"))
                    {
                        // finYear must start with a four-digit year. Its first four characters
                        // build beginFinYear below.
                        finYear = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().ToLower().Equals("osbalancecutoffdate"))
                    {
                        osBalanceCutoffDate = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("currency"))
                    {
                        gCurrency = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("systemCutOffDate"))
                    {
                        systemCutOffDate =drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("finYearBeginDay"))
                    {
                        finYearBeginDay = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("topMenuItems"))
                    {
                        topmenuitems = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("companyType"))
                    {
                         companyType= drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("pdfFontName"))
                    {
                        // A stored value such as "Helvetica" becomes "BaseFont.Helvetica".
                        pdfFontName = "BaseFont."+drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("ln"))
                    {
                        dfLocation = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("companyName"))
                    {
                        companyName = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("secondLine"))
                    {
                        secondLine = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("thirdLine"))
                    {
                        thirdLine = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("dealerName"))
                    {
                        dealerName = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("dealsIn"))
                    {
                        dealsIn = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("zeroLine"))
                    {
                        zeroLine = drModule[1].ToString();
                    }
                    else if (drModule[0].ToString().Equals("pt"))
                    {
                        // The five count rows all add into trialCountEntries. For example, 10
                        // patients, 5 journal rows and 0 for the rest give 15.
                        trialCountEntries += int.Parse(drModule[1].ToString());
                    }
                    else if (drModule[0].ToString().Equals("jr"))
                    {
                        trialCountEntries += int.Parse(drModule[1].ToString());
                    }
                    else if (drModule[0].ToString().Equals("sm"))
                    {
                        trialCountEntries += int.Parse(drModule[1].ToString());
                    }
                    else if (drModule[0].ToString().Equals("ey"))
                    {
                        trialCountEntries += int.Parse(drModule[1].ToString());
                    }
                    else if (drModule[0].ToString().Equals("cu"))
                    {
                        trialCountEntries += int.Parse(drModule[1].ToString());
                    }
                    else if (drModule[0].ToString().Equals("labNetTotalCap"))
                    {
                        labNetTotalCap = "Y";
                    }
                    else if (drModule[0].ToString().Equals("detailedPayroll"))
                    {
                        detailedPayroll = "Y";
                    }
                    else if (drModule[0].ToString().Equals("showDutyInSalarySlip"))
                    {
                        showDutyInSalarySlip = "Y";
                    }
                    else if (drModule[0].ToString().Equals("onlineCutOK"))
                    {
                        onlineCutOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("employeeOnEmpNoOK"))
                    {
                        employeeOnEmpNoOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("salePurSubPrLc"))
                    {
                        salePurSubPrLc = "Y";
                    }
                    else if (drModule[0].ToString().Equals("showBatchOnly"))
                    {
                        showBatchOnly = "Y";
                    }
                    else if (drModule[0].ToString().Equals("xtraProdNoCap"))
                    {
                        xtraProdNoCap = "Y";
                    }
                    else if (drModule[0].ToString().Equals("xtraProdNoShort"))
                    {
                        xtraProdNoShort = "Y";
                    }
                    else if (drModule[0].ToString().Equals("updateRate1FromRate2"))
                    {
                        updateRate1FromRate2 = "Y";
                    }
                    else if (drModule[0].ToString().Equals("opFinPositionOK"))
                    {
                        opFinPositionOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("supCreditDaysOK"))
                    {
                        supCreditDaysOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("tempSrcIdsOK"))
                    {
                        tempSrcIdsOK = "Y";
                    }
                    else if (drModule[0].ToString().ToLower().Equals("patientsfromlab2"))
                    {
                        patientsFromLab2 = "Y";
                    } 
                    else if (drModule[0].ToString().Equals("mqisPrintColums"))
                    {
                        mqisPrintColums = "Y";
                    }
                    else if (drModule[0].ToString().Equals("phoneNoSearchInSales"))
                    {
                        phoneNoSearchInSales = "Y";
                    }
                    else if (drModule[0].ToString().Equals("purMasterOK"))
                    {
                        purMasterOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("cleanUpOK"))
                    {
                        cleanUpOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("hotelMgmntOk"))
                    {
                        hotelMgmntOk = "Y";
                    }
                    else if (drModule[0].ToString().Equals("customerPageInSale"))
                    {
                        customerPageInSale = "Y";
                    }
                    else if (drModule[0].ToString().Equals("openingBankBalanceOK"))
                    {
                        openingBankBalanceOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("menuExpansionNdx"))
                    {
                        menuExpansionNdx = "Y";
                    }
                    else if (drModule[0].ToString().Equals("rentLeaseQtyOK"))
                    {
                        rentLeaseQtyOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("rentLeaseQtyOK2"))
                    {
                        rentLeaseQtyOK2 = "Y";
                    }
                    else if (drModule[0].ToString().Equals("eyePhotoHeight"))
                    {
                        eyePhotoHeight = "Y";
                    }
                    else if (drModule[0].ToString().Equals("salesmasterB2bOK"))
                    {
                        salesmasterB2bOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("barCodeRateType"))
                    {
                        barCodeRateType = "Y";
                    }
                    else if (drModule[0].ToString().Equals("bar2NextLineGap"))
                    {
                        bar2NextLineGap = "Y";
                    }
                    else if (drModule[0].ToString().Equals("changeTaxInPurchase"))
                    {
                        changeTaxInPurchase = "Y";
                    }
                    else if (drModule[0].ToString().Equals("mfgWidthSales"))
                    {
                        mfgWidthSales = "Y";
                    }
                    else if (drModule[0].ToString().Equals("routeInCoTableSms"))
                    {
                        routeInCoTableSms = "Y";
                    }
                    else if (drModule[0].ToString().Equals("batchStockNewFormat"))
                    {
                        batchStockNewFormat = "Y";
                    }
                    else if (drModule[0].ToString().Equals("colTotalCap"))
                    {
                        colTotalCap = "Y";
                    }
                     else if (drModule[0].ToString().Equals("taxComment"))
                    {
                        taxComment = "Y";
                    }
                     else if (drModule[0].ToString().Equals("setMrpWrate2"))
                    {
                        setMrpWrate2 = "Y";
                    }
                    else if (drModule[0].ToString().Equals("waitCursoratBag"))
                    {
                        waitCursoratBag= "Y";
                    }
                    else if (drModule[0].ToString().Equals("prodIdOK"))
                    {
                        prodIdOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("masterChangeOK"))
                    {
                        masterChangeOK = "Y";
                    }
                    else if (drModule[0].ToString().Equals("configuredDatafn43"))
                    {
                        configuredDatafn43 = "Y";
                    }
                    else if (drModule[0].ToString().Equals("configuredDatafn44"))
                    {
                        configuredDatafn44 = "Y";
                    }
                    else if (drModule[0].ToString().Equals("configuredDatafn46A"))
                    {
                        configuredDatafn46a = "Y";
                    }
                    else if (drModule[0].ToString().Equals("configuredDatafn47"))
                    {
                        configuredDatafn47 = "Y";
                    }
                    else if (drModule[0].ToString().Equals("configuredDatafn48"))
                    {
                        configuredDatafn48 = "Y";
                    }
                    else if (drModule[0].ToString().Equals("configuredDatafn49"))
                    {
                        configuredDatafn49 = "Y";
                    }
                    else if (drModule[0].ToString().Equals("distributor"))
                    {
                        distributor = "Y";
                    }
                    else if (drModule[0].ToString().Equals("du"))
                    {
                        duplicateAccNames = "Y";
                    }
                  
                    else if (drModule[0].ToString().Equals("ct"))
                    {
                        duplicateAccIds = "Y";
                    }
                    else if (drModule[0].ToString().Equals("runconfigdb3"))
                    {
                        // When the marker row exists, upgrade steps 00 to 36 are skipped.
                        runconfigdb3 = "N";
                    }
                    else if (drModule[0].ToString().Equals("restaurent"))
                    {
                        // trialCount is shared state, so a value of "1" adds 4 again on every
                        // call.
                        trialCount += drModule[1].ToString().Equals("1") ? 4 : 0;
                    }
                
                }
                // Closing the reader here frees the connection for the upgrade steps and the later
                // commands on cmdT.
                drModule.Close();

                // The caption is companyName followed by finYear in square brackets.
                mainCaption = companyName +" ["+ finYear +"]";
                // Set before the upgrade steps: step roomstay2OK keeps a hospital's patient
                // statuses only when medimate is set.
                medimate = (medicalStore.Contains("1") ? true : false);

                // The first six characters of finYearBeginDay plus the first four of finYear form
                // the date. If finYear has fewer than four characters, for example when its row is
                // missing, Substring throws and the method returns "N".
                CModule.beginFinYear = DateTime.Parse(finYearBeginDay.Substring(0, 6) + finYear.Substring(0, 4));
                // Upgrades run when online, or when this machine's name matches serverName
                // ignoring case; other client machines skip them all.
                if (online || thisName.ToUpper().Equals(servername.ToUpper()))
                {
                    // prodIdDbOK is still "Y" here, so only the runconfigdb3 marker decides
                    // whether steps 00 to 36 run. Each return replaces the last one.
                    // configureDatabase37 below runs either way and sets the value that gates 38
                    // to 41.
                    if (prodIdDbOK.Equals("Y") && runconfigdb3.Equals("Y"))
                    {
                        prodIdDbOK = configureDatabase00();
                        prodIdDbOK = configureDatabase10();
                        prodIdDbOK = configureDatabase11();
                        prodIdDbOK = configureDatabase12();
                        prodIdDbOK = configureDatabase13();
                        prodIdDbOK = configureDatabase14();
                        prodIdDbOK = configureDatabase15();
                        prodIdDbOK = configureDatabase16();
                        // configureDatabase11's Pharma_11 step (chemical names, districts, services)
                        // sets menubar.permissionId, which configureDatabase16 adds: its marker is
                        // still missing then, so it runs once more here.
                        prodIdDbOK = configureDatabase11();
                        prodIdDbOK = configureDatabase21();
                        prodIdDbOK = DbModule2.configureDatabase22();
                        prodIdDbOK = DbModule2.configureDatabase23();
                        prodIdDbOK = DbModule2.configureDatabase24();
                        prodIdDbOK = DbModule2.configureDatabase31();
                        prodIdDbOK = DbModule2.configureDatabase32();
                        prodIdDbOK = DbModule2.configureDatabase33();
                        prodIdDbOK = DbModule2.configureDatabase34();
                        prodIdDbOK = DbModule2.configureDatabase35();
                        prodIdDbOK = DbModule2.configureDatabase36();
                    }
                    // configureDatabase37 receives its marker flags, each "" or "Y", and its
                    // return alone decides whether steps 38 to 41 run.
                    prodIdDbOK = DbModule3.configureDatabase37(todaysClCashBalance, rpByCashAccId,
                       labNetTotalCap, detailedPayroll,showDutyInSalarySlip,onlineCutOK,
                       employeeOnEmpNoOK, salePurSubPrLc, showBatchOnly, xtraProdNoCap,
                       xtraProdNoShort,updateRate1FromRate2, opFinPositionOK, supCreditDaysOK, tempSrcIdsOK,
                       patientsFromLab2,mqisPrintColums);
                    // Inside this block each return overwrites the previous one, so a failed 38
                    // does not stop 39. Only 41's result reaches the checks that follow.
                    if (prodIdDbOK.Equals("Y"))
                    {
                        prodIdDbOK=DbModule3.configureDatabase38(phoneNoSearchInSales, purMasterOK, cleanUpOK, hotelMgmntOk,
                            customerPageInSale, openingBankBalanceOK);

                        prodIdDbOK=DbModule3.configureDatabase39(menuExpansionNdx,
                            rentLeaseQtyOK, rentLeaseQtyOK2, eyePhotoHeight,salesmasterB2bOK, barCodeRateType,bar2NextLineGap,changeTaxInPurchase,mfgWidthSales,routeInCoTableSms);
                        prodIdDbOK = DbModule3.configureDatabase40(batchStockNewFormat, colTotalCap,taxComment);

                        prodIdDbOK = DbModule3.configureDatabase41(setMrpWrate2,waitCursoratBag );
                        
                    }

                    // From here on, each step runs only if the step before it returned "Y" and its
                    // own marker is absent. It receives that marker's name, so the first failure
                    // stops all later steps.
                    if (prodIdDbOK.Equals("Y"))
                    {
                        // masterUpdateTables runs only when deletions holds no itemsMaster prodId
                        // row. It receives the dbo prefix set by connect.
                        if (prodIdOK.Equals(""))
                        {
                            prodIdDbOK=DbModule3.masterUpdateTables(dbo);
                        }
                        if (prodIdDbOK.Equals("Y") && masterChangeOK.Equals(""))
                        {
                            prodIdDbOK = DbModule3.configureDatabase42("masterChangeOK");
                        }
                        if (prodIdDbOK.Equals("Y") && configuredDatafn43.Equals(""))
                        {
                            prodIdDbOK = DbModule3.configureDatabase43("configuredDatafn43");
                        }
                        if (prodIdDbOK.Equals("Y") && configuredDatafn44.Equals(""))
                        {
                            prodIdDbOK = DbModule3.configureDatabase44("configuredDatafn44");
                        }
                        if (prodIdDbOK.Equals("Y") && distributor.Equals(""))
                        {
                            prodIdDbOK = DbModule3.configureDatabase45("distributor");
                        }
                        if (prodIdDbOK.Equals("Y") && configuredDatafn46a.Equals(""))
                        {
                            prodIdDbOK = DbModule3.configureDatabase46("configuredDatafn46A");
                        }
                        if (prodIdDbOK.Equals("Y") && configuredDatafn47.Equals(""))
                        {
                            prodIdDbOK = DbModule3.configureDatabase47("configuredDatafn47");
                        }
                        if (prodIdDbOK.Equals("Y") && configuredDatafn48.Equals(""))
                        {
                            prodIdDbOK = DbModule3.configureDatabase48("configuredDatafn48");
                        }
                        if (prodIdDbOK.Equals("Y") && configuredDatafn49.Equals(""))
                        {
                            prodIdDbOK = DbModule3.configureDatabase49("configuredDatafn49");
                        }
                        // Runs only while no itemListQryVer879 row exists; the name it is given is
                        // that marker.
                        if (prodIdDbOK.Equals("Y") && itemEditListQry.Equals("Y"))
                        {
                            prodIdDbOK = configureItemListQry("itemListQryVer879");
                        }
                    }
                }
                // Takes characters 0-1, 3-4 and 6-9 of the stored value and joins them with
                // dashes, so any single character may separate the parts. An empty or short value
                // makes Substring throw, which shows the message and lets the method continue.
                try
                {
                    CModule.cutoffdate = DateTime.Parse(osBalanceCutoffDate.Substring(0, 2) + "-" + osBalanceCutoffDate.Substring(3, 2) + "-" + osBalanceCutoffDate.Substring(6, 4));
                }
                catch (Exception e)
                {
                    MessageBox.Show("Cut-off-Date Error..[see Voucher Entries->A/c Settings]", "[Contact Admin]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // When duplicate account ids exist, only the warning is shown and the key is not
                // attempted.
                if (duplicateAccNames.Equals("Y"))
                {
                    MessageBox.Show("Duplicate A/c Name Found..", "[Contact Admin]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (duplicateAccIds.Equals("N"))
                {
                    try
                    {
                        str = "alter TABLE accounts add constraint no_duplicate_Id primary key(accId);";
                                        cmdT.CommandText = str;
                                        cmdT.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                    }
                }
                // A successful run swaps "Y" for the colon-joined summary; any other status is
                // returned as it is.
                if (prodIdDbOK.Equals("Y"))
                {
                    prodIdDbOK = systemCutOffDate + ":" + topmenuitems + ":" + trialCountEntries +":"+companyType;
                }
            }
            catch (Exception e)
            {
                // Logs the exception text with id 0 through a parameter, with apostrophes removed.
                // The parameters are cleared before and after, so later uses of cmdT do not carry
                // @errMsg.
                str = "INSERT INTO configureDatabaseErrMsg values(0,@errMsg)";
                cmdT.CommandText = str;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@errMsg", e.ToString().Replace("'", ""));
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                prodIdDbOK = "N";
            }
            return prodIdDbOK;
        }
        

    }
}
