/*
 * Runs the per-turn update of enemy ships and the end-of-move sequence for the game form, and maps
 * ship numbers to ship objects for state lookups. EndMove drives a turn: in demo mode it counts
 * moves and ends the program once the limit is reached; otherwise it shows the view screen, waits
 * for the move sound, then updates federation weapons, autodestructs, federation ships, enemy AI,
 * enemy vessels, docking ports and vessel selection, in that order. UpdateEnemyVessels is the
 * enemy step, and it calls the shield and warp routines last. The Get*State methods take a ship
 * number and return that ship's value, or a default when the number matches no ship.
 */
using DS = Microsoft.DirectX.DirectSound;
using System.Windows.Forms;

namespace OBNERIX
{
	public partial class Game : Form
	{

		/// <summary>
		/// For each enemy ship in turn: if it is alive and its shield repair timer is above zero,
		/// the timer drops by one and SpeakShieldRepairs gets the ship's number. If the ship is
		/// alive, below its class maximum, has a zero shield timer, has power above n and has a
		/// zero power repair timer, it gains n shield points. The shields are then clamped to the
		/// class maximum. The Borg regain 20% of their maximum per turn and every other class
		/// regains 10%.
		/// </summary>
		public void UpdateEnemyShields() //update enemy shield levels
		{
			// n is set at the first ship of each class block, and later ships of the same class
			// reuse it. A new block must therefore set n before its first ship, or it inherits the
			// previous class's rate.
			float n = 0f; //number of shield points to be repaired this turn

			//Borg
			n = .2f * borgShields;
			if((!borg.GetKilled()) && (borg.GetShieldRepairTime() > 0))
			{
				// The timer is decremented before the repair test below. A timer of 1 therefore
				// reaches 0 and allows repair within this same call.
				borg.SubtractShieldRepairTime(1);
				// The argument is the ship's number, the same numbering the Get*State lookups use
				// (10 is the Borg ship).
				SpeakShieldRepairs(10);
			}
			// Power must be strictly greater than n. With borgShields 100 and power exactly 20, no
			// repair happens this turn. Any nonzero shield or power repair timer also blocks
			// repair.
			if((!borg.GetKilled()) && (borg.GetShields() < borgShields) &&
				(borg.GetShieldRepairTime() == 0) && (borg.GetPower() > n) && (borg.GetPowerRepairTime() == 0))
			{
				borg.AddShields(n);
			}
			// The clamp runs whether or not the ship is killed or was repaired, so a value above
			// the maximum is always cut back to borgShields.
			if(borg.GetShields() > borgShields) borg.SetShields(borgShields);

			//Cardassia 1
			n = .1f * csbShields;
			if((!cardassia1.GetKilled()) && (cardassia1.GetShieldRepairTime() > 0))
			{
				cardassia1.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(12);
			}
			if((!cardassia1.GetKilled()) && (cardassia1.GetShields() < csbShields) &&
				(cardassia1.GetShieldRepairTime() == 0) && (cardassia1.GetPower() > n) && (cardassia1.GetPowerRepairTime() == 0))
			{
				cardassia1.AddShields(n);
			}
			if(cardassia1.GetShields() > csbShields) cardassia1.SetShields(csbShields);

			//Cardassia 2
			if((!cardassia2.GetKilled()) && (cardassia2.GetShieldRepairTime() > 0))
			{
				cardassia2.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(13);
			}
			// n still holds the Cardassia 1 rate, 0.1 × csbShields, because n is not reset for the
			// second ship of the class.
			if((!cardassia2.GetKilled()) && (cardassia2.GetShields() < csbShields) &&
				(cardassia2.GetShieldRepairTime() == 0) && (cardassia2.GetPower() > n) && (cardassia2.GetPowerRepairTime() == 0))
			{
				cardassia2.AddShields(n);
			}
			if(cardassia2.GetShields() > csbShields) cardassia2.SetShields(csbShields);

			//Kraxon
			n = .1f * cdnShields;
			if((!kraxon.GetKilled()) && (kraxon.GetShieldRepairTime() > 0))
			{
				kraxon.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(14);
			}
			if((!kraxon.GetKilled()) && (kraxon.GetShields() < cdnShields) &&
				(kraxon.GetShieldRepairTime() == 0) && (kraxon.GetPower() > n) && (kraxon.GetPowerRepairTime() == 0))
			{
				kraxon.AddShields(n);
			}
			if(kraxon.GetShields() > cdnShields) kraxon.SetShields(cdnShields);

			//Prakesh
			if((!prakesh.GetKilled()) && (prakesh.GetShieldRepairTime() > 0))
			{
				prakesh.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(15);
			}
			if((!prakesh.GetKilled()) && (prakesh.GetShields() < cdnShields) &&
				(prakesh.GetShieldRepairTime() == 0) && (prakesh.GetPower() > n) && (prakesh.GetPowerRepairTime() == 0))
			{
				prakesh.AddShields(n);
			}
			if(prakesh.GetShields() > cdnShields) prakesh.SetShields(cdnShields);

			//Ravinok
			if((!ravinok.GetKilled()) && (ravinok.GetShieldRepairTime() > 0))
			{
				ravinok.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(16);
			}
			if((!ravinok.GetKilled()) && (ravinok.GetShields() < cdnShields) &&
				(ravinok.GetShieldRepairTime() == 0) && (ravinok.GetPower() > n) && (ravinok.GetPowerRepairTime() == 0))
			{
				ravinok.AddShields(n);
			}
			if(ravinok.GetShields() > cdnShields) ravinok.SetShields(cdnShields);

			//Reklar
			if((!reklar.GetKilled()) && (reklar.GetShieldRepairTime() > 0))
			{
				reklar.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(17);
			}
			if((!reklar.GetKilled()) && (reklar.GetShields() < cdnShields) &&
				(reklar.GetShieldRepairTime() == 0) && (reklar.GetPower() > n) && (reklar.GetPowerRepairTime() == 0))
			{
				reklar.AddShields(n);
			}
			if(reklar.GetShields() > cdnShields) reklar.SetShields(cdnShields);

			//Trager
			if((!trager.GetKilled()) && (trager.GetShieldRepairTime() > 0))
			{
				trager.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(18);
			}
			if((!trager.GetKilled()) && (trager.GetShields() < cdnShields) &&
				(trager.GetShieldRepairTime() == 0) && (trager.GetPower() > n) && (trager.GetPowerRepairTime() == 0))
			{
				trager.AddShields(n);
			}
			if(trager.GetShields() > cdnShields) trager.SetShields(cdnShields);

			//Qonos 1
			n = .1f * ksbShields;
			if((!qonos1.GetKilled()) && (qonos1.GetShieldRepairTime() > 0))
			{
				qonos1.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(20);
			}
			if((!qonos1.GetKilled()) && (qonos1.GetShields() < ksbShields) &&
				(qonos1.GetShieldRepairTime() == 0) && (qonos1.GetPower() > n) && (qonos1.GetPowerRepairTime() == 0))
			{
				qonos1.AddShields(n);
			}
			if(qonos1.GetShields() > ksbShields) qonos1.SetShields(ksbShields);

			//Qonos 2
			if((!qonos2.GetKilled()) && (qonos2.GetShieldRepairTime() > 0))
			{
				qonos2.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(21);
			}
			if((!qonos2.GetKilled()) && (qonos2.GetShields() < ksbShields) &&
				(qonos2.GetShieldRepairTime() == 0) && (qonos2.GetPower() > n) && (qonos2.GetPowerRepairTime() == 0))
			{
				qonos2.AddShields(n);
			}
			if(qonos2.GetShields() > ksbShields) qonos2.SetShields(ksbShields);

			//Bortas
			n = .1f * kgnShields;
			if((!bortas.GetKilled()) && (bortas.GetShieldRepairTime() > 0))
			{
				bortas.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(22);
			}
			if((!bortas.GetKilled()) && (bortas.GetShields() < kgnShields) &&
				(bortas.GetShieldRepairTime() == 0) && (bortas.GetPower() > n) && (bortas.GetPowerRepairTime() == 0))
			{
				bortas.AddShields(n);
			}
			if(bortas.GetShields() > kgnShields) bortas.SetShields(kgnShields);

			//Drovna
			if((!drovna.GetKilled()) && (drovna.GetShieldRepairTime() > 0))
			{
				drovna.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(23);
			}
			if((!drovna.GetKilled()) && (drovna.GetShields() < kgnShields) &&
				(drovna.GetShieldRepairTime() == 0) && (drovna.GetPower() > n) && (drovna.GetPowerRepairTime() == 0))
			{
				drovna.AddShields(n);
			}
			if(drovna.GetShields() > kgnShields) drovna.SetShields(kgnShields);

			//Quvat
			if((!quvat.GetKilled()) && (quvat.GetShieldRepairTime() > 0))
			{
				quvat.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(24);
			}
			if((!quvat.GetKilled()) && (quvat.GetShields() < kgnShields) &&
				(quvat.GetShieldRepairTime() == 0) && (quvat.GetPower() > n) && (quvat.GetPowerRepairTime() == 0))
			{
				quvat.AddShields(n);
			}
			if(quvat.GetShields() > kgnShields) quvat.SetShields(kgnShields);

			//Tohkaht
			if((!tohkaht.GetKilled()) && (tohkaht.GetShieldRepairTime() > 0))
			{
				tohkaht.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(25);
			}
			if((!tohkaht.GetKilled()) && (tohkaht.GetShields() < kgnShields) &&
				(tohkaht.GetShieldRepairTime() == 0) && (tohkaht.GetPower() > n) && (tohkaht.GetPowerRepairTime() == 0))
			{
				tohkaht.AddShields(n);
			}
			if(tohkaht.GetShields() > kgnShields) tohkaht.SetShields(kgnShields);

			//Vornak
			if((!vornak.GetKilled()) && (vornak.GetShieldRepairTime() > 0))
			{
				vornak.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(26);
			}
			if((!vornak.GetKilled()) && (vornak.GetShields() < kgnShields) &&
				(vornak.GetShieldRepairTime() == 0) && (vornak.GetPower() > n) && (vornak.GetPowerRepairTime() == 0))
			{
				vornak.AddShields(n);
			}
			if(vornak.GetShields() > kgnShields) vornak.SetShields(kgnShields);

			//Romulus 1
			n = .1f * rsbShields;
			if((!romulus1.GetKilled()) && (romulus1.GetShieldRepairTime() > 0))
			{
				romulus1.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(28);
			}
			if((!romulus1.GetKilled()) && (romulus1.GetShields() < rsbShields) &&
				(romulus1.GetShieldRepairTime() == 0) && (romulus1.GetPower() > n) && (romulus1.GetPowerRepairTime() == 0))
			{
				romulus1.AddShields(n);
			}
			if(romulus1.GetShields() > rsbShields) romulus1.SetShields(rsbShields);

			//Romulus 2
			if((!romulus2.GetKilled()) && (romulus2.GetShieldRepairTime() > 0))
			{
				romulus2.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(29);
			}
			if((!romulus2.GetKilled()) && (romulus2.GetShields() < rsbShields) &&
				(romulus2.GetShieldRepairTime() == 0) && (romulus2.GetPower() > n) && (romulus2.GetPowerRepairTime() == 0))
			{
				romulus2.AddShields(n);
			}
			if(romulus2.GetShields() > rsbShields) romulus2.SetShields(rsbShields);

			//Deranas
			n = .1f * rmnShields;
			if((!deranas.GetKilled()) && (deranas.GetShieldRepairTime() > 0))
			{
				deranas.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(30);
			}
			if((!deranas.GetKilled()) && (deranas.GetShields() < rmnShields) &&
				(deranas.GetShieldRepairTime() == 0) && (deranas.GetPower() > n) && (deranas.GetPowerRepairTime() == 0))
			{
				deranas.AddShields(n);
			}
			if(deranas.GetShields() > rmnShields) deranas.SetShields(rmnShields);

			//Devoras
			if((!devoras.GetKilled()) && (devoras.GetShieldRepairTime() > 0))
			{
				devoras.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(31);
			}
			if((!devoras.GetKilled()) && (devoras.GetShields() < rmnShields) &&
				(devoras.GetShieldRepairTime() == 0) && (devoras.GetPower() > n) && (devoras.GetPowerRepairTime() == 0))
			{
				devoras.AddShields(n);
			}
			if(devoras.GetShields() > rmnShields) devoras.SetShields(rmnShields);

			//Goraxus
			if((!goraxus.GetKilled()) && (goraxus.GetShieldRepairTime() > 0))
			{
				goraxus.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(32);
			}
			if((!goraxus.GetKilled()) && (goraxus.GetShields() < rmnShields) &&
				(goraxus.GetShieldRepairTime() == 0) && (goraxus.GetPower() > n) && (goraxus.GetPowerRepairTime() == 0))
			{
				goraxus.AddShields(n);
			}
			if(goraxus.GetShields() > rmnShields) goraxus.SetShields(rmnShields);

			//Kazara
			if((!kazara.GetKilled()) && (kazara.GetShieldRepairTime() > 0))
			{
				kazara.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(33);
			}
			if((!kazara.GetKilled()) && (kazara.GetShields() < rmnShields) &&
				(kazara.GetShieldRepairTime() == 0) && (kazara.GetPower() > n) && (kazara.GetPowerRepairTime() == 0))
			{
				kazara.AddShields(n);
			}
			if(kazara.GetShields() > rmnShields) kazara.SetShields(rmnShields);

			//Terix
			if((!terix.GetKilled()) && (terix.GetShieldRepairTime() > 0))
			{
				terix.SubtractShieldRepairTime(1);
				SpeakShieldRepairs(34);
			}
			if((!terix.GetKilled()) && (terix.GetShields() < rmnShields) &&
				(terix.GetShieldRepairTime() == 0) && (terix.GetPower() > n) && (terix.GetPowerRepairTime() == 0))
			{
				terix.AddShields(n);
			}
			if(terix.GetShields() > rmnShields) terix.SetShields(rmnShields);
		}

