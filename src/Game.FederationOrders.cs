/*
 * Carries out spoken orders for the Federation ship that the player field selects: restocking
 * shields from power, arming or aborting autodestruct, engaging autopilot toward another ship,
 * toggling the cloak and laying in a manual course. Each order picks a ship object by comparing
 * player against 3 through 9, checks that ship's power and repair timers, and reports the outcome
 * through a speech clip. Most clips are played to the end while Application.DoEvents keeps the
 * form processing messages. Failure branches set screen to 7, and the restock, autodestruct and
 * cloak success branches set it to 23. Every method except SetFederationAutopilot finishes by
 * calling ExitScreen.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tops up the selected ship's shields toward a cap, taking the difference from its power
		/// reserve. Players 3 and 4 are capped by sbShields and players 5 to 9 by fedShields. Any
		/// other player value does nothing except call ExitScreen.
		/// </summary>
		public void RestockFederationShields()
		{
			// Amount moved from power to shields. Only one player branch can match, so the value
			// never carries over between branches.
			float result = 0;

			if(player == 3)
			{
				// The three warnings are separate ifs, not else-ifs. A ship with no power and a
				// pending power repair therefore hears both clips in turn, and then the restock
				// check below fails.
				if(ds9.GetShieldRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Shields_Off_Line.wav");
					audio.SpeechPlay();
					// Blocks until the clip ends, with DoEvents keeping the window responsive.
					// Without this loop, the later checks and ExitScreen would run while the
					// speech was still playing.
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				// The <= 0 test treats negative power as none, which matches the > 0 requirement
				// in the restock condition.
				if(ds9.GetPower() <= 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_No_Power.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(ds9.GetPowerRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Power_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				// Restock needs every blocker above to be clear and shields below the cap. A ship
				// already at or above sbShields gets no clip at all and goes straight on to
				// ExitScreen.
				if(ds9.GetShields() < sbShields && ds9.GetShieldRepairTime() == 0 && ds9.GetPower() > 0 && ds9.GetPowerRepairTime() == 0)
				{
					screen = 23;
					// This is the shortfall up to the cap. Example: with a cap of 1000 and shields
					// at 600, the shortfall is 400.
					result = sbShields - ds9.GetShields();
					// Clamps the shortfall to the power on hand. Continuing the example, power 250
					// clamps 400 down to 250, which leaves power at 0 and shields at 850.
					if(result > ds9.GetPower()) result = ds9.GetPower();
					ds9.SubtractPower(result);
					ds9.AddShields(result);
					audio.SoundPosition(25, 0, 0, 0);
					// Sound 25 starts without a wait, so it overlaps the confirmation speech that
					// follows.
					audio.SoundPlay(25, false);
					audio.SpeechOpen("System\\Shields_Restocked.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
			}
			
			if(player == 4)
			{
				if(mckinley.GetShieldRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Shields_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(mckinley.GetPower() <= 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_No_Power.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(mckinley.GetPowerRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Power_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				// Same rule as the player 3 branch, and it shares the sbShields cap.
				if(mckinley.GetShields() < sbShields && mckinley.GetShieldRepairTime() == 0 && mckinley.GetPower() > 0 && mckinley.GetPowerRepairTime() == 0)
				{
					screen = 23;
					result = sbShields - mckinley.GetShields();
					if(result > mckinley.GetPower()) result = mckinley.GetPower();
					mckinley.SubtractPower(result);
					mckinley.AddShields(result);
					audio.SoundPosition(25, 0, 0, 0);
					audio.SoundPlay(25, false);
					audio.SpeechOpen("System\\Shields_Restocked.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if(player == 5)
			{
				if(defiant.GetShieldRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Shields_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(defiant.GetPower() <= 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_No_Power.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(defiant.GetPowerRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Power_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				// From player 5 onward, the cap is fedShields instead of sbShields.
				if(defiant.GetShields() < fedShields && defiant.GetShieldRepairTime() == 0 && defiant.GetPower() > 0 && defiant.GetPowerRepairTime() == 0)
				{
					screen = 23;
					// Same clamped transfer: with fedShields at 500, shields at 450 and power at
					// 100, 50 is moved and 50 power remains.
					result = fedShields - defiant.GetShields();
					if(result > defiant.GetPower()) result = defiant.GetPower();
					defiant.SubtractPower(result);
					defiant.AddShields(result);
					audio.SoundPosition(25, 0, 0, 0);
					audio.SoundPlay(25, false);
					audio.SpeechOpen("System\\Shields_Restocked.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if(player == 6)
			{
				if(enterprise.GetShieldRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Shields_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(enterprise.GetPower() <= 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_No_Power.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(enterprise.GetPowerRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Power_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				// As in every branch, the restock needs zero shield repair time, power above zero
				// and zero power repair time all at once.
				if(enterprise.GetShields() < fedShields && enterprise.GetShieldRepairTime() == 0 && enterprise.GetPower() > 0 && enterprise.GetPowerRepairTime() == 0)
				{
					screen = 23;
					result = fedShields - enterprise.GetShields();
					if(result > enterprise.GetPower()) result = enterprise.GetPower();
					enterprise.SubtractPower(result);
					enterprise.AddShields(result);
					audio.SoundPosition(25, 0, 0, 0);
					audio.SoundPlay(25, false);
					audio.SpeechOpen("System\\Shields_Restocked.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if(player == 7)
			{
				if(monarchy.GetShieldRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Shields_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(monarchy.GetPower() <= 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_No_Power.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(monarchy.GetPowerRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Power_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(monarchy.GetShields() < fedShields && monarchy.GetShieldRepairTime() == 0 && monarchy.GetPower() > 0 && monarchy.GetPowerRepairTime() == 0)
				{
					screen = 23;
					result = fedShields - monarchy.GetShields();
					if(result > monarchy.GetPower()) result = monarchy.GetPower();
					monarchy.SubtractPower(result);
					monarchy.AddShields(result);
					audio.SoundPosition(25, 0, 0, 0);
					audio.SoundPlay(25, false);
					audio.SpeechOpen("System\\Shields_Restocked.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if(player == 8)
			{
				if(seleya.GetShieldRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Shields_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(seleya.GetPower() <= 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_No_Power.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(seleya.GetPowerRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Power_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				// A ship whose shield repair is still running heard Shields_Off_Line above and is
				// skipped here, even if it has ample power.
				if(seleya.GetShields() < fedShields && seleya.GetShieldRepairTime() == 0 && seleya.GetPower() > 0 && seleya.GetPowerRepairTime() == 0)
				{
					screen = 23;
					result = fedShields - seleya.GetShields();
					if(result > seleya.GetPower()) result = seleya.GetPower();
					seleya.SubtractPower(result);
					seleya.AddShields(result);
					audio.SoundPosition(25, 0, 0, 0);
					audio.SoundPlay(25, false);
					audio.SpeechOpen("System\\Shields_Restocked.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			if(player == 9)
			{
				if(sovereign.GetShieldRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Shields_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(sovereign.GetPower() <= 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Status_No_Power.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(sovereign.GetPowerRepairTime() > 0)
				{
					screen = 7;
					audio.SpeechOpen("System\\Power_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				if(sovereign.GetShields() < fedShields && sovereign.GetShieldRepairTime() == 0 && sovereign.GetPower() > 0 && sovereign.GetPowerRepairTime() == 0)
				{
					screen = 23;
					result = fedShields - sovereign.GetShields();
					if(result > sovereign.GetPower()) result = sovereign.GetPower();
					sovereign.SubtractPower(result);
					sovereign.AddShields(result);
					audio.SoundPosition(25, 0, 0, 0);
					audio.SoundPlay(25, false);
					audio.SpeechOpen("System\\Shields_Restocked.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
			}

			// Reached for every player value, and only after any clip has finished.
			ExitScreen();
		}

		/// <summary>
		/// Arms the selected ship's autodestruct with the given time, or aborts it when time is -1.
		/// The value, including -1, is passed to SetAutodestructTime unchanged; only the spoken
		/// clip differs.
		/// </summary>
		public void SetFederationAutodestruct(int time)
		{
			// The power check and the power-repair check are separate, so both clips can play.
			// Setting the time needs nonzero power and no pending power repair.
			if(player == 3 && ds9.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}

			if(player == 3 && ds9.GetPowerRepairTime() != 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}		

			if(player == 3 && ds9.GetPower() != 0 && ds9.GetPowerRepairTime() == 0)
			{
				ds9.SetAutodestructTime(time);
				// Any value other than -1 counts as arming, so 0 and 30 both play Status_Armed.
				if(time != -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Armed.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
				// Only exactly -1 selects the abort clip. The two tests are complementary, so
				// exactly one clip plays.
				if(time == -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Aborted.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
			}

			// Player 4 repeats the same three checks against mckinley.
			if(player == 4 && mckinley.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}

			if(player == 4 && mckinley.GetPowerRepairTime() != 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}			

			if(player == 4 && mckinley.GetPower() != 0 && mckinley.GetPowerRepairTime() == 0)
			{
				mckinley.SetAutodestructTime(time);
				if(time != -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Armed.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
				if(time == -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Aborted.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
			}

			// From player 5 onward the same pattern applies, with only the ship object changing.
			if(player == 5 && defiant.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}

			if(player == 5 && defiant.GetPowerRepairTime() != 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}			

			if(player == 5 && defiant.GetPower() != 0 && defiant.GetPowerRepairTime() == 0)
			{
				defiant.SetAutodestructTime(time);
				if(time != -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Armed.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
				if(time == -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Aborted.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
			}
			
			if(player == 6 && enterprise.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();
				}
			}

			if(player == 6 && enterprise.GetPowerRepairTime() != 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}			

			if(player == 6 && enterprise.GetPower() != 0 && enterprise.GetPowerRepairTime() == 0)
			{
				enterprise.SetAutodestructTime(time);
				if(time != -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Armed.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
				if(time == -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Aborted.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
			}

			if(player == 7 && monarchy.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();
				}
			}

			if(player == 7 && monarchy.GetPowerRepairTime() != 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}			

			if(player == 7 && monarchy.GetPower() != 0 && monarchy.GetPowerRepairTime() == 0)
			{
				monarchy.SetAutodestructTime(time);
				if(time != -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Armed.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
				if(time == -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Aborted.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
			}

			if(player == 8 && seleya.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}

			if(player == 8 && seleya.GetPowerRepairTime() != 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}			

			if(player == 8 && seleya.GetPower() != 0 && seleya.GetPowerRepairTime() == 0)
			{
				seleya.SetAutodestructTime(time);
				if(time != -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Armed.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
				if(time == -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Aborted.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
			}

			if(player == 9 && sovereign.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}

			if(player == 9 && sovereign.GetPowerRepairTime() != 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}			

			// Last branch; the player value drives which single block can match.
			if(player == 9 && sovereign.GetPower() != 0 && sovereign.GetPowerRepairTime() == 0)
			{
				sovereign.SetAutodestructTime(time);
				if(time != -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Armed.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
				if(time == -1)
				{
					screen = 23;
					audio.SpeechOpen("System\\Status_Aborted.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}	
				}
			}
			// Runs after any clip has finished, whether or not the time was set.
			ExitScreen();
		}

		/// <summary>
		/// Engages autopilot toward another ship given by index. It computes the heading from the
		/// player's position to the target's, validates the target, then sets the ship's autopilot,
		/// docked flag, course and target, and calls SetFederationWarp with 7.0. Only players 5 to
		/// 9 have branches, so for players 3 and 4 the call ends after validation. Unlike the other
		/// orders, it neither waits for speech nor calls ExitScreen.
		/// </summary>
		public void SetFederationAutopilot(int ship)
		{
			bool verify = false;

			float playerX = GetXState(player);
			float playerZ = GetZState(player);
			
			float sourceX = GetXState(ship);
			float sourceZ = GetZState(ship);
			
			// The heading is computed before validation and goes unused when the target turns out
			// to be invalid.
			float course = math.Direction(playerX, playerZ, sourceX, sourceZ);

			// These speech calls have no wait loop, so playback continues while the method
			// returns.
			if(ship == player){verify = false; audio.SpeechOpen("System\\Status_Unavailable.wav"); audio.SpeechPlay();}
			if(GetKilledState(ship)){verify = false; audio.SpeechOpen("System\\Status_Destroyed.wav"); audio.SpeechPlay();}
			// Only this check sets verify to true: the target must differ from the player and must
			// not be killed.
			if(ship != player && GetKilledState(ship) == false){verify = true;}

			if(verify && player == 5) 
			{
				defiant.SetAutopilot(true);
				// Docked is cleared when autopilot engages, before the course and target are set.
				defiant.SetDocked(false);
				defiant.SetCourse(course);
				defiant.SetTarget(ship);
				// Autopilot always engages at warp 7.0, whatever the speed was before.
				SetFederationWarp(7.0f);
			}
			if(verify && player == 6) 
			{
				enterprise.SetAutopilot(true);
				enterprise.SetDocked(false);
				enterprise.SetCourse(course);
				enterprise.SetTarget(ship);
				SetFederationWarp(7.0f);
			}
			if(verify && player == 7) 
			{
				monarchy.SetAutopilot(true);
				monarchy.SetDocked(false);
				monarchy.SetCourse(course);
				monarchy.SetTarget(ship);
				SetFederationWarp(7.0f);
			}
			if(verify && player == 8) 
			{
				seleya.SetAutopilot(true);
				seleya.SetDocked(false);
				seleya.SetCourse(course);
				seleya.SetTarget(ship);
				SetFederationWarp(7.0f);
			}
			if(verify && player == 9) 
			{
				sovereign.SetAutopilot(true);
				sovereign.SetDocked(false);
				sovereign.SetCourse(course);
				sovereign.SetTarget(ship);
				SetFederationWarp(7.0f);
			}
		}

		/// <summary>
		/// Toggles the cloak. Only player 5 has a branch here; every other player value hears
		/// Status_Unavailable. dftCloak holds the toggle state as 0 or 1.
		/// </summary>
		public void SetFederationCloak()
		{
			if(player == 5)
			{
				if(defiant.GetCloakRepairTime() > 0)
				{
					screen = 7;
					// On a failure, dftCloak is forced to 0 and the cloak is dropped, so the next
					// successful call cloaks rather than decloaks.
					dftCloak = 0;
					defiant.SetCloak(false);
					audio.SpeechOpen("System\\Cloak_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				// Zero power and pending power repair share one check and one Power_Off_Line clip
				// here. The other orders use two separate checks.
				if(defiant.GetPower() <= 0 || defiant.GetPowerRepairTime() > 0)
				{
					screen = 7;
					dftCloak = 0;
					defiant.SetCloak(false);
					audio.SpeechOpen("System\\Power_Off_Line.wav");
					audio.SpeechPlay();
					while(audio.SpeechPlaying()){Application.DoEvents();}
				}
				// The toggle runs only when all three blockers above are clear. A failed call has
				// already reset the state, so nothing is toggled twice.
				if(defiant.GetCloakRepairTime() == 0 && defiant.GetPower() > 0 && defiant.GetPowerRepairTime() == 0)
				{
					// Increment then wrap keeps dftCloak within 0..1. A value of 0 becomes 1 and
					// cloaks; 1 becomes 2, wraps to 0 and decloaks.
					dftCloak ++;
					if(dftCloak > 1) dftCloak = 0;
					if(dftCloak == 0)
					{
						screen = 23;
						defiant.SetCloak(false);
						audio.SpeechOpen("System\\Status_Decloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying()){Application.DoEvents();}
					}
					if(dftCloak == 1)
					{
						screen = 23;
						defiant.SetCloak(true);
						audio.SpeechOpen("System\\Status_Cloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying()){Application.DoEvents();}
					}
					audio.SoundPosition(7, 0, 0, 0);
					// Sound 7 plays after either transition, without waiting.
					audio.SoundPlay(7, false);
				}
			}
			// Because this is a separate test, the Status_Unavailable branch cannot also run after
			// the player 5 branch.
			if(player != 5)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_Unavailable.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}
			ExitScreen();
		}

		/// <summary>
		/// Lays in a manual heading for the selected ship. Players 3 and 4 cannot set a course.
		/// Players 5 to 9 need power above zero and no pending power repair. Other player values
		/// only reach ExitScreen.
		/// </summary>
		public void SetFederationCourse(float course)
		{
			if(player == 3 || player == 4)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_Unavailable.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}
			if(player == 5 && defiant.GetPower() > 0 && defiant.GetPowerRepairTime() == 0) 
			{
				// Autopilot is switched off first, so a manual course stops the autopilot engaged
				// by SetFederationAutopilot.
				defiant.SetAutopilot(false);
				defiant.SetCourse(course);
				// The success path leaves screen unchanged, while each failure path sets it to 7.
				audio.SpeechOpen("System\\Status_Course_Laid_In.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}	
			if(player == 5 && defiant.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}
			// This check is independent of the power check, so zero power together with a pending
			// repair plays both clips.
			if(player == 5 && defiant.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}
		
			if(player == 6 && enterprise.GetPower() > 0 && enterprise.GetPowerRepairTime() == 0) 
			{
				enterprise.SetAutopilot(false);
				enterprise.SetCourse(course);
				audio.SpeechOpen("System\\Status_Course_Laid_In.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}	
			if(player == 6 && enterprise.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}
			if(player == 6 && enterprise.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}

			// Same three-way pattern for player 7: one success block and two independent warnings.
			if(player == 7 && monarchy.GetPower() > 0 && monarchy.GetPowerRepairTime() == 0) 
			{
				monarchy.SetAutopilot(false);
				monarchy.SetCourse(course);
				audio.SpeechOpen("System\\Status_Course_Laid_In.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}	
			if(player == 7 && monarchy.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}
			if(player == 7 && monarchy.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}

			if(player == 8 && seleya.GetPower() > 0 && seleya.GetPowerRepairTime() == 0) 
			{
				seleya.SetAutopilot(false);
				seleya.SetCourse(course);
				audio.SpeechOpen("System\\Status_Course_Laid_In.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}	
			if(player == 8 && seleya.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}
			if(player == 8 && seleya.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}

			// Last branch; it is the same pattern applied to sovereign.
			if(player == 9 && sovereign.GetPower() > 0 && sovereign.GetPowerRepairTime() == 0) 
			{
				sovereign.SetAutopilot(false);
				sovereign.SetCourse(course);
				audio.SpeechOpen("System\\Status_Course_Laid_In.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}	
			if(player == 9 && sovereign.GetPower() == 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}
			if(player == 9 && sovereign.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying()){Application.DoEvents();}
			}
			// Reached for every player value, after any clip here has finished.
			ExitScreen();
		}
	}
}
