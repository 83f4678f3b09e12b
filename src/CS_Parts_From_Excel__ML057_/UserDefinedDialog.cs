/*
 * A small modal form with one text box asks for the name of a user-defined attribute: the caller
 * can prefill it with SetText, show it, and read the typed name back with GetText. The constructor
 * builds the controls, then takes the owner's font and hands the form to the localization object.
 */
using System.Windows.Forms;

using cs_net_lib;

namespace CS_Parts_From_Excel__ML057_
{
    #region Class: UserDefinedDialog

    /// <summary>
    /// Asks for the name of a user-defined attribute
    /// </summary>
    public class UserDefinedDialog : Form
    {
        #region variables

        private TextBox tbName;
        private Button btOk;
        private Button btCancel;
        #endregion

        #region constructor

        public UserDefinedDialog(frmMain owner, CSLocalization localization)
        {
            // Must run first, since it creates the text box and buttons that the later lines and
            // both accessors use.
            InitializeComponent();
            this.Font = owner.Font;
            localization.Localize(this);
        }
        #endregion

        #region Members

        /// <summary>
        /// The name as typed
        /// </summary>
        public string GetText()
        {
            return this.tbName.Text;
        }

        /// <summary>
        /// Fills the name box before the dialog is shown
        /// </summary>
        public void SetText(string text)
        {
            this.tbName.Text = text;
        }

        private void InitializeComponent()
        {
            this.tbName = new TextBox();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(12, 12);
            this.tbName.Size = new System.Drawing.Size(236, 20);
            this.tbName.TabIndex = 0;
            // 
            // btOk
            // 
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(92, 42);
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "albl_OK";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(173, 42);
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "albl_Cancel";
            // 
            // UserDefinedDialog
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(260, 77);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "albl_UserDefinedAttribute";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion
}