		/// <summary>
		/// Only counts down warp repair timers, one per call for each living ship that has time
		/// left, and announces the ship number through SpeakWarpRepairs. The warp factor itself is
		/// not changed here. The Cardassia, Qonos and Romulus ships have no step in this method.
		/// </summary>
		public void UpdateEnemyWarp() //update enemy warp factors
		{
			//Borg
			if((!borg.GetKilled()) && (borg.GetWarpRepairTime() > 0))
			{
				borg.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(10);
			}

			//Kraxon
			if((!kraxon.GetKilled()) && (kraxon.GetWarpRepairTime() > 0))
			{
				kraxon.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(14);
			}

			//Prakesh
			if((!prakesh.GetKilled()) && (prakesh.GetWarpRepairTime() > 0))
			{
				prakesh.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(15);
			}

			//Ravinok
			if((!ravinok.GetKilled()) && (ravinok.GetWarpRepairTime() > 0))
			{
				ravinok.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(16);
			}

			//Reklar
			if((!reklar.GetKilled()) && (reklar.GetWarpRepairTime() > 0))
			{
				reklar.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(17);
			}

			//Trager
			if((!trager.GetKilled()) && (trager.GetWarpRepairTime() > 0))
			{
				trager.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(18);
			}

			//Bortas
			if((!bortas.GetKilled()) && (bortas.GetWarpRepairTime() > 0))
			{
				bortas.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(22);
			}

			//Drovna
			if((!drovna.GetKilled()) && (drovna.GetWarpRepairTime() > 0))
			{
				drovna.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(23);
			}

			//Quvat
			if((!quvat.GetKilled()) && (quvat.GetWarpRepairTime() > 0))
			{
				quvat.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(24);
			}

			//Tohkaht
			if((!tohkaht.GetKilled()) && (tohkaht.GetWarpRepairTime() > 0))
			{
				tohkaht.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(25);
			}

			//Vornak
			if((!vornak.GetKilled()) && (vornak.GetWarpRepairTime() > 0))
			{
				vornak.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(26);
			}

			//Deranas
			if((!deranas.GetKilled()) && (deranas.GetWarpRepairTime() > 0))
			{
				deranas.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(30);
			}

			//Devoras
			if((!devoras.GetKilled()) && (devoras.GetWarpRepairTime() > 0))
			{
				devoras.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(31);
			}

			//Goraxus
			if((!goraxus.GetKilled()) && (goraxus.GetWarpRepairTime() > 0))
			{
				goraxus.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(32);
			}

			//Kazara
			if((!kazara.GetKilled()) && (kazara.GetWarpRepairTime() > 0))
			{
				kazara.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(33);
			}

			//Terix
			if((!terix.GetKilled()) && (terix.GetWarpRepairTime() > 0))
			{
				terix.SubtractWarpRepairTime(1);
				SpeakWarpRepairs(34);
			}
		}

