/*
 * Drives three computer-controlled cruisers, one method per ship, each following the same script
 * on every call. The ship first refills disruptors or shields from power. It then either closes on
 * and attacks the enemy chosen by SelectEnemyTarget or runs for the retreat point, and it diverts
 * to the nearer surviving qonos base when photons run low. The methods share the form's audio
 * object, the math helper, the kgn* limits, shortRange and the qonos1 and qonos2 bases; they
 * differ only in the ship field and own index (23, 24, 25). Each announcement blocks until its
 * speech or sound finishes, pumping Application.DoEvents meanwhile. Later blocks overwrite the
 * course and warp set by earlier ones, so block order decides which setting wins.
 */
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;


namespace OBNERIX
{
	public partial class Game : Form
	{
		/// <summary>
		/// Runs one decision step for drovna and does nothing once drovna is killed or when
		/// starships is zero. The steps run in a fixed order (top-ups, attack or retreat,
		/// resupply), and each may overwrite the course and warp set before it.
		/// </summary>
		public void UpdateDrovna()
		{
			if(!drovna.GetKilled() && starships != 0)
			{
				bool removeCloak = true;
				float powerToTopUp = 0;
				float disruptorEnergy = 0;
				float torpedoesDamage = 0;
				int photons = 0;

				// 23 is drovna's own index, passed to SelectEnemyTarget and SpeakName.
				int ownVessel = 23;
				int target = SelectEnemyTarget(ownVessel);

				float warpToMove = 0;
				float ownX = drovna.GetX();
				float ownZ = drovna.GetZ();
				float targetX = GetXState(target); 
				float targetZ = GetZState(target);
				float targetCourse = GetCourseState(target);
				// Bearing is measured from the target toward this ship. Together with the target's
				// course it is passed to SoundPosition for sounds 7, 20 and 21, the ones played
				// below for cloaking, disruptors and photons.
				float bearingFromTarget = math.Direction(targetX, targetZ, ownX, ownZ);
				// Distance is taken in the X-Z plane, with both heights passed as 0.
				float distanceToTarget = math.Distance(ownX, 0, ownZ, targetX, 0, targetZ);

				audio.SoundPosition(7, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(20, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(21, targetCourse, bearingFromTarget, 0);

				// The disruptor top-up runs only with power and shields both at their kgn limits
				// and no disruptor or power repair pending. It moves the exact shortfall from
				// power into disruptors, so a bank 800 below kgnDisruptors costs 800 power.
				if(drovna.GetDisruptors() < kgnDisruptors && drovna.GetDisruptorRepairTime() == 0
					&& drovna.GetPower() == kgnPower && drovna.GetPowerRepairTime() == 0
					&& drovna.GetShields() == kgnShields)
				{
					powerToTopUp = kgnDisruptors - drovna.GetDisruptors();
					drovna.SubtractPower(powerToTopUp);
					drovna.AddDisruptors(powerToTopUp);
				}

				// The shield top-up needs shields below kgnShields, while the disruptor top-up
				// needs them full, so at most one of the two runs in a call. This one likewise
				// moves the shortfall from power into shields.
				if(drovna.GetPower() == kgnPower && drovna.GetPowerRepairTime() == 0
					&& drovna.GetShields() < kgnShields && drovna.GetShieldRepairTime() == 0)
				{
					powerToTopUp = kgnShields - drovna.GetShields();
					drovna.SubtractPower(powerToTopUp);
					drovna.AddShields(powerToTopUp);
				}

				// Attack branch: every repair timer except warp must be zero and shields must be
				// above 2000. Apart from the power-repair term, this is the exact opposite of the
				// retreat test below. With power repaired exactly one of attack or retreat runs,
				// and with power under repair neither does.
				if(drovna.GetCloakRepairTime() == 0 && drovna.GetDisruptorRepairTime() == 0
					&& drovna.GetLauncherRepairTime() == 0 && drovna.GetPowerRepairTime() == 0
					&& drovna.GetSensorRepairTime() == 0 && drovna.GetShields() > 2000
					&& drovna.GetShieldRepairTime() == 0)
				{
					// warpToMove briefly holds a heading here and is reused for warp factors
					// below.
					warpToMove = math.Direction(ownX, ownZ, targetX, targetZ);
					drovna.SetCourse(warpToMove);

					// Outside shortRange the ship closes at kgnWarp, and inside it matches the
					// target's warp. At exactly shortRange, or with warp under repair, the warp is
					// left as it was.
					if(distanceToTarget > shortRange && drovna.GetWarpRepairTime() == 0)
					{
						warpToMove = kgnWarp;
						drovna.SetWarp(warpToMove);
					}

					if(distanceToTarget < shortRange && drovna.GetWarpRepairTime() == 0)
					{
						warpToMove = GetWarpState(target);
						drovna.SetWarp(warpToMove);
					}

					// removeCloak starts true and becomes false only when target 5 is selected
					// while defiant is cloaked. That suppresses decloaking, the attack
					// announcement and both weapons for this call.
					if(target == 5 && !defiant.GetCloak())
					{
						removeCloak = true;
					}

					if(target == 5 && defiant.GetCloak())
					{
						removeCloak = false;
					}

					// Decloaking waits for the speech and then for sound 7 to finish before
					// clearing the cloak. The DoEvents loops keep the form's message queue
					// serviced while this method blocks.
					if(removeCloak && distanceToTarget < shortRange && drovna.GetCloak())
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Decloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						drovna.SetCloak(false);
					}
					
					// && binds tighter than ||, so this reads (not removeCloak and uncloaked) or
					// (beyond shortRange and uncloaked). The ship recloaks when its target is
					// hidden or when it falls out of range.
					if(!removeCloak && !drovna.GetCloak() || distanceToTarget > shortRange && !drovna.GetCloak())
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Cloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						drovna.SetCloak(true);
					}

					// Sound 1 plays first, then the attack announcement names this ship and then
					// the target.
					if(removeCloak && distanceToTarget < shortRange)
					{
						audio.SoundPlay(1,false);
						while(audio.SoundPlaying(1))
						{
							Application.DoEvents();
						}
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						SpeakName(target,false);
					}

					// Disruptors fire only from a completely full bank and only at a live target.
					// Because the top-up runs earlier in the same call, a bank drained by the last
					// shot can be refilled and fired again here if power is full.
					if(removeCloak && distanceToTarget < shortRange && drovna.GetDisruptors() == kgnDisruptors
						&& !GetKilledState(target))
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(20,false);
						while(audio.SoundPlaying(20))
						{
							Application.DoEvents();
						}

						Thread.Sleep(10);
						// Shot energy is a random value from math.RandomNumber between 1500 and
						// kgnDisruptors. The same amount is drained from the bank and passed to
						// AttackFederationVessel as damage.
						disruptorEnergy = math.RandomNumber(1500, (int) kgnDisruptors);
						drovna.SubtractDisruptors(disruptorEnergy);
						AttackFederationVessel(target, disruptorEnergy);
					}

					// Photons fire only while more than 60 remain. A salvo of 30 to 60 torpedoes
					// deals photons * photonYield, so 45 torpedoes deal 45 times photonYield. With
					// exactly 60 left, neither this block nor the resupply test below (which needs
					// fewer than 60) triggers.
					if(removeCloak && distanceToTarget < shortRange && drovna.GetPhotons() > 60
						&& !GetKilledState(target))
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(21,false);
						while(audio.SoundPlaying(21))
						{
							Application.DoEvents();
						}

						photons = math.RandomNumber(30,60);
						torpedoesDamage = photons * photonYield;
						drovna.SubtractPhotons(photons);
						AttackFederationVessel(target,torpedoesDamage);
					}
				}

