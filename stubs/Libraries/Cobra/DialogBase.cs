// Stand-in for the outside Cobra.Base library: a dialog with a data panel and OK / cancel buttons.
using System;
using System.Windows.Forms;

namespace Cobra.Base
{
    public class DialogBase : BaseForm
    {
        protected Panel DataPanel = new Panel { Name = "DataPanel", Dock = DockStyle.Fill };
        protected Panel FunctionSeparatorPanel = new Panel { Name = "FunctionSeparatorPanel", Dock = DockStyle.Bottom, Height = 1 };
        protected Panel FunctionPanel = new Panel { Name = "FunctionPanel", Dock = DockStyle.Bottom, Height = 39 };
        protected Panel ButtonsPanel = new Panel { Name = "ButtonsPanel", Dock = DockStyle.Right, Width = 187 };
        protected ToolTip baseToolTip = new ToolTip();

        public bool ShowFormStateMenu { get; set; }
        public bool ShowInfoLabel { get; set; }

        public DialogBase()
        {
            Button okButton = new Button { Name = "OkButton", Text = "OK", Left = 6, Top = 6, Width = 84 };
            Button cancelButton = new Button { Name = "CancelButton", Text = "Mégse", Left = 96, Top = 6, Width = 84 };
            okButton.Click += this.OkButton_Click;
            cancelButton.Click += this.CancelButton_Click;
            this.ButtonsPanel.Controls.Add(okButton);
            this.ButtonsPanel.Controls.Add(cancelButton);
            this.FunctionPanel.Controls.Add(this.ButtonsPanel);
            this.MainPanel.Controls.Add(this.DataPanel);
            this.MainPanel.Controls.Add(this.FunctionSeparatorPanel);
            this.MainPanel.Controls.Add(this.FunctionPanel);
            this.AcceptButton = okButton;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        protected virtual void OnPreValidate()
        {
        }

        protected virtual void AcceptChanges()
        {
        }

        protected virtual void RejectChanges()
        {
        }

        protected virtual bool HasChanges()
        {
            return false;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.HasChanges())
                {
                    this.OnPreValidate();
                    this.AcceptChanges();
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, ex.Message, ex.InnerException == null ? string.Empty : ex.InnerException.Message);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.RejectChanges();
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