		/// <summary>
		/// The sub-updates run in a fixed order. Power is updated before shields, so the power test
		/// in UpdateEnemyShields sees this turn's power level. Warp timers are counted down last.
		/// </summary>
		public void UpdateEnemyVessels() //update key enemy parameters
		{
			UpdateEnemyCloak(); //update cloaking device state
			UpdateEnemySector(); //update sector
			UpdateEnemyPower(); //update power levels
			UpdateEnemyLaunchers(); //update photon/quantum launchers
			UpdateEnemyDisruptors(); //update phaser/disruptor banks
			UpdateEnemySensors(); //update sensors
			UpdateEnemyShields(); //update shield levels
			UpdateEnemyWarp(); //update warp factors
		}

		/// <summary>
		/// Ends the current move. In demo mode the move counter goes up first, so the limit check
		/// compares the count that already includes this move. For example, with demoTime 50, the
		/// fiftieth call ends the demo. The two branches below are mutually exclusive on the
		/// counter: once moves equals demoTime only the closing branch runs, and if moves ever
		/// exceeded demoTime neither branch would run.
		/// </summary>
		public void EndMove()
		{
			//update move counter if demo
			if(demo) moves++;

			//if limited time demo
			if((demo == true) && (moves == demoTime))
			{
				// This screen is opened and all sounds stopped before the demo message, so the
				// message plays over that screen with nothing else audible.
				OpenScreen(5); //continue scan screen
				StopSounds();
				audio.SpeechOpen(@"System\Demo.wav"); //play demo message
				audio.SpeechPlay();
				// Blocks until the message finishes while pumping window messages with DoEvents,
				// so the form keeps painting and responding instead of freezing.
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
				// Close is called only after the speech ends. The update branch below is then
				// skipped, because moves equals demoTime and no longer satisfies moves < demoTime.
				Close();
			}

			//update screen
			if((demo == false) || ((demo == true) && (moves < demoTime)))
			{
				// The view screen is opened before any updates, so the state changes below apply
				// while it is shown.
				OpenScreen(17); //continue view screen

				//play move sound
				audio.SoundPlay(26, false);
				// Waits for sound 26 to finish, pumping events, before any game state changes.
				// Each move's updates therefore start only after the move sound ends.
				while(audio.SoundPlaying(26))
				{
					Application.DoEvents();
				}

				//update targeting lock-on, fire federation weapons
				FireFederationWeapons();

				//update autodestructs
				UpdateFederationAutodestruct();

				//update federation vessels
				UpdateFederationVessels();

				//update enemy AI
				UpdateEnemyAI();

				//update enemy vessels
				UpdateEnemyVessels();

				//update federation docking ports
				UpdateFederationDockingPort();

				//select next federation vessel if possible
				SelectFederationVessel();
			}
		}

