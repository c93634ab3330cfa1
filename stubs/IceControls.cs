// Stand-in for the host ERP client's controls, panels and base form (Ice.Lib.Framework): plain
// Windows Forms controls with the members that the screen's designer code sets, and a base form
// that loads the transaction and binds each control by its EpiBinding.
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;

namespace Ice.Lib.Framework
{
    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public UltraDockManager TabDockManager { get; set; }
    }

    public class EpiDockManagerPanel : EpiBasePanel
    {
        protected UltraDockManager baseDockManager;

        public EpiDockManagerPanel() { baseDockManager = new UltraDockManager { HostControl = this }; }

        public string EpiSelectedSheet { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiLabel : Label
    {
        public string EpiGuid { get; set; }
        public Appearance Appearance { get; set; }
    }

    public class EpiTextBox : TextBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string EpiBinding { get; set; }
        public Appearance Appearance { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A text box that takes only what its mask allows: '-' for a sign, 'n' for a digit.</summary>
    public class EpiNumericEditor : EpiTextBox
    {
        private string accepted = string.Empty;

        public bool AlwaysInEditMode { get; set; }
        public string DBColumn { get; set; }
        public string MaskInput { get; set; } = "nnnnnnnnn";
        public bool Nullable { get; set; }
        public char PromptChar { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            // This stub reads only a leading '-' and the count of 'n'. A mask of "nnn.nn" becomes
            // ^\d{0,5}$, so "12.5" is rejected and the text reverts. In an Infragistics mask, by
            // contrast, '.' places a decimal separator.
            string pattern = "^" + (MaskInput.StartsWith("-") ? "-?" : "") + @"\d{0," + MaskInput.Count(c => c == 'n') + "}$";
            if (!Regex.IsMatch(Text, pattern))
            {
                Text = accepted;
                return;
            }
            accepted = Text;
            base.OnTextChanged(e);
        }
    }

    public class EpiButton : Button
    {
        public string EpiGuid { get; set; }
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
    }

    /// <summary>
    /// Shows a view's rows; an edited cell goes to the view's row, and a cell typed into the new row
    /// adds a row to the view once the cell's value is set.
    /// </summary>
    public class EpiUltraGrid : DataGridView
    {
        private EpiDataView epiView;
        private bool busy;

        public string EpiGuid { get; set; }
        public string EpiBinding { get; set; }
        public string[] BaseCurrencyCols { get; set; }
        public string[] DocCurrencyCols { get; set; }
        public string[] DisabledColumns { get; set; }
        public string[] PreserveColSettings { get; set; }
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

        /// <summary>The view that the grid shows; the designer's own dataset is dropped, as the framework binds the view.</summary>
        public new object DataSource
        {
            get { return epiView?.dataView; }
            set { }
        }

        internal void Bind(EpiDataView view)
        {
            epiView = view;
            foreach (DataColumn column in view.dataView.Table.Columns)
                Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = column.ColumnName, SortMode = DataGridViewColumnSortMode.NotSortable, Visible = DisplayLayout.Shows(column.ColumnName)
                });
            view.dataView.ListChanged += (s, e) => { if (!busy) Reload(); };
            Reload();
        }

        private void Reload()
        {
            busy = true;
            Rows.Clear();
            foreach (DataRowView row in epiView.dataView)
                Rows.Add(row.Row.ItemArray);
            busy = false;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            if (!busy && CurrentCell != null && CurrentCell.RowIndex < epiView.dataView.Count)
                epiView.Row = CurrentCell.RowIndex;
            base.OnCurrentCellChanged(e);
        }

        /// <summary>A value that the screen rejects with a UIException is dropped quietly.</summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (e.Cancel || Convert.ToString(Rows[e.RowIndex].Cells[e.ColumnIndex].Value) == Convert.ToString(e.FormattedValue))
                return;
            busy = true;
            bool adding = e.RowIndex >= epiView.dataView.Count;
            DataRowView row = adding ? epiView.dataView.AddNew() : epiView.dataView[e.RowIndex];
            try
            {
                epiView.Row = adding ? epiView.dataView.Count - 1 : e.RowIndex;
                row[Columns[e.ColumnIndex].Name] = e.FormattedValue;
                row.EndEdit();
            }
            catch (Exception ex)
            {
                row.CancelEdit();
                if (!(ex is UIException))
                    ExceptionBox.Show(ex);
            }
            busy = false;
            BeginInvoke((Action)Reload);
        }
    }

    /// <summary>
    /// The host's form: on load it runs TransactionLoad, adds the process bar, binds every control
    /// with an EpiBinding to its view, and closing it disposes the transaction.
    /// </summary>
    public class EpiBaseForm : Form
    {
        private readonly EpiTransaction trans;

        public EpiBaseForm(EpiTransaction trans) { this.trans = trans; }

        internal static string BindingOf(Control control)
        {
            return control.GetType().GetProperty("EpiBinding")?.GetValue(control) as string;
        }

        protected override void OnLoad(EventArgs e)
        {
            trans.TransactionLoad();
            if (trans is EpiProcedureTrans)
                Controls.Add(ProcessBar((EpiProcedureTrans)trans));
            Bind(this);
            trans.NotifyAll(EpiTransaction.NotifyType.Initialize, null);
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            trans.Dispose(true);
        }

        private Control ProcessBar(EpiProcedureTrans procedure)
        {
            FlowLayoutPanel bar = new FlowLayoutPanel { Name = "processBar", Dock = DockStyle.Bottom, Height = 32 };
            Label scheduleLabel = new Label { Text = "Schedule", AutoSize = true, Anchor = AnchorStyles.Left };
            EpiTextBox schedule = new EpiTextBox { Name = "txtSchedule", EpiBinding = "ReportParam.AgentSchedNum", Width = 80 };
            CheckBox recurring = new CheckBox { Name = "chkRecurring", Text = "Recurring", AutoSize = true };
            Button submit = new Button { Name = "btnProcessSubmit", Text = "Submit" };
            submit.Click += (s, e) =>
            {
                DataRowView row = procedure.ReportParmsView.dataView[procedure.ReportParmsView.Row];
                procedure.SubmitToAgent((string)row["AgentID"], (long)row["AgentSchedNum"], (int)row["AgentTaskNum"]);
            };
            bar.Controls.AddRange(new Control[] { scheduleLabel, schedule, recurring, submit });
            Attach(recurring, "ReportParam.RecurringTask");
            trans.BoundControls(schedule.EpiBinding).Add(scheduleLabel);
            return bar;
        }

        private void Bind(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                string binding = BindingOf(control);
                if (!string.IsNullOrEmpty(binding))
                    Attach(control, binding);
                Bind(control);
            }
        }

        private void Attach(Control control, string binding)
        {
            trans.BoundControls(binding).Add(control);
            string[] parts = binding.Split('.');
            EpiDataView view = trans.EpiDataViews[parts[0]];
            if (control is EpiButton)
                control.Click += (s, e) => trans.ButtonClick(binding);
            else if (control is EpiUltraGrid)
                ((EpiUltraGrid)control).Bind(view);
            else
                BindValue(control, view, parts[1]);
        }

        /// <summary>The control shows the column of the view's current row, and its edits go to it.</summary>
        private static void BindValue(Control control, EpiDataView view, string column)
        {
            string property = control is ListControl ? "SelectedValue" : control is CheckBox ? "Checked" : "Text";
            PropertyDescriptor value = TypeDescriptor.GetProperties(control)[property];
            bool busy = false;
            view.Changed += (s, e) =>
            {
                object current = view.HasRow ? view.dataView[view.Row][column] : null;
                if (busy || Convert.ToString(current) == Convert.ToString(value.GetValue(control)))
                    return;
                busy = true;
                value.SetValue(control, value.PropertyType == typeof(bool) ? (object)true.Equals(current) : Convert.ToString(current));
                if (control is ComboBox && Convert.ToString(value.GetValue(control)) != Convert.ToString(current))
                    ((ComboBox)control).SelectedIndex = -1;
                busy = false;
            };
            value.AddValueChanged(control, (s, e) =>
            {
                if (busy || !view.HasRow)
                    return;
                busy = true;
                try
                {
                    view.dataView[view.Row][column] = Convert.ChangeType(value.GetValue(control) ?? string.Empty, view.dataView.Table.Columns[column].DataType);
                }
                catch (FormatException)
                {
                }
                busy = false;
            });
        }
    }
}
