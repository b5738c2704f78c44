using RalvoRix.CA06;

namespace RalvoRix.CD05 {
    partial class ucWorkFlow {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent() {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.ucSearch1 = new UcSearch();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 29);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(214, 437);
            this.treeView1.TabIndex = 4;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // ucSearch1
            // 
            this.ucSearch1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSearch1.Location = new System.Drawing.Point(0, 0);
            this.ucSearch1.Name = "ucSearch1";
            this.ucSearch1.Size = new System.Drawing.Size(214, 29);
            this.ucSearch1.TabIndex = 3;
            // 
            // ucWorkFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.ucSearch1);
            this.Name = "ucWorkFlow";
            this.Size = new System.Drawing.Size(214, 466);
            this.Load += new System.EventHandler(this.ucWorkFlow_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private UcSearch ucSearch1;
        public System.Windows.Forms.TreeView treeView1;
    }
}
