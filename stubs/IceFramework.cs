// Stand-in for the host ERP client's framework (Ice.*): transactions, data views, row rules and the
// host's helper functions, a plain replacement with only the members that the screen calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Ice.Lib
{
    public static class EpiMessageBox
    {
        /// <summary>Shows the message in a window that does not block the caller.</summary>
        public static void Show(string message)
        {
            Form box = new Form { Text = "Message", Width = 420, Height = 160, TopMost = true };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => box.Close();
            box.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(8) });
            box.Controls.Add(ok);
            box.Show();
        }
    }
}

namespace Ice.Lib.Framework
{
    public class UIException : Exception { }

    public static class EpiString
    {
        /// <summary>The host's string table holds no texts here, so the key is the text.</summary>
        public static string GetString(string key) { return key; }
    }

    public static class ExceptionBox
    {
        public static void Show(Exception ex) { Ice.Lib.EpiMessageBox.Show(ex.Message); }
    }

    public class EpiNotifyArgs : EventArgs
    {
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType type) { Row = row; }
        public EpiNotifyArgs(object sender, int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }

    public class EpiDataView
    {
        public DataView dataView;
        public int Column;
        private int row = -1;
        private readonly List<RowRule> rules = new List<RowRule>();

        /// <summary>Raised when the view is notified (with the EpiNotifyArgs), its current row moves or its data changes.</summary>
        internal event EventHandler Changed;

        public int Row
        {
            get { return row; }
            set { row = value; Refresh(EventArgs.Empty); }
        }

        public bool HasRow { get { return row >= 0 && row < dataView.Count; } }

        internal void Load(DataTable table)
        {
            dataView = new DataView(table);
            dataView.ListChanged += (s, e) =>
            {
                if (!HasRow) row = dataView.Count > 0 ? 0 : -1;
                Refresh(EventArgs.Empty);
            };
        }

        public void Notify(EpiNotifyArgs args)
        {
            row = args.Row;
            Refresh(args);
        }

        public void AddRowRule(RowRule rule) { rules.Add(rule); }

        private void Refresh(EventArgs e)
        {
            foreach (RowRule rule in rules)
                rule.Evaluate(HasRow ? dataView[row] : null);
            Changed?.Invoke(this, e);
        }
    }

    public enum RuleCondition { Equals, GreaterThan }
    public enum SettingStyle { Visible }

    public class RuleAction
    {
        private EpiTransaction trans;
        private string binding;

        public static RuleAction AddControlSettings(EpiTransaction trans, string binding, SettingStyle style)
        {
            return new RuleAction { trans = trans, binding = binding };
        }

        internal void Apply(bool holds)
        {
            foreach (Control control in trans.BoundControls(binding))
                control.Visible = holds;
        }
    }

    public class RowRule
    {
        private readonly string column;
        private readonly RuleCondition condition;
        private readonly object value;
        private readonly List<RuleAction> actions = new List<RuleAction>();

        public RowRule(string column, RuleCondition condition, object value)
        {
            this.column = column;
            this.condition = condition;
            this.value = value;
        }

        public void AddAction(RuleAction action) { actions.Add(action); }

        internal void Evaluate(DataRowView row)
        {
            object current = row == null ? DBNull.Value : row[column];
            int compared = current is DBNull ? -1 : Comparer.Default.Compare(current, Convert.ChangeType(value, current.GetType()));
            bool holds = !(current is DBNull) && (condition == RuleCondition.GreaterThan ? compared > 0 : compared == 0);
            foreach (RuleAction action in actions)
                action.Apply(holds);
        }
    }

    public class EpiTransaction
    {
        public enum NotifyType { Initialize }

        internal readonly Dictionary<string, EpiDataView> EpiDataViews = new Dictionary<string, EpiDataView>();
        private readonly Dictionary<string, List<Control>> boundControls = new Dictionary<string, List<Control>>();
        private readonly Stack<string> statusText = new Stack<string>();

        public bool TransChangeData { get; private set; }
        public string Name { get { return GetType().FullName; } }

        public virtual void TransactionLoad() { }
        public void PreTransactionLoad(object sender) { }

        public void setTableKey(DataTable table, string column) { table.PrimaryKey = new[] { table.Columns[column] }; }

        public void loadEpiDataView(EpiDataView view, string name, DataTable table, bool readOnly)
        {
            view.Load(table);
            EpiDataViews[name] = view;
        }

        public void TranBeginEdit() { TransChangeData = true; }

        /// <summary>Ends the row's own edit: a row that the grid is still adding stays unadded.</summary>
        public void TranEndEdit(DataRowView rowView)
        {
            rowView.Row.EndEdit();
            TransChangeData = false;
        }

        public void NotifyAll(NotifyType type, EpiDataView view)
        {
            foreach (EpiDataView each in EpiDataViews.Values)
                each.Notify(new EpiNotifyArgs(this, each.Row, type));
        }

        public void PushStatusText(string text, bool showProgress) { statusText.Push(text); }
        public void PopStatus() { statusText.Pop(); }

