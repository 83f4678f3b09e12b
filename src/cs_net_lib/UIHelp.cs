using System.Windows.Forms;

using Tekla.Structures.Dialog.UIControls;

namespace cs_net_lib
{
    //CLASS: UIHelp
    /// <summary>
    /// Opens the help address with F1 on the form and with the help of its SaveLoad. F1 is taken from
    /// the form's keys, as not every system raises HelpRequested for it.
    /// </summary>
    public class UIHelp
    {
        #region Constructor

        public UIHelp(Form form, HelpProvider helpProvider, SaveLoad saveLoad, string helpAddress)
        {
            helpProvider.HelpNamespace = helpAddress;
            saveLoad.HelpUrl = helpAddress;
            form.KeyPreview = true;
            form.KeyDown += (sender, e) =>
            {
                if (e.KeyCode != Keys.F1) return;
                Help.ShowHelp(form, helpProvider.HelpNamespace);
                e.Handled = true;
            };
        }
        #endregion
    }
}
