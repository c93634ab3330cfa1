/*
 * Builds the 1099 processing window on the Transaction it is given: eight action buttons in a bar
 * docked at the top, over MainPanel, which fills the rest. MainPanel is added before the bar
 * because Windows Forms docks the last added control first. Six buttons forward their clicks
 * straight to the Transaction. Once the base form has loaded, the supplier box follows the
 * supplier grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Ice.Lib.Framework;
using Ice.Lib.Report;

namespace Erp.UI.Proc.Proc1099
{
    /// <summary>
    /// The 1099 processing form: MainPanel and the screen's actions. Submit and Supplier Search reach
    /// Transaction.OnButtonClick through their EpiBinding; the other actions call the Transaction.
    /// </summary>
    public class Proc1099Form : EpiBaseForm
    {
        /// <summary>
        /// Kept here because the base form holds its Transaction privately; the click handlers
        /// below reach it through this field.
        /// </summary>
        private Transaction trans;

        #region Designer generated code

        public MainPanel mainPanel1;
        private System.Windows.Forms.FlowLayoutPanel pnlActions;
        private EpiButton btnSubmit;
        private EpiButton btnSupplierSearch;
        private EpiButton btnGenerate1099;
        private EpiButton btnReport1099;
        private EpiButton btnExport1099;
        private EpiButton btnClear;
        private EpiButton btnSaveDefaults;
        private EpiButton btnRemoveDefaults;

        public Proc1099Form(Transaction trans) : base(trans)
        {
            this.trans = trans;
            //The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainPanel1 = new Erp.UI.Proc.Proc1099.MainPanel();
            this.pnlActions = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSubmit = new Ice.Lib.Framework.EpiButton();
            this.btnSupplierSearch = new Ice.Lib.Framework.EpiButton();
            this.btnGenerate1099 = new Ice.Lib.Framework.EpiButton();
            this.btnReport1099 = new Ice.Lib.Framework.EpiButton();
            this.btnExport1099 = new Ice.Lib.Framework.EpiButton();
            this.btnClear = new Ice.Lib.Framework.EpiButton();
            this.btnSaveDefaults = new Ice.Lib.Framework.EpiButton();
            this.btnRemoveDefaults = new Ice.Lib.Framework.EpiButton();
            this.pnlActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.AutoSize = true;
            this.btnSubmit.EpiBinding = "ReportParam.Submit";
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Text = "Submit";
            // 
            // btnSupplierSearch
            // 
            this.btnSupplierSearch.AutoSize = true;
            this.btnSupplierSearch.EpiBinding = "ReportParam.SupplierSearch";
            this.btnSupplierSearch.Name = "btnSupplierSearch";
            this.btnSupplierSearch.Text = "Supplier Search";
            // 
            // btnGenerate1099
            // 
            this.btnGenerate1099.AutoSize = true;
            this.btnGenerate1099.Name = "btnGenerate1099";
            this.btnGenerate1099.Text = "Generate 1099";
            this.btnGenerate1099.Click += new System.EventHandler(this.btnGenerate1099_Click);
            // 
            // btnReport1099
            // 
            this.btnReport1099.AutoSize = true;
            this.btnReport1099.Name = "btnReport1099";
            this.btnReport1099.Text = "Report 1099";
            this.btnReport1099.Click += new System.EventHandler(this.btnReport1099_Click);
            // 
            // btnExport1099
            // 
            this.btnExport1099.AutoSize = true;
            this.btnExport1099.Name = "btnExport1099";
            this.btnExport1099.Text = "Export 1099";
            this.btnExport1099.Click += new System.EventHandler(this.btnExport1099_Click);
            // 
            // btnClear
            // 
            this.btnClear.AutoSize = true;
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSaveDefaults
            // 
            this.btnSaveDefaults.AutoSize = true;
            this.btnSaveDefaults.Name = "btnSaveDefaults";
            this.btnSaveDefaults.Text = "Save Defaults";
            this.btnSaveDefaults.Click += new System.EventHandler(this.btnSaveDefaults_Click);
            // 
            // btnRemoveDefaults
            // 
            this.btnRemoveDefaults.AutoSize = true;
            this.btnRemoveDefaults.Name = "btnRemoveDefaults";
            this.btnRemoveDefaults.Text = "Remove Defaults";
            this.btnRemoveDefaults.Click += new System.EventHandler(this.btnRemoveDefaults_Click);
            // 
            // pnlActions
            // 
            this.pnlActions.AutoSize = true;
            this.pnlActions.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnSubmit,
            this.btnSupplierSearch,
            this.btnGenerate1099,
            this.btnReport1099,
            this.btnExport1099,
            this.btnClear,
            this.btnSaveDefaults,
            this.btnRemoveDefaults});
            this.pnlActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlActions.Name = "pnlActions";
            // 
            // mainPanel1
            // 
            this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel1.Name = "mainPanel1";
            // 
            // Proc1099Form
            // 
            this.ClientSize = new System.Drawing.Size(800, 460);
            this.Controls.Add(this.mainPanel1);
            this.Controls.Add(this.pnlActions);
            this.Name = "Proc1099Form";
            this.Text = "1099 Processing";
            this.pnlActions.ResumeLayout(false);
            this.pnlActions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // This call must come first. The base form loads the transaction here and binds the
            // grid to its view. Until then the grid's DataSource is null, so the ListChanged
            // hookup below would throw.
            base.OnLoad(e);
            // txtSupplier is read-only, so it follows the grid: its VendorIDs whenever the rows change.
            DataView suppliers = (DataView)mainPanel1.filterPanel1.supplierPanel1.grdSupplierList.DataSource;
            // CreateList reads the whole table, not only the rows the view shows. It skips deleted
            // rows and joins the VendorIDs with "~", so rows V1 and V2 give "V1~V2". The box keeps
            // its text until the first change.
            suppliers.ListChanged += (s, a) => mainPanel1.detailPanel1.txtSupplier.Text = EpiReportFunctions.CreateList(suppliers.Table, "VendorID");
        }

        /// <summary>
        /// Generate, Report and Export hand the Transaction this form's callback; only Report also
        /// hands over the form itself.
        /// </summary>
        private void btnGenerate1099_Click(object sender, EventArgs e)
        {
            trans.Generate1099(ProcessCallerCallBack);
        }

        private void btnReport1099_Click(object sender, EventArgs e)
        {
            trans.Report1099(this, ProcessCallerCallBack);
        }

        private void btnExport1099_Click(object sender, EventArgs e)
        {
            trans.Export1099(ProcessCallerCallBack);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            trans.ClearData();
        }

        private void btnSaveDefaults_Click(object sender, EventArgs e)
        {
            trans.SaveDefaults();
        }

        private void btnRemoveDefaults_Click(object sender, EventArgs e)
        {
            trans.RemoveDefaults(string.Empty);
        }

        // A launched program has closed: this form comes back to the front.
        private void ProcessCallerCallBack(object sender, object result)
        {
            BringToFront();
            Activate();
        }
    }
}
