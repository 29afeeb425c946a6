/*
 * Drives four hostile ships: each method picks a target via SelectEnemyTarget, refills disruptors
 * or shields from ship power, and fires on the target inside shortRange. trager and bortas also
 * steer, retreat toward index 38 when damaged, and dock with a supply ship when photons drop below
 * 60. The methods share Game state (starships, math, audio, the ship objects and the limit
 * fields), and each returns at once if starships is zero or its ship is killed. Cues are played to
 * their end under Application.DoEvents, so a call returns only after its sounds finish. Later
 * blocks overwrite course and warp set by earlier ones.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
	public partial class Game: Form
	{
		/// <summary>
		/// One decision step for trager. The value 18 in ownVessel is the index this ship passes to
		/// SelectEnemyTarget and to SpeakName when it announces itself.
		/// </summary>
		public void UpdateTrager()
		{
			// A killed trager or a zero starships count skips the whole step, so no sound,
			// steering, firing or transfer takes place.
			if (!trager.GetKilled() && starships != 0)
			{
				bool attack = true;
				float powerToTopUp = 0, courseAngle = 0, damage = 0, photonDamage = 0;
				// target is chosen once per call. The retreat and resupply blocks below reassign
				// it to 38, 12 or 13, so after those blocks it no longer names the enemy.
				int photons = 0, ownVessel = 18, target = SelectEnemyTarget(ownVessel);
				float disruptorsToTopUp = 0, warpFactor = 0;

				float ownX = trager.GetX(), ownZ = trager.GetZ();
				// The target's position and course are read through the Get*State lookups by
				// index, so any vessel SelectEnemyTarget returns can be handled the same way.
				float targetX = GetXState(target), targetZ = GetZState(target), targetCourse = GetCourseState(target);
				// bearingFromTarget runs from the target toward this ship, the reverse of the
				// course computed later, because it places sounds as heard from the target. range
				// passes 0 for both heights, so only the X/Z plane counts.
				float bearingFromTarget = math.Direction(targetX, targetZ, ownX, ownZ), range = math.Distance(ownX, 0, ownZ, targetX, 0, targetZ);

				// Buffers 5 and 6 are the ones played for trager's disruptor and photon shots
				// below, so they are positioned before any of them can play.
				audio.SoundPosition(5, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(6, targetCourse, bearingFromTarget, 0);

				// Disruptors are refilled only when power and shields are both at their cdn
				// maximum and neither disruptors nor power is under repair. Example: with
				// cdnDisruptors 5000 and 3200 held, 1800 moves from power to disruptors, filling
				// them exactly to the cap that the firing test below compares with ==.
				if (trager.GetDisruptors() < cdnDisruptors && trager.GetDisruptorRepairTime() == 0 && trager.GetPower() == cdnPower && trager.GetPowerRepairTime() == 0 && trager.GetShields() == cdnShields)
				{
					powerToTopUp = cdnDisruptors - trager.GetDisruptors();
					trager.SubtractPower(powerToTopUp);
					trager.AddDisruptors(powerToTopUp);
				}

				// The disruptor top-up above subtracts a positive amount from power, so power no
				// longer equals cdnPower afterwards. The two top-ups therefore never both run in
				// one call. Shields are filled to cdnShields from power in the same way.
				if (trager.GetPower() == cdnPower && trager.GetPowerRepairTime() == 0 && trager.GetShields() < cdnShields && trager.GetShieldRepairTime() == 0)
				{
					powerToTopUp = cdnShields - trager.GetShields();
					trager.SubtractPower(powerToTopUp);
					trager.AddShields(powerToTopUp);
				}

				// Attacking needs every weapon-related system repaired and shields above 2000.
				// Warp repair is not part of this test; it only decides whether warp is changed
				// inside.
				if (trager.GetDisruptorRepairTime() == 0 && trager.GetLauncherRepairTime() == 0 && trager.GetPowerRepairTime() == 0 && trager.GetSensorRepairTime() == 0 && trager.GetShields() > 2000 && trager.GetShieldRepairTime() == 0)
				{
					// The course is taken from this ship toward the target, with the arguments in
					// the opposite order to bearingFromTarget.
					courseAngle = math.Direction(ownX, ownZ, targetX, targetZ);
					trager.SetCourse(courseAngle);

					// Beyond shortRange the ship runs at cdnWarp. Inside it, the ship matches the
					// target's warp. At a range exactly equal to shortRange, neither branch runs
					// and warp keeps its previous value.
					if (range > shortRange && trager.GetWarpRepairTime() == 0) 
					{
						warpFactor = cdnWarp;
						trager.SetWarp(warpFactor);
					}

					if (range < shortRange && trager.GetWarpRepairTime() == 0)
					{
						warpFactor = GetWarpState(target);
						trager.SetWarp(warpFactor);
					}

					// attack starts true and only target index 5 can change it: while the defiant
					// is cloaked it is false, otherwise true. Any other target is always attacked.
					if (target == 5 && defiant.GetCloak() == false)
						attack = true;

					if (target == 5 && defiant.GetCloak() == true)
						attack = false;

					// Sound 1 is played and waited out before the spoken announcement, so the cues
					// never overlap.
					if (attack && range < shortRange)
					{
						audio.SoundPlay(1, false);
						while (audio.SoundPlaying(1))

							Application.DoEvents();
					}

					// The announcement is this ship's name, the attacking clip, then the target's
					// name, in that order.
					if (attack && range < shortRange)
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
						SpeakName(target, false);
					}

					// Disruptors fire only when they are exactly full. A shot drains them, so the
					// next shot waits for a top-up in a later call, and that top-up needs full
					// power and shields. The GetKilledState test skips a target destroyed earlier,
					// including one destroyed by this call's own disruptor shot before the photon
					// test.
					if (attack && range < shortRange && trager.GetDisruptors() == cdnDisruptors && !GetKilledState(target))
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(5, false);

						while (audio.SoundPlaying(5))
							Application.DoEvents();

						System.Threading.Thread.Sleep(10);
						// The cast truncates cdnDisruptors to an int for the random upper bound.
						// The same drawn amount leaves trager's disruptors and is passed as
						// damage; for example, a draw of 2300 lowers disruptors by 2300 and hits
						// the target for 2300.
						damage = math.RandomNumber(1000, (int)cdnDisruptors);
						trager.SubtractDisruptors(damage);
						AttackFederationVessel(target, damage);
					}

					// The stock must exceed 60 to fire, and a volley draws at most 60, so one
					// volley cannot take the count below zero. The resupply block starts below 60,
					// so a stock of exactly 60 neither fires nor resupplies.
					if (attack && range < shortRange && trager.GetPhotons() > 60 && !GetKilledState(target))
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(6, false);

						while (audio.SoundPlaying(6))
							Application.DoEvents();

						// Damage scales with the volley size; for example, 45 photons deal 45 ×
						// photonYield.
						photons = math.RandomNumber(30, 60);
						photonDamage = photons * photonYield;
						trager.SubtractPhotons(photons);
						AttackFederationVessel(target, photonDamage);
					}
				}

				// With power repair at zero, this is true exactly when one of the attack block's
				// other conditions fails: a system under repair, or shields at or below 2000.
				// While power is under repair, neither this block nor the attack block runs.
				if (trager.GetPowerRepairTime() == 0 && trager.GetDisruptorRepairTime() != 0 || trager.GetPowerRepairTime() == 0 && trager.GetLauncherRepairTime() != 0 || trager.GetPowerRepairTime() == 0 && trager.GetSensorRepairTime() != 0 || trager.GetPowerRepairTime() == 0 && trager.GetShields() <= 2000 || trager.GetPowerRepairTime() == 0 && trager.GetShieldRepairTime() != 0)
				{
					// The retreat is announced only when the ship was within shortRange of its
					// enemy target.
					if (range < shortRange)
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
					}

					// Index 38 replaces the enemy as the destination. ownX and ownZ are unchanged,
					// so the new course runs from the ship's current spot toward that index's
					// position.
					target = 38;
					targetX = GetXState(target);
					targetZ = GetZState(target);
					courseAngle = math.Direction(ownX, ownZ, targetX, targetZ);
					trager.SetCourse(courseAngle);

					// If warp is under repair, the ship falls back to impulse4; otherwise it
					// retreats at cdnWarp.
					if (trager.GetPowerRepairTime() == 0 && trager.GetWarpRepairTime() != 0)
						trager.SetWarp(impulse4);

					if (trager.GetPowerRepairTime() == 0 && trager.GetWarpRepairTime() == 0)
						trager.SetWarp(cdnWarp);
				}

				// Resupply starts when photons fall below 60 and at least one of cardassia1 and
				// cardassia2 is alive. Because it runs last, its SetCourse overrides the attack or
				// retreat heading set earlier in the same call.
				if (trager.GetPhotons() < 60 && !cardassia1.GetKilled() || trager.GetPhotons() < 60 && !cardassia2.GetKilled())
				{
					// Both suppliers' positions are read even if one is killed; a killed one is
					// excluded by the tests below rather than here.
					float cardassia1X = cardassia1.GetX(), cardassia1Z = cardassia1.GetZ();
					float cardassia2X = cardassia2.GetX(), cardassia2Z = cardassia2.GetZ();
					float range1 = math.Distance(ownX, 0, ownZ, cardassia1X, 0, cardassia1Z);
					float range2 = math.Distance(ownX, 0, ownZ, cardassia2X, 0, cardassia2Z);

					// The nearer live supplier wins. If cardassia2 is killed, cardassia1 is taken
					// whatever the distances. On an exact tie with both alive, neither branch
					// runs, and target and range keep their earlier values.
					if (range1 < range2 && !cardassia1.GetKilled() || cardassia2.GetKilled())
					{
						range = range1;
						// The value 12 in target marks cardassia1 so the transfer step below knows
						// which ship to draw from.
						target = 12;
						courseAngle = math.Direction(ownX, ownZ, cardassia1X, cardassia1Z);
						trager.SetCourse(courseAngle);
					}

					if (range2< range1 && !cardassia2.GetKilled() || cardassia1.GetKilled())
					{
						range = range2;
						// The value 13 in target marks cardassia2 for the transfer step below.
						target = 13;
						courseAngle = math.Direction(ownX, ownZ, cardassia2X, cardassia2Z);
						trager.SetCourse(courseAngle);
					}

					// While the supplier is still beyond shortRange, trager runs at full cdnWarp,
					// provided neither power nor warp is under repair.
					if (range > shortRange && trager.GetPowerRepairTime() == 0 && trager.GetWarpRepairTime() == 0) 
						trager.SetWarp(cdnWarp);

					// Inside shortRange the warp shrinks with distance: a range of 3.2 gives warp
					// 2.7, and a range of 1.0 gives 0.5. Below 1, the docking block sets warp to 0
					// instead.
					if (range < shortRange && range >= 1)
					{
						warpFactor = range - 0.5f;
						trager.SetWarp(warpFactor);
					}

					// Each deficit is the gap to the cdn cap and is recomputed every call, but it
					// is used only once range falls below 1. For example, cdnPhotons 200 with 40
					// aboard gives 160.
					powerToTopUp = cdnPower - trager.GetPower();
					disruptorsToTopUp = cdnDisruptors - trager.GetDisruptors();
					photons = cdnPhotons - trager.GetPhotons();

					// The supplier pays from its power for both the power and the disruptor
					// deficits, and pays the photon deficit from its photon stock.
					if (target == 12 && range < 1)
					{
						cardassia1.SubtractPower(powerToTopUp);
						cardassia1.SubtractPower(disruptorsToTopUp);
						cardassia1.SubtractPhotons(photons);
					}

					if (target == 13 && range < 1)
					{
						cardassia2.SubtractPower(powerToTopUp);
						cardassia2.SubtractPower(disruptorsToTopUp);
						cardassia2.SubtractPhotons(photons);
					}

					// Docking fills trager's power, disruptors and photons exactly to the cdn caps
					// and stops it with warp 0.
					if (range < 1)
					{
						trager.AddPower(powerToTopUp);
						trager.AddDisruptors(disruptorsToTopUp);
						trager.AddPhotons(photons);
						trager.SetWarp(0);
					}
				}
			}
		}

		/// <summary>
		/// Attack-only step for qonos1 (index 20). It never sets course or warp, and it mixes the
		/// kgnDisruptors cap with the ksbPower and ksbShields caps.
		/// </summary>
		public void UpdateQonos1()
		{
			// The step is skipped once qonos1 is killed or starships reaches zero.
			if (!qonos1.GetKilled() && starships != 0)
			{
				bool attack = true;
				float powerToTopUp = 0, damage = 0, photonDamage = 0;
				int photons = 0, ownVessel = 20, target = SelectEnemyTarget(ownVessel);
				float ownX = qonos1.GetX(), ownZ = qonos1.GetZ();
				float targetX = GetXState(target), targetZ = GetZState(target), targetCourse = GetCourseState(target);
				float bearingFromTarget = math.Direction(targetX, targetZ, ownX, ownZ), range = math.Distance(ownX, 0, ownZ, targetX, 0, targetZ);

				// Buffers 20 and 21 are shared with qonos2 and bortas, so each method positions
				// them again before its own shots play.
				audio.SoundPosition(20, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(21, targetCourse, bearingFromTarget, 0);

				// Disruptors are refilled from power to the kgn cap only while power and shields
				// are at their ksb values and neither disruptors nor power is under repair.
				if (qonos1.GetDisruptors() < kgnDisruptors && qonos1.GetDisruptorRepairTime() == 0 && qonos1.GetPower() == ksbPower && qonos1.GetPowerRepairTime() == 0 && qonos1.GetShields() == ksbShields)
				{
					powerToTopUp = kgnDisruptors - qonos1.GetDisruptors();
					qonos1.SubtractPower(powerToTopUp);
					qonos1.AddDisruptors(powerToTopUp);
				}

				// The disruptor top-up lowers power below ksbPower, so this shield top-up can only
				// run on a call where that one did not.
				if (qonos1.GetPower() == ksbPower && qonos1.GetPowerRepairTime() == 0 && qonos1.GetShields() < ksbShields && qonos1.GetShieldRepairTime() == 0)
				{
					powerToTopUp = ksbShields - qonos1.GetShields();
					qonos1.SubtractPower(powerToTopUp);
					qonos1.AddShields(powerToTopUp);
				}

				// Unlike trager, this gate has no shield threshold, so qonos1 keeps firing however
				// low its shields are, as long as the four listed systems are repaired.
				if (qonos1.GetDisruptorRepairTime() == 0 && qonos1.GetLauncherRepairTime() == 0 && qonos1.GetPowerRepairTime() == 0 && qonos1.GetSensorRepairTime() == 0)
				{
					// As in the other methods, only target index 5 with the defiant cloaked stops
					// the attack.
					if (target == 5 && defiant.GetCloak() == false)
						attack = true;

					if (target == 5 && defiant.GetCloak() == true)
						attack = false;

					if (attack && range < shortRange)
					{
						audio.SoundPlay(1, false);
						while (audio.SoundPlaying(1))
							Application.DoEvents();
					}

					if (attack && range < shortRange)
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
						SpeakName(target, false);
					}

					// The shot needs disruptors exactly at kgnDisruptors and a target that is
					// still alive.
					if (attack && range < shortRange && qonos1.GetDisruptors() == kgnDisruptors && !GetKilledState(target))
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(20, false);

						while (audio.SoundPlaying(20))
							Application.DoEvents();

						System.Threading.Thread.Sleep(10);
						// Damage is drawn between 1500 and the truncated kgnDisruptors and taken
						// from this ship's own disruptors in the same amount.
						damage = math.RandomNumber(1500, (int)kgnDisruptors);
						qonos1.SubtractDisruptors(damage);
						AttackFederationVessel(target, damage);
					}

					// A stock above 60 covers the largest 30-to-60 volley, so photons stay
					// non-negative.
					if (attack && range < shortRange && qonos1.GetPhotons() > 60 && !GetKilledState(target))
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(21, false);

						while (audio.SoundPlaying(21))
							Application.DoEvents();

						photons = math.RandomNumber(30, 60);
						photonDamage = photons * photonYield;
						qonos1.SubtractPhotons(photons);
						AttackFederationVessel(target, photonDamage);
					}
				}
			}
		}

		/// <summary>
		/// Same attack-only step as UpdateQonos1, for qonos2 under index 21, with the same mixed
		/// kgn and ksb caps and the shared buffers 20 and 21.
		/// </summary>
		public void UpdateQonos2()
		{
			// The step is skipped once qonos2 is killed or no starships remain.
			if (!qonos2.GetKilled() && starships != 0)
			{
				bool attack = true;
				float powerToTopUp = 0, damage = 0, photonDamage = 0;
				int photons = 0, ownVessel = 21, target = SelectEnemyTarget(ownVessel);
				float ownX = qonos2.GetX(), ownZ = qonos2.GetZ();
				float targetX = GetXState(target), targetZ = GetZState(target), targetCourse = GetCourseState(target);
				float bearingFromTarget = math.Direction(targetX, targetZ, ownX, ownZ), range = math.Distance(ownX, 0, ownZ, targetX, 0, targetZ);

				audio.SoundPosition(20, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(21, targetCourse, bearingFromTarget, 0);

				// The disruptor refill requires full ksb power and shields, and it moves exactly
				// the shortfall to kgnDisruptors.
				if (qonos2.GetDisruptors() < kgnDisruptors && qonos2.GetDisruptorRepairTime() == 0 && qonos2.GetPower() == ksbPower && qonos2.GetPowerRepairTime() == 0 && qonos2.GetShields() == ksbShields)
				{
					powerToTopUp = kgnDisruptors - qonos2.GetDisruptors();
					qonos2.SubtractPower(powerToTopUp);
					qonos2.AddDisruptors(powerToTopUp);
				}

				// The shield refill can only run on a call where the disruptor refill above left
				// power untouched.
				if (qonos2.GetPower() == ksbPower && qonos2.GetPowerRepairTime() == 0 && qonos2.GetShields() < ksbShields && qonos2.GetShieldRepairTime() == 0)
				{
					powerToTopUp = ksbShields - qonos2.GetShields();
					qonos2.SubtractPower(powerToTopUp);
					qonos2.AddShields(powerToTopUp);
				}

				// There is no shield or cloak condition here; the four repair timers alone gate
				// the attack.
				if (qonos2.GetDisruptorRepairTime() == 0 && qonos2.GetLauncherRepairTime() == 0 && qonos2.GetPowerRepairTime() == 0 && qonos2.GetSensorRepairTime() == 0)
				{
					if (target == 5 && defiant.GetCloak() == false)
						attack = true;

					if (target == 5 && defiant.GetCloak() == true)
						attack = false;

					if (attack && range < shortRange)
					{
						audio.SoundPlay(1, false);
						while (audio.SoundPlaying(1))
							Application.DoEvents();
					}

					if (attack && range < shortRange)
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
						SpeakName(target, false);
					}

					// Disruptors must be exactly full, so a shot blocks further disruptor fire
					// until a later top-up.
					if (attack && range < shortRange && qonos2.GetDisruptors() == kgnDisruptors && !GetKilledState(target))
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(20, false);

						while (audio.SoundPlaying(20))
							Application.DoEvents();

						System.Threading.Thread.Sleep(10);
						// The damage equals what qonos2 loses from its disruptors; for example, a
						// draw of 1800 is both subtracted and passed to AttackFederationVessel.
						damage = math.RandomNumber(1500, (int)kgnDisruptors);
						qonos2.SubtractDisruptors(damage);
						AttackFederationVessel(target, damage);
					}

					// Photons fire only above 60; below 60, qonos2 has no resupply path in this
					// method.
					if (attack && range < shortRange && qonos2.GetPhotons() > 60 && !GetKilledState(target))
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(21, false);

						while (audio.SoundPlaying(21))
							Application.DoEvents();

						photons = math.RandomNumber(30, 60);
						photonDamage = photons * photonYield;
						qonos2.SubtractPhotons(photons);
						AttackFederationVessel(target, photonDamage);
					}
				}
			}
		}

		/// <summary>
		/// Full step for bortas (index 22) with kgn caps: it refills, steers, cloaks or decloaks,
		/// attacks, retreats, and docks with qonos1 or qonos2 for supplies.
		/// </summary>
		public void UpdateBortas()
		{
			if (!bortas.GetKilled() && starships != 0)
			{
				bool attack = true;
				float powerToTopUp = 0, courseAngle = 0, damage = 0, photonDamage = 0;
				int photons = 0, ownVessel = 22, target = SelectEnemyTarget(ownVessel);
				float disruptorsToTopUp = 0, warpFactor = 0;

				float ownX = bortas.GetX(), ownZ = bortas.GetZ();
				float targetX = GetXState(target), targetZ = GetZState(target), targetCourse = GetCourseState(target);
				float bearingFromTarget = math.Direction(targetX, targetZ, ownX, ownZ), range = math.Distance(ownX, 0, ownZ, targetX, 0, targetZ);

				// Buffer 7 carries the cloak and decloak sound; 20 and 21 carry weapon fire and
				// are shared with qonos1 and qonos2.
				audio.SoundPosition(7, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(20, targetCourse, bearingFromTarget, 0);
				audio.SoundPosition(21, targetCourse, bearingFromTarget, 0);

				// Both refills require power exactly at kgnPower, so on any call at most one of
				// them runs.
				if (bortas.GetDisruptors() < kgnDisruptors && bortas.GetDisruptorRepairTime() == 0 && bortas.GetPower() == kgnPower && bortas.GetPowerRepairTime() == 0 && bortas.GetShields() == kgnShields)
				{
					powerToTopUp = kgnDisruptors - bortas.GetDisruptors();
					bortas.SubtractPower(powerToTopUp);
					bortas.AddDisruptors(powerToTopUp);
				}

				if (bortas.GetPower() == kgnPower && bortas.GetPowerRepairTime() == 0 && bortas.GetShields() < kgnShields && bortas.GetShieldRepairTime() == 0)
				{
					powerToTopUp = kgnShields - bortas.GetShields();
					bortas.SubtractPower(powerToTopUp);
					bortas.AddShields(powerToTopUp);
				}

				// Besides trager's conditions, bortas also needs its cloak repaired before it will
				// steer or attack.
				if (bortas.GetCloakRepairTime() == 0 && bortas.GetDisruptorRepairTime() == 0 && bortas.GetLauncherRepairTime() == 0 && bortas.GetPowerRepairTime() == 0 && bortas.GetSensorRepairTime() == 0 && bortas.GetShields() > 2000 && bortas.GetShieldRepairTime() == 0)
				{
					courseAngle = math.Direction(ownX, ownZ, targetX, targetZ);
					bortas.SetCourse(courseAngle);

					// Beyond shortRange bortas runs at kgnWarp; inside it, it matches the target's
					// warp. At exactly shortRange, warp stays as it was.
					if (range > shortRange && bortas.GetWarpRepairTime() == 0) 
					{
						warpFactor = kgnWarp;
						bortas.SetWarp(warpFactor);
					}

					if (range < shortRange && bortas.GetWarpRepairTime() == 0)
					{
						warpFactor = GetWarpState(target);
						bortas.SetWarp(warpFactor);
					}

					if (target == 5 && defiant.GetCloak() == false)
						attack = true;

					if (target == 5 && defiant.GetCloak() == true)
						attack = false;

					// Decloaking happens first, with its own speech and sound, so the attack cues
					// below start only after the cloak drops.
					if (attack && range < shortRange && bortas.GetCloak() == true)
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Status_Decloaking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(7, false);
						while (audio.SoundPlaying(7))
							Application.DoEvents();
						bortas.SetCloak(false);
					}

					// The ship cloaks when the target is the cloaked index 5 or lies beyond
					// shortRange. At exactly shortRange with attack true, neither cloak branch
					// runs.
					if (attack == false && bortas.GetCloak() == false || range > shortRange && bortas.GetCloak() == false)
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Status_Cloaking.wav"); 
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(7, false);
						while (audio.SoundPlaying(7))
							Application.DoEvents();
						bortas.SetCloak(true);
					}

					// Sound 1 and the attack announcement follow the cloak changes in this fixed
					// order.
					if (attack && range < shortRange)
					{
						audio.SoundPlay(1, false);
						while (audio.SoundPlaying(1))
							Application.DoEvents();
					}

					if (attack && range < shortRange)
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
						SpeakName(target, false);
					}

					// Disruptors fire only at exactly kgnDisruptors and only at a target still
					// alive.
					if (attack && range < shortRange && bortas.GetDisruptors() == kgnDisruptors && !GetKilledState(target))
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(20, false);

						while (audio.SoundPlaying(20))
							Application.DoEvents();

						System.Threading.Thread.Sleep(10);
						// The random amount between 1500 and the truncated kgnDisruptors is both
						// drained from bortas and applied to the target.
						damage = math.RandomNumber(1500, (int)kgnDisruptors);
						bortas.SubtractDisruptors(damage);
						AttackFederationVessel(target, damage);
					}

					// Photon fire needs more than 60 aboard, and the resupply block starts below
					// 60.
					if (attack && range < shortRange && bortas.GetPhotons() > 60 && !GetKilledState(target))
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(21, false);

						while (audio.SoundPlaying(21))
							Application.DoEvents();

						photons = math.RandomNumber(30, 60);
						photonDamage = photons * photonYield;
						bortas.SubtractPhotons(photons);
						AttackFederationVessel(target, photonDamage);
					}
				}

				// With power repair at zero, this retreat test is the exact opposite of the attack
				// test's remaining conditions, now including the cloak timer. If power is under
				// repair, neither block runs.
				if (bortas.GetPowerRepairTime() == 0 && bortas.GetCloakRepairTime() != 0 || bortas.GetPowerRepairTime() == 0 && bortas.GetDisruptorRepairTime() != 0 || bortas.GetPowerRepairTime() == 0 && bortas.GetLauncherRepairTime() != 0 || bortas.GetPowerRepairTime() == 0 && bortas.GetSensorRepairTime() != 0 || bortas.GetPowerRepairTime() == 0 && bortas.GetShields() <= 2000 || bortas.GetPowerRepairTime() == 0 && bortas.GetShieldRepairTime() != 0)
				{
					if (range < shortRange)
					{
						SpeakName(ownVessel, false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
					}

					// Index 38's position becomes the heading; ownX and ownZ still hold bortas's
					// own spot.
					target = 38;
					targetX = GetXState(target);
					targetZ = GetZState(target);
					courseAngle = math.Direction(ownX, ownZ, targetX, targetZ);
					bortas.SetCourse(courseAngle);

					// Warp damage limits the retreat to impulse4; otherwise bortas flees at
					// kgnWarp.
					if (bortas.GetPowerRepairTime() == 0 && bortas.GetWarpRepairTime() != 0)
						bortas.SetWarp(impulse4);

					if (bortas.GetPowerRepairTime() == 0 && bortas.GetWarpRepairTime() == 0)
						bortas.SetWarp(kgnWarp);

					// The cloak is raised silently here, without the speech and sound used by the
					// attack block, once the cloak and power are repaired.
					if (bortas.GetCloakRepairTime() == 0 && bortas.GetPowerRepairTime() == 0)
						bortas.SetCloak(true);
				}

				// Resupply draws on qonos1 or qonos2, and the values 20 and 21 written to target
				// match their own indices. It runs last, so its course wins for this call.
				if (bortas.GetPhotons() < 60 && !qonos1.GetKilled() || bortas.GetPhotons() < 60 && !qonos2.GetKilled())
				{
					float qonos1X = qonos1.GetX(), qonos1Z = qonos1.GetZ(), qonos2X = qonos2.GetX(), qonos2Z = qonos2.GetZ();
					float range1 = math.Distance(ownX, 0, ownZ, qonos1X, 0, qonos1Z) , range2 = math.Distance(ownX, 0, ownZ, qonos2X, 0, qonos2Z);

					// The nearer live supplier is chosen, or qonos1 whenever qonos2 is killed. On
					// an exact tie with both alive, neither branch runs.
					if (range1 < range2 && !qonos1.GetKilled() || qonos2.GetKilled())
					{
						range = range1;
						target = 20;
						courseAngle = math.Direction(ownX, ownZ, qonos1X, qonos1Z);
						bortas.SetCourse(courseAngle);
					}

					if (range2 < range1 && !qonos2.GetKilled() || qonos1.GetKilled())
					{
						range = range2;
						target = 21;
						courseAngle = math.Direction(ownX, ownZ, qonos2X, qonos2Z);
						bortas.SetCourse(courseAngle);
					}

					// The ship closes at kgnWarp while the supplier is beyond shortRange and power
					// and warp are repaired.
					if (range > shortRange && bortas.GetPowerRepairTime() == 0 && bortas.GetWarpRepairTime() == 0) 
						bortas.SetWarp(kgnWarp);

					// The ship slows as it nears the supplier: a range of 2.0 gives warp 1.5.
					if (range < shortRange && range >= 1)
					{
						warpFactor = range - 0.5f;
						bortas.SetWarp(warpFactor);
					}

					// The deficits are measured against the kgn caps; for example, kgnPower 8000
					// with 6500 left gives 1500.
					powerToTopUp = kgnPower - bortas.GetPower();
					disruptorsToTopUp = kgnDisruptors - bortas.GetDisruptors();
					photons = kgnPhotons - bortas.GetPhotons();

					// qonos1 pays power for both the power and the disruptor deficits, plus the
					// photons.
					if (target == 20 && range < 1)
					{
						qonos1.SubtractPower(powerToTopUp);
						qonos1.SubtractPower(disruptorsToTopUp);
						qonos1.SubtractPhotons(photons);
					}

					if (target == 21 && range < 1)
					{
						qonos2.SubtractPower(powerToTopUp);
						qonos2.SubtractPower(disruptorsToTopUp);
						qonos2.SubtractPhotons(photons);
					}

					// Once within 1 unit, bortas is filled to its kgn caps and halted.
					if (range < 1)
					{
						bortas.AddPower(powerToTopUp);
						bortas.AddDisruptors(disruptorsToTopUp);
						bortas.AddPhotons(photons);
						bortas.SetWarp(0);
					}
				}
			}
		}
	}
}
