/*
 * Implements IDdevNote with methods that keep nothing: both save methods return false and
 * removeDevView has an empty body.
 */
namespace quarania.solviza.common.itfc
{
    public class virtrulRemark : IDdevNote
    {
        public bool saveNote(string content, string devIP)
        {
            return false;
        }

        public bool save4waysReceNote(string content, int slotIndex)
        {
            return false;
        }

        public void removeDevView()
        {
        }
    }
}
