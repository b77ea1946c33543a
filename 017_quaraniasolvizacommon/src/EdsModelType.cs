/*
 * Enumerates four model kinds, mdb, binary, unknow and Log, valued 0 to 3.
 */
namespace quarania.solviza.common
{
    public enum EdsModelType
    {
        mdb,
        binary,
        unknow,
        Log,
    }
}
