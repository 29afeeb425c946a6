/*
 * Stops and releases one numbered sound slot of the Audio form, one of the fields g_dsSound1
 * through g_dsSound100, and clears that field so the slot reads as empty. The caller passes the
 * slot number, and the method maps it to the field with the same numeric suffix. Each slot goes
 * through the same three steps in a fixed order: stop playback, dispose the object, then set the
 * field to null. Slots that are already null and numbers outside 1 to 100 are passed over without
 * any error, so the method can be called again for the same slot at no risk.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
	public partial class Audio : System.Windows.Forms.Form
	{
		/// <summary>
		/// The sound argument is a 1-based slot number, not an index into a collection. The method
		/// returns nothing, so the caller can't tell whether a slot was actually released or
		/// whether it was already empty. Only the slot named by the argument is touched, and all
		/// other slots keep playing. To release every slot, a caller has to invoke this once for
		/// each number from 1 to 100.
		/// </summary>
		public void SoundClose(int sound)
		{
			// The hundred tests are separate if statements, not an else-if chain, so every
			// comparison is evaluated on each call. Because they all compare the same unchanged
			// argument against distinct constants, at most one body can run.
			if (sound == 1)
			{
				// The null guard covers a slot that was never filled or has already been closed.
				// Without it, Stop would be called on a null field and throw a
				// NullReferenceException.
				if (g_dsSound1 != null)
				{
					// Playback is halted while the object is still valid, before Dispose releases
					// it.
					g_dsSound1.Stop();
					g_dsSound1.Dispose();
					// Clearing the field makes any later null test on it, including the guard
					// above, treat the slot as free. It also drops this form's reference to the
					// disposed object.
					g_dsSound1 = null;	
				}
			}
			// The mapping from number to field is one-to-one. sound = 2 reaches only g_dsSound2
			// and never touches a neighbouring slot.
			if (sound == 2)
			{
				if (g_dsSound2 != null)
				{
					g_dsSound2.Stop();
					g_dsSound2.Dispose();
					g_dsSound2 = null;
				}
			}
			if (sound == 3)
			{
				if (g_dsSound3 != null)
				{
					g_dsSound3.Stop();
					g_dsSound3.Dispose();
					g_dsSound3 = null;
				}
			}
			if (sound == 4)
			{
				if (g_dsSound4 != null)
				{
					g_dsSound4.Stop();
					g_dsSound4.Dispose();
					g_dsSound4 = null;
				}
			}
			// Worked trace for sound = 5: the tests for 1 through 4 fail, this test matches, and
			// g_dsSound5 is stopped, disposed and set to null. The tests for 6 through 100 then
			// fail. A second call with 5 matches here again, finds the field null and leaves
			// without doing anything.
			if (sound == 5)
			{
				if (g_dsSound5 != null)
				{
					g_dsSound5.Stop();
					g_dsSound5.Dispose();
					g_dsSound5 = null;
				}
			}
			if (sound == 6)
			{
				if (g_dsSound6 != null)
				{
					g_dsSound6.Stop();
					g_dsSound6.Dispose();
					g_dsSound6 = null;
				}
			}
			if (sound == 7)
			{
				if (g_dsSound7 != null)
				{
					g_dsSound7.Stop();
					g_dsSound7.Dispose();
					g_dsSound7 = null;
				}
			}
			if (sound == 8)
			{
				if (g_dsSound8 != null)
				{
					g_dsSound8.Stop();
					g_dsSound8.Dispose();
					g_dsSound8 = null;
				}
			}
			if (sound == 9)
			{
				if (g_dsSound9 != null)
				{
					g_dsSound9.Stop();
					g_dsSound9.Dispose();
					g_dsSound9 = null;
				}
			}
			if (sound == 10)
			{
				if (g_dsSound10 != null)
				{
					g_dsSound10.Stop();
					g_dsSound10.Dispose();
					g_dsSound10 = null;
				}
			}
			// If Stop or Dispose throws, the exception leaves the method and the null assignment
			// below is skipped. The field then still holds the object, so a later call for slot 11
			// will try to stop and dispose it again.
			if (sound == 11)
			{
				if (g_dsSound11 != null)
				{
					g_dsSound11.Stop();
					g_dsSound11.Dispose();
					g_dsSound11 = null;
				}
			}
			if (sound == 12)
			{
				if (g_dsSound12 != null)
				{
					g_dsSound12.Stop();
					g_dsSound12.Dispose();
					g_dsSound12 = null;
				}
			}
			if (sound == 13)
			{
				if (g_dsSound13 != null)
				{
					g_dsSound13.Stop();
					g_dsSound13.Dispose();
					g_dsSound13 = null;
				}
			}
			if (sound == 14)
			{
				if (g_dsSound14 != null)
				{
					g_dsSound14.Stop();
					g_dsSound14.Dispose();
					g_dsSound14 = null;
				}
			}
			if (sound == 15)
			{
				if (g_dsSound15 != null)
				{
					g_dsSound15.Stop();
					g_dsSound15.Dispose();
					g_dsSound15 = null;
				}
			}
			if (sound == 16)
			{
				if (g_dsSound16 != null)
				{
					g_dsSound16.Stop();
					g_dsSound16.Dispose();
					g_dsSound16 = null;
				}
			}
			if (sound == 17)
			{
				if (g_dsSound17 != null)
				{
					g_dsSound17.Stop();
					g_dsSound17.Dispose();
					g_dsSound17 = null;
				}
			}
			if (sound == 18)
			{
				if (g_dsSound18 != null)
				{
					g_dsSound18.Stop();
					g_dsSound18.Dispose();
					g_dsSound18 = null;
				}
			}
			if (sound == 19)
			{
				if (g_dsSound19 != null)
				{
					g_dsSound19.Stop();
					g_dsSound19.Dispose();
					g_dsSound19 = null;
				}
			}
			if (sound == 20)
			{
				if (g_dsSound20 != null)
				{
					g_dsSound20.Stop();
					g_dsSound20.Dispose();
					g_dsSound20 = null;
				}
			}
			if (sound == 21)
			{
				if (g_dsSound21 != null)
				{
					g_dsSound21.Stop();
					g_dsSound21.Dispose();
					g_dsSound21 = null;
				}
			}
			// No block exists for zero or negative numbers. For example, sound = 0 or sound = -3
			// fails all hundred tests and changes no field.
			if (sound == 22)
			{
				if (g_dsSound22 != null)
				{
					g_dsSound22.Stop();
					g_dsSound22.Dispose();
					g_dsSound22 = null;
				}
			}
			if (sound == 23)
			{
				if (g_dsSound23 != null)
				{
					g_dsSound23.Stop();
					g_dsSound23.Dispose();
					g_dsSound23 = null;
				}
			}
			if (sound == 24)
			{
				if (g_dsSound24 != null)
				{
					g_dsSound24.Stop();
					g_dsSound24.Dispose();
					g_dsSound24 = null;
				}
			}
			if (sound == 25)
			{
				if (g_dsSound25 != null)
				{
					g_dsSound25.Stop();
					g_dsSound25.Dispose();
					g_dsSound25 = null;
				}
			}
			if (sound == 26)
			{
				if (g_dsSound26 != null)
				{
					g_dsSound26.Stop();
					g_dsSound26.Dispose();
					g_dsSound26 = null;
				}
			}
			if (sound == 27)
			{
				if (g_dsSound27 != null)
				{
					g_dsSound27.Stop();
					g_dsSound27.Dispose();
					g_dsSound27 = null;
				}
			}
			if (sound == 28)
			{
				if (g_dsSound28 != null)
				{
					g_dsSound28.Stop();
					g_dsSound28.Dispose();
					g_dsSound28 = null;
				}
			}
			if (sound == 29)
			{
				if (g_dsSound29 != null)
				{
					g_dsSound29.Stop();
					g_dsSound29.Dispose();
					g_dsSound29 = null;
				}
			}
			if (sound == 30)
			{
				if (g_dsSound30 != null)
				{
					g_dsSound30.Stop();
					g_dsSound30.Dispose();
					g_dsSound30 = null;
				}
			}
			if (sound == 31)
			{
				if (g_dsSound31 != null)
				{
					g_dsSound31.Stop();
					g_dsSound31.Dispose();
					g_dsSound31 = null;
				}
			}
			if (sound == 32)
			{
				if (g_dsSound32 != null)
				{
					g_dsSound32.Stop();
					g_dsSound32.Dispose();
					g_dsSound32 = null;
				}
			}
			if (sound == 33)
			{
				if (g_dsSound33 != null)
				{
					g_dsSound33.Stop();
					g_dsSound33.Dispose();
					g_dsSound33 = null;
				}
			}
			if (sound == 34)
			{
				if (g_dsSound34 != null)
				{
					g_dsSound34.Stop();
					g_dsSound34.Dispose();
					g_dsSound34 = null;
				}
			}
			if (sound == 35)
			{
				if (g_dsSound35 != null)
				{
					g_dsSound35.Stop();
					g_dsSound35.Dispose();
					g_dsSound35 = null;
				}
			}
			if (sound == 36)
			{
				if (g_dsSound36 != null)
				{
					g_dsSound36.Stop();
					g_dsSound36.Dispose();
					g_dsSound36 = null;
				}
			}
			if (sound == 37)
			{
				if (g_dsSound37 != null)
				{
					g_dsSound37.Stop();
					g_dsSound37.Dispose();
					// Each block names its field directly. A field that is renamed or renumbered
					// must be changed in all three lines of its block and in the guard, or a
					// different slot will be released.
					g_dsSound37 = null;
				}
			}
			if (sound == 38)
			{
				if (g_dsSound38 != null)
				{
					g_dsSound38.Stop();
					g_dsSound38.Dispose();
					g_dsSound38 = null;
				}
			}
			if (sound == 39)
			{
				if (g_dsSound39 != null)
				{
					g_dsSound39.Stop();
					g_dsSound39.Dispose();
					g_dsSound39 = null;
				}
			}
			if (sound == 40)
			{
				if (g_dsSound40 != null)
				{
					g_dsSound40.Stop();
					g_dsSound40.Dispose();
					g_dsSound40 = null;
				}
			}
			if (sound == 41)
			{
				if (g_dsSound41 != null)
				{
					g_dsSound41.Stop();
					g_dsSound41.Dispose();
					g_dsSound41 = null;
				}
			}
			if (sound == 42)
			{
				if (g_dsSound42 != null)
				{
					g_dsSound42.Stop();
					g_dsSound42.Dispose();
					g_dsSound42 = null;
				}
			}
			if (sound == 43)
			{
				if (g_dsSound43 != null)
				{
					g_dsSound43.Stop();
					g_dsSound43.Dispose();
					g_dsSound43 = null;
				}
			}
			if (sound == 44)
			{
				if (g_dsSound44 != null)
				{
					g_dsSound44.Stop();
					g_dsSound44.Dispose();
					g_dsSound44 = null;
				}
			}
			if (sound == 45)
			{
				if (g_dsSound45 != null)
				{
					g_dsSound45.Stop();
					g_dsSound45.Dispose();
					g_dsSound45 = null;
				}
			}
			if (sound == 46)
			{
				if (g_dsSound46 != null)
				{
					g_dsSound46.Stop();
					g_dsSound46.Dispose();
					g_dsSound46 = null;
				}
			}
			if (sound == 47)
			{
				if (g_dsSound47 != null)
				{
					g_dsSound47.Stop();
					g_dsSound47.Dispose();
					g_dsSound47 = null;
				}
			}
			if (sound == 48)
			{
				if (g_dsSound48 != null)
				{
					g_dsSound48.Stop();
					g_dsSound48.Dispose();
					g_dsSound48 = null;
				}
			}
			if (sound == 49)
			{
				if (g_dsSound49 != null)
				{
					g_dsSound49.Stop();
					g_dsSound49.Dispose();
					g_dsSound49 = null;
				}
			}
			// Slot 50 works the same way as every other slot: it is matched by its exact number,
			// and its guard, stop, dispose and clear steps apply only to g_dsSound50.
			if (sound == 50)
			{
				if (g_dsSound50 != null)
				{
					g_dsSound50.Stop();
					g_dsSound50.Dispose();
					g_dsSound50 = null;
				}
			}
			if (sound == 51)
			{
				if (g_dsSound51 != null)
				{
					g_dsSound51.Stop();
					g_dsSound51.Dispose();
					g_dsSound51 = null;
				}
			}
			if (sound == 52)
			{
				if (g_dsSound52 != null)
				{
					g_dsSound52.Stop();
					g_dsSound52.Dispose();
					g_dsSound52 = null;
				}
			}
			if (sound == 53)
			{
				if (g_dsSound53 != null)
				{
					g_dsSound53.Stop();
					g_dsSound53.Dispose();
					g_dsSound53 = null;
				}
			}
			if (sound == 54)
			{
				if (g_dsSound54 != null)
				{
					g_dsSound54.Stop();
					g_dsSound54.Dispose();
					g_dsSound54 = null;
				}
			}
			if (sound == 55)
			{
				if (g_dsSound55 != null)
				{
					g_dsSound55.Stop();
					g_dsSound55.Dispose();
					g_dsSound55 = null;
				}
			}
			if (sound == 56)
			{
				if (g_dsSound56 != null)
				{
					g_dsSound56.Stop();
					g_dsSound56.Dispose();
					g_dsSound56 = null;
				}
			}
			if (sound == 57)
			{
				if (g_dsSound57 != null)
				{
					g_dsSound57.Stop();
					g_dsSound57.Dispose();
					g_dsSound57 = null;
				}
			}
			if (sound == 58)
			{
				if (g_dsSound58 != null)
				{
					g_dsSound58.Stop();
					g_dsSound58.Dispose();
					g_dsSound58 = null;
				}
			}
			if (sound == 59)
			{
				if (g_dsSound59 != null)
				{
					g_dsSound59.Stop();
					g_dsSound59.Dispose();
					g_dsSound59 = null;
				}
			}
			if (sound == 60)
			{
				if (g_dsSound60 != null)
				{
					g_dsSound60.Stop();
					g_dsSound60.Dispose();
					g_dsSound60 = null;
				}
			}
			if (sound == 61)
			{
				if (g_dsSound61 != null)
				{
					g_dsSound61.Stop();
					g_dsSound61.Dispose();
					g_dsSound61 = null;
				}
			}
			// Adding a slot beyond 100 takes a new field and a new block like this one. A number
			// that has no block is ignored silently rather than reported.
			if (sound == 62)
			{
				if (g_dsSound62 != null)
				{
					g_dsSound62.Stop();
					g_dsSound62.Dispose();
					g_dsSound62 = null;
				}
			}
			if (sound == 63)
			{
				if (g_dsSound63 != null)
				{
					g_dsSound63.Stop();
					g_dsSound63.Dispose();
					g_dsSound63 = null;
				}
			}
			if (sound == 64)
			{
				if (g_dsSound64 != null)
				{
					g_dsSound64.Stop();
					g_dsSound64.Dispose();
					g_dsSound64 = null;
				}
			}
			if (sound == 65)
			{
				if (g_dsSound65 != null)
				{
					g_dsSound65.Stop();
					g_dsSound65.Dispose();
					g_dsSound65 = null;
				}
			}
			if (sound == 66)
			{
				if (g_dsSound66 != null)
				{
					g_dsSound66.Stop();
					g_dsSound66.Dispose();
					g_dsSound66 = null;
				}
			}
			if (sound == 67)
			{
				if (g_dsSound67 != null)
				{
					g_dsSound67.Stop();
					g_dsSound67.Dispose();
					g_dsSound67 = null;
				}
			}
			if (sound == 68)
			{
				if (g_dsSound68 != null)
				{
					g_dsSound68.Stop();
					g_dsSound68.Dispose();
					g_dsSound68 = null;
				}
			}
			if (sound == 69)
			{
				if (g_dsSound69 != null)
				{
					g_dsSound69.Stop();
					g_dsSound69.Dispose();
					g_dsSound69 = null;
				}
			}
			if (sound == 70)
			{
				if (g_dsSound70 != null)
				{
					g_dsSound70.Stop();
					g_dsSound70.Dispose();
					g_dsSound70 = null;
				}
			}
			if (sound == 71)
			{
				if (g_dsSound71 != null)
				{
					g_dsSound71.Stop();
					g_dsSound71.Dispose();
					g_dsSound71 = null;
				}
			}
			if (sound == 72)
			{
				if (g_dsSound72 != null)
				{
					g_dsSound72.Stop();
					g_dsSound72.Dispose();
					g_dsSound72 = null;
				}
			}
			if (sound == 73)
			{
				if (g_dsSound73 != null)
				{
					g_dsSound73.Stop();
					g_dsSound73.Dispose();
					g_dsSound73 = null;
				}
			}
			if (sound == 74)
			{
				if (g_dsSound74 != null)
				{
					g_dsSound74.Stop();
					g_dsSound74.Dispose();
					g_dsSound74 = null;
				}
			}
			if (sound == 75)
			{
				if (g_dsSound75 != null)
				{
					g_dsSound75.Stop();
					g_dsSound75.Dispose();
					g_dsSound75 = null;
				}
			}
			if (sound == 76)
			{
				if (g_dsSound76 != null)
				{
					g_dsSound76.Stop();
					g_dsSound76.Dispose();
					g_dsSound76 = null;
				}
			}
			if (sound == 77)
			{
				if (g_dsSound77 != null)
				{
					g_dsSound77.Stop();
					g_dsSound77.Dispose();
					g_dsSound77 = null;
				}
			}
			if (sound == 78)
			{
				if (g_dsSound78 != null)
				{
					g_dsSound78.Stop();
					g_dsSound78.Dispose();
					g_dsSound78 = null;
				}
			}
			if (sound == 79)
			{
				if (g_dsSound79 != null)
				{
					g_dsSound79.Stop();
					g_dsSound79.Dispose();
					g_dsSound79 = null;
				}
			}
			if (sound == 80)
			{
				if (g_dsSound80 != null)
				{
					g_dsSound80.Stop();
					g_dsSound80.Dispose();
					g_dsSound80 = null;
				}
			}
			if (sound == 81)
			{
				if (g_dsSound81 != null)
				{
					g_dsSound81.Stop();
					g_dsSound81.Dispose();
					g_dsSound81 = null;
				}
			}
			if (sound == 82)
			{
				if (g_dsSound82 != null)
				{
					g_dsSound82.Stop();
					g_dsSound82.Dispose();
					g_dsSound82 = null;
				}
			}
			if (sound == 83)
			{
				if (g_dsSound83 != null)
				{
					g_dsSound83.Stop();
					g_dsSound83.Dispose();
					g_dsSound83 = null;
				}
			}
			if (sound == 84)
			{
				if (g_dsSound84 != null)
				{
					g_dsSound84.Stop();
					g_dsSound84.Dispose();
					g_dsSound84 = null;
				}
			}
			if (sound == 85)
			{
				if (g_dsSound85 != null)
				{
					g_dsSound85.Stop();
					g_dsSound85.Dispose();
					g_dsSound85 = null;
				}
			}
			if (sound == 86)
			{
				if (g_dsSound86 != null)
				{
					g_dsSound86.Stop();
					g_dsSound86.Dispose();
					g_dsSound86 = null;
				}
			}
			if (sound == 87)
			{
				if (g_dsSound87 != null)
				{
					g_dsSound87.Stop();
					g_dsSound87.Dispose();
					g_dsSound87 = null;
				}
			}
			if (sound == 88)
			{
				if (g_dsSound88 != null)
				{
					g_dsSound88.Stop();
					g_dsSound88.Dispose();
					g_dsSound88 = null;
				}
			}
			if (sound == 89)
			{
				if (g_dsSound89 != null)
				{
					g_dsSound89.Stop();
					g_dsSound89.Dispose();
					g_dsSound89 = null;
				}
			}
			if (sound == 90)
			{
				if (g_dsSound90 != null)
				{
					g_dsSound90.Stop();
					g_dsSound90.Dispose();
					g_dsSound90 = null;
				}
			}
			if (sound == 91)
			{
				if (g_dsSound91 != null)
				{
					g_dsSound91.Stop();
					g_dsSound91.Dispose();
					g_dsSound91 = null;
				}
			}
			if (sound == 92)
			{
				if (g_dsSound92 != null)
				{
					g_dsSound92.Stop();
					g_dsSound92.Dispose();
					g_dsSound92 = null;
				}
			}
			if (sound == 93)
			{
				if (g_dsSound93 != null)
				{
					g_dsSound93.Stop();
					g_dsSound93.Dispose();
					g_dsSound93 = null;
				}
			}
			if (sound == 94)
			{
				if (g_dsSound94 != null)
				{
					g_dsSound94.Stop();
					g_dsSound94.Dispose();
					g_dsSound94 = null;
				}
			}
			if (sound == 95)
			{
				if (g_dsSound95 != null)
				{
					g_dsSound95.Stop();
					g_dsSound95.Dispose();
					g_dsSound95 = null;
				}
			}
			if (sound == 96)
			{
				if (g_dsSound96 != null)
				{
					g_dsSound96.Stop();
					g_dsSound96.Dispose();
					g_dsSound96 = null;
				}
			}
			if (sound == 97)
			{
				if (g_dsSound97 != null)
				{
					g_dsSound97.Stop();
					g_dsSound97.Dispose();
					g_dsSound97 = null;
				}
			}
			if (sound == 98)
			{
				if (g_dsSound98 != null)
				{
					g_dsSound98.Stop();
					g_dsSound98.Dispose();
					g_dsSound98 = null;
				}
			}
			if (sound == 99)
			{
				if (g_dsSound99 != null)
				{
					g_dsSound99.Stop();
					g_dsSound99.Dispose();
					g_dsSound99 = null;
				}
			}
			// This is the highest slot handled. sound = 101 or any larger value falls through
			// every test, including this one, and the method returns with all fields unchanged.
			if (sound == 100)
			{
				if (g_dsSound100 != null)
				{
					g_dsSound100.Stop();
					g_dsSound100.Dispose();
					g_dsSound100 = null;
				}
			}
		}
	}
}
