/*
 * Moves one of the form's numbered sound fields, g_dsSound1 through g_dsSound100, back to position
 * 0, chosen by the integer passed to SoundRewind. Each value from 1 to 100 has its own condition,
 * which pairs the number with the field of the same suffix and requires that field to be non-null
 * before SetCurrentPosition(0) is called. The only state that changes is the chosen field's
 * position, and calls need no particular order. A number with no field, or a field that is still
 * null, leaves everything as it was.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
	public partial class Audio : System.Windows.Forms.Form
	{
		// Reset Sound to Start
		public void SoundRewind(int sound)
		{
			// The argument is compared against each number from 1 to 100 in turn. A field is
			// touched only when its number equals the argument and it is not null. A call with 0,
			// a negative value or anything above 100 therefore fails every test, has no effect and
			// raises no error.
			if (sound == 1 && g_dsSound1 != null)
			{
				// Position 0 is the start of the buffer. Only the position moves here, and this
				// method makes no play or stop call of its own.
				g_dsSound1.SetCurrentPosition(0);
			}
			// The checks are separate if statements rather than else-if, so all hundred
			// comparisons run on every call, even after a match. Because sound holds a single
			// value, at most one field is rewound.
			if (sound == 2 && g_dsSound2 != null)
			{
				g_dsSound2.SetCurrentPosition(0);
			}
			if (sound == 3 && g_dsSound3 != null)
			{
				g_dsSound3.SetCurrentPosition(0);
			}
			if (sound == 4 && g_dsSound4 != null)
			{
				g_dsSound4.SetCurrentPosition(0);
			}
			if (sound == 5 && g_dsSound5 != null)
			{
				g_dsSound5.SetCurrentPosition(0);
			}
			if (sound == 6 && g_dsSound6 != null)
			{
				g_dsSound6.SetCurrentPosition(0);
			}
			if (sound == 7 && g_dsSound7 != null)
			{
				g_dsSound7.SetCurrentPosition(0);
			}
			if (sound == 8 && g_dsSound8 != null)
			{
				g_dsSound8.SetCurrentPosition(0);
			}
			if (sound == 9 && g_dsSound9 != null)
			{
				g_dsSound9.SetCurrentPosition(0);
			}
			if (sound == 10 && g_dsSound10 != null)
			{
				g_dsSound10.SetCurrentPosition(0);
			}

			// 11-20
			if (sound == 11 && g_dsSound11 != null)
			{
				// For example, SoundRewind(11) fails the ten tests above and matches here, so
				// g_dsSound11 is rewound when it is set. If g_dsSound11 is null, the call ends
				// having changed nothing.
				g_dsSound11.SetCurrentPosition(0);
			}
			if (sound == 12 && g_dsSound12 != null)
			{
				g_dsSound12.SetCurrentPosition(0);
			}
			if (sound == 13 && g_dsSound13 != null)
			{
				g_dsSound13.SetCurrentPosition(0);
			}
			if (sound == 14 && g_dsSound14 != null)
			{
				g_dsSound14.SetCurrentPosition(0);
			}
			if (sound == 15 && g_dsSound15 != null)
			{
				g_dsSound15.SetCurrentPosition(0);
			}
			if (sound == 16 && g_dsSound16 != null)
			{
				g_dsSound16.SetCurrentPosition(0);
			}
			if (sound == 17 && g_dsSound17 != null)
			{
				g_dsSound17.SetCurrentPosition(0);
			}
			if (sound == 18 && g_dsSound18 != null)
			{
				g_dsSound18.SetCurrentPosition(0);
			}
			if (sound == 19 && g_dsSound19 != null)
			{
				g_dsSound19.SetCurrentPosition(0);
			}
			if (sound == 20 && g_dsSound20 != null)
			{
				g_dsSound20.SetCurrentPosition(0);
			}

			//21-30
			if (sound == 21 && g_dsSound21 != null)
			{
				// The && stops at its first false part, so the SetCurrentPosition call runs only
				// after both the number test and the not-null test hold. A null field is never
				// dereferenced.
				g_dsSound21.SetCurrentPosition(0);
			}
			if (sound == 22 && g_dsSound22 != null)
			{
				g_dsSound22.SetCurrentPosition(0);
			}
			if (sound == 23 && g_dsSound23 != null)
			{
				g_dsSound23.SetCurrentPosition(0);
			}
			if (sound == 24 && g_dsSound24 != null)
			{
				g_dsSound24.SetCurrentPosition(0);
			}
			if (sound == 25 && g_dsSound25 != null)
			{
				g_dsSound25.SetCurrentPosition(0);
			}
			if (sound == 26 && g_dsSound26 != null)
			{
				g_dsSound26.SetCurrentPosition(0);
			}
			if (sound == 27 && g_dsSound27 != null)
			{
				g_dsSound27.SetCurrentPosition(0);
			}
			if (sound == 28 && g_dsSound28 != null)
			{
				g_dsSound28.SetCurrentPosition(0);
			}
			if (sound == 29 && g_dsSound29 != null)
			{
				g_dsSound29.SetCurrentPosition(0);
			}
			if (sound == 30 && g_dsSound30 != null)
			{
				g_dsSound30.SetCurrentPosition(0);
			}
	
			// 31-40
			if (sound == 31 && g_dsSound31 != null)
			{
				// In every block the field's suffix equals the number being compared. When a block
				// is added or edited, the number in the test and the field name must stay in step,
				// or a different buffer would be rewound.
				g_dsSound31.SetCurrentPosition(0);
			}
			if (sound == 32 && g_dsSound32 != null)
			{
				g_dsSound32.SetCurrentPosition(0);
			}
			if (sound == 33 && g_dsSound33 != null)
			{
				g_dsSound33.SetCurrentPosition(0);
			}
			if (sound == 34 && g_dsSound34 != null)
			{
				g_dsSound34.SetCurrentPosition(0);
			}
			if (sound == 35 && g_dsSound35 != null)
			{
				g_dsSound35.SetCurrentPosition(0);
			}
			if (sound == 36 && g_dsSound36 != null)
			{
				g_dsSound36.SetCurrentPosition(0);
			}
			if (sound == 37 && g_dsSound37 != null)
			{
				g_dsSound37.SetCurrentPosition(0);
			}
			if (sound == 38 && g_dsSound38 != null)
			{
				g_dsSound38.SetCurrentPosition(0);
			}
			if (sound == 39 && g_dsSound39 != null)
			{
				g_dsSound39.SetCurrentPosition(0);
			}
			if (sound == 40 && g_dsSound40 != null)
			{
				g_dsSound40.SetCurrentPosition(0);
			}

			// 41-50
			if (sound == 41 && g_dsSound41 != null)
			{
				g_dsSound41.SetCurrentPosition(0);
			}
			if (sound == 42 && g_dsSound42 != null)
			{
				g_dsSound42.SetCurrentPosition(0);
			}
			if (sound == 43 && g_dsSound43 != null)
			{
				g_dsSound43.SetCurrentPosition(0);
			}
			if (sound == 44 && g_dsSound44 != null)
			{
				g_dsSound44.SetCurrentPosition(0);
			}
			if (sound == 45 && g_dsSound45 != null)
			{
				g_dsSound45.SetCurrentPosition(0);
			}
			if (sound == 46 && g_dsSound46 != null)
			{
				g_dsSound46.SetCurrentPosition(0);
			}
			if (sound == 47 && g_dsSound47 != null)
			{
				g_dsSound47.SetCurrentPosition(0);
			}
			if (sound == 48 && g_dsSound48 != null)
			{
				g_dsSound48.SetCurrentPosition(0);
			}
			if (sound == 49 && g_dsSound49 != null)
			{
				g_dsSound49.SetCurrentPosition(0);
			}
			if (sound == 50 && g_dsSound50 != null)
			{
				g_dsSound50.SetCurrentPosition(0);
			}

			//51-60
			if (sound == 51 && g_dsSound51 != null)
			{
				// Calling SoundRewind twice with the same number does no harm: setting the
				// position to 0 again leaves it at 0.
				g_dsSound51.SetCurrentPosition(0);
			}
			if (sound == 52 && g_dsSound52 != null)
			{
				g_dsSound52.SetCurrentPosition(0);
			}
			if (sound == 53 && g_dsSound53 != null)
			{
				g_dsSound53.SetCurrentPosition(0);
			}
			if (sound == 54 && g_dsSound54 != null)
			{
				g_dsSound54.SetCurrentPosition(0);
			}
			if (sound == 55 && g_dsSound55 != null)
			{
				g_dsSound55.SetCurrentPosition(0);
			}
			if (sound == 56 && g_dsSound56 != null)
			{
				g_dsSound56.SetCurrentPosition(0);
			}
			if (sound == 57 && g_dsSound57 != null)
			{
				g_dsSound57.SetCurrentPosition(0);
			}
			if (sound == 58 && g_dsSound58 != null)
			{
				g_dsSound58.SetCurrentPosition(0);
			}
			if (sound == 59 && g_dsSound59 != null)
			{
				g_dsSound59.SetCurrentPosition(0);
			}
			if (sound == 60 && g_dsSound60 != null)
			{
				g_dsSound60.SetCurrentPosition(0);
			}

			// 61-70
			if (sound == 61 && g_dsSound61 != null)
			{
				g_dsSound61.SetCurrentPosition(0);
			}
			if (sound == 62 && g_dsSound62 != null)
			{
				g_dsSound62.SetCurrentPosition(0);
			}
			if (sound == 63 && g_dsSound63 != null)
			{
				g_dsSound63.SetCurrentPosition(0);
			}
			if (sound == 64 && g_dsSound64 != null)
			{
				g_dsSound64.SetCurrentPosition(0);
			}
			if (sound == 65 && g_dsSound65 != null)
			{
				g_dsSound65.SetCurrentPosition(0);
			}
			if (sound == 66 && g_dsSound66 != null)
			{
				g_dsSound66.SetCurrentPosition(0);
			}
			if (sound == 67 && g_dsSound67 != null)
			{
				g_dsSound67.SetCurrentPosition(0);
			}
			if (sound == 68 && g_dsSound68 != null)
			{
				g_dsSound68.SetCurrentPosition(0);
			}
			if (sound == 69 && g_dsSound69 != null)
			{
				g_dsSound69.SetCurrentPosition(0);
			}
			if (sound == 70 && g_dsSound70 != null)
			{
				g_dsSound70.SetCurrentPosition(0);
			}

			// 71-80
			if (sound == 71 && g_dsSound71 != null)
			{
				g_dsSound71.SetCurrentPosition(0);
			}
			if (sound == 72 && g_dsSound72 != null)
			{
				g_dsSound72.SetCurrentPosition(0);
			}
			if (sound == 73 && g_dsSound73 != null)
			{
				g_dsSound73.SetCurrentPosition(0);
			}
			if (sound == 74 && g_dsSound74 != null)
			{
				g_dsSound74.SetCurrentPosition(0);
			}
			if (sound == 75 && g_dsSound75 != null)
			{
				g_dsSound75.SetCurrentPosition(0);
			}
			if (sound == 76 && g_dsSound76 != null)
			{
				g_dsSound76.SetCurrentPosition(0);
			}
			if (sound == 77 && g_dsSound77 != null)
			{
				g_dsSound77.SetCurrentPosition(0);
			}
			if (sound == 78 && g_dsSound78 != null)
			{
				g_dsSound78.SetCurrentPosition(0);
			}
			if (sound == 79 && g_dsSound79 != null)
			{
				g_dsSound79.SetCurrentPosition(0);
			}
			if (sound == 80 && g_dsSound80 != null)
			{
				g_dsSound80.SetCurrentPosition(0);
			}

			//81-90
			if (sound == 81 && g_dsSound81 != null)
			{
				// At most one block can match, so the order of these blocks has no visible effect.
				// Only the pairing of each number with its field matters.
				g_dsSound81.SetCurrentPosition(0);
			}
			if (sound == 82 && g_dsSound82 != null)
			{
				g_dsSound82.SetCurrentPosition(0);
			}
			if (sound == 83 && g_dsSound83 != null)
			{
				g_dsSound83.SetCurrentPosition(0);
			}
			if (sound == 84 && g_dsSound84 != null)
			{
				g_dsSound84.SetCurrentPosition(0);
			}
			if (sound == 85 && g_dsSound85 != null)
			{
				g_dsSound85.SetCurrentPosition(0);
			}
			if (sound == 86 && g_dsSound86 != null)
			{
				g_dsSound86.SetCurrentPosition(0);
			}
			if (sound == 87 && g_dsSound87 != null)
			{
				g_dsSound87.SetCurrentPosition(0);
			}
			if (sound == 88 && g_dsSound88 != null)
			{
				g_dsSound88.SetCurrentPosition(0);
			}
			if (sound == 89 && g_dsSound89 != null)
			{
				g_dsSound89.SetCurrentPosition(0);
			}
			if (sound == 90 && g_dsSound90 != null)
			{
				g_dsSound90.SetCurrentPosition(0);
			}

			// 91-100
			if (sound == 91 && g_dsSound91 != null)
			{
				g_dsSound91.SetCurrentPosition(0);
			}
			if (sound == 92 && g_dsSound92 != null)
			{
				g_dsSound92.SetCurrentPosition(0);
			}
			if (sound == 93 && g_dsSound93 != null)
			{
				g_dsSound93.SetCurrentPosition(0);
			}
			if (sound == 94 && g_dsSound94 != null)
			{
				g_dsSound94.SetCurrentPosition(0);
			}
			if (sound == 95 && g_dsSound95 != null)
			{
				g_dsSound95.SetCurrentPosition(0);
			}
			if (sound == 96 && g_dsSound96 != null)
			{
				g_dsSound96.SetCurrentPosition(0);
			}
			if (sound == 97 && g_dsSound97 != null)
			{
				g_dsSound97.SetCurrentPosition(0);
			}
			if (sound == 98 && g_dsSound98 != null)
			{
				g_dsSound98.SetCurrentPosition(0);
			}
			if (sound == 99 && g_dsSound99 != null)
			{
				g_dsSound99.SetCurrentPosition(0);
			}
			if (sound == 100 && g_dsSound100 != null)
			{
				// This is the last case. If sound is 100 and g_dsSound100 is null, or sound is any
				// larger value, the method returns having done nothing. It returns void, so the
				// caller gets no sign of whether a rewind happened.
				g_dsSound100.SetCurrentPosition(0);
			}
		}
	}
}
