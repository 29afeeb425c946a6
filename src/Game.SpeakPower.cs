/*
 * Speaks ship status items and repair notices by chaining recorded clips through the shared audio
 * object. Each clip is opened, played and then waited for in a loop that pumps Windows messages,
 * so clips come out one at a time in code order while the form keeps handling events. The integer
 * ship id picks which ship field is asked for a repair time, and which maximum value power is
 * scaled against. Repair notices speak the ship's name through SpeakName and then a fixed clip,
 * and only when that ship's repair time for the system reads zero. Photon and power reports speak
 * a heading clip and then a number through audio.SpeakNumber.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		/// <summary>
		/// Announces a phaser repair for one ship. Only ids 3 to 9 are tested, each against its own
		/// ship field, so any other id produces no sound. A ship whose GetPhaserRepairTime is not
		/// zero is also silent. The ids are distinct, so at most one block runs per call.
		/// </summary>
		public void SpeakPhaserRepairs(int ship)
		{
			if (ship == 3 && ds9.GetPhaserRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Phasers_Repaired.wav");
				audio.SpeechPlay();
				// Busy-waits until the clip ends, calling Application.DoEvents so the form's
				// message loop keeps running. Other event handlers of the form can therefore run
				// while this method is still waiting. Every SpeechPlay below is followed by the
				// same wait, which is what keeps the name and the clips from being opened before
				// the previous one has finished.
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 4 && mckinley.GetPhaserRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Phasers_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 5 && defiant.GetPhaserRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Phasers_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 6 && enterprise.GetPhaserRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Phasers_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 7 && monarchy.GetPhaserRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Phasers_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 8 && seleya.GetPhaserRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Phasers_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 9 && sovereign.GetPhaserRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Phasers_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
		}

		/// <summary>
		/// Speaks the photon heading and waits for it to finish, then speaks the count from
		/// GetPhotonsState as it is, with no scaling, unlike power and shields.
		/// </summary>
		public void SpeakPhotons(int ship)
		{
			audio.SpeechOpen("System\\Status_Photons.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying()) { Application.DoEvents(); }

			int photons = GetPhotonsState(ship);
			// For an int, ToString gives plain digits, so a count of 12 reaches SpeakNumber as the
			// string "12".
			audio.SpeakNumber(photons.ToString());
		}

		/// <summary>
		/// Speaks the power heading, then the ship's power scaled by math.Percentage against the
		/// maximum for its group. The group is picked by id ranges: 3-4, 5, 6-9, 10, 12-13, 14-18,
		/// 20-21, 22-26, 28-29 and 30-34. Ids outside these ranges, such as 11 or 19, skip scaling,
		/// and the truncated raw value is spoken.
		/// </summary>
		public void SpeakPower(int ship)
		{
			audio.SpeechOpen("System\\Status_Power.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying()) { Application.DoEvents(); }

			// The (int) cast drops any fractional part of the state before scaling, so 57.9 would
			// become 57.
			int power = (int)GetPowerState(ship);
			// The range tests do not overlap, so at most one of these lines rewrites power. For
			// ship 7 only the 6-9 test holds, and fedPower is used. The Percentage result is
			// truncated again by its own cast.
			if (ship == 3 || ship == 4) { power = (int)math.Percentage(power,sbPower); }
			if (ship == 5)              { power = (int)math.Percentage(power,dftPower); }
			if (ship >= 6 && ship <= 9) { power = (int)math.Percentage(power,fedPower); }
			if (ship == 10)             { power = (int)math.Percentage(power,borgPower); }
			if (ship == 12 || ship == 13) { power = (int)math.Percentage(power,csbPower); }
			if (ship >= 14 && ship <= 18) { power = (int)math.Percentage(power,cdnPower); }
			if (ship == 20 || ship == 21) { power = (int)math.Percentage(power,ksbPower); }
			if (ship >= 22 && ship <= 26) { power = (int)math.Percentage(power,kgnPower); }
			if (ship == 28 || ship == 29) { power = (int)math.Percentage(power,rsbPower); }
			if (ship >= 30 && ship <= 34) { power = (int)math.Percentage(power,rmnPower); }
			audio.SpeakNumber(power.ToString());
		}

		/// <summary>
		/// Follows the same pattern as SpeakPhaserRepairs but covers every id from 3 to 34 except
		/// 11, 19 and 27. Each id maps to its own ship field, and that field's GetPowerRepairTime
		/// must be zero for the name and the Power_Repaired clip to play. The sensor and shield
		/// repair methods use the same id list, so a new ship needs a block in each of them.
		/// </summary>
		public void SpeakPowerRepairs(int ship)
		{
			if (ship == 3 && ds9.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 4 && mckinley.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 5 && defiant.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 6 && enterprise.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 7 && monarchy.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 8 && seleya.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 9 && sovereign.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			// Id 10, tested against borg, is the first id with a power repair notice but no phaser
			// repair notice, since SpeakPhaserRepairs stops at 9.
			if (ship == 10 && borg.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 12 && cardassia1.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 13 && cardassia2.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 14 && kraxon.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 15 && prakesh.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 16 && ravinok.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 17 && reklar.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 18 && trager.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			// The ids jump from 18 to 20, so id 19 gets no notice here, matching the gap in
			// SpeakPower's group ranges.
			if (ship == 20 && qonos1.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 21 && qonos2.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 22 && bortas.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 23 && drovna.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 24 && quvat.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 25 && tohkaht.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 26 && vornak.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 28 && romulus1.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 29 && romulus2.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 30 && deranas.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 31 && devoras.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 32 && goraxus.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 33 && kazara.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
			if (ship == 34 && terix.GetPowerRepairTime() == 0)
			{
				SpeakName(ship,false);
				audio.SpeechOpen("System\\Power_Repaired.wav");
				audio.SpeechPlay();
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}
		}
	}
}
