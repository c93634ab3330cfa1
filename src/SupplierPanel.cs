/*
 * Builds a panel with a supplier button and a filterable grid over the VendorList columns, with
 * several key and status columns hidden. The button's EpiBinding is ReportParam.SupplierList. The
 * grid's EpiBinding is supplierList, the name Transaction registers for its supplier view.
 */
using System.Windows.Forms;

using Ice;
using Ice.Lib.Framework;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Searches;
using Ice.UI.FormFunctions;
using Ice.BO;
using Ice.Bpm;

namespace Erp.UI.Proc.Proc1099
{
    /// <summary>
    /// Supplier list panel.
    /// </summary>
    public class SupplierPanel : Ice.Lib.Framework.EpiBasePanel
    {
        public Ice.Lib.Framework.EpiUltraGrid grdSupplierList;
        private Ice.Lib.Framework.EpiButton btnSupplier;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Design-time data set that is the grid's DataSource and supplies the VendorList band
        /// layout.
        /// </summary>
        private Erp.BO.VendorListDataSet vendorListDataSet1;
        #region Designer generated code

        public SupplierPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("VendorList", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierPanel));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Inactive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VendorID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VendorNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Address1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Address2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Address3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("City");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("State");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZIP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Country");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TaxPayerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CurrDesc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PhoneNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PayHold");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CurrencyCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TIN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTaxRegistrationID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
            this.vendorListDataSet1 = new Erp.BO.VendorListDataSet();
            this.grdSupplierList = new Ice.Lib.Framework.EpiUltraGrid();
            this.btnSupplier = new Ice.Lib.Framework.EpiButton();
            ((System.ComponentModel.ISupportInitialize)(this.vendorListDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSupplierList)).BeginInit();
            this.SuspendLayout();
            // 
            // vendorListDataSet1
            // 
            this.vendorListDataSet1.DataSetName = "VendorListDataSet";
            this.vendorListDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdSupplierList
            // 
            this.grdSupplierList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdSupplierList.BaseCurrencyCols = new string[0];
            this.grdSupplierList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.grdSupplierList.DataMember = "VendorList";
            this.grdSupplierList.DataSource = this.vendorListDataSet1;
            this.grdSupplierList.DisabledColumns = new string[0];
            ultraGridColumn1.Header.VisiblePosition = 7;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn7.Header.VisiblePosition = 8;
            ultraGridColumn8.Header.VisiblePosition = 9;
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 16;
            ultraGridColumn12.Header.VisiblePosition = 14;
            ultraGridColumn13.Header.VisiblePosition = 20;
            ultraGridColumn14.Header.VisiblePosition = 17;
            ultraGridColumn15.Header.VisiblePosition = 12;
            ultraGridColumn16.Header.VisiblePosition = 11;
            ultraGridColumn17.Header.VisiblePosition = 10;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 15;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn21.Header.VisiblePosition = 21;
            ultraGridColumn22.Header.VisiblePosition = 13;
            ultraGridColumn22.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
            this.grdSupplierList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdSupplierList.DisplayLayout.MaxBandDepth = 1;
            this.grdSupplierList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdSupplierList.DocCurrencyCols = new string[0];
            this.grdSupplierList.EpiBinding = "supplierList";
            this.grdSupplierList.EpiGuid = "cba1f9c6-2670-461c-bac9-5ce33ef54f6f";
            this.grdSupplierList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdSupplierList.Location = new System.Drawing.Point(8, 35);
            this.grdSupplierList.Name = "grdSupplierList";
            this.grdSupplierList.PreserveColSettings = new string[0];
            this.grdSupplierList.Size = new System.Drawing.Size(511, 255);
            this.grdSupplierList.TabIndex = 0;
            resources.ApplyResources(this.grdSupplierList, "grdSupplierList");
            // 
            // btnSupplier
            // 
            this.btnSupplier.DBColumn = "SupplierList";
            this.btnSupplier.EpiBinding = "ReportParam.SupplierList";
            this.btnSupplier.EpiGuid = "09d30424-97f0-48fe-bb43-65475bb4fd9f";
            this.btnSupplier.Location = new System.Drawing.Point(8, 7);
            this.btnSupplier.Name = "btnSupplier";
            this.btnSupplier.Size = new System.Drawing.Size(99, 22);
            this.btnSupplier.TabIndex = 1;
            resources.ApplyResources(this.btnSupplier, "btnSupplier");
            // 
            // SupplierPanel
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.btnSupplier);
            this.Controls.Add(this.grdSupplierList);
            this.Name = "SupplierPanel";
            this.Size = new System.Drawing.Size(533, 304);
            this.Controls.SetChildIndex(this.grdSupplierList, 0);
            this.Controls.SetChildIndex(this.btnSupplier, 0);
            ((System.ComponentModel.ISupportInitialize)(this.vendorListDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSupplierList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
