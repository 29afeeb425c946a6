/*
 * Lets the ship the player is flying draw power or quantum torpedoes from the ship it is
 * targeting, then leaves the screen. Each of the two methods branches on the player id (5 to 9)
 * and reads that ship's target id. It asks GetPowerState or GetQuantumsState how much the target
 * can give. It then checks the target's stock, whether the ship is docked and its repair timers.
 * Each failed check sets screen to 7 and blocks on a spoken message. Only when every check passes
 * does it set screen to 23 and move a clamped amount from the target to the player's ship, with a
 * sound and a confirmation line. Both methods end with ExitScreen.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX {
	public partial class Game : Form {
		/// <summary>
		/// Moves float power from the targeted ship into the player's ship. Only the branch whose
		/// id matches player runs the transfer logic. A player value outside 5 to 9 skips every
		/// branch, and the method goes straight to ExitScreen.
		/// </summary>
		public void RestockFederationPower() {
			int targetShip = 0;
			float powerState = 0.0f;
			float powerMax = 0.0f;
			// Player id 5 is the defiant, and its fill limit is dftPower; the other four ship
			// branches all use fedPower instead.
			if(player == 5) {
				targetShip = defiant.GetTarget();
				 // The available amount comes from GetPowerState for the target id. Every later
				 // check and the clamp below use this one value; it is read once and not re-read
				 // after the waits.
				 powerState = GetPowerState(targetShip);
					// Exactly 0.0f means the target has nothing to give; a positive value passes,
					// and the transfer condition later also requires it to be greater than zero.
					if(powerState == 0.0f) {
						screen = 7;
						audio.SpeechOpen("System\\Status_No_Power.wav");
						audio.SpeechPlay();
						// Blocks until the speech finishes. Application.DoEvents keeps the
						// window's message loop running, so the form still repaints and handles
						// input while this method waits.
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
						// These checks are separate ifs, not else-ifs. A target with no power, an
						// undocked ship and a power repair still pending produce three messages
						// spoken back to back, each waited out in turn.
						if(defiant.GetDocked() == false) {
							screen = 7;
							audio.SpeechOpen("System\\Status_Not_Docked.wav");
							audio.SpeechPlay();
							while(audio.SpeechPlaying() == true) {
								Application.DoEvents();
							}
					}
					

					// Any repair time above zero counts as offline. The transfer below needs the
					// timer at exactly zero.
					if(defiant.GetPowerRepairTime() > 0) {
						screen = 7;
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					// The docked flag and repair timer are read again here, not cached. The
					// transfer therefore uses their values as they stand after the waits above,
					// while powerState is still the value read before them.
					if(powerState > 0.0f && defiant.GetDocked() == true && defiant.GetPowerRepairTime() == 0) {
						screen = 23;
						// The amount asked for is the room left below the cap. For example, with
						// dftPower 100 and the defiant at 70, powerMax is 30.
						powerMax = dftPower - defiant.GetPower();
						// Clamp to what the target can give. With room for 30 but a powerState of
						// 12, powerMax becomes 12, so the target is never asked for more than
						// GetPowerState reported.
						if(powerMax > powerState) {
							powerMax = powerState;
						}
						// The source ship is picked by target id: 3 and 4 are ds9 and mckinley,
						// and 6 to 9 are the other player ships. The defiant's own id 5 has no
						// branch in this block.
						if(targetShip == 3) {
							ds9.SubtractPower(powerMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractPower(powerMax);
						}
						if(targetShip == 6) {
							enterprise.SubtractPower(powerMax);
						}
						if(targetShip == 7) {
							monarchy.SubtractPower(powerMax);
						}
						if(targetShip == 8) {
							seleya.SubtractPower(powerMax);
						}
						if(targetShip == 9) {
							sovereign.SubtractPower(powerMax);
						}
						// The player's ship is credited with the same clamped amount that was just
						// subtracted from the target.
						defiant.AddPower(powerMax);
						// Sound slot 25 is placed at the origin before it plays, and it plays
						// under the spoken confirmation that follows.
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						audio.SpeechOpen("System\\Power_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
			// Enterprise branch. It follows the defiant branch step for step, but the cap is
			// fedPower and the source list covers id 5 while leaving out its own id 6.
			if(player == 6) {
				targetShip = enterprise.GetTarget();
				 powerState = GetPowerState(targetShip);
					if(powerState == 0.0f) {
						screen = 7;
						audio.SpeechOpen("System\\Status_No_Power.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(enterprise.GetDocked() == false) {
						screen = 7;
						audio.SpeechOpen("System\\Status_Not_Docked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(enterprise.GetPowerRepairTime() > 0) {
						screen = 7;
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					if(powerState > 0.0f && enterprise.GetDocked() == true && enterprise.GetPowerRepairTime() == 0) {
						screen = 23;
						// For example, with fedPower 120, the enterprise at 95 and a powerState of
						// 50, powerMax is 25. That is under 50, so the clamp leaves it at 25.
						powerMax = fedPower - enterprise.GetPower();
						if(powerMax > powerState) {
							powerMax = powerState;
						}
						if(targetShip == 3) {
							ds9.SubtractPower(powerMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractPower(powerMax);
						}
						if(targetShip == 5) {
							defiant.SubtractPower(powerMax);
						}
						if(targetShip == 7) {
							monarchy.SubtractPower(powerMax);
						}
						if(targetShip == 8) {
							seleya.SubtractPower(powerMax);
						}
						if(targetShip == 9) {
							sovereign.SubtractPower(powerMax);
						}
						enterprise.AddPower(powerMax);
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						audio.SpeechOpen("System\\Power_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
			// Monarchy branch, capped by fedPower. The source list leaves out its own id 7.
			if(player == 7) {
				targetShip = monarchy.GetTarget();
				 powerState = GetPowerState(targetShip);
					if(powerState == 0.0f) {
						screen = 7;
						audio.SpeechOpen("System\\Status_No_Power.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(monarchy.GetDocked() == false) {
						screen = 7;
						audio.SpeechOpen("System\\Status_Not_Docked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(monarchy.GetPowerRepairTime() > 0) {
						screen = 7;
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					if(powerState > 0.0f && monarchy.GetDocked() == true && monarchy.GetPowerRepairTime() == 0) {
						screen = 23;
						powerMax = fedPower - monarchy.GetPower();
						if(powerMax > powerState) {
							powerMax = powerState;
						}
						if(targetShip == 3) {
							ds9.SubtractPower(powerMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractPower(powerMax);
						}
						if(targetShip == 5) {
							defiant.SubtractPower(powerMax);
						}
						if(targetShip == 6) {
							enterprise.SubtractPower(powerMax);
						}
						if(targetShip == 8) {
							seleya.SubtractPower(powerMax);
						}
						if(targetShip == 9) {
							sovereign.SubtractPower(powerMax);
						}
						monarchy.AddPower(powerMax);
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						audio.SpeechOpen("System\\Power_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
			// Seleya branch, capped by fedPower. The source list leaves out its own id 8.
			if(player == 8) {
				targetShip = seleya.GetTarget();
				 powerState = GetPowerState(targetShip);
					if(powerState == 0.0f) {
						screen = 7;
						audio.SpeechOpen("System\\Status_No_Power.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(seleya.GetDocked() == false) {
						screen = 7;
						audio.SpeechOpen("System\\Status_Not_Docked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(seleya.GetPowerRepairTime() > 0) {
						screen = 7;
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					if(powerState > 0.0f && seleya.GetDocked() == true && seleya.GetPowerRepairTime() == 0) {
						screen = 23;
						powerMax = fedPower - seleya.GetPower();
						if(powerMax > powerState) {
							powerMax = powerState;
						}
						if(targetShip == 3) {
							ds9.SubtractPower(powerMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractPower(powerMax);
						}
						if(targetShip == 5) {
							defiant.SubtractPower(powerMax);
						}
						if(targetShip == 6) {
							enterprise.SubtractPower(powerMax);
						}
						if(targetShip == 7) {
							monarchy.SubtractPower(powerMax);
						}
						if(targetShip == 9) {
							sovereign.SubtractPower(powerMax);
						}
						seleya.AddPower(powerMax);
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						audio.SpeechOpen("System\\Power_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
			// Sovereign branch, capped by fedPower. The source list leaves out its own id 9 and
			// runs from 3 to 8.
			if(player == 9) {
				targetShip = sovereign.GetTarget();
				 powerState = GetPowerState(targetShip);
					if(powerState == 0.0f) {
						screen = 7;
						audio.SpeechOpen("System\\Status_No_Power.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(sovereign.GetDocked() == false) {
						screen = 7;
						audio.SpeechOpen("System\\Status_Not_Docked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(sovereign.GetPowerRepairTime() > 0) {
						screen = 7;
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					if(powerState > 0.0f && sovereign.GetDocked() == true && sovereign.GetPowerRepairTime() == 0) {
						screen = 23;
						powerMax = fedPower - sovereign.GetPower();
						if(powerMax > powerState) {
							powerMax = powerState;
						}
						if(targetShip == 3) {
							ds9.SubtractPower(powerMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractPower(powerMax);
						}
						if(targetShip == 5) {
							defiant.SubtractPower(powerMax);
						}
						if(targetShip == 6) {
							enterprise.SubtractPower(powerMax);
						}
						if(targetShip == 7) {
							monarchy.SubtractPower(powerMax);
						}
						if(targetShip == 8) {
							seleya.SubtractPower(powerMax);
						}
						sovereign.AddPower(powerMax);
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						audio.SpeechOpen("System\\Power_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
				// Runs on every path, whether the transfer happened, a check failed or no branch
				// matched. It comes only after any blocking speech has finished.
				ExitScreen();
				return;
		}
		/// <summary>
		/// Integer counterpart of the power restock for quantum torpedoes. It follows the same
		/// branch and clamp pattern, with one more gate: the launcher repair timer.
		/// </summary>
		public void RestockFederationQuantums() {
			int targetShip = 0;
			int quantumsState = 0;
			int quantumsMax = 0;
			// Defiant branch, whose torpedo fill limit is dftQuantums. The other ship branches use
			// fedQuantums.
			if(player == 5) {
				targetShip = defiant.GetTarget();
				 // The count the target can give comes from GetQuantumsState. Zero makes the
				 // no-torpedoes message play.
				 quantumsState = GetQuantumsState(targetShip);
					if(quantumsState == 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(defiant.GetDocked() == false) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_Not_Docked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					// The launcher timer is checked before the power timer. When both are above
					// zero, the two messages play in that order.
					if(defiant.GetLauncherRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Launchers_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					// The power repair timer also blocks torpedo restocking, so a ship with a
					// pending power repair cannot take quantums even with working launchers.
					if(defiant.GetPowerRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					// Four conditions must all hold: stock above zero, docked, and both repair
					// timers at exactly zero. The docked flag and the timers are read again after
					// the spoken waits.
					if(quantumsState > 0 && defiant.GetDocked() == true && defiant.GetLauncherRepairTime() == 0 && defiant.GetPowerRepairTime() == 0) {
						screen = 23;
					
						// Integer room under the cap. For example, with dftQuantums 20 and the
						// defiant holding 14, quantumsMax is 6. With a quantumsState of 4, the
						// clamp below lowers it to 4.
						quantumsMax = dftQuantums - defiant.GetQuantums();
						if(quantumsMax > quantumsState) {
							quantumsMax = quantumsState;
						}
						// The source is chosen by target id just as in the power method: 3 and 4
						// are ds9 and mckinley, and 6 to 9 are the other ships. There is no branch
						// for the defiant's own id 5.
						if(targetShip == 3) {
							ds9.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 6) {
							enterprise.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 7) {
							monarchy.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 8) {
							seleya.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 9) {
							sovereign.SubtractQuantums(quantumsMax);
						}
						// The player's ship gains the same clamped count removed from the target,
						// followed by sound 25 and the restocked speech.
						defiant.AddQuantums(quantumsMax);
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						audio.SpeechOpen("System\\Quantums_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
			// Enterprise branch, capped by fedQuantums. The source list covers id 5 and leaves out
			// its own id 6.
			if(player == 6) {
				targetShip = enterprise.GetTarget();
				 quantumsState = GetQuantumsState(targetShip);
					if(quantumsState == 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(enterprise.GetDocked() == false) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_Not_Docked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(enterprise.GetLauncherRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Launchers_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(enterprise.GetPowerRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					if(quantumsState > 0 && enterprise.GetDocked() == true && enterprise.GetLauncherRepairTime() == 0 && enterprise.GetPowerRepairTime() == 0) {
						screen = 23;
					
						// For example, with fedQuantums 30, the enterprise holding 10 and a
						// quantumsState of 50, quantumsMax is 20. That is below 50, so the clamp
						// keeps 20.
						quantumsMax = fedQuantums - enterprise.GetQuantums();
						if(quantumsMax > quantumsState) {
							quantumsMax = quantumsState;
						}
						if(targetShip == 3) {
							ds9.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 5) {
							defiant.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 7) {
							monarchy.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 8) {
							seleya.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 9) {
							sovereign.SubtractQuantums(quantumsMax);
						}
						enterprise.AddQuantums(quantumsMax);
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						
						audio.SpeechOpen("System\\Quantums_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
			// Monarchy branch, capped by fedQuantums. The source list leaves out its own id 7.
			if(player == 7) {
				targetShip = monarchy.GetTarget();
				 quantumsState = GetQuantumsState(targetShip);
					if(quantumsState == 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(monarchy.GetDocked() == false) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_Not_Docked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(monarchy.GetLauncherRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Launchers_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(monarchy.GetPowerRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					if(quantumsState > 0 && monarchy.GetDocked() == true && monarchy.GetLauncherRepairTime() == 0 && monarchy.GetPowerRepairTime() == 0) {
						screen = 23;
					
						quantumsMax = fedQuantums - monarchy.GetQuantums();
						if(quantumsMax > quantumsState) {
							quantumsMax = quantumsState;
						}
						if(targetShip == 3) {
							ds9.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 5) {
							defiant.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 6) {
							enterprise.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 8) {
							seleya.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 9) {
							sovereign.SubtractQuantums(quantumsMax);
						}
						monarchy.AddQuantums(quantumsMax);
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						audio.SpeechOpen("System\\Quantums_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
			// Seleya branch, capped by fedQuantums. The source list leaves out its own id 8.
			if(player == 8) {
				targetShip = seleya.GetTarget();
				 quantumsState = GetQuantumsState(targetShip);
					if(quantumsState == 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(seleya.GetDocked() == false) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_Not_Docked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(seleya.GetLauncherRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Launchers_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(seleya.GetPowerRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					if(quantumsState > 0 && seleya.GetDocked() == true && seleya.GetLauncherRepairTime() == 0 && seleya.GetPowerRepairTime() == 0) {
						screen = 23;
					
						quantumsMax = fedQuantums - seleya.GetQuantums();
						if(quantumsMax > quantumsState) {
							quantumsMax = quantumsState;
						}
						if(targetShip == 3) {
							ds9.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 5) {
							defiant.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 6) {
							enterprise.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 7) {
							monarchy.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 9) {
							sovereign.SubtractQuantums(quantumsMax);
						}
						seleya.AddQuantums(quantumsMax);
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						audio.SpeechOpen("System\\Quantums_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
			// Sovereign branch, capped by fedQuantums. The source list runs from 3 to 8.
			if(player == 9) {
				targetShip = sovereign.GetTarget();
				 quantumsState = GetQuantumsState(targetShip);
					if(quantumsState == 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(sovereign.GetDocked() == false) {
						screen = 7;
						
						audio.SpeechOpen("System\\Status_Not_Docked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(sovereign.GetLauncherRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Launchers_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
					if(sovereign.GetPowerRepairTime() > 0) {
						screen = 7;
						
						audio.SpeechOpen("System\\Power_Off_Line.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					// Same four-part gate as the other branches. If any one check failed above,
					// screen keeps the value 7 set there, because 23 is assigned only inside this
					// block.
					if(quantumsState > 0 && sovereign.GetDocked() == true && sovereign.GetLauncherRepairTime() == 0 && sovereign.GetPowerRepairTime() == 0) {
						screen = 23;
					
						quantumsMax = fedQuantums - sovereign.GetQuantums();
						if(quantumsMax > quantumsState) {
							quantumsMax = quantumsState;
						}
						if(targetShip == 3) {
							ds9.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 4) {
							mckinley.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 5) {
							defiant.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 6) {
							enterprise.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 7) {
							monarchy.SubtractQuantums(quantumsMax);
						}
						if(targetShip == 8) {
							seleya.SubtractQuantums(quantumsMax);
						}
						// The sovereign is credited with the clamped count after the matching
						// target, if any, has been debited.
						sovereign.AddQuantums(quantumsMax);
						audio.SoundPosition(25, 0.0f, 0.0f, 0.0f);
						audio.SoundPlay(25, false);
						audio.SpeechOpen("System\\Quantums_Restocked.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying() == true) {
							Application.DoEvents();
						}
					}
					
				}
				// Reached on every path once all waits are done, including when player matched
				// none of the five branches.
				ExitScreen();
				return;
		}
	}
}
