// The symbol art (PC, Theeta_, Lambada1) is not in the source: each is a blank placeholder the size of its picture box.
using System.Drawing;

namespace KVSA_Model.Properties
{
    internal class Resources
    {
        internal static Bitmap PC
        {
            get { return new Bitmap(34, 25); }
        }

        internal static Bitmap Theeta_
        {
            get { return new Bitmap(34, 25); }
        }

        internal static Bitmap Lambada1
        {
            get { return new Bitmap(20, 25); }
        }
    }
}
