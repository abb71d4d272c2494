using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Service check-ups (CheckUp) opened from the Radiology row: a registered patient's X-ray
    /// view given its result, its report made as a PDF, billed and paid, and found in the check-up register; a bill with no
    /// sub-service marked refused.
    /// </summary>
    [Collection("Start")]
    public class CheckUpTests
    {
        StartFixture start;

        public CheckUpTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A radiology service with two views and its bill counter; returns its name.</summary>
        static string service()
        {
            string name = "XRAY " + (DateTime.Now.Ticks % 100000);
            scalar("insert into services(serviceName,groupId,amount,bhId,entryValue,serviceGroup,typeId) values(@p0,0,0,0,'X100','RADIOLOGY',0)", name);
            string id = scalar("select serviceId from services where serviceName=@p0", name);
            scalar("insert into subService(ssId,serviceId,ssName,ipFee,opFee) select isnull(max(ssId),0)+1,@p0,'PA VIEW',350,300 from subService", id);
            scalar("insert into subService(ssId,serviceId,ssName,ipFee,opFee) select isnull(max(ssId),0)+1,@p0,'LATERAL VIEW',300,250 from subService", id);
            return name;
        }

        static void open(Form f, string no, string name)
        {
            get<TextBox>(f, "txtPatientNo").Text = no;
            call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
            ComboBox cmbService = get<ComboBox>(f, "cmbService");
            cmbService.Text = name;
            call(f, "cmbService_SelectedIndexChanged", cmbService);
        }

        [Fact]
        public void AnXrayViewIsBilledPaidAndReported()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("LATA " + DateTime.Now.Ticks, boxes);
            string name = service();
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                open(f, no, name);
                DataGridView g1 = get<DataGridView>(f, "g1");
                Assert.Equal("PA VIEW", g1.Rows[0].Cells[3].Value.ToString());
                g1.CurrentCell = g1.Rows[0].Cells[2];
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(2, 0));
                foreach (string[] box in new[] { new[] { "txtYn", "Y" }, new[] { "txtRs", "NO ACTIVE LESION" } })
                {
                    TextBox t = get<TextBox>(f, box[0]);
                    t.Text = box[1];
                    call(f, "txtYn_KeyUp", t, new KeyEventArgs(Keys.A));
                }
                call(f, "txtYn_KeyPress", get<TextBox>(f, "txtRs"), new KeyPressEventArgs('\r'));
                Assert.Equal("300.00", get<TextBox>(f, "txtFee").Text);
                get<TextBox>(f, "txtPaid").Text = "300.00";
                DateTime before = DateTime.Now.AddSeconds(-1);
                call(f, "btnPrintReportPdf_Click", get<Button>(f, "btnPdfPrintReport"));
                Assert.True(File.GetLastWriteTime(System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "PatientHistoryReport.pdf") >= before);
                string entryNo = get<TextBox>(f, "txtEntryNo").Text;
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                Assert.Equal("NO ACTIVE LESION", scalar("select sb.result from serviceSub sb join serviceRegister sr on sb.srId=sr.srId join services s on sr.serviceId=s.serviceId where s.serviceName=@p0 and sr.entryNo=@p1", name, entryNo));
                Assert.Equal("300", scalar("select sum(c.amount) from collectionRegister c join demandRegister d on c.drId=d.drId join serviceRegister sr on d.refId=sr.srId join services s on sr.serviceId=s.serviceId where s.serviceName=@p0 and sr.entryNo=@p1", name, entryNo));
            });
            withScreen("Check-up Register;CheckupSearches;40;menu", boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearch_Click", get<Button>(f, "btnSearch"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                Assert.Equal("PA VIEW", g1.Rows[0].Cells[5].Value.ToString());
                Assert.Equal("NO ACTIVE LESION", g1.Rows[0].Cells[6].Value.ToString());
                Assert.Equal("1 line(s)   Fee: 300.00   Paid: 300.00", get<Label>(f, "lblTotal").Text);
            });
        }

        [Fact]
        public void ABillWithNoSubServiceMarkedIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("UMA " + DateTime.Now.Ticks, boxes);
            string name = service();
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                open(f, no, name);
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
            });
            Assert.Contains(boxes, b => b.StartsWith("No item in the Sub-service Cart"));
            Assert.Equal("0", scalar("select count(*) from serviceRegister sr join patients p on sr.patientId=p.patientId where p.patientNo=@p0", no));
        }
    }
}
