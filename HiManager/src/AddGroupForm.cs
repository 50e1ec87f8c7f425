using System;
using System.Windows.Forms;

namespace Hi_Manager
{
    /// <summary>
    /// Asks for a name: a new group's, or the new name of a group or device. The text is taken
    /// as typed.
    /// </summary>
    public partial class AddGroupForm : Form
    {
        public AddGroupForm()
        {
            this.InitializeComponent();
        }

        public string group_name
        {
            get { return this.textBoxName.Text; }
            set { this.textBoxName.Text = value; }
        }
    }
}
