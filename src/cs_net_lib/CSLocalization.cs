using System.Windows.Forms;

namespace cs_net_lib
{
    //CLASS: CSLocalization
    /// <summary>
    /// Gives the texts of a program by their keys. No translation file is shipped, so every key
    /// has no text and shows as it is.
    /// </summary>
    public class CSLocalization
    {
        #region Constructor

        public CSLocalization(string fileName)
        {
        }
        #endregion

        #region Members

        /// <summary>
        /// The text for the key, or the key itself where there is none.
        /// </summary>
        public string GetText(string key)
        {
            return key;
        }

        /// <summary>
        /// Gives the form and every control on it its text through GetText.
        /// </summary>
        public void Localize(Form form)
        {
            Localize((Control)form);
        }

        private void Localize(Control control)
        {
            control.Text = GetText(control.Text);
            foreach (Control child in control.Controls)
            {
                Localize(child);
            }
        }
        #endregion
    }
}
