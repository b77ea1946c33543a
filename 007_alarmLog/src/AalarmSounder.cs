/*
 * Plays alarm wav files for trap log events through four shared SoundPlayer instances, loaded from
 * the alarmwavs folder beside the executable. PlayAlarmSound turns a trap type into an alarm level
 * through NlogType.getAlarmLevel and picks a player from that level. PlayAlarmSoundOnceTime always
 * plays the HI beep, and StopAlarmSound halts all four players. Two static flags are shared by
 * every caller: isAlarmSoundEnabled mutes both play methods, and isLoop makes the level 1 and 2
 * sounds repeat until StopAlarmSound is called.
 */
using System;
using System.Windows.Forms;
using System.Media;
using quarania.solviza.BaseLog;

namespace alarmLog
{
    public class AalarmSounder
    {
        public enum AlarmSoundTypes
        {
            Default = 0,
            Online = 1,
            Offline = 2,
            TrapAlarm = 3
        }
        /// <summary>
        /// The paths are fixed from Application.StartupPath when the class is first used. A
        /// SoundPlayer reads its file only when played, so a missing wav appears as an exception at
        /// Play time, not here.
        /// </summary>
        private static SoundPlayer SoundPlayerNormal = new SoundPlayer(Application.StartupPath + "\\alarmwavs\\alarm online.wav");
        private static SoundPlayer SoundPlayeroffLine = new SoundPlayer(Application.StartupPath + "\\alarmwavs\\alarm offline.wav");
        private static SoundPlayer SoundPlayerHI = new SoundPlayer(Application.StartupPath + "\\alarmwavs\\BEEP hi.wav");
        private static SoundPlayer SoundPlayerHIHI = new SoundPlayer(Application.StartupPath + "\\alarmwavs\\BEEP hihi.wav");
        public static bool isAlarmSoundEnabled = true;
        public static bool isLoop = false;

        public static void PlayAlarmSound(TrapLogTypes tpe )
        {
            

            if (!isAlarmSoundEnabled)
                return;

            try
            {



                // A level other than 0, 1 or 2 matches no case and plays nothing.
                switch (NlogType.getAlarmLevel(tpe))
                {
                    case 0:
                        SoundPlayerNormal.Play();
                        break;
                    case 1:
                        {
                            if (tpe == TrapLogTypes.TestOffline)
                            {
                                // A looping sound keeps playing until StopAlarmSound runs. Level 0
                                // ignores isLoop and always plays once.
                                if (isLoop)
                                    SoundPlayeroffLine.PlayLooping();
                                else
                                {
                                    SoundPlayeroffLine.Play();
                                    SoundPlayeroffLine.Play();
                                    SoundPlayeroffLine.Play();
                                }
                            }
                            else
                            {
                                if (isLoop)
                                    SoundPlayerHI.PlayLooping();
                                else
                                    SoundPlayerHI.Play();
                            }
                            break;
                        }
                    case 2:

                        if( isLoop )
                            SoundPlayerHIHI.PlayLooping();
                        else
                            SoundPlayerHIHI.Play();
                        break;
                }
            }
            catch (Exception e)
            {
                
                // Failures such as a missing wav file end here, so sounding an alarm never throws
                // to the caller; only the exception source reaches the console.
                Console.Write(e.Source);
            }
        }
        public static void PlayAlarmSoundOnceTime()
        {


            if (!isAlarmSoundEnabled)
                return;

            try
            {
                SoundPlayerHI.Play();

            }
            catch (Exception e)
            {

                Console.Write(e.Source);
            }
        }
        /// <summary>
        /// Stops all four players because callers do not track which one, possibly looping, is
        /// sounding. This method does not check isAlarmSoundEnabled, so a loop that is already
        /// running can still be stopped after sound is muted.
        /// </summary>
        public static void StopAlarmSound()
        {
            try
            {

                SoundPlayerNormal.Stop();


                SoundPlayeroffLine.Stop();

                SoundPlayerHI.Stop();


                SoundPlayerHIHI.Stop();
            }
            catch (Exception e)
            {

                Console.Write(e.Source);
            }

        }
    }
}
