/*
 * Maps numeric ship IDs to the Game form's ship fields for position lookups, toggles three on/off
 * sound options and saves them to a three-line settings file, and speaks status announcements
 * through the audio object. Ship IDs are matched by chains of if-tests, and an ID with no matching
 * branch gives the default result (0.0f, or no speech). The bridge, menus and status fields are
 * shared state: the toggles change them, LoadSettings fills them and SaveSettings writes them, all
 * in the same order. The announcement methods wait for each clip by pumping the message loop with
 * Application.DoEvents before the next speech call starts.
 */
using System.Windows.Forms;
using System.IO;

namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		///<summary>Get the X position of a ship.</summary>
		///<param name="ship">int - The ship ID to find the X position of.</param>
		///<returns>float - The X position of the ship.</returns>
		///<example>GetXState(5);</example>
		public float GetXState(int ship)
		{
			// f starts at 0.0f, so any ID outside 1–38 returns 0; IDs 1–34 read the X of a ship
			// object, and 35–38 return fixed values.
			float f = 0.0f;
			if (ship == 1){f = this.bajor.GetX();}
			if (ship == 2){f = this.earth.GetX();}
			if (ship == 3){f = this.ds9.GetX();}
			if (ship == 4){f = this.mckinley.GetX();}
			if (ship == 5){f = this.defiant.GetX();}
			if (ship == 6){f = this.enterprise.GetX();}
			if (ship == 7){f = this.monarchy.GetX();}
			if (ship == 8){f = this.seleya.GetX();}
			if (ship == 9){f = this.sovereign.GetX();}
			if (ship == 10){f = this.borg.GetX();}
			if (ship == 11){f = this.cardassia.GetX();}
			if (ship == 12){f = this.cardassia1.GetX();}
			if (ship == 13){f = this.cardassia2.GetX();}
			if (ship == 14){f = this.kraxon.GetX();}
			if (ship == 15){f = this.prakesh.GetX();}
			if (ship == 16){f = this.ravinok.GetX();}
			if (ship == 17){f = this.reklar.GetX();}
			if (ship == 18){f = this.trager.GetX();}
			if (ship == 19){f = this.qonos.GetX();}
			if (ship == 20){f = this.qonos1.GetX();}
			if (ship == 21){f = this.qonos2.GetX();}
			if (ship == 22){f = this.bortas.GetX();}
			if (ship == 23){f = this.drovna.GetX();}
			if (ship == 24){f = this.quvat.GetX();}
			if (ship == 25){f = this.tohkaht.GetX();}
			if (ship == 26){f = this.vornak.GetX();}
			if (ship == 27){f = this.romulus.GetX();}
			if (ship == 28){f = this.romulus1.GetX();}
			if (ship == 29){f = this.romulus2.GetX();}
			if (ship == 30){f = this.deranas.GetX();}
			if (ship == 31){f = this.devoras.GetX();}
			if (ship == 32){f = this.goraxus.GetX();}
			if (ship == 33){f = this.kazara.GetX();}
			if (ship == 34){f = this.terix.GetX();}
			// IDs 35–38 have no object behind them; their fixed X values pair with the fixed Z
			// values in GetZState, e.g. ID 37 gives X 150 and Z 50, so the four IDs give the
			// points (50,150), (50,50), (150,50) and (150,150).
			if (ship == 35){f = 50.0f;}
			if (ship == 36){f = 50.0f;}
			if (ship == 37){f = 150.0f;}
			if (ship == 38){f = 150.0f;}
			return f;
		}

		///<summary>Get the Z position of a ship.</summary>
		///<param name="ship">int - The ship ID to find the Z position of.</param>
		///<returns>float - The Z position of the ship.</returns>
		///<example>GetZState(5);</example>
		public float GetZState(int ship)
		{
			// Uses the same ID-to-field mapping as GetXState, so a ship added to one method must
			// get the same ID in the other, or its X and Z would come from different ships.
			float f = 0.0f;
			if (ship == 1){f = this.bajor.GetZ();}
			if (ship == 2){f = this.earth.GetZ();}
			if (ship == 3){f = this.ds9.GetZ();}
			if (ship == 4){f = this.mckinley.GetZ();}
			if (ship == 5){f = this.defiant.GetZ();}
			if (ship == 6){f = this.enterprise.GetZ();}
			if (ship == 7){f = this.monarchy.GetZ();}
			if (ship == 8){f = this.seleya.GetZ();}
			if (ship == 9){f = this.sovereign.GetZ();}
			if (ship == 10){f = this.borg.GetZ();}
			if (ship == 11){f = this.cardassia.GetZ();}
			if (ship == 12){f = this.cardassia1.GetZ();}
			if (ship == 13){f = this.cardassia2.GetZ();}
			if (ship == 14){f = this.kraxon.GetZ();}
			if (ship == 15){f = this.prakesh.GetZ();}
			if (ship == 16){f = this.ravinok.GetZ();}
			if (ship == 17){f = this.reklar.GetZ();}
			if (ship == 18){f = this.trager.GetZ();}
			if (ship == 19){f = this.qonos.GetZ();}
			if (ship == 20){f = this.qonos1.GetZ();}
			if (ship == 21){f = this.qonos2.GetZ();}
			if (ship == 22){f = this.bortas.GetZ();}
			if (ship == 23){f = this.drovna.GetZ();}
			if (ship == 24){f = this.quvat.GetZ();}
			if (ship == 25){f = this.tohkaht.GetZ();}
			if (ship == 26){f = this.vornak.GetZ();}
			if (ship == 27){f = this.romulus.GetZ();}
			if (ship == 28){f = this.romulus1.GetZ();}
			if (ship == 29){f = this.romulus2.GetZ();}
			if (ship == 30){f = this.deranas.GetZ();}
			if (ship == 31){f = this.devoras.GetZ();}
			if (ship == 32){f = this.goraxus.GetZ();}
			if (ship == 33){f = this.kazara.GetZ();}
			if (ship == 34){f = this.terix.GetZ();}
			// Fixed Z values for IDs 35–38, matched to the fixed X values in GetXState.
			if (ship == 35){f = 150.0f;}
			if (ship == 36){f = 50.0f;}
			if (ship == 37){f = 50.0f;}
			if (ship == 38){f = 150.0f;}
			return f;
		}

		///<summary>Turn Bridge Sounds On/Off</summary>
		///<returns>void - Nothing.</returns>
		///<example>SetBridgeSounds();</example>
		public void SetBridgeSounds()
		{
			// bridge goes 0 to 1 to 0; the greater-than-1 test also sends any larger stored value
			// back to 0, e.g. 1 becomes 2 and then 0.
			bridge++;
			if (bridge > 1){bridge = 0;}
			if (bridge == 0)
			{
				// Turning off stops sound 4 and the BridgeTimer; turning on plays sound 4 with
				// true as its second argument and re-enables the timer, so sound and timer stay in
				// step with the flag.
				this.audio.SoundStop(4);
				this.BridgeTimer.Enabled = false;
				this.audio.SpeechOpen("System\\Option_Bridge_Off.wav");	
				// No wait loop follows this call, unlike the announcement methods below, so the
				// method returns right after starting the confirmation clip.
				this.audio.SpeechPlay();
			}

			if (bridge == 1)
			{
				this.audio.SoundPlay(4,true);
				this.BridgeTimer.Enabled = true;
				this.audio.SpeechOpen("System\\Option_Bridge_On.wav");	
				this.audio.SpeechPlay();
			}
		}

		///<summary>Turn Menu Sounds On/Off</summary>
		///<returns>void - Nothing.</returns>
		///<example>SetMenus();</example>
		public void SetMenus()
		{
			// Same toggle cycle as SetBridgeSounds, but the only side effect is the spoken
			// confirmation; nothing here starts or stops other sounds.
			menus++;
			if (menus > 1){menus = 0;}
			if (menus == 0)
			{
				this.audio.SpeechOpen("System\\Option_Menus_Off.wav");	
				this.audio.SpeechPlay();
			}

			if (menus == 1)
			{
				this.audio.SpeechOpen("System\\Option_Menus_On.wav");	
				this.audio.SpeechPlay();
			}
		}

		///<summary>Turn Status Sounds On/Off</summary>
		///<returns>void - Nothing.</returns>
		///<example>SetStatus();</example>
		public void SetStatus()
		{
			// Same toggle cycle as SetMenus, changing only the status flag and speaking the new
			// state.
			status++;
			if (status > 1){status = 0;}
			if (status == 0)
			{
				this.audio.SpeechOpen("System\\Option_Status_Off.wav");	
				this.audio.SpeechPlay();
			}

			if (status == 1)
			{
				this.audio.SpeechOpen("System\\Option_Status_On.wav");	
				this.audio.SpeechPlay();
			}
		}

		///<summary>Load the settings.</summary>
		///<returns>void - Nothing.</returns>
		///<example>LoadSettings();</example>
		public void LoadSettings()
		{
			int line = 0;
			string strLine;
			// The relative path resolves against the process working directory, and StreamReader
			// throws FileNotFoundException if the file does not exist.
			StreamReader sr = new StreamReader("Settings\\Settings.dat");
			while((strLine = sr.ReadLine()) != null)
			{
				line++;
				// Loading only sets the field; a loaded bridge value of 1 does not itself start
				// sound 4 or the BridgeTimer the way SetBridgeSounds does.
				if (line == 1 && strLine == "0"){bridge = 0;}
				if (line == 1 && strLine == "1"){bridge = 1;}
				if (line == 2 && strLine == "0"){menus = 0;}
				if (line == 2 && strLine == "1"){menus = 1;}
				if (line == 3 && strLine == "0"){status = 0;}
				if (line == 3 && strLine == "1"){status = 1;}
			}
			sr.Close();
		}

		///<summary>Save the settings.</summary>
		///<returns>void - Nothing.</returns>
		///<example>SaveSettings();</example>
		public void SaveSettings()
		{
			// StreamWriter replaces any existing file, and the three WriteLine calls give one
			// number per line in the order LoadSettings reads them.
			StreamWriter sw = new StreamWriter("Settings\\Settings.dat");
			// Each int is written as its decimal text, so values 0 and 1 round-trip; any other
			// value would be written but ignored on the next load.
			sw.WriteLine(bridge);
			sw.WriteLine(menus);
			sw.WriteLine(status);
			// Close flushes the buffered lines to disk before the saved confirmation is spoken.
			sw.Close();

			this.audio.SpeechOpen("System\\Status_Saved.wav");
			this.audio.SpeechPlay();
		}

		///<summary>Kill SAPI (used by Status Command.).</summary>
		///<returns>void - Nothing.</returns>
		///<example>KillSpeech();</example>
		public void KillSpeech()
		{
			// i goes from 0 to 50 on the first pass, so the loop body runs exactly once and
			// SpeechStop is called a single time.
			int i = 0;
			while (i != 50)
			{
				i+=50;
				this.audio.SpeechStop();
			}
		}

		///<summary>Speak Autopilot info when checking your status.</summary>
		///<param name="ship">int - The ship ID to speak about.</param>
		///<returns>void - Nothing.</returns>
		///<example>SpeakAutopilot(5);</example>
		public void SpeakAutopilot(int ship)
		{
			// Only IDs 5 to 9 are checked, and each branch speaks only when that ship's autopilot
			// is on; any other ID, or autopilot off, speaks nothing.
			int target = 0;		
			if (ship == 5)
			{
				if (this.defiant.GetAutopilot() == true)
				{
					// The target ID read here is what SpeakName and SpeakDistance describe, not
					// the ship passed in.
					target = this.defiant.GetTarget();
					this.audio.SpeechOpen("System\\Status_Autopilot.wav");
					this.audio.SpeechPlay();
					// Waits until the autopilot clip finishes before SpeakName is called; DoEvents
					// lets queued UI events, including timer ticks, run during the wait.
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
					this.SpeakName(target, false);
					this.SpeakDistance(target);
				}
			}

			if (ship == 6)
			{
				if (this.enterprise.GetAutopilot() == true)
				{
					target = this.enterprise.GetTarget();
					this.audio.SpeechOpen("System\\Status_Autopilot.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
					this.SpeakName(target, false);
					this.SpeakDistance(target);
				}
			}

			if (ship == 7)
			{
				if (this.monarchy.GetAutopilot() == true)
				{
					target = this.monarchy.GetTarget();
					this.audio.SpeechOpen("System\\Status_Autopilot.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
					this.SpeakName(target, false);
					this.SpeakDistance(target);
				}
			}

			if (ship == 8)
			{
				if (this.seleya.GetAutopilot() == true)
				{
					target = this.seleya.GetTarget();
					this.audio.SpeechOpen("System\\Status_Autopilot.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
					this.SpeakName(target, false);
					this.SpeakDistance(target);
				}
			}

			if (ship == 9)
			{
				if (this.sovereign.GetAutopilot() == true)
				{
					target = this.sovereign.GetTarget();
					this.audio.SpeechOpen("System\\Status_Autopilot.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
					this.SpeakName(target, false);
					this.SpeakDistance(target);
				}
			}
		}

		///<summary>Speak Cloaking information when a ship cloaks.</summary>
		///<param name="ship">int - The ship ID to speak about.</param>
		///<returns>void - Nothing.</returns>
		///<example>SpeakCloakRepairs(5);</example>
		public void SpeakCloakRepairs(int ship)
		{
			// Handles IDs 5, 20 to 26 and 28 to 34; each speaks the ship's own name and then the
			// repaired clip, but only when that ship's cloak repair time is exactly 0.
			if (ship == 5)
			{
				if (this.defiant.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					// Waiting here means the caller's next speech call starts only after the
					// repaired clip has ended.
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			// ID 19 has no branch, so this group starts at 20.
			if (ship == 20)
			{
				if (this.qonos1.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 21)
			{
				if (this.qonos2.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 22)
			{
				if (this.bortas.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 23)
			{
				if (this.drovna.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 24)
			{
				if (this.quvat.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 25)
			{
				if (this.tohkaht.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 26)
			{
				if (this.vornak.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			// ID 27 has no branch, so only 28 and 29 are handled in this group.
			if (ship == 28)
			{
				if (this.romulus1.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 29)
			{
				if (this.romulus2.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 30)
			{
				if (this.deranas.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 31)
			{
				if (this.devoras.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 32)
			{
				if (this.goraxus.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 33)
			{
				if (this.kazara.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if (ship == 34)
			{
				if (this.terix.GetCloakRepairTime() == 0)
				{
					this.SpeakName(ship, false);
					this.audio.SpeechOpen("System\\Cloak_Repaired.wav");
					this.audio.SpeechPlay();
					while(this.audio.SpeechPlaying()){Application.DoEvents();}
				}
			}
		}
	}
}