		/// <summary>
		/// Returns the cloak flag for ship 5 or for ship numbers 22–26 and 30–34. Any other number,
		/// including the other federation ships and the Borg, Cardassian and Qonos/Romulus ships,
		/// returns false. The ship numbers are distinct, so at most one test matches.
		/// </summary>
		public bool GetCloakState(int ship)
		{
			bool state = false;
			if(ship == 5) state = defiant.GetCloak();
			if(ship == 22) state = bortas.GetCloak();
			if(ship == 23) state = drovna.GetCloak();
			if(ship == 24) state = quvat.GetCloak();
			if(ship == 25) state = tohkaht.GetCloak();
			if(ship == 26) state = vornak.GetCloak();
			if(ship == 30) state = deranas.GetCloak();
			if(ship == 31) state = devoras.GetCloak();
			if(ship == 32) state = goraxus.GetCloak();
			if(ship == 33) state = kazara.GetCloak();
			if(ship == 34) state = terix.GetCloak();
			return state;
		}

		/// <summary>
		/// Maps a ship number to that ship's course, from 3–9 for the federation ships up to 34.
		/// Numbers with no ship (such as 11, 19, 27 or anything above 34) fall through and return
		/// 0, which cannot be told apart from a real course of 0.
		/// </summary>
		public float GetCourseState(int ship)
		{
			float state=0f;
			if(ship == 3) state = ds9.GetCourse();
			if(ship == 4) state = mckinley.GetCourse();
			if(ship == 5) state = defiant.GetCourse();
			if(ship == 6) state = enterprise.GetCourse();
			if(ship == 7) state = monarchy.GetCourse();
			if(ship == 8) state = seleya.GetCourse();
			if(ship == 9) state = sovereign.GetCourse();
			if(ship == 10) state = borg.GetCourse();
			if(ship == 12) state = cardassia1.GetCourse();
			if(ship == 13) state = cardassia2.GetCourse();
			if(ship == 14) state = kraxon.GetCourse();
			if(ship == 15) state = prakesh.GetCourse();
			if(ship == 16) state = ravinok.GetCourse();
			if(ship == 17) state = reklar.GetCourse();
			if(ship == 18) state = trager.GetCourse();
			if(ship == 20) state = qonos1.GetCourse();
			if(ship == 21) state = qonos2.GetCourse();
			if(ship == 22) state = bortas.GetCourse();
			if(ship == 23) state = drovna.GetCourse();
			if(ship == 24) state = quvat.GetCourse();
			if(ship == 25) state = tohkaht.GetCourse();
			if(ship == 26) state = vornak.GetCourse();
			if(ship == 28) state = romulus1.GetCourse();
			if(ship == 29) state = romulus2.GetCourse();
			if(ship == 30) state = deranas.GetCourse();
			if(ship == 31) state = devoras.GetCourse();
			if(ship == 32) state = goraxus.GetCourse();
			if(ship == 33) state = kazara.GetCourse();
			if(ship == 34) state = terix.GetCourse();
			return state;
		}

