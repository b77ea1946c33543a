/*
 * Holds a physical index, a wosType value and a slot index together, all set by the constructor
 * and publicly settable afterwards.
 */
using System.Windows.Forms;

namespace wos4000
{
    public class NodeModel
    {
        public int phsicIndex { get; set; }

        public wosType wosType1 { get; set; }

        public int slotIndex { get; set; }

        public NodeModel(int phsicIndex, wosType pWosType, int pSlotIndex)
        {
            this.phsicIndex = phsicIndex;
            wosType1 = pWosType;
            slotIndex = pSlotIndex;
        }
    }
}
