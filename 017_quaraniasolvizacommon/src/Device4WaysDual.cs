using System.Windows.Forms;

namespace quarania.solviza.common
{
}
