using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class JobTests
    {
        [Fact]
        public void OpenScreen_ShowsSelectionAndFilterTabs()
        {
            using (Screen screen = new Screen())
            {
                Assert.Equal("1099 Processing", screen.Form.Text);
                TabControl tabs = screen.Form.Controls.Find("selection", true).Single().Parent as TabControl;
                Assert.Equal(new[] { "Selection", "Filter" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("Tax Year", screen.Find<Label>("lblYear").Text);
                ComboBox formType = screen.Find<ComboBox>("cmbFormType");
                Assert.Equal(new[] { "INT", "MISC", "NEC" }, formType.Items.Cast<System.Data.DataRowView>().Select(r => (string)r["FormTypeID"]));
                tabs.SelectedIndex = 1;
                Application.DoEvents();
                Assert.Equal("Supplier...", screen.Find<Button>("btnSupplier").Text);
                Assert.Equal("VendorID Name Address1 Address2 Address3 ZIP Country TaxPayerID CurrDesc GroupCode PhoneNum CurrencyCode TIN INTaxRegistrationID",
                    string.Join(" ", screen.Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name)));
            }
        }

        [Fact]
        public void TaxYearAndFormType_LandInReportParam()
        {
            using (Screen screen = new Screen())
            {
                screen.Find<TextBox>("enuYear").Text = "2025";
                screen.Find<ComboBox>("cmbFormType").SelectedValue = "NEC";
                Assert.Equal("2025", screen.Param["TaxYear"]);
                Assert.Equal("NEC", screen.Param["FormTypeList"]);
            }
        }

        [Fact]
        public void SupplierSearch_PicksReplaceGrid_CancelLeavesIt()
        {
            using (Screen screen = new Screen())
            {
                Assert.Equal(new[] { "ACME", "BAKER", "CARTER", "EVANS" }, screen.PickSuppliers(0, 2));
                Assert.Equal(new[] { "ACME", "CARTER" }, screen.GridIDs);
                Assert.Equal("ACME~CARTER", screen.Find<TextBox>("txtSupplier").Text);
                Screen.Answer(() => screen.Click("btnSupplierSearch"), dialog => dialog.CancelButton.PerformClick());
                Assert.Equal(new[] { "ACME", "CARTER" }, screen.GridIDs);
            }
        }

        [Fact]
        public void TypedVendorID_FillsItsRow_UnknownOrNon1099Rejected()
        {
            using (Screen screen = new Screen())
            {
                screen.PickSuppliers(0);
                screen.TypeVendorID(-1, "evans");
                Assert.Equal(new[] { "ACME", "evans" }, screen.GridIDs);
                Assert.Equal("Evans Design Studio", screen.Grid.Rows[1].Cells["Name"].Value);
                Assert.Equal(105, screen.Grid.Rows[1].Cells["VendorNum"].Value);
                screen.TypeVendorID(0, "NOPE");
                screen.TypeVendorID(-1, "DELTA");
                Assert.Equal(new[] { "ACME", "evans" }, screen.GridIDs);
                Assert.Equal("ACME~evans", screen.Find<TextBox>("txtSupplier").Text);
                Assert.Equal(1, Application.OpenForms.Count);
            }
        }
    }
}
