/*
 * Resolves the destruction of enemy vessels and runs one turn of combat for a Borg vessel (id 10)
 * and two Cardassian starbases (ids 12 and 13), all as part of the Game form. KillEnemyVessel
 * matches an enemy id to its object, marks it killed when its shields are spent, parks it at the
 * origin, adjusts the shared faction and enemy counters, and announces the loss. SelectEnemyTarget
 * picks the nearest Federation ship among ids 3 to 9, or a random live one if the nearest is dead.
 * UpdateBorg, UpdateCardassia1 and UpdateCardassia2 each call SelectEnemyTarget, recharge weapons
 * from power, and fire through AttackFederationVessel. Every sound and speech clip blocks in a
 * loop that calls Application.DoEvents, so the form keeps processing messages until each clip
 * ends.
 */
using System.Windows.Forms;

namespace OBNERIX
{
	public partial class Game : Form
	{
		/// <summary>
		/// Each branch needs three things: a matching id, a ship not yet killed, and shields at or
		/// below zero. So a second call for a ship that is already dead does nothing, and so does
		/// an id outside 10, 12 to 18, 20 to 26 and 28 to 34. The ids are distinct, so at most one
		/// branch runs per call.
		/// </summary>
		public void KillEnemyVessel(int ship)
		{
			if(ship == 10 && !borg.GetKilled() && borg.GetShields() <= 0.0f)
			{
				// Losing the cube lowers both the cube count and the overall enemy count by one.
				cubes--;
				enemies--;
				borg.SetKilled(true);
				// A destroyed ship is moved to X 0, Z 0, so later distance checks measure it from
				// the origin.
				borg.SetX(0.0f);
				borg.SetZ(0.0f);
				// Sound 14 plays once. The loop waits for it while pumping window messages, so
				// other queued events, timers included, can run before this method returns.
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				// The spoken sequence runs in this order: explosion sound, then the ship's name,
				// then the destroyed status clip.
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			// Unlike the branches for ids 10, 14 to 18, 22 to 26 and 30 to 34, this branch changes
			// no counter. Only the killed flag, the position and the announcement apply.
			if(ship == 12 && !cardassia1.GetKilled() && cardassia1.GetShields() <= 0.0f)
			{
				cardassia1.SetKilled(true);
				cardassia1.SetX(0.0f);
				cardassia1.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 13 && !cardassia2.GetKilled() && cardassia2.GetShields() <= 0.0f)
			{
				cardassia2.SetKilled(true);
				cardassia2.SetX(0.0f);
				cardassia2.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			// Ids 14 to 18 each lower the cardassians count and the overall enemies count by one.
			if(ship == 14 && !kraxon.GetKilled() && kraxon.GetShields() <= 0.0f)
			{
				cardassians--;
				enemies--;
				kraxon.SetKilled(true);
				kraxon.SetX(0.0f);
				kraxon.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 15 && !prakesh.GetKilled() && prakesh.GetShields() <= 0.0f)
			{
				cardassians--;
				enemies--;
				prakesh.SetKilled(true);
				prakesh.SetX(0.0f);
				prakesh.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 16 && !ravinok.GetKilled() && ravinok.GetShields() <= 0.0f)
			{
				cardassians--;
				enemies--;
				ravinok.SetKilled(true);
				ravinok.SetX(0.0f);
				ravinok.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 17 && !reklar.GetKilled() && reklar.GetShields() <= 0.0f)
			{
				cardassians--;
				enemies--;
				reklar.SetKilled(true);
				reklar.SetX(0.0f);
				reklar.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 18 && !trager.GetKilled() && trager.GetShields() <= 0.0f)
			{
				cardassians--;
				enemies--;
				trager.SetKilled(true);
				trager.SetX(0.0f);
				trager.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			// Like ids 12, 13, 21, 28 and 29, this branch leaves every counter unchanged.
			if(ship == 20 && !qonos1.GetKilled() && qonos1.GetShields() <= 0.0f)
			{
				qonos1.SetKilled(true);
				qonos1.SetX(0.0f);
				qonos1.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 21 && !qonos2.GetKilled() && qonos2.GetShields() <= 0.0f)
			{
				qonos2.SetKilled(true);
				qonos2.SetX(0.0f);
				qonos2.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			// Ids 22 to 26 each lower the klingons count and the enemies count.
			if(ship == 22 && !bortas.GetKilled() && bortas.GetShields() <= 0.0f)
			{
				klingons--;
				enemies--;
				bortas.SetKilled(true);
				bortas.SetX(0.0f);
				bortas.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 23 && !drovna.GetKilled() && drovna.GetShields() <= 0.0f)
			{
				klingons--;
				enemies--;
				drovna.SetKilled(true);
				drovna.SetX(0.0f);
				drovna.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 24 && !quvat.GetKilled() && quvat.GetShields() <= 0.0f)
			{
				klingons--;
				enemies--;
				quvat.SetKilled(true);
				quvat.SetX(0.0f);
				quvat.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 25 && !tohkaht.GetKilled() && tohkaht.GetShields() <= 0.0f)
			{
				klingons--;
				enemies--;
				tohkaht.SetKilled(true);
				tohkaht.SetX(0.0f);
				tohkaht.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 26 && !vornak.GetKilled() && vornak.GetShields() <= 0.0f)
			{
				klingons--;
				enemies--;
				vornak.SetKilled(true);
				vornak.SetX(0.0f);
				vornak.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			// No counter is changed for this ship.
			if(ship == 28 && !romulus1.GetKilled() && romulus1.GetShields() <= 0.0f)
			{
				romulus1.SetKilled(true);
				romulus1.SetX(0.0f);
				romulus1.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 29 && !romulus2.GetKilled() && romulus2.GetShields() <= 0.0f)
			{
				romulus2.SetKilled(true);
				romulus2.SetX(0.0f);
				romulus2.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			// Ids 30 to 34 each lower the romulans count and the enemies count.
			if(ship == 30 && !deranas.GetKilled() && deranas.GetShields() <= 0.0f)
			{
				romulans--;
				enemies--;
				deranas.SetKilled(true);
				deranas.SetX(0.0f);
				deranas.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 31 && !devoras.GetKilled() && devoras.GetShields() <= 0.0f)
			{
				romulans--;
				enemies--;
				devoras.SetKilled(true);
				devoras.SetX(0.0f);
				devoras.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 32 && !goraxus.GetKilled() && goraxus.GetShields() <= 0.0f)
			{
				romulans--;
				enemies--;
				goraxus.SetKilled(true);
				goraxus.SetX(0.0f);
				goraxus.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 33 && !kazara.GetKilled() && kazara.GetShields() <= 0.0f)
			{
				romulans--;
				enemies--;
				kazara.SetKilled(true);
				kazara.SetX(0.0f);
				kazara.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
			if(ship == 34 && !terix.GetKilled() && terix.GetShields() <= 0.0f)
			{
				romulans--;
				enemies--;
				terix.SetKilled(true);
				terix.SetX(0.0f);
				terix.SetZ(0.0f);
				audio.SoundPlay(14, false);
				while(audio.SoundPlaying(14))
				{
					Application.DoEvents();
				}
				SpeakName(ship, false);
				audio.SpeechOpen("System\\Status_Destroyed.wav");
				audio.SpeechPlay();
				while(audio.SpeechPlaying())
				{
					Application.DoEvents();
				}
			}
		}
		
		/// <summary>
		/// Returns a Federation ship id from 3 to 9 for the attacker with the given id. Distance is
		/// measured in the X/Z plane, and a ship wins only if it is strictly closer than every
		/// other one.
		/// </summary>
		public int SelectEnemyTarget(int ship)
		{
			float borgDistance = 0.0f;
			float ds9Distance = 0.0f;
			float mckinleyDistance = 0.0f;
			float defiantDistance = 0.0f;
			float enterpriseDistance = 0.0f;
			float monarchyDistance = 0.0f;
			float seleyaDistance = 0.0f;
			float sovereignDistance = 0.0f;
			int targetShip = 0;
			float shipX = 0.0f;
			float shipZ = 0.0f;
			float targetX = 0.0f;
			float targetZ = 0.0f;
			
			// All eight scan flags are cleared on every call, before any target is chosen.
			scanShip = false;
			scanDS9 = false;
			scanMckinley = false;
			scanDefiant = false;
			scanEnterprise = false;
			scanMonarchy = false;
			scanSeleya = false;
			scanSovereign = false;
			
			// The attacker's position is read once. Each Federation id is then read in turn into
			// targetX and targetZ, which are reused for every candidate.
			shipX = GetXState(ship);
			shipZ = GetZState(ship);
			targetX = GetXState(3);
			targetZ = GetZState(3);
			ds9Distance = math.Distance(shipX, shipZ, 0.0f, targetX, targetZ, 0.0f);
			targetX = GetXState(4);
			targetZ = GetZState(4);
			mckinleyDistance = math.Distance(shipX, shipZ, 0.0f, targetX, targetZ, 0.0f);
			targetX = GetXState(5);
			targetZ = GetZState(5);
			defiantDistance = math.Distance(shipX, shipZ, 0.0f, targetX, targetZ, 0.0f);
			targetX = GetXState(6);
			targetZ = GetZState(6);
			enterpriseDistance = math.Distance(shipX, shipZ, 0.0f, targetX, targetZ, 0.0f);
			targetX = GetXState(7);
			targetZ = GetZState(7);
			monarchyDistance = math.Distance(shipX, shipZ, 0.0f, targetX, targetZ, 0.0f);
			targetX = GetXState(8);
			targetZ = GetZState(8);
			seleyaDistance = math.Distance(shipX, shipZ, 0.0f, targetX, targetZ, 0.0f);
			targetX = GetXState(9);
			targetZ = GetZState(9);
			sovereignDistance = math.Distance(shipX, shipZ, 0.0f, targetX, targetZ, 0.0f);
			// Example: with distances of 900, 300, 700, 800, 650, 1200 and 400 for ids 3 to 9,
			// only mckinleyDistance passes all six comparisons, so the result is 4.
			if(ds9Distance < mckinleyDistance && ds9Distance < defiantDistance && ds9Distance < enterpriseDistance && ds9Distance < monarchyDistance && ds9Distance < seleyaDistance && ds9Distance < sovereignDistance)
			{
				targetShip = 3;
			}
			if(mckinleyDistance < ds9Distance && mckinleyDistance < defiantDistance && mckinleyDistance < enterpriseDistance && mckinleyDistance < monarchyDistance && mckinleyDistance < seleyaDistance && mckinleyDistance < sovereignDistance)
			{
				targetShip = 4;
			}
			if(defiantDistance < ds9Distance && defiantDistance < mckinleyDistance && defiantDistance < enterpriseDistance && defiantDistance < monarchyDistance && defiantDistance < seleyaDistance && defiantDistance < sovereignDistance)
			{
				targetShip = 5;
			}
			if(enterpriseDistance < ds9Distance && enterpriseDistance < mckinleyDistance && enterpriseDistance < defiantDistance && enterpriseDistance < monarchyDistance && enterpriseDistance < seleyaDistance && enterpriseDistance < sovereignDistance)
			{
				targetShip = 6;
			}
			if(monarchyDistance < ds9Distance && monarchyDistance < mckinleyDistance && monarchyDistance < defiantDistance && monarchyDistance < enterpriseDistance && monarchyDistance < seleyaDistance && monarchyDistance < sovereignDistance)
			{
				targetShip = 7;
			}
			if(seleyaDistance < ds9Distance && seleyaDistance < mckinleyDistance && seleyaDistance < defiantDistance && seleyaDistance < enterpriseDistance && seleyaDistance < monarchyDistance && seleyaDistance < sovereignDistance)
			{
				targetShip = 8;
			}
			if(sovereignDistance < ds9Distance && sovereignDistance < mckinleyDistance && sovereignDistance < defiantDistance && sovereignDistance < enterpriseDistance && sovereignDistance < monarchyDistance && sovereignDistance < seleyaDistance)
			{
				targetShip = 9;
			}
			// If the nearest ship is already dead and starships is above zero, random ids are
			// drawn until one whose killed state is false comes up. The loop has no other exit.
			if(GetKilledState(targetShip) && starships > 0)
			{
				while(GetKilledState(targetShip))
				{
					targetShip = math.RandomNumber(3, 10);
				}
			}
			return targetShip;
		}
		
		/// <summary>
		/// Runs one Borg turn. The Borg recharges its cutting beam, steers toward the target,
		/// matches speed when close, and fires its tractor beam and cutting beam. Nothing runs once
		/// the Borg is killed or starships is zero.
		/// </summary>
		public void UpdateBorg()
		{
			if(!borg.GetKilled() && starships != 0)
			{
				bool yellowAlert = true;
				float power = 0.0f;
				float course = 0.0f;
				float cuttingBeamDamage = 0.0f;
				float tractorBeamDamage = 0.0f;
				int ship = 10;
				int target = SelectEnemyTarget(ship);
				float warpFactor = 0.0f;
				float shipX = borg.GetX();
				float shipZ = borg.GetZ();
				float targetX = GetXState(target);
				float targetZ = GetZState(target);
				float targetCourse = GetCourseState(target);
				// The bearing runs from the target to the Borg, while the course at the steering
				// step runs from the Borg to the target. The bearing only places sounds.
				float bearing = math.Direction(targetX, targetZ, shipX, shipZ);
				float distance = math.Distance(shipX, 0.0f, shipZ, targetX, 0.0f, targetZ);
				// Channels 2 and 3, played later as the cutting beam and tractor beam, are placed
				// using the target's course and this bearing.
				audio.SoundPosition(2, targetCourse, bearing, 0.0f);
				audio.SoundPosition(3, targetCourse, bearing, 0.0f);
				// The two tests are complementary, so exactly one applies. Ids 3 and 4 take 10% of
				// sbShields and every other target takes 10% of fedShields. Example: with
				// fedShields of 20000, the tractor damage is 2000.
				if(target == 3 || target == 4)
				{
					tractorBeamDamage = (0.1f * sbShields);
				}
				if(target != 3 && target != 4)
				{
					tractorBeamDamage = (0.1f * fedShields);
				}
				// The shortfall below borgCuttingBeam is moved from power into the beam. The move
				// happens only if power is strictly greater than the shortfall and neither power
				// nor the beam is under repair. Example: a cap of 10000 with 6000 charged moves
				// 4000 when power exceeds 4000.
				power = (borgCuttingBeam - borg.GetCuttingBeam());
				if(power < borg.GetPower() && borg.GetPowerRepairTime() == 0 && borg.GetCuttingBeamRepairTime() == 0)
				{
					borg.SubtractPower(power);
					borg.AddCuttingBeam(power);
				}
				// Steering and every attack below need positive power, and neither power nor the
				// cutting beam under repair.
				if(borg.GetPower() > 0.0f && borg.GetPowerRepairTime() == 0 && borg.GetCuttingBeamRepairTime() == 0)
				{
					course = math.Direction(shipX, shipZ, targetX, targetZ);
					borg.SetCourse(course);
					// Beyond shortRange the Borg closes at borgWarp. Inside it, the Borg copies
					// the target's warp. At exactly shortRange neither branch runs and the warp
					// stays as it was.
					if(distance > shortRange && borg.GetWarpRepairTime() == 0)
					{
						warpFactor = borgWarp;
						borg.SetWarp(warpFactor);
					}
					if(distance < shortRange && borg.GetWarpRepairTime() == 0)
					{
						warpFactor = GetWarpState(target);
						borg.SetWarp(warpFactor);
					}
					// yellowAlert stays true unless the target is id 5 with its cloak on. A
					// cloaked id 5 is then neither announced nor fired on.
					if(target == 5 && defiant.GetCloak() == false)
					{
						yellowAlert = true;
					}
					if(target == 5 && defiant.GetCloak() == true)
					{
						yellowAlert = false;
					}
					// The alert sound finishes before the attack speech starts, because the two
					// blocks run in order under the same condition.
					if(yellowAlert && distance < shortRange)
					{
						audio.SoundPlay(1, false);
						while(audio.SoundPlaying(1))
						{
							Application.DoEvents();
						}
					}
					if(yellowAlert && distance < shortRange)
					{
						SpeakName(ship, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						SpeakName(target, false);
					}
					// The tractor beam needs no repair time, a live target and a distance at or
					// under shortRange. Each shot costs 4500 power. SetFederationMobility receives
					// the target id before the damage is applied.
					if(borg.GetTractorBeamRepairTime() == 0 && !GetKilledState(target))
					{
						if(yellowAlert && distance <= shortRange)
						{
							SpeakName(ship, false);
							audio.SpeechOpen("System\\Firing_Tractor_Beam.wav");
							audio.SpeechPlay();
							while(audio.SpeechPlaying())
							{
								Application.DoEvents();
							}
							audio.SoundPlay(3, false);
							while(audio.SoundPlaying(3))
							{
								Application.DoEvents();
							}
							borg.SubtractPower(4500.0f);
							SetFederationMobility(target);
							AttackFederationVessel(target, tractorBeamDamage);
						}
					}
					// When the tractor beam is under repair and the target is out of range,
					// SetFederationMobility is called with 0.
					if(borg.GetTractorBeamRepairTime() != 0 && distance > shortRange)
					{
						SetFederationMobility(0);
					}
					// The cutting beam fires only when its charge is above 5000. The shot drains a
					// random 3000 to 5000 from that charge, and the recharge step at the top of
					// the next turn refills it.
					if(borg.GetCuttingBeam() > 5000.0f && !GetKilledState(target))
					{
						if(yellowAlert && distance <= shortRange)
						{
							SpeakName(ship, false);
							audio.SpeechOpen("System\\Firing_Cutting_Beam.wav");
							audio.SpeechPlay();
							while(audio.SpeechPlaying())
							{
								Application.DoEvents();
							}
							audio.SoundPlay(2, false);
							while(audio.SoundPlaying(2))
							{
								Application.DoEvents();
							}
							// The UI thread pauses for 10 ms before the damage roll.
							System.Threading.Thread.Sleep(10);
							cuttingBeamDamage = math.RandomNumber(3000, 5000);
							borg.SubtractCuttingBeam(cuttingBeamDamage);
							AttackFederationVessel(target, cuttingBeamDamage);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Runs one turn for the starbase with id 12. It never moves. It refills disruptors and
		/// shields from power, then fires disruptors and photons at the target within shortRange.
		/// Nothing runs once it is killed or starships is zero.
		/// </summary>
		public void UpdateCardassia1()
		{
			if(!cardassia1.GetKilled() && starships != 0)
			{
				bool yellowAlert = true;
				float power = 0.0f;
				float disruptorDamage = 0.0f;
				float photonDamage = 0.0f;
				int photonCount = 0;
				int ship = 12;
				int target = SelectEnemyTarget(ship);
				float shipX = cardassia1.GetX();
				float shipZ = cardassia1.GetZ();
				float targetX = GetXState(target);
				float targetZ = GetZState(target);
				float targetCourse = GetCourseState(target);
				float bearing = math.Direction(targetX, targetZ, shipX, shipZ);
				float distance = math.Distance(shipX, 0.0f, shipZ, targetX, 0.0f, targetZ);
				audio.SoundPosition(5, targetCourse, bearing, 0.0f);
				audio.SoundPosition(6, targetCourse, bearing, 0.0f);
				// Disruptors recharge only while power exactly equals csbPower and shields exactly
				// equal csbShields. Example: with full power and 3000 of 5000 disruptors charged,
				// 2000 moves over. Power then drops below csbPower, so the shield step below is
				// skipped on the same turn.
				if(cardassia1.GetDisruptors() < cdnDisruptors && cardassia1.GetDisruptorRepairTime() == 0 && cardassia1.GetPower() == csbPower && cardassia1.GetPowerRepairTime() == 0 && cardassia1.GetShields() == csbShields)
				{
					power = (cdnDisruptors - cardassia1.GetDisruptors());
					cardassia1.SubtractPower(power);
					cardassia1.AddDisruptors(power);
				}
				// Shields refill only from exactly full power, so at most one of the two refills
				// happens per turn, and the disruptor refill comes first.
				if(cardassia1.GetPower() == csbPower && cardassia1.GetPowerRepairTime() == 0 && cardassia1.GetShields() < csbShields && cardassia1.GetShieldRepairTime() == 0)
				{
					power = (csbShields - cardassia1.GetShields());
					cardassia1.SubtractPower(power);
					cardassia1.AddShields(power);
				}
				// The alert, the announcement and both weapons need all four systems, disruptors,
				// launcher, power and sensors, free of repair time.
				if(cardassia1.GetDisruptorRepairTime() == 0 && cardassia1.GetLauncherRepairTime() == 0 && cardassia1.GetPowerRepairTime() == 0 && cardassia1.GetSensorRepairTime() == 0)
				{
					if(target == 5 && defiant.GetCloak() == false)
					{
						yellowAlert = true;
					}
					if(target == 5 && defiant.GetCloak() == true)
					{
						yellowAlert = false;
					}
					if(yellowAlert && distance < shortRange)
					{
						audio.SoundPlay(1, false);
						while(audio.SoundPlaying(1))
						{
							Application.DoEvents();
						}
					}
					if(yellowAlert && distance < shortRange)
					{
						SpeakName(ship, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						SpeakName(target, false);
					}
					// Disruptors fire only at exactly full charge. The shot drains a random amount
					// from 1000 to cdnDisruptors, so the next shot has to wait for the recharge
					// step on a later turn.
					if(yellowAlert && distance < shortRange && cardassia1.GetDisruptors() == cdnDisruptors && !GetKilledState(target))
					{
						SpeakName(ship, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						audio.SoundPlay(5, false);
						while(audio.SoundPlaying(5))
						{
							Application.DoEvents();
						}
						System.Threading.Thread.Sleep(10);
						disruptorDamage = math.RandomNumber(1000, (int)cdnDisruptors);
						cardassia1.SubtractDisruptors(disruptorDamage);
						AttackFederationVessel(target, disruptorDamage);
					}
					// Photons fire only with more than 60 in stock, and each volley uses 30 to 60,
					// so a volley never takes more than is held. Example: a draw of 45 deals 45
					// times photonYield and leaves a stock of 61 at 16.
					if(yellowAlert && distance < shortRange && cardassia1.GetPhotons() > 60 && !GetKilledState(target))
					{
						SpeakName(ship, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						audio.SoundPlay(6, false);
						while(audio.SoundPlaying(6))
						{
							Application.DoEvents();
						}
						photonCount = math.RandomNumber(30, 60);
						photonDamage = (photonCount * photonYield);
						cardassia1.SubtractPhotons(photonCount);
						AttackFederationVessel(target, photonDamage);
					}
				}
			}
		}
		
		/// <summary>
		/// Works the same way as UpdateCardassia1, but for id 13 and cardassia2. It places the same
		/// sound channels 5 and 6, so whichever starbase runs last sets their position.
		/// </summary>
		public void UpdateCardassia2()
		{
			if(!cardassia2.GetKilled() && starships != 0)
			{
				bool yellowAlert = true;
				float power = 0.0f;
				float disruptorDamage = 0.0f;
				float photonDamage = 0.0f;
				int photonCount = 0;
				int ship = 13;
				int target = SelectEnemyTarget(ship);
				float shipX = cardassia2.GetX();
				float shipZ = cardassia2.GetZ();
				float targetX = GetXState(target);
				float targetZ = GetZState(target);
				float targetCourse = GetCourseState(target);
				float bearing = math.Direction(targetX, targetZ, shipX, shipZ);
				float distance = math.Distance(shipX, 0.0f, shipZ, targetX, 0.0f, targetZ);
				audio.SoundPosition(5, targetCourse, bearing, 0.0f);
				audio.SoundPosition(6, targetCourse, bearing, 0.0f);
				if(cardassia2.GetDisruptors() < cdnDisruptors && cardassia2.GetDisruptorRepairTime() == 0 && cardassia2.GetPower() == csbPower && cardassia2.GetPowerRepairTime() == 0 && cardassia2.GetShields() == csbShields)
				{
					power = (cdnDisruptors - cardassia2.GetDisruptors());
					cardassia2.SubtractPower(power);
					cardassia2.AddDisruptors(power);
				}
				if(cardassia2.GetPower() == csbPower && cardassia2.GetPowerRepairTime() == 0 && cardassia2.GetShields() < csbShields && cardassia2.GetShieldRepairTime() == 0)
				{
					power = (csbShields - cardassia2.GetShields());
					cardassia2.SubtractPower(power);
					cardassia2.AddShields(power);
				}
				if(cardassia2.GetDisruptorRepairTime() == 0 && cardassia2.GetLauncherRepairTime() == 0 && cardassia2.GetPowerRepairTime() == 0 && cardassia2.GetSensorRepairTime() == 0)
				{
					if(target == 5 && defiant.GetCloak() == false)
					{
						yellowAlert = true;
					}
					if(target == 5 && defiant.GetCloak() == true)
					{
						yellowAlert = false;
					}
					if(yellowAlert && distance < shortRange)
					{
						audio.SoundPlay(1, false);
						while(audio.SoundPlaying(1))
						{
							Application.DoEvents();
						}
					}
					if(yellowAlert && distance < shortRange)
					{
						SpeakName(ship, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						SpeakName(target, false);
					}
					if(yellowAlert && distance < shortRange && cardassia2.GetDisruptors() == cdnDisruptors && !GetKilledState(target))
					{
						SpeakName(ship, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						audio.SoundPlay(5, false);
						while(audio.SoundPlaying(5))
						{
							Application.DoEvents();
						}
						System.Threading.Thread.Sleep(10);
						disruptorDamage = math.RandomNumber(1000, (int)cdnDisruptors);
						cardassia2.SubtractDisruptors(disruptorDamage);
						AttackFederationVessel(target, disruptorDamage);
					}
					if(yellowAlert && distance < shortRange && cardassia2.GetPhotons() > 60 && !GetKilledState(target))
					{
						SpeakName(ship, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						audio.SoundPlay(6, false);
						while(audio.SoundPlaying(6))
						{
							Application.DoEvents();
						}
						photonCount = math.RandomNumber(30, 60);
						photonDamage = (photonCount * photonYield);
						cardassia2.SubtractPhotons(photonCount);
						AttackFederationVessel(target, photonDamage);
					}
				}
			}
		}
	}
}
