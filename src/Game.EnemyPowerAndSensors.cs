/*
 * Runs three per-turn passes over the enemy ships, which are fields of Game: power repair and
 * recharge, movement, and sensor repair. UpdateEnemyPower counts down each living ship's power
 * repair timer and, once the timer is zero, adds a fixed share of the ship's class cap (borgPower,
 * csbPower, cdnPower, ksbPower, kgnPower, rsbPower, rmnPower) and clamps to that cap.
 * UpdateEnemySector spends 55 power per warp unit, lowers the warp when power is short, moves the
 * ship with the math helper and clamps its X and Z to a region. UpdateEnemySensors only counts
 * down sensor repair timers. Movement spends the power that recharge restores, so the order in
 * which a caller runs these passes changes how far a ship can move in a turn.
 */
using System.Media;
using System.Windows;
using System.Windows.Forms;

namespace OBNERIX
{
    public partial class Game : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles each living ship in a fixed order, three checks per ship: count down the power
        /// repair timer, recharge when the timer is zero and power is below the cap, then clamp to
        /// the cap. Ships are grouped by the cap field they share, and the recharge step is
        /// recomputed before each group. Each ship passes its own fixed number to
        /// SpeakPowerRepairs, and it passes the same number to SpeakSensorRepairs in
        /// UpdateEnemySensors.
        /// </summary>
        public void UpdateEnemyPower()
        {
            // Reassigned before each group of ships, so every block uses the rate of the most
            // recent assignment above it.
            float recharge = 0;

            // The borg step is a quarter of its cap, so a borg at zero power needs four recharge
            // passes to fill. For example, with borgPower 1000 each pass adds 250.
            recharge = 0.25f * borgPower;
            // Runs only while the timer is positive, so the speech call repeats on every pass
            // until repairs finish. Killed ships are skipped here and in the recharge check.
            if (borg.GetKilled() == false && borg.GetPowerRepairTime() > 0)
            {
                borg.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(10);
            }
            // Checked after the countdown, so a timer that falls from 1 to 0 in this pass lets the
            // ship recharge in the same pass. The strict less-than test means a ship already at
            // its cap gets nothing added.
            if (borg.GetKilled() == false && borg.GetPower() < borgPower && borg.GetPowerRepairTime() == 0)
            {
                borg.AddPower(recharge);
            }
            // The recharge adds a whole step without checking how much room is left, so this clamp
            // removes the overshoot. With a cap of 1000 and power at 900, the step of 250 gives
            // 1150, which is cut to 1000. The clamp has no killed check, so it also applies to
            // killed ships.
            if (borg.GetPower() > borgPower)
            {
                borg.SetPower(borgPower);
            }

            // The csb group recharges at a fifth of its cap, so it needs five passes from zero to
            // full, with the last one clamped. This value is shared by cardassia1 and cardassia2.
            recharge = 0.2f * csbPower;
            // Number 12 identifies cardassia1 to the speech routine. Like every block, this one
            // only touches this ship's own timer and power.
            if (cardassia1.GetKilled() == false && cardassia1.GetPowerRepairTime() > 0)
            {
                cardassia1.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(12);
            }
            // Compares against csbPower, the same cap used in the clamp just below, so recharge
            // and clamp agree on the ceiling.
            if (cardassia1.GetKilled() == false && cardassia1.GetPower() < csbPower && cardassia1.GetPowerRepairTime() == 0)
            {
                cardassia1.AddPower(recharge);
            }
            if (cardassia1.GetPower() > csbPower)
            {
                cardassia1.SetPower(csbPower);
            }

            // Uses the recharge value set for the csb group. If this block were moved below the
            // cdn assignment, cardassia2 would silently recharge at the cdn rate.
            if (cardassia2.GetKilled() == false && cardassia2.GetPowerRepairTime() > 0)
            {
                cardassia2.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(13);
            }
            if (cardassia2.GetKilled() == false && cardassia2.GetPower() < csbPower && cardassia2.GetPowerRepairTime() == 0)
            {
                cardassia2.AddPower(recharge);
            }
            if (cardassia2.GetPower() > csbPower)
            {
                cardassia2.SetPower(csbPower);
            }

            // Sets the cdn step to a quarter of cdnPower. kraxon, prakesh, ravinok, reklar and
            // trager all use it and are all capped at cdnPower.
            recharge = 0.25f * cdnPower;
            // kraxon reports with number 14. Its recharge waits until this countdown reaches zero.
            if (kraxon.GetKilled() == false && kraxon.GetPowerRepairTime() > 0)
            {
                kraxon.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(14);
            }
            // A ship under repair keeps its current power. It neither gains nor loses power in
            // this method until the timer reaches zero.
            if (kraxon.GetKilled() == false && kraxon.GetPower() < cdnPower && kraxon.GetPowerRepairTime() == 0)
            {
                kraxon.AddPower(recharge);
            }
            if (kraxon.GetPower() > cdnPower)
            {
                kraxon.SetPower(cdnPower);
            }

            // prakesh, number 15, follows the same three steps with the cdn step and cap.
            if (prakesh.GetKilled() == false && prakesh.GetPowerRepairTime() > 0)
            {
                prakesh.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(15);
            }
            if (prakesh.GetKilled() == false && prakesh.GetPower() < cdnPower && prakesh.GetPowerRepairTime() == 0)
            {
                prakesh.AddPower(recharge);
            }
            if (prakesh.GetPower() > cdnPower)
            {
                prakesh.SetPower(cdnPower);
            }

            // ravinok, number 16, same countdown, recharge and clamp as the other cdn ships.
            if (ravinok.GetKilled() == false && ravinok.GetPowerRepairTime() > 0)
            {
                ravinok.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(16);
            }
            if (ravinok.GetKilled() == false && ravinok.GetPower() < cdnPower && ravinok.GetPowerRepairTime() == 0)
            {
                ravinok.AddPower(recharge);
            }
            if (ravinok.GetPower() > cdnPower)
            {
                ravinok.SetPower(cdnPower);
            }

            // reklar, number 17, still uses the cdn step computed before kraxon's block.
            if (reklar.GetKilled() == false && reklar.GetPowerRepairTime() > 0)
            {
                reklar.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(17);
            }
            if (reklar.GetKilled() == false && reklar.GetPower() < cdnPower && reklar.GetPowerRepairTime() == 0)
            {
                reklar.AddPower(recharge);
            }
            if (reklar.GetPower() > cdnPower)
            {
                reklar.SetPower(cdnPower);
            }

            // trager, number 18, is the last ship to use the cdn step before it is replaced for
            // the ksb group.
            if (trager.GetKilled() == false && trager.GetPowerRepairTime() > 0)
            {
                trager.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(18);
            }
            if (trager.GetKilled() == false && trager.GetPower() < cdnPower && trager.GetPowerRepairTime() == 0)
            {
                trager.AddPower(recharge);
            }
            if (trager.GetPower() > cdnPower)
            {
                trager.SetPower(cdnPower);
            }

            // The ksb group recharges at a fifth of ksbPower. Only qonos1 and qonos2 use it.
            recharge = 0.2f * ksbPower;
            // qonos1 reports with number 20.
            if (qonos1.GetKilled() == false && qonos1.GetPowerRepairTime() > 0)
            {
                qonos1.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(20);
            }
            if (qonos1.GetKilled() == false && qonos1.GetPower() < ksbPower && qonos1.GetPowerRepairTime() == 0)
            {
                qonos1.AddPower(recharge);
            }
            if (qonos1.GetPower() > ksbPower)
            {
                qonos1.SetPower(ksbPower);
            }

            // qonos2 reports with number 21 and shares the ksb step and cap with qonos1.
            if (qonos2.GetKilled() == false && qonos2.GetPowerRepairTime() > 0)
            {
                qonos2.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(21);
            }
            if (qonos2.GetKilled() == false && qonos2.GetPower() < ksbPower && qonos2.GetPowerRepairTime() == 0)
            {
                qonos2.AddPower(recharge);
            }
            if (qonos2.GetPower() > ksbPower)
            {
                qonos2.SetPower(ksbPower);
            }

            // The kgn step is a quarter of kgnPower. It is shared by bortas, drovna, quvat,
            // tohkaht and vornak.
            recharge = 0.25f * kgnPower;
            // bortas, number 22. Its power cap is kgnPower in both the recharge test and the
            // clamp.
            if (bortas.GetKilled() == false && bortas.GetPowerRepairTime() > 0)
            {
                bortas.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(22);
            }
            if (bortas.GetKilled() == false && bortas.GetPower() < kgnPower && bortas.GetPowerRepairTime() == 0)
            {
                bortas.AddPower(recharge);
            }
            if (bortas.GetPower() > kgnPower)
            {
                bortas.SetPower(kgnPower);
            }

            // drovna, number 23, follows the same countdown, recharge and clamp as bortas.
            if (drovna.GetKilled() == false && drovna.GetPowerRepairTime() > 0)
            {
                drovna.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(23);
            }
            if (drovna.GetKilled() == false && drovna.GetPower() < kgnPower && drovna.GetPowerRepairTime() == 0)
            {
                drovna.AddPower(recharge);
            }
            if (drovna.GetPower() > kgnPower)
            {
                drovna.SetPower(kgnPower);
            }

            // quvat, number 24. Its movement region is limited in UpdateEnemySector, but its power
            // rules match the rest of the kgn group.
            if (quvat.GetKilled() == false && quvat.GetPowerRepairTime() > 0)
            {
                quvat.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(24);
            }
            if (quvat.GetKilled() == false && quvat.GetPower() < kgnPower && quvat.GetPowerRepairTime() == 0)
            {
                quvat.AddPower(recharge);
            }
            if (quvat.GetPower() > kgnPower)
            {
                quvat.SetPower(kgnPower);
            }

            // tohkaht, number 25, same kgn step and cap.
            if (tohkaht.GetKilled() == false && tohkaht.GetPowerRepairTime() > 0)
            {
                tohkaht.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(25);
            }
            if (tohkaht.GetKilled() == false && tohkaht.GetPower() < kgnPower && tohkaht.GetPowerRepairTime() == 0)
            {
                tohkaht.AddPower(recharge);
            }
            if (tohkaht.GetPower() > kgnPower)
            {
                tohkaht.SetPower(kgnPower);
            }

            // vornak, number 26, is the last ship to use the kgn step.
            if (vornak.GetKilled() == false && vornak.GetPowerRepairTime() > 0)
            {
                vornak.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(26);
            }
            if (vornak.GetKilled() == false && vornak.GetPower() < kgnPower && vornak.GetPowerRepairTime() == 0)
            {
                vornak.AddPower(recharge);
            }
            if (vornak.GetPower() > kgnPower)
            {
                vornak.SetPower(kgnPower);
            }

            // The rsb group recharges at a fifth of rsbPower. Only romulus1 and romulus2 use it.
            recharge = 0.2f * rsbPower;
            // romulus1 reports with number 28.
            if (romulus1.GetKilled() == false && romulus1.GetPowerRepairTime() > 0)
            {
                romulus1.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(28);
            }
            if (romulus1.GetKilled() == false && romulus1.GetPower() < rsbPower && romulus1.GetPowerRepairTime() == 0)
            {
                romulus1.AddPower(recharge);
            }
            if (romulus1.GetPower() > rsbPower)
            {
                romulus1.SetPower(rsbPower);
            }

            // romulus2 reports with number 29 and uses the same rsb step as romulus1.
            if (romulus2.GetKilled() == false && romulus2.GetPowerRepairTime() > 0)
            {
                romulus2.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(29);
            }
            if (romulus2.GetKilled() == false && romulus2.GetPower() < rsbPower && romulus2.GetPowerRepairTime() == 0)
            {
                romulus2.AddPower(recharge);
            }
            if (romulus2.GetPower() > rsbPower)
            {
                romulus2.SetPower(rsbPower);
            }

            // The rmn step is a quarter of rmnPower. It is shared by the last five ships: deranas,
            // devoras, goraxus, kazara and terix.
            recharge = 0.25f * rmnPower;
            // deranas, number 30.
            if (deranas.GetKilled() == false && deranas.GetPowerRepairTime() > 0)
            {
                deranas.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(30);
            }
            if (deranas.GetKilled() == false && deranas.GetPower() < rmnPower && deranas.GetPowerRepairTime() == 0)
            {
                deranas.AddPower(recharge);
            }
            if (deranas.GetPower() > rmnPower)
            {
                deranas.SetPower(rmnPower);
            }

            // devoras, number 31, same rmn step and cap.
            if (devoras.GetKilled() == false && devoras.GetPowerRepairTime() > 0)
            {
                devoras.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(31);
            }
            if (devoras.GetKilled() == false && devoras.GetPower() < rmnPower && devoras.GetPowerRepairTime() == 0)
            {
                devoras.AddPower(recharge);
            }
            if (devoras.GetPower() > rmnPower)
            {
                devoras.SetPower(rmnPower);
            }

            // goraxus, number 32.
            if (goraxus.GetKilled() == false && goraxus.GetPowerRepairTime() > 0)
            {
                goraxus.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(32);
            }
            if (goraxus.GetKilled() == false && goraxus.GetPower() < rmnPower && goraxus.GetPowerRepairTime() == 0)
            {
                goraxus.AddPower(recharge);
            }
            if (goraxus.GetPower() > rmnPower)
            {
                goraxus.SetPower(rmnPower);
            }

            // kazara, number 33.
            if (kazara.GetKilled() == false && kazara.GetPowerRepairTime() > 0)
            {
                kazara.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(33);
            }
            if (kazara.GetKilled() == false && kazara.GetPower() < rmnPower && kazara.GetPowerRepairTime() == 0)
            {
                kazara.AddPower(recharge);
            }
            if (kazara.GetPower() > rmnPower)
            {
                kazara.SetPower(rmnPower);
            }

            // terix, number 34, is the final block. Its clamp, like every clamp here, runs whether
            // or not the ship is killed.
            if (terix.GetKilled() == false && terix.GetPowerRepairTime() > 0)
            {
                terix.SubtractPowerRepairTime(1);
                SpeakPowerRepairs(34);
            }
            if (terix.GetKilled() == false && terix.GetPower() < rmnPower && terix.GetPowerRepairTime() == 0)
            {
                terix.AddPower(recharge);
            }
            if (terix.GetPower() > rmnPower)
            {
                terix.SetPower(rmnPower);
            }
        }

