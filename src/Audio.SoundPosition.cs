/*
 * Reports whether one of a hundred numbered DirectSound sound slots is playing, and places a
 * numbered sound using two angles and a distance. SoundPlaying maps a slot number from 1 to 100
 * onto the g_dsSound field with the same suffix and reads that object's Status.Playing flag. It
 * returns false when the number is out of range or the slot is null. SoundPosition turns its
 * angles into a direction value with GetSoundDirection and its distance into a value with
 * GetSoundDistance. It then passes the first to SoundPan and the second to SoundVolume for the
 * same sound number.
 */
using Microsoft.DirectX.DirectSound;



namespace OBNERIX
{
    public partial class Audio : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the playing state of the slot whose number is given. The method never throws for
        /// a bad number and never treats one as an error: any value outside 1 to 100 just leaves
        /// the result false. Status is read at call time and nothing is cached, so two calls can
        /// give different answers once a sound finishes or starts.
        /// </summary>
        public bool SoundPlaying(int sound)
        {
            // The default false is what the caller gets in three cases: the number matches no slot
            // (for example 0, -5 or 101), the matching slot is null, or the slot exists but its
            // status says it is not playing.
            bool playing = false;

            // Each test is a separate if with no else, so every call runs all hundred comparisons.
            // The numbers are distinct, so at most one branch can assign playing. Example: with
            // sound = 1 and g_dsSound1 assigned, playing takes g_dsSound1.Status.Playing and the
            // next ninety-nine tests all fail.
            if (sound == 1)
                
                    if (g_dsSound1 != null)
                        playing = g_dsSound1.Status.Playing;

            // The null check must come before Status is read. Without it, an unassigned slot would
            // throw a NullReferenceException instead of reporting false. Example: sound = 2 while
            // g_dsSound2 is still null leaves playing at false.
            if (sound == 2)
                if (g_dsSound2 != null)
                    playing = g_dsSound2.Status.Playing;

            // The slot number and the field suffix must match one to one. Adding a slot therefore
            // needs a new field and a new block here with the same number. A block whose number
            // and field disagree would report another sound's state.
            if (sound == 3)
                if (g_dsSound3 != null)
                    playing = g_dsSound3.Status.Playing;
            if (sound == 4)
                if (g_dsSound4 != null)
                    playing = g_dsSound4.Status.Playing;
            if (sound == 5)
                if (g_dsSound5 != null)
                    playing = g_dsSound5.Status.Playing;
            if (sound == 6)
                if (g_dsSound6 != null)
                    playing = g_dsSound6.Status.Playing;
            if (sound == 7)
                if (g_dsSound7 != null)
                    playing = g_dsSound7.Status.Playing;
            if (sound == 8)
                if (g_dsSound8 != null)
                    playing = g_dsSound8.Status.Playing;
            if (sound == 9)
                if (g_dsSound9 != null)
                    playing = g_dsSound9.Status.Playing;
            if (sound == 10)
                if (g_dsSound10 != null)
                    playing = g_dsSound10.Status.Playing;
            if (sound == 11)
                if (g_dsSound11 != null)
                    playing = g_dsSound11.Status.Playing;
            if (sound == 12)
                if (g_dsSound12 != null)
                    playing = g_dsSound12.Status.Playing;
            if (sound == 13)
                if (g_dsSound13 != null)
                    playing = g_dsSound13.Status.Playing;
            if (sound == 14)
                if (g_dsSound14 != null)
                    playing = g_dsSound14.Status.Playing;
            if (sound == 15)
                if (g_dsSound15 != null)
                    playing = g_dsSound15.Status.Playing;
            if (sound == 16)
                if (g_dsSound16 != null)
                    playing = g_dsSound16.Status.Playing;
            if (sound == 17)
                if (g_dsSound17 != null)
                    playing = g_dsSound17.Status.Playing;
            if (sound == 18)
                if (g_dsSound18 != null)
                    playing = g_dsSound18.Status.Playing;
            if (sound == 19)
                if (g_dsSound19 != null)
                    playing = g_dsSound19.Status.Playing;
            if (sound == 20)
                if (g_dsSound20 != null)
                    playing = g_dsSound20.Status.Playing;

            // Worked case in the middle of the range: sound = 21 fails the first twenty tests,
            // matches here and reads g_dsSound21. The blocks after this one still run but cannot
            // match.
            if (sound == 21)
                if (g_dsSound21 != null)
                    playing = g_dsSound21.Status.Playing;
            if (sound == 22)
                if (g_dsSound22 != null)
                    playing = g_dsSound22.Status.Playing;
            if (sound == 23)
                if (g_dsSound23 != null)
                    playing = g_dsSound23.Status.Playing;
            if (sound == 24)
                if (g_dsSound24 != null)
                    playing = g_dsSound24.Status.Playing;
            if (sound == 25)
                if (g_dsSound25 != null)
                    playing = g_dsSound25.Status.Playing;
            if (sound == 26)
                if (g_dsSound26 != null)
                    playing = g_dsSound26.Status.Playing;
            if (sound == 27)
                if (g_dsSound27 != null)
                    playing = g_dsSound27.Status.Playing;
            if (sound == 28)
                if (g_dsSound28 != null)
                    playing = g_dsSound28.Status.Playing;
            if (sound == 29)
                if (g_dsSound29 != null)
                    playing = g_dsSound29.Status.Playing;
            if (sound == 30)
                if (g_dsSound30 != null)
                    playing = g_dsSound30.Status.Playing;



            if (sound == 31)
                if (g_dsSound31 != null)
                    playing = g_dsSound31.Status.Playing;
            if (sound == 32)
                if (g_dsSound32 != null)
                    playing = g_dsSound32.Status.Playing;
            if (sound == 33)
                if (g_dsSound33 != null)
                    playing = g_dsSound33.Status.Playing;
            if (sound == 34)
                if (g_dsSound34 != null)
                    playing = g_dsSound34.Status.Playing;
            if (sound == 35)
                if (g_dsSound35 != null)
                    playing = g_dsSound35.Status.Playing;
            if (sound == 36)
                if (g_dsSound36 != null)
                    playing = g_dsSound36.Status.Playing;
            if (sound == 37)
                if (g_dsSound37 != null)
                    playing = g_dsSound37.Status.Playing;
            if (sound == 38)
                if (g_dsSound38 != null)
                    playing = g_dsSound38.Status.Playing;
            if (sound == 39)
                if (g_dsSound39 != null)
                    playing = g_dsSound39.Status.Playing;
            if (sound == 40)
                if (g_dsSound40 != null)
                    playing = g_dsSound40.Status.Playing;


            // Only the Playing flag of the status is used. Any other state the status carries is
            // ignored, so a slot that is not playing reads the same as one that was never started.
            if (sound == 41)
                if (g_dsSound41 != null)
                    playing = g_dsSound41.Status.Playing;
            if (sound == 42)
                if (g_dsSound42 != null)
                    playing = g_dsSound42.Status.Playing;
            if (sound == 43)
                if (g_dsSound43 != null)
                    playing = g_dsSound43.Status.Playing;
            if (sound == 44)
                if (g_dsSound44 != null)
                    playing = g_dsSound44.Status.Playing;
            if (sound == 45)
                if (g_dsSound45 != null)
                    playing = g_dsSound45.Status.Playing;
            if (sound == 46)
                if (g_dsSound46 != null)
                    playing = g_dsSound46.Status.Playing;
            if (sound == 47)
                if (g_dsSound47 != null)
                    playing = g_dsSound47.Status.Playing;
            if (sound == 48)
                if (g_dsSound48 != null)
                    playing = g_dsSound48.Status.Playing;
            if (sound == 49)
                if (g_dsSound49 != null)
                    playing = g_dsSound49.Status.Playing;
            if (sound == 50)
                if (g_dsSound50 != null)
                    playing = g_dsSound50.Status.Playing;
	
            if (sound == 51)
                if (g_dsSound51 != null)
                    playing = g_dsSound51.Status.Playing;
            if (sound == 52)
                if (g_dsSound52 != null)
                    playing = g_dsSound52.Status.Playing;
            if (sound == 53)
                if (g_dsSound53 != null)
                    playing = g_dsSound53.Status.Playing;
            if (sound == 54)
                if (g_dsSound54 != null)
                    playing = g_dsSound54.Status.Playing;
            if (sound == 55)
                if (g_dsSound55 != null)
                    playing = g_dsSound55.Status.Playing;
            if (sound == 56)
                if (g_dsSound56 != null)
                    playing = g_dsSound56.Status.Playing;
            if (sound == 57)
                if (g_dsSound57 != null)
                    playing = g_dsSound57.Status.Playing;
            if (sound == 58)
                if (g_dsSound58 != null)
                    playing = g_dsSound58.Status.Playing;
            if (sound == 59)
                if (g_dsSound59 != null)
                    playing = g_dsSound59.Status.Playing;
            if (sound == 60)
                if (g_dsSound60 != null)
                    playing = g_dsSound60.Status.Playing;
	
            if (sound == 61)
                if (g_dsSound61 != null)
                    playing = g_dsSound61.Status.Playing;
            if (sound == 62)
                if (g_dsSound62 != null)
                    playing = g_dsSound62.Status.Playing;
            if (sound == 63)
                if (g_dsSound63 != null)
                    playing = g_dsSound63.Status.Playing;
            if (sound == 64)
                if (g_dsSound64 != null)
                    playing = g_dsSound64.Status.Playing;
            if (sound == 65)
                if (g_dsSound65 != null)
                    playing = g_dsSound65.Status.Playing;
            if (sound == 66)
                if (g_dsSound66 != null)
                    playing = g_dsSound66.Status.Playing;
            if (sound == 67)
                if (g_dsSound67 != null)
                    playing = g_dsSound67.Status.Playing;
            if (sound == 68)
                if (g_dsSound68 != null)
                    playing = g_dsSound68.Status.Playing;
            if (sound == 69)
                if (g_dsSound69 != null)
                    playing = g_dsSound69.Status.Playing;
            if (sound == 70)
                if (g_dsSound70 != null)
                    playing = g_dsSound70.Status.Playing;
	
            if (sound == 71)
                if (g_dsSound71 != null)
                    playing = g_dsSound71.Status.Playing;
            if (sound == 72)
                if (g_dsSound72 != null)
                    playing = g_dsSound72.Status.Playing;
            if (sound == 73)
                if (g_dsSound73 != null)
                    playing = g_dsSound73.Status.Playing;
            if (sound == 74)
                if (g_dsSound74 != null)
                    playing = g_dsSound74.Status.Playing;
            if (sound == 75)
                if (g_dsSound75 != null)
                    playing = g_dsSound75.Status.Playing;
            if (sound == 76)
                if (g_dsSound76 != null)
                    playing = g_dsSound76.Status.Playing;
            if (sound == 77)
                if (g_dsSound77 != null)
                    playing = g_dsSound77.Status.Playing;
            if (sound == 78)
                if (g_dsSound78 != null)
                    playing = g_dsSound78.Status.Playing;
            if (sound == 79)
                if (g_dsSound79 != null)
                    playing = g_dsSound79.Status.Playing;
            if (sound == 80)
                if (g_dsSound80 != null)
                    playing = g_dsSound80.Status.Playing;

	
            if (sound == 81)
                if (g_dsSound81 != null)
                    playing = g_dsSound81.Status.Playing;
            if (sound == 82)
                if (g_dsSound82 != null)
                    playing = g_dsSound82.Status.Playing;
            if (sound == 83)
                if (g_dsSound83 != null)
                    playing = g_dsSound83.Status.Playing;
            if (sound == 84)
                if (g_dsSound84 != null)
                    playing = g_dsSound84.Status.Playing;
            if (sound == 85)
                if (g_dsSound85 != null)
                    playing = g_dsSound85.Status.Playing;
            if (sound == 86)
                if (g_dsSound86 != null)
                    playing = g_dsSound86.Status.Playing;
            if (sound == 87)
                if (g_dsSound87 != null)
                    playing = g_dsSound87.Status.Playing;
            if (sound == 88)
                if (g_dsSound88 != null)
                    playing = g_dsSound88.Status.Playing;
            if (sound == 89)
                if (g_dsSound89 != null)
                    playing = g_dsSound89.Status.Playing;
            if (sound == 90)
                if (g_dsSound90 != null)
                    playing = g_dsSound90.Status.Playing;


            if (sound == 91)
                if (g_dsSound91 != null)
                    playing = g_dsSound91.Status.Playing;
            if (sound == 92)
                if (g_dsSound92 != null)
                    playing = g_dsSound92.Status.Playing;
            if (sound == 93)
                if (g_dsSound93 != null)
                    playing = g_dsSound93.Status.Playing;
            if (sound == 94)
                if (g_dsSound94 != null)
                    playing = g_dsSound94.Status.Playing;
            if (sound == 95)
                if (g_dsSound95 != null)
                    playing = g_dsSound95.Status.Playing;
            if (sound == 96)
                if (g_dsSound96 != null)
                    playing = g_dsSound96.Status.Playing;
            if (sound == 97)
                if (g_dsSound97 != null)
                    playing = g_dsSound97.Status.Playing;
            if (sound == 98)
                if (g_dsSound98 != null)
                    playing = g_dsSound98.Status.Playing;
            if (sound == 99)
                if (g_dsSound99 != null)
                    playing = g_dsSound99.Status.Playing;
            // This is the highest slot. A larger number such as 101 falls through every test, and
            // the method returns the default false without touching any field.
            if (sound == 100)
                if (g_dsSound100 != null)
                    playing = g_dsSound100.Status.Playing;

            // playing holds either the single matched slot's flag or the untouched default, so
            // exactly one value is returned for any input.
            return playing;
        }


        /// <summary>
        /// Positions the given sound from two angles and a distance. Both angles feed the direction
        /// value, while the distance alone feeds the volume value. The method does no range or null
        /// checks of its own, so it relies on SoundPan and SoundVolume to handle a bad sound number
        /// or an unassigned slot.
        /// </summary>
        public void SoundPosition(int sound, float angle1, float angle2, float distance)
        {
            // The integer from GetSoundDirection is passed to SoundPan unchanged. Any rounding or
            // limits are applied inside that conversion, not here.
            int x = GetSoundDirection(angle1, angle2);
            // The distance is converted separately from the angles, so the direction and distance
            // values are worked out independently of each other.
            int z = GetSoundDistance(distance);

            
            // The same sound number goes to both calls, so the pan and the volume apply to one
            // slot.
            SoundPan(sound, x);
            SoundVolume(sound, z);
        }  

    }

      
}
