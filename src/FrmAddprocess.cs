/*
 * Modal dialog for a new process's name and notes. OK, or Enter through AcceptButton, copies both
 * text boxes, trimmed, into processName and notes, then closes with DialogResult.OK. Cancel, or
 * Escape, closes with DialogResult.Cancel and leaves both fields as they were, which is empty on a
 * new form.
 */
using System;
using System.Windows.Forms;

namespace RalvoRix.CD05
{
    /// <summary>
    /// 描述：新增流程时输入流程名称和备注。processName and notes are read after ShowDialog.
    /// </summary>
    public class FrmAddprocess : Form
    {
        public string processName = "";
        public string notes = "";
        private Label lblName;
        private Label lblNotes;
        private TextBox txtName;
        private TextBox txtNotes;
        private Button btnOK;
        private Button btnCancel;

        public FrmAddprocess()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            processName = txtName.Text.Trim();
            notes = txtNotes.Text.Trim();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblNotes = new Label();
            this.txtName = new TextBox();
            this.txtNotes = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Size = new System.Drawing.Size(60, 20);
            this.lblName.Text = "流程名称";
            this.txtName.Location = new System.Drawing.Point(80, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.lblNotes.Location = new System.Drawing.Point(12, 45);
            this.lblNotes.Size = new System.Drawing.Size(60, 20);
            this.lblNotes.Text = "备注";
            this.txtNotes.Location = new System.Drawing.Point(80, 42);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(220, 60);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(144, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 147);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmAddprocess";
            this.Text = "添加流程";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