		/// <summary>
		/// Returns false for any number that matches no ship. An unknown or out-of-range number
		/// therefore reports the ship as not killed rather than signalling an error.
		/// </summary>
		public bool GetKilledState(int ship)
		{
			bool state = false;
			if(ship == 3) state = ds9.GetKilled();
			if(ship == 4) state = mckinley.GetKilled();
			if(ship == 5) state = defiant.GetKilled();
			if(ship == 6) state = enterprise.GetKilled();
			if(ship == 7) state = monarchy.GetKilled();
			if(ship == 8) state = seleya.GetKilled();
			if(ship == 9) state = sovereign.GetKilled();
			if(ship == 10) state = borg.GetKilled();
			if(ship == 12) state = cardassia1.GetKilled();
			if(ship == 13) state = cardassia2.GetKilled();
			if(ship == 14) state = kraxon.GetKilled();
			if(ship == 15) state = prakesh.GetKilled();
			if(ship == 16) state = ravinok.GetKilled();
			if(ship == 17) state = reklar.GetKilled();
			if(ship == 18) state = trager.GetKilled();
			if(ship == 20) state = qonos1.GetKilled();
			if(ship == 21) state = qonos2.GetKilled();
			if(ship == 22) state = bortas.GetKilled();
			if(ship == 23) state = drovna.GetKilled();
			if(ship == 24) state = quvat.GetKilled();
			if(ship == 25) state = tohkaht.GetKilled();
			if(ship == 26) state = vornak.GetKilled();
			if(ship == 28) state = romulus1.GetKilled();
			if(ship == 29) state = romulus2.GetKilled();
			if(ship == 30) state = deranas.GetKilled();
			if(ship == 31) state = devoras.GetKilled();
			if(ship == 32) state = goraxus.GetKilled();
			if(ship == 33) state = kazara.GetKilled();
			if(ship == 34) state = terix.GetKilled();
			return state;
		}

