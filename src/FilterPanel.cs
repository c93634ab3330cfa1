/*
 * Hosts a single SupplierPanel inside the inherited dock manager. The dock manager has one
 * bottom-docked tab-group area, with captions hidden and tabs at the bottom. Its one pane wraps
 * supplierPanel1, which is placed in dockableWindow2. dockableWindow3 and dockableWindow4 are
 * added to the docking area but hold no control.
 */
using System;
using System.Collections.Generic;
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
    public class FilterPanel : EpiDockManagerPanel {

        #region Designer generated code

        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        /// <summary>
        /// Public so an owning panel can reach the supplier controls; it sizes itself to its
        /// content through GrowAndShrink.
        /// </summary>
        public SupplierPanel supplierPanel1;
        
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        public FilterPanel() {
            //The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container only when called with disposing true, before the
            // base dock panel cleans up.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		

		/// <summary>
		/// The BeginInit and SuspendLayout calls at the top pair with EndInit and ResumeLayout at
		/// the bottom, so panes, windows and the dock manager are wired together before layout
		/// runs.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("0a3a98a0-7653-4117-b5de-c23a37cf9ab9"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("4891cf78-5081-4c5b-885c-49b688a45ab0"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("0a3a98a0-7653-4117-b5de-c23a37cf9ab9"), -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterPanel));
            this.supplierPanel1 = new Erp.UI.Proc.Proc1099.SupplierPanel();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2007Ribbon;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.supplierPanel1;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(48, 73, 533, 304);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(624, 328);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(100, 100);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            // 
            // supplierPanel1
            // 
            this.supplierPanel1.AutoSize = true;
            this.supplierPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.supplierPanel1.EpiGuid = "224cb42f-6910-4a98-a7ac-6da559778b3f";
            this.supplierPanel1.Location = new System.Drawing.Point(0, 0);
            this.supplierPanel1.Name = "supplierPanel1";
            this.supplierPanel1.Size = new System.Drawing.Size(624, 328);
            this.supplierPanel1.TabIndex = 61;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow4);
            this.windowDockingArea1.Controls.Add(this.dockableWindow3);
            this.windowDockingArea1.Controls.Add(this.dockableWindow2);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(624, 328);
            this.windowDockingArea1.TabIndex = 59;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.TabIndex = 0;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.TabIndex = 1;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.supplierPanel1);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.baseDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(624, 328);
            this.dockableWindow2.TabIndex = 60;
            // 
            // FilterPanel
            // 
            this.Controls.Add(this.windowDockingArea1);
            this.Name = "FilterPanel";
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