        /// <summary>
        /// Moves each living ship that has a block here, using its stored course and warp, and
        /// charges 55 power per warp unit. When power is short, warp is lowered and written back
        /// with SetWarp, so the lower warp carries into later turns. The new X and Z are clamped to
        /// a rectangle that is either the full 1..200 square or a sub-range for that ship.
        /// cardassia1, cardassia2, qonos1, qonos2, romulus1 and romulus2 have no block, so this
        /// method leaves their position, warp and power unchanged.
        /// </summary>
        public void UpdateEnemySector()
        {
            // All five locals are overwritten at the start of every ship block before they are
            // read, so values never carry from one ship to the next.
            float course = 0;
            float warp = 0;
            float powerCost = 0;
            float x = 0;
            float z = 0;

            // Killed ships are skipped entirely, keeping their last position, warp and power.
            if (borg.GetKilled() == false)
            {
                course = borg.GetCourse();
                warp = borg.GetWarp();
                // Cost grows linearly with warp. Warp 5 costs 275, and a fractional warp such as
                // 2.5 costs 137.5.
                powerCost = warp * 55.0f;
                x = borg.GetX();
                z = borg.GetZ();
                // The test is strict, so a ship with exactly enough power, such as 110 for warp 2,
                // moves at full warp and ends at zero power.
                if (borg.GetPower() < powerCost)
                {
                    warp = borg.GetPower() / 55.0f;
                    // Truncation gives the highest warp the power can pay for, and one more is
                    // then subtracted. For power 200 and warp 5: 200/55 is about 3.64, which
                    // truncates to 3, minus 1 gives warp 2 at a cost of 110. The ship is left with
                    // 90 power.
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                // Catches the case where power is below 55: 40/55 truncates to 0, minus 1 gives
                // -1. The ship then stays in place at no cost. It also catches a negative stored
                // warp, whose cost would otherwise be negative.
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                // Subtracts the possibly reduced cost and stores the possibly reduced warp before
                // moving, so the position update uses the warp that was actually paid for.
                borg.SubtractPower(powerCost);
                borg.SetWarp(warp);
                // Both coordinates are computed from the original X and Z and the final warp. With
                // warp 0 the ship is still passed through the clamps below.
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                // Clamps borg to the full 1..200 range on both axes. Each bound is checked
                // separately, so an out-of-range value is pinned to the nearest edge.
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                borg.SetX(x);
                borg.SetZ(z);
            }

            // kraxon runs the same power-limited move as borg, but its clamps keep it in a smaller
            // region.
            if (kraxon.GetKilled() == false)
            {
                course = kraxon.GetCourse();
                warp = kraxon.GetWarp();
                powerCost = warp * 55.0f;
                x = kraxon.GetX();
                z = kraxon.GetZ();
                // The same shortfall rule applies. Power below 55 leaves kraxon at warp 0 after
                // the negative check.
                if (kraxon.GetPower() < powerCost)
                {
                    warp = kraxon.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                kraxon.SubtractPower(powerCost);
                kraxon.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                // kraxon's X is held to 1..50, which is narrower than the full map.
                if (x > 50.0f)
                {
                    x = 50.0f;
                }
                // kraxon's Z is held to 101..200. A move that would carry it south of 101 stops at
                // 101.
                if (z < 101.0f)
                {
                    z = 101.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                kraxon.SetX(x);
                kraxon.SetZ(z);
            }

            // prakesh moves under the same cost rules and is clamped to the full 1..200 range.
            if (prakesh.GetKilled() == false)
            {
                course = prakesh.GetCourse();
                warp = prakesh.GetWarp();
                powerCost = warp * 55.0f;
                x = prakesh.GetX();
                z = prakesh.GetZ();
                // A ship that drops below 55 power stays still until UpdateEnemyPower recharges
                // it.
                if (prakesh.GetPower() < powerCost)
                {
                    warp = prakesh.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                prakesh.SubtractPower(powerCost);
                prakesh.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                prakesh.SetX(x);
                prakesh.SetZ(z);
            }

            // ravinok uses the same region as kraxon: X 1..50, Z 101..200.
            if (ravinok.GetKilled() == false)
            {
                course = ravinok.GetCourse();
                warp = ravinok.GetWarp();
                powerCost = warp * 55.0f;
                x = ravinok.GetX();
                z = ravinok.GetZ();
                if (ravinok.GetPower() < powerCost)
                {
                    warp = ravinok.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                ravinok.SubtractPower(powerCost);
                ravinok.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 50.0f)
                {
                    x = 50.0f;
                }
                // Pins ravinok to Z 101 when a move would take it lower.
                if (z < 101.0f)
                {
                    z = 101.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                ravinok.SetX(x);
                ravinok.SetZ(z);
            }

            // reklar moves under the same rules with the full 1..200 clamps.
            if (reklar.GetKilled() == false)
            {
                course = reklar.GetCourse();
                warp = reklar.GetWarp();
                powerCost = warp * 55.0f;
                x = reklar.GetX();
                z = reklar.GetZ();
                if (reklar.GetPower() < powerCost)
                {
                    warp = reklar.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                reklar.SubtractPower(powerCost);
                reklar.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                reklar.SetX(x);
                reklar.SetZ(z);
            }

            // trager also uses the full-range clamps.
            if (trager.GetKilled() == false)
            {
                course = trager.GetCourse();
                warp = trager.GetWarp();
                powerCost = warp * 55.0f;
                x = trager.GetX();
                z = trager.GetZ();
                if (trager.GetPower() < powerCost)
                {
                    // Because the reduced warp is saved with SetWarp, trager keeps the lower warp
                    // on later turns even after its power recovers.
                    warp = trager.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                trager.SubtractPower(powerCost);
                trager.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                trager.SetX(x);
                trager.SetZ(z);
            }

            // bortas moves with the full 1..200 clamps on both axes.
            if (bortas.GetKilled() == false)
            {
                course = bortas.GetCourse();
                warp = bortas.GetWarp();
                powerCost = warp * 55.0f;
                x = bortas.GetX();
                z = bortas.GetZ();
                if (bortas.GetPower() < powerCost)
                {
                    warp = bortas.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                bortas.SubtractPower(powerCost);
                bortas.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                bortas.SetX(x);
                bortas.SetZ(z);
            }

            // drovna follows the same cost, reduction and full-range clamp steps.
            if (drovna.GetKilled() == false)
            {
                course = drovna.GetCourse();
                warp = drovna.GetWarp();
                powerCost = warp * 55.0f;
                x = drovna.GetX();
                z = drovna.GetZ();
                if (drovna.GetPower() < powerCost)
                {
                    warp = drovna.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                drovna.SubtractPower(powerCost);
                drovna.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                drovna.SetX(x);
                drovna.SetZ(z);
            }

            // quvat's clamps differ from most ships: X 101..200 and Z 1..50.
            if (quvat.GetKilled() == false)
            {
                course = quvat.GetCourse();
                warp = quvat.GetWarp();
                powerCost = warp * 55.0f;
                x = quvat.GetX();
                z = quvat.GetZ();
                if (quvat.GetPower() < powerCost)
                {
                    warp = quvat.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                quvat.SubtractPower(powerCost);
                quvat.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                // The X lower bound is 101, not 1, so quvat cannot move below X 101.
                if (x < 101.0f)
                {
                    x = 101.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                // Caps quvat's Z at 50.
                if (z > 50.0f)
                {
                    z = 50.0f;
                }
                quvat.SetX(x);
                quvat.SetZ(z);
            }

            // tohkaht uses the full 1..200 range.
            if (tohkaht.GetKilled() == false)
            {
                course = tohkaht.GetCourse();
                warp = tohkaht.GetWarp();
                powerCost = warp * 55.0f;
                x = tohkaht.GetX();
                z = tohkaht.GetZ();
                if (tohkaht.GetPower() < powerCost)
                {
                    warp = tohkaht.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                tohkaht.SubtractPower(powerCost);
                tohkaht.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                tohkaht.SetX(x);
                tohkaht.SetZ(z);
            }

            // vornak shares quvat's region: X 101..200, Z 1..50.
            if (vornak.GetKilled() == false)
            {
                course = vornak.GetCourse();
                warp = vornak.GetWarp();
                powerCost = warp * 55.0f;
                x = vornak.GetX();
                z = vornak.GetZ();
                if (vornak.GetPower() < powerCost)
                {
                    warp = vornak.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                vornak.SubtractPower(powerCost);
                vornak.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                // Holds vornak's X at 101 or more.
                if (x < 101.0f)
                {
                    x = 101.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 50.0f)
                {
                    z = 50.0f;
                }
                vornak.SetX(x);
                vornak.SetZ(z);
            }

            // deranas uses the full 1..200 range.
            if (deranas.GetKilled() == false)
            {
                course = deranas.GetCourse();
                warp = deranas.GetWarp();
                powerCost = warp * 55.0f;
                x = deranas.GetX();
                z = deranas.GetZ();
                if (deranas.GetPower() < powerCost)
                {
                    warp = deranas.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                deranas.SubtractPower(powerCost);
                deranas.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                deranas.SetX(x);
                deranas.SetZ(z);
            }

            // devoras is clamped to X 101..200 and Z 101..200.
            if (devoras.GetKilled() == false)
            {
                course = devoras.GetCourse();
                warp = devoras.GetWarp();
                powerCost = warp * 55.0f;
                x = devoras.GetX();
                z = devoras.GetZ();
                if (devoras.GetPower() < powerCost)
                {
                    warp = devoras.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                devoras.SubtractPower(powerCost);
                devoras.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 101.0f)
                {
                    x = 101.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                // Holds devoras's Z at 101 or more.
                if (z < 101.0f)
                {
                    z = 101.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                devoras.SetX(x);
                devoras.SetZ(z);
            }

            // goraxus uses the full 1..200 range.
            if (goraxus.GetKilled() == false)
            {
                course = goraxus.GetCourse();
                warp = goraxus.GetWarp();
                powerCost = warp * 55.0f;
                x = goraxus.GetX();
                z = goraxus.GetZ();
                if (goraxus.GetPower() < powerCost)
                {
                    warp = goraxus.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                goraxus.SubtractPower(powerCost);
                goraxus.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                goraxus.SetX(x);
                goraxus.SetZ(z);
            }

            // kazara shares devoras's region, X and Z both 101..200.
            if (kazara.GetKilled() == false)
            {
                course = kazara.GetCourse();
                warp = kazara.GetWarp();
                powerCost = warp * 55.0f;
                x = kazara.GetX();
                z = kazara.GetZ();
                if (kazara.GetPower() < powerCost)
                {
                    warp = kazara.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                kazara.SubtractPower(powerCost);
                kazara.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 101.0f)
                {
                    x = 101.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 101.0f)
                {
                    z = 101.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                kazara.SetX(x);
                kazara.SetZ(z);
            }

            // terix, the last ship moved here, uses the full 1..200 range.
            if (terix.GetKilled() == false)
            {
                course = terix.GetCourse();
                warp = terix.GetWarp();
                powerCost = warp * 55.0f;
                x = terix.GetX();
                z = terix.GetZ();
                // Same shortfall rule as the other ships. For example, power 100 with warp 3 costs
                // 165; 100/55 truncates to 1, minus 1 gives warp 0, so terix stays put.
                if (terix.GetPower() < powerCost)
                {
                    warp = terix.GetPower() / 55.0f;
                    warp = (int)warp - 1;
                    powerCost = 55.0f * warp;
                }
                if (warp < 0)
                {
                    powerCost = 0;
                    warp = 0;
                }
                terix.SubtractPower(powerCost);
                terix.SetWarp(warp);
                x = math.VectorX(course, x, warp);
                z = math.VectorZ(course, z, warp);
                if (x < 1.0f)
                {
                    x = 1.0f;
                }
                if (x > 200.0f)
                {
                    x = 200.0f;
                }
                if (z < 1.0f)
                {
                    z = 1.0f;
                }
                if (z > 200.0f)
                {
                    z = 200.0f;
                }
                terix.SetX(x);
                terix.SetZ(z);
            }
        }

        /// <summary>
        /// Counts down the sensor repair timer of each living ship that still has one running,
        /// calling SpeakSensorRepairs with that ship's number on every pass. Nothing is recharged
        /// or clamped here. Unlike UpdateEnemySector, all twenty-one ships that UpdateEnemyPower
        /// handles are included.
        /// </summary>
        public void UpdateEnemySensors()
        {
            // The positive-timer test means a ship whose timer is already zero is neither
            // decremented nor announced.
            if (borg.GetKilled() == false && borg.GetSensorRepairTime() > 0)
            {
                borg.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(10);
            }

            // cardassia1 is covered here even though UpdateEnemySector does not move it.
            if (cardassia1.GetKilled() == false && cardassia1.GetSensorRepairTime() > 0)
            {
                cardassia1.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(12);
            }

            if (cardassia2.GetKilled() == false && cardassia2.GetSensorRepairTime() > 0)
            {
                cardassia2.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(13);
            }

            // kraxon, number 14. Its sensor and power timers run independently, so one can finish
            // while the other is still counting.
            if (kraxon.GetKilled() == false && kraxon.GetSensorRepairTime() > 0)
            {
                kraxon.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(14);
            }

            if (prakesh.GetKilled() == false && prakesh.GetSensorRepairTime() > 0)
            {
                prakesh.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(15);
            }

            if (ravinok.GetKilled() == false && ravinok.GetSensorRepairTime() > 0)
            {
                ravinok.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(16);
            }

            if (reklar.GetKilled() == false && reklar.GetSensorRepairTime() > 0)
            {
                reklar.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(17);
            }

            if (trager.GetKilled() == false && trager.GetSensorRepairTime() > 0)
            {
                trager.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(18);
            }

            // qonos1, number 20, matches the number it uses for power repairs.
            if (qonos1.GetKilled() == false && qonos1.GetSensorRepairTime() > 0)
            {
                qonos1.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(20);
            }

            if (qonos2.GetKilled() == false && qonos2.GetSensorRepairTime() > 0)
            {
                qonos2.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(21);
            }

            if (bortas.GetKilled() == false && bortas.GetSensorRepairTime() > 0)
            {
                bortas.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(22);
            }

            if (drovna.GetKilled() == false && drovna.GetSensorRepairTime() > 0)
            {
                drovna.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(23);
            }

            if (quvat.GetKilled() == false && quvat.GetSensorRepairTime() > 0)
            {
                quvat.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(24);
            }

            if (tohkaht.GetKilled() == false && tohkaht.GetSensorRepairTime() > 0)
            {
                tohkaht.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(25);
            }

            if (vornak.GetKilled() == false && vornak.GetSensorRepairTime() > 0)
            {
                vornak.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(26);
            }

            // romulus1, number 28, like the other starbase-named ships, gets sensor countdowns
            // here.
            if (romulus1.GetKilled() == false && romulus1.GetSensorRepairTime() > 0)
            {
                romulus1.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(28);
            }

            if (romulus2.GetKilled() == false && romulus2.GetSensorRepairTime() > 0)
            {
                romulus2.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(29);
            }

            if (deranas.GetKilled() == false && deranas.GetSensorRepairTime() > 0)
            {
                deranas.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(30);
            }

            if (devoras.GetKilled() == false && devoras.GetSensorRepairTime() > 0)
            {
                devoras.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(31);
            }

            if (goraxus.GetKilled() == false && goraxus.GetSensorRepairTime() > 0)
            {
                goraxus.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(32);
            }

            if (kazara.GetKilled() == false && kazara.GetSensorRepairTime() > 0)
            {
                kazara.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(33);
            }

            // terix, number 34, is the last sensor check.
            if (terix.GetKilled() == false && terix.GetSensorRepairTime() > 0)
            {
                terix.SubtractSensorRepairTime(1);
                SpeakSensorRepairs(34);
            }
        }
    }
}