		/// <summary>
		/// The parameter is a float compared with whole numbers, so 3.0 matches ds9 while a value
		/// like 3.5 matches nothing and returns 0. Only ships 3–9 are covered.
		/// </summary>
		public float GetPhasersState(float ship)
		{
			float state = 0f;
			if(ship == 3) state = ds9.GetPhasers();
			if(ship == 4) state = mckinley.GetPhasers();
			if(ship == 5) state = defiant.GetPhasers();
			if(ship == 6) state = enterprise.GetPhasers();
			if(ship == 7) state = monarchy.GetPhasers();
			if(ship == 8) state = seleya.GetPhasers();
			if(ship == 9) state = sovereign.GetPhasers();
			return state;
		}

		/// <summary>
		/// Covers the federation ships 3–9 and the enemy ships 12–34, but not the Borg ship (10),
		/// which falls through to 0 along with any unmatched number.
		/// </summary>
		public int GetPhotonsState(int ship)
		{
			int state = 0;
			if(ship == 3) state = ds9.GetPhotons();
			if(ship == 4) state = mckinley.GetPhotons();
			if(ship == 5) state = defiant.GetPhotons();
			if(ship == 6) state = enterprise.GetPhotons();
			if(ship == 7) state = monarchy.GetPhotons();
			if(ship == 8) state = seleya.GetPhotons();
			if(ship == 9) state = sovereign.GetPhotons();
			if(ship == 12) state = cardassia1.GetPhotons();
			if(ship == 13) state = cardassia2.GetPhotons();
			if(ship == 14) state = kraxon.GetPhotons();
			if(ship == 15) state = prakesh.GetPhotons();
			if(ship == 16) state = ravinok.GetPhotons();
			if(ship == 17) state = reklar.GetPhotons();
			if(ship == 18) state = trager.GetPhotons();
			if(ship == 20) state = qonos1.GetPhotons();
			if(ship == 21) state = qonos2.GetPhotons();
			if(ship == 22) state = bortas.GetPhotons();
			if(ship == 23) state = drovna.GetPhotons();
			if(ship == 24) state = quvat.GetPhotons();
			if(ship == 25) state = tohkaht.GetPhotons();
			if(ship == 26) state = vornak.GetPhotons();
			if(ship == 28) state = romulus1.GetPhotons();
			if(ship == 29) state = romulus2.GetPhotons();
			if(ship == 30) state = deranas.GetPhotons();
			if(ship == 31) state = devoras.GetPhotons();
			if(ship == 32) state = goraxus.GetPhotons();
			if(ship == 33) state = kazara.GetPhotons();
			if(ship == 34) state = terix.GetPhotons();
			return state;
		}