        protected virtual void OnButtonClick(string EpiBinding) { }
        internal void ButtonClick(string binding) { OnButtonClick(binding); }

        internal List<Control> BoundControls(string binding)
        {
            if (!boundControls.ContainsKey(binding))
                boundControls[binding] = new List<Control>();
            return boundControls[binding];
        }

        public virtual void Dispose(bool disposing) { }
    }

    /// <summary>The host's entry points of a process screen, each running the screen's override.</summary>
    public abstract class EpiProcedureTrans : EpiTransaction
    {
        public EpiDataView ReportParmsView = new EpiDataView();

        protected EpiProcedureTrans(object Sender) { }

        public bool GetNewParameters() { return adapterGetNewParameters(); }
        public void RunDirect(string action) { adapterRunDirect(); }
        public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum) { adapterSubmitToAgent(agentID, agentSchedNum, agentTaskNum); }
        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum) { adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum); }
        public void SaveProcessTask() { adapterSaveProcessTask(); }
        public void GetParamTaskDef() { adapterGetParamTaskDef(); }
        public string GetTokenList(string tokenDataType) { return adapterGetTokenList(tokenDataType); }
        public void ClearDataSets() { adapterClearDataSets(); }

        protected abstract bool adapterGetNewParameters();
        protected abstract void adapterRunDirect();
        protected abstract void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterSaveProcessTask();
        protected abstract void adapterGetParamTaskDef();
        protected abstract string adapterGetTokenList(string tokenDataType);
        protected abstract void adapterClearDataSets();
    }

    public delegate void ProcessCallerCallBack(object sender, object result);

    public class LaunchFormOptions
    {
        public object ValueIn { get; set; }
        public bool IsModal { get; set; }
        public ProcessCallerCallBack CallBackMethod { get; set; }
    }

    public static class ProcessCaller
    {
        /// <summary>
        /// The launched programs are not part of this project: a window titled with the menu ID lists
        /// the values handed in, and the callback runs when it closes.
        /// </summary>
        public static void LaunchForm(object sender, string menuID, LaunchFormOptions options)
        {
            DataRow row = (DataRow)options.ValueIn;
            Form window = new Form { Text = menuID, Width = 520, Height = 300 };
            window.Controls.Add(new TextBox
            {
                Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill,
                Text = string.Join(Environment.NewLine, row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + " = " + row[c]))
            });
            window.FormClosed += (s, e) => options.CallBackMethod?.Invoke(window, null);
            if (options.IsModal)
                window.ShowDialog();
            else
                window.Show();
        }
    }
}

namespace Ice.Lib.Searches
{
    public static class SearchFunctions
    {
        /// <summary>
        /// Runs the named adapter's list with the where clause; with showSearch the user picks rows
        /// from the matches in a modal dialog.
        /// </summary>
        public static DataSet listLookup(object sender, string adapterName, ref bool found, bool showSearch, string whereClause, bool multiSelect)
        {
            Type adapter = typeof(SearchFunctions).Assembly.GetType("Erp.Adapters." + adapterName);
            DataSet list = (DataSet)adapter.GetMethod("GetList").Invoke(Activator.CreateInstance(adapter, sender), new object[] { whereClause });
            if (showSearch)
                list = Pick(list, multiSelect);
            found = list.Tables[0].Rows.Count > 0;
            return list;
        }

        private static DataSet Pick(DataSet list, bool multiSelect)
        {
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = multiSelect
            };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Form dialog = new Form { Text = "Search", Width = 640, Height = 360, AcceptButton = ok, CancelButton = cancel };
            dialog.Controls.AddRange(new Control[] { grid, ok, cancel });
            dialog.Load += (s, e) => { grid.DataSource = list.Tables[0]; grid.ClearSelection(); };

            DataSet picked = list.Clone();
            if (dialog.ShowDialog() == DialogResult.OK)
                foreach (DataGridViewRow row in grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index))
                    picked.Tables[0].ImportRow(((DataRowView)row.DataBoundItem).Row);
            dialog.Dispose();
            return picked;
        }
    }
}

namespace Ice.Lib.Report
{
    public static class EpiReportFunctions
    {
        /// <summary>The column's values over the table's rows, joined by "~".</summary>
        public static string CreateList(DataTable table, string column)
        {
            return string.Join("~", table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => r[column].ToString()));
        }
    }
}

namespace Ice.Lib.Customization
{
    public static class UIControlsParser
    {
        /// <summary>XML naming each of the form's controls with its type and EpiBinding.</summary>
        public static string GetUIControlsXML(Ice.Lib.Framework.EpiBaseForm form, bool customized, string layer, string product)
        {
            XElement root = new XElement("UIControls");
            Add(root, form);
            return root.ToString(SaveOptions.DisableFormatting);
        }

        private static void Add(XElement root, Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                root.Add(new XElement("Control", new XAttribute("Name", control.Name), new XAttribute("Type", control.GetType().FullName),
                    new XAttribute("EpiBinding", Ice.Lib.Framework.EpiBaseForm.BindingOf(control) ?? string.Empty)));
                Add(root, control);
            }
        }
    }
}
