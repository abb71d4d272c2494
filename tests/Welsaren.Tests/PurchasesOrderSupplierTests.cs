using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The purchase order screen's other jobs, from its menu row: products listed against a
    /// supplier (Supplier Vs Items), an order mailed to the supplier once printed, and the column
    /// offsets of its Settings kept in the config file.
    /// </summary>
    [Collection("Start")]
    public class PurchasesOrderSupplierTests
    {
        StartFixture start;
        static readonly string run = (DateTime.Now.Ticks / 10000 % 1000000).ToString();
        const string menuRow = "Purchase Order;PurchasesOrder;2;menu";

        public PurchasesOrderSupplierTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A group of its own with a category of three products.</summary>
        static int made;

        static int[] products()
        {
            made++;
            string group = "VS GROUP " + run + made;
            scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, "V" + (char)('A' + made) + (char)('A' + int.Parse(run) % 26));
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) select cyId,@p0,'N',@p1,0 from commodities where commodity=@p2", "VS CATEGORY " + run + made, "VS" + run + made, group);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", "VS" + run + made));
            int[] p = new int[3];
            for (int k = 0; k < 3; k++)
            {
                p[k] = int.Parse(scalar("select isnull(max(prodId),0)+1 from itemsMaster"));
                scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,@p1,@p2,@p3,1,1,5,6)", p[k], k + 1, "VS PRODUCT " + run + (char)('A' + k), igId);
                scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,discount) values(@p0,1,8,6,6,0)", p[k]);
                scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,0,0,0)", p[k]);
            }
            scalar("insert into schedulesWef(igId,scheduleId,wef) select @p0,min(scheduleId),'2000-01-01' from schedules", igId);
            return p;
        }

        static string supplier(string email)
        {
            string name = "VS SUPPLIER " + run + made;
            if (scalar("select count(*) from customers where customer=@p0", name) == "0")
            {
                scalar("insert into accounts(account,catId) values(@p0,1)", name);
                scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks,emailId,currencyId) select account,accId,'S',@p1,'NA','NA',0,'NA','NA',@p2,0 from accounts where account=@p0", name, "VS" + run + made, email);
            }
            return name;
        }

        [Fact]
        public void TwoProductsListedAgainstASupplierAreSavedAndShownAgain()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int[] p = products();
            string name = supplier("NA");
            List<string> boxes = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                DataGridView g4 = get<DataGridView>(screen, "g4");
                get<ComboBox>(screen, "cmbCommodity4").Text = "VS GROUP " + run + made;
                get<ComboBox>(screen, "cmbCustomer4").Text = name;
                // no category: refused
                call(screen, "btAdd4_Click", get<Button>(screen, "btAdd4"));
                get<ComboBox>(screen, "cmbItemGroup4").Text = "VS CATEGORY " + run + made;
                Assert.Equal(4, g4.RowCount);
                Assert.Equal("VS PRODUCT " + run + "A", g4.Rows[0].Cells[3].Value);
                g4.Rows[0].Cells[5].Value = "Y";
                g4.Rows[2].Cells[5].Value = "y";
                call(screen, "btAdd4_Click", get<Button>(screen, "btAdd4"));
            });
            // opened again: the category, then the supplier chosen, lists its products with their Y
            withScreen(menuRow, boxes, screen =>
            {
                DataGridView g4 = get<DataGridView>(screen, "g4");
                get<ComboBox>(screen, "cmbCommodity4").Text = "VS GROUP " + run + made;
                get<ComboBox>(screen, "cmbItemGroup4").Text = "VS CATEGORY " + run + made;
                Assert.Equal("", g4.Rows[0].Cells[5].Value);
                get<ComboBox>(screen, "cmbCustomer4").Text = name;
                Assert.Equal(new object[] { "Y", "", "Y" }, new[] { g4.Rows[0].Cells[5].Value, g4.Rows[1].Cells[5].Value, g4.Rows[2].Cells[5].Value });
            });
            Assert.Equal(new List<string> { "Category Name Missing!", "OK.." }, boxes);
            string accId = scalar("select accId from customers where customer=@p0", name);
            Assert.Equal(p[0] + "," + p[2], scalar("select convert(varchar,min(prodId))+','+convert(varchar,max(prodId)) from itemsVsSupplier where accId=@p0", int.Parse(accId)));
            Assert.Equal("2", scalar("select count(*) from itemsVsSupplier where accId=@p0", int.Parse(accId)));
        }

        /// <summary>
        /// Order Vs Doctor (a medical store's page): two products of a category marked Y for a doctor
        /// are listed Y when the category is chosen again (after Return on the last product); one unmarked
        /// leaves the other.
        /// </summary>
        [Fact]
        public void ProductsMarkedForADoctorAreListedWithTheirMarkAgain()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int[] p = products();
            string doctor = "VS DOCTOR " + run + made, medical = scalar("select entryValue from registryTable where fentry='medicalStore'");
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", doctor, "VD" + run + made);
            value("update registryTable set entryValue='1' where fentry='medicalStore'");
            List<string> boxes = new List<string>();
            Action<Action<DataGridView>> page = job => withScreen(menuRow, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbDoctor2").Text = doctor;
                get<ComboBox>(screen, "cmbCommodity2").Text = "VS GROUP " + run + made;
                get<ComboBox>(screen, "cmbItemGroup2").Text = "VS CATEGORY " + run + made;
                DataGridView g21 = get<DataGridView>(screen, "g21");
                g21.CurrentCell = g21.Rows[2].Cells[3];
                invoke(g21, "ProcessDialogKey", Keys.Enter);
                call(screen, "cmbItemGroup_SelectedIndexChanged", get<ComboBox>(screen, "cmbItemGroup2"));
                job(g21);
                call(screen, "btAddOrderVsEmployee_Click", get<Button>(screen, "btAddOrderVsEmployee"));
            });
            try
            {
                page(g21 => { g21.Rows[0].Cells[6].Value = "Y"; g21.Rows[2].Cells[6].Value = "Y"; });
                page(g21 =>
                {
                    Assert.Equal(new object[] { "Y", "N", "Y" }, new[] { g21.Rows[0].Cells[6].Value, g21.Rows[1].Cells[6].Value, g21.Rows[2].Cells[6].Value });
                    g21.Rows[0].Cells[6].Value = "N";
                });
            }
            finally { value("update registryTable set entryValue=@p0 where fentry='medicalStore'", medical); }
            Assert.Equal(new List<string> { "OK..", "OK.." }, boxes);
            Assert.Equal("1:" + p[2], scalar("select convert(varchar,count(*))+':'+convert(varchar,max(prodId)) from itemsVsPurOrderByDr where doctorId=(select employeeId from employees where employee=@p0)", doctor));
        }

        /// <summary>
        /// A one-mail SMTP server on 127.0.0.1 that takes STARTTLS (a self-signed certificate for
        /// localhost) and keeps the recipients and the message.
        /// </summary>
        class TlsSmtpServer : IDisposable
        {
            const string pfx = "MIIJSQIBAzCCCQ8GCSqGSIb3DQEHAaCCCQAEggj8MIII+DCCA68GCSqGSIb3DQEHBqCCA6AwggOcAgEAMIIDlQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQIRmJ6w5TEcB0CAggAgIIDaMgPOxfru7bxDRHt90UJYcjM7Bu1HHS6Yw2vZjuh3b0lIqQ7VOtU3wGpNi+2J/LmaV5+ujJarBgT4MV1aeEUpeI/e0JvjeBDscAJsXDmtQVKtULAsxZ4kNu40PI7qXq8rwOhAmgVJ9EnKy1uWwqLXmbZ5JKgCPMtbRQ5/Ra+QX7on+AxT/YjMfAMxT9UO4mB03lWCaN98K1vthyo4EIZcZjea+ayG54QlMkMcua8eQvej3xxgiXApapg3A4Sq9eXs2ccozk8BhkMIJ9bGjkvrZjBe0ghbq+i+mPWLURWFXyh1MMse1Jt95hJ7I6NRGlImicdOD1ue6V3rlDbvN9z+hQ352XxEbKsPNGu2vbOQGnzguFW4qGCNLr68eB1N+Ch3Ch8e8T+43cNIRZuJLnS4JHi1kZdkR9IHJegY3uQExOttnCIoMCaQfWxz8t1FNDYu+DTcqIZd9UqB2zQ8ObUrFoTQaW4zc/qemMbFlHMw0WpbFwm//J/o94JvUSCBPDItXwy+IzuYfwAz/8ouQR3rwnUVHihZLdEZ0S1CK8ukOEyVFwUtbd8xnPKSTzjZDAFifcPrHEXlL0rlL5dHWdJ+X4xm8ku+VByVt6aHy8AsZjNUXhD+ZCSqFHYphZYlNlZnQKyXOen0wkjvmrNN4/wghz7YQ/UKi9X0dlD5aDZIQy+alSadGKOrkpeJr/BHn+MKLi6JkHOv9ukgRCHjMiy9iLebzM0WAVQ3BuxPxzaYBWKQf8txKTWmnIcfGvFULDw5axt/Oukq8DHxkOv/+OoqNgot5fn6oHcFcftSsOT0UM8ImGu7teC/qio7WObx3njsDKvEJ/OVtXES+DCXR6m4TRFbYzEfjPmyLjjbfvvkt2nddI0iJ6lH3CFZBgOkH99RAc6MexIKmernudW87UWHtgNlr/UMfjEUY+eIG/4+41WWQEqPL7D0HUI+0872OZj/DB7dG+No/z8Yc4A70+qohXIhjU/Y177WfrJXj1WfZu2eLBHjdGk+eIGWq3xamWIwWn28SzkMs0eRsOsKoIqYmf657vOaU3Mbcu4jUofgVCBF7btrkZoKyhuNDJqZhcfaSfHZvJVJ6vUu0Cptz1E4BOnuN05OYpoVJ7CRTshUe4dniiIuytV4Atpv+lbjoI+GwWvyEmXqvYSMIIFQQYJKoZIhvcNAQcBoIIFMgSCBS4wggUqMIIFJgYLKoZIhvcNAQwKAQKgggTuMIIE6jAcBgoqhkiG9w0BDAEDMA4ECMniBbui9SfFAgIIAASCBMj0BZ7pNsIitn1sB+ZJtI2g8BsueGmXLN9NbgB4SgpxcZXqlsEguyW3JfqJzZMwB5DmK5vtrxFZFahz19tAwfp/tp/QfyxgQk+PJeV558irRhMfX2XrZStreuyXuNmfqkFZGfSwyeJcF4kfc+2ah8eJiHqsp6s0GIp+HVYjLQIDeR+94Klz/PXIayUGx6aYR30CCAMGPAIwj4s+slIDwCWIQ+nTDPPNOZ4za9laeVAf3SYJE5WAOMyfOnnG+wTBHlLLqavLr8tROwkJKnHwLT3Dyop5qN6go3Nl96C6V0kfNd0c5DtwKBYAJ+N5oKNr+slNAa4dmywx0QvOLbxLn0+2m19HFRvAYZAuJcilRwIjFO6houOTSUiUyoL+bYz6fUwInHO9BE+M7NrFvBSWF5Med6TzjI4YupcR1kJke3j5bKh6H27dojOEXCe0vCRR2VQb+liKrOZ6gf2vgYGLEBbe+KbNNLGZSy/p63EuuP6d5RiMFRKoCpUvNmfoq6Cos33TO3Jw07NFxQJtk8FRyHtb5Gwh4neXda7WPRyz9JNv6jGQnkA4/Xc5fcLa3am6YY/mdV43kECx8ZSd+vKAEf+c3aEo+RfcuW8+nc7h2CPN2ZB4GZcjuiCa81a90sl8w5uS6Wt0DTgr9URWx4a9hxsfh+EJBNCep6RM3n0a0GK/dGt+cnNnEfLFTU2bi5K2XrVo+lmGcfpwk3CU1BNEg7DUVp0FFzVdKLrQTrR+1jPWVvvgonygViybPM8QTwoYyb7Jajm5Emf4PtVh+uWcRNSdQh13YvP9h7yoTnOZs9QcFwb7L1LIobdsD5lqtFJBnpmYpLtMH0NqxyS3JGa5EOMcEqx+dIk+5fCYujBcA68SRzCd0uCV1majSuIUc7OZKu+qUyq/pmJEjK55IKgai9vs2Se9NC7pbE7IfM+Btq8X1lXzEgLyShn2yqTU4kVZFhlH5XrTuaFJh7Bh08hzJM6eOSb6SIKfAUyjog//S/oNoHGBK0cGtTs2xrdSgyuhzXVOAOHXnXLcbVmxH+DfrU+PUB8PXrHXTLznufyTed64yPc9AGLlQgmYjvIqSDQoPkeingYjnpbTtyekxRwZW92rgQJHVa7VAhDwq2/LwOgtGIixGH6sfT98QFWLN/kr++EDGA/bgvW6Y5k5fC7zL0wdxL8ltdcbgi1UqHWodyjvL9PKYynUIxqt0Li49ZazbTpYqctX8JKDzWXiFshv5x+fandE8Jz7JDQ3NQ+Srfejs9i6PQFZqbmo3xeI3HCiG5C1zd06gEDdFcEjM7U6jNEovQSqVpv4ijfvnWLeFugPqkYnAmPk/mBEW/57XPUnpV0W7Tr2NonEmXqwPkeXW1eZLP0yuyoWsXR5CNuEiDSByAC28VCxGkZWh6/nbhDkHfVy1a7FNAF+xLnI1lX4AnLNHQgC4HKIk8/RZQCgIzheknT+2MS5nQkYBG21NErJG60i4x8XLHbZL97ZQQ3WYPgJnLEJql6N7pgxp0Kvou7j8v1Vky2imq7R7QO3jQanrxFlaMja9wMuEm5ETrqWXY2SORhJIr6VBQoEtgUqdQb9lBt6kuz7NdvnXsy378H3qJ4jMKhxoyuW5cSWqrtqbHPHJsBNsb2JlKYxJTAjBgkqhkiG9w0BCRUxFgQU2XHdO8ZWQudsZOO3AlUk6BaUwiIwMTAhMAkGBSsOAwIaBQAEFOBDXGMmMzm1fyLerIVLoDHfLMDbBAj9pbGiO0GAEAICCAA=";
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            Thread thread;
            public string rcptTo = "", data = "";
            public bool tls;

            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            public TlsSmtpServer()
            {
                X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(pfx), "test");
                listener.Start();
                thread = new Thread(() => serve(cert)) { IsBackground = true };
                thread.Start();
            }

            void serve(X509Certificate2 cert)
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        client.ReceiveTimeout = 30000;
                        Stream s = client.GetStream();
                        StreamReader r = new StreamReader(s, Encoding.ASCII);
                        StreamWriter w = new StreamWriter(s, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                        w.WriteLine("220 localhost ESMTP test");
                        string line;
                        while ((line = r.ReadLine()) != null)
                        {
                            string cmd = line.ToUpperInvariant();
                            if (cmd.StartsWith("EHLO")) { w.WriteLine("250-localhost"); w.WriteLine("250 STARTTLS"); }
                            else if (cmd.StartsWith("STARTTLS"))
                            {
                                w.WriteLine("220 ready");
                                SslStream ssl = new SslStream(s);
                                ssl.AuthenticateAsServer(cert);
                                tls = true;
                                s = ssl;
                                r = new StreamReader(s, Encoding.ASCII);
                                w = new StreamWriter(s, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                            }
                            else if (cmd.StartsWith("RCPT TO")) { rcptTo += line.Substring(8); w.WriteLine("250 OK"); }
                            else if (cmd.StartsWith("DATA"))
                            {
                                w.WriteLine("354 go on");
                                StringBuilder sb = new StringBuilder();
                                while ((line = r.ReadLine()) != null && line != ".") sb.AppendLine(line);
                                data = sb.ToString();
                                w.WriteLine("250 OK");
                            }
                            else if (cmd.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                            else w.WriteLine("250 OK");
                        }
                    }
                }
                catch (Exception) { }
            }

            public void Dispose()
            {
                listener.Stop();
            }
        }

        static void setEmailSetting(string fentry, string entryValue)
        {
            if (scalar("select count(*) from companyTableSms where fentry=@p0", fentry) == "0")
                scalar("insert into companyTableSms(fentry,entryValue,typeId) values(@p0,@p1,14)", fentry, entryValue);
            else
                scalar("update companyTableSms set entryValue=@p1 where fentry=@p0", fentry, entryValue);
        }

        [Fact]
        public void APrintedOrderIsMailedToTheSupplierThroughTheServerOfTheMailSettings()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int[] p = products();
            string name = supplier("orders" + run + "@supplier.test"), orderNo = "";
            List<string> boxes = new List<string>();
            using (TlsSmtpServer smtp = new TlsSmtpServer())
            {
                setEmailSetting("emailServer", "localhost");
                setEmailSetting("emailPort", smtp.Port.ToString());
                // the test's own certificate, which no store here trusts
                ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => true;
                try
                {
                    withScreen(menuRow, boxes, screen =>
                    {
                        get<ComboBox>(screen, "cmbCustomer").Text = name;
                        call(screen, "cmbCustomer_SelectedIndexChanged", get<ComboBox>(screen, "cmbCustomer"));
                        Assert.Equal("orders" + run + "@supplier.test", get<Label>(screen, "lblEmail").Text);
                        DataGridViewRow r = get<DataGridView>(screen, "g1").Rows[0];
                        r.Cells[get<int>(screen, "ic")].Value = "VS" + run + made + "1";
                        r.Cells[get<int>(screen, "it")].Value = "VS PRODUCT " + run + "A";
                        r.Cells[get<int>(screen, "qy")].Value = "3";
                        r.Cells[get<int>(screen, "rt")].Value = "10";
                        r.Cells[get<int>(screen, "ruh")].Value = "1";
                        r.Cells[get<int>(screen, "pih")].Value = p[0].ToString();
                        call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                        orderNo = get<TextBox>(screen, "txtOrderNo").Text;
                    });
                    // the order found again, printed and mailed
                    withScreen(menuRow, boxes, screen =>
                    {
                        get<TextBox>(screen, "txtOrderNo").Text = orderNo;
                        call(screen, "btnOrderNo_Click", get<Button>(screen, "btnOrderNo"));
                        Assert.Equal("orders" + run + "@supplier.test", get<Label>(screen, "lblEmail").Text);
                        Assert.False(get<Button>(screen, "btnEmail").Enabled);
                        call(screen, "btnPdfOrder_Click", get<Button>(screen, "btnPdfOrder"));
                        Assert.True(get<Button>(screen, "btnEmail").Enabled, string.Join("|", boxes));
                        call(screen, "btnEmail_Click", get<Button>(screen, "btnEmail"));
                    });
                }
                finally
                {
                    ServicePointManager.ServerCertificateValidationCallback = null;
                }
                Assert.Contains("OK, Mail Sent Successfully..", boxes);
                Assert.True(smtp.tls);
                Assert.Contains("orders" + run + "@supplier.test", smtp.rcptTo);
                Assert.Contains("filename=PurchaseOrder.pdf", smtp.data);
            }
        }

        static string setting(string key)
        {
            XmlDocument config = new XmlDocument();
            config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).GetAttribute("value");
        }

        /// <summary>The offsets as the config file holds them: what the screen reads at the program's next start.</summary>
        [Fact]
        public void AColumnOffsetSavedInSettingsIsKeptInTheConfigFile()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            try
            {
                withScreen(menuRow, boxes, screen =>
                {
                    Assert.Equal("0", get<TextBox>(screen, "txtProductNameOffset").Text);
                    get<TextBox>(screen, "txtProductNameOffset").Text = "40";
                    get<TextBox>(screen, "txtCodeOffset").Text = "10";
                    call(screen, "btnOKLocal_Click", get<Button>(screen, "button3"));
                });
                Assert.Equal("40", setting("columResnOffsetPorderProd"));
                Assert.Equal("10", setting("columResnOffsetPorderCode"));
            }
            finally
            {
                DbModule.UpdateAppSettings("columResnOffsetPorderProd", "0");
                DbModule.UpdateAppSettings("columResnOffsetPorderCode", "0");
            }
            Assert.Equal(new List<string> { "OK.." }, boxes);
        }
    }
}
