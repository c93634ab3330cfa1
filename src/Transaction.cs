/*
 * Drives the 1099 procedure form. On load it creates a Proc1099Adapter, binds the ReportParam view
 * and a local supplier list, connects and fetches new parameters. Suppliers are added through a
 * lookup limited to Print1099 = true, and a VendorID typed into the grid is checked through the
 * same lookup. Before a run, task save, defaults save or report or generate launch, preSubmit
 * packs the grid's VendorNum values into ReportParam.SupplierList. loadParms does the reverse and
 * rebuilds the grid from that list. The launch methods hand form type, supplier list and tax year
 * to other forms in a detached DataRow.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Ice.Lib;
using Ice.Lib.Framework;
using Ice.BO;
using Ice.Bpm;
using Ice.UI.FormFunctions;
using Ice.Lib.Report;
using Ice.Lib.Searches;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Customization;
using Erp.BO;
using Erp.UI.Shared;
using Erp.Adapters;
using Erp.Proxy.BO;

namespace Erp.UI.Proc.Proc1099
{
    public class Transaction : Ice.Lib.Framework.EpiProcedureTrans
    {
        /// <summary>
        /// Created in TransactionLoad; every adapter override below uses it, so none of them can
        /// run before TransactionLoad.
        /// </summary>
        private Erp.Adapters.Proc1099Adapter adapter;
        private EpiDataView supplierListView = new EpiDataView();
        /// <summary>
        /// Holds the suppliers currently chosen; preSubmit turns its VendorNum values into the
        /// SupplierList parameter.
        /// </summary>
        private Erp.BO.VendorListDataSet dsVendorList = new Erp.BO.VendorListDataSet();
        #region FORM INITIALIZATION
        public Transaction(object Sender) : base(Sender)
        {
        }
        //========================================================================================
        // OVERRIDDEN METHODS THAT THE FRAMEWORK WILL CALL
        //========================================================================================/

        // TransactionLoad -- Called after the control loads adapter builder and before the data is loaded into the form.
        public override void TransactionLoad()
        {
            // Must come first: PreTransactionLoad runs after it, and the ReportParam binding below
            // reads adapter.ReportData.
            adapter = new Erp.Adapters.Proc1099Adapter(this);

            PreTransactionLoad(this);

            // Mimics the table to the grid
            setTableKey(dsVendorList.VendorList, "VendorID");
            // setTableKey makes VendorID the primary key, which LookupSupplier skips when it
            // copies a looked-up row into the grid.
            loadEpiDataView(supplierListView, "supplierList", dsVendorList.VendorList, false);
            loadEpiDataView(ReportParmsView, "ReportParam", adapter.ReportData.Proc1099Param, false);
            adapter.BOConnect();

            // Routes each VendorID edit through LookupSupplier; Dispose removes this handler.
            dsVendorList.VendorList.ColumnChanging += new DataColumnChangeEventHandler(LookupTable_ColumnChanging);

            GetNewParameters();
            setupRowRules();
        }
        
        private void setupRowRules()
        {
            // Two chained rules on the parameter row. A task number above zero shows the schedule
            // field, and a schedule number above zero shows the recurring flag. For example,
            // AgentTaskNum 3 with AgentSchedNum 0 shows only the schedule field.
            RowRule rule;

            //Display ReportParam.AgentSchedNum and ReportParam.RecurringTask
            rule = new RowRule("AgentTaskNum", RuleCondition.GreaterThan, 0);
            rule.AddAction(RuleAction.AddControlSettings(this, "ReportParam.AgentSchedNum", SettingStyle.Visible));
            ReportParmsView.AddRowRule(rule);

            // The recurring option is shown only when a schedule is selected.
            rule = new RowRule("AgentSchedNum", RuleCondition.GreaterThan, 0);
            rule.AddAction(RuleAction.AddControlSettings(this, "ReportParam.RecurringTask", SettingStyle.Visible));
            ReportParmsView.AddRowRule(rule);            
        }

        //OnButtonClick
        protected override void OnButtonClick(string EpiBinding)
        {
            // Both this binding and ReportParam.SupplierSearch open the same search dialog; any
            // other binding is ignored.
            if (EpiBinding == "ReportParam.SupplierList")
            {
                //Lookup Supplier
                LookupSupplier(true, "", "");
                return;
            }

            if(EpiBinding == "ReportParam.Submit")
            {
                RunDirect("Submit");
                return;
            }

            if(EpiBinding == "ReportParam.SupplierSearch")
            {
                LookupSupplier(true, "", "");
                return;
            }
        }

        //========================================================================================
        // NEW/ MODIFIED METHODS
        //========================================================================================/
        #region NewMethods
        //look up supplier
        private bool LookupSupplier(bool showSearch, string tableID, string loadString)
        {
            // Works in three modes. With showSearch it opens the search and replaces the whole
            // list. With a tableID it checks one VendorID and fills the current row. With a
            // loadString it rebuilds the list from VendorNum values joined by "~". It returns
            // whether a record was found.
            DataSet resultset;
            bool foundRecord = false;
            bool getContinue = false;
            string lookupLogic = "";            
            try
            {
                // With nothing to look up it reports success. An empty SupplierList in loadParms,
                // or a VendorID cleared to empty, is therefore accepted.
                if (!showSearch && tableID.Length == 0 && loadString.Length == 0)
                    return true;

                if (!showSearch)
                {
                    if (tableID.Length > 0)
                        lookupLogic = "VendorID = '" + tableID.Replace("'", "''") + " '";
                    else
                    {
                        // For example, "12~15~20" becomes "VendorNum in (12,15,20)". getContinue
                        // makes the whole result replace the list, the same as a search.
                        loadString = loadString.Replace("~", ",");
                        lookupLogic = "VendorNum in (" + loadString + ")";
                        getContinue = true;
                    }
                }
                // Every lookup is limited to suppliers marked for 1099. A bare search gives
                // "Print1099 = true", and the list above gives "VendorNum in (12,15,20) and
                // Print1099 = true".
                if (lookupLogic.Length == 0)
                    lookupLogic = "Print1099 = true";
                else
                    lookupLogic = lookupLogic + " and Print1099 = true";

                // foundRecord is set by reference; resultset carries the matching rows.
                resultset = SearchFunctions.listLookup(this, "VendorAdapter", ref foundRecord, showSearch, lookupLogic, true);
                if (foundRecord)
                {
                    // In search or bulk-load mode the list is emptied and refilled.
                    // MissingSchemaAction.Ignore drops result columns that VendorList lacks. The
                    // views are then notified so the grid and parameter controls refresh.
                    if (showSearch | getContinue)
                    {
                        this.TranBeginEdit();
                        this.dsVendorList.Clear();                        
                        this.dsVendorList.Merge(resultset, true, MissingSchemaAction.Ignore);
                        this.TranEndEdit(this.supplierListView.dataView[this.supplierListView.dataView.Count - 1]);
                        this.supplierListView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, this.supplierListView.dataView.Count - 1, EpiTransaction.NotifyType.Initialize));
                        this.ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, this.ReportParmsView.Row, this.ReportParmsView.Column));
                    }
                    else
                    {
                        // In single-ID mode the first result row is copied into the current grid
                        // row, and only when a current row exists. The key column is skipped so
                        // the VendorID edit in progress sets it.
                        if (this.supplierListView.HasRow)
                        {
                            this.TranBeginEdit();
                            foreach (DataColumn col in resultset.Tables[0].Columns)
                            {
                                if (this.dsVendorList.VendorList.Columns.Contains(col.ColumnName) && col.ColumnName != this.dsVendorList.VendorList.PrimaryKey[0].ColumnName)
                                {
                                    this.supplierListView.dataView[this.supplierListView.Row][col.ColumnName] = resultset.Tables[0].Rows[0][col.ColumnName];
                                }
                            }
                            this.TranEndEdit(supplierListView.dataView[this.supplierListView.Row]);
                        }
                    }
                }
            }
            catch (Exception exErr)
            {
                // Errors are shown rather than thrown, and the method then returns foundRecord as
                // it stood.
                ExceptionBox.Show(exErr);
            }
            return foundRecord;
        }
        protected override string adapterGetTokenList(String tokenDataType)
        {
            return adapter.GetTokenList(tokenDataType);
        }

        // Runs the underlying business procedure & does BO specific logic (messages, etc)
        override protected void adapterRunDirect()
        {
            // SupplierList is refreshed from the grid before the adapter runs.
            preSubmit();
            adapter.RunDirect();
        }

        override protected void adapterSubmitToAgent(string agentID, Int64 agentSchedNum, int agentTaskNum)
        {
            // The status text is pushed before the try and popped after it, so it is removed even
            // when submission fails, because the catch swallows the error.
            PushStatusText(Ice.Lib.Framework.EpiString.GetString("retrievingData"), true);
            try
            {
                preSubmit();
                adapter.SubmitToAgent(agentID, agentSchedNum, agentTaskNum);
                // After the task is handed to the agent, tax year, form types and supplier list
                // are blanked in the current parameter row.
                this.ReportParmsView.dataView[this.ReportParmsView.Row]["TaxYear"] = string.Empty;
                this.ReportParmsView.dataView[this.ReportParmsView.Row]["FormTypeList"] = string.Empty;
                this.ReportParmsView.dataView[this.ReportParmsView.Row]["SupplierList"] = string.Empty;               
            }
            catch (Exception er)
            {
                ExceptionBox.Show(er);
            }
            PopStatus();
        }

        // Invokes the agent definition back end
        override protected void adapterGetParamsFromAgent(string agentID,Int64 agentSchedNum, int agentTaskNum)
        {
            adapter.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
            
            // The supplier grid is rebuilt from the loaded SupplierList only when a parameter row
            // came back.
            if (ReportParmsView.dataView.Count > 0)
            {
                loadParms();
            }           
        }

        protected override void  adapterClearDataSets()
        {
            try
            {
                // Errors from clearing are shown, not thrown.
                adapter.clearData();
            }
            catch (Exception er)
            {
                ExceptionBox.Show(er);
            }
        }

        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Removes the handler added in TransactionLoad; if that throws, a message
                    // naming this transaction is shown and disposal continues.
                    this.dsVendorList.VendorList.ColumnChanging -= new DataColumnChangeEventHandler(LookupTable_ColumnChanging);
                }
                catch
                {
                    Ice.Lib.EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("EventDeregError") + Name);
                }
            }
            base.Dispose(disposing);
        }
        //Clears the data sets for calling and gets new default parameter
        protected override bool adapterGetNewParameters()
        {
            // The supplier grid is emptied so an earlier selection does not carry into the new
            // parameters.
            clearFilters();
            return adapter.GetNewParameters();
        }
        protected override void adapterGetParamTaskDef()
        {
            adapter.GetParamTaskDef();
        }
        protected override void adapterSaveProcessTask()
        {
            // SupplierList is refreshed before the task is saved.
            preSubmit();
            adapter.SaveProcessTask();
        }

        #region EVENT HANDLERS
        //=============
        // EVENT HANDLERS FOR TABLES
        //=============
        //checking for column change
        private void LookupTable_ColumnChanging(Object sender, System.Data.DataColumnChangeEventArgs ea)
        {
            string tableName = ea.Column.Table.TableName;
            // Only VendorID edits in VendorList made while TransChangeData is false are checked. A
            // typed ID that matches no Print1099 supplier makes LookupSupplier return false. The
            // UIException then rejects the proposed value.
            if (tableName == "VendorList" && !TransChangeData && ea.Column.ColumnName == "VendorID" && !LookupSupplier(false, ea.ProposedValue.ToString(), ""))
            {
                throw new Ice.Lib.Framework.UIException();
            }
        } 
        #endregion

        //Proc before task submit to BPMx or NonBPMx paths
        private void preSubmit()
        {
            // Builds the list from the VendorNum of every row in the grid; this is the string
            // loadParms reads back later.
            string numberList = EpiReportFunctions.CreateList(dsVendorList.VendorList, "VendorNum");
            this.TranBeginEdit();
            // Written inside a begin/end edit pair so the change is committed to the current
            // parameter row.
            this.ReportParmsView.dataView[this.ReportParmsView.Row]["SupplierList"] = numberList;
            this.TranEndEdit(this.ReportParmsView.dataView[this.ReportParmsView.Row]);
        }

        //Clears the data sets for calling adapter
        private void clearFilters()
        {            
            // Clears only the local supplier list; adapter data is left alone.
            dsVendorList.Clear();
        }

        #endregion


        #region Custom methods for task launcher        
        public void ClearData()
        {            
            // The order matters: empty the grid, clear the adapter data sets, then reload
            // defaults, which rebuilds the grid from the saved SupplierList.
            clearFilters();
            ClearDataSets();
            GetDefaults();
        }

        public void loadParms()
        {
            clearFilters();
            // Feeds the stored SupplierList in as loadString, so the grid is refilled in bulk-load
            // mode.
            LookupSupplier(false, "", ReportParmsView.dataView[ReportParmsView.Row]["SupplierList"].ToString());
        }

        public bool GetDefaults()
        {
            bool isAvail = adapter.GetDefaults();
            // Controls are notified of the defaults before the grid is rebuilt. The return value
            // is the adapter's result, whatever loadParms does.
            NotifyAll(EpiTransaction.NotifyType.Initialize, ReportParmsView);
            if (ReportParmsView.dataView.Count > 0)
            {
                loadParms();
            }
            return isAvail;
        }
        public bool SaveDefaults()
        {
            // The saved defaults take the grid's current supplier selection.
            preSubmit(); 
            return adapter.SaveDefaults();
        }
        public bool RemoveDefaults (string paramSetID)
        {
            return adapter.RemoveDefaults(paramSetID); 
        }
        //Launching Generate1099 screen
        public void Generate1099(ProcessCallerCallBack CallBackTo1099Processing)
        {
            preSubmit();
            // The row comes from a throwaway table and is never added to it; it only carries the
            // three values to the launched form as ValueIn.
            DataRow row = new DataTable { Columns = { { "FormTypeList", typeof(string) }
                                                    ,{ "SupplierList", typeof(string) }
                                                    ,{ "TaxYear", typeof(string) }
                                                    }}.NewRow();

            row["FormTypeList"] = ReportParmsView.dataView[ReportParmsView.Row]["FormTypeList"].ToString();
            row["SupplierList"] = ReportParmsView.dataView[ReportParmsView.Row]["SupplierList"].ToString();
            row["TaxYear"] = ReportParmsView.dataView[ReportParmsView.Row]["TaxYear"].ToString();

            LaunchFormOptions launchOptions = new LaunchFormOptions();
            launchOptions.ValueIn = row;
            // The form opens modeless, and the caller's callback is passed on to it.
            launchOptions.IsModal = false;
            launchOptions.CallBackMethod = CallBackTo1099Processing;

            ProcessCaller.LaunchForm(this, "Erp.UIProc.GenSup1099", launchOptions);

        }
        //Launching Process1099 Reporting screen
        public void Report1099(EpiBaseForm proc1099, ProcessCallerCallBack CallBackTo1099Processing)
        {
            preSubmit();
            DataRow row = new DataTable { Columns = { { "FormTypeList", typeof(string) }
                                                    ,{ "SupplierList", typeof(string) }
                                                    ,{ "TaxYear", typeof(string) }
                                                    ,{ "UIXML", typeof(string) }
                                                    }}.NewRow();

            row["FormTypeList"] = this.ReportParmsView.dataView[this.ReportParmsView.Row]["FormTypeList"].ToString();
            row["SupplierList"] = this.ReportParmsView.dataView[this.ReportParmsView.Row]["SupplierList"].ToString();
            row["TaxYear"] = this.ReportParmsView.dataView[this.ReportParmsView.Row]["TaxYear"].ToString();

            // Adds the controls of the given form, serialized by UIControlsParser, so the report
            // form receives them.
            row["UIXML"] = UIControlsParser.GetUIControlsXML(proc1099, false, string.Empty, string.Empty);

            LaunchFormOptions launchOptions = new LaunchFormOptions();
            launchOptions.ValueIn = row;
            launchOptions.IsModal = false;
            launchOptions.CallBackMethod = CallBackTo1099Processing;
            ProcessCaller.LaunchForm(this, "Erp.UIRpt.RepSup1099", launchOptions);
        }
        //Export1099 UIProc
        public void Export1099(ProcessCallerCallBack CallBackTo1099Processing)
        {
            // Sends only form types and tax year and does not call preSubmit, so SupplierList is
            // neither refreshed nor passed.
            DataRow row = new DataTable { Columns = { { "FormTypeList", typeof(string) }
                                                    ,{ "TaxYear", typeof(string) }                                                    
                                                    }}.NewRow();

            row["FormTypeList"] = ReportParmsView.dataView[ReportParmsView.Row]["FormTypeList"].ToString();
            row["TaxYear"] = ReportParmsView.dataView[ReportParmsView.Row]["TaxYear"].ToString();

            LaunchFormOptions launchOptions = new LaunchFormOptions();
            launchOptions.ValueIn = row;
            launchOptions.IsModal = false;
            launchOptions.CallBackMethod = CallBackTo1099Processing;
            ProcessCaller.LaunchForm(this, "Erp.UIProc.Export1099", launchOptions);
        }
        #endregion
    }
    #endregion
}
