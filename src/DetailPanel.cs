/*
 * Lays out a panel of two group boxes whose editors bind to ReportParam columns. The options box
 * holds a nullable tax-year editor and a form-type drop-down. The filter box holds a read-only
 * supplier text box. The constructor builds everything through InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ice.Lib.Framework;
using Ice.UI.FormFunctions;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Erp.Proxy.BO;
using Erp.BO;
using Ice.Lib.Controls;
using Ice.Lib.Customization;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Searches;
using Ice.Lib.Validation;

namespace Erp.UI.Proc.Proc1099 {
    public class DetailPanel : EpiBasePanel {
        #region Designer generated code

        private EpiGroupBox grpFilter;
        /// <summary>
        /// Public so code outside the panel can reach it; it is created read-only, so users cannot
        /// type into it.
        /// </summary>
        public EpiTextBox txtSupplier;
        private EpiLabel lblSupplier;
        private EpiGroupBox grpOptions;
        /// <summary>
        /// Bound to ReportParam.TaxYear and nullable, so it can be left empty; its input mask is a
        /// minus placeholder followed by fifteen digit positions.
        /// </summary>
        public EpiNumericEditor enuYear;
        private EpiLabel lblYear;
        private EpiLabel lblFormType;
        /// <summary>
        /// Writes to ReportParam.FormTypeList, allows picking only from its list, and shows only
        /// rows matching the appended filter Inactive = 0.
        /// </summary>
        private Erp.UI.Controls.Combos.FormTypeCombo cmbFormType;
        
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        
        public DetailPanel() {
            //The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container only when called with disposing true, then lets the
            // base panel release its own resources.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.grpFilter = new Ice.Lib.Framework.EpiGroupBox();
            this.txtSupplier = new Ice.Lib.Framework.EpiTextBox();
            this.lblSupplier = new Ice.Lib.Framework.EpiLabel();
            this.grpOptions = new Ice.Lib.Framework.EpiGroupBox();
            this.cmbFormType = new Erp.UI.Controls.Combos.FormTypeCombo();
            this.lblFormType = new Ice.Lib.Framework.EpiLabel();
            this.enuYear = new Ice.Lib.Framework.EpiNumericEditor();
            this.lblYear = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
            this.grpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enuYear)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFilter
            // 
            this.grpFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFilter.Controls.Add(this.txtSupplier);
            this.grpFilter.Controls.Add(this.lblSupplier);
            this.grpFilter.EpiGuid = "050a7843-5b50-4791-bbf9-c0057058d805";
            this.grpFilter.Location = new System.Drawing.Point(6, 93);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(447, 61);
            this.grpFilter.TabIndex = 21;
            resources.ApplyResources(this.grpFilter, "grpFilter");
            // 
            // txtSupplier
            // 
            this.txtSupplier.AutoSize = false;
            resources.ApplyResources(appearance1, "appearance1");
            this.txtSupplier.Appearance = appearance1;
            this.txtSupplier.EpiGuid = "17683248-5a7e-42b1-9edb-3452b29b5783";
            this.txtSupplier.EpiLabel = "lblSupplier";
            this.txtSupplier.Location = new System.Drawing.Point(156, 25);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.ReadOnly = true;
            this.txtSupplier.Size = new System.Drawing.Size(170, 21);
            this.txtSupplier.TabIndex = 3;
            resources.ApplyResources(this.txtSupplier, "txtSupplier");
            // 
            // lblSupplier
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblSupplier.Appearance = appearance2;
            this.lblSupplier.EpiGuid = "aa9876a1-4b02-4527-95ff-f0f7b1b4563b";
            this.lblSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSupplier.Location = new System.Drawing.Point(6, 25);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(142, 20);
            this.lblSupplier.TabIndex = 1;
            resources.ApplyResources(this.lblSupplier, "lblSupplier");
            // 
            // grpOptions
            // 
            this.grpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOptions.Controls.Add(this.cmbFormType);
            this.grpOptions.Controls.Add(this.lblFormType);
            this.grpOptions.Controls.Add(this.enuYear);
            this.grpOptions.Controls.Add(this.lblYear);
            this.grpOptions.EpiGuid = "e67f0198-2fbc-49a8-b06b-515bb0ce3b1a";
            this.grpOptions.Location = new System.Drawing.Point(6, 6);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(447, 88);
            this.grpOptions.TabIndex = 20;
            resources.ApplyResources(this.grpOptions, "grpOptions");
            // 
            // cmbFormType
            // 
            this.cmbFormType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbFormType.DBColumn = "FormTypeList";
            this.cmbFormType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbFormType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbFormType.EpiAltSearchMethod = null;
            this.cmbFormType.EpiBinding = "ReportParam.FormTypeList";
            this.cmbFormType.EpiFiltersAppend = new string[] {
        "Inactive = 0"};
            this.cmbFormType.EpiGuid = "a61b3fe9-094a-4640-b944-38ad4ad03cc2";
            this.cmbFormType.EpiLabel = "lblFormType";
            this.cmbFormType.Location = new System.Drawing.Point(156, 51);
            this.cmbFormType.Name = "cmbFormType";
            this.cmbFormType.Size = new System.Drawing.Size(170, 22);
            this.cmbFormType.TabIndex = 28;
            // 
            // lblFormType
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblFormType.Appearance = appearance3;
            this.lblFormType.EpiGuid = "176dd53b-bf55-456c-961a-2881964ef8b6";
            this.lblFormType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFormType.Location = new System.Drawing.Point(-3, 51);
            this.lblFormType.Name = "lblFormType";
            this.lblFormType.Size = new System.Drawing.Size(151, 20);
            this.lblFormType.TabIndex = 27;
            resources.ApplyResources(this.lblFormType, "lblFormType");
            // 
            // enuYear
            // 
            this.enuYear.AlwaysInEditMode = true;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.enuYear.Appearance = appearance4;
            this.enuYear.DBColumn = "TaxYear";
            this.enuYear.EpiBinding = "ReportParam.TaxYear";
            this.enuYear.EpiGuid = "cf65ba0a-ab1c-4cb8-b9bf-6a061f8b0c47";
            this.enuYear.EpiLabel = "lblYear";
            this.enuYear.Location = new System.Drawing.Point(156, 25);
            this.enuYear.MaskInput = "-nnnnnnnnnnnnnnn";
            this.enuYear.Name = "enuYear";
            this.enuYear.Nullable = true;
            this.enuYear.PromptChar = ' ';
            this.enuYear.Size = new System.Drawing.Size(58, 21);
            this.enuYear.TabIndex = 1;
            // 
            // lblYear
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.lblYear.Appearance = appearance5;
            this.lblYear.EpiGuid = "41bdaec2-6423-4021-993a-5fa0d7035397";
            this.lblYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblYear.Location = new System.Drawing.Point(60, 25);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(88, 20);
            this.lblYear.TabIndex = 0;
            resources.ApplyResources(this.lblYear, "lblYear");
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.grpFilter);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(460, 163);
            this.Controls.SetChildIndex(this.grpFilter, 0);
            this.Controls.SetChildIndex(this.grpOptions, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
            this.grpFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enuYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }        
        #endregion
    }
}
