/*
 * Delegate type that maps an int to a string, so callers can plug in their own value formatting.
 */
namespace quarania.solviza.common
{
    public delegate string Formatter(int value);
}
