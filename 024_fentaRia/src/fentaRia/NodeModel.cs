/*
 * A plain data holder that pairs a wosTypePrevail with a physical index and a slot index.
 */
namespace fentaRia
{
    public class NodeModel
    {
        public int phsicIndex { get; set; }
        public int slotIndex { get; set; }
        public wosTypePrevail wosType1 { get; set; }
        public NodeModel(int phsicIndex, wosTypePrevail pWosType, int pSlotIndex)
        {
            this.phsicIndex = phsicIndex;
            wosType1 = pWosType;
            slotIndex = pSlotIndex;
        }
    }



}
