/*
 * Routes a volume change to one of one hundred numbered slots held in the fields g_dsSound1
 * through g_dsSound100, and stores a boolean in g_3D. SoundVolume compares its sound argument
 * against each slot number in turn. On a match, it writes volume into that slot's Volume property,
 * provided the field is not null. The slot fields and g_3D belong to the partial Audio form and
 * are shared with its other members, so this code only acts on objects those members have already
 * placed in the fields. Neither method returns a result or reports when nothing was changed.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
    public partial class Audio : Form
    {
        /// <summary>
        /// Slot numbers are one-based, from 1 to 100, and map to field suffixes with no offset or
        /// lookup table: sound 1 addresses g_dsSound1 and sound 100 addresses g_dsSound100. Any
        /// other value, such as 0, a negative number or 101, matches no test, and the call returns
        /// with nothing changed and no exception. volume is forwarded unchanged, with no clamping
        /// or scaling, so its valid range is whatever the target's Volume property accepts.
        /// </summary>
        public void SoundVolume(int sound, int volume)
        {
            // Each slot has its own standalone if rather than an else-if chain, so all one hundred
            // comparisons are evaluated on every call. Because sound holds a single value, at most
            // one of them can match.
            if (sound == 1)
            {
                // The null check lets a caller address a slot that has not been filled without
                // failing. For example, SoundVolume(1, v) with g_dsSound1 null skips this block
                // and simply carries on through the remaining tests.
                if (g_dsSound1 != null)
                {
                    // This assignment, repeated per slot below, is the method's only side effect.
                    // It changes the one matching slot and leaves the other ninety-nine untouched.
                    g_dsSound1.Volume = volume;
                }
            }
            // Worked example: SoundVolume(2, -300) fails the slot 1 test, passes here, and writes
            // -300 if g_dsSound2 is set. The tests for slots 3 through 100 are still checked
            // afterwards, but none of them match.
            if (sound == 2)
            {
                if (g_dsSound2 != null)
                {
                    g_dsSound2.Volume = volume;
                }
            }
            if (sound == 3)
            {
                if (g_dsSound3 != null)
                {
                    g_dsSound3.Volume = volume;
                }
            }
            if (sound == 4)
            {
                if (g_dsSound4 != null)
                {
                    g_dsSound4.Volume = volume;
                }
            }
            if (sound == 5)
            {
                if (g_dsSound5 != null)
                {
                    // Because nothing is stored anywhere when the field is null, a volume
                    // requested before g_dsSound5 is filled is lost rather than remembered. To
                    // take effect, the call has to come after the object exists in the field.
                    g_dsSound5.Volume = volume;
                }
            }
            if (sound == 6)
            {
                if (g_dsSound6 != null)
                {
                    g_dsSound6.Volume = volume;
                }
            }
            if (sound == 7)
            {
                if (g_dsSound7 != null)
                {
                    g_dsSound7.Volume = volume;
                }
            }
            if (sound == 8)
            {
                if (g_dsSound8 != null)
                {
                    g_dsSound8.Volume = volume;
                }
            }
            if (sound == 9)
            {
                if (g_dsSound9 != null)
                {
                    g_dsSound9.Volume = volume;
                }
            }
            if (sound == 10)
            {
                if (g_dsSound10 != null)
                {
                    // The value lands on the object currently held in g_dsSound10, not on the slot
                    // number. If other code later stores a different object in that field, the new
                    // object does not inherit this volume and keeps its own.
                    g_dsSound10.Volume = volume;
                }
            }
            if (sound == 11)
            {
                if (g_dsSound11 != null)
                {
                    g_dsSound11.Volume = volume;
                }
            }
            if (sound == 12)
            {
                if (g_dsSound12 != null)
                {
                    g_dsSound12.Volume = volume;
                }
            }
            if (sound == 13)
            {
                if (g_dsSound13 != null)
                {
                    g_dsSound13.Volume = volume;
                }
            }
            if (sound == 14)
            {
                if (g_dsSound14 != null)
                {
                    g_dsSound14.Volume = volume;
                }
            }
            if (sound == 15)
            {
                if (g_dsSound15 != null)
                {
                    g_dsSound15.Volume = volume;
                }
            }
            if (sound == 16)
            {
                if (g_dsSound16 != null)
                {
                    g_dsSound16.Volume = volume;
                }
            }
            if (sound == 17)
            {
                if (g_dsSound17 != null)
                {
                    g_dsSound17.Volume = volume;
                }
            }
            if (sound == 18)
            {
                if (g_dsSound18 != null)
                {
                    g_dsSound18.Volume = volume;
                }
            }
            if (sound == 19)
            {
                if (g_dsSound19 != null)
                {
                    g_dsSound19.Volume = volume;
                }
            }
            if (sound == 20)
            {
                if (g_dsSound20 != null)
                {
                    // Repeated calls for the same slot overwrite rather than accumulate.
                    // SoundVolume(20, -100) followed by SoundVolume(20, -400) leaves g_dsSound20
                    // at -400.
                    g_dsSound20.Volume = volume;
                }
            }
            if (sound == 21)
            {
                if (g_dsSound21 != null)
                {
                    g_dsSound21.Volume = volume;
                }
            }
            if (sound == 22)
            {
                if (g_dsSound22 != null)
                {
                    g_dsSound22.Volume = volume;
                }
            }
            if (sound == 23)
            {
                if (g_dsSound23 != null)
                {
                    g_dsSound23.Volume = volume;
                }
            }
            if (sound == 24)
            {
                if (g_dsSound24 != null)
                {
                    g_dsSound24.Volume = volume;
                }
            }
            if (sound == 25)
            {
                if (g_dsSound25 != null)
                {
                    g_dsSound25.Volume = volume;
                }
            }
            if (sound == 26)
            {
                if (g_dsSound26 != null)
                {
                    g_dsSound26.Volume = volume;
                }
            }
            if (sound == 27)
            {
                if (g_dsSound27 != null)
                {
                    g_dsSound27.Volume = volume;
                }
            }
            if (sound == 28)
            {
                if (g_dsSound28 != null)
                {
                    g_dsSound28.Volume = volume;
                }
            }
            if (sound == 29)
            {
                if (g_dsSound29 != null)
                {
                    g_dsSound29.Volume = volume;
                }
            }
            if (sound == 30)
            {
                if (g_dsSound30 != null)
                {
                    g_dsSound30.Volume = volume;
                }
            }
            if (sound == 31)
            {
                if (g_dsSound31 != null)
                {
                    g_dsSound31.Volume = volume;
                }
            }
            if (sound == 32)
            {
                if (g_dsSound32 != null)
                {
                    g_dsSound32.Volume = volume;
                }
            }
            if (sound == 33)
            {
                if (g_dsSound33 != null)
                {
                    g_dsSound33.Volume = volume;
                }
            }
            if (sound == 34)
            {
                if (g_dsSound34 != null)
                {
                    g_dsSound34.Volume = volume;
                }
            }
            if (sound == 35)
            {
                // A slot number that is in range but whose field is null behaves exactly like an
                // out-of-range number: nothing changes and no signal reaches the caller. A caller
                // that needs confirmation has to inspect the field itself.
                if (g_dsSound35 != null)
                {
                    g_dsSound35.Volume = volume;
                }
            }
            if (sound == 36)
            {
                if (g_dsSound36 != null)
                {
                    g_dsSound36.Volume = volume;
                }
            }
            if (sound == 37)
            {
                if (g_dsSound37 != null)
                {
                    g_dsSound37.Volume = volume;
                }
            }
            if (sound == 38)
            {
                if (g_dsSound38 != null)
                {
                    g_dsSound38.Volume = volume;
                }
            }
            if (sound == 39)
            {
                if (g_dsSound39 != null)
                {
                    g_dsSound39.Volume = volume;
                }
            }
            // Each block ties together three names that must stay in step: the number in the test,
            // the field in the null check, and the field in the assignment. Testing 40 but writing
            // a different field would silently send the volume to another slot. A new slot needs
            // both a new block and a matching field.
            if (sound == 40)
            {
                if (g_dsSound40 != null)
                {
                    g_dsSound40.Volume = volume;
                }
            }
            if (sound == 41)
            {
                if (g_dsSound41 != null)
                {
                    g_dsSound41.Volume = volume;
                }
            }
            if (sound == 42)
            {
                if (g_dsSound42 != null)
                {
                    g_dsSound42.Volume = volume;
                }
            }
            if (sound == 43)
            {
                if (g_dsSound43 != null)
                {
                    g_dsSound43.Volume = volume;
                }
            }
            if (sound == 44)
            {
                if (g_dsSound44 != null)
                {
                    g_dsSound44.Volume = volume;
                }
            }
            if (sound == 45)
            {
                if (g_dsSound45 != null)
                {
                    g_dsSound45.Volume = volume;
                }
            }
            if (sound == 46)
            {
                if (g_dsSound46 != null)
                {
                    g_dsSound46.Volume = volume;
                }
            }
            if (sound == 47)
            {
                if (g_dsSound47 != null)
                {
                    g_dsSound47.Volume = volume;
                }
            }
            if (sound == 48)
            {
                if (g_dsSound48 != null)
                {
                    g_dsSound48.Volume = volume;
                }
            }
            if (sound == 49)
            {
                if (g_dsSound49 != null)
                {
                    g_dsSound49.Volume = volume;
                }
            }
            // SoundVolume(50, v) reaches this block only after forty-nine failed comparisons, and
            // the fifty tests below it still run. No test returns early, so every call costs one
            // hundred comparisons whichever slot it names.
            if (sound == 50)
            {
                if (g_dsSound50 != null)
                {
                    g_dsSound50.Volume = volume;
                }
            }
            if (sound == 51)
            {
                if (g_dsSound51 != null)
                {
                    g_dsSound51.Volume = volume;
                }
            }
            if (sound == 52)
            {
                if (g_dsSound52 != null)
                {
                    g_dsSound52.Volume = volume;
                }
            }
            if (sound == 53)
            {
                if (g_dsSound53 != null)
                {
                    g_dsSound53.Volume = volume;
                }
            }
            if (sound == 54)
            {
                if (g_dsSound54 != null)
                {
                    g_dsSound54.Volume = volume;
                }
            }
            if (sound == 55)
            {
                if (g_dsSound55 != null)
                {
                    g_dsSound55.Volume = volume;
                }
            }
            if (sound == 56)
            {
                if (g_dsSound56 != null)
                {
                    g_dsSound56.Volume = volume;
                }
            }
            if (sound == 57)
            {
                if (g_dsSound57 != null)
                {
                    g_dsSound57.Volume = volume;
                }
            }
            if (sound == 58)
            {
                if (g_dsSound58 != null)
                {
                    g_dsSound58.Volume = volume;
                }
            }
            if (sound == 59)
            {
                if (g_dsSound59 != null)
                {
                    // If the Volume setter throws for a given value, the exception leaves
                    // SoundVolume from this point. Since only one test can match, no other slot is
                    // left partly updated.
                    g_dsSound59.Volume = volume;
                }
            }
            if (sound == 60)
            {
                if (g_dsSound60 != null)
                {
                    g_dsSound60.Volume = volume;
                }
            }
            if (sound == 61)
            {
                if (g_dsSound61 != null)
                {
                    g_dsSound61.Volume = volume;
                }
            }
            if (sound == 62)
            {
                if (g_dsSound62 != null)
                {
                    g_dsSound62.Volume = volume;
                }
            }
            if (sound == 63)
            {
                if (g_dsSound63 != null)
                {
                    g_dsSound63.Volume = volume;
                }
            }
            if (sound == 64)
            {
                if (g_dsSound64 != null)
                {
                    g_dsSound64.Volume = volume;
                }
            }
            if (sound == 65)
            {
                if (g_dsSound65 != null)
                {
                    g_dsSound65.Volume = volume;
                }
            }
            if (sound == 66)
            {
                if (g_dsSound66 != null)
                {
                    g_dsSound66.Volume = volume;
                }
            }
            if (sound == 67)
            {
                if (g_dsSound67 != null)
                {
                    g_dsSound67.Volume = volume;
                }
            }
            if (sound == 68)
            {
                if (g_dsSound68 != null)
                {
                    g_dsSound68.Volume = volume;
                }
            }
            if (sound == 69)
            {
                if (g_dsSound69 != null)
                {
                    g_dsSound69.Volume = volume;
                }
            }
            if (sound == 70)
            {
                if (g_dsSound70 != null)
                {
                    g_dsSound70.Volume = volume;
                }
            }
            if (sound == 71)
            {
                if (g_dsSound71 != null)
                {
                    g_dsSound71.Volume = volume;
                }
            }
            if (sound == 72)
            {
                if (g_dsSound72 != null)
                {
                    g_dsSound72.Volume = volume;
                }
            }
            if (sound == 73)
            {
                if (g_dsSound73 != null)
                {
                    g_dsSound73.Volume = volume;
                }
            }
            if (sound == 74)
            {
                if (g_dsSound74 != null)
                {
                    g_dsSound74.Volume = volume;
                }
            }
            if (sound == 75)
            {
                if (g_dsSound75 != null)
                {
                    g_dsSound75.Volume = volume;
                }
            }
            // The order of the blocks gives no priority. The conditions are mutually exclusive, so
            // reordering them would not change which slot is written for any given sound.
            if (sound == 76)
            {
                if (g_dsSound76 != null)
                {
                    g_dsSound76.Volume = volume;
                }
            }
            if (sound == 77)
            {
                if (g_dsSound77 != null)
                {
                    g_dsSound77.Volume = volume;
                }
            }
            if (sound == 78)
            {
                if (g_dsSound78 != null)
                {
                    g_dsSound78.Volume = volume;
                }
            }
            if (sound == 79)
            {
                if (g_dsSound79 != null)
                {
                    g_dsSound79.Volume = volume;
                }
            }
            if (sound == 80)
            {
                if (g_dsSound80 != null)
                {
                    g_dsSound80.Volume = volume;
                }
            }
            if (sound == 81)
            {
                if (g_dsSound81 != null)
                {
                    g_dsSound81.Volume = volume;
                }
            }
            if (sound == 82)
            {
                if (g_dsSound82 != null)
                {
                    g_dsSound82.Volume = volume;
                }
            }
            if (sound == 83)
            {
                if (g_dsSound83 != null)
                {
                    g_dsSound83.Volume = volume;
                }
            }
            if (sound == 84)
            {
                if (g_dsSound84 != null)
                {
                    g_dsSound84.Volume = volume;
                }
            }
            if (sound == 85)
            {
                if (g_dsSound85 != null)
                {
                    g_dsSound85.Volume = volume;
                }
            }
            if (sound == 86)
            {
                if (g_dsSound86 != null)
                {
                    g_dsSound86.Volume = volume;
                }
            }
            if (sound == 87)
            {
                if (g_dsSound87 != null)
                {
                    g_dsSound87.Volume = volume;
                }
            }
            if (sound == 88)
            {
                if (g_dsSound88 != null)
                {
                    // Worked example: SoundVolume(88, 0) writes 0 to g_dsSound88 when it is set.
                    // This method treats 0 like any other integer and gives it no special meaning.
                    g_dsSound88.Volume = volume;
                }
            }
            if (sound == 89)
            {
                if (g_dsSound89 != null)
                {
                    g_dsSound89.Volume = volume;
                }
            }
            if (sound == 90)
            {
                if (g_dsSound90 != null)
                {
                    g_dsSound90.Volume = volume;
                }
            }
            if (sound == 91)
            {
                if (g_dsSound91 != null)
                {
                    g_dsSound91.Volume = volume;
                }
            }
            if (sound == 92)
            {
                if (g_dsSound92 != null)
                {
                    g_dsSound92.Volume = volume;
                }
            }
            if (sound == 93)
            {
                if (g_dsSound93 != null)
                {
                    g_dsSound93.Volume = volume;
                }
            }
            if (sound == 94)
            {
                if (g_dsSound94 != null)
                {
                    g_dsSound94.Volume = volume;
                }
            }
            if (sound == 95)
            {
                if (g_dsSound95 != null)
                {
                    g_dsSound95.Volume = volume;
                }
            }
            if (sound == 96)
            {
                if (g_dsSound96 != null)
                {
                    g_dsSound96.Volume = volume;
                }
            }
            if (sound == 97)
            {
                if (g_dsSound97 != null)
                {
                    g_dsSound97.Volume = volume;
                }
            }
            if (sound == 98)
            {
                if (g_dsSound98 != null)
                {
                    g_dsSound98.Volume = volume;
                }
            }
            if (sound == 99)
            {
                if (g_dsSound99 != null)
                {
                    g_dsSound99.Volume = volume;
                }
            }
            // Slot 100 is the last one handled. Sound 101 or higher fails this test along with all
            // the others and leaves every field as it was.
            if (sound == 100)
            {
                if (g_dsSound100 != null)
                {
                    // After this final possible write, the method ends with no return value. A
                    // caller cannot tell from the call alone whether a slot matched or whether its
                    // field was null.
                    g_dsSound100.Volume = volume;
                }
            }
        }

        /// <summary>
        /// Only stores state into g_3D. It touches no slot and calls nothing, so any effect depends
        /// on other members of Audio that read g_3D.
        /// </summary>
        public void Use3D(bool state)
        {
            // The flag is overwritten, not toggled. Use3D(true) twice leaves g_3D true, and
            // Use3D(false) clears it whatever it held before.
            g_3D = state;
        }
    }
}
