/*
 * Advances the Federation side by one turn. It counts down repair timers, moves ships, regenerates
 * power, moves power into phasers and shields, and parks destroyed vessels off the map.
 * UpdateFederationVessels is the per-turn entry point and fixes the order: movement spends power
 * before regeneration tops it up, and phaser and shield charging then draw on that topped-up
 * power. The state passed between steps lives on the vessel objects themselves, such as power,
 * warp, position and repair timers. Capacities come from form fields such as fedPower, sbShields
 * and dftPhasers. For power, phasers and shields, a repair timer that reaches zero unlocks
 * recharging in the same call.
 */
using System.Windows.Forms;

namespace OBNERIX
{
    public partial class Game : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only the defiant has a cloak timer handled here. While it is alive and the timer is
        /// positive, one turn is taken off and SpeakCloakRepairs is called with 5, the number the
        /// defiant passes to every Speak call in this class. A killed defiant's timer is left at
        /// its last value.
        /// </summary>
        public void UpdateFederationCloak()
        {
            if (!defiant.GetKilled() && defiant.GetCloakRepairTime() > 0)
            {
                defiant.SubtractCloakRepairTime(1);
                SpeakCloakRepairs(5);
            }
        }
        /// <summary>
        /// Undocks any ship that is docked while its docking target is killed. The target is an int
        /// handed to GetKilledState rather than a vessel reference. Only the five ships are
        /// checked; ds9 and mckinley are not. SetDocked(false) is the only change, so the stored
        /// target and the position are left as they were.
        /// </summary>
        public void UpdateFederationDockingPort()
        {
            int target = 0;
            target = defiant.GetTarget();
            // Both conditions are required: a ship that is not docked is left alone even if its
            // stored target has died.
            if (defiant.GetDocked() && GetKilledState(target))
                defiant.SetDocked(false);
            target = enterprise.GetTarget();
            if (enterprise.GetDocked() && GetKilledState(target))
                enterprise.SetDocked(false);
            target = monarchy.GetTarget();
            if (monarchy.GetDocked() && GetKilledState(target))
                monarchy.SetDocked(false);
            target = seleya.GetTarget();
            if (seleya.GetDocked() && GetKilledState(target))
                seleya.SetDocked(false);
            target = sovereign.GetTarget();
            if (sovereign.GetDocked() && GetKilledState(target))
                sovereign.SetDocked(false);
        }
        /// <summary>
        /// Moves every killed vessel, the two starbases included, to (-100, -100) on the X/Z plane.
        /// Live ships are clamped to 1..200 in UpdateFederationSector, so this point lies outside
        /// the area that movement can reach. It is written again on every call while the vessel
        /// stays killed. Only X and Z are set.
        /// </summary>
        public void UpdateFederationKilled()
        {
            if (ds9.GetKilled())
            {
                ds9.SetX(-100.0f);
                ds9.SetZ(-100.0f);
            }
            if (mckinley.GetKilled())
            {
                mckinley.SetX(-100.0f);
                mckinley.SetZ(-100.0f);
            }
            if (defiant.GetKilled())
            {
                defiant.SetX(-100.0f);
                defiant.SetZ(-100.0f);
            }
            if (enterprise.GetKilled())
            {
                enterprise.SetX(-100.0f);
                enterprise.SetZ(-100.0f);
            }
            if (monarchy.GetKilled())
            {
                monarchy.SetX(-100.0f);
                monarchy.SetZ(-100.0f);
            }
            if (seleya.GetKilled())
            {
                seleya.SetX(-100.0f);
                seleya.SetZ(-100.0f);
            }
            if (sovereign.GetKilled())
            {
                sovereign.SetX(-100.0f);
                sovereign.SetZ(-100.0f);
            }
        }
        /// <summary>
        /// Counts down launcher repair time for all seven vessels, one turn per call, and announces
        /// each repair that is still active. Only the timer changes here; nothing is recharged. A
        /// killed vessel's timer stays frozen at its last value.
        /// </summary>
        public void UpdateFederationLaunchers()
        {
            if (!ds9.GetKilled() && ds9.GetLauncherRepairTime() > 0)
            {
                ds9.SubtractLauncherRepairTime(1);
                // The number passed is fixed per vessel, running from 3 for ds9 to 9 for
                // sovereign. Each vessel uses the same number in every other Speak call.
                SpeakLauncherRepairs(3);
            }
            if (!mckinley.GetKilled() && mckinley.GetLauncherRepairTime() > 0)
            {
                mckinley.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(4);
            }
            if (!defiant.GetKilled() && defiant.GetLauncherRepairTime() > 0)
            {
                defiant.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(5);
            }
            if (!enterprise.GetKilled() && enterprise.GetLauncherRepairTime() > 0)
            {
                enterprise.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(6);
            }
            if (!monarchy.GetKilled() && monarchy.GetLauncherRepairTime() > 0)
            {
                monarchy.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(7);
            }
            if (!seleya.GetKilled() && seleya.GetLauncherRepairTime() > 0)
            {
                seleya.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(8);
            }
            if (!sovereign.GetKilled() && sovereign.GetLauncherRepairTime() > 0)
            {
                sovereign.SubtractLauncherRepairTime(1);
                SpeakLauncherRepairs(9);
            }
        }
        /// <summary>
        /// Each vessel goes through three steps. First its phaser repair timer counts down. Next it
        /// charges one step of power into phasers, but only if phasers are below capacity, both the
        /// phaser and power systems are repaired, and power exceeds the step. Last, phasers are
        /// clamped to capacity. Example with fedPhasers 100: the step is 10, so a ship at 95
        /// phasers and 50 power ends at 100 phasers and 40 power. The whole step is deducted before
        /// the clamp trims the surplus.
        /// </summary>
        public void UpdateFederationPhasers()
        {
            // The charge step is a tenth of the capacity of the vessel being processed. It is
            // recomputed before the defiant, which uses dftPhasers, and again before the
            // enterprise. The starbases and the other four ships use fedPhasers.
            float requirement = 0;
            requirement = 0.1f * fedPhasers;
            if (!ds9.GetKilled() && ds9.GetPhaserRepairTime() > 0)
            {
                ds9.SubtractPhaserRepairTime(1);
                SpeakPhaserRepairs(3);
            }
            // Power must strictly exceed the step, so a vessel holding exactly one step of power
            // does not charge. The repair timers are read after the countdown above, so a timer
            // that just went from 1 to 0 allows charging in this same call.
            if (!ds9.GetKilled() && ds9.GetPhasers() < fedPhasers && ds9.GetPhaserRepairTime() == 0 && ds9.GetPowerRepairTime() == 0 && ds9.GetPower() > requirement)
            {
                ds9.SubtractPower(requirement);
                ds9.AddPhasers(requirement);
            }
            // The clamp runs for killed vessels too. Any phaser value above capacity is trimmed,
            // whatever set it.
            if (ds9.GetPhasers() > fedPhasers)
            {
                ds9.SetPhasers(fedPhasers);
            }
            if (!mckinley.GetKilled() && mckinley.GetPhaserRepairTime() > 0)
            {
                mckinley.SubtractPhaserRepairTime(1);
                SpeakPhaserRepairs(4);
            }
            if (!mckinley.GetKilled() && mckinley.GetPhasers() < fedPhasers && mckinley.GetPhaserRepairTime() == 0 && mckinley.GetPowerRepairTime() == 0 && mckinley.GetPower() > requirement)
            {
                mckinley.SubtractPower(requirement);
                mckinley.AddPhasers(requirement);
            }
            if (mckinley.GetPhasers() > fedPhasers)
            {
                mckinley.SetPhasers(fedPhasers);
            }
            // The defiant's step and cap come from dftPhasers instead of fedPhasers.
            requirement = 0.1f * dftPhasers;
            if (!defiant.GetKilled() && defiant.GetPhaserRepairTime() > 0)
            {
                defiant.SubtractPhaserRepairTime(1);
                SpeakPhaserRepairs(5);
            }
            if (!defiant.GetKilled() && defiant.GetPhasers() < dftPhasers && defiant.GetPhaserRepairTime() == 0 && defiant.GetPowerRepairTime() == 0 && defiant.GetPower() > requirement)
            {
                defiant.SubtractPower(requirement);
                defiant.AddPhasers(requirement);
            }
            if (defiant.GetPhasers() > dftPhasers)
            {
                defiant.SetPhasers(dftPhasers);
            }
            // Restores the fedPhasers step for the enterprise, monarchy, seleya and sovereign.
            requirement = 0.1f * fedPhasers;
            if (!enterprise.GetKilled() && enterprise.GetPhaserRepairTime() > 0)
            {
                enterprise.SubtractPhaserRepairTime(1);
                SpeakPhaserRepairs(6);
            }
            if (!enterprise.GetKilled() && enterprise.GetPhasers() < fedPhasers && enterprise.GetPhaserRepairTime() == 0 && enterprise.GetPowerRepairTime() == 0 && enterprise.GetPower() > requirement)
            {
                enterprise.SubtractPower(requirement);
                enterprise.AddPhasers(requirement);
            }
            if (enterprise.GetPhasers() > fedPhasers)
            {
                enterprise.SetPhasers(fedPhasers);
            }
            if (!monarchy.GetKilled() && monarchy.GetPhaserRepairTime() > 0)
            {
                monarchy.SubtractPhaserRepairTime(1);
                SpeakPhaserRepairs(7);
            }
            if (!monarchy.GetKilled() && monarchy.GetPhasers() < fedPhasers && monarchy.GetPhaserRepairTime() == 0 && monarchy.GetPowerRepairTime() == 0 && monarchy.GetPower() > requirement)
            {
                monarchy.SubtractPower(requirement);
                monarchy.AddPhasers(requirement);
            }
            if (monarchy.GetPhasers() > fedPhasers)
            {
                monarchy.SetPhasers(fedPhasers);
            }
            if (!seleya.GetKilled() && seleya.GetPhaserRepairTime() > 0)
            {
                seleya.SubtractPhaserRepairTime(1);
                SpeakPhaserRepairs(8);
            }
            if (!seleya.GetKilled() && seleya.GetPhasers() < fedPhasers && seleya.GetPhaserRepairTime() == 0 && seleya.GetPowerRepairTime() == 0 && seleya.GetPower() > requirement)
            {
                seleya.SubtractPower(requirement);
                seleya.AddPhasers(requirement);
            }
            if (seleya.GetPhasers() > fedPhasers)
            {
                seleya.SetPhasers(fedPhasers);
            }
            if (!sovereign.GetKilled() && sovereign.GetPhaserRepairTime() > 0)
            {
                sovereign.SubtractPhaserRepairTime(1);
                SpeakPhaserRepairs(9);
            }
            if (!sovereign.GetKilled() && sovereign.GetPhasers() < fedPhasers && sovereign.GetPhaserRepairTime() == 0 && sovereign.GetPowerRepairTime() == 0 && sovereign.GetPower() > requirement)
            {
                sovereign.SubtractPower(requirement);
                sovereign.AddPhasers(requirement);
            }
            if (sovereign.GetPhasers() > fedPhasers)
            {
                sovereign.SetPhasers(fedPhasers);
            }
        }
        /// <summary>
        /// Regenerates power. Each living vessel whose power system is not under repair gains a
        /// fixed fraction of its capacity, and power is then clamped to capacity. Starbases gain a
        /// fifth of sbPower, and ships gain a quarter of their own capacity. Generation costs
        /// nothing, and a vessel already at or above capacity gains nothing.
        /// </summary>
        public void UpdateFederationPower()
        {
            float generated = 0;
            // Example: with sbPower 1000 a starbase gains 200 per turn. One at 900 reaches 1100
            // and is clamped back to 1000.
            generated = 0.2f * sbPower;
            if (!ds9.GetKilled() && ds9.GetPowerRepairTime() > 0)
            {
                ds9.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(3);
            }
            // This timer is read after the countdown above. A nonzero power repair time also
            // blocks phaser and shield charging in their own methods, so a damaged power system
            // stalls all three.
            if (!ds9.GetKilled() && ds9.GetPower() < sbPower && ds9.GetPowerRepairTime() == 0)
                ds9.AddPower(generated);
            if (ds9.GetPower() > sbPower)
            {
                ds9.SetPower(sbPower);
            }
            if (!mckinley.GetKilled() && mckinley.GetPowerRepairTime() > 0)
            {
                mckinley.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(4);
            }
            if (!mckinley.GetKilled() && mckinley.GetPower() < sbPower && mckinley.GetPowerRepairTime() == 0)
                mckinley.AddPower(generated);
            if (mckinley.GetPower() > sbPower)
            {
                mckinley.SetPower(sbPower);
            }
            // The defiant regenerates a quarter of dftPower per turn.
            generated = 0.25f * dftPower;
            if (!defiant.GetKilled() && defiant.GetPowerRepairTime() > 0)
            {
                defiant.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(5);
            }
            if (!defiant.GetKilled() && defiant.GetPower() < dftPower && defiant.GetPowerRepairTime() == 0)
                defiant.AddPower(generated);
            if (defiant.GetPower() > dftPower)
            {
                defiant.SetPower(dftPower);
            }
            // The remaining four ships share fedPower. The gain is computed once here and reused
            // for each of them.
            generated = 0.25f * fedPower;
            if (!enterprise.GetKilled() && enterprise.GetPowerRepairTime() > 0)
            {
                enterprise.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(6);
            }
            if (!enterprise.GetKilled() && enterprise.GetPower() < fedPower && enterprise.GetPowerRepairTime() == 0)
                enterprise.AddPower(generated);
            if (enterprise.GetPower() > fedPower)
            {
                enterprise.SetPower(fedPower);
            }
            if (!monarchy.GetKilled() && monarchy.GetPowerRepairTime() > 0)
            {
                monarchy.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(7);
            }
            if (!monarchy.GetKilled() && monarchy.GetPower() < fedPower && monarchy.GetPowerRepairTime() == 0)
                monarchy.AddPower(generated);
            if (monarchy.GetPower() > fedPower)
            {
                monarchy.SetPower(fedPower);
            }
            if (!seleya.GetKilled() && seleya.GetPowerRepairTime() > 0)
            {
                seleya.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(8);
            }
            if (!seleya.GetKilled() && seleya.GetPower() < fedPower && seleya.GetPowerRepairTime() == 0)
                seleya.AddPower(generated);
            if (seleya.GetPower() > fedPower)
            {
                seleya.SetPower(fedPower);
            }
            if (!sovereign.GetKilled() && sovereign.GetPowerRepairTime() > 0)
            {
                sovereign.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(9);
            }
            if (!sovereign.GetKilled() && sovereign.GetPower() < fedPower && sovereign.GetPowerRepairTime() == 0)
                sovereign.AddPower(generated);
            if (sovereign.GetPower() > fedPower)
            {
                sovereign.SetPower(fedPower);
            }
        }
        /// <summary>
        /// Moves each living ship, but not the starbases, along its course at its warp, costing 55
        /// power per warp factor per turn. If a ship cannot pay for its set warp, warp is cut to
        /// one below the whole number of factors it can afford. The reduced warp is stored back on
        /// the ship, so it stays reduced on later turns until something changes it. The new
        /// position comes from math.VectorX and math.VectorZ and is clamped to 1..200 on both axes.
        /// </summary>
        public void UpdateFederationSector()
        {
            // These locals are reused for every ship. Each block reassigns all of them before use,
            // so no value carries from one ship to the next.
            float course = 0;
            float required = 0;
            float warp = 0;
            float newX = 0;
            float newZ = 0;
            if (!defiant.GetKilled())
            {
                course = defiant.GetCourse();
                warp = defiant.GetWarp();
                required = warp * 55.0f;
                newX = defiant.GetX();
                newZ = defiant.GetZ();
                // Example: warp 5 needs 275. With 200 power, 200/55 is about 3.64, which is
                // truncated to 3 and reduced by one to warp 2. That costs 110 and leaves 90 power.
                if (defiant.GetPower() < required)
                {
                    warp = defiant.GetPower() / 55.0f;
                    // The cast truncates toward zero. With power below 55 this gives 0 - 1 = -1,
                    // which the next check turns into warp 0 at no cost. Power from 55 up to just
                    // under 110 gives warp 0 directly.
                    warp = (int)warp - 1;
                    required = 55.0f * warp;
                }
                // This also catches a negative warp set on the ship itself. Required is reset with
                // it, so a negative cost is never passed to SubtractPower.
                if (warp < 0)
                {
                    required = 0.0f;
                    warp = 0.0f;
                }
                // Power is deducted before the move. UpdateFederationPower runs after this method
                // in each turn, so the ship regenerates after spending.
                defiant.SubtractPower(required);
                defiant.SetWarp(warp);
                // VectorX and VectorZ receive the possibly reduced warp, not the value the ship
                // had set before this turn.
                newX = math.VectorX(course, newX, warp);
                newZ = math.VectorZ(course, newZ, warp);
                // Positions outside 1..200 are pinned to the edge rather than wrapped, so a ship
                // driving into a border stays on it.
                if (newX < 1.0f)
                    newX = 1.0f;
                if (newX > 200.0f)
                    newX = 200.0f;
                if (newZ < 1.0f)
                    newZ = 1.0f;
                if (newZ > 200.0f)
                    newZ = 200.0f;
                defiant.SetX(newX);
                defiant.SetZ(newZ);
            }
            if (!enterprise.GetKilled())
            {
                course = enterprise.GetCourse();
                warp = enterprise.GetWarp();
                required = warp * 55.0f;
                newX = enterprise.GetX();
                newZ = enterprise.GetZ();
                if (enterprise.GetPower() < required)
                {
                    warp = enterprise.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    required = 55.0f * warp;
                }
                if (warp < 0)
                {
                    required = 0.0f;
                    warp = 0.0f;
                }
                enterprise.SubtractPower(required);
                enterprise.SetWarp(warp);
                newX = math.VectorX(course, newX, warp);
                newZ = math.VectorZ(course, newZ, warp);
                if (newX < 1.0f)
                    newX = 1.0f;
                if (newX > 200.0f)
                    newX = 200.0f;
                if (newZ < 1.0f)
                    newZ = 1.0f;
                if (newZ > 200.0f)
                    newZ = 200.0f;
                enterprise.SetX(newX);
                enterprise.SetZ(newZ);
            }
            if (!monarchy.GetKilled())
            {
                course = monarchy.GetCourse();
                warp = monarchy.GetWarp();
                required = warp * 55.0f;
                newX = monarchy.GetX();
                newZ = monarchy.GetZ();
                if (monarchy.GetPower() < required)
                {
                    warp = monarchy.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    required = 55.0f * warp;
                }
                if (warp < 0)
                {
                    required = 0.0f;
                    warp = 0.0f;
                }
                monarchy.SubtractPower(required);
                monarchy.SetWarp(warp);
                newX = math.VectorX(course, newX, warp);
                newZ = math.VectorZ(course, newZ, warp);
                if (newX < 1.0f)
                    newX = 1.0f;
                if (newX > 200.0f)
                    newX = 200.0f;
                if (newZ < 1.0f)
                    newZ = 1.0f;
                if (newZ > 200.0f)
                    newZ = 200.0f;
                monarchy.SetX(newX);
                monarchy.SetZ(newZ);
            }
            if (!seleya.GetKilled())
            {
                course = seleya.GetCourse();
                warp = seleya.GetWarp();
                required = warp * 55.0f;
                newX = seleya.GetX();
                newZ = seleya.GetZ();
                if (seleya.GetPower() < required)
                {
                    warp = seleya.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    required = 55.0f * warp;
                }
                if (warp < 0)
                {
                    required = 0.0f;
                    warp = 0.0f;
                }
                seleya.SubtractPower(required);
                seleya.SetWarp(warp);
                newX = math.VectorX(course, newX, warp);
                newZ = math.VectorZ(course, newZ, warp);
                if (newX < 1.0f)
                    newX = 1.0f;
                if (newX > 200.0f)
                    newX = 200.0f;
                if (newZ < 1.0f)
                    newZ = 1.0f;
                if (newZ > 200.0f)
                    newZ = 200.0f;
                seleya.SetX(newX);
                seleya.SetZ(newZ);
            }
            if (!sovereign.GetKilled())
            {
                course = sovereign.GetCourse();
                warp = sovereign.GetWarp();
                required = warp * 55.0f;
                newX = sovereign.GetX();
                newZ = sovereign.GetZ();
                if (sovereign.GetPower() < required)
                {
                    warp = sovereign.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    required = 55.0f * warp;
                }
                if (warp < 0)
                {
                    required = 0.0f;
                    warp = 0.0f;
                }
                sovereign.SubtractPower(required);
                sovereign.SetWarp(warp);
                newX = math.VectorX(course, newX, warp);
                newZ = math.VectorZ(course, newZ, warp);
                if (newX < 1.0f)
                    newX = 1.0f;
                if (newX > 200.0f)
                    newX = 200.0f;
                if (newZ < 1.0f)
                    newZ = 1.0f;
                if (newZ > 200.0f)
                    newZ = 200.0f;
                sovereign.SetX(newX);
                sovereign.SetZ(newZ);
            }
        }
        /// <summary>
        /// Counts down sensor repair time for all seven vessels and announces each active repair.
        /// Nothing else about sensors changes here.
        /// </summary>
        public void UpdateFederationSensors()
        {
            if (!ds9.GetKilled() && ds9.GetSensorRepairTime() > 0)
            {
                ds9.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(3);
            }
            if (!mckinley.GetKilled() && mckinley.GetSensorRepairTime() > 0)
            {
                mckinley.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(4);
            }
            if (!defiant.GetKilled() && defiant.GetSensorRepairTime() > 0)
            {
                defiant.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(5);
            }
            if (!enterprise.GetKilled() && enterprise.GetSensorRepairTime() > 0)
            {
                enterprise.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(6);
            }
            if (!monarchy.GetKilled() && monarchy.GetSensorRepairTime() > 0)
            {
                monarchy.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(7);
            }
            if (!seleya.GetKilled() && seleya.GetSensorRepairTime() > 0)
            {
                seleya.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(8);
            }
            if (!sovereign.GetKilled() && sovereign.GetSensorRepairTime() > 0)
            {
                sovereign.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(9);
            }
        }
        /// <summary>
        /// Follows the same pattern as the phasers. The shield repair timer counts down first. One
        /// step of power then goes into shields if shields are below capacity, both the shield and
        /// power systems are repaired, and power exceeds the step. Finally shields are clamped.
        /// Starbases use sbShields; all five ships, the defiant included, use fedShields. Example:
        /// sbShields 500 gives a step of 50, so a starbase at 480 shields and 300 power ends at 500
        /// shields and 250 power.
        /// </summary>
        public void UpdateFederationShields()
        {
            float required = 0.0f;
            required = 0.1f * sbShields;
            if (!ds9.GetKilled() && ds9.GetShieldRepairTime() > 0)
            {
                ds9.SubtractShieldRepairTime(1);
                SpeakShieldRepairs(3);
            }
            // Charging is skipped entirely when power is at or below the step; a partial step is
            // never taken.
            if (!ds9.GetKilled() && ds9.GetShields() < sbShields && ds9.GetShieldRepairTime() == 0 && ds9.GetPowerRepairTime() == 0 && ds9.GetPower() > required)
            {
                ds9.SubtractPower(required);
                ds9.AddShields(required);
            }
            if (ds9.GetShields() > sbShields)
            {
                ds9.SetShields(sbShields);
            }
            if (!mckinley.GetKilled() && mckinley.GetShieldRepairTime() > 0)
            {
                mckinley.SubtractShieldRepairTime(1);
                SpeakShieldRepairs(4);
            }
            if (!mckinley.GetKilled() && mckinley.GetShields() < sbShields && mckinley.GetShieldRepairTime() == 0 && mckinley.GetPowerRepairTime() == 0 && mckinley.GetPower() > required)
            {
                mckinley.SubtractPower(required);
                mckinley.AddShields(required);
            }
            if (mckinley.GetShields() > sbShields)
            {
                mckinley.SetShields(sbShields);
            }
            // Switches to the ship capacity. This step is kept for all five ships that follow.
            required = 0.1f * fedShields;
            if (!defiant.GetKilled() && defiant.GetShieldRepairTime() > 0)
            {
                defiant.SubtractShieldRepairTime(1);
                SpeakShieldRepairs(5);
            }
            if (!defiant.GetKilled() && defiant.GetShields() < fedShields && defiant.GetShieldRepairTime() == 0 && defiant.GetPowerRepairTime() == 0 && defiant.GetPower() > required)
            {
                defiant.SubtractPower(required);
                defiant.AddShields(required);
            }
            if (defiant.GetShields() > fedShields)
            {
                defiant.SetShields(fedShields);
            }
            if (!enterprise.GetKilled() && enterprise.GetShieldRepairTime() > 0)
            {
                enterprise.SubtractShieldRepairTime(1);
                SpeakShieldRepairs(6);
            }
            if (!enterprise.GetKilled() && enterprise.GetShields() < fedShields && enterprise.GetShieldRepairTime() == 0 && enterprise.GetPowerRepairTime() == 0 && enterprise.GetPower() > required)
            {
                enterprise.SubtractPower(required);
                enterprise.AddShields(required);
            }
            if (enterprise.GetShields() > fedShields)
            {
                enterprise.SetShields(fedShields);
            }
            if (!monarchy.GetKilled() && monarchy.GetShieldRepairTime() > 0)
            {
                monarchy.SubtractShieldRepairTime(1);
                SpeakShieldRepairs(7);
            }
            if (!monarchy.GetKilled() && monarchy.GetShields() < fedShields && monarchy.GetShieldRepairTime() == 0 && monarchy.GetPowerRepairTime() == 0 && monarchy.GetPower() > required)
            {
                monarchy.SubtractPower(required);
                monarchy.AddShields(required);
            }
            if (monarchy.GetShields() > fedShields)
            {
                monarchy.SetShields(fedShields);
            }
            if (!seleya.GetKilled() && seleya.GetShieldRepairTime() > 0)
            {
                seleya.SubtractShieldRepairTime(1);
                SpeakShieldRepairs(8);
            }
            if (!seleya.GetKilled() && seleya.GetShields() < fedShields && seleya.GetShieldRepairTime() == 0 && seleya.GetPowerRepairTime() == 0 && seleya.GetPower() > required)
            {
                seleya.SubtractPower(required);
                seleya.AddShields(required);
            }
            if (seleya.GetShields() > fedShields)
            {
                seleya.SetShields(fedShields);
            }
            if (!sovereign.GetKilled() && sovereign.GetShieldRepairTime() > 0)
            {
                sovereign.SubtractShieldRepairTime(1);
                SpeakShieldRepairs(9);
            }
            if (!sovereign.GetKilled() && sovereign.GetShields() < fedShields && sovereign.GetShieldRepairTime() == 0 && sovereign.GetPowerRepairTime() == 0 && sovereign.GetPower() > required)
            {
                sovereign.SubtractPower(required);
                sovereign.AddShields(required);
            }
            if (sovereign.GetShields() > fedShields)
            {
                sovereign.SetShields(fedShields);
            }
        }
        /// <summary>
        /// Counts down warp repair for the five ships only; the starbases have no warp timer
        /// handled here. UpdateFederationSector reads only warp and power, so this timer does not
        /// itself stop movement.
        /// </summary>
        public void UpdateFederationWarp()
        {
            if (!defiant.GetKilled() && defiant.GetWarpRepairTime() > 0)
            {
                defiant.SubtractWarpRepairTime(1);
                SpeakWarpRepairs(5);
            }
            if (!enterprise.GetKilled() && enterprise.GetWarpRepairTime() > 0)
            {
                enterprise.SubtractWarpRepairTime(1);
                SpeakWarpRepairs(6);
            }
            if (!monarchy.GetKilled() && monarchy.GetWarpRepairTime() > 0)
            {
                monarchy.SubtractWarpRepairTime(1);
                SpeakWarpRepairs(7);
            }
            if (!seleya.GetKilled() && seleya.GetWarpRepairTime() > 0)
            {
                seleya.SubtractWarpRepairTime(1);
                SpeakWarpRepairs(8);
            }
            if (!sovereign.GetKilled() && sovereign.GetWarpRepairTime() > 0)
            {
                sovereign.SubtractWarpRepairTime(1);
                SpeakWarpRepairs(9);
            }
        }
        /// <summary>
        /// Runs one Federation turn, and the order of the calls matters. UpdateFederationAutopilot
        /// runs before UpdateFederationSector, so movement uses the course and warp left once it
        /// returns. Movement spends power before UpdateFederationPower regenerates it, and phasers
        /// and shields then charge from the regenerated power. UpdateFederationKilled runs last, so
        /// the off-map position is the final write to a killed vessel's coordinates each turn.
        /// </summary>
        public void UpdateFederationVessels()
        {
            UpdateFederationAutopilot();
            UpdateFederationCloak();
            UpdateFederationSector();
            UpdateFederationPower();
            UpdateFederationLaunchers();
            UpdateFederationPhasers();
            UpdateFederationSensors();
            UpdateFederationShields();
            UpdateFederationWarp();
            UpdateFederationKilled();
        }
    }
}
