/*
 * Helpers shared by the forms: error and information or warning message boxes titled with
 * frmIERN's caption, and a key filter that limits a text box to typed unsigned decimal numbers.
 */
using System;
using System.Windows.Forms;

namespace KVSA_Model
{
    public class GlobalFunctions
    {
        #region ---- Messages ----

        public void setCreateError(string strMessage)
        {
            MessageBox.Show(strMessage, frmIERN.strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // intType: 1 = information, 2 = warning
        public void setMessageBox(string strMessage, int intType)
        {
            MessageBox.Show(strMessage, frmIERN.strCaption, MessageBoxButtons.OK, intType == 1 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        #endregion

        #region ---- Key Press ----

        public void CheckValueOnKeyPress(object sender, KeyPressEventArgs e)
        {
            //Digits and DecimalPoint only...
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                // Marking the key handled drops it, so letters, spaces and minus signs never
                // appear, while control keys such as backspace still pass.
                e.Handled = true;
            }
            //Decimal Point Only Once..
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        #endregion
    }
}
