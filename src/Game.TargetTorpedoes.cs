/*
 * Handles torpedo target selection and two recurring per-vessel checks for the vessels numbered 3
 * through 9 on the Game form. TargetPhotons and TargetQuantums use the numeric player field to
 * pick one vessel object. They write the chosen ship number into the first of its five target
 * slots that reads zero, then open screen 20 or 21. If all five slots are taken, they set screen
 * to 7, play a spoken status clip and leave the screen. UpdateFederationAlert plays a sound when
 * the short-range scan flag is set. UpdateFederationAutodestruct counts down each vessel's
 * autodestruct timer and, when a live, powered vessel not under power repair reaches zero,
 * announces it, kills it and arms a blast scaled by power times experience. The targeting and
 * autodestruct paths wait for speech to finish by pumping Windows messages.
 */
using System.Windows.Forms;
using System.Media;

namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		/// <summary>
		/// Places ship in the first free photon target slot of the vessel selected by player. A
		/// slot is free when its getter returns zero. Each slot is handled by a pair of tests: the
		/// first moves slot on if the slot is occupied, and the second writes ship only if slot
		/// still points there and the slot is empty. Example: targets 1 and 2 hold nonzero ships
		/// and target 3 reads zero, so slot goes 1, 2, 3, ship is written to target 3 and
		/// OpenScreen(20) runs once. Player values outside 3 to 9 match no branch, and nothing is
		/// changed or opened.
		/// </summary>
		public void TargetPhotons(int ship)
		{
			// slot only advances past occupied slots, so after the five pairs it reads 1 to 5 when
			// a slot was written and 6 when every slot was full.
			int slot = 1;

			// Each player value from 3 to 9 selects one vessel object with the same five-slot
			// walk. player holds one value, so at most one of these independent if blocks runs per
			// call.
			if (player == 3)
			{
				// The occupied test must come before the empty test for the same slot, so a full
				// slot passes control to the next pair within this one call.
				if (slot == 1 && ds9.GetPhotonTarget1() != 0) slot++;
				if (slot == 1 && ds9.GetPhotonTarget1() == 0)
				{
					// Writing does not advance slot, so every later slot test fails and only one
					// target slot is filled per call.
					ds9.SetPhotonTarget1(ship);
					// OpenScreen(20) runs only in the branch that wrote a slot, so it is called at
					// most once per call.
					OpenScreen(20);
				}
				if (slot == 2 && ds9.GetPhotonTarget2() != 0) slot++;
				if (slot == 2 && ds9.GetPhotonTarget2() == 0)
				{
					ds9.SetPhotonTarget2(ship);
					OpenScreen(20);
				}
				if (slot == 3 && ds9.GetPhotonTarget3() != 0) slot++;
				if (slot == 3 && ds9.GetPhotonTarget3() == 0)
				{
					ds9.SetPhotonTarget3(ship);
					OpenScreen(20);
				}
				if (slot == 4 && ds9.GetPhotonTarget4() != 0) slot++;
				if (slot == 4 && ds9.GetPhotonTarget4() == 0)
				{
					ds9.SetPhotonTarget4(ship);
					OpenScreen(20);
				}
				if (slot == 5 && ds9.GetPhotonTarget5() != 0) slot++;
				if (slot == 5 && ds9.GetPhotonTarget5() == 0)
				{
					ds9.SetPhotonTarget5(ship);
					OpenScreen(20);
				}

				// slot reaches 6 only when all five getters returned nonzero. screen is set to 7
				// before ExitScreen runs, and no OpenScreen call happens on this path.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					// The loop below calls Application.DoEvents until SpeechPlaying reports false,
					// so ExitScreen runs only after the clip ends while the form keeps processing
					// messages.
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Same five-slot walk and full-slot handling as above, applied to mckinley for player
			// 4.
			if (player == 4)
			{
				if (slot == 1 && mckinley.GetPhotonTarget1() != 0) slot++;
				if (slot == 1 && mckinley.GetPhotonTarget1() == 0)
				{
					mckinley.SetPhotonTarget1(ship);
					OpenScreen(20);
				}
				if (slot == 2 && mckinley.GetPhotonTarget2() != 0) slot++;
				if (slot == 2 && mckinley.GetPhotonTarget2() == 0)
				{
					mckinley.SetPhotonTarget2(ship);
					OpenScreen(20);
				}
				if (slot == 3 && mckinley.GetPhotonTarget3() != 0) slot++;
				if (slot == 3 && mckinley.GetPhotonTarget3() == 0)
				{
					mckinley.SetPhotonTarget3(ship);
					OpenScreen(20);
				}
				if (slot == 4 && mckinley.GetPhotonTarget4() != 0) slot++;
				if (slot == 4 && mckinley.GetPhotonTarget4() == 0)
				{
					mckinley.SetPhotonTarget4(ship);
					OpenScreen(20);
				}
				if (slot == 5 && mckinley.GetPhotonTarget5() != 0) slot++;
				if (slot == 5 && mckinley.GetPhotonTarget5() == 0)
				{
					mckinley.SetPhotonTarget5(ship);
					OpenScreen(20);
				}

				// mckinley's five photon slots are all nonzero here, so the same unavailable
				// message and screen exit follow.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Same walk for defiant when player is 5. Slots are tried in order 1 to 5, so earlier
			// empty slots are always filled first.
			if (player == 5)
			{
				if (slot == 1 && defiant.GetPhotonTarget1() != 0) slot++;
				if (slot == 1 && defiant.GetPhotonTarget1() == 0)
				{
					defiant.SetPhotonTarget1(ship);
					OpenScreen(20);
				}
				if (slot == 2 && defiant.GetPhotonTarget2() != 0) slot++;
				if (slot == 2 && defiant.GetPhotonTarget2() == 0)
				{
					defiant.SetPhotonTarget2(ship);
					OpenScreen(20);
				}
				if (slot == 3 && defiant.GetPhotonTarget3() != 0) slot++;
				if (slot == 3 && defiant.GetPhotonTarget3() == 0)
				{
					defiant.SetPhotonTarget3(ship);
					OpenScreen(20);
				}
				if (slot == 4 && defiant.GetPhotonTarget4() != 0) slot++;
				if (slot == 4 && defiant.GetPhotonTarget4() == 0)
				{
					defiant.SetPhotonTarget4(ship);
					OpenScreen(20);
				}
				if (slot == 5 && defiant.GetPhotonTarget5() != 0) slot++;
				if (slot == 5 && defiant.GetPhotonTarget5() == 0)
				{
					defiant.SetPhotonTarget5(ship);
					OpenScreen(20);
				}

				// All five defiant photon slots were occupied, so nothing was written.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Same walk for enterprise when player is 6.
			if (player == 6)
			{
				if (slot == 1 && enterprise.GetPhotonTarget1() != 0) slot++;
				if (slot == 1 && enterprise.GetPhotonTarget1() == 0)
				{
					enterprise.SetPhotonTarget1(ship);
					OpenScreen(20);
				}
				if (slot == 2 && enterprise.GetPhotonTarget2() != 0) slot++;
				if (slot == 2 && enterprise.GetPhotonTarget2() == 0)
				{
					enterprise.SetPhotonTarget2(ship);
					OpenScreen(20);
				}
				if (slot == 3 && enterprise.GetPhotonTarget3() != 0) slot++;
				if (slot == 3 && enterprise.GetPhotonTarget3() == 0)
				{
					enterprise.SetPhotonTarget3(ship);
					OpenScreen(20);
				}
				if (slot == 4 && enterprise.GetPhotonTarget4() != 0) slot++;
				if (slot == 4 && enterprise.GetPhotonTarget4() == 0)
				{
					enterprise.SetPhotonTarget4(ship);
					OpenScreen(20);
				}
				if (slot == 5 && enterprise.GetPhotonTarget5() != 0) slot++;
				if (slot == 5 && enterprise.GetPhotonTarget5() == 0)
				{
					enterprise.SetPhotonTarget5(ship);
					OpenScreen(20);
				}

				// All five enterprise photon slots were occupied, so nothing was written.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Same walk for monarchy when player is 7.
			if (player == 7)
			{
				if (slot == 1 && monarchy.GetPhotonTarget1() != 0) slot++;
				if (slot == 1 && monarchy.GetPhotonTarget1() == 0)
				{
					monarchy.SetPhotonTarget1(ship);
					OpenScreen(20);
				}
				if (slot == 2 && monarchy.GetPhotonTarget2() != 0) slot++;
				if (slot == 2 && monarchy.GetPhotonTarget2() == 0)
				{
					monarchy.SetPhotonTarget2(ship);
					OpenScreen(20);
				}
				if (slot == 3 && monarchy.GetPhotonTarget3() != 0) slot++;
				if (slot == 3 && monarchy.GetPhotonTarget3() == 0)
				{
					monarchy.SetPhotonTarget3(ship);
					OpenScreen(20);
				}
				if (slot == 4 && monarchy.GetPhotonTarget4() != 0) slot++;
				if (slot == 4 && monarchy.GetPhotonTarget4() == 0)
				{
					monarchy.SetPhotonTarget4(ship);
					OpenScreen(20);
				}
				if (slot == 5 && monarchy.GetPhotonTarget5() != 0) slot++;
				if (slot == 5 && monarchy.GetPhotonTarget5() == 0)
				{
					monarchy.SetPhotonTarget5(ship);
					OpenScreen(20);
				}

				// All five monarchy photon slots were occupied, so nothing was written.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Same walk for seleya when player is 8.
			if (player == 8)
			{
				if (slot == 1 && seleya.GetPhotonTarget1() != 0) slot++;
				if (slot == 1 && seleya.GetPhotonTarget1() == 0)
				{
					seleya.SetPhotonTarget1(ship);
					OpenScreen(20);
				}
				if (slot == 2 && seleya.GetPhotonTarget2() != 0) slot++;
				if (slot == 2 && seleya.GetPhotonTarget2() == 0)
				{
					seleya.SetPhotonTarget2(ship);
					OpenScreen(20);
				}
				if (slot == 3 && seleya.GetPhotonTarget3() != 0) slot++;
				if (slot == 3 && seleya.GetPhotonTarget3() == 0)
				{
					seleya.SetPhotonTarget3(ship);
					OpenScreen(20);
				}
				if (slot == 4 && seleya.GetPhotonTarget4() != 0) slot++;
				if (slot == 4 && seleya.GetPhotonTarget4() == 0)
				{
					seleya.SetPhotonTarget4(ship);
					OpenScreen(20);
				}
				if (slot == 5 && seleya.GetPhotonTarget5() != 0) slot++;
				if (slot == 5 && seleya.GetPhotonTarget5() == 0)
				{
					seleya.SetPhotonTarget5(ship);
					OpenScreen(20);
				}

				// All five seleya photon slots were occupied, so nothing was written.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Same walk for sovereign when player is 9, the highest vessel number handled here.
			if (player == 9)
			{
				if (slot == 1 && sovereign.GetPhotonTarget1() != 0) slot++;
				if (slot == 1 && sovereign.GetPhotonTarget1() == 0)
				{
					sovereign.SetPhotonTarget1(ship);
					OpenScreen(20);
				}
				if (slot == 2 && sovereign.GetPhotonTarget2() != 0) slot++;
				if (slot == 2 && sovereign.GetPhotonTarget2() == 0)
				{
					sovereign.SetPhotonTarget2(ship);
					OpenScreen(20);
				}
				if (slot == 3 && sovereign.GetPhotonTarget3() != 0) slot++;
				if (slot == 3 && sovereign.GetPhotonTarget3() == 0)
				{
					sovereign.SetPhotonTarget3(ship);
					OpenScreen(20);
				}
				if (slot == 4 && sovereign.GetPhotonTarget4() != 0) slot++;
				if (slot == 4 && sovereign.GetPhotonTarget4() == 0)
				{
					sovereign.SetPhotonTarget4(ship);
					OpenScreen(20);
				}
				if (slot == 5 && sovereign.GetPhotonTarget5() != 0) slot++;
				if (slot == 5 && sovereign.GetPhotonTarget5() == 0)
				{
					sovereign.SetPhotonTarget5(ship);
					OpenScreen(20);
				}

				// All five sovereign photon slots were occupied, so nothing was written.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
		}

		/// <summary>
		/// Mirrors TargetPhotons but reads and writes the quantum target slots and opens screen 21
		/// instead of 20. The full-slot path is identical: screen 7, the same speech clip, then
		/// ExitScreen. Photon and quantum slots are separate, so a ship can sit in both lists at
		/// once.
		/// </summary>
		public void TargetQuantums(int ship)
		{
			// slot again ends at 6 only when no quantum slot read zero.
			int slot = 1;

			if (player == 3)
			{
				// The occupied test runs before the empty test, as in the photon walk, so exactly
				// one empty slot is written.
				if (slot == 1 && ds9.GetQuantumTarget1() != 0) slot++;
				if (slot == 1 && ds9.GetQuantumTarget1() == 0)
				{
					ds9.SetQuantumTarget1(ship);
					// Reached only when quantum target 1 was zero. slot stays 1, so all later
					// quantum tests are skipped.
					OpenScreen(21);
				}
				if (slot == 2 && ds9.GetQuantumTarget2() != 0) slot++;
				if (slot == 2 && ds9.GetQuantumTarget2() == 0)
				{
					ds9.SetQuantumTarget2(ship);
					OpenScreen(21);
				}
				if (slot == 3 && ds9.GetQuantumTarget3() != 0) slot++;
				if (slot == 3 && ds9.GetQuantumTarget3() == 0)
				{
					ds9.SetQuantumTarget3(ship);
					OpenScreen(21);
				}
				if (slot == 4 && ds9.GetQuantumTarget4() != 0) slot++;
				if (slot == 4 && ds9.GetQuantumTarget4() == 0)
				{
					ds9.SetQuantumTarget4(ship);
					OpenScreen(21);
				}
				if (slot == 5 && ds9.GetQuantumTarget5() != 0) slot++;
				if (slot == 5 && ds9.GetQuantumTarget5() == 0)
				{
					ds9.SetQuantumTarget5(ship);
					OpenScreen(21);
				}

				// Every ds9 quantum slot was nonzero. The status clip plays in full before
				// ExitScreen.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Quantum walk for mckinley when player is 4.
			if (player == 4)
			{
				if (slot == 1 && mckinley.GetQuantumTarget1() != 0) slot++;
				if (slot == 1 && mckinley.GetQuantumTarget1() == 0)
				{
					mckinley.SetQuantumTarget1(ship);
					OpenScreen(21);
				}
				if (slot == 2 && mckinley.GetQuantumTarget2() != 0) slot++;
				if (slot == 2 && mckinley.GetQuantumTarget2() == 0)
				{
					mckinley.SetQuantumTarget2(ship);
					OpenScreen(21);
				}
				if (slot == 3 && mckinley.GetQuantumTarget3() != 0) slot++;
				if (slot == 3 && mckinley.GetQuantumTarget3() == 0)
				{
					mckinley.SetQuantumTarget3(ship);
					OpenScreen(21);
				}
				if (slot == 4 && mckinley.GetQuantumTarget4() != 0) slot++;
				if (slot == 4 && mckinley.GetQuantumTarget4() == 0)
				{
					mckinley.SetQuantumTarget4(ship);
					OpenScreen(21);
				}
				if (slot == 5 && mckinley.GetQuantumTarget5() != 0) slot++;
				if (slot == 5 && mckinley.GetQuantumTarget5() == 0)
				{
					mckinley.SetQuantumTarget5(ship);
					OpenScreen(21);
				}

				// All five mckinley quantum slots were occupied.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Quantum walk for defiant when player is 5.
			if (player == 5)
			{
				if (slot == 1 && defiant.GetQuantumTarget1() != 0) slot++;
				if (slot == 1 && defiant.GetQuantumTarget1() == 0)
				{
					defiant.SetQuantumTarget1(ship);
					OpenScreen(21);
				}
				if (slot == 2 && defiant.GetQuantumTarget2() != 0) slot++;
				if (slot == 2 && defiant.GetQuantumTarget2() == 0)
				{
					defiant.SetQuantumTarget2(ship);
					OpenScreen(21);
				}
				if (slot == 3 && defiant.GetQuantumTarget3() != 0) slot++;
				if (slot == 3 && defiant.GetQuantumTarget3() == 0)
				{
					defiant.SetQuantumTarget3(ship);
					OpenScreen(21);
				}
				if (slot == 4 && defiant.GetQuantumTarget4() != 0) slot++;
				if (slot == 4 && defiant.GetQuantumTarget4() == 0)
				{
					defiant.SetQuantumTarget4(ship);
					OpenScreen(21);
				}
				if (slot == 5 && defiant.GetQuantumTarget5() != 0) slot++;
				if (slot == 5 && defiant.GetQuantumTarget5() == 0)
				{
					defiant.SetQuantumTarget5(ship);
					OpenScreen(21);
				}

				// All five defiant quantum slots were occupied.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Quantum walk for enterprise when player is 6.
			if (player == 6)
			{
				if (slot == 1 && enterprise.GetQuantumTarget1() != 0) slot++;
				if (slot == 1 && enterprise.GetQuantumTarget1() == 0)
				{
					enterprise.SetQuantumTarget1(ship);
					OpenScreen(21);
				}
				if (slot == 2 && enterprise.GetQuantumTarget2() != 0) slot++;
				if (slot == 2 && enterprise.GetQuantumTarget2() == 0)
				{
					enterprise.SetQuantumTarget2(ship);
					OpenScreen(21);
				}
				if (slot == 3 && enterprise.GetQuantumTarget3() != 0) slot++;
				if (slot == 3 && enterprise.GetQuantumTarget3() == 0)
				{
					enterprise.SetQuantumTarget3(ship);
					OpenScreen(21);
				}
				if (slot == 4 && enterprise.GetQuantumTarget4() != 0) slot++;
				if (slot == 4 && enterprise.GetQuantumTarget4() == 0)
				{
					enterprise.SetQuantumTarget4(ship);
					OpenScreen(21);
				}
				if (slot == 5 && enterprise.GetQuantumTarget5() != 0) slot++;
				if (slot == 5 && enterprise.GetQuantumTarget5() == 0)
				{
					enterprise.SetQuantumTarget5(ship);
					OpenScreen(21);
				}

				// All five enterprise quantum slots were occupied.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Quantum walk for monarchy when player is 7.
			if (player == 7)
			{
				if (slot == 1 && monarchy.GetQuantumTarget1() != 0) slot++;
				if (slot == 1 && monarchy.GetQuantumTarget1() == 0)
				{
					monarchy.SetQuantumTarget1(ship);
					OpenScreen(21);
				}
				if (slot == 2 && monarchy.GetQuantumTarget2() != 0) slot++;
				if (slot == 2 && monarchy.GetQuantumTarget2() == 0)
				{
					monarchy.SetQuantumTarget2(ship);
					OpenScreen(21);
				}
				if (slot == 3 && monarchy.GetQuantumTarget3() != 0) slot++;
				if (slot == 3 && monarchy.GetQuantumTarget3() == 0)
				{
					monarchy.SetQuantumTarget3(ship);
					OpenScreen(21);
				}
				if (slot == 4 && monarchy.GetQuantumTarget4() != 0) slot++;
				if (slot == 4 && monarchy.GetQuantumTarget4() == 0)
				{
					monarchy.SetQuantumTarget4(ship);
					OpenScreen(21);
				}
				if (slot == 5 && monarchy.GetQuantumTarget5() != 0) slot++;
				if (slot == 5 && monarchy.GetQuantumTarget5() == 0)
				{
					monarchy.SetQuantumTarget5(ship);
					OpenScreen(21);
				}

				// All five monarchy quantum slots were occupied.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Quantum walk for seleya when player is 8.
			if (player == 8)
			{
				if (slot == 1 && seleya.GetQuantumTarget1() != 0) slot++;
				if (slot == 1 && seleya.GetQuantumTarget1() == 0)
				{
					seleya.SetQuantumTarget1(ship);
					OpenScreen(21);
				}
				if (slot == 2 && seleya.GetQuantumTarget2() != 0) slot++;
				if (slot == 2 && seleya.GetQuantumTarget2() == 0)
				{
					seleya.SetQuantumTarget2(ship);
					OpenScreen(21);
				}
				if (slot == 3 && seleya.GetQuantumTarget3() != 0) slot++;
				if (slot == 3 && seleya.GetQuantumTarget3() == 0)
				{
					seleya.SetQuantumTarget3(ship);
					OpenScreen(21);
				}
				if (slot == 4 && seleya.GetQuantumTarget4() != 0) slot++;
				if (slot == 4 && seleya.GetQuantumTarget4() == 0)
				{
					seleya.SetQuantumTarget4(ship);
					OpenScreen(21);
				}
				if (slot == 5 && seleya.GetQuantumTarget5() != 0) slot++;
				if (slot == 5 && seleya.GetQuantumTarget5() == 0)
				{
					seleya.SetQuantumTarget5(ship);
					OpenScreen(21);
				}

				// All five seleya quantum slots were occupied.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
			// Quantum walk for sovereign when player is 9.
			if (player == 9)
			{
				if (slot == 1 && sovereign.GetQuantumTarget1() != 0) slot++;
				if (slot == 1 && sovereign.GetQuantumTarget1() == 0)
				{
					sovereign.SetQuantumTarget1(ship);
					OpenScreen(21);
				}
				if (slot == 2 && sovereign.GetQuantumTarget2() != 0) slot++;
				if (slot == 2 && sovereign.GetQuantumTarget2() == 0)
				{
					sovereign.SetQuantumTarget2(ship);
					OpenScreen(21);
				}
				if (slot == 3 && sovereign.GetQuantumTarget3() != 0) slot++;
				if (slot == 3 && sovereign.GetQuantumTarget3() == 0)
				{
					sovereign.SetQuantumTarget3(ship);
					OpenScreen(21);
				}
				if (slot == 4 && sovereign.GetQuantumTarget4() != 0) slot++;
				if (slot == 4 && sovereign.GetQuantumTarget4() == 0)
				{
					sovereign.SetQuantumTarget4(ship);
					OpenScreen(21);
				}
				if (slot == 5 && sovereign.GetQuantumTarget5() != 0) slot++;
				if (slot == 5 && sovereign.GetQuantumTarget5() == 0)
				{
					sovereign.SetQuantumTarget5(ship);
					OpenScreen(21);
				}

				// All five sovereign quantum slots were occupied.
				if (slot > 5)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_Unavailable.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying()) Application.DoEvents();
					ExitScreen();
				}
			}
		}

		/// <summary>
		/// Runs a short-range scan, then checks scanEnemies. Sound 1 is played on every call where
		/// that flag is set, not only on its first appearance.
		/// </summary>
		public void UpdateFederationAlert()
		{
			ScanShips(shortRange);
			// The flag is read right after the scan, so the alert reflects this call's scan.
			if (scanEnemies) audio.SoundPlay(1, false);
		}

		/// <summary>
		/// Processes vessels 3 to 9 in fixed order on every call, whatever the player value. Each
		/// vessel gets a decrement step and then a firing step, and both require the vessel to be
		/// not killed, have nonzero power and have zero power repair time. A negative timer fails
		/// both the greater-than-zero and the equals-zero tests, so it is never changed and never
		/// fires. Example: a timer of 2 becomes 1 on one call without firing, then 0 on the next
		/// call, which fires in that same call.
		/// </summary>
		public void UpdateFederationAutodestruct()
		{
			// hit holds the blast strength for the vessel currently being processed and is
			// recomputed before each use.
			float hit = 0;
			int ship = 0;
			// time is assigned before it is read in every branch, so the initial -1 is never used.
			int time = -1;

			// The ship numbers used here match the player values that select the same objects in
			// the targeting methods.
			ship = 3;
			// A timer counts down only while the vessel is powered and not repairing power, so
			// losing power or entering repair freezes it at its current value.
			if (!ds9.GetKilled() && ds9.GetPower() != 0 && ds9.GetPowerRepairTime() == 0 && ds9.GetAutodestructTime() > 0)
			{
				time = ds9.GetAutodestructTime() - 1;
				ds9.SetAutodestructTime(time);
			}
			// The timer is read again after the decrement, so a timer that was 1 at the start of
			// the call fires now rather than on the next call.
			if (!ds9.GetKilled() && ds9.GetPower() != 0 && ds9.GetPowerRepairTime() == 0 && ds9.GetAutodestructTime() == 0)
			{
				// The vessel name and the arming clip play in sequence, and the loop waits for the
				// clip before any game state changes.
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Arming_Autodestruct.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) Application.DoEvents();
				// Power is read before SetShields and KillFederationVessel run. Example: power 40
				// and experience 1.5 give a hit of 60.
				hit = ds9.GetPower() * experience;
				ds9.SetShields(-1);
				// The vessel is killed before the blast is armed, and ArmFederationAutodestruct
				// receives the ship number and the precomputed hit.
				KillFederationVessel(ship);
				ArmFederationAutodestruct(ship, hit);
			}

			// Same countdown and firing rules for vessel 4, mckinley.
			ship = 4;
			if (!mckinley.GetKilled() && mckinley.GetPower() != 0 && mckinley.GetPowerRepairTime() == 0 && mckinley.GetAutodestructTime() > 0)
			{
				time = mckinley.GetAutodestructTime() - 1;
				mckinley.SetAutodestructTime(time);
			}
			if (!mckinley.GetKilled() && mckinley.GetPower() != 0 && mckinley.GetPowerRepairTime() == 0 && mckinley.GetAutodestructTime() == 0)
			{
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Arming_Autodestruct.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) Application.DoEvents();
				// The hit value comes from mckinley's own power, not from any earlier vessel's.
				hit = mckinley.GetPower() * experience;
				mckinley.SetShields(-1);
				KillFederationVessel(ship);
				ArmFederationAutodestruct(ship, hit);
			}

			// Same countdown and firing rules for vessel 5, defiant.
			ship = 5;
			if (!defiant.GetKilled() && defiant.GetPower() != 0 && defiant.GetPowerRepairTime() == 0 && defiant.GetAutodestructTime() > 0)
			{
				time = defiant.GetAutodestructTime() - 1;
				defiant.SetAutodestructTime(time);
			}
			if (!defiant.GetKilled() && defiant.GetPower() != 0 && defiant.GetPowerRepairTime() == 0 && defiant.GetAutodestructTime() == 0)
			{
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Arming_Autodestruct.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) Application.DoEvents();
				// Power times experience again; a vessel with zero power never reaches this line
				// because of the power check.
				hit = defiant.GetPower() * experience;
				defiant.SetShields(-1);
				KillFederationVessel(ship);
				ArmFederationAutodestruct(ship, hit);
			}

			// Same countdown and firing rules for vessel 6, enterprise.
			ship = 6;
			if (!enterprise.GetKilled() && enterprise.GetPower() != 0 && enterprise.GetPowerRepairTime() == 0 && enterprise.GetAutodestructTime() > 0)
			{
				time = enterprise.GetAutodestructTime() - 1;
				enterprise.SetAutodestructTime(time);
			}
			if (!enterprise.GetKilled() && enterprise.GetPower() != 0 && enterprise.GetPowerRepairTime() == 0 && enterprise.GetAutodestructTime() == 0)
			{
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Arming_Autodestruct.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) Application.DoEvents();
				// hit is overwritten here, so each ArmFederationAutodestruct call gets only this
				// vessel's strength.
				hit = enterprise.GetPower() * experience;
				enterprise.SetShields(-1);
				KillFederationVessel(ship);
				ArmFederationAutodestruct(ship, hit);
			}

			// Same countdown and firing rules for vessel 7, monarchy.
			ship = 7;
			if (!monarchy.GetKilled() && monarchy.GetPower() != 0 && monarchy.GetPowerRepairTime() == 0 && monarchy.GetAutodestructTime() > 0)
			{
				time = monarchy.GetAutodestructTime() - 1;
				monarchy.SetAutodestructTime(time);
			}
			if (!monarchy.GetKilled() && monarchy.GetPower() != 0 && monarchy.GetPowerRepairTime() == 0 && monarchy.GetAutodestructTime() == 0)
			{
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Arming_Autodestruct.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) Application.DoEvents();
				// Computed before the shields change and the kill, like the other vessels.
				hit = monarchy.GetPower() * experience;
				monarchy.SetShields(-1);
				KillFederationVessel(ship);
				ArmFederationAutodestruct(ship, hit);
			}

			// Same countdown and firing rules for vessel 8, seleya.
			ship = 8;
			if (!seleya.GetKilled() && seleya.GetPower() != 0 && seleya.GetPowerRepairTime() == 0 && seleya.GetAutodestructTime() > 0)
			{
				time = seleya.GetAutodestructTime() - 1;
				seleya.SetAutodestructTime(time);
			}
			if (!seleya.GetKilled() && seleya.GetPower() != 0 && seleya.GetPowerRepairTime() == 0 && seleya.GetAutodestructTime() == 0)
			{
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Arming_Autodestruct.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) Application.DoEvents();
				// Several vessels can fire in one call, each waiting for its own speech clip
				// before the next vessel is checked.
				hit = seleya.GetPower() * experience;
				seleya.SetShields(-1);
				KillFederationVessel(ship);
				ArmFederationAutodestruct(ship, hit);
			}

			// Same countdown and firing rules for vessel 9, sovereign, the last one processed.
			ship = 9;
			if (!sovereign.GetKilled() && sovereign.GetPower() != 0 && sovereign.GetPowerRepairTime() == 0 && sovereign.GetAutodestructTime() > 0)
			{
				time = sovereign.GetAutodestructTime() - 1;
				sovereign.SetAutodestructTime(time);
			}
			if (!sovereign.GetKilled() && sovereign.GetPower() != 0 && sovereign.GetPowerRepairTime() == 0 && sovereign.GetAutodestructTime() == 0)
			{
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Arming_Autodestruct.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) Application.DoEvents();
				// sovereign's blast strength is its power times the shared experience value.
				hit = sovereign.GetPower() * experience;
				sovereign.SetShields(-1);
				KillFederationVessel(ship);
				// Armed last, after the announcement, the shield change and the kill for this
				// vessel.
				ArmFederationAutodestruct(ship, hit);
			}
		}
	}
}
