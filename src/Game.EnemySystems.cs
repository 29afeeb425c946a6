/*
 * Runs the enemy side of the game each tick: the decision logic for the ship held in terix, a
 * dispatcher that calls every enemy update, and passes that count down cloak, disruptor and
 * launcher repair timers. UpdateTerix picks a target, tops up disruptors or shields from power,
 * and then attacks, retreats toward id 38, or heads for the nearer living base (romulus1 as 28,
 * romulus2 as 29) to restock. Speech and sounds block until they finish while Windows messages
 * keep being pumped. All state lives in shared Game fields, and ships are addressed by numeric ids
 * (12–18, 20–26, 28–34).
 */
namespace OBNERIX
{
    using Microsoft.DirectX.DirectSound;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Game : Form
    {
        /// <summary>
        /// Runs one decision step for terix, in a fixed order: refill systems, attack when fully
        /// repaired, retreat when damaged, resupply when low on photons. More than one of these
        /// blocks can run in the same call, and a later block can override the course and warp that
        /// an earlier one set. When the power repair timer is non-zero, neither the attack block
        /// nor the retreat block runs.
        /// </summary>
        public void UpdateTerix()
        {
            // Nothing happens for a destroyed terix, or when starships is zero.
            if (!terix.GetKilled() && (starships != 0))
            {
                bool targetVisible;
                // Only a target of 5 can change this flag, and it checks the defiant object's
                // cloak. Every other target counts as visible.
                targetVisible = true;
                float transfer = 0;
                float course = 0;
                float disruptorAmount = 0;
                float photonDamage = 0;
                int photonCount = 0;

                // Id 34 is how this ship is known to SelectEnemyTarget, SpeakName and
                // SpeakCloakRepairs and the other repair announcers.
                int shipId = 34; //terix
                float shipX = terix.GetX();
                float shipZ = terix.GetZ();

                // The target id drives every lookup below: position, course, warp and killed state
                // all come from the Get...State methods using this id.
                int target = SelectEnemyTarget(shipId);
                float warp = 0;
                float targetX = GetXState(target);
                float targetZ = GetZState(target);
                float targetCourse = GetCourseState(target);
                float bearing = math.Direction(targetX, targetZ, shipX, shipZ);
                float distance = math.Distance(shipX, 0f, shipZ, targetX, 0f, targetZ);
                // Sounds 7, 22 and 23 are positioned relative to the target's course and this
                // bearing before any of them are played further down.
                audio.SoundPosition(7, targetCourse, bearing, 0f);
                audio.SoundPosition(22, targetCourse, bearing, 0f);
                audio.SoundPosition(23, targetCourse, bearing, 0f);
                // Disruptors are refilled from power only when power is exactly at rmnPower and
                // shields are exactly at rmnShields, with no disruptor or power repair pending.
                // For example, with a cap of 10000 and 7000 in the banks, 3000 moves from power to
                // disruptors.
                if (((terix.GetDisruptors() < rmnDisruptors) && (terix.GetDisruptorRepairTime() == 0)) && ((terix.GetPower() == rmnPower) && (terix.GetPowerRepairTime() == 0)) && (terix.GetShields() == rmnShields))
                {
                    transfer = rmnDisruptors - terix.GetDisruptors();
                    terix.SubtractPower(transfer);
                    terix.AddDisruptors(transfer);
                }
                // Shields are topped up only when power is exactly at rmnPower. A disruptor refill
                // in the block above spends power first, so a shield top-up in the same call is
                // blocked, and disruptors take priority.
                if ((((terix.GetPower() == rmnPower) && (terix.GetPowerRepairTime() == 0)) && (terix.GetShields() < rmnShields)) && (terix.GetShieldRepairTime() == 0))
                {
                    transfer = rmnShields - terix.GetShields();
                    terix.SubtractPower(transfer);
                    terix.AddShields(transfer);
                }
                // The attack path needs every listed system repaired (cloak, disruptors, launcher,
                // power, sensors, shields) and shields above 2000. Warp damage alone does not
                // block it.
                if (((terix.GetCloakRepairTime() == 0) && (terix.GetDisruptorRepairTime() == 0)) && ((terix.GetLauncherRepairTime() == 0) && (terix.GetPowerRepairTime() == 0)) && (terix.GetSensorRepairTime() == 0) && ((terix.GetShields() > 2000f) && (terix.GetShieldRepairTime() == 0)))
                {
                    course = math.Direction(shipX, shipZ, targetX, targetZ);
                    terix.SetCourse(course);
                    // Outside short range the ship closes at full rmnWarp. Inside it, it matches
                    // the target's own warp. At exactly shortRange neither branch runs, so the
                    // warp stays unchanged.
                    if ((distance > shortRange) && (terix.GetWarpRepairTime() == 0))
                    {
                        warp = rmnWarp;
                        terix.SetWarp(warp);
                    }
                    if ((distance < shortRange) && (terix.GetWarpRepairTime() == 0))
                    {
                        warp = GetWarpState(target);
                        terix.SetWarp(warp);
                    }
                    // Visibility changes only when target 5's cloak, read from defiant, is on. A
                    // cloaked target keeps terix from decloaking and attacking.
                    if ((target == 5) && (!defiant.GetCloak()))
                    {
                        targetVisible = true;
                    }
                    if ((target == 5) && (defiant.GetCloak()))
                    {
                        targetVisible = false;
                    }
                    // Decloaking is checked before cloaking. A visible target in short range
                    // therefore leaves the ship uncloaked, and the cloak test below cannot undo
                    // that in the same call.
                    if ((targetVisible && (distance < shortRange)) && terix.GetCloak())
                    {
                        // Each announcement names the ship and plays a status clip. The loop that
                        // follows keeps calling DoEvents so the window stays responsive, but this
                        // method does not return until the clip ends.
                        SpeakName(shipId, false);
                        audio.SpeechOpen(@"System\Status_Decloaking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying())
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(7, false);
                        while (audio.SoundPlaying(7))
                        {
                            Application.DoEvents();
                        }
                        terix.SetCloak(false);
                    }
                    // The ship cloaks when its target is hidden, or when the target is beyond
                    // short range. In both cases it must currently be uncloaked.
                    if ((((targetVisible == false) && (terix.GetCloak() == false)) || ((distance > shortRange) && (terix.GetCloak() == false))))
                    {
                        SpeakName(shipId, false);
                        audio.SpeechOpen(@"System\Status_Cloaking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying())
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(7, false);
                        while (audio.SoundPlaying(7))
                        {
                            Application.DoEvents();
                        }
                        terix.SetCloak(true);
                    }
                    // Sound 1 plays to completion before the attack announcement. Both blocks use
                    // the same visible-and-in-range test.
                    if (targetVisible && (distance < shortRange))
                    {
                        audio.SoundPlay(1, false);
                        while (audio.SoundPlaying(1))
                        {
                            Application.DoEvents();
                        }
                    }
                    if (targetVisible && (distance < shortRange))
                    {
                        SpeakName(shipId, false);
                        audio.SpeechOpen(@"System\Status_Attacking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying())
                        {
                            Application.DoEvents();
                        }
                        // The target's name follows the attack clip, so the announcement names the
                        // attacker first and then the target.
                        SpeakName(target, false);
                    }
                    // Disruptors fire only when the banks hold exactly rmnDisruptors, so any
                    // partial charge waits for the recharge in UpdateEnemyDisruptors. Nothing
                    // fires at a target that is already killed.
                    if (((targetVisible && (distance < shortRange)) && (terix.GetDisruptors() == rmnDisruptors)) && (GetKilledState(target) == false))
                    {
                        SpeakName(shipId, false);
                        audio.SpeechOpen(@"System\Firing_Disruptors.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying())
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(22, false);
                        while (audio.SoundPlaying(22))
                        {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);
                        // The shot strength is a random amount from 2000 up to the disruptor cap.
                        // The same amount is drained from the banks and passed as damage to
                        // AttackFederationVessel.
                        disruptorAmount = math.RandomNumber(2000, (int)rmnDisruptors);
                        terix.SubtractDisruptors(disruptorAmount);
                        AttackFederationVessel(target, disruptorAmount);
                    }
                    // Photons fire only when more than 60 remain. With at most 60 taken per
                    // volley, the count cannot drop below zero here.
                    if ((((targetVisible && (distance < shortRange)) && (terix.GetPhotons() > 60)) && (GetKilledState(target) == false)))
                    {
                        SpeakName(shipId, false);
                        audio.SpeechOpen(@"System\Firing_Photons.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying())
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(23, false);
                        while (audio.SoundPlaying(23))
                        {
                            Application.DoEvents();
                        }
                        // Damage scales with the number of torpedoes. For example, 40 torpedoes
                        // and a photonYield of 50 send 2000 damage, and 40 photons are removed
                        // from stock.
                        photonCount = math.RandomNumber(30, 60);
                        photonDamage = photonCount * photonYield;
                        terix.SubtractPhotons(photonCount);
                        AttackFederationVessel(target, photonDamage);
                    }
                }
                // The retreat case requires power repair to be zero, plus any other system under
                // repair or shields at 2000 or below. This is the reverse of the attack test for a
                // ship whose power is intact.
                if (((terix.GetPowerRepairTime() == 0) && (terix.GetCloakRepairTime() != 0)) || ((terix.GetPowerRepairTime() == 0) && (terix.GetDisruptorRepairTime() != 0)) || ((terix.GetPowerRepairTime() == 0) && (terix.GetLauncherRepairTime() != 0)) || ((((terix.GetPowerRepairTime() == 0) && (terix.GetSensorRepairTime() != 0)) || ((terix.GetPowerRepairTime() == 0) && (terix.GetShields() <= 2000f))) || ((terix.GetPowerRepairTime() == 0) && (terix.GetShieldRepairTime() != 0))))
                {
                    // The retreat is announced only within short range. The course change below
                    // happens at any distance.
                    if (distance < shortRange)
                    {
                        SpeakName(shipId, false);
                        audio.SpeechOpen(@"System\Status_Retreating.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying())
                        {
                            Application.DoEvents();
                        }
                    }
                    target = 38;
                    targetX = GetXState(target);
                    targetZ = GetZState(target);
                    course = math.Direction(shipX, shipZ, targetX, targetZ);
                    terix.SetCourse(course);
                    // When warp repair is pending the ship drops to impulse4 instead of rmnWarp.
                    // The two tests cannot both be true, so exactly one warp setting is applied.
                    if ((terix.GetPowerRepairTime() == 0) && (terix.GetWarpRepairTime() != 0))
                    {
                        terix.SetWarp(impulse4);
                    }
                    if (((terix.GetPowerRepairTime() == 0) && (terix.GetWarpRepairTime() == 0)))
                    {
                        terix.SetWarp(rmnWarp);
                    }
                    // The ship cloaks while retreating once the cloak and power are both repaired,
                    // with no speech or sound.
                    if (((terix.GetCloakRepairTime() == 0) && (terix.GetPowerRepairTime() == 0)))
                    {
                        terix.SetCloak(true);
                    }
                }
                // Resupply starts when photons fall below 60 and at least one base is alive. At
                // exactly 60 the ship neither fires photons (that needs more than 60) nor
                // resupplies.
                if (((((terix.GetPhotons() < 60) && (romulus1.GetKilled() == false))) || ((terix.GetPhotons() < 60) && (romulus2.GetKilled() == false))))
                {
                    float base1X = romulus1.GetX();
                    float base1Z = romulus1.GetZ();
                    float base2X = romulus2.GetX();
                    float base2Z = romulus2.GetZ();
                    float base1Distance = math.Distance(shipX, 0f, shipZ, base1X, 0f, base1Z);
                    float base2Distance = math.Distance(shipX, 0f, shipZ, base2X, 0f, base2Z);
                    // Romulus1 is chosen when it is closer and alive, or when romulus2 is dead.
                    // The outer test rules out both being dead. If both are alive and equally
                    // distant, neither branch runs, and target and distance keep their earlier
                    // values.
                    if (((((base1Distance < base2Distance) && (romulus1.GetKilled() == false))) || (romulus2.GetKilled())))
                    {
                        distance = base1Distance;
                        target = 28;
                        course = math.Direction(shipX, shipZ, base1X, base1Z);
                        terix.SetCourse(course);
                    }
                    if (((((base2Distance < base1Distance) && (romulus2.GetKilled() == false))) || (romulus1.GetKilled())))
                    {
                        distance = base2Distance;
                        target = 29;
                        course = math.Direction(shipX, shipZ, base2X, base2Z);
                        terix.SetCourse(course);
                    }
                    // Full warp is used only while outside short range and with power and warp
                    // both repaired.
                    if (((distance > shortRange) && (terix.GetPowerRepairTime() == 0)) && (terix.GetWarpRepairTime() == 0))
                    {
                        terix.SetWarp(rmnWarp);
                    }
                    // Inside short range the warp equals the remaining distance minus 0.5, so the
                    // ship slows as it nears the base. For example, 3.2 away gives warp 2.7 and
                    // 1.4 away gives 0.9. Below 1 this stops, and docking takes over.
                    if ((distance < shortRange) && (distance >= 1f))
                    {
                        warp = distance - 0.5f;
                        terix.SetWarp(warp);
                    }
                    // Each deficit is the gap to the Romulan cap. For example, 6000 power against
                    // a 10000 cap gives a transfer of 4000. These values are computed every
                    // resupply call but are only applied once the ship has docked.
                    transfer = rmnPower - terix.GetPower();
                    disruptorAmount = rmnDisruptors - terix.GetDisruptors();
                    photonCount = rmnPhotons - terix.GetPhotons();
                    // On docking, the chosen base pays the power and disruptor deficits out of its
                    // power and hands over the missing photons.
                    if ((target == 28) && (distance < 1f))
                    {
                        romulus1.SubtractPower(transfer);
                        romulus1.SubtractPower(disruptorAmount);
                        romulus1.SubtractPhotons(photonCount);
                    }
                    if ((target == 29) && (distance < 1f))
                    {
                        romulus2.SubtractPower(transfer);
                        romulus2.SubtractPower(disruptorAmount);
                        romulus2.SubtractPhotons(photonCount);
                    }
                    // Docking refills terix to its caps and stops it. This uses distance from the
                    // base branch, which is why target 28 or 29 must be set before these tests.
                    if (distance < 1f)
                    {
                        terix.AddPower(transfer);
                        terix.AddDisruptors(disruptorAmount);
                        terix.AddPhotons(photonCount);
                        terix.SetWarp(0f);
                    }
                }
            }
        }

        /// <summary>
        /// Calls each enemy's update once per pass, in this fixed order. Each update sees whatever
        /// shared state the earlier calls in the pass have already changed.
        /// </summary>
        public void UpdateEnemyAI()
        {
            UpdateBorg();
            UpdateBortas();
            UpdateCardassia1();
            UpdateCardassia2();
            UpdateDeranas();
            UpdateDevoras();
            UpdateDrovna();
            UpdateGoraxus();
            UpdateKazara();
            UpdateKraxon();
            UpdatePrakesh();
            UpdateQonos1();
            UpdateQonos2();
            UpdateQuvat();
            UpdateRavinok();
            UpdateReklar();
            UpdateRomulus1();
            UpdateRomulus2();
            UpdateTerix();
            UpdateTrager();
            UpdateTohkaht();
            UpdateVornak();
        }

        /// <summary>
        /// Lowers the cloak repair timer by one for each living ship that has one running, and
        /// announces it by ship id. Ids 12–18 are not handled in this pass.
        /// </summary>
        public void UpdateEnemyCloak()
        {
            // A killed ship's timer is left alone, and a timer at zero is never decremented, so it
            // cannot go negative here.
            if ((!qonos1.GetKilled()) && (qonos1.GetCloakRepairTime() > 0))
            {
                // The countdown comes before the announcement, so SpeakCloakRepairs sees the
                // already-reduced timer.
                qonos1.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(20);
            }

            if ((!qonos2.GetKilled()) && (qonos2.GetCloakRepairTime() > 0))
            {
                qonos2.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(21);
            }

            if ((!bortas.GetKilled()) && (bortas.GetCloakRepairTime() > 0))
            {
                bortas.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(22);
            }

            if ((!drovna.GetKilled()) && (drovna.GetCloakRepairTime() > 0))
            {
                drovna.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(23);
            }

            if ((!quvat.GetKilled()) && (quvat.GetCloakRepairTime() > 0))
            {
                quvat.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(24);
            }
            if ((!tohkaht.GetKilled()) && (tohkaht.GetCloakRepairTime() > 0))
            {
                tohkaht.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(25);
            }

            if ((!vornak.GetKilled()) && (vornak.GetCloakRepairTime() > 0))
            {
                vornak.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(26);
            }
            if ((!romulus1.GetKilled()) && (romulus1.GetCloakRepairTime() > 0))
            {
                romulus1.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(28);
            }

            if ((!romulus2.GetKilled()) && (romulus2.GetCloakRepairTime() > 0))
            {
                romulus2.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(29);
            }

            if ((!deranas.GetKilled()) && (deranas.GetCloakRepairTime() > 0))
            {
                deranas.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(30);
            }

            if ((!devoras.GetKilled()) && (devoras.GetCloakRepairTime() > 0))
            {
                devoras.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(31);
            }

            if ((!goraxus.GetKilled()) && (goraxus.GetCloakRepairTime() > 0))
            {
                goraxus.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(32);
            }

            if ((!kazara.GetKilled()) && (kazara.GetCloakRepairTime() > 0))
            {
                kazara.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(33);
            }

            if ((!terix.GetKilled()) && (terix.GetCloakRepairTime() > 0))
            {
                terix.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(34);
            }
        }

        /// <summary>
        /// Counts down disruptor repair timers and recharges disruptor banks from ship power for
        /// three groups. Ids 12–18 use cdnDisruptors, ids 20–26 use kgnDisruptors, and ids 28–34
        /// use rmnDisruptors as both cap and recharge basis.
        /// </summary>
        public void UpdateEnemyDisruptors()
        {
            float recharge = 0;
            // Each recharge step is a tenth of the group cap, so an empty bank needs ten calls to
            // fill.
            recharge = 0.1f * cdnDisruptors;

            // The repair countdown runs before the recharge test. A ship whose timer reaches zero
            // here can already recharge later in the same call.
            if ((!cardassia1.GetKilled()) && (cardassia1.GetDisruptorRepairTime() > 0))
            {
                cardassia1.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(12);
            }

            // Recharging needs a living ship below its cap, with no disruptor or power repair
            // pending, and strictly more power than one step. With power exactly equal to the
            // step, it does not recharge.
            if ((((!cardassia1.GetKilled()) && (cardassia1.GetDisruptors() < cdnDisruptors)) && ((cardassia1.GetDisruptorRepairTime() == 0) && (cardassia1.GetPowerRepairTime() == 0))) && (cardassia1.GetPower() > recharge))
            {
                cardassia1.SubtractPower(recharge);
                cardassia1.AddDisruptors(recharge);
            }
            // The clamp runs whether or not the ship is killed. The power spent is not refunded:
            // with a cap of 10000 and 9500 in the bank, 1000 power is spent, the bank reaches
            // 10500, and it is cut back to 10000.
            if (cardassia1.GetDisruptors() > cdnDisruptors)
            {
                cardassia1.SetDisruptors(cdnDisruptors);
            }

            if ((!cardassia2.GetKilled()) && (cardassia2.GetDisruptorRepairTime() > 0))
            {
                cardassia2.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(13);
            }

            if ((((!cardassia2.GetKilled()) && (cardassia2.GetDisruptors() < cdnDisruptors)) && ((cardassia2.GetDisruptorRepairTime() == 0) && (cardassia2.GetPowerRepairTime() == 0))) && (cardassia2.GetPower() > recharge))
            {
                cardassia2.SubtractPower(recharge);
                cardassia2.AddDisruptors(recharge);
            }
            if (cardassia2.GetDisruptors() > cdnDisruptors)
            {
                cardassia2.SetDisruptors(cdnDisruptors);
            }

            if ((!kraxon.GetKilled()) && (kraxon.GetDisruptorRepairTime() > 0))
            {
                kraxon.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(14);
            }

            if ((((!kraxon.GetKilled()) && (kraxon.GetDisruptors() < cdnDisruptors)) && ((kraxon.GetDisruptorRepairTime() == 0) && (kraxon.GetPowerRepairTime() == 0))) && (kraxon.GetPower() > recharge))
            {
                kraxon.SubtractPower(recharge);
                kraxon.AddDisruptors(recharge);
            }
            if (kraxon.GetDisruptors() > cdnDisruptors)
            {
                kraxon.SetDisruptors(cdnDisruptors);
            }

            if ((!prakesh.GetKilled()) && (prakesh.GetDisruptorRepairTime() > 0))
            {
                prakesh.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(15);
            }

            if ((((!prakesh.GetKilled()) && (prakesh.GetDisruptors() < cdnDisruptors)) && ((prakesh.GetDisruptorRepairTime() == 0) && (prakesh.GetPowerRepairTime() == 0))) && (prakesh.GetPower() > recharge))
            {
                prakesh.SubtractPower(recharge);
                prakesh.AddDisruptors(recharge);
            }
            if (prakesh.GetDisruptors() > cdnDisruptors)
            {
                prakesh.SetDisruptors(cdnDisruptors);
            }

            if ((!ravinok.GetKilled()) && (ravinok.GetDisruptorRepairTime() > 0))
            {
                ravinok.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(16);
            }

            if ((((!ravinok.GetKilled()) && (ravinok.GetDisruptors() < cdnDisruptors)) && ((ravinok.GetDisruptorRepairTime() == 0) && (ravinok.GetPowerRepairTime() == 0))) && (ravinok.GetPower() > recharge))
            {
                ravinok.SubtractPower(recharge);
                ravinok.AddDisruptors(recharge);
            }
            if (ravinok.GetDisruptors() > cdnDisruptors)
            {
                ravinok.SetDisruptors(cdnDisruptors);
            }

            if ((!reklar.GetKilled()) && (reklar.GetDisruptorRepairTime() > 0))
            {
                reklar.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(17);
            }

            if ((((!reklar.GetKilled()) && (reklar.GetDisruptors() < cdnDisruptors)) && ((reklar.GetDisruptorRepairTime() == 0) && (reklar.GetPowerRepairTime() == 0))) && (reklar.GetPower() > recharge))
            {
                reklar.SubtractPower(recharge);
                reklar.AddDisruptors(recharge);
            }

            if (reklar.GetDisruptors() > cdnDisruptors)
            {
                reklar.SetDisruptors(cdnDisruptors);
            }

            if ((!trager.GetKilled()) && (trager.GetDisruptorRepairTime() > 0))
            {
                trager.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(18);
            }

            if ((((!trager.GetKilled()) && (trager.GetDisruptors() < cdnDisruptors)) && ((trager.GetDisruptorRepairTime() == 0) && (trager.GetPowerRepairTime() == 0))) && (trager.GetPower() > recharge))
            {
                trager.SubtractPower(recharge);
                trager.AddDisruptors(recharge);
            }
            if (trager.GetDisruptors() > cdnDisruptors)
            {
                trager.SetDisruptors(cdnDisruptors);
            }

            // From here on the step is based on kgnDisruptors, for ids 20–26.
            recharge = 0.1f * kgnDisruptors;
            if ((!qonos1.GetKilled()) && (qonos1.GetDisruptorRepairTime() > 0))
            {
                qonos1.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(20);
            }

            if ((((!qonos1.GetKilled()) && (qonos1.GetDisruptors() < kgnDisruptors)) && ((qonos1.GetDisruptorRepairTime() == 0) && (qonos1.GetPowerRepairTime() == 0))) && (qonos1.GetPower() > recharge))
            {
                qonos1.SubtractPower(recharge);
                qonos1.AddDisruptors(recharge);
            }
            if (qonos1.GetDisruptors() > kgnDisruptors)
            {
                qonos1.SetDisruptors(kgnDisruptors);
            }

            if ((!qonos2.GetKilled()) && (qonos2.GetDisruptorRepairTime() > 0))
            {
                qonos2.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(21);
            }

            if ((((!qonos2.GetKilled()) && (qonos2.GetDisruptors() < kgnDisruptors)) && ((qonos2.GetDisruptorRepairTime() == 0) && (qonos2.GetPowerRepairTime() == 0))) && (qonos2.GetPower() > recharge))
            {
                qonos2.SubtractPower(recharge);
                qonos2.AddDisruptors(recharge);
            }
            if (qonos2.GetDisruptors() > kgnDisruptors)
            {
                qonos2.SetDisruptors(kgnDisruptors);
            }

            if ((!bortas.GetKilled()) && (bortas.GetDisruptorRepairTime() > 0))
            {
                bortas.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(22);
            }

            if ((((!bortas.GetKilled()) && (bortas.GetDisruptors() < kgnDisruptors)) && ((bortas.GetDisruptorRepairTime() == 0) && (bortas.GetPowerRepairTime() == 0))) && (bortas.GetPower() > recharge))
            {
                bortas.SubtractPower(recharge);
                bortas.AddDisruptors(recharge);
            }
            if (bortas.GetDisruptors() > kgnDisruptors)
            {
                bortas.SetDisruptors(kgnDisruptors);
            }

            if ((!drovna.GetKilled()) && (drovna.GetDisruptorRepairTime() > 0))
            {
                drovna.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(23);
            }

            if ((((!drovna.GetKilled()) && (drovna.GetDisruptors() < kgnDisruptors)) && ((drovna.GetDisruptorRepairTime() == 0) && (drovna.GetPowerRepairTime() == 0))) && (drovna.GetPower() > recharge))
            {
                drovna.SubtractPower(recharge);
                drovna.AddDisruptors(recharge);
            }
            if (drovna.GetDisruptors() > kgnDisruptors)
            {
                drovna.SetDisruptors(kgnDisruptors);
            }

            if ((!quvat.GetKilled()) && (quvat.GetDisruptorRepairTime() > 0))
            {
                quvat.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(24);
            }

            if ((((!quvat.GetKilled()) && (quvat.GetDisruptors() < kgnDisruptors)) && ((quvat.GetDisruptorRepairTime() == 0) && (quvat.GetPowerRepairTime() == 0))) && (quvat.GetPower() > recharge))
            {
                quvat.SubtractPower(recharge);
                quvat.AddDisruptors(recharge);
            }
            if (quvat.GetDisruptors() > kgnDisruptors)
            {
                quvat.SetDisruptors(kgnDisruptors);
            }

            if ((!tohkaht.GetKilled()) && (tohkaht.GetDisruptorRepairTime() > 0))
            {
                tohkaht.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(25);
            }

            if ((((!tohkaht.GetKilled()) && (tohkaht.GetDisruptors() < kgnDisruptors)) && ((tohkaht.GetDisruptorRepairTime() == 0) && (tohkaht.GetPowerRepairTime() == 0))) && (tohkaht.GetPower() > recharge))
            {
                tohkaht.SubtractPower(recharge);
                tohkaht.AddDisruptors(recharge);
            }
            if (tohkaht.GetDisruptors() > kgnDisruptors)
            {
                tohkaht.SetDisruptors(kgnDisruptors);
            }

            if ((!vornak.GetKilled()) && (vornak.GetDisruptorRepairTime() > 0))
            {
                vornak.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(26);
            }

            if ((((!vornak.GetKilled()) && (vornak.GetDisruptors() < kgnDisruptors)) && ((vornak.GetDisruptorRepairTime() == 0) && (vornak.GetPowerRepairTime() == 0))) && (vornak.GetPower() > recharge))
            {
                vornak.SubtractPower(recharge);
                vornak.AddDisruptors(recharge);
            }
            if (vornak.GetDisruptors() > kgnDisruptors)
            {
                vornak.SetDisruptors(kgnDisruptors);
            }

            // From here on the step is based on rmnDisruptors, for ids 28–34. terix's refill here
            // feeds the exact-full test that gates its disruptor fire in UpdateTerix.
            recharge = 0.1f * rmnDisruptors;
            if ((!romulus1.GetKilled()) && (romulus1.GetDisruptorRepairTime() > 0))
            {
                romulus1.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(28);
            }

            if ((((!romulus1.GetKilled()) && (romulus1.GetDisruptors() < rmnDisruptors)) && ((romulus1.GetDisruptorRepairTime() == 0) && (romulus1.GetPowerRepairTime() == 0))) && (romulus1.GetPower() > recharge))
            {
                romulus1.SubtractPower(recharge);
                romulus1.AddDisruptors(recharge);
            }
            if (romulus1.GetDisruptors() > rmnDisruptors)
            {
                romulus1.SetDisruptors(rmnDisruptors);
            }

            if ((!romulus2.GetKilled()) && (romulus2.GetDisruptorRepairTime() > 0))
            {
                romulus2.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(29);
            }

            if ((((!romulus2.GetKilled()) && (romulus2.GetDisruptors() < rmnDisruptors)) && ((romulus2.GetDisruptorRepairTime() == 0) && (romulus2.GetPowerRepairTime() == 0))) && (romulus2.GetPower() > recharge))
            {
                romulus2.SubtractPower(recharge);
                romulus2.AddDisruptors(recharge);
            }
            if (romulus2.GetDisruptors() > rmnDisruptors)
            {
                romulus2.SetDisruptors(rmnDisruptors);
            }

            if ((!deranas.GetKilled()) && (deranas.GetDisruptorRepairTime() > 0))
            {
                deranas.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(30);
            }

            if ((((!deranas.GetKilled()) && (deranas.GetDisruptors() < rmnDisruptors)) && ((deranas.GetDisruptorRepairTime() == 0) && (deranas.GetPowerRepairTime() == 0))) && (deranas.GetPower() > recharge))
            {
                deranas.SubtractPower(recharge);
                deranas.AddDisruptors(recharge);
            }
            if (deranas.GetDisruptors() > rmnDisruptors)
            {
                deranas.SetDisruptors(rmnDisruptors);
            }

            if ((!devoras.GetKilled()) && (devoras.GetDisruptorRepairTime() > 0))
            {
                devoras.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(31);
            }

            if ((((!devoras.GetKilled()) && (devoras.GetDisruptors() < rmnDisruptors)) && ((devoras.GetDisruptorRepairTime() == 0) && (devoras.GetPowerRepairTime() == 0))) && (devoras.GetPower() > recharge))
            {
                devoras.SubtractPower(recharge);
                devoras.AddDisruptors(recharge);
            }
            if (devoras.GetDisruptors() > rmnDisruptors)
            {
                devoras.SetDisruptors(rmnDisruptors);
            }

            if ((!goraxus.GetKilled()) && (goraxus.GetDisruptorRepairTime() > 0))
            {
                goraxus.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(32);
            }

            if ((((!goraxus.GetKilled()) && (goraxus.GetDisruptors() < rmnDisruptors)) && ((goraxus.GetDisruptorRepairTime() == 0) && (goraxus.GetPowerRepairTime() == 0))) && (goraxus.GetPower() > recharge))
            {
                goraxus.SubtractPower(recharge);
                goraxus.AddDisruptors(recharge);
            }
            if (goraxus.GetDisruptors() > rmnDisruptors)
            {
                goraxus.SetDisruptors(rmnDisruptors);
            }

            if ((!kazara.GetKilled()) && (kazara.GetDisruptorRepairTime() > 0))
            {
                kazara.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(33);
            }

            if ((((!kazara.GetKilled()) && (kazara.GetDisruptors() < rmnDisruptors)) && ((kazara.GetDisruptorRepairTime() == 0) && (kazara.GetPowerRepairTime() == 0))) && (kazara.GetPower() > recharge))
            {
                kazara.SubtractPower(recharge);
                kazara.AddDisruptors(recharge);
            }
            if (kazara.GetDisruptors() > rmnDisruptors)
            {
                kazara.SetDisruptors(rmnDisruptors);
            }

            if ((!terix.GetKilled()) && (terix.GetDisruptorRepairTime() > 0))
            {
                terix.SubtractDisruptorRepairTime(1);
                SpeakDisruptorRepairs(34);
            }

            // terix recharges here in steps. UpdateTerix can also refill it in one go when power
            // and shields are exactly at their caps.
            if ((((!terix.GetKilled()) && (terix.GetDisruptors() < rmnDisruptors)) && ((terix.GetDisruptorRepairTime() == 0) && (terix.GetPowerRepairTime() == 0))) && (terix.GetPower() > recharge))
            {
                terix.SubtractPower(recharge);
                terix.AddDisruptors(recharge);
            }
            if (terix.GetDisruptors() > rmnDisruptors)
            {
                terix.SetDisruptors(rmnDisruptors);
            }
        }

        /// <summary>
        /// Lowers the launcher repair timer by one for each living ship that has one running, and
        /// reports each by its id. The ids run from 12 to 34, skipping 19 and 27.
        /// </summary>
        public void UpdateEnemyLaunchers()
        {
            // Only a positive timer on a living ship is decremented. The announcement follows the
            // decrement, so it sees the reduced value.
            if ((!cardassia1.GetKilled()) && (cardassia1.GetLauncherRepairTime() > 0))
            {
                cardassia1.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(12);
            }

            if ((!cardassia2.GetKilled()) && (cardassia2.GetLauncherRepairTime() > 0))
            {
                cardassia2.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(13);
            }

            if ((!kraxon.GetKilled()) && (kraxon.GetLauncherRepairTime() > 0))
            {
                kraxon.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(14);
            }

            if ((!prakesh.GetKilled()) && (prakesh.GetLauncherRepairTime() > 0))
            {
                prakesh.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(15);
            }

            if ((!ravinok.GetKilled()) && (ravinok.GetLauncherRepairTime() > 0))
            {
                ravinok.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(16);
            }

            if ((!reklar.GetKilled()) && (reklar.GetLauncherRepairTime() > 0))
            {
                reklar.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(17);
            }

            if ((!trager.GetKilled()) && (trager.GetLauncherRepairTime() > 0))
            {
                trager.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(18);
            }

            if ((!qonos1.GetKilled()) && (qonos1.GetLauncherRepairTime() > 0))
            {
                qonos1.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(20);
            }

            if ((!qonos2.GetKilled()) && (qonos2.GetLauncherRepairTime() > 0))
            {
                qonos2.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(21);
            }

            if ((!bortas.GetKilled()) && (bortas.GetLauncherRepairTime() > 0))
            {
                bortas.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(22);
            }

            if ((!drovna.GetKilled()) && (drovna.GetLauncherRepairTime() > 0))
            {
                drovna.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(23);
            }

            if ((!quvat.GetKilled()) && (quvat.GetLauncherRepairTime() > 0))
            {
                quvat.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(24);
            }

            if ((!tohkaht.GetKilled()) && (tohkaht.GetLauncherRepairTime() > 0))
            {
                tohkaht.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(25);
            }

            if ((!vornak.GetKilled()) && (vornak.GetLauncherRepairTime() > 0))
            {
                vornak.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(26);
            }

            if ((!romulus1.GetKilled()) && (romulus1.GetLauncherRepairTime() > 0))
            {
                romulus1.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(28);
            }

            if ((!romulus2.GetKilled()) && (romulus2.GetLauncherRepairTime() > 0))
            {
                romulus2.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(29);
            }

            if ((!deranas.GetKilled()) && (deranas.GetLauncherRepairTime() > 0))
            {
                deranas.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(30);
            }

            if ((!devoras.GetKilled()) && (devoras.GetLauncherRepairTime() > 0))
            {
                devoras.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(31);
            }

            if ((!goraxus.GetKilled()) && (goraxus.GetLauncherRepairTime() > 0))
            {
                goraxus.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(32);
            }

            if ((!kazara.GetKilled()) && (kazara.GetLauncherRepairTime() > 0))
            {
                kazara.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(33);
            }

            if ((!terix.GetKilled()) && (terix.GetLauncherRepairTime() > 0))
            {
                terix.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(34);
            }
        }
    }
}
