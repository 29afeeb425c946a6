/*
 * Speaks game status aloud by chaining prerecorded wave clips and spoken numbers through the
 * shared audio object. Every clip uses the same steps: open it, start it, then loop on
 * SpeechPlaying while calling Application.DoEvents. The loop stops the method from continuing
 * until the clip has finished, while the form keeps handling its messages, so each announcement is
 * heard as parts in sequence. Ships, planets and regions are passed as integer IDs. SpeakName
 * turns an ID into a name clip, and the other methods call it to start or end their sentences.
 * Positions and course come from GetXState, GetZState and GetCourseState, and audio.SpeakNumber
 * voices the figures.
 */
using System.Windows.Forms;

namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		// Functiuons...
		public void SpeakDirection(int ship)
		{
			// Only X and Z are read for the player and the target, so the bearing is taken in the
			// horizontal plane and any height difference plays no part.
			float sx = GetXState(player);
			float sz = GetZState(player);
			float tx = GetXState(ship);
			float tz = GetZState(ship);
			
			// The cast to int truncates toward zero, so a result of 271.8 is spoken as 271, and
			// fractions are never voiced.
			int temp = (int)math.Direction(sx,sz,tx,tz);
			
			// The heading phrase must finish before the number starts. Without the wait loop,
			// SpeakNumber would begin while the prefix clip was still playing.
			audio.SpeechOpen("System\\Status_Direction.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			
			// The number is passed as its decimal string, which is the form SpeakNumber takes for
			// every caller in this class.
			audio.SpeakNumber(temp.ToString());
		}
		/// <summary>
		/// Announces that a non-Federation vessel's disruptors are back. It says the ship's proper
		/// name and then the repaired clip, but only when that ship's remaining repair time is
		/// exactly zero. IDs 12 to 18, 20 to 26 and 28 to 34 each map to one ship object, matching
		/// SpeakName's numbering. IDs below 12, as well as 19, 27 and anything above 34, say
		/// nothing. Because ship equals a single value, at most one block runs per call.
		/// </summary>
		public void SpeakDisruptorRepairs(int ship)
		{
			// The test is equality with zero, so any other value, positive or negative, keeps this
			// ship silent.
			if (ship == 12 && cardassia1.GetDisruptorRepairTime() == 0)
			{
				// Passing false picks the proper-name clip. For ID 12 that is Vessel_Cardassia1,
				// not the generic Cardassian starbase clip.
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			// This block and every one after it repeat the pattern above for the next ID and its
			// own ship object. To add a ship, add a block here and give it a matching ID in
			// SpeakName.
			if (ship == 13 && cardassia2.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 14 && kraxon.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 15 && prakesh.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 16 && ravinok.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 17 && reklar.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 18 && trager.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 20 && qonos1.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 21 && qonos2.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 22 && bortas.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 23 && drovna.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 24 && quvat.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 25 && tohkaht.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 26 && vornak.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 28 && romulus1.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 29 && romulus2.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 30 && deranas.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 31 && devoras.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 32 && goraxus.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 33 && kazara.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
			if (ship == 34 && terix.GetDisruptorRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Disruptors_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}				
			}
		}
		/// <summary>
		/// Speaks the player's distance to a ship as a prefix clip, a whole number and then a
		/// singular or plural unit clip.
		/// </summary>
		public void SpeakDistance(int ship)
		{
			float sx = GetXState(player);
			float sz = GetZState(player);
			float tx = GetXState(ship);
			float tz = GetZState(ship);
			
			// Both Y arguments are passed as 0, so the distance is measured in the XZ plane only.
			// Points (0,0) and (3,4) give 5 whatever their heights are.
			float distance = math.Distance(sx,0,sz,tx,0,tz);
			float temp = 0;
			
			audio.SpeechOpen("System\\Status_Distance.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			
			// The unit is chosen from the truncated distance. A distance of 1.9 truncates to 1 and
			// uses the singular clip, while 0.5 truncates to 0 and uses the plural one.
			if ((int)distance == 1)
			{
				// temp is a float, but it holds the value already cut to an int, so ToString gives
				// a plain whole number such as "1".
				temp = (int)distance;
				audio.SpeakNumber(temp.ToString());
				audio.SpeechOpen("System\\Status_Light_Year.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			// This condition is the exact opposite of the one above, so exactly one of the two
			// unit clips plays on each call.
			if ((int)distance != 1)
			{
				temp = (int)distance;
				audio.SpeakNumber(temp.ToString());
				audio.SpeechOpen("System\\Status_Light_Years.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
		}
		/// <summary>
		/// Reports what a ship is docked with. Only IDs 5 to 9 are checked, each against its own
		/// ship object. For any other ID, or when the ship is not docked, nothing is spoken.
		/// </summary>
		public void SpeakDocked(int ship)
		{
			int target = 0;
			
			if (ship == 5)
			{
				// GetTarget is read only after GetDocked returns true, so the target ID spoken is
				// the one the ship holds while docked.
				if (defiant.GetDocked() == true)
				{
					target = defiant.GetTarget();
					
					audio.SpeechOpen("System\\Status_Docked_With.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
					// The target ID goes to SpeakName with generic false, so the proper name is
					// spoken. A target ID that SpeakName has no clip for leaves the sentence
					// ending after the docked-with clip.
					SpeakName(target,false);
				}
			}
			if (ship == 6)
			{
				if (enterprise.GetDocked() == true)
				{
					target = enterprise.GetTarget();
					
					audio.SpeechOpen("System\\Status_Docked_With.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
					SpeakName(target,false);
				}
			}
			if (ship == 7)
			{
				if (monarchy.GetDocked() == true)
				{
					target = monarchy.GetTarget();
					
					audio.SpeechOpen("System\\Status_Docked_With.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
					SpeakName(target,false);
				}
			}
			if (ship == 8)
			{
				if (seleya.GetDocked() == true)
				{
					target = seleya.GetTarget();
					
					audio.SpeechOpen("System\\Status_Docked_With.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
					SpeakName(target,false);
				}
			}
			if (ship == 9)
			{
				if (sovereign.GetDocked() == true)
				{
					target = sovereign.GetTarget();
					
					audio.SpeechOpen("System\\Status_Docked_With.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
					SpeakName(target,false);
				}
			}
		}
		/// <summary>
		/// Speaks a ship's course as a prefix clip followed by a whole number.
		/// </summary>
		public void SpeakCourse(int ship)
		{
			// IDs 3 and 4 are skipped entirely, with no clip and no number. These are the IDs that
			// SpeakName voices as Federation starbases.
			if (ship != 3 && ship != 4)
			{
				int temp = 0;
				
				audio.SpeechOpen("System\\Status_Course.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				
				// The course is truncated toward zero before it is spoken, so 89.9 is read as 89.
				temp = (int)GetCourseState(ship);
				audio.SpeakNumber(temp.ToString());
			}
		}
		/// <summary>
		/// Speaks a single number and then leaves the current screen.
		/// </summary>
		public void SpeakInformation(int info)
		{
			// screen is set before SpeakNumber runs, so ExitScreen is called after the number
			// finishes and sees screen already at 23.
			screen = 23;
			audio.SpeakNumber(info.ToString());
			ExitScreen();
		}
		/// <summary>
		/// Plays exactly one name clip for each known ID: 1 to 26 and 28 to 38. IDs 27, 0,
		/// negatives and values above 38 play nothing. When generic is true it picks a class clip
		/// such as Vessel_Federation_Starship1. When it is false it picks the proper name such as
		/// Vessel_Defiant. Every ID is tested against both flag values, and the two tests are
		/// complementary, so only one clip plays.
		/// </summary>
		public void SpeakName(int target, bool generic)
		{
			// Non-Player...
			if (target == 1)
			{
				// IDs 1 and 2 ignore generic and always play the same planet clip.
				audio.SpeechOpen("System\\Planet_Bajor.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 2)
			{
				audio.SpeechOpen("System\\Planet_Earth.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			// Federation...
			if (target == 3)
			{
				// For IDs 3 to 9, generic true gives the Federation class clip. Note that 3 and 4
				// map to starbase clips numbered in reverse, Starbase2 and Starbase1.
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Federation_Starbase2.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			// This is the proper-name branch for ID 3. Its condition is written inline, while the
			// generic branch above uses a nested if, but the two are equivalent.
			if (target == 3 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_DS9.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 4)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Federation_Starbase1.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 4 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Mckinley.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 5)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Federation_Starship1.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 5 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Defiant.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 6)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Federation_Starship2.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 6 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Enterprise.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 7)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Federation_Starship3.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 7 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Monarchy.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 8)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Federation_Starship4.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 8 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Seleya.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 9)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Federation_Starship5.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 9 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Sovereign.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			
			// Borg...
			if (target == 10)
			{
				if (generic == true)
				{
					// IDs 10, 11 and 19 play the same clip for both flag values, so generic has no
					// audible effect on them.
					audio.SpeechOpen("System\\Vessel_Borg_Cube.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 10 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Borg_Cube.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			
			// Cardassia...
			if (target == 11)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Planet_Cardassia.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 11 && generic == false)
			{
				audio.SpeechOpen("System\\Planet_Cardassia.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 12)
			{
				if (generic == true)
				{
					// IDs 12 and 13 map to Cardassian starbase clips and 14 to 18 to cruiser clips
					// numbered 1 to 5 in the same order. The named branches follow the same order
					// as the ship objects in SpeakDisruptorRepairs.
					audio.SpeechOpen("System\\Vessel_Cardassian_Starbase1.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 12 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Cardassia1.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 13)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Cardassian_Starbase2.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 13 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Cardassia2.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 14)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Cardassian_Cruiser1.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 14 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Kraxon.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 15)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Cardassian_Cruiser2.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 15 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Prakesh.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 16)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Cardassian_Cruiser3.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 16 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Ravinok.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 17)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Cardassian_Cruiser4.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 17 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Reklar.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 18)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Cardassian_Cruiser5.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 18 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Trager.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			
			// Klingon...
			if (target == 19)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Planet_Qonos.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 19 && generic == false)
			{
				audio.SpeechOpen("System\\Planet_Qonos.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 20)
			{
				if (generic == true)
				{
					// The Klingon range repeats the Cardassian layout shifted by eight: 20 and 21
					// are starbases and 22 to 26 are cruisers 1 to 5.
					audio.SpeechOpen("System\\Vessel_Klingon_Starbase1.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 20 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Qonos1.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 21)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Klingon_Starbase2.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 21 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Qonos2.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 22)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Klingon_Cruiser1.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 22 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Bortas.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 23)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Klingon_Cruiser2.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 23 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Drovna.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 24)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Klingon_Cruiser3.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 24 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Quvat.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 25)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Klingon_Cruiser4.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 25 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Tohkaht.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 26)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Klingon_Cruiser5.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 26 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Vornak.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			
			// Romulan...
			if (target == 28)
			{
				// The Romulan range starts at 28, so no branch matches 27 and passing it plays
				// nothing.
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Romulan_Starbase1.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 28 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Romulus1.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 29)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Romulan_Starbase2.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 29 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Romulus2.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 30)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Romulan_Warbird1.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 30 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Deranas.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 31)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Romulan_Warbird2.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 31 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Devoras.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 32)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Romulan_Warbird3.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 32 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Goraxus.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 33)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Romulan_Warbird4.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 33 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Kazara.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 34)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Vessel_Romulan_Warbird5.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 34 && generic == false)
			{
				audio.SpeechOpen("System\\Vessel_Terix.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			
			// Starsystems
			if (target == 35)
			{
				if (generic == true)
				{
					// IDs 35 to 38 are regions of space. Like the planets, they play the same clip
					// whatever generic is set to.
					audio.SpeechOpen("System\\Starsystem_Cardassian_Space.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 35 && generic == false)
			{
				audio.SpeechOpen("System\\Starsystem_Cardassian_Space.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 36)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Starsystem_Federation_Space.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 36 && generic == false)
			{
				audio.SpeechOpen("System\\Starsystem_Federation_Space.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 37)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Starsystem_Klingon_Space.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 37 && generic == false)
			{
				audio.SpeechOpen("System\\Starsystem_Klingon_Space.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
			if (target == 38)
			{
				if (generic == true)
				{
					audio.SpeechOpen("System\\Starsystem_Romulan_Space.wav");
					audio.SpeechPlay();
					while (audio.SpeechPlaying() == true) {Application.DoEvents();}
				}
			}
			if (target == 38 && generic == false)
			{
				audio.SpeechOpen("System\\Starsystem_Romulan_Space.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying() == true) {Application.DoEvents();}
			}
		}
	}
}
