/*
 * Runs one AI tick for each of three cloaking cruisers, one method per ship. Each tick first tops
 * up disruptors or shields from power. It then either closes on and fires at the enemy chosen by
 * SelectEnemyTarget, or heads for vessel state 38 when a system is under repair or shields are
 * low. Last, when photons run short, it flies to the nearer living romulus1 or romulus2 and draws
 * power, disruptor charge and photons from it. The three methods differ only in the ship object
 * and the id (31, 32, 33) passed to SelectEnemyTarget and SpeakName, and they share the rmn*
 * capacity fields, shortRange, impulse4, photonYield, the audio and math helpers and the romulus
 * and defiant objects. Every speech or sound cue blocks in an Application.DoEvents loop until it
 * ends, so the form keeps pumping messages but the tick does not return until its audio has
 * finished.
 */
using System.Runtime;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX {
    public partial class Game: Form {

        /// <summary>
        /// Runs one decision tick for devoras and does nothing once devoras is killed or while
        /// starships is zero. Later blocks override earlier ones: a resupply course set at the end
        /// replaces the attack or retreat course set before it. Positions are read once at the
        /// start, so every bearing and distance in the tick uses where the ships stood at that
        /// moment.
        /// </summary>
        public void UpdateDevoras() {

            if (!devoras.GetKilled() && starships != 0) {

                // Starts true, and only the id 5 check below, which reads defiant's cloak, can set
                // it false, so any other target always counts as visible.
                bool targetVisible = true;

                float disruptorsReplenished = 0;
                float disruptorDamage = 0;
                float powerReplenished = 0;
                float shieldsReplenished = 0;
                float photonDamage = 0;
                float warpSpeed = 0;

                int photons = 0;

                // The id this cruiser goes by in SelectEnemyTarget and SpeakName; the other two
                // methods use 32 and 33.
                int ownVessel = 31;
                int target = SelectEnemyTarget(ownVessel);

                float courseAngle = 0;
                float approachWarp = 0;

                float ownX = devoras.GetX();
                float ownZ = devoras.GetZ();

                float targetX = GetXState(target);
                float targetZ = GetZState(target);
                float targetCourse = GetCourseState(target);

                // The bearing runs from the target toward this cruiser, the reverse of courseAngle
                // below. The distance ignores height because both y arguments are 0.
                float bearingFromTarget = math.Direction(targetX , targetZ , ownX , ownZ);
                float targetDistance = math.Distance(ownX , 0 , ownZ , targetX , 0 , targetZ);

                // Places sound slots 7, 22 and 23 from the target's course and the bearing from
                // the target, before the cloak, disruptor and photon cues below play them.
                audio.SoundPosition(7 , targetCourse , bearingFromTarget , 0);
                audio.SoundPosition(22 , targetCourse , bearingFromTarget , 0);
                audio.SoundPosition(23 , targetCourse , bearingFromTarget , 0);

                // Refills disruptors only when power and shields are both at capacity and neither
                // disruptors nor power is under repair. The shortfall is paid from power one for
                // one: 1500 missing moves 1500 from power into disruptors. That leaves power below
                // rmnPower, so neither refill runs again until power is restored to capacity.
                if (
                    (devoras.GetDisruptors() < rmnDisruptors) &&
                    (devoras.GetDisruptorRepairTime() == 0) &&
                    (devoras.GetPower() == rmnPower) &&
                    (devoras.GetPowerRepairTime() == 0) &&
                    (devoras.GetShields() == rmnShields)
                   )
                {
                    disruptorsReplenished = rmnDisruptors - devoras.GetDisruptors();
                    devoras.SubtractPower(disruptorsReplenished);
                    devoras.AddDisruptors(disruptorsReplenished);
                }

                // Refills shields under the same full-power rule, again costing power one for one.
                // The disruptor branch above needs shields at capacity and this one needs them
                // below it, so at most one refill runs per tick. It runs before the attack test,
                // so a refill here can lift shields past 2000 in the same tick.
                if (
                    (devoras.GetPower() == rmnPower) &&
                    (devoras.GetPowerRepairTime() == 0) &&
                    (devoras.GetShields() < rmnShields) &&
                    (devoras.GetShieldRepairTime() == 0)
                   )
                {
                    shieldsReplenished = rmnShields - devoras.GetShields();
                    devoras.SubtractPower(shieldsReplenished);
                    devoras.AddShields(shieldsReplenished);
                }

                // Attack mode needs every repair timer except warp at zero and shields above 2000.
                // While power is not under repair, the retreat test below is exactly the opposite
                // of this one. While power is under repair, neither test passes.
                if (
                    (devoras.GetCloakRepairTime() == 0) &&
                    (devoras.GetDisruptorRepairTime() == 0) &&
                    (devoras.GetLauncherRepairTime() == 0) &&
                    (devoras.GetPowerRepairTime() == 0) &&
                    (devoras.GetSensorRepairTime() == 0) &&
                    (devoras.GetShields() > 2000) &&
                    (devoras.GetShieldRepairTime() == 0)
                   )
                {

                    courseAngle = math.Direction(ownX , ownZ , targetX , targetZ);
                    devoras.SetCourse(courseAngle);

                    // Pursues at rmnWarp while beyond shortRange, then matches the target's own
                    // warp once inside it. At exactly shortRange neither branch runs and the
                    // previous warp is kept. While warp is under repair, speed is left alone.
                    if (
                        (targetDistance > shortRange) &&
                        (devoras.GetWarpRepairTime() == 0)
                       )
                    {
                        warpSpeed = rmnWarp;
                        devoras.SetWarp(warpSpeed);
                    }

                    if (
                        (targetDistance < shortRange) &&
                        (devoras.GetWarpRepairTime() == 0)
                       )
                    {
                        warpSpeed = GetWarpState(target);
                        devoras.SetWarp(warpSpeed);
                    }

                    // Defiant's cloak is read only when the target id is 5. A cloaked id 5 hides
                    // the target for the rest of the tick.
                    if (
                        (target == 5) &&
                        (!defiant.GetCloak())
                       )
                    {
                        targetVisible = true;
                    }

                    if (
                        (target == 5) &&
                        (defiant.GetCloak())
                       )
                    {
                        targetVisible = false;
                    }

                    // Decloaking must precede the firing steps, which never check this cruiser's
                    // own cloak. The cues play in order: own name, the decloak speech, then sound
                    // 7. The cloak flag changes only after all three have finished.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange) &&
                        (devoras.GetCloak())
                       )
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Decloaking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(7 , false);
                        while (audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }

                        devoras.SetCloak(false);
                    }

                    // Cloaks when the target is hidden or out of short range. After a decloak
                    // above, neither condition holds, so the two cloak branches never both run in
                    // one tick.
                    if (
                        ((!targetVisible) && (!devoras.GetCloak())) ||
                        ((targetDistance > shortRange) && (!devoras.GetCloak()))
                       )
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Cloaking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(7 , false);
                        while (audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }

                        devoras.SetCloak(true);
                    }

                    // Sound 1 plays to its end before the attack announcement. Both blocks use the
                    // same visible-and-in-range test.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange)
                       )
                    {
                        audio.SoundPlay(1 , false);
                        while (audio.SoundPlaying(1)) {
                            Application.DoEvents();
                        }
                    }

                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange)
                       ) 
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Attacking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        // The announcement ends with the target's name, spoken after this
                        // cruiser's own.
                        SpeakName(target , false);
                    }

                    // Disruptors fire only at full charge. After a volley they stay idle until the
                    // refill step at the top of a later tick restores them from power.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange) &&
                        (devoras.GetDisruptors() == rmnDisruptors) &&
                        (!GetKilledState(target))
                       )
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Firing_Disruptors.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(22 , false);
                        while (audio.SoundPlaying(22)) {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);

                        // Damage comes from math.RandomNumber with bounds 2000 and the capacity
                        // cast to int, and the same amount is drained from the charge. A 3200
                        // volley therefore leaves a 3200 deficit for the next refill to take from
                        // power.
                        disruptorDamage = math.RandomNumber(2000 , (int)rmnDisruptors);
                        devoras.SubtractDisruptors(disruptorDamage);
                        AttackFederationVessel(target , disruptorDamage);
                    }

                    // Re-reads the kill state so a target destroyed by the disruptor volley draws
                    // no photons. Photons fire only while more than 60 remain.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange) &&
                        (devoras.GetPhotons() > 60) &&
                        (!GetKilledState(target))
                       ) 
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Firing_Photons.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(23 , false);
                        while (audio.SoundPlaying(23)) {
                            Application.DoEvents();
                        }

                        // The torpedo count is drawn with bounds 30 and 60, and damage scales
                        // linearly with it: 40 torpedoes deal 40 × photonYield and remove 40 from
                        // the store.
                        photons = math.RandomNumber(30 , 60);
                        photonDamage = photons * photonYield;
                        devoras.SubtractPhotons(photons);
                        AttackFederationVessel(target , photonDamage);
                    }
                }

                // Every clause repeats the power check, so the whole test is false while power is
                // under repair. The warp timer is not part of it.
                if (
                    ((devoras.GetPowerRepairTime() == 0) && (devoras.GetCloakRepairTime() != 0)) ||
                    ((devoras.GetPowerRepairTime() == 0) && (devoras.GetDisruptorRepairTime() != 0)) ||
                    ((devoras.GetPowerRepairTime() == 0) && (devoras.GetLauncherRepairTime() != 0)) ||
                    ((devoras.GetPowerRepairTime() == 0) && (devoras.GetSensorRepairTime() != 0)) ||
                    ((devoras.GetPowerRepairTime() == 0) && (devoras.GetShields() <= 2000)) ||
                    ((devoras.GetPowerRepairTime() == 0) && (devoras.GetShieldRepairTime() != 0))
                   )
                {
                    // The retreat is announced only when the enemy is inside short range.
                    if (targetDistance < shortRange) {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Retreating.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    // Retreat steers toward the position of vessel state 38 instead of the enemy,
                    // measured from the start-of-tick position.
                    target = 38;

                    targetX = GetXState(target);
                    targetZ = GetZState(target);

                    courseAngle = math.Direction(ownX , ownZ , targetX , targetZ);
                    devoras.SetCourse(courseAngle);

                    // A damaged warp drive caps the retreat at impulse4. Attack mode, by contrast,
                    // leaves the warp untouched while warp is under repair.
                    if (
                        (devoras.GetPowerRepairTime() == 0) &&
                        (devoras.GetWarpRepairTime() != 0)
                       )
                    {
                        devoras.SetWarp(impulse4);
                    }

                    if (
                        (devoras.GetPowerRepairTime() == 0) &&
                        (devoras.GetWarpRepairTime() == 0)
                       )
                    {
                        devoras.SetWarp(rmnWarp);
                    }

                    // Cloaks directly, without the speech and sound 7 cues of attack mode, and
                    // only while neither the cloak nor power is under repair.
                    if (
                        (devoras.GetCloakRepairTime() == 0) &&
                        (devoras.GetPowerRepairTime() == 0)
                       )
                    {
                        devoras.SetCloak(true);
                    }
                }

                // Resupply runs whenever fewer than 60 photons remain and at least one romulus
                // ship is alive, whether or not attack or retreat ran above. Its SetCourse calls
                // come last, so they win.
                if (
                    ((devoras.GetPhotons() < 60) && (!romulus1.GetKilled())) ||
                    ((devoras.GetPhotons() < 60) && (!romulus2.GetKilled()))
                   )
                {
                    float r1x = romulus1.GetX();
                    float r1z = romulus1.GetZ();
                    float r2x = romulus2.GetX();
                    float r2z = romulus2.GetZ();

                    float r1Distance = math.Distance(ownX , 0 , ownZ , r1x , 0 , r1z);
                    float r2Distance = math.Distance(ownX , 0 , ownZ , r2x , 0 , r2z);

                    // Picks the nearer living romulus ship, and a killed romulus2 sends the first
                    // branch to romulus1 whatever the distances; the second branch mirrors this.
                    // With romulus1 at 4 and romulus2 at 9, both alive, the target becomes 28 and
                    // targetDistance becomes 4.
                    if (
                        ((r1Distance < r2Distance) && (!romulus1.GetKilled())) ||
                        (romulus2.GetKilled())
                       )
                    {
                        targetDistance = r1Distance;
                        target = 28;
                        courseAngle = math.Direction(ownX , ownZ , r1x , r1z);
                        devoras.SetCourse(courseAngle);
                    }

                    if (
                        ((r2Distance < r1Distance) && (!romulus2.GetKilled())) ||
                        (romulus1.GetKilled())
                       )
                    {
                        targetDistance = r2Distance;
                        target = 29;
                        courseAngle = math.Direction(ownX , ownZ , r2x , r2z);
                        devoras.SetCourse(courseAngle);
                    }

                    // Outside short range the cruiser travels at rmnWarp, provided neither power
                    // nor warp is under repair.
                    if (
                        (targetDistance > shortRange) &&
                        (devoras.GetPowerRepairTime() == 0) &&
                        (devoras.GetWarpRepairTime() == 0)
                       )
                    {
                        devoras.SetWarp(rmnWarp);
                    }

                    // Slows while closing by setting warp to distance minus 0.5: at 3 units warp
                    // is 2.5, at 1 unit it is 0.5. Below 1 the docking steps take over.
                    if (
                        (targetDistance < shortRange) &&
                        (targetDistance >= 1)
                       )
                    {
                        approachWarp = targetDistance - 0.5f;
                        devoras.SetWarp(approachWarp);
                    }

                    // The deficits are computed on every resupply pass but only applied once the
                    // cruiser is within 1 unit.
                    powerReplenished = rmnPower - devoras.GetPower();
                    disruptorsReplenished = rmnDisruptors - devoras.GetDisruptors();
                    photons = rmnPhotons - devoras.GetPhotons();

                    // The station pays both the power and the disruptor deficit out of its power,
                    // plus the photon deficit from its photons. A cruiser 1000 short on power, 500
                    // short on disruptors and 20 photons short costs romulus1 1500 power and 20
                    // photons.
                    if (
                        (target == 28) &&
                        (targetDistance < 1)
                       )
                    {
                        romulus1.SubtractPower(powerReplenished);
                        romulus1.SubtractPower(disruptorsReplenished);
                        romulus1.SubtractPhotons(photons);
                    }

                    if (
                        (target == 29) &&
                        (targetDistance < 1)
                       )
                    {
                        romulus2.SubtractPower(powerReplenished);
                        romulus2.SubtractPower(disruptorsReplenished);
                        romulus2.SubtractPhotons(photons);
                    }

                    // Fills all three of the cruiser's stores to capacity and sets warp to 0.
                    if (targetDistance < 1) {
                        devoras.AddPower(powerReplenished);
                        devoras.AddDisruptors(disruptorsReplenished);
                        devoras.AddPhotons(photons);
                        devoras.SetWarp(0);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same tick as UpdateDevoras for goraxus under id 32 and does nothing once
        /// goraxus is killed or while starships is zero. Later blocks override the course and warp
        /// set by earlier ones, and all geometry uses the positions read at the start.
        /// </summary>
        public void UpdateGoraxus() {

            if (!goraxus.GetKilled() && starships != 0) {

                // Only the id 5 check below can turn this false.
                bool targetVisible = true;

                float disruptorsReplenished = 0;
                float disruptorDamage = 0;
                float powerReplenished = 0;
                float shieldsReplenished = 0;
                float photonDamage = 0;
                float warpSpeed = 0;

                int photons = 0;

                int ownVessel = 32;
                int target = SelectEnemyTarget(ownVessel);

                float courseAngle = 0;
                float approachWarp = 0;

                float ownX = goraxus.GetX();
                float ownZ = goraxus.GetZ();

                float targetX = GetXState(target);
                float targetZ = GetZState(target);
                float targetCourse = GetCourseState(target);

                // The bearing from the target to goraxus places sound slots 7, 22 and 23 relative
                // to the target. The distance is flat, with both y values 0.
                float bearingFromTarget = math.Direction(targetX , targetZ , ownX , ownZ);
                float targetDistance = math.Distance(ownX , 0 , ownZ , targetX , 0 , targetZ);

                audio.SoundPosition(7 , targetCourse , bearingFromTarget , 0);
                audio.SoundPosition(22 , targetCourse , bearingFromTarget , 0);
                audio.SoundPosition(23 , targetCourse , bearingFromTarget , 0);

                // The disruptor top-up needs full power, full shields and no disruptor or power
                // repair. The shortfall comes out of power: 800 missing costs 800 power.
                if (
                    (goraxus.GetDisruptors() < rmnDisruptors) &&
                    (goraxus.GetDisruptorRepairTime() == 0) &&
                    (goraxus.GetPower() == rmnPower) &&
                    (goraxus.GetPowerRepairTime() == 0) &&
                    (goraxus.GetShields() == rmnShields)
                   )
                {
                    disruptorsReplenished = rmnDisruptors - goraxus.GetDisruptors();
                    goraxus.SubtractPower(disruptorsReplenished);
                    goraxus.AddDisruptors(disruptorsReplenished);
                }

                // The shield top-up needs full power and shields below capacity. It can never run
                // in the same tick as the disruptor top-up, which needs shields full.
                if (
                    (goraxus.GetPower() == rmnPower) &&
                    (goraxus.GetPowerRepairTime() == 0) &&
                    (goraxus.GetShields() < rmnShields) &&
                    (goraxus.GetShieldRepairTime() == 0)
                   )
                {
                    shieldsReplenished = rmnShields - goraxus.GetShields();
                    goraxus.SubtractPower(shieldsReplenished);
                    goraxus.AddShields(shieldsReplenished);
                }

                // The attack path needs all repair timers but warp at zero and shields above 2000.
                // It is tested after the top-ups, so a shield refill this tick already counts.
                if (
                    (goraxus.GetCloakRepairTime() == 0) &&
                    (goraxus.GetDisruptorRepairTime() == 0) &&
                    (goraxus.GetLauncherRepairTime() == 0) &&
                    (goraxus.GetPowerRepairTime() == 0) &&
                    (goraxus.GetSensorRepairTime() == 0) &&
                    (goraxus.GetShields() > 2000) &&
                    (goraxus.GetShieldRepairTime() == 0)
                   )
                {

                    courseAngle = math.Direction(ownX , ownZ , targetX , targetZ);
                    goraxus.SetCourse(courseAngle);

                    // Pursues at rmnWarp beyond shortRange and matches the target's warp inside
                    // it. Both are skipped while warp is under repair, and at exactly shortRange
                    // neither applies.
                    if (
                        (targetDistance > shortRange) &&
                        (goraxus.GetWarpRepairTime() == 0)
                       )
                    {
                        warpSpeed = rmnWarp;
                        goraxus.SetWarp(warpSpeed);
                    }

                    if (
                        (targetDistance < shortRange) &&
                        (goraxus.GetWarpRepairTime() == 0)
                       )
                    {
                        warpSpeed = GetWarpState(target);
                        goraxus.SetWarp(warpSpeed);
                    }

                    // Only target id 5 can be hidden, and only while defiant is cloaked.
                    if (
                        (target == 5) &&
                        (!defiant.GetCloak())
                       )
                    {
                        targetVisible = true;
                    }

                    if (
                        (target == 5) &&
                        (defiant.GetCloak())
                       )
                    {
                        targetVisible = false;
                    }

                    // This decloak must come before the weapon steps. The flag flips only after
                    // goraxus's name, the speech and sound 7 have all played out.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange) &&
                        (goraxus.GetCloak())
                       )
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Decloaking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(7 , false);
                        while (audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }

                        goraxus.SetCloak(false);
                    }

                    // Recloaks when the target is hidden or beyond shortRange. This cannot happen
                    // in the same tick as the decloak above.
                    if (
                        ((!targetVisible) && (!goraxus.GetCloak())) ||
                        ((targetDistance > shortRange) && (!goraxus.GetCloak()))
                       )
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Cloaking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(7 , false);
                        while (audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }

                        goraxus.SetCloak(true);
                    }

                    // Sound 1 and the attack announcement both need a visible target inside short
                    // range.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange)
                       )
                    {
                        audio.SoundPlay(1 , false);
                        while (audio.SoundPlaying(1)) {
                            Application.DoEvents();
                        }
                    }

                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange)
                       ) 
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Attacking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        SpeakName(target , false);
                    }

                    // Requires a full disruptor charge, so at most one volley fires per refill.
                    // The drain equals the damage dealt and is later repaid from power.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange) &&
                        (goraxus.GetDisruptors() == rmnDisruptors) &&
                        (!GetKilledState(target))
                       )
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Firing_Disruptors.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(22 , false);
                        while (audio.SoundPlaying(22)) {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);

                        disruptorDamage = math.RandomNumber(2000 , (int)rmnDisruptors);
                        goraxus.SubtractDisruptors(disruptorDamage);
                        AttackFederationVessel(target , disruptorDamage);
                    }

                    // The kill state is checked again after the disruptor volley. Photons need
                    // more than 60 in store.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange) &&
                        (goraxus.GetPhotons() > 60) &&
                        (!GetKilledState(target))
                       ) 
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Firing_Photons.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(23 , false);
                        while (audio.SoundPlaying(23)) {
                            Application.DoEvents();
                        }

                        // The torpedo count is drawn with bounds 30 and 60, and each torpedo is
                        // worth photonYield damage.
                        photons = math.RandomNumber(30 , 60);
                        photonDamage = photons * photonYield;
                        goraxus.SubtractPhotons(photons);
                        AttackFederationVessel(target , photonDamage);
                    }
                }

                // False throughout while power is under repair. Otherwise it is true when any
                // non-warp system is under repair or shields are at 2000 or below.
                if (
                    ((goraxus.GetPowerRepairTime() == 0) && (goraxus.GetCloakRepairTime() != 0)) ||
                    ((goraxus.GetPowerRepairTime() == 0) && (goraxus.GetDisruptorRepairTime() != 0)) ||
                    ((goraxus.GetPowerRepairTime() == 0) && (goraxus.GetLauncherRepairTime() != 0)) ||
                    ((goraxus.GetPowerRepairTime() == 0) && (goraxus.GetSensorRepairTime() != 0)) ||
                    ((goraxus.GetPowerRepairTime() == 0) && (goraxus.GetShields() <= 2000)) ||
                    ((goraxus.GetPowerRepairTime() == 0) && (goraxus.GetShieldRepairTime() != 0))
                   )
                {
                    if (targetDistance < shortRange) {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Retreating.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    // The retreat destination is vessel state 38, steered from goraxus's
                    // start-of-tick position.
                    target = 38;

                    targetX = GetXState(target);
                    targetZ = GetZState(target);

                    courseAngle = math.Direction(ownX , ownZ , targetX , targetZ);
                    goraxus.SetCourse(courseAngle);

                    // A damaged warp drive limits the retreat to impulse4; otherwise goraxus
                    // retreats at rmnWarp.
                    if (
                        (goraxus.GetPowerRepairTime() == 0) &&
                        (goraxus.GetWarpRepairTime() != 0)
                       )
                    {
                        goraxus.SetWarp(impulse4);
                    }

                    if (
                        (goraxus.GetPowerRepairTime() == 0) &&
                        (goraxus.GetWarpRepairTime() == 0)
                       )
                    {
                        goraxus.SetWarp(rmnWarp);
                    }

                    // A silent cloak, with no cues, unlike attack mode. It applies only when
                    // neither the cloak nor power is under repair.
                    if (
                        (goraxus.GetCloakRepairTime() == 0) &&
                        (goraxus.GetPowerRepairTime() == 0)
                       )
                    {
                        goraxus.SetCloak(true);
                    }
                }

                // Resupply triggers below 60 photons while a romulus ship lives. Its course
                // replaces whatever attack or retreat set.
                if (
                    ((goraxus.GetPhotons() < 60) && (!romulus1.GetKilled())) ||
                    ((goraxus.GetPhotons() < 60) && (!romulus2.GetKilled()))
                   )
                {
                    float r1x = romulus1.GetX();
                    float r1z = romulus1.GetZ();
                    float r2x = romulus2.GetX();
                    float r2z = romulus2.GetZ();

                    float r1Distance = math.Distance(ownX , 0 , ownZ , r1x , 0 , r1z);
                    float r2Distance = math.Distance(ownX , 0 , ownZ , r2x , 0 , r2z);

                    // Chooses the nearest living romulus ship, and a killed one forces the other.
                    // With romulus1 at 12 and romulus2 at 2, the second branch runs: target 29,
                    // distance 2.
                    if (
                        ((r1Distance < r2Distance) && (!romulus1.GetKilled())) ||
                        (romulus2.GetKilled())
                       )
                    {
                        targetDistance = r1Distance;
                        target = 28;
                        courseAngle = math.Direction(ownX , ownZ , r1x , r1z);
                        goraxus.SetCourse(courseAngle);
                    }

                    if (
                        ((r2Distance < r1Distance) && (!romulus2.GetKilled())) ||
                        (romulus1.GetKilled())
                       )
                    {
                        targetDistance = r2Distance;
                        target = 29;
                        courseAngle = math.Direction(ownX , ownZ , r2x , r2z);
                        goraxus.SetCourse(courseAngle);
                    }

                    if (
                        (targetDistance > shortRange) &&
                        (goraxus.GetPowerRepairTime() == 0) &&
                        (goraxus.GetWarpRepairTime() == 0)
                       )
                    {
                        goraxus.SetWarp(rmnWarp);
                    }

                    // The approach warp shrinks with distance: at 2 units warp is 1.5.
                    if (
                        (targetDistance < shortRange) &&
                        (targetDistance >= 1)
                       )
                    {
                        approachWarp = targetDistance - 0.5f;
                        goraxus.SetWarp(approachWarp);
                    }

                    // These are the amounts goraxus lacks. They are transferred only when docked.
                    powerReplenished = rmnPower - goraxus.GetPower();
                    disruptorsReplenished = rmnDisruptors - goraxus.GetDisruptors();
                    photons = rmnPhotons - goraxus.GetPhotons();

                    // Romulus1 gives up power for both the power and disruptor deficits, plus the
                    // photon deficit.
                    if (
                        (target == 28) &&
                        (targetDistance < 1)
                       )
                    {
                        romulus1.SubtractPower(powerReplenished);
                        romulus1.SubtractPower(disruptorsReplenished);
                        romulus1.SubtractPhotons(photons);
                    }

                    if (
                        (target == 29) &&
                        (targetDistance < 1)
                       )
                    {
                        romulus2.SubtractPower(powerReplenished);
                        romulus2.SubtractPower(disruptorsReplenished);
                        romulus2.SubtractPhotons(photons);
                    }

                    // Within 1 unit, goraxus is filled to capacity and stopped.
                    if (targetDistance < 1) {
                        goraxus.AddPower(powerReplenished);
                        goraxus.AddDisruptors(disruptorsReplenished);
                        goraxus.AddPhotons(photons);
                        goraxus.SetWarp(0);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same tick as UpdateDevoras for kazara under id 33, skipping once kazara is
        /// killed or starships is zero. The resupply block at the end has the final say on course
        /// whenever it runs.
        /// </summary>
        public void UpdateKazara() {

            if (!kazara.GetKilled() && starships != 0) {

                // Stays true unless target id 5 is found cloaked below.
                bool targetVisible = true;

                float disruptorsReplenished = 0;
                float disruptorDamage = 0;
                float powerReplenished = 0;
                float shieldsReplenished = 0;
                float photonDamage = 0;
                float warpSpeed = 0;

                int photons = 0;

                int ownVessel = 33;
                int target = SelectEnemyTarget(ownVessel);

                float courseAngle = 0;
                float approachWarp = 0;

                float ownX = kazara.GetX();
                float ownZ = kazara.GetZ();

                float targetX = GetXState(target);
                float targetZ = GetZState(target);
                float targetCourse = GetCourseState(target);

                // The bearing is taken from the target to kazara for the three SoundPosition
                // calls, and the distance is measured on the x/z plane only.
                float bearingFromTarget = math.Direction(targetX , targetZ , ownX , ownZ);
                float targetDistance = math.Distance(ownX , 0 , ownZ , targetX , 0 , targetZ);

                audio.SoundPosition(7 , targetCourse , bearingFromTarget , 0);
                audio.SoundPosition(22 , targetCourse , bearingFromTarget , 0);
                audio.SoundPosition(23 , targetCourse , bearingFromTarget , 0);

                // Moves power into disruptors only with power and shields both at capacity and no
                // disruptor or power repair. Any transfer drops power below capacity and blocks
                // further refills.
                if (
                    (kazara.GetDisruptors() < rmnDisruptors) &&
                    (kazara.GetDisruptorRepairTime() == 0) &&
                    (kazara.GetPower() == rmnPower) &&
                    (kazara.GetPowerRepairTime() == 0) &&
                    (kazara.GetShields() == rmnShields)
                   )
                {
                    disruptorsReplenished = rmnDisruptors - kazara.GetDisruptors();
                    kazara.SubtractPower(disruptorsReplenished);
                    kazara.AddDisruptors(disruptorsReplenished);
                }

                // Shield refill under full power, paid one for one from power. It never runs in
                // the same tick as the disruptor refill because their shield tests are opposite.
                if (
                    (kazara.GetPower() == rmnPower) &&
                    (kazara.GetPowerRepairTime() == 0) &&
                    (kazara.GetShields() < rmnShields) &&
                    (kazara.GetShieldRepairTime() == 0)
                   )
                {
                    shieldsReplenished = rmnShields - kazara.GetShields();
                    kazara.SubtractPower(shieldsReplenished);
                    kazara.AddShields(shieldsReplenished);
                }

                // Entry test for attack mode: no repair timer except warp running and shields
                // above 2000, evaluated after this tick's refills.
                if (
                    (kazara.GetCloakRepairTime() == 0) &&
                    (kazara.GetDisruptorRepairTime() == 0) &&
                    (kazara.GetLauncherRepairTime() == 0) &&
                    (kazara.GetPowerRepairTime() == 0) &&
                    (kazara.GetSensorRepairTime() == 0) &&
                    (kazara.GetShields() > 2000) &&
                    (kazara.GetShieldRepairTime() == 0)
                   )
                {

                    courseAngle = math.Direction(ownX , ownZ , targetX , targetZ);
                    kazara.SetCourse(courseAngle);

                    // Pursues at rmnWarp beyond shortRange and at the target's warp within it,
                    // with warp left alone under warp repair.
                    if (
                        (targetDistance > shortRange) &&
                        (kazara.GetWarpRepairTime() == 0)
                       )
                    {
                        warpSpeed = rmnWarp;
                        kazara.SetWarp(warpSpeed);
                    }

                    if (
                        (targetDistance < shortRange) &&
                        (kazara.GetWarpRepairTime() == 0)
                       )
                    {
                        warpSpeed = GetWarpState(target);
                        kazara.SetWarp(warpSpeed);
                    }

                    // Target id 5 is treated as hidden only while defiant's cloak is on.
                    if (
                        (target == 5) &&
                        (!defiant.GetCloak())
                       )
                    {
                        targetVisible = true;
                    }

                    if (
                        (target == 5) &&
                        (defiant.GetCloak())
                       )
                    {
                        targetVisible = false;
                    }

                    // Decloak before any weapon fires, changing the flag only after the name,
                    // speech and sound 7 cues finish.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange) &&
                        (kazara.GetCloak())
                       )
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Decloaking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(7 , false);
                        while (audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }

                        kazara.SetCloak(false);
                    }

                    // Recloak condition: a hidden target, or distance beyond shortRange, while
                    // kazara is uncloaked.
                    if (
                        ((!targetVisible) && (!kazara.GetCloak())) ||
                        ((targetDistance > shortRange) && (!kazara.GetCloak()))
                       )
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Cloaking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(7 , false);
                        while (audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }

                        kazara.SetCloak(true);
                    }

                    // The attack cues need a visible target inside short range: sound 1 first,
                    // then the spoken announcement ending with the target's name.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange)
                       )
                    {
                        audio.SoundPlay(1 , false);
                        while (audio.SoundPlaying(1)) {
                            Application.DoEvents();
                        }
                    }

                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange)
                       ) 
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Attacking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        SpeakName(target , false);
                    }

                    // Fires disruptors only when fully charged and the target still lives. The
                    // random damage is drained from the charge, to be refilled from power on a
                    // later tick.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange) &&
                        (kazara.GetDisruptors() == rmnDisruptors) &&
                        (!GetKilledState(target))
                       )
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Firing_Disruptors.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(22 , false);
                        while (audio.SoundPlaying(22)) {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);

                        disruptorDamage = math.RandomNumber(2000 , (int)rmnDisruptors);
                        kazara.SubtractDisruptors(disruptorDamage);
                        AttackFederationVessel(target , disruptorDamage);
                    }

                    // Photons fire if the target survived the disruptor volley and more than 60
                    // remain.
                    if (
                        (targetVisible) &&
                        (targetDistance < shortRange) &&
                        (kazara.GetPhotons() > 60) &&
                        (!GetKilledState(target))
                       ) 
                    {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Firing_Photons.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }

                        audio.SoundPlay(23 , false);
                        while (audio.SoundPlaying(23)) {
                            Application.DoEvents();
                        }

                        // With 50 torpedoes drawn, 50 leave the store and 50 × photonYield damage
                        // is dealt.
                        photons = math.RandomNumber(30 , 60);
                        photonDamage = photons * photonYield;
                        kazara.SubtractPhotons(photons);
                        AttackFederationVessel(target , photonDamage);
                    }
                }

                // Passes only with power free of repair, and then when any other system except
                // warp is under repair or shields are at 2000 or below.
                if (
                    ((kazara.GetPowerRepairTime() == 0) && (kazara.GetCloakRepairTime() != 0)) ||
                    ((kazara.GetPowerRepairTime() == 0) && (kazara.GetDisruptorRepairTime() != 0)) ||
                    ((kazara.GetPowerRepairTime() == 0) && (kazara.GetLauncherRepairTime() != 0)) ||
                    ((kazara.GetPowerRepairTime() == 0) && (kazara.GetSensorRepairTime() != 0)) ||
                    ((kazara.GetPowerRepairTime() == 0) && (kazara.GetShields() <= 2000)) ||
                    ((kazara.GetPowerRepairTime() == 0) && (kazara.GetShieldRepairTime() != 0))
                   )
                {
                    if (targetDistance < shortRange) {
                        SpeakName(ownVessel , false);
                        audio.SpeechOpen("System\\Status_Retreating.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    // Retreat heads for vessel state 38 from kazara's start-of-tick position.
                    target = 38;

                    targetX = GetXState(target);
                    targetZ = GetZState(target);

                    courseAngle = math.Direction(ownX , ownZ , targetX , targetZ);
                    kazara.SetCourse(courseAngle);

                    // Impulse4 when warp is under repair, otherwise rmnWarp.
                    if (
                        (kazara.GetPowerRepairTime() == 0) &&
                        (kazara.GetWarpRepairTime() != 0)
                       )
                    {
                        kazara.SetWarp(impulse4);
                    }

                    if (
                        (kazara.GetPowerRepairTime() == 0) &&
                        (kazara.GetWarpRepairTime() == 0)
                       )
                    {
                        kazara.SetWarp(rmnWarp);
                    }

                    // Cloaks without audio when the cloak and power are not under repair.
                    if (
                        (kazara.GetCloakRepairTime() == 0) &&
                        (kazara.GetPowerRepairTime() == 0)
                       )
                    {
                        kazara.SetCloak(true);
                    }
                }

                // Runs below 60 photons with either romulus ship alive, even in a tick that
                // attacked or retreated, and its course overrides theirs.
                if (
                    ((kazara.GetPhotons() < 60) && (!romulus1.GetKilled())) ||
                    ((kazara.GetPhotons() < 60) && (!romulus2.GetKilled()))
                   )
                {
                    float r1x = romulus1.GetX();
                    float r1z = romulus1.GetZ();
                    float r2x = romulus2.GetX();
                    float r2z = romulus2.GetZ();

                    float r1Distance = math.Distance(ownX , 0 , ownZ , r1x , 0 , r1z);
                    float r2Distance = math.Distance(ownX , 0 , ownZ , r2x , 0 , r2z);

                    // The nearer living ship wins, and a killed romulus2 forces romulus1; the next
                    // test mirrors this for romulus2.
                    if (
                        ((r1Distance < r2Distance) && (!romulus1.GetKilled())) ||
                        (romulus2.GetKilled())
                       )
                    {
                        targetDistance = r1Distance;
                        target = 28;
                        courseAngle = math.Direction(ownX , ownZ , r1x , r1z);
                        kazara.SetCourse(courseAngle);
                    }

                    if (
                        ((r2Distance < r1Distance) && (!romulus2.GetKilled())) ||
                        (romulus1.GetKilled())
                       )
                    {
                        targetDistance = r2Distance;
                        target = 29;
                        courseAngle = math.Direction(ownX , ownZ , r2x , r2z);
                        kazara.SetCourse(courseAngle);
                    }

                    if (
                        (targetDistance > shortRange) &&
                        (kazara.GetPowerRepairTime() == 0) &&
                        (kazara.GetWarpRepairTime() == 0)
                       )
                    {
                        kazara.SetWarp(rmnWarp);
                    }

                    // Approach warp is distance minus 0.5, so 1.8 units gives 1.3.
                    if (
                        (targetDistance < shortRange) &&
                        (targetDistance >= 1)
                       )
                    {
                        approachWarp = targetDistance - 0.5f;
                        kazara.SetWarp(approachWarp);
                    }

                    // Shortfalls against capacity, used only at docking distance.
                    powerReplenished = rmnPower - kazara.GetPower();
                    disruptorsReplenished = rmnDisruptors - kazara.GetDisruptors();
                    photons = rmnPhotons - kazara.GetPhotons();

                    // The chosen station loses power equal to both the power and disruptor
                    // shortfalls, and photons equal to the photon shortfall.
                    if (
                        (target == 28) &&
                        (targetDistance < 1)
                       )
                    {
                        romulus1.SubtractPower(powerReplenished);
                        romulus1.SubtractPower(disruptorsReplenished);
                        romulus1.SubtractPhotons(photons);
                    }

                    if (
                        (target == 29) &&
                        (targetDistance < 1)
                       )
                    {
                        romulus2.SubtractPower(powerReplenished);
                        romulus2.SubtractPower(disruptorsReplenished);
                        romulus2.SubtractPhotons(photons);
                    }

                    // Under 1 unit, kazara's stores are set to capacity and warp is set to 0.
                    if (targetDistance < 1) {
                        kazara.AddPower(powerReplenished);
                        kazara.AddDisruptors(disruptorsReplenished);
                        kazara.AddPhotons(photons);
                        kazara.SetWarp(0);
                    }
                }
            }
        }
    }
}