				// Retreat branch: power must be repaired, and at least one of cloak, disruptor,
				// launcher, sensor or shield repair is pending, or shields are at or below 2000.
				if(drovna.GetPowerRepairTime() == 0 && drovna.GetCloakRepairTime() != 0
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetDisruptorRepairTime() != 0
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetLauncherRepairTime() != 0
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetSensorRepairTime() != 0
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetShields() <= 2000
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetShieldRepairTime() != 0)
				{
					// The retreat is announced only when the enemy is within shortRange.
					if(distanceToTarget < shortRange)
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
					}

					// target is repointed to index 38 so GetXState and GetZState give the retreat
					// point. ownX and ownZ still hold the position read at the start of the call.
					target = 38; ///This is the risa location for the Drovna to retreat.
					targetX = GetXState(target); 
					targetZ = GetZState(target);
					warpToMove = math.Direction(ownX, ownZ, targetX, targetZ);
					drovna.SetCourse(warpToMove);

					// A damaged warp drive limits the retreat to impulse4; otherwise the ship runs
					// at kgnWarp. The cloak is raised silently here, with no speech and no sound
					// 7.
					if(drovna.GetPowerRepairTime() == 0 && drovna.GetWarpRepairTime() != 0)
					{
						drovna.SetWarp(impulse4);
					}

