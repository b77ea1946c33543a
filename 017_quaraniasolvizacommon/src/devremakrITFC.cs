/*
 * Contract to save remarks by device IP or slot index, and remove the view.
 */
namespace quarania.solviza.common
{
    public interface devremakrITFC
    {
        bool saveRemark(string content, string devIP);

        bool saveRemarkOfSlot(string content, int slotIndex);

        void removeDevView();
    }
}
