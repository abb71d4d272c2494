/*
 * Wraps database reads and writes over the shared connection DbModule.con as static helpers. Each
 * helper builds a fresh SqlCommand, reads at most the first row and turns it into a string, int,
 * float or bool. Item and entry codes are split at their first digit into a text prefix and a
 * numeric tail, and the entry-number helper uses that split to add one to a stored value. The
 * hospital helpers work out batch-stock status codes, token values, room strings and insurance
 * coverage; the coverage helpers call one stored procedure several times and swap the service and
 * type parameters between calls. Most helpers catch any exception and return their starting value
 * ("", 0, "NA" or false). No helper opens the connection, so DbModule.con must already be open
 * before any of them is called.
 */
using System;
using System.Linq;

namespace Welsaren
{
    public static partial class DbModule2
    {
        #region common_db_classes
        /// <summary>
        /// Runs the named stored procedure with one VarChar parameter and returns the first column
        /// of the first row as text. It returns "" when there is no row, when the column is DBNull,
        /// or when any exception is raised, including a closed connection or an unknown procedure
        /// name.
        /// </summary>
        public static string getSingleFieldP(string procedureName,string paramName,string paramValue)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.CommandType = System.Data.CommandType.StoredProcedure;
            string retValue = "";
            System.Data.SqlClient.SqlDataReader myReader = null;
            try
            {
                cmdT.Connection = DbModule.con;
                cmdT.CommandText = procedureName;
                cmdT.Parameters.Clear();
                // No size is given, so the parameter size is inferred from the length of
                // paramValue.
                cmdT.Parameters.Add(paramName, System.Data.SqlDbType.VarChar).Value = paramValue;
                myReader = cmdT.ExecuteReader();
                if (myReader.Read())
                {
                    if (myReader[0] != System.DBNull.Value)
                        retValue = myReader[0].ToString();
                }
            }
            catch (Exception ex) { }
            finally
            {
                // The reader is closed in finally because a SqlConnection carries only one open
                // reader unless MARS is enabled. Leaving it open would make the next command on
                // DbModule.con fail.
                if (myReader != null) myReader.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Works like the string overload but binds an Int parameter and parses the first column's
        /// text. A value of 42 gives 42. Text that is not an integer, such as "4.5", makes
        /// int.Parse throw, and the catch returns 0. No row or DBNull also gives 0.
        /// </summary>
        public static int getSingleFieldP(string procedureName, string paramName, int paramValue)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.CommandType = System.Data.CommandType.StoredProcedure;

            int retValue = 0;
            System.Data.SqlClient.SqlDataReader myReader = null;
            try
            {
                cmdT.Connection = DbModule.con;
                cmdT.CommandText = procedureName;
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add(paramName, System.Data.SqlDbType.Int).Value = paramValue;
                myReader = cmdT.ExecuteReader();
                if (myReader.Read())
                {
                    if (myReader[0] != System.DBNull.Value)
                        retValue = int.Parse(myReader[0].ToString());
                }
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Builds an UPDATE statement by joining the four arguments, and inserts fieldValue and
        /// condition exactly as given, so string values must already carry their own quotes. For
        /// example, ("items", "qty", "5", "itemId=3") runs "update items set qty=5 WHERE itemId=3".
        /// Unlike the read helpers, this method rethrows any failure to the caller.
        /// </summary>
        public static void updateSingleFieldT(string tableName, string fieldName, string fieldValue, string condition)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            try
            {
                cmdT.Connection = DbModule.con;
                cmdT.CommandText = "update " + tableName + " set " + fieldName + "=" + fieldValue + " WHERE " + condition;
                cmdT.ExecuteNonQuery();
            }
            catch (Exception ex) { throw; }
        }

        public static void deleteFromTable(string tableName, string condition)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            try
            {
                cmdT.Connection = DbModule.con;
                // An empty condition leaves "WHERE " with nothing after it, which SQL Server
                // rejects. The catch below takes that error, and the method returns normally
                // whether or not any rows were deleted.
                cmdT.CommandText = "DELETE FROM " + tableName + " WHERE " + condition;
                cmdT.ExecuteNonQuery();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Finds the first digit in itemCode and parses everything from that digit to the end.
        /// "AB123" gives 123, and a code with no digit keeps "0" and gives 0. The parse sits
        /// outside the try, so a tail that still holds letters, such as "A1B", throws to the
        /// caller. A null itemCode fails on Length inside the try and returns 0.
        /// </summary>
        public static int getItemId(string itemCode)
        {
            string numericpart = "0";
            try
            {
                for (int i = 0; i < itemCode.Length; ++i)
                {
                    // Reads the i-th character through a one-character substring.
                    char c = System.Convert.ToChar(itemCode.Substring(i, 1));
                    if (Char.IsDigit(c))
                    {
                        numericpart = itemCode.Substring(i);
                        break;
                    }
                }
            }
            catch (System.Exception ex) { }
            return int.Parse(numericpart);
        }

        /// <summary>
        /// Splits itemCode like getItemId and returns "igId;tail". Each non-digit character
        /// lengthens the text prefix and repeats the itemsGroup lookup, so igId ends up from the
        /// lookup of the full prefix. For "AB12", the lookups use "A" and then "AB", and the result
        /// is that group id + ";12". A code that starts with a digit never looks up a group: "123"
        /// gives "0;123".
        /// </summary>
        public static string getIgIdItemId(string itemCode)
        {
            string textPart = "";
            string numericpart = "0";
            string igId="0";
            try
            {
                for (int i = 0; i < itemCode.Length; ++i)
                {
                    char c = System.Convert.ToChar(itemCode.Substring(i, 1));
                    if (Char.IsDigit(c))
                    {
                        numericpart = itemCode.Substring(i);
                        break;
                    }
                    else
                    {
                        textPart = itemCode.Substring(0, i + 1);
                        // Doubling any apostrophe keeps a quote inside the code from ending the
                        // SQL string literal in the condition.
                        igId = DbModule.getSingleFieldT("itemsGroup", "igId", "igCode='" + textPart.Replace("'", "''") + "'");
                    }
                }
            }
            catch (System.Exception ex) { }
            return igId + ";" + numericpart;
        }
        /// <summary>
        /// Returns the text prefix and the numeric tail joined by ';', with no database lookup.
        /// "AB12" gives "AB;12", "XYZ" gives "XYZ;0" and "" gives ";0". A null code is caught and
        /// also gives ";0".
        /// </summary>
        public static string getIgCodeItemId(string itemCode)
        {
            string textPart = "";
            string numericpart = "0";
            try
            {
                for (int i = 0; i < itemCode.Length; ++i)
                {
                    char c = System.Convert.ToChar(itemCode.Substring(i, 1));
                    if (Char.IsDigit(c))
                    {
                        numericpart = itemCode.Substring(i);
                        break;
                    }
                    else
                    {
                        textPart = itemCode.Substring(0, i + 1);
                    }
                }
            }
            catch (System.Exception ex) { }
            return textPart + ";" + numericpart;
        }
        public static string getEntryNoFromServices(string entryNo)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.CommandType = System.Data.CommandType.StoredProcedure;


            string retValue = "";
            System.Data.SqlClient.SqlDataReader myReader = null;

            try
            {
                cmdT.Connection = DbModule.con;

                cmdT.CommandText = "select_entryValue_fromServices";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pServiceName", System.Data.SqlDbType.VarChar).Value = entryNo;
                myReader = cmdT.ExecuteReader();

                // With no row, retValue stays "". The loop then does nothing, and "0" + 1 makes
                // the result "1".
                if (myReader.Read())
                {
                    retValue = myReader["entryValue"].ToString();
                }
                string textPart = ""; string numericpart = "0";
                for (int i = 0; i < retValue.Length; ++i)
                {
                    char c = System.Convert.ToChar(retValue.Substring(i, 1));
                    if (Char.IsDigit(c))
                    {
                        numericpart = retValue.Substring(i);
                        break;
                    }
                    else
                    {
                        textPart = retValue.Substring(0, i + 1);
                    }
                }
                // If the tail is not a plain integer (for example "A1B" gives tail "1B"),
                // int.Parse throws. The catch then returns the value as read, without the
                // increment.
                numericpart = (int.Parse(numericpart) + 1).ToString();
                retValue = textPart + numericpart;
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            return retValue;
        }
        /// <summary>
        /// Returns headLength - strLength spaces, used to pad text to a column width. spc(3, 8)
        /// gives five spaces, and a difference of zero or less gives "".
        /// </summary>
        public static string spc(int strLength,int headLength)
        {
            string retVal = "";
            for (int i = 1; i <= (headLength - strLength); i++)
            {
                retVal = retVal + " ";
            }
            return retVal;
        }

        #endregion
        #region hospital_db_Classes
        /// <summary>
        /// Returns a status code from up to three procedure calls: 0 on any exception, or 1 to 5 by
        /// branch. For an empty or "NA" batchNo, one batch-id lookup gives 1 when no id is found
        /// and 5 otherwise. For any other batchNo, a found batch id gives 4. Otherwise the method
        /// checks stock under batch "NA" and gives 2 when that stock is above zero. If not, it
        /// gives 1 when the batch-exists check returns 0 and 3 otherwise.
        /// </summary>
        public static int getBatchStockStatus(string batchNo, int itemId, int igId)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.CommandType = System.Data.CommandType.StoredProcedure;

            int batchId = 0;
            int retValue = 0;
            int stockValue = 0;

            System.Data.SqlClient.SqlDataReader myReader = null;
            try
            {
                cmdT.Connection = DbModule.con;
                cmdT.CommandText = "select_batchId_on_itemId_IgId_batchNo";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pItemId", System.Data.SqlDbType.Int).Value = itemId;
                cmdT.Parameters.Add("@pIgId", System.Data.SqlDbType.Int).Value = igId;
                // The location id is fixed at 1 for every call in this method.
                cmdT.Parameters.Add("@pLocationId",System.Data.SqlDbType.Int ).Value = 1;
                // With size 20, a longer batchNo is cut to 20 characters when sent.
                cmdT.Parameters.Add("@pBatchNo", System.Data.SqlDbType.VarChar, 20).Value = batchNo;

                //check whether the itemId exists in batch stock table with out batchNo
                if (batchNo == "" || batchNo == "NA")
                {
                    myReader = cmdT.ExecuteReader();
                    if (myReader.Read())
                    {
                        if (myReader["batchId"] != System.DBNull.Value)
                            batchId = int.Parse(myReader["batchId"].ToString());
                    }
                    // Each reader is closed before the next ExecuteReader on the same connection;
                    // otherwise the second call would throw.
                    myReader.Close();

                    if (batchId == 0) retValue = 1;
                    else retValue = 5;
                }
                else
                {
                    //ckecking in batchstock mastee table on batchno,itemid,igid
                    myReader = cmdT.ExecuteReader();
                    if (myReader.Read())
                    {
                        if (myReader["batchId"] != System.DBNull.Value)
                            batchId = int.Parse(myReader["batchId"].ToString());
                    }
                    myReader.Close();
                    if (batchId == 0)
                    {
                        //check whether itemId exists in batch stock table with batchno=NA
                        cmdT.CommandText = "select_stock_on_itemId_IgId_batchNo";
                        // The parameters are rebuilt with the same values except the batch number,
                        // which is forced to "NA" for this stock query.
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.Add("@pItemId", System.Data.SqlDbType.Int).Value = itemId;
                        cmdT.Parameters.Add("@pIgId", System.Data.SqlDbType.Int).Value = igId;
                        cmdT.Parameters.Add("@pLocationId", System.Data.SqlDbType.Int).Value = 1;
                        cmdT.Parameters.Add("@pBatchNo", System.Data.SqlDbType.VarChar, 20).Value = "NA";
                        myReader = cmdT.ExecuteReader();
                        if (myReader.Read())
                        {
                            if (myReader["stock"] != System.DBNull.Value)
                                stockValue = int.Parse(myReader["stock"].ToString());
                        }
                        myReader.Close();

                        if (stockValue > 0) retValue = 2;
                        else
                        {
                            //if itemId exists then check whether same batchNo exsits in that item id
                            cmdT.CommandText = "check_batchNoExists_on_itemId_IgId_batchNo";
                            // This reuses the parameter set from the stock query and only puts the
                            // real batchNo back. If the procedure returns no row, ExecuteScalar
                            // gives null, ToString throws, and the method returns 0.
                            cmdT.Parameters["@pBatchNo"].Value = batchNo;
                            if (int.Parse(cmdT.ExecuteScalar().ToString()) == 0) retValue = 1;
                            else retValue = 3;
                        }
                    }
                    else retValue = 4;
                }
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Returns the TockenNo column of the first row for the date and doctor. It returns "1"
        /// when that column is DBNull or empty, and "" when there is no row. A dutyDate string that
        /// SQL Server cannot convert to smalldatetime throws when the command runs, and the catch
        /// returns "".
        /// </summary>
        public static string getNextTockenNo(string dutyDate, int doctorId)
        {
            string retValue = "";

            System.Data.SqlClient.SqlDataReader myReader = null;
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;

            try
            {
                cmd.Connection = DbModule.con;
                cmd.CommandText = "select_nextTockenNo_on_DutyDate_DoctorId";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@pDutyDate", System.Data.SqlDbType.SmallDateTime).Value = dutyDate;
                cmd.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = doctorId;
                myReader = cmd.ExecuteReader();
                if (myReader.Read())
                {
                    if (myReader["TockenNo"] == System.DBNull.Value || myReader["TockenNo"].ToString() == "")
                    {
                        retValue = "1";
                    }
                    else
                    {
                        retValue = myReader["TockenNo"].ToString();
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            return retValue;
           }

        /// <summary>
        /// Same shape as getNextTockenNo but reads the Tockens column. A DBNull or empty value
        /// gives "0", while no row or an exception gives "".
        /// </summary>
        public static string getTotalTockens(string dutyDate, int doctorId)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.CommandType = System.Data.CommandType.StoredProcedure;

            string retValue = "";
            System.Data.SqlClient.SqlDataReader myReader = null;
            try
            {
                
                cmdT.Connection = DbModule.con;
                cmdT.CommandText = "select_totalTockenNo_on_DutyDate_DoctorId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pDutyDate", System.Data.SqlDbType.SmallDateTime, 25).Value = dutyDate;
                cmdT.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = doctorId;
                myReader = cmdT.ExecuteReader();
                if (myReader.Read())
                {
                    if (myReader["Tockens"] == System.DBNull.Value || myReader["Tockens"].ToString() == "")
                    {
                        retValue = "0";
                    }
                    else
                    {
                        retValue = myReader["Tockens"].ToString();
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Builds "block:roomNo" from the first row and appends ":bedNo" only when bedNo is above
        /// 1. Block "B" and room "12" give "B:12" for bed 1 and "B:12:3" for bed 3. No row gives
        /// "NA". A bedNo that does not parse throws after the first part is set, so the caller gets
        /// "B:12".
        /// </summary>
        public static string getCurrentRoomDetails(string currentDate, int patientId)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.CommandType = System.Data.CommandType.StoredProcedure;

            string retValue = "NA";
            System.Data.SqlClient.SqlDataReader myReader = null;
            try
            {
                
                cmdT.Connection = DbModule.con;
                cmdT.CommandText = "select_current_roomdetails_on_patientId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pPatientId", System.Data.SqlDbType.Int, 25).Value = patientId;
                cmdT.Parameters.Add("@pCurrentDate", System.Data.SqlDbType.SmallDateTime).Value = currentDate;
                myReader = cmdT.ExecuteReader();
                if (myReader.Read())
                {
                    retValue = myReader["block"].ToString() + ":" + myReader["roomNo"].ToString();
                    if (int.Parse(myReader["bedNo"].ToString()) > 1)
                    {
                        retValue = retValue + ":" + myReader["bedNo"].ToString();
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            return retValue;
        }
        public static int getBatchStockStatusz(string batchNo, int itemId, int igId)
        {
            int retValue = 0;
            return retValue;
        }
        /// <summary>
        /// Computes the insurance amount for one fee by calling get_coverage_amount_on_serviceId at
        /// up to four levels, each time with different values in parameter 1 (service id) and
        /// parameter 3 (type id). A level counts only when its first row has remarks "Y". When
        /// isRate is "Y", the amount is fee * rate / 100; otherwise it is the rate capped at the
        /// fee. A calcId other than 1 makes the amount negative. With a fee of 500: rate 20 and
        /// isRate "Y" give 100; rate 300 flat gives 300; rate 800 flat gives 500; calcId 2 turns
        /// 100 into -100.
        /// </summary>
        public static float getCoverageAmount(int patientId, int serviceId, string subService, string testGroup, string serviceDate, float fee)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.CommandType = System.Data.CommandType.StoredProcedure;
            float insuranceAmt = 0;
            float rateValue = 0;

            System.Data.SqlClient.SqlDataReader myReader = null;
            int secondarySrv = 0, thirdSrv = 0;

            // checkMore is set to false by the first level that supplies an amount, and the later
            // test-group and service-level steps are then skipped.
            bool checkMore = true;
            try
            {
                cmdT.Connection = DbModule.con;
                cmdT.CommandText = "get_coverage_amount_on_serviceId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pPatientId", System.Data.SqlDbType.Int).Value = patientId;
                cmdT.Parameters.Add("@pServiceId", System.Data.SqlDbType.Int);
                cmdT.Parameters.Add("@pServiceDate", System.Data.SqlDbType.SmallDateTime).Value = serviceDate;
                cmdT.Parameters.Add("@pTypeId", System.Data.SqlDbType.Int);

                //checking for subservice//
                if (serviceId >= 20)
                {

                    // The sub-service id comes from a lookup by name. If the lookup text is not an
                    // integer, int.Parse throws and the method returns 0.
                    secondarySrv = int.Parse(DbModule.getSingleFieldT("subService", "ssId", "ssName='" + subService.Replace("'", "''") + "'"));
                    cmdT.Parameters[1].Value = secondarySrv;
                    cmdT.Parameters[3].Value = insuranceServices.subServices;
                    myReader = cmdT.ExecuteReader();

                    if (myReader.Read())
                    {
                        if (myReader["remarks"].ToString() == "Y")
                        {
                            rateValue = float.Parse(myReader["rate"].ToString());
                            checkMore = false;
                            insuranceAmt = (myReader["isRate"].ToString() == "Y" ? (fee * rateValue / 100) : (fee > rateValue ? rateValue : fee));
                            if (int.Parse(myReader["calcId"].ToString()) != 1)
                            {
                                insuranceAmt = -1 * insuranceAmt;
                            }
                        }
                        else
                        {
                            // A matched sub-service row without remarks "Y" clears subService, so
                            // the service-level step at the end can still run.
                            subService = "";
                        }
                    }
                    myReader.Close();
                }
                // This lab-test step does not clear subService when its row lacks "Y". In that
                // case the service-level step stays skipped, and only the test-group step can
                // still supply an amount.
                if (serviceId == 6 && subService != "")
                {
                    secondarySrv = int.Parse(DbModule.getSingleFieldT("labTests", "labTestId", "testCode='" + subService.Replace("'", "''") + "'"));
                    cmdT.Parameters[1].Value = secondarySrv;
                    cmdT.Parameters[3].Value = insuranceServices.labTest;
                    myReader = cmdT.ExecuteReader();
                    if (myReader.Read())
                    {
                        if (myReader["remarks"].ToString() == "Y")
                        {
                            rateValue = float.Parse(myReader["rate"].ToString());
                            checkMore = false;
                            insuranceAmt = (myReader["isRate"].ToString() == "Y" ? (fee * rateValue / 100) : (fee > rateValue ? rateValue : fee));

                            if (int.Parse(myReader["calcId"].ToString()) != 1)
                            {
                                insuranceAmt = -1 * insuranceAmt;
                            }
                        }
                    }
                    myReader.Close();
                }
                //checking for testgroup, if it is coming from labtest
                if (serviceId == 6 && testGroup != "")
                {
                    if (checkMore)
                    {
                        thirdSrv = int.Parse(DbModule.getSingleFieldT("labTestGroupMaster", "tgId", "testGroup='" + testGroup.Replace("'", "''") + "'"));
                        cmdT.Parameters[1].Value = thirdSrv;
                        cmdT.Parameters[3].Value = insuranceServices.labTestGroup;
                        myReader = cmdT.ExecuteReader();

                        if (myReader.Read())
                        {
                            if (myReader["remarks"].ToString() == "Y")
                            {
                                rateValue = float.Parse(myReader["rate"].ToString());
                                checkMore = false;
                                insuranceAmt = (myReader["isRate"].ToString() == "Y" ? (fee * rateValue / 100) : (fee > rateValue ? rateValue : fee));

                                if (int.Parse(myReader["calcId"].ToString()) != 1)
                                {
                                    insuranceAmt = -1 * insuranceAmt;
                                }
                            }
                        }
                        myReader.Close();
                    }
                }
                // The plain service level is tried last, and only when no earlier level supplied
                // an amount and subService is empty.
                if (checkMore && subService == "")
                {
                    // This reader is not closed here; the finally block closes it.
                    cmdT.Parameters[1].Value = serviceId;
                    cmdT.Parameters[3].Value = insuranceServices.services;
                    myReader = cmdT.ExecuteReader();
                    if (myReader.Read())
                    {
                        if (myReader["remarks"].ToString() == "Y")
                        {
                            rateValue = float.Parse(myReader["rate"].ToString());
                            insuranceAmt = (myReader["isRate"].ToString() == "Y" ? (fee * rateValue / 100) : (fee > rateValue ? rateValue : fee));

                            if (int.Parse(myReader["calcId"].ToString()) != 1)
                            {
                                insuranceAmt = -1 * insuranceAmt;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            // Returns 0 when no level matched. If an exception is raised after a level has already
            // set an amount, that earlier amount is returned.
            return insuranceAmt;
        }
        /// <summary>
        /// Computes coverage in a different order from getCoverageAmount. The service-level amount
        /// is found first and kept as primaryInsuranceAmt. For service 4 or 6, a sub-level row with
        /// remarks "Y" replaces it, while a row without "Y" falls back to the primary amount. With
        /// a fee of 500, a service rate of 20% gives 100, and a flat lab-test rate of 50 then makes
        /// the result 50.
        /// </summary>
        public static float getCoverageAmount1(int patientId, int serviceId, string subService, string testGroup, string serviceDate, float fee)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.CommandType = System.Data.CommandType.StoredProcedure;
            float insuranceAmt = 0;
            float rateValue = 0;

            System.Data.SqlClient.SqlDataReader myReader = null;
            int secondarySrv = 0, thirdSrv = 0;

            float primaryInsuranceAmt = 0;
            float secondaryInsuranceAmt = 0;
            try
            {
                cmdT.Connection = DbModule.con;
                cmdT.CommandText = "get_coverage_amount_on_serviceId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pPatientId", System.Data.SqlDbType.Int).Value = patientId;
                cmdT.Parameters.Add("@pServiceId", System.Data.SqlDbType.Int);
                cmdT.Parameters.Add("@pServiceDate", System.Data.SqlDbType.SmallDateTime).Value = serviceDate;
                cmdT.Parameters.Add("@pTypeId", System.Data.SqlDbType.Int);
                cmdT.Parameters[1].Value = serviceId;
                cmdT.Parameters[3].Value = insuranceServices.services;
                myReader = cmdT.ExecuteReader();
                if (myReader.Read())
                {
                    if (myReader["remarks"].ToString() == "Y")
                    {
                        rateValue = float.Parse(myReader["rate"].ToString());
                        insuranceAmt = (myReader["isRate"].ToString() == "Y" ? (fee * rateValue / 100) : (fee > rateValue ? rateValue : fee));

                        if (int.Parse(myReader["calcId"].ToString()) != 1)
                        {
                            insuranceAmt = -1 * insuranceAmt;
                        }
                        primaryInsuranceAmt = insuranceAmt;
                    }

                }
                myReader.Close();
                //checking for service coverage //
                if (serviceId == 4 || serviceId == 6)
                {
                    if (serviceId == 4)
                    {
                        secondarySrv = int.Parse(DbModule.getSingleFieldT("subService", "ssId", "ssName='" + subService.Replace("'", "''") + "'"));
                    }
                    else
                    {
                        secondarySrv = int.Parse(DbModule.getSingleFieldT("labTests", "labTestId", "testCode='" + subService.Replace("'", "''") + "'"));
                    }
                    cmdT.Parameters[1].Value = secondarySrv;
                    // The type id follows the same split as the lookup above: sub-services for 4
                    // and lab tests for 6.
                    cmdT.Parameters[3].Value = serviceId == 4 ? insuranceServices.subServices : insuranceServices.labTest;
                    myReader = cmdT.ExecuteReader();

                    if (myReader.Read())
                    {
                        if (myReader["remarks"].ToString() == "Y")
                        {
                            rateValue = float.Parse(myReader["rate"].ToString());
                            insuranceAmt = (myReader["isRate"].ToString() == "Y" ? (fee * rateValue / 100) : (fee > rateValue ? rateValue : fee));

                            if (int.Parse(myReader["calcId"].ToString()) != 1)
                            {
                                insuranceAmt = -1 * insuranceAmt;
                            }
                            secondaryInsuranceAmt = insuranceAmt;
                        }
                        else
                        {
                            insuranceAmt = primaryInsuranceAmt;
                        }
                    }
                    myReader.Close();
                }

                //checking for testgroup, if it is coming from labtest
                if (serviceId == 6 && secondaryInsuranceAmt == 0)
                {
                    // This lookup uses the testGroups table, whereas getCoverageAmount uses
                    // labTestGroupMaster.
                    thirdSrv = int.Parse(DbModule.getSingleFieldT("testGroups", "tgId", "testGroup='" + testGroup.Replace("'", "''") + "'"));
                    cmdT.Parameters[1].Value = thirdSrv;
                    cmdT.Parameters[3].Value = insuranceServices.labTestGroup;
                    myReader = cmdT.ExecuteReader();

                    if (myReader.Read())
                    {
                        if (myReader["remarks"].ToString() == "Y")
                        {
                            rateValue = float.Parse(myReader["rate"].ToString());
                            insuranceAmt = (myReader["isRate"].ToString() == "Y" ? (fee * rateValue / 100) : (fee > rateValue ? rateValue : fee));

                            if (int.Parse(myReader["calcId"].ToString()) != 1)
                            {
                                insuranceAmt = -1 * insuranceAmt;
                            }
                        }
                        else
                        {
                            insuranceAmt = primaryInsuranceAmt;
                        }
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            return insuranceAmt;
        }

        /// <summary>
        /// Returns true only when the first row's Valid column is "Y". No row, any other value, or
        /// an exception gives false.
        /// </summary>
        public static bool checkValidCoverage(int patientId, string serviceDate)
        {
            System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.CommandType = System.Data.CommandType.StoredProcedure;

            System.Data.SqlClient.SqlDataReader myReader = null;
            bool retValue = false;
            try
            {
                cmdT.Connection = DbModule.con;
                cmdT.CommandText = "check_Valid_Coverage_Patient";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pPatientId", System.Data.SqlDbType.Int).Value = patientId;
                cmdT.Parameters.Add("@pServiceDate", System.Data.SqlDbType.SmallDateTime).Value = serviceDate;
                myReader = cmdT.ExecuteReader();
                if (myReader.Read())
                {
                    retValue = myReader["Valid"].ToString() == "Y" ? true : false;
                }
            }
            catch (Exception ex) { }
            finally { if (myReader != null) myReader.Close(); }
            return retValue;
        }
        /// <summary>
        /// Returns the roomDetails text of the first row for the admission id, date and time, or ""
        /// otherwise. currentTime is parsed to an int before the command runs, so "1430" is sent as
        /// 1430. Text that is not a number throws there, and the method returns "".
        /// </summary>
        public static string currentRoomDetails(int ipId, string currentDate,string currentTime)
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            System.Data.SqlClient.SqlDataReader myReader = null;
            string retValue = "";
            try
            {
                cmd.Connection = DbModule.con;
                cmd.CommandText = "select_current_RoomDetails_on_ipId";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@pIpId", System.Data.SqlDbType.SmallInt).Value = ipId;
                cmd.Parameters.Add("@pCurrentDate", System.Data.SqlDbType.SmallDateTime).Value= currentDate;
                cmd.Parameters.Add("@pCurrentTime", System.Data.SqlDbType.Int).Value = int.Parse(currentTime);

                myReader = cmd.ExecuteReader();
                if (myReader.Read())
                {
                    retValue = myReader["roomDetails"].ToString();
                }
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Reads every row of get_company_info and uses each row's fentry key to choose which
        /// DbModule static field receives its entryValue. Keys that match none of the six names are
        /// ignored. If a key appears more than once, the last row wins. Fields with no matching row
        /// keep whatever value they had before.
        /// </summary>
        public static void setCompanyInfo()
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            System.Data.SqlClient.SqlDataReader myReader = null;
            try
            {
                cmd.Connection = DbModule.con;
                cmd.CommandText = "get_company_info";
                cmd.Parameters.Clear();
                myReader = cmd.ExecuteReader();
                // Unlike the other readers in this class, this one loops over every row instead of
                // reading only the first.
                while (myReader.Read())
                {
                    if (myReader["fentry"].ToString() == "companyName")
                    {
                        DbModule.companyName = myReader["entryValue"].ToString();
                    }
                    else if (myReader["fentry"].ToString() == "secondLine")
                    {
                        DbModule.secondLine = myReader["entryValue"].ToString();
                    }
                    else if (myReader["fentry"].ToString() == "thirdLine")
                    {
                        DbModule.thirdLine = myReader["entryValue"].ToString();
                    }
                    else if (myReader["fentry"].ToString() == "dealerName")
                    {
                        DbModule.dealerName = myReader["entryValue"].ToString();                    
                    }
                    else if (myReader["fentry"].ToString() == "dealsIn")
                    {
                        DbModule.dealsIn = myReader["entryValue"].ToString();
                    }
                    else if (myReader["fentry"].ToString() == "zeroLine")
                    {
                        DbModule.zeroLine = myReader["entryValue"].ToString();
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                if (myReader != null) myReader.Close();
            }
        }

        #endregion
        #region versionChanges
        /// <summary>
        /// Counts sysobjects rows whose id equals object_id(tableName) and that are marked as
        /// tables. A count above 0 gives true. object_id returns NULL for an unknown name, so the
        /// count is 0 and the result is false. Any exception also gives false.
        /// </summary>
        public static bool tableExists(string tableName)
        {
            System.Data.SqlClient.SqlCommand cmd= new System.Data.SqlClient.SqlCommand();
            int retValue = 0;
           
            System.Data.SqlClient.SqlDataReader myReader = null;
            // Apostrophes in tableName are doubled so the name stays inside the N'...' literal.
            string cond = "id = object_id(N'" + tableName.Replace("'", "''") + "') and OBJECTPROPERTY(id, N'IsTable') = 1";
            try
            {
                cmd.Connection = DbModule.con;
                cmd.CommandText = "select count(*) from sysobjects where " + cond;
                myReader = cmd.ExecuteReader();
                if (myReader.Read())
                {
                    if (myReader[0] != System.DBNull.Value)
                        retValue = int.Parse(myReader[0].ToString());
                }
                myReader.Close();
            }
            catch (Exception ex) { }

            
            if (retValue != 0) return true;
            return false;
        }

        /// <summary>
        /// Runs one batch that declares a char flag set to 'N' and changes it to 'Y' when
        /// sys.columns has that column name on that object, then selects the flag. Any result other
        /// than "N" gives true. An exception leaves "N" and gives false.
        /// </summary>
        public static bool fieldExists(string tableName, string columName)
        {
            System.Data.SqlClient.SqlCommand cmd= new System.Data.SqlClient.SqlCommand();
            string retValue = "N";
            try
            {
                cmd.Connection = DbModule.con;
                cmd.CommandText = "declare @pRetValue char(1);set @pRetValue='N'; IF EXISTS(SELECT * FROM sys.columns WHERE Name = N'" + columName.Replace("'", "''") + "' AND Object_ID = Object_ID(N'" + tableName.Replace("'", "''") + "')) BEGIN set @pRetValue='Y';END SELECT @pRetValue";
                retValue = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex) { }

            if (!retValue.Equals("N")) return true;
            return false;
        }
        #endregion
        #region appConfig

        /// <summary>
        /// Opens the configuration file of the running Windows Forms executable, adds the key and
        /// value to appSettings and saves the file. Any exception, such as a file that cannot be
        /// written, is caught, and the setting is then not saved and no error reaches the caller.
        /// </summary>
        public static void addAppSettings(string key1, string value1)
        {
          try
          {
            System.Configuration.Configuration conFig = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);
            conFig.AppSettings.Settings.Add(key1, value1);
            conFig.Save(System.Configuration.ConfigurationSaveMode.Minimal);
          }
          catch (System.Exception ex1) { }
        }

        #endregion
    }
}
