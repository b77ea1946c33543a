/*
 * Tells whether a tree node is a single device or a device group.
 */
namespace quarania.solviza.common
{
    public enum NodeType
    {
        DEVICE,
        DEVICEGROUP
    }
}
