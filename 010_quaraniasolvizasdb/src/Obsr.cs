/*
 * Declares an empty public class whose constructor does nothing.
 */
using System.Data.OleDb;

namespace quarania.solviza.sdb
{
    public class Obsr
    {
        public Obsr()
        {

        }
    }
}
