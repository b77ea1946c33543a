using quarania.alarm.mmsg;

namespace quarania.solviza.mmsg
{
    /// <summary>
    /// The value MsgCenter keeps in myHashtable for an alarm mark that has had its SMS. After the
    /// interval (minutes, from SMTPconfig.xml) it takes itself out of the table, so the mark's next
    /// alarm is texted again.
    /// </summary>
    public class MsgFilter : SMSrepeatShieldEelement
    {
        public MsgFilter(int interval) : base(interval, MsgCenter.myHashtable)
        {
        }
    }
}