					if(drovna.GetPowerRepairTime() == 0 && drovna.GetWarpRepairTime() == 0)
					{
						drovna.SetWarp(kgnWarp);
					}

					if(drovna.GetCloakRepairTime() == 0 && drovna.GetPowerRepairTime() == 0)
					{
						drovna.SetCloak(true);
					}
				}

				// Resupply runs after attack and retreat and overrides their course and warp. It
				// needs fewer than 60 photons and at least one living qonos base, so it never runs
				// when both bases are killed.
				if(drovna.GetPhotons() < 60 && !qonos1.GetKilled() || drovna.GetPhotons() < 60 && !qonos2.GetKilled())
				{
					float qonos1X = qonos1.GetX();
					float qonos1Z = qonos1.GetZ();
					float qonos2X = qonos2.GetX();
					float qonos2Z = qonos2.GetZ();
					float qonos1Distance = math.Distance(ownX,0,ownZ,qonos1X,0,qonos1Z);
					float qonos2Distance = math.Distance(ownX,0,ownZ,qonos2X,0,qonos2Z);

					// The nearer living base is chosen, or the other base outright when one is
					// killed. If both live at exactly equal distance neither branch runs, so
					// course, target and distanceToTarget keep their earlier values.
					if(qonos1Distance < qonos2Distance && !qonos1.GetKilled() || qonos2.GetKilled())
					{
						// distanceToTarget now measures to the chosen base, so the range tests
						// below apply to the base rather than the enemy.
						distanceToTarget = qonos1Distance;

						target = 20; ///This is for a standby location for the Drovna to go for resupply.
						warpToMove = math.Direction(ownX, ownZ, qonos1X, qonos1Z);
						drovna.SetCourse(warpToMove);
					}

					if(qonos2Distance < qonos1Distance && !qonos2.GetKilled() || qonos1.GetKilled())
					{
						distanceToTarget = qonos2Distance;

						target = 21; ///This is for a standby location for the Drovna to go for resupply.
						warpToMove = math.Direction(ownX, ownZ, qonos2X, qonos2Z);
						drovna.SetCourse(warpToMove);
					}

					// Far from the base, the ship travels at kgnWarp when power and warp are
					// repaired.
					if(distanceToTarget > shortRange && drovna.GetPowerRepairTime() == 0
						&& drovna.GetWarpRepairTime() == 0)
					{
						drovna.SetWarp(kgnWarp);
					}

					// Inside shortRange, warp is set half a unit below the distance, which slows
					// the approach. For example, 3.5 units away gives warp 3, and 1.2 away gives
					// 0.7.
					if(distanceToTarget < shortRange && distanceToTarget >= 1)
					{
						warpToMove = distanceToTarget - 0.5f;
						drovna.SetWarp(warpToMove);
					}

					// Deficits are measured against the kgn limits: the power, disruptor energy
					// and photons still missing from full.
					powerToTopUp = kgnPower - drovna.GetPower();
					disruptorEnergy = kgnDisruptors - drovna.GetDisruptors();
					photons = kgnPhotons - drovna.GetPhotons();

					// On docking (under 1 unit), the base pays both the power deficit and the
					// disruptor deficit out of its own power, plus the photon deficit. For
					// example, being 500 short on power and 300 on disruptors takes 800 power from
					// the base.
					if(target == 20 && distanceToTarget < 1)
					{
						qonos1.SubtractPower(powerToTopUp);
						qonos1.SubtractPower(disruptorEnergy);
						qonos1.SubtractPhotons(photons);
					}

					if(target == 21 && distanceToTarget < 1)
					{
						qonos2.SubtractPower(powerToTopUp);
						qonos2.SubtractPower(disruptorEnergy);
						qonos2.SubtractPhotons(photons);
					}

					// The ship is filled back to the kgn limits and stopped with warp 0, so the
					// next call starts from full stores.
					if(distanceToTarget < 1)
					{
						drovna.AddPower(powerToTopUp);
						drovna.AddDisruptors(disruptorEnergy);
						drovna.AddPhotons(photons);
						drovna.SetWarp(0);
					}
				}
			}
		}

		/// <summary>
		/// Same decision step as UpdateDrovna, applied to quvat with own index 24. It does nothing
		/// once quvat is killed or starships is zero.
		/// </summary>
		public void UpdateQuvat()
		{
			if(!quvat.GetKilled() && starships != 0)
			{
				bool removeCloak = true;
				float powerToTopUp = 0;
				float disruptorEnergy = 0;
				float torpedoesDamage = 0;
				int photons = 0;

				// 24 is quvat's own index for SelectEnemyTarget and SpeakName. Sounds 7, 20 and 21
				// are the same indices the other cruisers use, so each call repositions them for
				// the ship being updated.
				int ownVessel = 24;
				int target = SelectEnemyTarget(ownVessel);

				float warpToMove = 0;
				float ownX = quvat.GetX();
				float ownZ = quvat.GetZ();
				float targetX = GetXState(target); 
				float targetZ = GetZState(target);
				float targetCourse = GetCourseState(target);
				float bearingFromTarget = math.Direction(targetX, targetZ, ownX, ownZ);
				float distanceToTarget = math.Distance(ownX, 0, ownZ, targetX, 0, targetZ);
				audio.SoundPosition(7, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(20, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(21, targetCourse, bearingFromTarget, 0);

				// Power flows into disruptors only while power and shields are full. A 250-unit
				// shortfall, for instance, leaves power 250 below kgnPower, which keeps both
				// top-ups off until power is back at kgnPower.
				if(quvat.GetDisruptors() < kgnDisruptors && quvat.GetDisruptorRepairTime() == 0
					&& quvat.GetPower() == kgnPower && quvat.GetPowerRepairTime() == 0
					&& quvat.GetShields() == kgnShields)
				{
					powerToTopUp = kgnDisruptors - quvat.GetDisruptors();
					quvat.SubtractPower(powerToTopUp);
					quvat.AddDisruptors(powerToTopUp);
				}

				if(quvat.GetPower() == kgnPower && quvat.GetPowerRepairTime() == 0
					&& quvat.GetShields() < kgnShields && quvat.GetShieldRepairTime() == 0)
				{
					powerToTopUp = kgnShields - quvat.GetShields();
					quvat.SubtractPower(powerToTopUp);
					quvat.AddShields(powerToTopUp);
				}

				// Attack only when all systems except warp are repaired and shields exceed 2000. A
				// ship at exactly 2000 shields falls into the retreat branch instead.
				if(quvat.GetCloakRepairTime() == 0 && quvat.GetDisruptorRepairTime() == 0
					&& quvat.GetLauncherRepairTime() == 0 && quvat.GetPowerRepairTime() == 0
					&& quvat.GetSensorRepairTime() == 0 && quvat.GetShields() > 2000
					&& quvat.GetShieldRepairTime() == 0)
				{
					warpToMove = math.Direction(ownX, ownZ, targetX, targetZ);
					quvat.SetCourse(warpToMove);

					if(distanceToTarget > shortRange && quvat.GetWarpRepairTime() == 0)
					{
						warpToMove = kgnWarp;
						quvat.SetWarp(warpToMove);
					}

					if(distanceToTarget < shortRange && quvat.GetWarpRepairTime() == 0)
					{
						// Inside shortRange the warp copies GetWarpState(target), so quvat keeps
						// pace with its target.
						warpToMove = GetWarpState(target);
						quvat.SetWarp(warpToMove);
					}

					if(target == 5 && !defiant.GetCloak())
					{
						removeCloak = true;
					}

					if(target == 5 && defiant.GetCloak())
					{
						removeCloak = false;
					}

					if(removeCloak && distanceToTarget < shortRange && quvat.GetCloak())
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Decloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						quvat.SetCloak(false);
					}
					
					// Recloaks when the target is cloaked or the ship is beyond shortRange. At
					// exactly shortRange with removeCloak true, neither this block nor the decloak
					// block runs.
					if(!removeCloak && !quvat.GetCloak() || distanceToTarget > shortRange && !quvat.GetCloak())
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Cloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						quvat.SetCloak(true);
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						audio.SoundPlay(1,false);
						while(audio.SoundPlaying(1))
						{
							Application.DoEvents();
						}
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						SpeakName(target,false);
					}

					// A disruptor shot requires the bank at exactly kgnDisruptors, so any partial
					// drain blocks firing until the top-up has restored it.
					if(removeCloak && distanceToTarget < shortRange && quvat.GetDisruptors() == kgnDisruptors
						&& !GetKilledState(target))
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(20,false);
						while(audio.SoundPlaying(20))
						{
							Application.DoEvents();
						}

						Thread.Sleep(10);
						disruptorEnergy = math.RandomNumber(1500, (int) kgnDisruptors);
						quvat.SubtractDisruptors(disruptorEnergy);
						AttackFederationVessel(target,disruptorEnergy);
					}

					if(removeCloak && distanceToTarget < shortRange && quvat.GetPhotons() > 60
						&& !GetKilledState(target))
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(21,false);
						while(audio.SoundPlaying(21))
						{
							Application.DoEvents();
						}

						photons = math.RandomNumber(30,60);
						// The int torpedo count is multiplied by photonYield to give float damage.
						torpedoesDamage = photons * photonYield;
						quvat.SubtractPhotons(photons);
						AttackFederationVessel(target,torpedoesDamage);
					}
				}

				// With power under repair neither this branch nor the attack branch runs, so
				// course and warp keep their previous values unless the resupply block changes
				// them.
				if(quvat.GetPowerRepairTime() == 0 && quvat.GetCloakRepairTime() != 0
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetDisruptorRepairTime() != 0
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetLauncherRepairTime() != 0
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetSensorRepairTime() != 0
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetShields() <= 2000
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetShieldRepairTime() != 0)
				{
					if(distanceToTarget < shortRange)
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
					}

					target = 38; ///This is the risa location for the Quvat to retreat.
					targetX = GetXState(target); 
					targetZ = GetZState(target);
					warpToMove = math.Direction(ownX, ownZ, targetX, targetZ);
					quvat.SetCourse(warpToMove);

					// Retreat speed falls back to impulse4 while warp is under repair.
					if(quvat.GetPowerRepairTime() == 0 && quvat.GetWarpRepairTime() != 0)
					{
						quvat.SetWarp(impulse4);
					}

					if(quvat.GetPowerRepairTime() == 0 && quvat.GetWarpRepairTime() == 0)
					{
						quvat.SetWarp(kgnWarp);
					}

					if(quvat.GetCloakRepairTime() == 0 && quvat.GetPowerRepairTime() == 0)
					{
						quvat.SetCloak(true);
					}
				}

				// When low on photons, quvat heads for the nearer living base. This applies even
				// during a retreat and replaces the course to the retreat point.
				if(quvat.GetPhotons() < 60 && !qonos1.GetKilled() || quvat.GetPhotons() < 60 && !qonos2.GetKilled())
				{
					float qonos1X = qonos1.GetX();
					float qonos1Z = qonos1.GetZ();
					float qonos2X = qonos2.GetX();
					float qonos2Z = qonos2.GetZ();
					float qonos1Distance = math.Distance(ownX,0,ownZ,qonos1X,0,qonos1Z);
					float qonos2Distance = math.Distance(ownX,0,ownZ,qonos2X,0,qonos2Z);

					// With qonos2 killed this picks qonos1 whatever the distances; the next test
					// likewise picks qonos2 when qonos1 is killed.
					if(qonos1Distance < qonos2Distance && !qonos1.GetKilled() || qonos2.GetKilled())
					{
						distanceToTarget = qonos1Distance;

						target = 20; ///This is for a standby location for the Quvat to go for resupply.
						warpToMove = math.Direction(ownX, ownZ, qonos1X, qonos1Z);
						quvat.SetCourse(warpToMove);
					}

					if(qonos2Distance < qonos1Distance && !qonos2.GetKilled() || qonos1.GetKilled())
					{
						distanceToTarget = qonos2Distance;

						target = 21; ///This is for a standby location for the Quvat to go for resupply.
						warpToMove = math.Direction(ownX, ownZ, qonos2X, qonos2Z);
						quvat.SetCourse(warpToMove);
					}

					if(distanceToTarget > shortRange && quvat.GetPowerRepairTime() == 0
						&& quvat.GetWarpRepairTime() == 0)
					{
						quvat.SetWarp(kgnWarp);
					}

					// Between 1 unit and shortRange, warp tracks distance minus 0.5, so 2 units
					// away gives warp 1.5 and the ship slows as it nears.
					if(distanceToTarget < shortRange && distanceToTarget >= 1)
					{
						warpToMove = distanceToTarget - 0.5f;
						quvat.SetWarp(warpToMove);
					}

					powerToTopUp = kgnPower - quvat.GetPower();
					disruptorEnergy = kgnDisruptors - quvat.GetDisruptors();
					photons = kgnPhotons - quvat.GetPhotons();

					// Charges the base marked by target, while the refill below depends only on
					// distance being under 1.
					if(target == 20 && distanceToTarget < 1)
					{
						qonos1.SubtractPower(powerToTopUp);
						qonos1.SubtractPower(disruptorEnergy);
						qonos1.SubtractPhotons(photons);
					}

					if(target == 21 && distanceToTarget < 1)
					{
						qonos2.SubtractPower(powerToTopUp);
						qonos2.SubtractPower(disruptorEnergy);
						qonos2.SubtractPhotons(photons);
					}

					if(distanceToTarget < 1)
					{
						quvat.AddPower(powerToTopUp);
						quvat.AddDisruptors(disruptorEnergy);
						quvat.AddPhotons(photons);
						quvat.SetWarp(0);
					}
				}
			}
		}

		/// <summary>
		/// Same decision step as UpdateDrovna for tohkaht, own index 25. It returns without action
		/// once tohkaht is killed or starships is zero.
		/// </summary>
		public void UpdateTohkaht()
		{
			if(!tohkaht.GetKilled() && starships != 0)
			{
				bool removeCloak = true;
				float powerToTopUp = 0;
				float disruptorEnergy = 0;
				float torpedoesDamage = 0;
				int photons = 0;

				// 25 identifies tohkaht to SelectEnemyTarget and SpeakName.
				int ownVessel = 25;
				int target = SelectEnemyTarget(ownVessel);

				float warpToMove = 0;
				float ownX = tohkaht.GetX();
				float ownZ = tohkaht.GetZ();
				float targetX = GetXState(target); 
				float targetZ = GetZState(target);
				float targetCourse = GetCourseState(target);
				float bearingFromTarget = math.Direction(targetX, targetZ, ownX, ownZ);
				float distanceToTarget = math.Distance(ownX, 0, ownZ, targetX, 0, targetZ);
				audio.SoundPosition(7, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(20, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(21, targetCourse, bearingFromTarget, 0);

				// Each refill reads the shortfall fresh on every call. Neither refill is capped by
				// the power on hand, since the only power test is that power equals kgnPower.
				if(tohkaht.GetDisruptors() < kgnDisruptors && tohkaht.GetDisruptorRepairTime() == 0
					&& tohkaht.GetPower() == kgnPower && tohkaht.GetPowerRepairTime() == 0
					&& tohkaht.GetShields() == kgnShields)
				{
					powerToTopUp = kgnDisruptors - tohkaht.GetDisruptors();
					tohkaht.SubtractPower(powerToTopUp);
					tohkaht.AddDisruptors(powerToTopUp);
				}

				if(tohkaht.GetPower() == kgnPower && tohkaht.GetPowerRepairTime() == 0
					&& tohkaht.GetShields() < kgnShields && tohkaht.GetShieldRepairTime() == 0)
				{
					powerToTopUp = kgnShields - tohkaht.GetShields();
					tohkaht.SubtractPower(powerToTopUp);
					tohkaht.AddShields(powerToTopUp);
				}

				// Attack needs every repair timer except warp at zero. A pending warp repair only
				// freezes the warp setting, while the course still turns toward the target.
				if(tohkaht.GetCloakRepairTime() == 0 && tohkaht.GetDisruptorRepairTime() == 0
					&& tohkaht.GetLauncherRepairTime() == 0 && tohkaht.GetPowerRepairTime() == 0
					&& tohkaht.GetSensorRepairTime() == 0 && tohkaht.GetShields() > 2000
					&& tohkaht.GetShieldRepairTime() == 0)
				{
					warpToMove = math.Direction(ownX, ownZ, targetX, targetZ);
					tohkaht.SetCourse(warpToMove);

					if(distanceToTarget > shortRange && tohkaht.GetWarpRepairTime() == 0)
					{
						warpToMove = kgnWarp;
						tohkaht.SetWarp(warpToMove);
					}

					if(distanceToTarget < shortRange && tohkaht.GetWarpRepairTime() == 0)
					{
						warpToMove = GetWarpState(target);
						tohkaht.SetWarp(warpToMove);
					}

					if(target == 5 && !defiant.GetCloak())
					{
						removeCloak = true;
					}

					if(target == 5 && defiant.GetCloak())
					{
						removeCloak = false;
					}

					// The order is decloak, then sound 1, then the attack announcement, then
					// weapons. Each step runs to completion before the next because of the
					// blocking waits.
					if(removeCloak && distanceToTarget < shortRange && tohkaht.GetCloak())
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Decloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						tohkaht.SetCloak(false);
					}
					
					if(!removeCloak && !tohkaht.GetCloak() || distanceToTarget > shortRange && !tohkaht.GetCloak())
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Cloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						tohkaht.SetCloak(true);
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						audio.SoundPlay(1,false);
						while(audio.SoundPlaying(1))
						{
							Application.DoEvents();
						}
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						SpeakName(target,false);
					}

					if(removeCloak && distanceToTarget < shortRange && tohkaht.GetDisruptors() == kgnDisruptors
						&& !GetKilledState(target))
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(20,false);
						while(audio.SoundPlaying(20))
						{
							Application.DoEvents();
						}

						Thread.Sleep(10);
						disruptorEnergy = math.RandomNumber(1500, (int) kgnDisruptors);
						tohkaht.SubtractDisruptors(disruptorEnergy);
						AttackFederationVessel(target,disruptorEnergy);
					}

					// GetKilledState is queried again before photons, so if the disruptor shot
					// leaves the target killed, the salvo is skipped.
					if(removeCloak && distanceToTarget < shortRange && tohkaht.GetPhotons() > 60
						&& !GetKilledState(target))
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(21,false);
						while(audio.SoundPlaying(21))
						{
							Application.DoEvents();
						}

						photons = math.RandomNumber(30,60);
						torpedoesDamage = photons * photonYield;
						tohkaht.SubtractPhotons(photons);
						AttackFederationVessel(target,torpedoesDamage);
					}
				}

				// Retreat triggers whenever power is repaired but shields are at or below 2000 or
				// any listed repair is pending. For example, shields of 1800 with every system
				// repaired still send tohkaht to the retreat point.
				if(tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetCloakRepairTime() != 0
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetDisruptorRepairTime() != 0
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetLauncherRepairTime() != 0
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetSensorRepairTime() != 0
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetShields() <= 2000
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetShieldRepairTime() != 0)
				{
					if(distanceToTarget < shortRange)
					{
						SpeakName(ownVessel,false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
					}

					target = 38; ///This is the risa location for the Tok'kaht to retreat.
					targetX = GetXState(target); 
					targetZ = GetZState(target);
					// The course to index 38 is recomputed every call from the current position,
					// so the heading corrects as the ship moves.
					warpToMove = math.Direction(ownX, ownZ, targetX, targetZ);
					tohkaht.SetCourse(warpToMove);

					if(tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetWarpRepairTime() != 0)
					{
						tohkaht.SetWarp(impulse4);
					}

					if(tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetWarpRepairTime() == 0)
					{
						tohkaht.SetWarp(kgnWarp);
					}

					if(tohkaht.GetCloakRepairTime() == 0 && tohkaht.GetPowerRepairTime() == 0)
					{
						tohkaht.SetCloak(true);
					}
				}

				// Resupply triggers below 60 photons while either base survives.
				if(tohkaht.GetPhotons() < 60 && !qonos1.GetKilled() || tohkaht.GetPhotons() < 60 && !qonos2.GetKilled())
				{
					float qonos1X = qonos1.GetX();
					float qonos1Z = qonos1.GetZ();
					float qonos2X = qonos2.GetX();
					float qonos2Z = qonos2.GetZ();
					float qonos1Distance = math.Distance(ownX,0,ownZ,qonos1X,0,qonos1Z);
					float qonos2Distance = math.Distance(ownX,0,ownZ,qonos2X,0,qonos2Z);

					if(qonos1Distance < qonos2Distance && !qonos1.GetKilled() || qonos2.GetKilled())
					{
						distanceToTarget = qonos1Distance;

						target = 20; ///This is for a standby location for the Tok'kaht to go for resupply.
						warpToMove = math.Direction(ownX, ownZ, qonos1X, qonos1Z);
						tohkaht.SetCourse(warpToMove);
					}

					if(qonos2Distance < qonos1Distance && !qonos2.GetKilled() || qonos1.GetKilled())
					{
						distanceToTarget = qonos2Distance;

						target = 21; ///This is for a standby location for the Tok'kaht to go for resupply.
						warpToMove = math.Direction(ownX, ownZ, qonos2X, qonos2Z);
						tohkaht.SetCourse(warpToMove);
					}

					if(distanceToTarget > shortRange && tohkaht.GetPowerRepairTime() == 0
						&& tohkaht.GetWarpRepairTime() == 0)
					{
						tohkaht.SetWarp(kgnWarp);
					}

					// At under 1 unit this block is skipped, and the docking steps below set warp
					// to 0.
					if(distanceToTarget < shortRange && distanceToTarget >= 1)
					{
						warpToMove = distanceToTarget - 0.5f;
						tohkaht.SetWarp(warpToMove);
					}

					// Deficits are computed on every call in this block but applied only when
					// docked.
					powerToTopUp = kgnPower - tohkaht.GetPower();
					disruptorEnergy = kgnDisruptors - tohkaht.GetDisruptors();
					photons = kgnPhotons - tohkaht.GetPhotons();

					if(target == 20 && distanceToTarget < 1)
					{
						qonos1.SubtractPower(powerToTopUp);
						qonos1.SubtractPower(disruptorEnergy);
						qonos1.SubtractPhotons(photons);
					}

					if(target == 21 && distanceToTarget < 1)
					{
						qonos2.SubtractPower(powerToTopUp);
						qonos2.SubtractPower(disruptorEnergy);
						qonos2.SubtractPhotons(photons);
					}

					// Refill and stop; the deductions above have already been applied to whichever
					// base target marks.
					if(distanceToTarget < 1)
					{
						tohkaht.AddPower(powerToTopUp);
						tohkaht.AddDisruptors(disruptorEnergy);
						tohkaht.AddPhotons(photons);
						tohkaht.SetWarp(0);
					}
				}
			}
		}

	}
}