		/// <summary>
		/// Returns 0 for an unmatched number. A caller cannot tell a missing ship from one with no
		/// power left.
		/// </summary>
		public float GetPowerState(int ship)
		{
			float state = 0;
			if(ship == 3) state = ds9.GetPower();
			if(ship == 4) state = mckinley.GetPower();
			if(ship == 5) state = defiant.GetPower();
			if(ship == 6) state = enterprise.GetPower();
			if(ship == 7) state = monarchy.GetPower();
			if(ship == 8) state = seleya.GetPower();
			if(ship == 9) state = sovereign.GetPower();
			if(ship == 10) state = borg.GetPower();
			if(ship == 12) state = cardassia1.GetPower();
			if(ship == 13) state = cardassia2.GetPower();
			if(ship == 14) state = kraxon.GetPower();
			if(ship == 15) state = prakesh.GetPower();
			if(ship == 16) state = ravinok.GetPower();
			if(ship == 17) state = reklar.GetPower();
			if(ship == 18) state = trager.GetPower();
			if(ship == 20) state = qonos1.GetPower();
			if(ship == 21) state = qonos2.GetPower();
			if(ship == 22) state = bortas.GetPower();
			if(ship == 23) state = drovna.GetPower();
			if(ship == 24) state = quvat.GetPower();
			if(ship == 25) state = tohkaht.GetPower();
			if(ship == 26) state = vornak.GetPower();
			if(ship == 28) state = romulus1.GetPower();
			if(ship == 29) state = romulus2.GetPower();
			if(ship == 30) state = deranas.GetPower();
			if(ship == 31) state = devoras.GetPower();
			if(ship == 32) state = goraxus.GetPower();
			if(ship == 33) state = kazara.GetPower();
			if(ship == 34) state = terix.GetPower();
			return state;
		}

