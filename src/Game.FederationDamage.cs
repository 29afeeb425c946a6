/*
 * Decides whether a hit on one of ships 3 to 9 knocks a ship system offline, and spreads an
 * autodestruct blast from one ship to every living ship within short range. DamageFederationVessel
 * compares the target's current shields with a quarter of a shield field, draws one system number
 * and one repair time at random, and, when the shields are low enough, plays an alert, speaks the
 * ship's name and disables the drawn system. ArmFederationAutodestruct scales the blast by
 * experience, divides it by each target's distance on the X/Z plane, and hands the result to
 * AttackFederationVessel for ids 3 to 9 or AttackEnemyVessel for the higher ids. Both methods work
 * on the Game's per-ship objects and shared fields.
 */
using System.Windows.Forms;
using System.Threading;

namespace OBNERIX {
/// <summary>
/// Represents a Star Trek | Ships under Fire game.
/// </summary>
public partial class Game : Form {
    /// <summary>
    /// Attacks one of the Federation's ships and determines if a hit affects any of its systems.
    /// </summary>
    /// <param name="vessel">ship identification</param>
    public void DamageFederationVessel(int vessel) {
        // Define Variables
        const int cloak = 1;
        // These seven values are the system numbers that the random draw stored in system is
        // compared against, from cloak = 1 to warp = 7. Each branch below tests system against
        // exactly one of them, so the values must stay distinct and must match the ranges passed
        // to math.RandomNumber.
        const int phasers = 2;
        const int launchers = 3;
        const int power = 4;
        const int sensors = 5;
        const int shields = 6;
        const int warp = 7;
        
        // Shield threshold for a system hit. It stays 0 when vessel is outside 3 to 9, and no ship
        // branch below matches such an id anyway.
        float systemHit = 0;
        // Stays 0 for ids outside 3 to 9. Zero matches none of the system constants, so no system
        // branch can fire with it.
        int system = 0;
        
        // Update Variables
        if (vessel == 3 || vessel == 4) {
            // Blocks the calling thread for 10 ms before this branch's random draw. A matching
            // pause comes before the repair-time draw further down.
            Thread.Sleep(10);

            // Ships 3 and 4 take their threshold from sbShields, not fedShields. For example,
            // sbShields = 400 gives systemHit = 100, so a later hit damages a system only if that
            // ship's current shields are 100 or less.
            systemHit = 0.25F * sbShields;
            // Only phasers, launchers, power, sensors and shields have branches for ships 3 and 4.
            // If the draw yields any other value, the alert and ship name still play but no system
            // is changed.
            system = math.RandomNumber(2, 7);
        }
        
        // Ship 5 is the only id with a cloak branch. Its draw starts at 1 (cloak), while the other
        // ids start at 2.
        if (vessel == 5) {
            Thread.Sleep(10);

            // Ships 5 to 9 use fedShields for the threshold. For example, fedShields = 200 gives
            // systemHit = 50.
            systemHit = 0.25F * fedShields;
            system = math.RandomNumber(1, 8);
        }
        
        // Ships 6 to 9 share one threshold and draw range. Their per-ship branches below handle
        // phasers through warp but have no cloak branch.
        if (vessel >= 6 && vessel <= 9) {
            Thread.Sleep(10);

            systemHit = 0.25F * fedShields;
            // Same lower bound as ships 3 and 4 but a higher upper bound. This draw is what lets
            // the warp branch of ships 6 to 9 be reached.
            system = math.RandomNumber(2, 8);
        }
        
        // Shared pause before the repair-time draw. It runs for every vessel id, including ids
        // that match no branch.
        Thread.Sleep(10);
        
        // Drawn once and reused by whichever system branch fires. system holds a single value, so
        // one call disables at most one system and gives it this one repair time.
        int repairTime = math.RandomNumber(1, 10);
        
        // Check if Any Ship Systems Were Damaged
        if (vessel == 3) {
            // A destroyed ship is skipped entirely, with no alert, speech or state change.
            if (!ds9.GetKilled()) {
                // The comparison is inclusive: with systemHit = 100, shields of exactly 100 cause
                // damage and 101 do not. Once a ship's shields have been set to 0, every later
                // call passes this test, because systemHit is never negative when the shield field
                // is non-negative.
                if (ds9.GetShields() <= systemHit) {
                    // Announce System Damage
                    audio.SoundPlay(15, false);
                    // Waits for sound 15 to finish while Application.DoEvents keeps pumping window
                    // messages. This keeps the alert, the ship name and the system speech in
                    // sequence instead of overlapping. Other event handlers can run during this
                    // wait, so game state may change before the method resumes.
                    while (audio.SoundPlaying(15)) {
                        Application.DoEvents();
                    }
                    
                    // Speaks the name of the hit ship after the alert and before the system
                    // announcement. This happens whether or not the drawn system has a branch.
                    SpeakName(vessel, false);
                    
                    // Phasers drop to 0 at once, and the ship gets the repair time through the Add
                    // form of the call.
                    if (system == phasers) {
                        ds9.SetPhasers(0);
                        // Uses the Add form of the repair-time call. Power, sensors and shields
                        // use the Set form.
                        ds9.AddPhaserRepairTime(repairTime);
                        
                        // Every speech below follows the same open, play, wait pattern. The wait
                        // loop keeps the next sound from starting until this one ends.
                        audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    // A launcher hit changes only the repair time. No launcher value is zeroed
                    // here.
                    if (system == launchers) {
                        ds9.AddLauncherRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A power hit also takes down phasers and shields. This ship has no warp or
                    // cloak call in this branch.
                    if (system == power) {
                        ds9.SetPhasers(0);
                        ds9.SetPower(0);
                        // Uses the Set form of the repair-time call, unlike the Add form used for
                        // phasers and launchers.
                        ds9.SetPowerRepairTime(repairTime);
                        ds9.SetShields(0);
                        
                        audio.SpeechOpen("System\\Power_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A sensor hit changes only the sensor repair time.
                    if (system == sensors) {
                        ds9.SetSensorRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // Zeroing shields means every later call for this ship meets the threshold
                    // test until its shields rise above systemHit again.
                    if (system == shields) {
                        ds9.SetShields(0);
                        ds9.SetShieldRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Shields_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                }
            }
        }
        // Ship 4 follows the same rules as ship 3, using the same sbShields threshold and the same
        // five systems.
        if (vessel == 4) {
            if (!mckinley.GetKilled()) {
                // Inclusive test against a quarter of sbShields, the same as ship 3.
                if (mckinley.GetShields() <= systemHit) {
                    // Announce System Damage
                    audio.SoundPlay(15, false);
                    while (audio.SoundPlaying(15)) {
                        Application.DoEvents();
                    }
                    
                    SpeakName(vessel, false);
                    
                    if (system == phasers) {
                        mckinley.SetPhasers(0);
                        mckinley.AddPhaserRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    // As for ship 3, only the launcher repair time changes.
                    if (system == launchers) {
                        mckinley.AddLauncherRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A power hit cascades to phasers and shields, with no warp change for this
                    // ship.
                    if (system == power) {
                        mckinley.SetPhasers(0);
                        mckinley.SetPower(0);
                        mckinley.SetPowerRepairTime(repairTime);
                        mckinley.SetShields(0);
                        
                        audio.SpeechOpen("System\\Power_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == sensors) {
                        mckinley.SetSensorRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A shield hit zeroes shields and sets the shield repair time.
                    if (system == shields) {
                        mckinley.SetShields(0);
                        mckinley.SetShieldRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Shields_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                }
            }
        }
        // Ship 5 has branches for all seven systems, including cloak and warp.
        if (vessel == 5) {
            if (!defiant.GetKilled()) {
                // Inclusive test against a quarter of fedShields.
                if (defiant.GetShields() <= systemHit) {
                    // Announce System Damage
                    audio.SoundPlay(15, false);
                    while (audio.SoundPlaying(15)) {
                        Application.DoEvents();
                    }
                    
                    SpeakName(vessel, false);
                    
                    // A cloak hit clears both the Game field dftCloak and the ship's own cloak
                    // flag, then gives the cloak repair time through the Add form.
                    if (system == cloak) {
                        // dftCloak is kept in step with defiant.SetCloak(false) here and in the
                        // power branch. Changing one without the other would leave the two cloak
                        // states disagreeing.
                        dftCloak = 0;
                        defiant.SetCloak(false);
                        defiant.AddCloakRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Cloak_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    if (system == phasers) {
                        defiant.SetPhasers(0);
                        defiant.AddPhaserRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    if (system == launchers) {
                        defiant.AddLauncherRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // This is the widest power cascade in the method: cloak, phasers, shields and
                    // warp all go down with power. Only the power repair time is set.
                    if (system == power) {
                        dftCloak = 0;
                        defiant.SetCloak(false);
                        defiant.SetPhasers(0);
                        defiant.SetPower(0);
                        defiant.SetPowerRepairTime(repairTime);
                        defiant.SetShields(0);
                        // Warp is zeroed by the power hit, but no warp repair time is set here.
                        // Only the power repair time is.
                        defiant.SetWarp(0);
                        
                        audio.SpeechOpen("System\\Power_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A sensor hit changes only the sensor repair time.
                    if (system == sensors) {
                        defiant.SetSensorRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == shields) {
                        defiant.SetShields(0);
                        defiant.SetShieldRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Shields_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A warp hit zeroes warp and sets its own repair time. This is separate from
                    // the power branch, which zeroes warp without a warp repair time.
                    if (system == warp) {
                        defiant.SetWarp(0);
                        defiant.SetWarpRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Warp_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                }
            }
        }
        // Ships 6 to 9 share this pattern: six branches from phasers to warp, and a power hit that
        // also zeroes warp.
        if (vessel == 6) {
            if (!enterprise.GetKilled()) {
                // Inclusive test against a quarter of fedShields, the same threshold as ship 5.
                if (enterprise.GetShields() <= systemHit) {
                    // Announce System Damage
                    audio.SoundPlay(15, false);
                    while (audio.SoundPlaying(15)) {
                        Application.DoEvents();
                    }
                    
                    SpeakName(vessel, false);
                    
                    if (system == phasers) {
                        enterprise.SetPhasers(0);
                        enterprise.AddPhaserRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    if (system == launchers) {
                        enterprise.AddLauncherRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A power hit zeroes phasers, power, shields and warp, and sets only the power
                    // repair time.
                    if (system == power) {
                        enterprise.SetPhasers(0);
                        enterprise.SetPower(0);
                        enterprise.SetPowerRepairTime(repairTime);
                        enterprise.SetShields(0);
                        enterprise.SetWarp(0);
                        
                        audio.SpeechOpen("System\\Power_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == sensors) {
                        enterprise.SetSensorRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == shields) {
                        enterprise.SetShields(0);
                        enterprise.SetShieldRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Shields_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // This branch can only be reached because ships 6 to 9 draw from the wider
                    // range.
                    if (system == warp) {
                        enterprise.SetWarp(0);
                        enterprise.SetWarpRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Warp_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                }
            }
        }
        // Ship 7 uses the same branches and cascades as ship 6.
        if (vessel == 7) {
            if (!monarchy.GetKilled()) {
                if (monarchy.GetShields() <= systemHit) {
                    // Announce System Damage
                    audio.SoundPlay(15, false);
                    while (audio.SoundPlaying(15)) {
                        Application.DoEvents();
                    }
                    
                    SpeakName(vessel, false);
                    
                    if (system == phasers) {
                        monarchy.SetPhasers(0);
                        monarchy.AddPhaserRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    if (system == launchers) {
                        monarchy.AddLauncherRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A power hit zeroes phasers, power, shields and warp. Only the power repair
                    // time is set.
                    if (system == power) {
                        monarchy.SetPhasers(0);
                        monarchy.SetPower(0);
                        monarchy.SetPowerRepairTime(repairTime);
                        monarchy.SetShields(0);
                        monarchy.SetWarp(0);

                        audio.SpeechOpen("System\\Power_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == sensors) {
                        monarchy.SetSensorRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == shields) {
                        monarchy.SetShields(0);
                        monarchy.SetShieldRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Shields_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A warp hit sets the warp repair time, unlike the power branch.
                    if (system == warp) {
                        monarchy.SetWarp(0);
                        monarchy.SetWarpRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Warp_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                }
            }
        }
        // Ship 8 uses the same branches and cascades as ship 6.
        if (vessel == 8) {
            if (!seleya.GetKilled()) {
                if (seleya.GetShields() <= systemHit) {
                    // Announce System Damage
                    audio.SoundPlay(15, false);
                    while (audio.SoundPlaying(15)) {
                        Application.DoEvents();
                    }
                    
                    SpeakName(vessel, false);
                    
                    if (system == phasers) {
                        seleya.SetPhasers(0);
                        seleya.AddPhaserRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    if (system == launchers) {
                        seleya.AddLauncherRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A power hit cascades to phasers, shields and warp.
                    if (system == power) {
                        seleya.SetPhasers(0);
                        seleya.SetPower(0);
                        seleya.SetPowerRepairTime(repairTime);
                        seleya.SetShields(0);
                        seleya.SetWarp(0);
                        
                        audio.SpeechOpen("System\\Power_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == sensors) {
                        seleya.SetSensorRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == shields) {
                        seleya.SetShields(0);
                        seleya.SetShieldRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Shields_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A warp hit zeroes warp and sets the warp repair time.
                    if (system == warp) {
                        seleya.SetWarp(0);
                        seleya.SetWarpRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Warp_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                }
            }
        }
        // Ship 9 is the last id with system damage. Any vessel value above 9 falls through with no
        // effect beyond the two pauses and draws.
        if (vessel == 9) {
            if (!sovereign.GetKilled()) {
                if (sovereign.GetShields() <= systemHit) {
                    // Announce System Damage
                    audio.SoundPlay(15, false);
                    while (audio.SoundPlaying(15)) {
                        Application.DoEvents();
                    }
                    
                    SpeakName(vessel, false);

                    if (system == phasers) {
                        sovereign.SetPhasers(0);
                        sovereign.AddPhaserRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }

                    if (system == launchers) {
                        sovereign.AddLauncherRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // A power hit cascades to phasers, shields and warp.
                    if (system == power) {
                        sovereign.SetPhasers(0);
                        sovereign.SetPower(0);
                        sovereign.SetPowerRepairTime(repairTime);
                        sovereign.SetShields(0);
                        sovereign.SetWarp(0);
                        
                        audio.SpeechOpen("System\\Power_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == sensors) {
                        sovereign.SetSensorRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    if (system == shields) {
                        sovereign.SetShields(0);
                        sovereign.SetShieldRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Shields_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                    
                    // The last branch. After it the method returns with the chosen system, if any,
                    // disabled.
                    if (system == warp) {
                        sovereign.SetWarp(0);
                        sovereign.SetWarpRepairTime(repairTime);
                        
                        audio.SpeechOpen("System\\Warp_Off_Line.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying()) {
                            Application.DoEvents();
                        }
                    }
                }   
            }
        }
    }
    /// <summary>
    /// Causes all of the four Federation ships, or enemy ships, to be damaged if another Federation ship or enemy ships are nearby and its 
    /// autodestruct sequence has been activated.
    /// </summary>
    /// <param name="ship">ship identification</param>
    /// <param name="hit">enemy or Federation's hit points</param>
    public void ArmFederationAutodestruct(int ship, float hit) {
        // Define Variables
        float power = 0;
        // range and power are overwritten for each target, so each check uses only its own
        // distance and never a previous target's.
        float range = 0;

        // The blast is scaled by experience before any distance is applied. For example, hit = 500
        // and experience = 2 give 1000.
        hit = hit * experience;
        
        // Holds the id of the ship currently being checked. It is passed to GetXState, GetZState
        // and the attack call.
        int otherShip = 0;
        
        // The blast centre is read once from the source ship. Every target is measured from this
        // same point.
        float xPosition = GetXState(ship);
        float zPosition = GetZState(ship);
        
        float otherXPosition = 0;
        float otherZPosition = 0;
        
        // Check Distance Between Two Ships
        otherShip = 3;
        // Each block reads the target's current X and Z positions fresh before measuring the
        // distance.
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        // Y is passed as 0 for both points, so the range is the distance on the X/Z plane only.
        // For example, points (0, 0) and (30, 40) give 50.
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        // Power falls off inversely with distance. With hit = 1000 and range 50 this gives 20, and
        // at range 100 it gives 10. If a target sits exactly on the source's X/Z position, range
        // is 0 and float division gives positive infinity, or NaN when hit is 0. For the source
        // ship itself, that value is computed but never used.
        power = hit / range;
        
        // The three tests run left to right and stop at the first failure. The source never
        // attacks itself, destroyed ships are skipped, and shortRange is inclusive, so a target
        // exactly at shortRange is hit.
        if (ship != 3 && !ds9.GetKilled() && range <= shortRange) {
            // Ids 3 to 9 are routed to AttackFederationVessel with the distance-scaled power.
            AttackFederationVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 4;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same check for ship 4, measured from the same blast centre.
        if (ship != 4 && !mckinley.GetKilled() && range <= shortRange) {
            AttackFederationVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 5;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        // Power is recomputed from this target's own range.
        power = hit / range;
        
        // Ship 5 is hit only when it is not the source, is alive and is within shortRange.
        if (ship != 5 && !defiant.GetKilled() && range <= shortRange) {
            AttackFederationVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 6;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same self, alive and range tests for ship 6.
        if (ship != 6 && !enterprise.GetKilled() && range <= shortRange) {
            AttackFederationVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 7;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 7.
        if (ship != 7 && !monarchy.GetKilled() && range <= shortRange) {
            AttackFederationVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 8;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 8.
        if (ship != 8 && !seleya.GetKilled() && range <= shortRange) {
            AttackFederationVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 9;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Ship 9 is the last id sent to AttackFederationVessel.
        if (ship != 9 && !sovereign.GetKilled() && range <= shortRange) {
            AttackFederationVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 10;
        // From id 10 onward, targets are routed to AttackEnemyVessel instead.
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Ship 10 uses the same self, alive and range tests as the Federation ids above.
        if (ship != 10 && !borg.GetKilled() && range <= shortRange) {
            // Enemy ids take the same distance-scaled power through AttackEnemyVessel.
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 12;
        // The checks go from 10 to 12. Ids 11, 19 and 27 are not checked in this method.
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 12 && !cardassia1.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 13;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        // Power is again the experience-scaled hit divided by this target's own range.
        power = hit / range;
        
        // Same self, alive and range tests for ship 13.
        if (ship != 13 && !cardassia2.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 14;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 14 && !kraxon.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 15;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 15.
        if (ship != 15 && !prakesh.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 16;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 16 && !ravinok.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 17;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 17.
        if (ship != 17 && !reklar.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 18;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 18 && !trager.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 20;
        // The checks skip from 18 to 20, as noted at the earlier gap.
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 20 && !qonos1.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 21;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 21.
        if (ship != 21 && !qonos2.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 22;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 22 && !bortas.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 23;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 23.
        if (ship != 23 && !drovna.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 24;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 24 && !quvat.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 25;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 25.
        if (ship != 25 && !tohkaht.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 26;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 26 && !vornak.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 28;
        // The checks skip from 26 to 28.
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 28 && !romulus1.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 29;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 29.
        if (ship != 29 && !romulus2.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 30;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 30 && !deranas.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 31;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 31.
        if (ship != 31 && !devoras.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 32;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        if (ship != 32 && !goraxus.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 33;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Same tests for ship 33.
        if (ship != 33 && !kazara.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
        
        // Check Distance Between Two Ships
        otherShip = 34;
        otherXPosition = GetXState(otherShip);
        otherZPosition = GetZState(otherShip);
        
        range = math.Distance(xPosition, 0, zPosition, otherXPosition, 0, 
            otherZPosition);
        
        power = hit / range;
        
        // Ship 34 is the last target checked. Every qualifying ship has been attacked by the time
        // the method returns, in id order, with Federation ids before enemy ids.
        if (ship != 34 && !terix.GetKilled() && range <= shortRange) {
            AttackEnemyVessel(otherShip, power);
        }
    }
}
}
