using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.Proc.Proc1099;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The screen as the example starts it: a Transaction and its Proc1099Form, shown.</summary>
    public sealed class Screen : IDisposable
    {
        public readonly Transaction Trans = new Transaction(null);
        public readonly Proc1099Form Form;

        public Screen()
        {
            Form = new Proc1099Form(Trans);
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>Types the tax year and picks the form type, as a user does on the Selection tab.</summary>
        public void Enter(string taxYear, string formType)
        {
            Find<TextBox>("enuYear").Text = taxYear;
            Find<ComboBox>("cmbFormType").SelectedValue = formType;
        }

        public T Find<T>(string name) where T : Control { return (T)Form.Controls.Find(name, true).Single(); }

        public DataRowView Param { get { return Trans.ReportParmsView.dataView[Trans.ReportParmsView.Row]; } }

        public Ice.Lib.Framework.EpiUltraGrid Grid { get { return Find<Ice.Lib.Framework.EpiUltraGrid>("grdSupplierList"); } }

        public string[] GridIDs { get { return ((DataView)Grid.DataSource).Table.Rows.Cast<DataRow>().Select(r => (string)r["VendorID"]).ToArray(); } }

        private static void ShowTab(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
        }

        /// <summary>Brings the button's tab to the front, as a user would, and clicks it.</summary>
        public void Click(string button)
        {
            Button clicked = Find<Button>(button);
            ShowTab(clicked);
            clicked.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Runs the answer on the next window that opens while the action runs (a modal one blocks it).</summary>
        public static Form Answer(Action action, Action<Form> answer)
        {
            Form opened = null;
            Timer timer = new Timer { Interval = 50 };
            var before = Application.OpenForms.Cast<Form>().ToList();
            timer.Tick += (s, e) =>
            {
                opened = Application.OpenForms.Cast<Form>().Except(before).FirstOrDefault();
                if (opened == null)
                    return;
                timer.Stop();
                answer(opened);
            };
            timer.Start();
            action();
            for (int i = 0; i < 100 && opened == null; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            timer.Dispose();
            return opened;
        }

        /// <summary>Supplier...: picks the search dialog's rows at these indexes and presses OK.</summary>
        public string[] PickSuppliers(params int[] rows)
        {
            string[] listed = null;
            Answer(() => Click("btnSupplier"), dialog =>
            {
                DataGridView list = dialog.Controls.OfType<DataGridView>().Single();
                listed = list.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["VendorID"].Value).ToArray();
                foreach (int row in rows)
                    list.Rows[row].Selected = true;
                dialog.AcceptButton.PerformClick();
            });
            return listed;
        }

        /// <summary>Types a VendorID into the grid's row (its new row when -1) and moves off the cell.</summary>
        public void TypeVendorID(int row, string vendorID)
        {
            ShowTab(Grid);
            Grid.CurrentCell = Grid.Rows[row < 0 ? Grid.NewRowIndex : row].Cells["VendorID"];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = vendorID;
            Grid.CurrentCell = Grid.Rows[0].Cells["Name"];
            Application.DoEvents();
        }

        /// <summary>Closes the screen; an error message left open means the job failed on its way.</summary>
        public void Dispose()
        {
            var others = Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList();
            others.ForEach(f => f.Close());
            Form.Close();
            Form.Dispose();
            Assert.DoesNotContain(others, f => f.Text == "Message");
        }
    }
}
