/*
 * Checks that a case sheet saved from the IP tab of the Doctors Fee screen lands on the doctor
 * picked in the IP grid. Two doctors are made, each with an OP row (op Y) and an IP row (op N) in
 * doctors2. One doctor is clicked in g2, the other in g3, and the saved complaint is then read
 * back per doctor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Doctors Fee (EmployeeDoctors1), its IP case sheet, opened from its menu row: the headings
    /// saved there go to the doctor clicked in the IP grid, not to the one last clicked in the OP grid.
    /// </summary>
    [Collection("Start")]
    public class DoctorsIpCaseSheetTests
    {
        StartFixture start;

        public DoctorsIpCaseSheetTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// The row whose third cell holds the doctor's name is found, skipping the new row, whose
        /// null value would throw on ToString. That cell is made current and the given handler is
        /// called as a click on it.
        /// </summary>
        static void click(Form f, string grid, string handler, string doctor)
        {
            DataGridView g = get<DataGridView>(f, grid);
            int row = g.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[2].Value.ToString() == doctor).Index;
            g.CurrentCell = g.Rows[row].Cells[2];
            call(f, handler, g, new DataGridViewCellEventArgs(2, row));
        }

        [Fact]
        public void TheIpCaseSheetIsSavedForTheDoctorClickedInTheIpGrid()
        {
            Assert.Equal("Y", start.startResult);
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            foreach (string d in new[] { "CA", "CB" })
            {
                value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p0,0,1,designationId from designations where designation='DOCTOR'", d + t);
                foreach (string op in new[] { "Y", "N" })
                    value("insert into doctors2(doctorId,complaint,history,finding,diagnosis,treatment,op) select employeeId,'C','H','F','D','T',@p1 from employees where employee=@p0", d + t, op);
            }
            List<string> boxes = new List<string>();
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                click(f, "g2", "g2_CellClick", "CA" + t);
                // g3 is clicked through the handler named g4_CellClick, the one this test calls
                // for that grid.
                click(f, "g3", "g4_CellClick", "CB" + t);
                get<TextBox>(f, "txtComplaint3").Text = "PRESENTING COMPLAINT";
                call(f, "button15_Click", get<Button>(f, "button15"));
                Assert.Equal("OK..", boxes.Last());
            });
            // Only the IP row (op N) is read. CB's must hold the new complaint and CA's must still
            // hold C.
            string complaint = "select d.complaint from doctors2 d join employees e on d.doctorId=e.employeeId where e.employee=@p0 and d.op='N'";
            Assert.Equal("PRESENTING COMPLAINT", scalar(complaint, "CB" + t));
            Assert.Equal("C", scalar(complaint, "CA" + t));
        }
    }
}
