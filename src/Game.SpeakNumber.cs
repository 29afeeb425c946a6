/*
 * Turns game values into speech by playing recorded WAV clips from the System folder one after
 * another through the shared audio object. SpeakNumber splits a float into thousands, hundreds,
 * tens and units groups, and takes each spoken part off the value so that the remainder falls into
 * the next group. SpeakLauncherRepairs maps a ship index to one of the form's ship fields, and
 * when that ship's launcher repair time is zero it speaks the ship's name and then a repair clip.
 * SpeakPhasers plays a phaser status heading, scales the ship's phaser state, and passes the
 * result to the audio object's own string-based SpeakNumber. Each clip is followed by a loop that
 * polls SpeechPlaying and calls Application.DoEvents, so clips play strictly in order while the
 * form keeps processing window messages.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Media;

namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		/// <summary>
		/// Speaks the number.
		/// </summary>
		/// <param name="number">The number.</param>
		public void SpeakNumber(float number)
		{
			//Check Number is Greater Than or Equal to 0
			if (number < 0)
				number = 0;

			//0
			if (number >= 0 && number < 1)
			{
				// Any value from 0 up to just below 1 lands here, including negatives that were
				// clamped to 0 and fractions such as 0.5. Every later group needs a value of at
				// least 1, so for this input the zero clip is the only one spoken.
				audio.SpeechOpen("System\\0.wav");
				audio.SpeechPlay();
				// The method busy-waits until the clip ends, and DoEvents pumps the form's message
				// queue on each pass. The next SpeechOpen therefore cannot replace a clip that is
				// still playing, and the method returns only after the last clip has finished.
				while(audio.SpeechPlaying()) {Application.DoEvents();}
			}

			//1000
			if (number >= 1000 && number < 20000)
			{
				//Thousand (Loop)
				if (number >= 19000 && number < 20000)
				{
					// Each thousands block plays the count clip, then the Thousand clip, and then
					// subtracts its base. Example: 15432 matches the 15000 block, plays 15 and
					// Thousand, and leaves 432 for the hundreds group. Every block's upper bound
					// is below 20000, so a value of 20000 or more matches no group at all.
					audio.SpeechOpen("System\\19.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					// After the subtraction the value is below 1000, and no other thousands block
					// accepts that. At most one block in this group runs, whatever order the
					// blocks are in.
					number -= 19000;
				}
				if (number >= 18000 && number < 19000)
				{
					audio.SpeechOpen("System\\18.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 18000;
				}
				if (number >= 17000 && number < 18000)
				{
					audio.SpeechOpen("System\\17.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 17000;
				}
				if (number >= 16000 && number < 17000)
				{
					audio.SpeechOpen("System\\16.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 16000;
				}
				if (number >= 15000 && number < 16000)
				{
					audio.SpeechOpen("System\\15.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 15000;
				}
				if (number >= 14000 && number < 15000)
				{
					audio.SpeechOpen("System\\14.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 14000;
				}
				if (number >= 13000 && number < 14000)
				{
					audio.SpeechOpen("System\\13.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 13000;
				}
				if (number >= 12000 && number < 13000)
				{
					audio.SpeechOpen("System\\12.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 12000;
				}
				if (number >= 11000 && number < 12000)
				{
					audio.SpeechOpen("System\\11.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 11000;
				}
				if (number >= 10000 && number < 11000)
				{
					audio.SpeechOpen("System\\10.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 10000;
				}
				
				// From 9000 downward, the count clips use the two-digit, zero-padded names. These
				// are the same files the units group plays for 1 to 9, so 9000 is spoken as the 09
				// clip followed by Thousand.
				if (number >= 9000 && number < 10000)
				{
					audio.SpeechOpen("System\\09.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 9000;
				}
				if (number >= 8000 && number < 9000)
				{
					audio.SpeechOpen("System\\08.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 8000;
				}
				if (number >= 7000 && number < 8000)
				{
					audio.SpeechOpen("System\\07.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 7000;
				}
				if (number >= 6000 && number < 7000)
				{
					audio.SpeechOpen("System\\06.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 6000;
				}
				if (number >= 5000 && number < 6000)
				{
					audio.SpeechOpen("System\\05.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 5000;
				}
				if (number >= 4000 && number < 5000)
				{
					audio.SpeechOpen("System\\04.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 4000;
				}
				if (number >= 3000 && number < 4000)
				{
					audio.SpeechOpen("System\\03.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 3000;
				}
				if (number >= 2000 && number < 3000)
				{
					audio.SpeechOpen("System\\02.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 2000;
				}
				// Example: 1000 plays 01 and Thousand and leaves 0. The zero check ran at the
				// start of the method, and the groups below need at least 1, so nothing more is
				// spoken for a round thousand.
				if (number >= 1000 && number < 2000)
				{
					audio.SpeechOpen("System\\01.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Thousand.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 1000;
				}
			}

			//100
			if (number >= 100 && number < 1000)
			{
				//Hundred (Loop)
				if (number >= 900 && number < 1000)
				{
					// The hundreds group is reached by values from 100 to 999 passed in directly,
					// or by the remainder left by the thousands group. Example: 432 matches here,
					// plays 04 and then Hundred, and leaves 32.
					audio.SpeechOpen("System\\09.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Hundred.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					// Subtracting the hundreds brings the value below 100, so none of the other
					// hundreds blocks can match afterwards.
					number -= 900;
				}

				if (number >= 800 && number < 900)
				{
					audio.SpeechOpen("System\\08.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Hundred.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 800;
				}
				if (number >= 700 && number < 800)
				{
					audio.SpeechOpen("System\\07.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Hundred.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 700;
				}
				if (number >= 600 && number < 700)
				{
					audio.SpeechOpen("System\\06.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Hundred.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 600;
				}
				if (number >= 500 && number < 600)
				{
					audio.SpeechOpen("System\\05.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Hundred.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 500;
				}
				if (number >= 400 && number < 500)
				{
					audio.SpeechOpen("System\\04.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Hundred.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 400;
				}
				if (number >= 300 && number < 400)
				{
					audio.SpeechOpen("System\\03.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Hundred.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 300;
				}
				if (number >= 200 && number < 300)
				{
					audio.SpeechOpen("System\\02.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Hundred.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 200;
				}
				// Example: 100 plays 01 and Hundred and leaves 0, so no tens or units clip
				// follows. A remainder from 1 to 19, as in 115, skips the tens group and is spoken
				// by the units group.
				if (number >= 100 && number < 200)
				{
					audio.SpeechOpen("System\\01.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					audio.SpeechOpen("System\\Hundred.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()) {Application.DoEvents();}
					number -= 100;
				}
			}

			//20
			if (number >= 20 && number < 100)
			{
				//Loop for Number (20-90)
				if (number >= 90 && number < 100)	{audio.SpeechOpen("System\\90.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}	number -= 90;}
				// Each tens value from 20 to 90 has a single whole clip, with no separate
				// multiplier; the 90 line above follows the same pattern. Example: 32 plays the 30
				// clip and leaves 2 for the units group.
				if (number >= 80 && number < 90)	{audio.SpeechOpen("System\\80.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}	number -= 80;}
				if (number >= 70 && number < 80)	{audio.SpeechOpen("System\\70.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}	number -= 70;}
				if (number >= 60 && number < 70)	{audio.SpeechOpen("System\\60.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}	number -= 60;}
				if (number >= 50 && number < 60)	{audio.SpeechOpen("System\\50.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}	number -= 50;}
				if (number >= 40 && number < 50)	{audio.SpeechOpen("System\\40.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}	number -= 40;}
				if (number >= 30 && number < 40)	{audio.SpeechOpen("System\\30.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}	number -= 30;}
				// After this subtraction the value is below 10, fraction included, so the units
				// group then needs only one clip. Example: 20 plays the 20 clip and leaves 0, and
				// nothing follows.
				if (number >= 20 && number < 30)	{audio.SpeechOpen("System\\20.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}	number -= 20;}
			}

			//1
			if (number >= 1 && number < 20)
			{
				//Loop for Number (1-19)
				if (number >= 19 && number < 20)	{audio.SpeechOpen("System\\19.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				// The units group is the last step, so its lines do not subtract. The ranges do
				// not overlap, so at most one line plays. The teens from 10 to 19 are spoken here
				// as single clips; the 19 line above works the same way.
				if (number >= 18 && number < 19)	{audio.SpeechOpen("System\\18.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 17 && number < 18)	{audio.SpeechOpen("System\\17.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 16 && number < 17)	{audio.SpeechOpen("System\\16.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 15 && number < 16)	{audio.SpeechOpen("System\\15.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 14 && number < 15)	{audio.SpeechOpen("System\\14.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 13 && number < 14)	{audio.SpeechOpen("System\\13.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 12 && number < 13)	{audio.SpeechOpen("System\\12.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 11 && number < 12)	{audio.SpeechOpen("System\\11.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 10 && number < 11)	{audio.SpeechOpen("System\\10.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				// Single digits use the zero-padded files that the thousands and hundreds groups
				// also play as counts.
				if (number >= 9 && number < 10)	{audio.SpeechOpen("System\\09.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 8 && number < 9)	{audio.SpeechOpen("System\\08.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 7 && number < 8)	{audio.SpeechOpen("System\\07.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 6 && number < 7)	{audio.SpeechOpen("System\\06.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 5 && number < 6)	{audio.SpeechOpen("System\\05.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 4 && number < 5)	{audio.SpeechOpen("System\\04.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 3 && number < 4)	{audio.SpeechOpen("System\\03.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				if (number >= 2 && number < 3)	{audio.SpeechOpen("System\\02.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
				// A fractional part is never spoken. A value of 1.9 plays only the 01 clip, and a
				// leftover below 1 after the higher groups, such as the 0.5 from 20.5, plays
				// nothing.
				if (number >= 1 && number < 2)	{audio.SpeechOpen("System\\01.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}
			}
		}

		/// <summary>
		/// Speaks the launcher repairs.
		/// </summary>
		/// <param name="ship">The ship.</param>
		public void SpeakLauncherRepairs(int ship)
		{
			//Federation
            if (ship == 3)	{if (ds9.GetLauncherRepairTime() == 0)			{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			// Each line pairs one ship index with one ship field. The announcement is made only
			// when that ship's GetLauncherRepairTime returns exactly 0; any other value is silent.
			// SpeakName runs first, so the ship's name is heard before the repair clip. The method
			// then waits for that clip to finish before it returns, like every other clip in this
			// file.
			if (ship == 4)	{if (mckinley.GetLauncherRepairTime() == 0)		{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 5)	{if (defiant.GetLauncherRepairTime() == 0)		{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 6)	{if (enterprise.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 7)	{if (monarchy.GetLauncherRepairTime() == 0)		{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 8)	{if (seleya.GetLauncherRepairTime() == 0)		{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			// Federation ships use indices 3 to 9, the line above being 3. Index 5 maps to the
			// defiant field, the same index that SpeakPhasers scales against dftPhasers rather
			// than fedPhasers.
			if (ship == 9)	{if (sovereign.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}

            //Cardassian
            if (ship == 12)	{if (cardassia1.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			// Cardassian ships use indices 12 to 18. Indices 10 and 11 have no line, so they, like
			// any index not listed, produce no speech.
			if (ship == 13)	{if (cardassia2.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 14)	{if (kraxon.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 15)	{if (prakesh.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 16)	{if (ravinok.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 17)	{if (reklar.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 18)	{if (trager.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			
			//Klingon
			if (ship == 20)	{if (qonos1.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			// Klingon ships use indices 20 to 26. Indices 19 and 27 are skipped in the same way.
			if (ship == 21)	{if (qonos2.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 22)	{if (bortas.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 23)	{if (drovna.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 24)	{if (quvat.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 25)	{if (tohkaht.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 26)	{if (vornak.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}

            //Romulan
			if (ship == 28)	{if (romulus1.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			// Romulan ships use indices 28 to 34. Each index appears once, so one call makes at
			// most one announcement.
			if (ship == 29)	{if (romulus2.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 30)	{if (deranas.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 31)	{if (devoras.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 32)	{if (goraxus.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 33)	{if (kazara.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
			if (ship == 34)	{if (terix.GetLauncherRepairTime() == 0)	{SpeakName(ship, false); audio.SpeechOpen("System\\Launchers_Repaired.wav"); audio.SpeechPlay(); while(audio.SpeechPlaying()) {Application.DoEvents();}}}
		}

		/// <summary>
		/// Speaks the phasers.
		/// </summary>
		/// <param name="ship">The ship.</param>
		public void SpeakPhasers(int ship)
		{
			// The heading clip plays to the end before the phaser value is read, so the number is
			// heard after it.
			audio.SpeechOpen("System\\Status_Phasers.wav");
			audio.SpeechPlay();
			while(audio.SpeechPlaying()) {Application.DoEvents();}
			// The cast to int drops any fraction of the phaser state before it is scaled.
			int Phasers = (int)GetPhasersState(ship);
			// The two conditions cover every ship index, so exactly one runs. Ship 5 is scaled
			// against dftPhasers, and every other ship against fedPhasers. The result of
			// math.Percentage is cast to int again, so it is spoken as a whole number.
			if (ship != 5)		{Phasers = (int)math.Percentage((int)Phasers, (float)fedPhasers);}
			if (ship == 5)		{Phasers = (int)math.Percentage((int)Phasers, (float)dftPhasers);}
			// This calls the audio object's SpeakNumber with the decimal string of the value. It
			// is a separate method from this class's SpeakNumber, which takes a float.
			audio.SpeakNumber(Phasers.ToString());
		}
	}
}
