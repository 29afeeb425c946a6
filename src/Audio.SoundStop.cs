/*
 * Stops one of a hundred numbered sound slots chosen by an integer argument. SoundStop compares
 * the argument with each slot number from 1 to 100 in turn and, on a match, calls Stop on the
 * g_dsSound field whose suffix is that number. Those fields are shared state of the Audio form, so
 * whatever code assigns them decides which slots can actually be stopped. A slot whose field is
 * null is skipped silently. A number outside 1 to 100 matches no branch and leaves every slot
 * untouched. The method returns nothing, so a caller cannot tell a real stop from a skip.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
    public partial class Audio : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stops at most one sound per call. The argument is only compared by value, so a caller
        /// may pass any int. Only 1 through 100 inclusive select a slot, and each of those numbers
        /// selects exactly one field. The method reads fields but never assigns them, so calling it
        /// leaves which objects the slots hold unchanged.
        /// </summary>
        public void SoundStop(int sound)
        {
            // These are independent if statements, not an else-if chain or a switch, so every call
            // evaluates all 100 comparisons even after one has matched. Because all the literals
            // differ, at most one block body runs. For sound 1 this block runs and the other 99
            // tests fail.
            if (sound == 1)
            {
                // The null test lets SoundStop be called for a slot that was never assigned, or
                // was set back to null, without throwing NullReferenceException. Nothing else
                // happens in that case.
                if (g_dsSound1 != null)
                {
                    // The field is not cleared after Stop, so a later call with 1 reaches the same
                    // object again and calls Stop on it once more.
                    g_dsSound1.Stop();
                }
            }

            // A call with sound 2 fails the test for 1 above and matches here. It then still
            // evaluates the 98 remaining comparisons, none of which can be true.
            if (sound == 2)
            {
                if (g_dsSound2 != null)
                {
                    g_dsSound2.Stop();
                }
            }

            if (sound == 3)
            {
                if (g_dsSound3 != null)
                {
                    g_dsSound3.Stop();
                }
            }

            if (sound == 4)
            {
                if (g_dsSound4 != null)
                {
                    g_dsSound4.Stop();
                }
            }

            // Each block tests equality against one literal, so the order of the blocks does not
            // decide which field is stopped. Reordering them would change only how many
            // comparisons run before the match, not the result.
            if (sound == 5)
            {
                if (g_dsSound5 != null)
                {
                    g_dsSound5.Stop();
                }
            }

            if (sound == 6)
            {
                if (g_dsSound6 != null)
                {
                    g_dsSound6.Stop();
                }
            }

            if (sound == 7)
            {
                if (g_dsSound7 != null)
                {
                    g_dsSound7.Stop();
                }
            }

            if (sound == 8)
            {
                if (g_dsSound8 != null)
                {
                    g_dsSound8.Stop();
                }
            }

            // For sound 9, tests 1 through 8 fail and this one matches. If g_dsSound9 is null, the
            // call still ends with no effect. A valid slot number therefore does not guarantee
            // that anything was stopped.
            if (sound == 9)
            {
                if (g_dsSound9 != null)
                {
                    g_dsSound9.Stop();
                }
            }

            if (sound == 10)
            {
                if (g_dsSound10 != null)
                {
                    g_dsSound10.Stop();
                }
            }

            if (sound == 11)
            {
                if (g_dsSound11 != null)
                {
                    g_dsSound11.Stop();
                }
            }

            if (sound == 12)
            {
                if (g_dsSound12 != null)
                {
                    g_dsSound12.Stop();
                }
            }

            if (sound == 13)
            {
                if (g_dsSound13 != null)
                {
                    g_dsSound13.Stop();
                }
            }

            if (sound == 14)
            {
                if (g_dsSound14 != null)
                {
                    g_dsSound14.Stop();
                }
            }

            // Stopping one slot never touches another. A call with 15 stops only g_dsSound15, even
            // if other slots hold playing sounds, so stopping several sounds takes one call per
            // slot number.
            if (sound == 15)
            {
                if (g_dsSound15 != null)
                {
                    g_dsSound15.Stop();
                }
            }

            if (sound == 16)
            {
                if (g_dsSound16 != null)
                {
                    g_dsSound16.Stop();
                }
            }

            if (sound == 17)
            {
                if (g_dsSound17 != null)
                {
                    g_dsSound17.Stop();
                }
            }

            if (sound == 18)
            {
                if (g_dsSound18 != null)
                {
                    g_dsSound18.Stop();
                }
            }

            if (sound == 19)
            {
                if (g_dsSound19 != null)
                {
                    g_dsSound19.Stop();
                }
            }

            if (sound == 20)
            {
                if (g_dsSound20 != null)
                {
                    g_dsSound20.Stop();
                }
            }

            if (sound == 21)
            {
                if (g_dsSound21 != null)
                {
                    g_dsSound21.Stop();
                }
            }

            if (sound == 22)
            {
                if (g_dsSound22 != null)
                {
                    g_dsSound22.Stop();
                }
            }

            if (sound == 23)
            {
                if (g_dsSound23 != null)
                {
                    g_dsSound23.Stop();
                }
            }

            if (sound == 24)
            {
                if (g_dsSound24 != null)
                {
                    g_dsSound24.Stop();
                }
            }

            // The literal in the test and the suffix of the field inside the block must stay
            // equal. If they drifted apart, say testing 25 while stopping g_dsSound26, a request
            // for slot 25 would stop slot 26, and no call could reach g_dsSound25.
            if (sound == 25)
            {
                if (g_dsSound25 != null)
                {
                    g_dsSound25.Stop();
                }
            }

            if (sound == 26)
            {
                if (g_dsSound26 != null)
                {
                    g_dsSound26.Stop();
                }
            }

            if (sound == 27)
            {
                if (g_dsSound27 != null)
                {
                    g_dsSound27.Stop();
                }
            }

            if (sound == 28)
            {
                if (g_dsSound28 != null)
                {
                    g_dsSound28.Stop();
                }
            }

            if (sound == 29)
            {
                if (g_dsSound29 != null)
                {
                    g_dsSound29.Stop();
                }
            }

            if (sound == 30)
            {
                if (g_dsSound30 != null)
                {
                    g_dsSound30.Stop();
                }
            }

            if (sound == 31)
            {
                if (g_dsSound31 != null)
                {
                    g_dsSound31.Stop();
                }
            }

            if (sound == 32)
            {
                if (g_dsSound32 != null)
                {
                    g_dsSound32.Stop();
                }
            }

            if (sound == 33)
            {
                if (g_dsSound33 != null)
                {
                    g_dsSound33.Stop();
                }
            }

            if (sound == 34)
            {
                if (g_dsSound34 != null)
                {
                    g_dsSound34.Stop();
                }
            }

            if (sound == 35)
            {
                if (g_dsSound35 != null)
                {
                    g_dsSound35.Stop();
                }
            }

            if (sound == 36)
            {
                if (g_dsSound36 != null)
                {
                    g_dsSound36.Stop();
                }
            }

            if (sound == 37)
            {
                if (g_dsSound37 != null)
                {
                    g_dsSound37.Stop();
                }
            }

            if (sound == 38)
            {
                if (g_dsSound38 != null)
                {
                    g_dsSound38.Stop();
                }
            }

            if (sound == 39)
            {
                if (g_dsSound39 != null)
                {
                    g_dsSound39.Stop();
                }
            }

            if (sound == 40)
            {
                if (g_dsSound40 != null)
                {
                    g_dsSound40.Stop();
                }
            }

            // Past the midpoint the cost of a call is unchanged. A call with 41 still runs all 100
            // comparisons, the same as a call with 1 or with an out-of-range value, because no
            // block returns early.
            if (sound == 41)
            {
                if (g_dsSound41 != null)
                {
                    g_dsSound41.Stop();
                }
            }

            if (sound == 42)
            {
                if (g_dsSound42 != null)
                {
                    g_dsSound42.Stop();
                }
            }

            if (sound == 43)
            {
                if (g_dsSound43 != null)
                {
                    g_dsSound43.Stop();
                }
            }

            if (sound == 44)
            {
                if (g_dsSound44 != null)
                {
                    g_dsSound44.Stop();
                }
            }

            if (sound == 45)
            {
                if (g_dsSound45 != null)
                {
                    g_dsSound45.Stop();
                }
            }

            if (sound == 46)
            {
                if (g_dsSound46 != null)
                {
                    g_dsSound46.Stop();
                }
            }

            if (sound == 47)
            {
                if (g_dsSound47 != null)
                {
                    g_dsSound47.Stop();
                }
            }

            if (sound == 48)
            {
                if (g_dsSound48 != null)
                {
                    g_dsSound48.Stop();
                }
            }

            if (sound == 49)
            {
                if (g_dsSound49 != null)
                {
                    g_dsSound49.Stop();
                }
            }

            if (sound == 50)
            {
                if (g_dsSound50 != null)
                {
                    g_dsSound50.Stop();
                }
            }

            if (sound == 51)
            {
                if (g_dsSound51 != null)
                {
                    g_dsSound51.Stop();
                }
            }

            if (sound == 52)
            {
                if (g_dsSound52 != null)
                {
                    g_dsSound52.Stop();
                }
            }

            if (sound == 53)
            {
                if (g_dsSound53 != null)
                {
                    g_dsSound53.Stop();
                }
            }

            if (sound == 54)
            {
                if (g_dsSound54 != null)
                {
                    g_dsSound54.Stop();
                }
            }

            if (sound == 55)
            {
                if (g_dsSound55 != null)
                {
                    g_dsSound55.Stop();
                }
            }

            // The null check runs per slot at call time. A field that is assigned later therefore
            // becomes stoppable from then on, with no change needed here.
            if (sound == 56)
            {
                if (g_dsSound56 != null)
                {
                    g_dsSound56.Stop();
                }
            }

            if (sound == 57)
            {
                if (g_dsSound57 != null)
                {
                    g_dsSound57.Stop();
                }
            }

            if (sound == 58)
            {
                if (g_dsSound58 != null)
                {
                    g_dsSound58.Stop();
                }
            }

            if (sound == 59)
            {
                if (g_dsSound59 != null)
                {
                    g_dsSound59.Stop();
                }
            }

            if (sound == 60)
            {
                if (g_dsSound60 != null)
                {
                    g_dsSound60.Stop();
                }
            }

            if (sound == 61)
            {
                if (g_dsSound61 != null)
                {
                    g_dsSound61.Stop();
                }
            }

            if (sound == 62)
            {
                if (g_dsSound62 != null)
                {
                    g_dsSound62.Stop();
                }
            }

            if (sound == 63)
            {
                if (g_dsSound63 != null)
                {
                    g_dsSound63.Stop();
                }
            }

            if (sound == 64)
            {
                if (g_dsSound64 != null)
                {
                    g_dsSound64.Stop();
                }
            }

            if (sound == 65)
            {
                if (g_dsSound65 != null)
                {
                    g_dsSound65.Stop();
                }
            }

            if (sound == 66)
            {
                if (g_dsSound66 != null)
                {
                    g_dsSound66.Stop();
                }
            }

            if (sound == 67)
            {
                if (g_dsSound67 != null)
                {
                    g_dsSound67.Stop();
                }
            }

            if (sound == 68)
            {
                if (g_dsSound68 != null)
                {
                    g_dsSound68.Stop();
                }
            }

            if (sound == 69)
            {
                if (g_dsSound69 != null)
                {
                    g_dsSound69.Stop();
                }
            }

            if (sound == 70)
            {
                if (g_dsSound70 != null)
                {
                    g_dsSound70.Stop();
                }
            }

            if (sound == 71)
            {
                if (g_dsSound71 != null)
                {
                    g_dsSound71.Stop();
                }
            }

            if (sound == 72)
            {
                if (g_dsSound72 != null)
                {
                    g_dsSound72.Stop();
                }
            }

            // Two calls in a row with 73 both reach this block and call Stop on the same object
            // twice. Nothing here records that the slot was already stopped.
            if (sound == 73)
            {
                if (g_dsSound73 != null)
                {
                    g_dsSound73.Stop();
                }
            }

            if (sound == 74)
            {
                if (g_dsSound74 != null)
                {
                    g_dsSound74.Stop();
                }
            }

            if (sound == 75)
            {
                if (g_dsSound75 != null)
                {
                    g_dsSound75.Stop();
                }
            }

            if (sound == 76)
            {
                if (g_dsSound76 != null)
                {
                    g_dsSound76.Stop();
                }
            }

            if (sound == 77)
            {
                if (g_dsSound77 != null)
                {
                    g_dsSound77.Stop();
                }
            }

            if (sound == 78)
            {
                if (g_dsSound78 != null)
                {
                    g_dsSound78.Stop();
                }
            }

            if (sound == 79)
            {
                if (g_dsSound79 != null)
                {
                    g_dsSound79.Stop();
                }
            }

            if (sound == 80)
            {
                if (g_dsSound80 != null)
                {
                    g_dsSound80.Stop();
                }
            }

            if (sound == 81)
            {
                if (g_dsSound81 != null)
                {
                    g_dsSound81.Stop();
                }
            }

            if (sound == 82)
            {
                if (g_dsSound82 != null)
                {
                    g_dsSound82.Stop();
                }
            }

            if (sound == 83)
            {
                if (g_dsSound83 != null)
                {
                    g_dsSound83.Stop();
                }
            }

            if (sound == 84)
            {
                if (g_dsSound84 != null)
                {
                    g_dsSound84.Stop();
                }
            }

            if (sound == 85)
            {
                if (g_dsSound85 != null)
                {
                    g_dsSound85.Stop();
                }
            }

            if (sound == 86)
            {
                if (g_dsSound86 != null)
                {
                    g_dsSound86.Stop();
                }
            }

            if (sound == 87)
            {
                if (g_dsSound87 != null)
                {
                    g_dsSound87.Stop();
                }
            }

            if (sound == 88)
            {
                if (g_dsSound88 != null)
                {
                    g_dsSound88.Stop();
                }
            }

            // Slot 89 is handled exactly like slot 1. No range of slots behaves differently, so a
            // sound's position in this list means nothing beyond its number.
            if (sound == 89)
            {
                if (g_dsSound89 != null)
                {
                    g_dsSound89.Stop();
                }
            }

            if (sound == 90)
            {
                if (g_dsSound90 != null)
                {
                    g_dsSound90.Stop();
                }
            }

            if (sound == 91)
            {
                if (g_dsSound91 != null)
                {
                    g_dsSound91.Stop();
                }
            }

            if (sound == 92)
            {
                if (g_dsSound92 != null)
                {
                    g_dsSound92.Stop();
                }
            }

            if (sound == 93)
            {
                if (g_dsSound93 != null)
                {
                    g_dsSound93.Stop();
                }
            }

            if (sound == 94)
            {
                if (g_dsSound94 != null)
                {
                    g_dsSound94.Stop();
                }
            }

            if (sound == 95)
            {
                if (g_dsSound95 != null)
                {
                    g_dsSound95.Stop();
                }
            }

            if (sound == 96)
            {
                if (g_dsSound96 != null)
                {
                    g_dsSound96.Stop();
                }
            }

            if (sound == 97)
            {
                if (g_dsSound97 != null)
                {
                    g_dsSound97.Stop();
                }
            }

            // Adding a slot 101 would need a new block like this one as well as a new field. The
            // method has no general lookup that would reach a higher-numbered field on its own.
            if (sound == 98)
            {
                if (g_dsSound98 != null)
                {
                    g_dsSound98.Stop();
                }
            }

            if (sound == 99)
            {
                if (g_dsSound99 != null)
                {
                    g_dsSound99.Stop();
                }
            }

            // This is the highest slot number handled. A call with 101, 0 or any negative value
            // falls through all 100 tests, including this one, and returns without stopping
            // anything or reporting the miss.
            if (sound == 100)
            {
                if (g_dsSound100 != null)
                {
                    // Stop is called outside any try block, so an exception it throws propagates
                    // straight to the caller of SoundStop. The remaining comparisons are then
                    // skipped, though none of them could have matched anyway.
                    g_dsSound100.Stop();
                }
            }
        }
    }
}
