/*
 * xUnit facts that drive the 1099 processing screen through the Screen helper the way a user
 * would: typing values, picking suppliers in the search dialog, clicking buttons, then checking
 * the ReportParam row, the supplier grid and the ErpServer tables. Each fact opens its own Screen
 * in a using block, so Dispose closes leftover windows and fails the fact if a window titled
 * Message is still open. Dialogs are answered through Screen.Answer, which acts on the window that
 * opens while the click runs. ErpServer.Runs and Tasks keep rows from earlier facts, which run one
 * at a time, so facts read the newest rows by count.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Erp.Proxy.BO;
using Ice.Lib.Framework;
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
                // The tabs are reached through the selection control's parent; Single fails the
                // fact if that name matches more than one control.
                TabControl tabs = screen.Form.Controls.Find("selection", true).Single().Parent as TabControl;
                Assert.Equal(new[] { "Selection", "Filter" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("Tax Year", screen.Find<Label>("lblYear").Text);
                ComboBox formType = screen.Find<ComboBox>("cmbFormType");
                // The combo's items are DataRowViews, so the IDs are read from their FormTypeID
                // column, in the order INT, MISC, NEC.
                Assert.Equal(new[] { "INT", "MISC", "NEC" }, formType.Items.Cast<System.Data.DataRowView>().Select(r => (string)r["FormTypeID"]));
                tabs.SelectedIndex = 1;
                // Pumping messages gives the tab switch a chance to be handled before the Filter
                // tab's button and grid are read.
                Application.DoEvents();
                Assert.Equal("Supplier...", screen.Find<Button>("btnSupplier").Text);
                // Only visible columns are joined, so VendorNum, which row 217 reads as a cell,
                // must be hidden.
                Assert.Equal("VendorID Name Address1 Address2 Address3 ZIP Country TaxPayerID CurrDesc GroupCode PhoneNum CurrencyCode TIN INTaxRegistrationID",
                    string.Join(" ", screen.Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name)));
            }
        }

        [Fact]
        public void TaxYearAndFormType_LandInReportParam()
        {
            using (Screen screen = new Screen())
            {
                screen.Enter("2025", "NEC");
                Assert.Equal("2025", screen.Param["TaxYear"]);
                Assert.Equal("NEC", screen.Param["FormTypeList"]);
            }
        }

        [Fact]
        public void SupplierSearch_PicksReplaceGrid_CancelLeavesIt()
        {
            using (Screen screen = new Screen())
            {
                // PickSuppliers returns all four IDs the dialog lists and selects rows 0 and 2, so
                // ACME and CARTER replace the grid's rows.
                Assert.Equal(new[] { "ACME", "BAKER", "CARTER", "EVANS" }, screen.PickSuppliers(0, 2));
                Assert.Equal(new[] { "ACME", "CARTER" }, screen.GridIDs);
                Assert.Equal("ACME~CARTER", screen.Find<TextBox>("txtSupplier").Text);
                // Cancelling the search dialog must leave the grid as the previous pick left it.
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
                // Row -1 is the grid's new row; the typed evans is kept as typed while Name and
                // VendorNum 105 come from EVANS, the same supplier that pick 3 gives at row 270.
                screen.TypeVendorID(-1, "evans");
                Assert.Equal(new[] { "ACME", "evans" }, screen.GridIDs);
                Assert.Equal("Evans Design Studio", screen.Grid.Rows[1].Cells["Name"].Value);
                Assert.Equal(105, screen.Grid.Rows[1].Cells["VendorNum"].Value);
                // NOPE is unknown and DELTA is absent from the dialog's list, so both are rejected
                // and the grid and the tilde-joined text box keep ACME and evans.
                screen.TypeVendorID(0, "NOPE");
                screen.TypeVendorID(-1, "DELTA");
                Assert.Equal(new[] { "ACME", "evans" }, screen.GridIDs);
                Assert.Equal("ACME~evans", screen.Find<TextBox>("txtSupplier").Text);
                // Only the screen may be open, so the rejections left no error window behind.
                Assert.Single(Application.OpenForms);
            }
        }

        [Fact]
        public void Submit_RunsTheProcessOnTheGridsVendorNums()
        {
            using (Screen screen = new Screen())
            {
                screen.Find<TextBox>("enuYear").Text = "2025";
                // Picks 0 and 1 are ACME and BAKER; the run receives their VendorNums joined with
                // a tilde, 101~102, not their IDs.
                screen.PickSuppliers(0, 1);
                screen.Click("btnSubmit");
                DataRow run = ErpServer.Runs.Rows[ErpServer.Runs.Rows.Count - 1];
                Assert.Equal("2025", run["TaxYear"]);
                Assert.Equal("101~102", run["SupplierList"]);
            }
        }

        [Fact]
        public void SubmitToAgent_QueuesAndBlanks_UnknownAgentShowsErrorAndKeeps()
        {
            using (Screen screen = new Screen())
            {
                screen.Enter("2025", "NEC");
                screen.PickSuppliers(2);
                int tasks = ErpServer.Tasks.Rows.Count;
                screen.Click("btnProcessSubmit");
                // The new task row sits at the count taken before the click; its first three
                // values are tax year, form type list and supplier list, here CARTER's 103.
                Assert.Equal("2025 NEC 103", string.Join(" ", ErpServer.Tasks.Rows[tasks].ItemArray.Take(3)));
                // After a queued submit the first three parameters are blank, and so is the year
                // box.
                Assert.Equal("  ", string.Join(" ", screen.Param.Row.ItemArray.Take(3)));
                Assert.Equal("", screen.Find<TextBox>("enuYear").Text);

                screen.Find<TextBox>("enuYear").Text = "2026";
                screen.Param["AgentID"] = "NoSuchAgent";
                // The empty answer leaves the error window open so its label can be checked before
                // it is closed.
                Form error = Screen.Answer(() => screen.Click("btnProcessSubmit"), e => { });
                Assert.Contains("NoSuchAgent", error.Controls.OfType<Label>().Single().Text);
                error.Close();
                // The failed submit keeps the typed 2026, a blank form type and 103 as the
                // supplier list, and only the first submit's task was added.
                Assert.Equal("2026  103", string.Join(" ", screen.Param.Row.ItemArray.Take(3)));
                Assert.Equal(tasks + 1, ErpServer.Tasks.Rows.Count);
            }
        }

        [Fact]
        public void AgentTasks_SavedTaskLoadsBackIntoTheGrid_MissingTaskLeavesIt()
        {
            using (Screen screen = new Screen())
            {
                screen.Find<TextBox>("enuYear").Text = "2024";
                screen.PickSuppliers(0, 3);
                // Picks 0 and 3 are ACME and EVANS, so the saved task holds 101~105.
                screen.Trans.SaveProcessTask();
                DataRow task = ErpServer.Tasks.Rows[ErpServer.Tasks.Rows.Count - 1];
                Assert.Equal("101~105", task["SupplierList"]);

                screen.PickSuppliers(1);
                // Loading the saved task replaces the later BAKER pick with the task's suppliers
                // and brings back its year.
                screen.Trans.GetParamsFromAgent(ErpServer.AgentID, 0, (int)task["AgentTaskNum"]);
                Assert.Equal(new[] { "ACME", "EVANS" }, screen.GridIDs);
                Assert.Equal("2024", screen.Find<TextBox>("enuYear").Text);
                screen.Param["TaxYear"] = "1999";
                // After GetParamTaskDef the row holds the task's 2024 again, not the 1999 written
                // just before.
                screen.Trans.GetParamTaskDef();
                Assert.Equal("2024", screen.Param["TaxYear"]);
                Assert.Equal("CurrentYear~PriorYear", screen.Trans.GetTokenList("string"));

                // Task number -1 is a missing task: the parameter view ends up empty while the
                // grid keeps its rows.
                screen.Trans.GetParamsFromAgent(ErpServer.AgentID, 0, -1);
                Assert.Equal(0, screen.Trans.ReportParmsView.dataView.Count);
                Assert.Equal(new[] { "ACME", "EVANS" }, screen.GridIDs);
            }
        }

        [Fact]
        public void Clear_BringsBackSavedDefaults_OrNewParametersOnceRemoved()
        {
            using (Screen screen = new Screen())
            {
                screen.Enter("2023", "INT");
                screen.PickSuppliers(1, 2);
                // Saved defaults come back on Clear: 2023, INT and BAKER and CARTER (102~103)
                // replace the later ACME pick and the 1999 year.
                screen.Click("btnSaveDefaults");
                screen.PickSuppliers(0);
                screen.Find<TextBox>("enuYear").Text = "1999";
                screen.Click("btnClear");
                Assert.Equal("2023 INT 102~103", string.Join(" ", screen.Param.Row.ItemArray.Take(3)));
                Assert.Equal(new[] { "BAKER", "CARTER" }, screen.GridIDs);
                Assert.Equal("INT", screen.Find<ComboBox>("cmbFormType").SelectedValue);

                screen.Click("btnRemoveDefaults");
                screen.Click("btnClear");
                // With the defaults removed, Clear gives a new parameter row: three blank values,
                // then SystemTaskAgent, two zeros and False.
                Assert.Equal("   SystemTaskAgent 0 0 False", string.Join(" ", screen.Param.Row.ItemArray));
                Assert.Empty(screen.GridIDs);
                Assert.Equal(-1, screen.Find<ComboBox>("cmbFormType").SelectedIndex);
                Assert.Equal("", screen.Find<TextBox>("txtSupplier").Text);
            }
        }

        [Fact]
        public void Launches_HandOnTheScreensValues()
        {
            using (Screen screen = new Screen())
            {
                screen.Enter("2025", "NEC");
                screen.PickSuppliers(0, 1);
                string[] values = { "FormTypeList = NEC", "SupplierList = 101~102", "TaxYear = 2025" };
                // Each launch opens a window titled with the program, whose text box lines list
                // the values handed over; the export gets no supplier list.
                Assert.Equal(values, Launched(screen, "btnGenerate1099", "Erp.UIProc.GenSup1099"));
                string[] report = Launched(screen, "btnReport1099", "Erp.UIRpt.RepSup1099");
                Assert.Equal(values, report.Take(3));
                // The report gets a fourth line describing the year editor and its
                // ReportParam.TaxYear binding.
                Assert.Contains("<Control Name=\"enuYear\" Type=\"Ice.Lib.Framework.EpiNumericEditor\" EpiBinding=\"ReportParam.TaxYear\" />", report[3]);
                Assert.Equal(new[] { "FormTypeList = NEC", "TaxYear = 2025" }, Launched(screen, "btnExport1099", "Erp.UIProc.Export1099"));
            }
        }

        private static string[] Launched(Screen screen, string button, string program)
        {
            // The empty answer leaves the launched window open so its title and lines can be read;
            // it is closed before returning.
            Form window = Screen.Answer(() => screen.Click(button), w => { });
            Assert.Equal(program, window.Text);
            string[] lines = window.Controls.OfType<TextBox>().Single().Lines;
            window.Close();
            return lines;
        }

        [Fact]
        public void RowRules_ScheduleOnlyForALoadedTask_RecurringOnlyWithASchedule()
        {
            using (Screen screen = new Screen())
            {
                TextBox schedule = screen.Find<TextBox>("txtSchedule");
                CheckBox recurring = screen.Find<CheckBox>("chkRecurring");
                // The schedule box stays hidden until a saved task is loaded, and the recurring
                // box until a schedule number is set.
                Assert.False(schedule.Visible);
                Assert.False(recurring.Visible);
                screen.Trans.SaveProcessTask();
                screen.Trans.GetParamsFromAgent(ErpServer.AgentID, 0, ErpServer.Tasks.Rows.Count);
                Assert.True(schedule.Visible);
                schedule.Text = "7";
                // The typed schedule text reaches AgentSchedNum as a long.
                Assert.Equal(7L, screen.Param["AgentSchedNum"]);
                Assert.True(recurring.Visible);
            }
        }

        [Fact]
        public void Close_DetachesTheVendorIDLookup()
        {
            DataTable vendors;
            using (Screen screen = new Screen())
            {
                vendors = ((DataView)screen.Grid.DataSource).Table;
                // While the screen is open, setting an unknown VendorID even on a detached new row
                // throws UIException; after Dispose the same assignment must succeed, so closing
                // the screen removes that lookup from the table.
                Assert.Throws<UIException>(() => { vendors.NewRow()["VendorID"] = "NOPE"; });
            }
            vendors.NewRow()["VendorID"] = "NOPE";
        }
    }
}
