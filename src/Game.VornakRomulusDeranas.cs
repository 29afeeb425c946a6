/*
 * Runs per-call behaviour for four more hostile ships under the same scheme as the other partial
 * Game methods: pick a target with SelectEnemyTarget, refill disruptors or shields from power, and
 * fire inside shortRange. vornak and deranas also cloak, steer, retreat toward index 38, and dock
 * for supplies, vornak from qonos1 or qonos2 and deranas from romulus1 or romulus2. romulus1 and
 * romulus2 only refill and fire. All of them share starships, math, audio and the ship objects,
 * and each plays its cues to completion under Application.DoEvents before continuing.
 */
namespace OBNERIX {
    using Microsoft.DirectX.DirectSound;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Game : Form {
        // Methods
        public void UpdateVornak() {
            // Nothing runs once vornak is killed or starships reaches zero.
            if ((!this.vornak.GetKilled() && (this.starships != 0))) {
                // targetVisible stays true for every target except index 5 while the defiant is
                // cloaked.
                bool targetVisible = true;
                // transfer is reused: first for the refill amounts, later for the power deficit at
                // docking.
                float transfer = 0f;
                float courseState = 0f;
                // disruptors holds the damage of a shot in the attack block and is later reused
                // for the disruptor deficit in the resupply block.
                float disruptors = 0f;
                float photonDamage = 0f;
                int photons = 0;
                int selfIndex = 26;
                // shipToAttack starts as the enemy but is overwritten with 38 on retreat and with
                // 20 or 21 on resupply.
                int shipToAttack = this.SelectEnemyTarget(selfIndex);
                float warp = 0f;
                float currentX = this.vornak.GetX();
                float currentZ = this.vornak.GetZ();
                float x = this.GetXState(shipToAttack);
                float z = this.GetZState(shipToAttack);
                float targetCourse = this.GetCourseState(shipToAttack);
                // bearing runs from the target to vornak, the reverse of the course computed
                // later, because it places sounds relative to the target.
                float bearing = this.math.Direction(x, z, currentX, currentZ);
                // Heights are passed as 0, so distance is measured in the X/Z plane only.
                float distance = this.math.Distance(currentX, 0f, currentZ, x, 0f, z);
                // Buffer 7 is the cloak sound; 20 and 21 are the weapon buffers that vornak shares
                // with qonos1, qonos2 and bortas.
                this.audio.SoundPosition(7, targetCourse, bearing, 0f);
                this.audio.SoundPosition(20, targetCourse, bearing, 0f);
                this.audio.SoundPosition(21, targetCourse, bearing, 0f);
                // Disruptors are refilled to kgnDisruptors only when power and shields are both at
                // their kgn values; the amount moved equals the shortfall, for example 1200 when
                // 3800 of 5000 remain.
                if ((((this.vornak.GetDisruptors() < this.kgnDisruptors) && (this.vornak.GetDisruptorRepairTime() == 0)) && ((this.vornak.GetPower() == this.kgnPower) && (this.vornak.GetPowerRepairTime() == 0))) && (this.vornak.GetShields() == this.kgnShields)) {
                    transfer = this.kgnDisruptors - this.vornak.GetDisruptors();
                    this.vornak.SubtractPower(transfer);
                    this.vornak.AddDisruptors(transfer);
                }
                // The disruptor refill lowers power below kgnPower, so this shield refill only
                // runs on a call where the disruptor refill did not.
                if ((((this.vornak.GetPower() == this.kgnPower) && (this.vornak.GetPowerRepairTime() == 0)) && (this.vornak.GetShields() < this.kgnShields)) && (this.vornak.GetShieldRepairTime() == 0)) {
                    transfer = this.kgnShields - this.vornak.GetShields();
                    this.vornak.SubtractPower(transfer);
                    this.vornak.AddShields(transfer);
                }
                // Steering and attack require every repair timer except warp to be zero and
                // shields above 2000.
                if ((this.vornak.GetCloakRepairTime() == 0) && (this.vornak.GetDisruptorRepairTime() == 0) && (this.vornak.GetLauncherRepairTime() == 0) && (this.vornak.GetPowerRepairTime() == 0) && (this.vornak.GetSensorRepairTime() == 0) && (this.vornak.GetShields() > 2000f) && (this.vornak.GetShieldRepairTime() == 0)) {
                    courseState = this.math.Direction(currentX, currentZ, x, z);
                    this.vornak.SetCourse(courseState);
                    // Beyond shortRange vornak runs at kgnWarp; inside it, it matches the target's
                    // warp. A distance exactly equal to shortRange changes neither.
                    if ((distance > this.shortRange) && (this.vornak.GetWarpRepairTime() == 0)) {
                        warp = this.kgnWarp;
                        this.vornak.SetWarp(warp);
                    }
                    if ((distance < this.shortRange) && (this.vornak.GetWarpRepairTime() == 0)) {
                        warp = this.GetWarpState(shipToAttack);
                        this.vornak.SetWarp(warp);
                    }
                    // Only target index 5 can be hidden, and only while the defiant is cloaked.
                    if ((shipToAttack == 5) && !this.defiant.GetCloak()) {
                        targetVisible = true;
                    }
                    if ((shipToAttack == 5) && this.defiant.GetCloak()) {
                        targetVisible = false;
                    }
                    // The cloak drops before the attack cues start, with its own speech and buffer
                    // 7 played out first.
                    if ((targetVisible && (distance < this.shortRange)) && this.vornak.GetCloak()) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Decloaking.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(7, false);
                        while (this.audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }
                        this.vornak.SetCloak(false);
                    }
                    // The cloak goes up when the target is hidden or out of short range. At
                    // exactly shortRange with a visible target, neither cloak branch runs.
                    if ((!targetVisible && !this.vornak.GetCloak()) || ((distance > this.shortRange) && !this.vornak.GetCloak())) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Cloaking.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(7, false);
                        while (this.audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }
                        this.vornak.SetCloak(true);
                    }
                    // Sound 1 and the attack announcement follow the cloak changes, one after
                    // another.
                    if (targetVisible && (distance < this.shortRange)) {
                        this.audio.SoundPlay(1, false);
                        while (this.audio.SoundPlaying(1)) {
                            Application.DoEvents();
                        }
                    }
                    if (targetVisible && (distance < this.shortRange)) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Attacking.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.SpeakName(shipToAttack, false);
                    }
                    // Disruptors fire only when exactly full and only at a target that is not
                    // already killed.
                    if ((targetVisible && (distance < this.shortRange)) && ((this.vornak.GetDisruptors() == this.kgnDisruptors) && !this.GetKilledState(shipToAttack))) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Firing_Disruptors.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(20, false);
                        while (this.audio.SoundPlaying(20)) {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);
                        // A random amount from 1500 up to the truncated kgnDisruptors is both
                        // subtracted from vornak and dealt to the target.
                        disruptors = this.math.RandomNumber(1500, (int)this.kgnDisruptors);
                        this.vornak.SubtractDisruptors(disruptors);
                        this.AttackFederationVessel(shipToAttack, disruptors);
                    }
                    // More than 60 photons are needed to fire, so a volley of at most 60 cannot
                    // drive the stock negative.
                    if ((targetVisible && (distance < this.shortRange)) && ((this.vornak.GetPhotons() > 60) && !this.GetKilledState(shipToAttack))) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Firing_Photons.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(21, false);
                        while (this.audio.SoundPlaying(21)) {
                            Application.DoEvents();
                        }
                        photons = this.math.RandomNumber(30, 60);
                        // For example, 50 photons deal 50 × photonYield damage.
                        photonDamage = photons * this.photonYield;
                        this.vornak.SubtractPhotons(photons);
                        this.AttackFederationVessel(shipToAttack, photonDamage);
                    }
                }
                // With power repaired, this is true exactly when some condition of the attack test
                // fails. While power is under repair, neither block runs.
                if (((this.vornak.GetPowerRepairTime() == 0) && (this.vornak.GetCloakRepairTime() != 0)) || ((this.vornak.GetPowerRepairTime() == 0) && (this.vornak.GetDisruptorRepairTime() != 0)) || ((this.vornak.GetPowerRepairTime() == 0) && (this.vornak.GetLauncherRepairTime() != 0)) || ((this.vornak.GetPowerRepairTime() == 0) && (this.vornak.GetSensorRepairTime() != 0)) || ((this.vornak.GetPowerRepairTime() == 0) && (this.vornak.GetShields() <= 2000f)) || ((this.vornak.GetPowerRepairTime() == 0) && (this.vornak.GetShieldRepairTime() != 0))) {
                    // The retreat is announced only if vornak was within shortRange of its enemy
                    // target.
                    if (distance < this.shortRange) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Retreating.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    // Index 38's position becomes the destination; currentX and currentZ remain
                    // vornak's own spot.
                    shipToAttack = 38;
                    x = this.GetXState(shipToAttack);
                    z = this.GetZState(shipToAttack);
                    courseState = this.math.Direction(currentX, currentZ, x, z);
                    this.vornak.SetCourse(courseState);
                    // Warp damage caps the retreat at impulse4; otherwise vornak flees at kgnWarp.
                    if ((this.vornak.GetPowerRepairTime() == 0) && (this.vornak.GetWarpRepairTime() != 0)) {
                        this.vornak.SetWarp(this.impulse4);
                    }
                    if ((this.vornak.GetPowerRepairTime() == 0) && (this.vornak.GetWarpRepairTime() == 0)) {
                        this.vornak.SetWarp(this.kgnWarp);
                    }
                    // The cloak is raised silently on retreat, with no speech or sound.
                    if ((this.vornak.GetCloakRepairTime() == 0) && (this.vornak.GetPowerRepairTime() == 0)) {
                        this.vornak.SetCloak(true);
                    }
                }
                // Resupply begins below 60 photons while at least one qonos ship is alive. Running
                // last, it overrides any course set above.
                if (((this.vornak.GetPhotons() < 60) && !this.qonos1.GetKilled()) || ((this.vornak.GetPhotons() < 60) && !this.qonos2.GetKilled())) {
                    float supply1X = this.qonos1.GetX();
                    float supply1Z = this.qonos1.GetZ();
                    float supply2X = this.qonos2.GetX();
                    float supply2Z = this.qonos2.GetZ();
                    float supply1Distance = this.math.Distance(currentX, 0f, currentZ, supply1X, 0f, supply1Z);
                    float supply2Distance = this.math.Distance(currentX, 0f, currentZ, supply2X, 0f, supply2Z);
                    // The nearer live supplier is taken, or qonos1 whenever qonos2 is killed. With
                    // equal distances and both alive, neither branch runs, and shipToAttack and
                    // distance keep their earlier values.
                    if (((supply1Distance < supply2Distance) && !this.qonos1.GetKilled()) || this.qonos2.GetKilled()) {
                        distance = supply1Distance;
                        // The value 20 matches qonos1's own index and tells the transfer step
                        // which ship pays.
                        shipToAttack = 20;
                        courseState = this.math.Direction(currentX, currentZ, supply1X, supply1Z);
                        this.vornak.SetCourse(courseState);
                    }
                    if (((supply2Distance < supply1Distance) && !this.qonos2.GetKilled()) || this.qonos1.GetKilled()) {
                        distance = supply2Distance;
                        // The value 21 matches qonos2's own index.
                        shipToAttack = 21;
                        courseState = this.math.Direction(currentX, currentZ, supply2X, supply2Z);
                        this.vornak.SetCourse(courseState);
                    }
                    // vornak closes at full kgnWarp while the supplier is beyond shortRange and
                    // power and warp are repaired.
                    if (((distance > this.shortRange) && (this.vornak.GetPowerRepairTime() == 0)) && (this.vornak.GetWarpRepairTime() == 0)) {
                        this.vornak.SetWarp(this.kgnWarp);
                    }
                    // Warp eases off near the supplier: a distance of 4.0 gives 3.5. Below 1,
                    // docking sets it to 0.
                    if ((distance < this.shortRange) && (distance >= 1f)) {
                        warp = distance - 0.5f;
                        this.vornak.SetWarp(warp);
                    }
                    // The deficits are measured against the kgn caps every call but are used only
                    // once distance falls below 1.
                    transfer = this.kgnPower - this.vornak.GetPower();
                    disruptors = this.kgnDisruptors - this.vornak.GetDisruptors();
                    photons = this.kgnPhotons - this.vornak.GetPhotons();
                    // The supplier's power covers both the power and the disruptor deficits; its
                    // photon stock covers the photon deficit.
                    if ((shipToAttack == 20) && (distance < 1f)) {
                        this.qonos1.SubtractPower(transfer);
                        this.qonos1.SubtractPower(disruptors);
                        this.qonos1.SubtractPhotons(photons);
                    }
                    if ((shipToAttack == 21) && (distance < 1f)) {
                        this.qonos2.SubtractPower(transfer);
                        this.qonos2.SubtractPower(disruptors);
                        this.qonos2.SubtractPhotons(photons);
                    }
                    // Docking tops vornak up exactly to the kgn caps and halts it.
                    if (distance < 1f) {
                        this.vornak.AddPower(transfer);
                        this.vornak.AddDisruptors(disruptors);
                        this.vornak.AddPhotons(photons);
                        this.vornak.SetWarp(0f);
                    }
                }
            }
        }

        /// <summary>
        /// Attack-only step for romulus1 (index 28). It never steers or cloaks, and it mixes the
        /// rmnDisruptors cap with the rsbPower and rsbShields caps.
        /// </summary>
        public void UpdateRomulus1() {
            // The step is skipped once romulus1 is killed or starships is zero.
            if ((!this.romulus1.GetKilled() && (this.starships != 0))) {
                bool targetVisible = true;
                float transfer = 0f;
                float disruptors = 0f;
                float photonDamage = 0f;
                int photons = 0;
                int selfIndex = 28;
                int shipToAttack = this.SelectEnemyTarget(selfIndex);
                float currentX = this.romulus1.GetX();
                float currentZ = this.romulus1.GetZ();
                float x = this.GetXState(shipToAttack);
                float z = this.GetZState(shipToAttack);
                float targetCourse = this.GetCourseState(shipToAttack);
                float bearing = this.math.Direction(x, z, currentX, currentZ);
                float distance = this.math.Distance(currentX, 0f, currentZ, x, 0f, z);
                // Buffers 22 and 23 are shared with romulus2 and deranas, so each positions them
                // again before firing.
                this.audio.SoundPosition(22, targetCourse, bearing, 0f);
                this.audio.SoundPosition(23, targetCourse, bearing, 0f);
                // Disruptors are refilled to rmnDisruptors from power only while power and shields
                // sit exactly at the rsb values.
                if ((((this.romulus1.GetDisruptors() < this.rmnDisruptors) && (this.romulus1.GetDisruptorRepairTime() == 0)) && ((this.romulus1.GetPower() == this.rsbPower) && (this.romulus1.GetPowerRepairTime() == 0))) && (this.romulus1.GetShields() == this.rsbShields)) {
                    transfer = this.rmnDisruptors - this.romulus1.GetDisruptors();
                    this.romulus1.SubtractPower(transfer);
                    this.romulus1.AddDisruptors(transfer);
                }
                // After a disruptor refill, power is below rsbPower, so shields wait for a later
                // call.
                if ((((this.romulus1.GetPower() == this.rsbPower) && (this.romulus1.GetPowerRepairTime() == 0)) && (this.romulus1.GetShields() < this.rsbShields)) && (this.romulus1.GetShieldRepairTime() == 0)) {
                    transfer = this.rsbShields - this.romulus1.GetShields();
                    this.romulus1.SubtractPower(transfer);
                    this.romulus1.AddShields(transfer);
                }
                // No shield threshold applies here, so romulus1 attacks at any shield level once
                // these four timers are zero.
                if ((((this.romulus1.GetDisruptorRepairTime() == 0) && (this.romulus1.GetLauncherRepairTime() == 0)) && (this.romulus1.GetPowerRepairTime() == 0)) && (this.romulus1.GetSensorRepairTime() == 0)) {
                    if ((shipToAttack == 5) && !this.defiant.GetCloak()) {
                        targetVisible = true;
                    }
                    if ((shipToAttack == 5) && this.defiant.GetCloak()) {
                        targetVisible = false;
                    }
                    // Sound 1 is played out before the spoken attack announcement.
                    if (targetVisible && (distance < this.shortRange)) {
                        this.audio.SoundPlay(1, false);
                        while (this.audio.SoundPlaying(1)) {
                            Application.DoEvents();
                        }
                    }
                    if (targetVisible && (distance < this.shortRange)) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Attacking.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.SpeakName(shipToAttack, false);
                    }
                    // Disruptors must be exactly at rmnDisruptors, so one shot per refill cycle.
                    if ((targetVisible && (distance < this.shortRange)) && ((this.romulus1.GetDisruptors() == this.rmnDisruptors) && !this.GetKilledState(shipToAttack))) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Firing_Disruptors.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(22, false);
                        while (this.audio.SoundPlaying(22)) {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);
                        // Damage is drawn between 2000 and the truncated rmnDisruptors, a higher
                        // floor than the kgn ships' 1500, and the same amount leaves romulus1's
                        // disruptors.
                        disruptors = this.math.RandomNumber(2000, (int)this.rmnDisruptors);
                        this.romulus1.SubtractDisruptors(disruptors);
                        this.AttackFederationVessel(shipToAttack, disruptors);
                    }
                    // Photon fire needs more than 60 aboard; romulus1 has no resupply path of its
                    // own here.
                    if ((targetVisible && (distance < this.shortRange)) && ((this.romulus1.GetPhotons() > 60) && !this.GetKilledState(shipToAttack))) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Firing_Photons.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(23, false);
                        while (this.audio.SoundPlaying(23)) {
                            Application.DoEvents();
                        }
                        photons = this.math.RandomNumber(30, 60);
                        photonDamage = photons * this.photonYield;
                        this.romulus1.SubtractPhotons(photons);
                        this.AttackFederationVessel(shipToAttack, photonDamage);
                    }
                }
            }
        }

        /// <summary>
        /// Same attack-only step as UpdateRomulus1, for romulus2 under index 29, with the same
        /// mixed rmn and rsb caps.
        /// </summary>
        public void UpdateRomulus2() {
            // The step is skipped once romulus2 is killed or starships reaches zero.
            if ((!this.romulus2.GetKilled() && (this.starships != 0))) {
                bool targetVisible = true;
                float transfer = 0f;
                float disruptors = 0f;
                float photonDamage = 0f;
                int photons = 0;
                int selfIndex = 29;
                int shipToAttack = this.SelectEnemyTarget(selfIndex);
                float currentX = this.romulus2.GetX();
                float currentZ = this.romulus2.GetZ();
                float x = this.GetXState(shipToAttack);
                float z = this.GetZState(shipToAttack);
                float targetCourse = this.GetCourseState(shipToAttack);
                float bearing = this.math.Direction(x, z, currentX, currentZ);
                float distance = this.math.Distance(currentX, 0f, currentZ, x, 0f, z);
                this.audio.SoundPosition(22, targetCourse, bearing, 0f);
                this.audio.SoundPosition(23, targetCourse, bearing, 0f);
                // The disruptor refill needs full rsb power and shields and moves exactly the
                // shortfall.
                if ((((this.romulus2.GetDisruptors() < this.rmnDisruptors) && (this.romulus2.GetDisruptorRepairTime() == 0)) && ((this.romulus2.GetPower() == this.rsbPower) && (this.romulus2.GetPowerRepairTime() == 0))) && (this.romulus2.GetShields() == this.rsbShields)) {
                    transfer = this.rmnDisruptors - this.romulus2.GetDisruptors();
                    this.romulus2.SubtractPower(transfer);
                    this.romulus2.AddDisruptors(transfer);
                }
                // The shield refill runs only on calls where the disruptor refill left power at
                // rsbPower.
                if ((((this.romulus2.GetPower() == this.rsbPower) && (this.romulus2.GetPowerRepairTime() == 0)) && (this.romulus2.GetShields() < this.rsbShields)) && (this.romulus2.GetShieldRepairTime() == 0)) {
                    transfer = this.rsbShields - this.romulus2.GetShields();
                    this.romulus2.SubtractPower(transfer);
                    this.romulus2.AddShields(transfer);
                }
                // The four repair timers alone gate the attack; shields and cloak are not checked.
                if ((((this.romulus2.GetDisruptorRepairTime() == 0) && (this.romulus2.GetLauncherRepairTime() == 0)) && (this.romulus2.GetPowerRepairTime() == 0)) && (this.romulus2.GetSensorRepairTime() == 0)) {
                    if ((shipToAttack == 5) && !this.defiant.GetCloak()) {
                        targetVisible = true;
                    }
                    if ((shipToAttack == 5) && this.defiant.GetCloak()) {
                        targetVisible = false;
                    }
                    if (targetVisible && (distance < this.shortRange)) {
                        this.audio.SoundPlay(1, false);
                        while (this.audio.SoundPlaying(1)) {
                            Application.DoEvents();
                        }
                    }
                    if (targetVisible && (distance < this.shortRange)) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Attacking.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.SpeakName(shipToAttack, false);
                    }
                    // A full disruptor bank and a live target are both required for a shot.
                    if ((targetVisible && (distance < this.shortRange)) && ((this.romulus2.GetDisruptors() == this.rmnDisruptors) && !this.GetKilledState(shipToAttack))) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Firing_Disruptors.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(22, false);
                        while (this.audio.SoundPlaying(22)) {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);
                        // For example, a draw of 2600 drops romulus2's disruptors by 2600 and
                        // deals 2600 to the target.
                        disruptors = this.math.RandomNumber(2000, (int)this.rmnDisruptors);
                        this.romulus2.SubtractDisruptors(disruptors);
                        this.AttackFederationVessel(shipToAttack, disruptors);
                    }
                    // A stock above 60 covers the largest volley drawn from 30 to 60.
                    if ((targetVisible && (distance < this.shortRange)) && ((this.romulus2.GetPhotons() > 60) && !this.GetKilledState(shipToAttack))) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Firing_Photons.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(23, false);
                        while (this.audio.SoundPlaying(23)) {
                            Application.DoEvents();
                        }
                        photons = this.math.RandomNumber(30, 60);
                        photonDamage = photons * this.photonYield;
                        this.romulus2.SubtractPhotons(photons);
                        this.AttackFederationVessel(shipToAttack, photonDamage);
                    }
                }
            }
        }

        /// <summary>
        /// Full step for deranas (index 30) with rmn caps throughout: refill, steer, cloak, attack,
        /// retreat, and docking with romulus1 or romulus2.
        /// </summary>
        public void UpdateDeranas() {
            // Nothing runs once deranas is killed or no starships remain.
            if ((!this.deranas.GetKilled() && (this.starships != 0))) {
                bool targetVisible = true;
                float transfer = 0f;
                float courseState = 0f;
                float disruptors = 0f;
                float photonDamage = 0f;
                int photons = 0;
                int selfIndex = 30;
                // shipToAttack is later overwritten with 38 on retreat and with 28 or 29 on
                // resupply.
                int shipToAttack = this.SelectEnemyTarget(selfIndex);
                float warp = 0f;
                float currentX = this.deranas.GetX();
                float currentZ = this.deranas.GetZ();
                float x = this.GetXState(shipToAttack);
                float z = this.GetZState(shipToAttack);
                float targetCourse = this.GetCourseState(shipToAttack);
                // bearing runs from the target toward deranas, the reverse of the course below,
                // for positioning sounds.
                float bearing = this.math.Direction(x, z, currentX, currentZ);
                float distance = this.math.Distance(currentX, 0f, currentZ, x, 0f, z);
                // Buffer 7 carries the cloak sound; 22 and 23 are the weapon buffers shared with
                // both romulus ships.
                this.audio.SoundPosition(7, targetCourse, bearing, 0f);
                this.audio.SoundPosition(22, targetCourse, bearing, 0f);
                this.audio.SoundPosition(23, targetCourse, bearing, 0f);
                // Disruptors are refilled from power only while power and shields equal the rmn
                // caps; the amount moved is the exact shortfall.
                if ((((this.deranas.GetDisruptors() < this.rmnDisruptors) && (this.deranas.GetDisruptorRepairTime() == 0)) && ((this.deranas.GetPower() == this.rmnPower) && (this.deranas.GetPowerRepairTime() == 0))) && (this.deranas.GetShields() == this.rmnShields)) {
                    transfer = this.rmnDisruptors - this.deranas.GetDisruptors();
                    this.deranas.SubtractPower(transfer);
                    this.deranas.AddDisruptors(transfer);
                }
                // The disruptor refill takes power below rmnPower, so at most one of the two
                // refills runs per call.
                if ((((this.deranas.GetPower() == this.rmnPower) && (this.deranas.GetPowerRepairTime() == 0)) && (this.deranas.GetShields() < this.rmnShields)) && (this.deranas.GetShieldRepairTime() == 0)) {
                    transfer = this.rmnShields - this.deranas.GetShields();
                    this.deranas.SubtractPower(transfer);
                    this.deranas.AddShields(transfer);
                }
                // Every repair timer but warp must be zero and shields above 2000 before deranas
                // steers or attacks.
                if ((this.deranas.GetCloakRepairTime() == 0) && (this.deranas.GetDisruptorRepairTime() == 0) && (this.deranas.GetLauncherRepairTime() == 0) && (this.deranas.GetPowerRepairTime() == 0) && (this.deranas.GetSensorRepairTime() == 0) && (this.deranas.GetShields() > 2000f) && (this.deranas.GetShieldRepairTime() == 0)) {
                    courseState = this.math.Direction(currentX, currentZ, x, z);
                    this.deranas.SetCourse(courseState);
                    // The ship runs at rmnWarp when the target is far and matches the target's
                    // warp when it is near. At exactly shortRange, warp is unchanged.
                    if ((distance > this.shortRange) && (this.deranas.GetWarpRepairTime() == 0)) {
                        warp = this.rmnWarp;
                        this.deranas.SetWarp(warp);
                    }
                    if ((distance < this.shortRange) && (this.deranas.GetWarpRepairTime() == 0)) {
                        warp = this.GetWarpState(shipToAttack);
                        this.deranas.SetWarp(warp);
                    }
                    // Only target index 5 with the defiant cloaked makes the target count as
                    // hidden.
                    if ((shipToAttack == 5) && !this.defiant.GetCloak()) {
                        targetVisible = true;
                    }
                    if ((shipToAttack == 5) && this.defiant.GetCloak()) {
                        targetVisible = false;
                    }
                    // The cloak drops, with its speech and buffer 7 played out, before the attack
                    // cues.
                    if ((targetVisible && (distance < this.shortRange)) && this.deranas.GetCloak()) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Decloaking.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(7, false);
                        while (this.audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }
                        this.deranas.SetCloak(false);
                    }
                    // The cloak rises for a hidden target or one beyond shortRange. A visible
                    // target at exactly shortRange triggers neither cloak branch.
                    if ((!targetVisible && !this.deranas.GetCloak()) || ((distance > this.shortRange) && !this.deranas.GetCloak())) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Cloaking.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(7, false);
                        while (this.audio.SoundPlaying(7)) {
                            Application.DoEvents();
                        }
                        this.deranas.SetCloak(true);
                    }
                    if (targetVisible && (distance < this.shortRange)) {
                        this.audio.SoundPlay(1, false);
                        while (this.audio.SoundPlaying(1)) {
                            Application.DoEvents();
                        }
                    }
                    if (targetVisible && (distance < this.shortRange)) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Attacking.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.SpeakName(shipToAttack, false);
                    }
                    // Disruptors fire only at exactly rmnDisruptors and only at a target still
                    // alive.
                    if ((targetVisible && (distance < this.shortRange)) && ((this.deranas.GetDisruptors() == this.rmnDisruptors) && !this.GetKilledState(shipToAttack))) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Firing_Disruptors.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(22, false);
                        while (this.audio.SoundPlaying(22)) {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);
                        // The 2000-to-rmnDisruptors draw is both drained from deranas and applied
                        // as damage.
                        disruptors = this.math.RandomNumber(2000, (int)this.rmnDisruptors);
                        this.deranas.SubtractDisruptors(disruptors);
                        this.AttackFederationVessel(shipToAttack, disruptors);
                    }
                    // Photon fire needs more than 60; resupply begins below 60, so exactly 60 does
                    // neither.
                    if ((targetVisible && (distance < this.shortRange)) && ((this.deranas.GetPhotons() > 60) && !this.GetKilledState(shipToAttack))) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Firing_Photons.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                        this.audio.SoundPlay(23, false);
                        while (this.audio.SoundPlaying(23)) {
                            Application.DoEvents();
                        }
                        photons = this.math.RandomNumber(30, 60);
                        photonDamage = photons * this.photonYield;
                        this.deranas.SubtractPhotons(photons);
                        this.AttackFederationVessel(shipToAttack, photonDamage);
                    }
                }
                // With power repaired, this fires exactly when the attack test's other conditions
                // fail. Under power repair, neither block runs.
                if (((this.deranas.GetPowerRepairTime() == 0) && (this.deranas.GetCloakRepairTime() != 0)) || ((this.deranas.GetPowerRepairTime() == 0) && (this.deranas.GetDisruptorRepairTime() != 0)) || ((this.deranas.GetPowerRepairTime() == 0) && (this.deranas.GetLauncherRepairTime() != 0)) || ((this.deranas.GetPowerRepairTime() == 0) && (this.deranas.GetSensorRepairTime() != 0)) || ((this.deranas.GetPowerRepairTime() == 0) && (this.deranas.GetShields() <= 2000f)) || ((this.deranas.GetPowerRepairTime() == 0) && (this.deranas.GetShieldRepairTime() != 0))) {
                    if (distance < this.shortRange) {
                        this.SpeakName(selfIndex, false);
                        this.audio.SpeechOpen(@"System\Status_Retreating.wav");
                        this.audio.SpeechPlay();
                        while (this.audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    // Index 38 becomes the destination; currentX and currentZ still hold deranas's
                    // position.
                    shipToAttack = 38;
                    x = this.GetXState(shipToAttack);
                    z = this.GetZState(shipToAttack);
                    courseState = this.math.Direction(currentX, currentZ, x, z);
                    this.deranas.SetCourse(courseState);
                    // Damaged warp limits the retreat to impulse4; otherwise deranas flees at
                    // rmnWarp.
                    if ((this.deranas.GetPowerRepairTime() == 0) && (this.deranas.GetWarpRepairTime() != 0)) {
                        this.deranas.SetWarp(this.impulse4);
                    }
                    if ((this.deranas.GetPowerRepairTime() == 0) && (this.deranas.GetWarpRepairTime() == 0)) {
                        this.deranas.SetWarp(this.rmnWarp);
                    }
                    // The cloak goes up silently on retreat once the cloak and power are repaired.
                    if ((this.deranas.GetCloakRepairTime() == 0) && (this.deranas.GetPowerRepairTime() == 0)) {
                        this.deranas.SetCloak(true);
                    }
                }
                // Resupply draws on romulus1 or romulus2 when photons fall below 60 and one of
                // them is alive. It runs last, so its course wins.
                if (((this.deranas.GetPhotons() < 60) && !this.romulus1.GetKilled()) || ((this.deranas.GetPhotons() < 60) && !this.romulus2.GetKilled())) {
                    float supply1X = this.romulus1.GetX();
                    float supply1Z = this.romulus1.GetZ();
                    float supply2X = this.romulus2.GetX();
                    float supply2Z = this.romulus2.GetZ();
                    float supply1Distance = this.math.Distance(currentX, 0f, currentZ, supply1X, 0f, supply1Z);
                    float supply2Distance = this.math.Distance(currentX, 0f, currentZ, supply2X, 0f, supply2Z);
                    // The nearer live supplier is chosen, or romulus1 whenever romulus2 is killed.
                    // On an exact tie with both alive, neither branch runs.
                    if (((supply1Distance < supply2Distance) && !this.romulus1.GetKilled()) || this.romulus2.GetKilled()) {
                        distance = supply1Distance;
                        // The value 28 matches romulus1's own index and selects it as the payer
                        // below.
                        shipToAttack = 28;
                        courseState = this.math.Direction(currentX, currentZ, supply1X, supply1Z);
                        this.deranas.SetCourse(courseState);
                    }
                    if (((supply2Distance < supply1Distance) && !this.romulus2.GetKilled()) || this.romulus1.GetKilled()) {
                        distance = supply2Distance;
                        // The value 29 matches romulus2's own index.
                        shipToAttack = 29;
                        courseState = this.math.Direction(currentX, currentZ, supply2X, supply2Z);
                        this.deranas.SetCourse(courseState);
                    }
                    // deranas closes at rmnWarp while the supplier is far and power and warp are
                    // repaired.
                    if (((distance > this.shortRange) && (this.deranas.GetPowerRepairTime() == 0)) && (this.deranas.GetWarpRepairTime() == 0)) {
                        this.deranas.SetWarp(this.rmnWarp);
                    }
                    // Warp eases to distance minus 0.5 near the supplier: 1.5 becomes 1.0.
                    if ((distance < this.shortRange) && (distance >= 1f)) {
                        warp = distance - 0.5f;
                        this.deranas.SetWarp(warp);
                    }
                    // The deficits are measured against the rmn caps and used only when docked;
                    // for example, rmnPhotons 200 with 55 left gives 145.
                    transfer = this.rmnPower - this.deranas.GetPower();
                    disruptors = this.rmnDisruptors - this.deranas.GetDisruptors();
                    photons = this.rmnPhotons - this.deranas.GetPhotons();
                    // romulus1 pays power for both the power and the disruptor deficits, plus the
                    // photon deficit.
                    if ((shipToAttack == 28) && (distance < 1f)) {
                        this.romulus1.SubtractPower(transfer);
                        this.romulus1.SubtractPower(disruptors);
                        this.romulus1.SubtractPhotons(photons);
                    }
                    if ((shipToAttack == 29) && (distance < 1f)) {
                        this.romulus2.SubtractPower(transfer);
                        this.romulus2.SubtractPower(disruptors);
                        this.romulus2.SubtractPhotons(photons);
                    }
                    // Within 1 unit, deranas is filled to its rmn caps and stopped.
                    if (distance < 1f) {
                        this.deranas.AddPower(transfer);
                        this.deranas.AddDisruptors(disruptors);
                        this.deranas.AddPhotons(photons);
                        this.deranas.SetWarp(0f);
                    }
                }
            }
        }
    }
}
