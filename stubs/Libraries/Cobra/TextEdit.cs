// Stand-in for the outside Cobra.Custom library: a text field with a lookup button.
using System;
using System.Windows.Forms;

namespace Cobra.Custom
{
    public class TextEdit : UserControl
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        private readonly Button lookupButton = new Button { Dock = DockStyle.Right, Width = 24, Text = "..." };

        public event EventHandler EditLookup;

        public TextEdit()
        {
            this.DataField = new TextEditDataField(this);
            this.Height = 21;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lookupButton);
            this.lookupButton.Click += (sender, e) => this.EditLookup?.Invoke(this, e);
        }

        /// <summary>
        /// The text, or DBNull when the field is empty; never null.
        /// </summary>
        public object Value
        {
            get { return this.textBox.Text.Length == 0 ? (object)DBNull.Value : this.textBox.Text; }
            set { this.textBox.Text = value == null ? string.Empty : value.ToString(); }
        }

        public TextEditDataField DataField { get; private set; }

        public AutoCompleteMode AutoCompleteMode
        {
            get { return this.textBox.AutoCompleteMode; }
            set { this.textBox.AutoCompleteMode = value; }
        }
    }

    public class TextEditDataField
    {
        private readonly TextEdit owner;

        public TextEditDataField(TextEdit owner)
        {
            this.owner = owner;
        }

        public bool IsNull
        {
            get { return this.owner.Value == DBNull.Value; }
        }
    }
}
