/*
 * Empty Label subclass that adds nothing to Label.
 */
using System.Windows.Forms;

namespace KVSA_Model
{
    public class newLabel : Label
    {
    }
}
