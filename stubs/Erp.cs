// Stand-in for the ERP server and its client side (Erp.*): the datasets, the adapters, the form type
// combo and a server that keeps its data in memory, loaded from ServerData.xml.
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.BO;
using Erp.Proxy.BO;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinGrid;

namespace Erp.BO
{
    public class VendorListDataSet : DataSet
    {
        public VendorListDataSet()
        {
            DataTable table = Tables.Add("VendorList");
            foreach (string column in ("Inactive Company VendorID Name VendorNum Address1 Address2 Address3 City State ZIP Country TaxPayerID "
                + "CurrDesc GroupCode PhoneNum PayHold CurrencyCode SysRowID TIN INTaxRegistrationID RowMod Print1099").Split(' '))
                table.Columns.Add(column, column == "VendorNum" ? typeof(int)
                    : column == "Inactive" || column == "PayHold" || column == "Print1099" ? typeof(bool) : typeof(string));
        }

        public DataTable VendorList { get { return Tables["VendorList"]; } }
    }

    public class Proc1099DataSet : DataSet
    {
        public Proc1099DataSet()
        {
            DataTable table = Tables.Add("Proc1099Param");
            foreach (string column in new[] { "TaxYear", "FormTypeList", "SupplierList", "AgentID" })
                table.Columns.Add(column);
            table.Columns.Add("AgentSchedNum", typeof(long));
            table.Columns.Add("AgentTaskNum", typeof(int));
            table.Columns.Add("RecurringTask", typeof(bool));
        }

        public DataTable Proc1099Param { get { return Tables["Proc1099Param"]; } }
    }
}

namespace Erp.Proxy.BO
{
    /// <summary>The server: its vendors, form types and tokens, and in memory its saved defaults, tasks and runs.</summary>
    public static class ErpServer
    {
        public const string AgentID = "SystemTaskAgent";
        public static readonly DataSet Data = Load();
        public static readonly DataTable Defaults = ParameterTable("ParamSetID");
        public static readonly DataTable Tasks = ParameterTable(null);
        public static readonly DataTable Runs = ParameterTable(null);

        private static DataSet Load()
        {
            DataSet data = new VendorListDataSet { DataSetName = "ServerData" };
            DataTable formTypes = data.Tables.Add("FormType");
            formTypes.Columns.Add("FormTypeID");
            formTypes.Columns.Add("Description");
            formTypes.Columns.Add("Inactive", typeof(bool));
            DataTable tokens = data.Tables.Add("Token");
            tokens.Columns.Add("DataType");
            tokens.Columns.Add("Token");
            using (Stream xml = typeof(ErpServer).Assembly.GetManifestResourceStream("ServerData.xml"))
                data.ReadXml(xml, XmlReadMode.IgnoreSchema);
            return data;
        }

        private static DataTable ParameterTable(string keyColumn)
        {
            DataTable table = new Proc1099DataSet().Proc1099Param;
            if (keyColumn != null)
                table.Columns.Add(keyColumn).DefaultValue = string.Empty;
            return table;
        }
    }
}

namespace Erp.Adapters
{
    public class VendorAdapter
    {
        public VendorAdapter(object trans) { }

        public DataSet GetList(string whereClause)
        {
            VendorListDataSet list = new VendorListDataSet();
            list.Merge(ErpServer.Data.Tables["VendorList"].Select(whereClause));
            return list;
        }
    }

    public class Proc1099Adapter
    {
        public Proc1099Adapter(EpiTransaction trans) { }

        public Proc1099DataSet ReportData { get; } = new Proc1099DataSet();

        private DataRow Row { get { return ReportData.Proc1099Param.Rows[0]; } }

        public bool BOConnect() { return true; }

        public bool GetNewParameters()
        {
            ReportData.Clear();
            ReportData.Proc1099Param.Rows.Add(string.Empty, string.Empty, string.Empty, ErpServer.AgentID, 0L, 0, false);
            return true;
        }

        /// <summary>Loads the saved default set, or new parameters when none is saved.</summary>
        public bool GetDefaults()
        {
            DataRow saved = Find(ErpServer.Defaults, "ParamSetID", string.Empty);
            if (saved == null)
            {
                GetNewParameters();
                return false;
            }
            ReportData.Clear();
            ReportData.Proc1099Param.ImportRow(saved);
            return true;
        }

        public bool SaveDefaults()
        {
            RemoveDefaults(string.Empty);
            ErpServer.Defaults.ImportRow(Row);
            return true;
        }

        public bool RemoveDefaults(string paramSetID)
        {
            DataRow saved = Find(ErpServer.Defaults, "ParamSetID", paramSetID);
            if (saved != null)
                ErpServer.Defaults.Rows.Remove(saved);
            return saved != null;
        }

        public void clearData() { ReportData.Clear(); }

        public void RunDirect()
        {
            ErpServer.Runs.ImportRow(Row);
            Console.WriteLine("1099 process run: TaxYear={0} FormTypeList={1} SupplierList={2}", Row["TaxYear"], Row["FormTypeList"], Row["SupplierList"]);
        }

        public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            if (agentID != ErpServer.AgentID)
                throw new InvalidOperationException("Unknown task agent: " + agentID);
            AddTask();
        }

        public void SaveProcessTask() { AddTask(); }

        private void AddTask()
        {
            ErpServer.Tasks.ImportRow(Row);
            ErpServer.Tasks.Rows[ErpServer.Tasks.Rows.Count - 1]["AgentTaskNum"] = ErpServer.Tasks.Rows.Count;
        }

        /// <summary>Puts the task's parameters back as the row; an unknown task leaves no row.</summary>
        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            ReportData.Clear();
            DataRow task = Find(ErpServer.Tasks, "AgentTaskNum", agentTaskNum);
            if (task != null)
                ReportData.Proc1099Param.ImportRow(task);
        }

        public void GetParamTaskDef() { GetParamsFromAgent(ErpServer.AgentID, 0, (int)Row["AgentTaskNum"]); }

        public string GetTokenList(string tokenDataType)
        {
            return string.Join("~", ErpServer.Data.Tables["Token"].Rows.Cast<DataRow>()
                .Where(r => (string)r["DataType"] == tokenDataType).Select(r => r["Token"]));
        }

        private static DataRow Find(DataTable table, string column, object value)
        {
            return table.Rows.Cast<DataRow>().FirstOrDefault(r => r[column].Equals(value));
        }
    }
}

namespace Erp.UI.Controls.Combos
{
    /// <summary>Lists the server's form types that pass EpiFiltersAppend; its value is the form type's ID.</summary>
    public class FormTypeCombo : ComboBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public object EpiAltSearchMethod { get; set; }
        public string[] EpiFiltersAppend { get; set; }
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

        public new UltraComboStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown; }
            set { base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            DisplayMember = "Description";
            ValueMember = "FormTypeID";
            DataSource = new DataView(ErpServer.Data.Tables["FormType"], string.Join(" and ", EpiFiltersAppend ?? new string[0]),
                "FormTypeID", DataViewRowState.CurrentRows);
        }
    }
}
