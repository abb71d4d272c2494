using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The salary bill's working out: the employees of the month (or week), their duty from the
    /// attendance register, their salary heads, and the totals under each grid.
    /// </summary>
    public partial class SalarySlip : Form
    {
        SqlCommand cmdR;
        SqlCommand cmdW;
        bool formLoaded = false;
        bool entryNoSearchActive = false;
        bool askB4SavingHr = false;
        bool issueSalarywithoutApproval = false;
        bool absentCutRateFlat = false;
        bool absentCutRateRate = false;
        bool changeSalaryIssueDate = false;
        bool editSalaryBillAfterFinalise = false;
        /// <summary>
        /// The serial-number column of each grid is column 0.
        /// </summary>
        int sl = 0, sl2 = 0, sl3 = 0, sL6 = 0;

        /// <summary>
        /// Works out the bill for the month in cmbMonth/nudYear (staff, and monthly labourers) or
        /// for the week ending on dtpSalaryUpto (weekly labourers): each employee of the bill
        /// with a salary in force on the last day and attendance in the period gets his duty
        /// (P a day, M or N half a day), overtime and absent days, and his salary heads: earning
        /// heads for the days on duty (the whole month when absentCutRateFlat, less the absent
        /// cut of getAbsentCutAmount under the head absentCutShId), deductions as they stand.
        /// The heads go to this user's salarySlipSub2Temp rows and the employees to
        /// salarySlipSubTemp, which add_edit_salarySlipMaster copies into the bill; g1 shows them
        /// and findTotals puts the grand totals in g2's headers. Employees with no attendance are
        /// left out, so a month with none gives an empty bill, and so are those whose salary was
        /// drawn for the period: on a bill, not rejected, reaching its last day.
        /// </summary>
        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!formLoaded || entryNoSearchActive)
            {
                return;
            }
            bool lab = this.Tag.ToString().Contains("lab");
            DateTime dFrom, dTo;
            if (lab && labSalaryDwm.Equals("W"))
            {
                dTo = dtpSalaryUpto.Value.Date;
                dFrom = dTo.AddDays(-6);
            }
            else
            {
                if (cmbMonth.SelectedIndex < 0 || cmbMonth.SelectedIndex > 11)
                {
                    return;
                }
                dFrom = new DateTime((int)nudYear.Value, cmbMonth.SelectedIndex + 1, 1);
                dTo = dFrom.AddMonths(1).AddDays(-1);
                formLoaded = false;
                dtpSalaryUpto.Value = dTo;
                formLoaded = true;
            }
            float days = (float)((dTo - dFrom).Days + 1);
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow dgr = null;
            int i = 0;
            try
            {
                mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
                cmdT.Parameters.Clear();
                cmdT.CommandText = "delete from salarySlipSubTemp where usarId=@pUsarId;delete from salarySlipSub2Temp where usarId=@pUsarId";
                cmdT.Parameters.AddWithValue("@pUsarId", DbModule.loginUserId);
                cmdT.ExecuteNonQuery();

                cmdT.Parameters.Clear();
                cmdT.CommandText = "select e.employeeId,e.employeeNo,e.employee+case when e.lastName='NA' or e.lastName is null then '' else ' '+e.lastName end+';'+d.designation 'name'," +
                    "sm.smId,convert(varchar,sm.wef,103) 'wef',d.ftype," +
                    "isnull((select sum(case when present='P' then 1.0 when present in('M','N') then 0.5 else 0 end) from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where sb.employeeId=e.employeeId and am.fdate between @pFrom and @pTo),0) 'duty'," +
                    "isnull((select sum(overtime) from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where sb.employeeId=e.employeeId and present<>'A' and am.fdate between @pFrom and @pTo),0) 'ot'," +
                    "isnull((select count(*) from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where sb.employeeId=e.employeeId and present='A' and am.fdate between @pFrom and @pTo),0) 'absent' " +
                    "from employees e join designations d on e.designationId=d.designationId " +
                    "join salaryMaster sm on sm.smId=(select top 1 smId from salaryMaster where employeeId=e.employeeId and wef<=@pTo order by wef desc) " +
                    "left join departments dt on e.deptId=dt.deptId left join divisions dv on dt.divisionId=dv.divisionId " +
                    "where d.ftype=@pType and isnull(e.payroll,'Y')='Y' and (@pEmployeeNo='' or e.employeeNo=@pEmployeeNo) " +
                    "and (@pDesignation='-Select One-' or d.designation=@pDesignation) and (@pDepartment='-Select One-' or dt.department=@pDepartment) " +
                    "and (@pDivision='-Select One-' or dv.division=@pDivision) and (@pWcompanyId=0 or e.wcompanyId=@pWcompanyId) " +
                    "and not exists(select 1 from salarySlipSub ss join salarySlipMaster ms on ss.srcId=ms.srcId where ss.employeeId=e.employeeId and ms.paidUpto>=@pTo and ms.statusId<>6) order by e.slNo,e.employeeNo";
                cmdT.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dFrom;
                cmdT.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dTo;
                cmdT.Parameters.Add("@pType", SqlDbType.Char).Value = lab ? "L" : "S";
                cmdT.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = txtEmpNo.Text.Trim();
                cmdT.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = cmbDesignation.Text;
                cmdT.Parameters.Add("@pDepartment", SqlDbType.VarChar).Value = cmbDepartment.Text;
                cmdT.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision.Text;
                cmdT.Parameters.Add("@pWcompanyId", SqlDbType.Int).Value = cmbWcompany.SelectedItem == null ? 0 : ((DataItem)cmbWcompany.SelectedItem).idField;
                da.SelectCommand = cmdT;
                da.Fill(ds);
                mainPgbar.Value = 75;

                g1.RowCount = 1;
                g1.RowCount = ds.Tables[0].Rows.Count + 1;
                foreach (DataRow er in ds.Tables[0].Rows)
                {
                    float duty = float.Parse(er["duty"].ToString());
                    float absent = float.Parse(er["absent"].ToString());
                    if (duty <= 0)
                    {
                        continue;
                    }
                    float gross = 0, deduction = 0, fullGross = 0;
                    cmdT.Parameters.Clear();
                    cmdT.CommandText = "select sb.shId,sb.amount,sh.payment from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sb.smId=@pSmId order by sh.slNo";
                    cmdT.Parameters.Add("@pSmId", SqlDbType.Int).Value = er["smId"];
                    DataSet dsh1 = new DataSet();
                    da.SelectCommand = cmdT;
                    da.Fill(dsh1);
                    cmdW.CommandType = CommandType.Text;
                    cmdW.Transaction = null;
                    cmdW.Parameters.Clear();
                    cmdW.CommandText = "insert into salarySlipSub2Temp(employeeId,shId,amount,usarId) values(@pEmployeeId,@pShId,@pAmount,@pUsarId)";
                    cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = er["employeeId"];
                    cmdW.Parameters.Add("@pShId", SqlDbType.SmallInt);
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                    cmdW.Parameters.Add("@pUsarId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    foreach (DataRow hr in dsh1.Tables[0].Rows)
                    {
                        float amount = float.Parse(hr["amount"].ToString());
                        if (hr["payment"].ToString().Equals("Y"))
                        {
                            fullGross += amount;
                            // Labourers' heads are day rates; staff heads are the month's pay.
                            amount = lab ? amount * duty : (absentCutRateFlat ? amount : amount * duty / days);
                            gross += amount;
                        }
                        else
                        {
                            deduction += amount;
                        }
                        cmdW.Parameters["@pShId"].Value = hr["shId"];
                        cmdW.Parameters["@pAmount"].Value = Math.Round(amount, 2);
                        cmdW.ExecuteNonQuery();
                    }
                    float absentCut = (!lab && absentCutRateFlat) ? getAbsentCutAmount(fullGross, absent) : 0;
                    if (absentCut > 0 && !absentCutShId.Equals("0"))
                    {
                        cmdW.Parameters["@pShId"].Value = absentCutShId;
                        cmdW.Parameters["@pAmount"].Value = Math.Round(absentCut, 2);
                        cmdW.ExecuteNonQuery();
                        deduction += absentCut;
                    }
                    cmdW.Parameters.Clear();
                    cmdW.CommandText = "insert into salarySlipSubTemp(employeeId,wef,usarId,smId,duty,overtime) values(@pEmployeeId,@pWef,@pUsarId,@pSmId,@pDuty,@pOverTime)";
                    cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = er["employeeId"];
                    cmdW.Parameters.Add("@pWef", SqlDbType.SmallDateTime).Value = dFrom;
                    cmdW.Parameters.Add("@pUsarId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = er["smId"];
                    cmdW.Parameters.Add("@pDuty", SqlDbType.Float).Value = duty;
                    cmdW.Parameters.Add("@pOverTime", SqlDbType.Float).Value = er["ot"];
                    cmdW.ExecuteNonQuery();
                    cmdW.CommandType = CommandType.StoredProcedure;

                    dgr = g1.Rows[i];
                    dgr.Cells[sl].Value = (i + 1).ToString();
                    dgr.Cells[smh].Value = er["smId"].ToString();
                    dgr.Cells[yn].Value = "Y";
                    dgr.Cells[eih].Value = er["employeeId"].ToString();
                    dgr.Cells[rwf].Value = er["wef"].ToString();
                    dgr.Cells[en].Value = er["employeeNo"].ToString();
                    dgr.Cells[ee].Value = er["name"].ToString();
                    dgr.Cells[wf].Value = dFrom.ToString("dd/MM/yyyy");
                    dgr.Cells[gs].Value = string.Format(fmtStr, gross);
                    dgr.Cells[td].Value = string.Format(fmtStr, deduction);
                    dgr.Cells[ns].Value = string.Format(fmtStr, gross - deduction);
                    dgr.Cells[dy].Value = duty.ToString();
                    dgr.Cells[ot].Value = er["ot"].ToString();
                    dgr.Cells[lv].Value = "0";
                    dgr.Cells[ab].Value = absent.ToString();
                    dgr.Cells[tph].Value = er["ftype"].ToString();
                    i++;
                }
                g1.RowCount = i + 1;
                findTotals();
            }
            catch (Exception ex)
            {
                cmdW.CommandType = CommandType.StoredProcedure;
                MessageBox.Show(ex.Message.ToString(), "[Salary Bill]");
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Grand totals of g1's rows not marked N, shown in g2's column headers; the Y/N header
        /// shows how many employees the bill holds.
        /// </summary>
        private void findTotals()
        {
            double gross = 0, deduction = 0, net = 0; int count = 0;
            for (int i = 0; i < g1.RowCount - 1; i++)
            {
                DataGridViewRow dgr = g1.Rows[i];
                if (dgr.Cells[en].Value == null || dgr.Cells[en].Value.ToString().Equals("") ||
                    (dgr.Cells[yn].Value != null && dgr.Cells[yn].Value.ToString().Equals("N")))
                {
                    continue;
                }
                gross += double.Parse(dgr.Cells[gs].Value.ToString());
                deduction += double.Parse(dgr.Cells[td].Value.ToString());
                net += double.Parse(dgr.Cells[ns].Value.ToString());
                count++;
            }
            g2.Columns[yn].HeaderText = count.ToString();
            g2.Columns[gs].HeaderText = string.Format(fmtStr, gross);
            g2.Columns[td].HeaderText = string.Format(fmtStr, deduction);
            g2.Columns[ns].HeaderText = string.Format(fmtStr, net);
            // Mono repaints a header only when its grid is invalidated.
            g2.Invalidate();
        }

        /// <summary>
        /// A Y/N cell typed in g1 (N keeps the employee out of the bill) moves the totals.
        /// </summary>
        private void g1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            findTotals();
        }

        private void findTotals5()
        {
            sumColumns(g51, g52, gs, td, ns);
        }

        private void findTotals6()
        {
            sumColumns(g61, g62, gs6, td6, ns6);
        }

        private void findTotals7()
        {
            sumColumns(g71, g72, gs, td, ns);
        }

        /// <summary>
        /// Sums three columns of a bill's employee list into the headers of its totals grid.
        /// </summary>
        private void sumColumns(DataGridView list, DataGridView totals, int c1, int c2, int c3)
        {
            double t1 = 0, t2 = 0, t3 = 0, v;
            for (int i = 0; i < list.RowCount - 1; i++)
            {
                DataGridViewRow dgr = list.Rows[i];
                if (dgr.Cells[c1].Value != null && double.TryParse(dgr.Cells[c1].Value.ToString(), out v)) t1 += v;
                if (dgr.Cells[c2].Value != null && double.TryParse(dgr.Cells[c2].Value.ToString(), out v)) t2 += v;
                if (dgr.Cells[c3].Value != null && double.TryParse(dgr.Cells[c3].Value.ToString(), out v)) t3 += v;
            }
            totals.Columns[c1].HeaderText = string.Format(fmtStr, t1);
            totals.Columns[c2].HeaderText = string.Format(fmtStr, t2);
            totals.Columns[c3].HeaderText = string.Format(fmtStr, t3);
            totals.Invalidate();
        }
    }
}