		/// <summary>
		/// Only the ships numbered 3–9 report quantums. Every other number, enemy ships included,
		/// returns 0.
		/// </summary>
		public int GetQuantumsState(int ship)
		{
			int state = 0;
			if(ship == 3) state = ds9.GetQuantums();
			if(ship == 4) state = mckinley.GetQuantums();
			if(ship == 5) state = defiant.GetQuantums();
			if(ship == 6) state = enterprise.GetQuantums();
			if(ship == 7) state = monarchy.GetQuantums();
			if(ship == 8) state = seleya.GetQuantums();
			if(ship == 9) state = sovereign.GetQuantums();
			return state;
		}

		/// <summary>
		/// Covers the same numbers as GetPowerState: federation ships 3–9, the Borg ship 10 and the
		/// enemy ships 12–34. Any other number returns 0 shield points.
		/// </summary>
		public float GetShieldState(int ship)
		{
			float state = 0;
			if(ship == 3) state = ds9.GetShields();
			if(ship == 4) state = mckinley.GetShields();
			if(ship == 5) state = defiant.GetShields();
			if(ship == 6) state = enterprise.GetShields();
			if(ship == 7) state = monarchy.GetShields();
			if(ship == 8) state = seleya.GetShields();
			if(ship == 9) state = sovereign.GetShields();
			if(ship == 10) state = borg.GetShields();
			if(ship == 12) state = cardassia1.GetShields();
			if(ship == 13) state = cardassia2.GetShields();
			if(ship == 14) state = kraxon.GetShields();
			if(ship == 15) state = prakesh.GetShields();
			if(ship == 16) state = ravinok.GetShields();
			if(ship == 17) state = reklar.GetShields();
			if(ship == 18) state = trager.GetShields();
			if(ship == 20) state = qonos1.GetShields();
			if(ship == 21) state = qonos2.GetShields();
			if(ship == 22) state = bortas.GetShields();
			if(ship == 23) state = drovna.GetShields();
			if(ship == 24) state = quvat.GetShields();
			if(ship == 25) state = tohkaht.GetShields();
			if(ship == 26) state = vornak.GetShields();
			if(ship == 28) state = romulus1.GetShields();
			if(ship == 29) state = romulus2.GetShields();
			if(ship == 30) state = deranas.GetShields();
			if(ship == 31) state = devoras.GetShields();
			if(ship == 32) state = goraxus.GetShields();
			if(ship == 33) state = kazara.GetShields();
			if(ship == 34) state = terix.GetShields();
			return state;
		}

		/// <summary>
		/// Returns the current warp value from each ship. UpdateEnemyWarp counts down only the
		/// repair timers, so this reading comes from whatever the ship object holds. Unmatched
		/// numbers give 0.
		/// </summary>
		public float GetWarpState(int ship)
		{
			float state = 0f;
			if(ship == 3) state = ds9.GetWarp();
			if(ship == 4) state = mckinley.GetWarp();
			if(ship == 5) state = defiant.GetWarp();
			if(ship == 6) state = enterprise.GetWarp();
			if(ship == 7) state = monarchy.GetWarp();
			if(ship == 8) state = seleya.GetWarp();
			if(ship == 9) state = sovereign.GetWarp();
			if(ship == 10) state = borg.GetWarp();
			if(ship == 12) state = cardassia1.GetWarp();
			if(ship == 13) state = cardassia2.GetWarp();
			if(ship == 14) state = kraxon.GetWarp();
			if(ship == 15) state = prakesh.GetWarp();
			if(ship == 16) state = ravinok.GetWarp();
			if(ship == 17) state = reklar.GetWarp();
			if(ship == 18) state = trager.GetWarp();
			if(ship == 20) state = qonos1.GetWarp();
			if(ship == 21) state = qonos2.GetWarp();
			if(ship == 22) state = bortas.GetWarp();
			if(ship == 23) state = drovna.GetWarp();
			if(ship == 24) state = quvat.GetWarp();
			if(ship == 25) state = tohkaht.GetWarp();
			if(ship == 26) state = vornak.GetWarp();
			if(ship == 28) state = romulus1.GetWarp();
			if(ship == 29) state = romulus2.GetWarp();
			if(ship == 30) state = deranas.GetWarp();
			if(ship == 31) state = devoras.GetWarp();
			if(ship == 32) state = goraxus.GetWarp();
			if(ship == 33) state = kazara.GetWarp();
			if(ship == 34) state = terix.GetWarp();
			return state;
		}
	}
}
