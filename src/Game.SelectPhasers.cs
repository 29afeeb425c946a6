/*
 * Fires a phaser shot for whichever starship the player field selects; values 3 to 9 stand for
 * ds9, mckinley, defiant, enterprise, monarchy, seleya and sovereign. The requested amount is
 * first scaled by dftPhasers for player 5 and by fedPhasers for every other value. The matching
 * ship's block speaks a status message for each blocking condition and waits for the speech to
 * end. When none applies, it caps the shot at the remaining phaser energy and stores it in the
 * first empty one of five shot slots. ExitScreen runs at the end in every case.
 */
using System.Timers;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
	public partial class Game : Form
	{
		// Fire the selected Phaser
		public void SelectPhasers(float shot)
		{
			// Scaling happens before any check or cap, so the cap compares the scaled value. If
			// fedPhasers were 1.5, a request of 10 would become 15 before being limited.
			if (player == 5) { shot = shot * dftPhasers; }
			if (player != 5) { shot = shot * fedPhasers; }

			// slot is the index of the shot slot being tried. Only one ship block can match, since
			// player holds a single value.
			int slot = 1;
			// The three DS9 checks are independent, not chained with else. A ship with no energy
			// whose phasers are also under repair hears both messages, one after the other. Each
			// check sets screen to 7 while its message plays.
			if (player == 3 && ds9.GetPhasers() == 0.0f)// Fire DS9 Phasers.
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();

				// Application.DoEvents keeps processing window messages while the speech plays, so
				// timer ticks and key handlers can run during the wait. This method does not
				// continue until the speech stops.
				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 3 && ds9.GetPhaserRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Phasers_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 3 && ds9.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			// Firing needs all three checks to pass. The failure branches above do not return;
			// they are shut out only by this branch's own conditions.
			if (player == 3 && ds9.GetPhasers() > 0.0f && ds9.GetPhaserRepairTime() == 0 && ds9.GetPowerRepairTime() == 0)
			{
				// The shot is capped at the energy left: 15 requested with 12 available loads 12
				// and leaves 0.
				if (shot > ds9.GetPhasers()) { shot = ds9.GetPhasers(); }

				// A slot holding a non-zero value is busy and is skipped. When an empty slot is
				// found, slot keeps that number, so every later test fails and exactly one slot is
				// loaded. If all five are busy, slot ends at 6, no energy is drawn and no message
				// is spoken.
				if (slot == 1 && ds9.GetPhaserShot1() != 0) { slot = slot + 1; }// If the phaser isn't empty move onto the next.;
				if (slot == 1 && ds9.GetPhaserShot1() == 0) 
				{ 
					// Energy is drawn before the slot is set, and both calls receive the same shot
					// value.
					ds9.SubtractPhasers(shot);
					ds9.SetPhaserShot1(shot);
				}
				
				if (slot == 2 && ds9.GetPhaserShot2() != 0) { slot = slot + 1; }
				if (slot == 2 && ds9.GetPhaserShot2() == 0) 
				{ 
					ds9.SubtractPhasers(shot);
					ds9.SetPhaserShot2(shot);
				}
				
				if (slot == 3 && ds9.GetPhaserShot3() != 0) { slot = slot + 1; }
				if (slot == 3 && ds9.GetPhaserShot3() == 0) 
				{ 
					ds9.SubtractPhasers(shot);
					ds9.SetPhaserShot3(shot);
				}
				
				if (slot == 4 && ds9.GetPhaserShot4() != 0) { slot = slot + 1; }
				if (slot == 4 && ds9.GetPhaserShot4() == 0) 
				{ 
					ds9.SubtractPhasers(shot);
					ds9.SetPhaserShot4(shot);
				}
				
				if (slot == 5 && ds9.GetPhaserShot5() != 0) { slot = slot + 1; }
				if (slot == 5 && ds9.GetPhaserShot5() == 0) 
				{ 
					ds9.SubtractPhasers(shot);
					ds9.SetPhaserShot5(shot);
				}
			}


			// McKinley, player 4, repeats the DS9 sequence: three spoken checks, the cap, then the
			// first free one of its own five slots.
			if (player == 4 && mckinley.GetPhasers() == 0.0f)// Fire McKinley Phasers.
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 4 && mckinley.GetPhaserRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Phasers_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 4 && mckinley.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 4 && mckinley.GetPhasers() > 0.0f && mckinley.GetPhaserRepairTime() == 0 && mckinley.GetPowerRepairTime() == 0)
			{
				// The cap uses McKinley's own remaining energy before any slot is looked at.
				if(shot > mckinley.GetPhasers()){ shot = mckinley.GetPhasers(); }
				if (slot == 1 && mckinley.GetPhaserShot1() != 0) { slot = slot + 1; }
				if (slot == 1 && mckinley.GetPhaserShot1() == 0) 
				{ 
					mckinley.SubtractPhasers(shot);
					mckinley.SetPhaserShot1(shot);
				}
				
				if (slot == 2 && mckinley.GetPhaserShot2() != 0) { slot = slot + 1; }
				if (slot == 2 && mckinley.GetPhaserShot2() == 0) 
				{ 
					mckinley.SubtractPhasers(shot);
					mckinley.SetPhaserShot2(shot);
				}
				
				if (slot == 3 && mckinley.GetPhaserShot3() != 0) { slot = slot + 1; }
				if (slot == 3 && mckinley.GetPhaserShot3() == 0) 
				{ 
					mckinley.SubtractPhasers(shot);
					mckinley.SetPhaserShot3(shot);
				}
				
				if (slot == 4 && mckinley.GetPhaserShot4() != 0) { slot = slot + 1; }
				if (slot == 4 && mckinley.GetPhaserShot4() == 0) 
				{ 
					mckinley.SubtractPhasers(shot);
					mckinley.SetPhaserShot4(shot);
				}
				
				// This is the fifth and last slot; beyond it slot becomes 6 and nothing is loaded.
				if (slot == 5 && mckinley.GetPhaserShot5() != 0) { slot = slot + 1; }
				if (slot == 5 && mckinley.GetPhaserShot5() == 0) 
				{ 
					mckinley.SubtractPhasers(shot);
					mckinley.SetPhaserShot5(shot);
				}
			}


			// Defiant, player 5, follows the same steps, but its shot was scaled by dftPhasers
			// rather than fedPhasers at the top.
			if (player == 5 && defiant.GetPhasers() == 0.0f)// Fire Defiant Phasers.
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 5 && defiant.GetPhaserRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Phasers_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 5 && defiant.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 5 && defiant.GetPhasers() > 0.0f && defiant.GetPhaserRepairTime() == 0 && defiant.GetPowerRepairTime() == 0)
			{
				// The cap here compares the dftPhasers-scaled value with the Defiant's energy.
				if (shot > defiant.GetPhasers()) { shot = defiant.GetPhasers(); }
				if (slot == 1 && defiant.GetPhaserShot1() != 0) { slot = slot + 1; }
				if (slot == 1 && defiant.GetPhaserShot1() == 0) 
				{ 
					defiant.SubtractPhasers(shot);
					defiant.SetPhaserShot1(shot);
				}
				
				if (slot == 2 && defiant.GetPhaserShot2() != 0) { slot = slot + 1; }
				if (slot == 2 && defiant.GetPhaserShot2() == 0) 
				{ 
					defiant.SubtractPhasers(shot);
					defiant.SetPhaserShot2(shot);
				}
				
				if (slot == 3 && defiant.GetPhaserShot3() != 0) { slot = slot + 1; }
				if (slot == 3 && defiant.GetPhaserShot3() == 0) 
				{ 
					defiant.SubtractPhasers(shot);
					defiant.SetPhaserShot3(shot);
				}
				
				if (slot == 4 && defiant.GetPhaserShot4() != 0) { slot = slot + 1; }
				if (slot == 4 && defiant.GetPhaserShot4() == 0) 
				{ 
					defiant.SubtractPhasers(shot);
					defiant.SetPhaserShot4(shot);
				}
				
				if (slot == 5 && defiant.GetPhaserShot5() != 0) { slot = slot + 1; }
				if (slot == 5 && defiant.GetPhaserShot5() == 0) 
				{ 
					defiant.SubtractPhasers(shot);
					defiant.SetPhaserShot5(shot);
				}
			}


			// Enterprise, player 6, uses the same checks and single-slot load as DS9.
			if (player == 6 && enterprise.GetPhasers() == 0.0f)// Fire Enterprise Phasers.
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 6 && enterprise.GetPhaserRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Phasers_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 6 && enterprise.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			// Only an Enterprise with energy, no phaser repair and no power repair reaches its
			// slots.
			if (player == 6 && enterprise.GetPhasers() > 0.0f && enterprise.GetPhaserRepairTime() == 0 && enterprise.GetPowerRepairTime() == 0)
			{
				if (shot > enterprise.GetPhasers()) { shot = enterprise.GetPhasers(); }
				if (slot == 1 && enterprise.GetPhaserShot1() != 0) { slot = slot + 1; }
				if (slot == 1 && enterprise.GetPhaserShot1() == 0) 
				{ 
					enterprise.SubtractPhasers(shot);
					enterprise.SetPhaserShot1(shot);
				}
				
				if (slot == 2 && enterprise.GetPhaserShot2() != 0) { slot = slot + 1; }
				if (slot == 2 && enterprise.GetPhaserShot2() == 0) 
				{ 
					enterprise.SubtractPhasers(shot);
					enterprise.SetPhaserShot2(shot);
				}
				
				if (slot == 3 && enterprise.GetPhaserShot3() != 0) { slot = slot + 1; }
				if (slot == 3 && enterprise.GetPhaserShot3() == 0) 
				{ 
					enterprise.SubtractPhasers(shot);
					enterprise.SetPhaserShot3(shot);
				}
				
				if (slot == 4 && enterprise.GetPhaserShot4() != 0) { slot = slot + 1; }
				if (slot == 4 && enterprise.GetPhaserShot4() == 0) 
				{ 
					enterprise.SubtractPhasers(shot);
					enterprise.SetPhaserShot4(shot);
				}
				
				if (slot == 5 && enterprise.GetPhaserShot5() != 0) { slot = slot + 1; }
				if (slot == 5 && enterprise.GetPhaserShot5() == 0) 
				{ 
					enterprise.SubtractPhasers(shot);
					enterprise.SetPhaserShot5(shot);
				}
			}


			// Monarchy, player 7, runs the same sequence against its own counters.
			if (player == 7 && monarchy.GetPhasers() == 0.0f)// Fire Monarchy Phasers.
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 7 && monarchy.GetPhaserRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Phasers_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 7 && monarchy.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 7 && monarchy.GetPhasers() > 0.0f && monarchy.GetPhaserRepairTime() == 0 && monarchy.GetPowerRepairTime() == 0)
			{
				if (shot > monarchy.GetPhasers()) { shot = monarchy.GetPhasers(); }
				if (slot == 1 && monarchy.GetPhaserShot1() != 0) { slot = slot + 1; }
				if (slot == 1 && monarchy.GetPhaserShot1() == 0) 
				{ 
					monarchy.SubtractPhasers(shot);
					monarchy.SetPhaserShot1(shot);
				}
				
				if (slot == 2 && monarchy.GetPhaserShot2() != 0) { slot = slot + 1; }
				if (slot == 2 && monarchy.GetPhaserShot2() == 0) 
				{ 
					monarchy.SubtractPhasers(shot);
					monarchy.SetPhaserShot2(shot);
				}
				
				if (slot == 3 && monarchy.GetPhaserShot3() != 0) { slot = slot + 1; }
				if (slot == 3 && monarchy.GetPhaserShot3() == 0) 
				{ 
					monarchy.SubtractPhasers(shot);
					monarchy.SetPhaserShot3(shot);
				}
				
				if (slot == 4 && monarchy.GetPhaserShot4() != 0) { slot = slot + 1; }
				if (slot == 4 && monarchy.GetPhaserShot4() == 0) 
				{ 
					monarchy.SubtractPhasers(shot);
					monarchy.SetPhaserShot4(shot);
				}
				
				if (slot == 5 && monarchy.GetPhaserShot5() != 0) { slot = slot + 1; }
				if (slot == 5 && monarchy.GetPhaserShot5() == 0) 
				{ 
					monarchy.SubtractPhasers(shot);
					monarchy.SetPhaserShot5(shot);
				}
			}


			// Seleya, player 8, runs the same sequence against its own counters.
			if (player == 8 && seleya.GetPhasers() == 0.0f)// Fire Seleya Phasers.
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 8 && seleya.GetPhaserRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Phasers_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 8 && seleya.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 8 && seleya.GetPhasers() > 0.0f && seleya.GetPhaserRepairTime() == 0 && seleya.GetPowerRepairTime() == 0)
			{
				if (shot > seleya.GetPhasers()) { shot = seleya.GetPhasers(); }
				if (slot == 1 && seleya.GetPhaserShot1() != 0) { slot = slot + 1; }
				if (slot == 1 && seleya.GetPhaserShot1() == 0) 
				{ 
					seleya.SubtractPhasers(shot);
					seleya.SetPhaserShot1(shot);
				}
				
				if (slot == 2 && seleya.GetPhaserShot2() != 0) { slot = slot + 1; }
				if (slot == 2 && seleya.GetPhaserShot2() == 0) 
				{ 
					seleya.SubtractPhasers(shot);
					seleya.SetPhaserShot2(shot);
				}
				
				if (slot == 3 && seleya.GetPhaserShot3() != 0) { slot = slot + 1; }
				if (slot == 3 && seleya.GetPhaserShot3() == 0) 
				{ 
					seleya.SubtractPhasers(shot);
					seleya.SetPhaserShot3(shot);
				}
				
				if (slot == 4 && seleya.GetPhaserShot4() != 0) { slot = slot + 1; }
				if (slot == 4 && seleya.GetPhaserShot4() == 0) 
				{ 
					seleya.SubtractPhasers(shot);
					seleya.SetPhaserShot4(shot);
				}
				
				if (slot == 5 && seleya.GetPhaserShot5() != 0) { slot = slot + 1; }
				if (slot == 5 && seleya.GetPhaserShot5() == 0) 
				{ 
					seleya.SubtractPhasers(shot);
					seleya.SetPhaserShot5(shot);
				}
			}

			// Sovereign, player 9, is the last ship handled. Any other player value skips every
			// block and goes straight to ExitScreen, with only the scaling above applied.
			if (player == 9 && sovereign.GetPhasers() == 0.0f)// Fire Sovereign Phasers.
			{
				screen = 7;
				audio.SpeechOpen("System\\Status_No_Power.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 9 && sovereign.GetPhaserRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Phasers_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 9 && sovereign.GetPowerRepairTime() > 0)
			{
				screen = 7;
				audio.SpeechOpen("System\\Power_Off_Line.wav");
				audio.SpeechPlay();

				while (audio.SpeechPlaying()) { Application.DoEvents(); }
			}

			if (player == 9 && sovereign.GetPhasers() > 0.0f && sovereign.GetPhaserRepairTime() == 0 && sovereign.GetPowerRepairTime() == 0)
			{
				if (shot > sovereign.GetPhasers()) { shot = sovereign.GetPhasers(); }
				if (slot == 1 && sovereign.GetPhaserShot1() != 0) { slot = slot + 1; }
				if (slot == 1 && sovereign.GetPhaserShot1() == 0) 
				{ 
					sovereign.SubtractPhasers(shot);
					sovereign.SetPhaserShot1(shot);
				}
				
				if (slot == 2 && sovereign.GetPhaserShot2() != 0) { slot = slot + 1; }
				if (slot == 2 && sovereign.GetPhaserShot2() == 0) 
				{ 
					sovereign.SubtractPhasers(shot);
					sovereign.SetPhaserShot2(shot);
				}
				
				if (slot == 3 && sovereign.GetPhaserShot3() != 0) { slot = slot + 1; }
				if (slot == 3 && sovereign.GetPhaserShot3() == 0) 
				{ 
					sovereign.SubtractPhasers(shot);
					sovereign.SetPhaserShot3(shot);
				}
				
				if (slot == 4 && sovereign.GetPhaserShot4() != 0) { slot = slot + 1; }
				if (slot == 4 && sovereign.GetPhaserShot4() == 0) 
				{ 
					sovereign.SubtractPhasers(shot);
					sovereign.SetPhaserShot4(shot);
				}
				
				if (slot == 5 && sovereign.GetPhaserShot5() != 0) { slot = slot + 1; }
				if (slot == 5 && sovereign.GetPhaserShot5() == 0) 
				{ 
					sovereign.SubtractPhasers(shot);
					sovereign.SetPhaserShot5(shot);
				}
			}

			// ExitScreen runs whether or not a shot was loaded. It plays slot 10 and, when menus
			// is 0 or 1, replaces the screen 7 set by any failure message with screen 3 or 15.
			ExitScreen();
		}
	}
}
