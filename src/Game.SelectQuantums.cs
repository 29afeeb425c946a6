/*
 * Loads quantum torpedo volleys into free launch slots and assigns phaser targets for whichever
 * ship the `player` number selects. Each of the numbers 3 to 9 maps to one ship object, and both
 * methods repeat the same block once per ship. Each block first reads that ship's state through
 * its getters, then writes at most one of five numbered slots with its setters. When an action
 * can't go ahead, `screen` is set to 7 and a spoken status clip plays; the method waits for the
 * clip to finish before it continues. `SelectQuantums` always ends with `ExitScreen`.
 * `TargetPhasers` ends with either `OpenScreen(19)` or `ExitScreen`.
 */
using System.Windows.Forms;

namespace OBNERIX
{
    public partial class Game : Form
    {
        /// <summary>
        /// Loads one volley of up to `shot` torpedoes into the first empty quantum slot of the
        /// current player's ship, then always closes the screen. First come three independent
        /// warnings: no torpedoes, launchers under repair and power under repair. More than one of
        /// them can play in sequence on a single call. The load runs only when none of them apply.
        /// A `player` value outside 3 to 9 matches no block, so the call only reaches `ExitScreen`.
        /// </summary>
        public void SelectQuantums(int shot)
        {
            // Cursor over the five quantum slots, numbered from 1. It moves forward only past
            // slots whose stored shot is nonzero. It stops on the first empty slot and is never
            // advanced after a load, so each call fills at most one slot.
            int slot = 1;

            // Out of torpedoes. This check and the two repair checks below are separate `if`
            // statements rather than an else-chain, so a ship that is empty and also has its
            // launchers under repair hears both clips, one after the other.
            if (player == 3 && ds9.GetQuantums() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                // `SpeechPlay` returns while the clip is still playing, so this loop keeps pumping
                // Windows messages until it ends. The form stays responsive, and the next clip or
                // the final `ExitScreen` waits its turn. Other UI event handlers can run during
                // this wait.
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Any repair time above zero counts as off line. Only exactly zero lets the load
            // branch below run.
            if (player == 3 && ds9.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // The third independent warning. The power clip plays even when one of the warnings
            // above has already played on this call.
            if (player == 3 && ds9.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // This guard is the exact complement of the three warnings above, so on a given call
            // for this ship, either one or more warnings play or a load happens, never both.
            if (player == 3 && ds9.GetQuantums() > 0 && ds9.GetLauncherRepairTime() == 0 && ds9.GetPowerRepairTime() == 0)
            {
                // Clamps the requested volley to the torpedoes in stock by counting down one at a
                // time. With 3 torpedoes left and `shot` = 5, the loop runs twice and loads 3,
                // leaving stock at 0. When `shot` already fits, the loop body never runs.
                for (; ds9.GetQuantums() < shot;)
                    shot--;
                // Each slot has a pair of tests. The first skips past it when it is occupied, and
                // the second fills it when it is empty. The skip must come before the fill for the
                // same slot so the cursor can reach the next slot's pair.
                if (slot == 1 && ds9.GetQuantumShot1() != 0)
                    slot++;
                if (slot == 1 && ds9.GetQuantumShot1() == 0)
                {
                    // Stock is reduced before the slot is written, both by the clamped `shot`, so
                    // torpedoes that were taken out equal torpedoes that were loaded.
                    ds9.SubtractQuantums(shot);
                    ds9.SetQuantumShot1(shot);
                }
                // Reached only when slot 1 held a nonzero shot. If slot 1 was just filled, `slot`
                // is still 1 and this test and every later one fail, so no second slot is loaded.
                if (slot == 2 && ds9.GetQuantumShot2() != 0)
                    slot++;
                if (slot == 2 && ds9.GetQuantumShot2() == 0)
                {
                    ds9.SubtractQuantums(shot);
                    ds9.SetQuantumShot2(shot);
                }
                // With slots 1 and 2 occupied, the cursor arrives here as 3. For example, stored
                // shots of 2 and 4 in slots 1 and 2 send this call's volley into slot 3.
                if (slot == 3 && ds9.GetQuantumShot3() != 0)
                    slot++;
                if (slot == 3 && ds9.GetQuantumShot3() == 0)
                {
                    ds9.SubtractQuantums(shot);
                    ds9.SetQuantumShot3(shot);
                }
                // The same skip-or-fill step for the fourth slot. The cursor is 4 only if slots 1
                // to 3 all hold nonzero shots.
                if (slot == 4 && ds9.GetQuantumShot4() != 0)
                    slot++;
                if (slot == 4 && ds9.GetQuantumShot4() == 0)
                {
                    ds9.SubtractQuantums(shot);
                    ds9.SetQuantumShot4(shot);
                }
                // If slot 5 is also occupied, `slot` becomes 6 and nothing is loaded. Stock is
                // left untouched and no clip plays, and the method goes straight on to
                // `ExitScreen`.
                if (slot == 5 && ds9.GetQuantumShot5() != 0)
                    slot++;
                if (slot == 5 && ds9.GetQuantumShot5() == 0)
                {
                    ds9.SubtractQuantums(shot);
                    ds9.SetQuantumShot5(shot);
                }
            }
            // The same sequence for player 4's ship: three independent spoken warnings, then a
            // guarded load.
            if (player == 4 && mckinley.GetQuantums() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Launcher repair for player 4. As with the other ships, the clip plays whether or not
            // the torpedo warning above played.
            if (player == 4 && mckinley.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Power repair for player 4. A positive repair time here is enough to block the load
            // below.
            if (player == 4 && mckinley.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // The load branch for player 4. It runs only when stock is positive and both repair
            // times are exactly zero.
            if (player == 4 && mckinley.GetQuantums() > 0 && mckinley.GetLauncherRepairTime() == 0 && mckinley.GetPowerRepairTime() == 0)
            {
                // Same clamp: with stock 1 and a request of 3, `shot` drops to 1 before any slot
                // is touched.
                for (; mckinley.GetQuantums() < shot;)
                    shot--;
                // The first-empty-slot scan for player 4. Occupancy means a nonzero stored shot.
                if (slot == 1 && mckinley.GetQuantumShot1() != 0)
                    slot++;
                if (slot == 1 && mckinley.GetQuantumShot1() == 0)
                {
                    mckinley.SubtractQuantums(shot);
                    mckinley.SetQuantumShot1(shot);
                }
                if (slot == 2 && mckinley.GetQuantumShot2() != 0)
                    slot++;
                if (slot == 2 && mckinley.GetQuantumShot2() == 0)
                {
                    mckinley.SubtractQuantums(shot);
                    mckinley.SetQuantumShot2(shot);
                }
                if (slot == 3 && mckinley.GetQuantumShot3() != 0)
                    slot++;
                if (slot == 3 && mckinley.GetQuantumShot3() == 0)
                {
                    mckinley.SubtractQuantums(shot);
                    mckinley.SetQuantumShot3(shot);
                }
                if (slot == 4 && mckinley.GetQuantumShot4() != 0)
                    slot++;
                if (slot == 4 && mckinley.GetQuantumShot4() == 0)
                {
                    mckinley.SubtractQuantums(shot);
                    mckinley.SetQuantumShot4(shot);
                }
                // Last slot for player 4. If it is full, the cursor passes 5 and the call loads
                // nothing.
                if (slot == 5 && mckinley.GetQuantumShot5() != 0)
                    slot++;
                if (slot == 5 && mckinley.GetQuantumShot5() == 0)
                {
                    mckinley.SubtractQuantums(shot);
                    mckinley.SetQuantumShot5(shot);
                }
            }
            // The same sequence for player 5's ship. Its own stock and repair timers are checked,
            // independent of every other ship's.
            if (player == 5 && defiant.GetQuantums() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Launcher repair warning for player 5.
            if (player == 5 && defiant.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Power repair warning for player 5.
            if (player == 5 && defiant.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // The load guard for player 5. Zero stock or any nonzero repair time skips the whole
            // scan.
            if (player == 5 && defiant.GetQuantums() > 0 && defiant.GetLauncherRepairTime() == 0 && defiant.GetPowerRepairTime() == 0)
            {
                // Clamp before loading. A request of 2 against stock 7 passes through unchanged,
                // because the loop only ever lowers `shot`.
                for (; defiant.GetQuantums() < shot;)
                    shot--;
                // Slot scan for player 5. Only a nonzero value in a slot makes the cursor step
                // past it.
                if (slot == 1 && defiant.GetQuantumShot1() != 0)
                    slot++;
                if (slot == 1 && defiant.GetQuantumShot1() == 0)
                {
                    defiant.SubtractQuantums(shot);
                    defiant.SetQuantumShot1(shot);
                }
                if (slot == 2 && defiant.GetQuantumShot2() != 0)
                    slot++;
                if (slot == 2 && defiant.GetQuantumShot2() == 0)
                {
                    defiant.SubtractQuantums(shot);
                    defiant.SetQuantumShot2(shot);
                }
                if (slot == 3 && defiant.GetQuantumShot3() != 0)
                    slot++;
                if (slot == 3 && defiant.GetQuantumShot3() == 0)
                {
                    defiant.SubtractQuantums(shot);
                    defiant.SetQuantumShot3(shot);
                }
                if (slot == 4 && defiant.GetQuantumShot4() != 0)
                    slot++;
                if (slot == 4 && defiant.GetQuantumShot4() == 0)
                {
                    defiant.SubtractQuantums(shot);
                    defiant.SetQuantumShot4(shot);
                }
                // Fifth and final slot for player 5. The cursor can't go past 6, because nothing
                // below reads it.
                if (slot == 5 && defiant.GetQuantumShot5() != 0)
                    slot++;
                if (slot == 5 && defiant.GetQuantumShot5() == 0)
                {
                    defiant.SubtractQuantums(shot);
                    defiant.SetQuantumShot5(shot);
                }
            }
            // The same sequence for player 6's ship.
            if (player == 6 && enterprise.GetQuantums() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Launcher repair warning for player 6.
            if (player == 6 && enterprise.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Power repair warning for player 6.
            if (player == 6 && enterprise.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // The load guard for player 6. It is the complement of the three warnings just above.
            if (player == 6 && enterprise.GetQuantums() > 0 && enterprise.GetLauncherRepairTime() == 0 && enterprise.GetPowerRepairTime() == 0)
            {
                // Clamp the volley to player 6's stock. The count of torpedoes loaded is never
                // more than the count available.
                for (; enterprise.GetQuantums() < shot;)
                    shot--;
                // Scan player 6's five slots in order. The first zero slot receives the volley.
                if (slot == 1 && enterprise.GetQuantumShot1() != 0)
                    slot++;
                if (slot == 1 && enterprise.GetQuantumShot1() == 0)
                {
                    enterprise.SubtractQuantums(shot);
                    enterprise.SetQuantumShot1(shot);
                }
                if (slot == 2 && enterprise.GetQuantumShot2() != 0)
                    slot++;
                if (slot == 2 && enterprise.GetQuantumShot2() == 0)
                {
                    enterprise.SubtractQuantums(shot);
                    enterprise.SetQuantumShot2(shot);
                }
                if (slot == 3 && enterprise.GetQuantumShot3() != 0)
                    slot++;
                if (slot == 3 && enterprise.GetQuantumShot3() == 0)
                {
                    enterprise.SubtractQuantums(shot);
                    enterprise.SetQuantumShot3(shot);
                }
                if (slot == 4 && enterprise.GetQuantumShot4() != 0)
                    slot++;
                if (slot == 4 && enterprise.GetQuantumShot4() == 0)
                {
                    enterprise.SubtractQuantums(shot);
                    enterprise.SetQuantumShot4(shot);
                }
                // Player 6's last slot. If all five are occupied, the request is dropped without a
                // clip.
                if (slot == 5 && enterprise.GetQuantumShot5() != 0)
                    slot++;
                if (slot == 5 && enterprise.GetQuantumShot5() == 0)
                {
                    enterprise.SubtractQuantums(shot);
                    enterprise.SetQuantumShot5(shot);
                }
            }
            // The same sequence for player 7's ship.
            if (player == 7 && monarchy.GetQuantums() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Launcher repair warning for player 7.
            if (player == 7 && monarchy.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Power repair warning for player 7.
            if (player == 7 && monarchy.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // The load guard for player 7.
            if (player == 7 && monarchy.GetQuantums() > 0 && monarchy.GetLauncherRepairTime() == 0 && monarchy.GetPowerRepairTime() == 0)
            {
                // Clamp the volley. With stock 4 and a request of 6, the loop runs twice and loads
                // 4.
                for (; monarchy.GetQuantums() < shot;)
                    shot--;
                // Scan player 7's slots from 1 to 5. A filled slot holds the cursor in place and
                // ends the scan.
                if (slot == 1 && monarchy.GetQuantumShot1() != 0)
                    slot++;
                if (slot == 1 && monarchy.GetQuantumShot1() == 0)
                {
                    monarchy.SubtractQuantums(shot);
                    monarchy.SetQuantumShot1(shot);
                }
                if (slot == 2 && monarchy.GetQuantumShot2() != 0)
                    slot++;
                if (slot == 2 && monarchy.GetQuantumShot2() == 0)
                {
                    monarchy.SubtractQuantums(shot);
                    monarchy.SetQuantumShot2(shot);
                }
                if (slot == 3 && monarchy.GetQuantumShot3() != 0)
                    slot++;
                if (slot == 3 && monarchy.GetQuantumShot3() == 0)
                {
                    monarchy.SubtractQuantums(shot);
                    monarchy.SetQuantumShot3(shot);
                }
                if (slot == 4 && monarchy.GetQuantumShot4() != 0)
                    slot++;
                if (slot == 4 && monarchy.GetQuantumShot4() == 0)
                {
                    monarchy.SubtractQuantums(shot);
                    monarchy.SetQuantumShot4(shot);
                }
                // Player 7's last slot.
                if (slot == 5 && monarchy.GetQuantumShot5() != 0)
                    slot++;
                if (slot == 5 && monarchy.GetQuantumShot5() == 0)
                {
                    monarchy.SubtractQuantums(shot);
                    monarchy.SetQuantumShot5(shot);
                }
            }
            // The same sequence for player 8's ship.
            if (player == 8 && seleya.GetQuantums() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Launcher repair warning for player 8.
            if (player == 8 && seleya.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Power repair warning for player 8.
            if (player == 8 && seleya.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // The load guard for player 8.
            if (player == 8 && seleya.GetQuantums() > 0 && seleya.GetLauncherRepairTime() == 0 && seleya.GetPowerRepairTime() == 0)
            {
                // Clamp the volley to player 8's stock.
                for (; seleya.GetQuantums() < shot;)
                    shot--;
                // Scan player 8's slots. The skip-then-fill order per slot is what carries the
                // cursor forward.
                if (slot == 1 && seleya.GetQuantumShot1() != 0)
                    slot++;
                if (slot == 1 && seleya.GetQuantumShot1() == 0)
                {
                    seleya.SubtractQuantums(shot);
                    seleya.SetQuantumShot1(shot);
                }
                if (slot == 2 && seleya.GetQuantumShot2() != 0)
                    slot++;
                if (slot == 2 && seleya.GetQuantumShot2() == 0)
                {
                    seleya.SubtractQuantums(shot);
                    seleya.SetQuantumShot2(shot);
                }
                if (slot == 3 && seleya.GetQuantumShot3() != 0)
                    slot++;
                if (slot == 3 && seleya.GetQuantumShot3() == 0)
                {
                    seleya.SubtractQuantums(shot);
                    seleya.SetQuantumShot3(shot);
                }
                if (slot == 4 && seleya.GetQuantumShot4() != 0)
                    slot++;
                if (slot == 4 && seleya.GetQuantumShot4() == 0)
                {
                    seleya.SubtractQuantums(shot);
                    seleya.SetQuantumShot4(shot);
                }
                // Player 8's last slot.
                if (slot == 5 && seleya.GetQuantumShot5() != 0)
                    slot++;
                if (slot == 5 && seleya.GetQuantumShot5() == 0)
                {
                    seleya.SubtractQuantums(shot);
                    seleya.SetQuantumShot5(shot);
                }
            }
            // The same sequence for player 9's ship, the last mapped player number.
            if (player == 9 && sovereign.GetQuantums() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Launcher repair warning for player 9.
            if (player == 9 && sovereign.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // Power repair warning for player 9.
            if (player == 9 && sovereign.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                    Application.DoEvents();
            }
            // The load guard for player 9.
            if (player == 9 && sovereign.GetQuantums() > 0 && sovereign.GetLauncherRepairTime() == 0 && sovereign.GetPowerRepairTime() == 0)
            {
                // Clamp the volley to player 9's stock.
                for (; sovereign.GetQuantums() < shot;)
                    shot--;
                // Scan player 9's slots for the first zero entry.
                if (slot == 1 && sovereign.GetQuantumShot1() != 0)
                    slot++;
                if (slot == 1 && sovereign.GetQuantumShot1() == 0)
                {
                    sovereign.SubtractQuantums(shot);
                    sovereign.SetQuantumShot1(shot);
                }
                if (slot == 2 && sovereign.GetQuantumShot2() != 0)
                    slot++;
                if (slot == 2 && sovereign.GetQuantumShot2() == 0)
                {
                    sovereign.SubtractQuantums(shot);
                    sovereign.SetQuantumShot2(shot);
                }
                if (slot == 3 && sovereign.GetQuantumShot3() != 0)
                    slot++;
                if (slot == 3 && sovereign.GetQuantumShot3() == 0)
                {
                    sovereign.SubtractQuantums(shot);
                    sovereign.SetQuantumShot3(shot);
                }
                if (slot == 4 && sovereign.GetQuantumShot4() != 0)
                    slot++;
                if (slot == 4 && sovereign.GetQuantumShot4() == 0)
                {
                    sovereign.SubtractQuantums(shot);
                    sovereign.SetQuantumShot4(shot);
                }
                // Player 9's last slot.
                if (slot == 5 && sovereign.GetQuantumShot5() != 0)
                    slot++;
                if (slot == 5 && sovereign.GetQuantumShot5() == 0)
                {
                    sovereign.SubtractQuantums(shot);
                    sovereign.SetQuantumShot5(shot);
                }
            }

            // Runs on every path: after warnings, after a load, when every slot was full, and when
            // `player` matched no ship.
            ExitScreen();
        }

        /// <summary>
        /// Records `ship` as a phaser target in the first empty target slot of the current player's
        /// ship. If a slot is free, the method opens screen 19 and does not call `ExitScreen`. If
        /// all five slots are occupied, it plays the unavailable clip and then calls `ExitScreen`.
        /// Unlike the torpedo path, no repair time or stock is checked here. A `player` value
        /// outside 3 to 9 does nothing at all.
        /// </summary>
        public void TargetPhasers(int ship)
        {
            // Same cursor scheme as the torpedo slots. A zero target means the slot is empty, and
            // the cursor is not advanced after an assignment, so at most one slot is written per
            // call.
            int slot = 1;

            // Player 3's five phaser target slots.
            if (player == 3)
            {
                // Skip slot 1 if it already holds a target. Nothing here compares against `ship`,
                // so the same ship number can end up in several slots over repeated calls.
                if (slot == 1 && ds9.GetPhaserTarget1() != 0)
                    slot++;
                if (slot == 1 && ds9.GetPhaserTarget1() == 0)
                {
                    ds9.SetPhaserTarget1(ship);
                    // After the assignment, `slot` stays 1, so every later slot test fails and the
                    // full-slots block below does not run. Screen 19 is the only follow-up.
                    OpenScreen(19);
                }
                // Reached only when slot 1 was occupied. For example, with targets already in
                // slots 1 and 2, the cursor reaches 3 and `ship` goes there.
                if (slot == 2 && ds9.GetPhaserTarget2() != 0)
                    slot++;
                if (slot == 2 && ds9.GetPhaserTarget2() == 0)
                {
                    ds9.SetPhaserTarget2(ship);
                    OpenScreen(19);
                }
                if (slot == 3 && ds9.GetPhaserTarget3() != 0)
                    slot++;
                if (slot == 3 && ds9.GetPhaserTarget3() == 0)
                {
                    ds9.SetPhaserTarget3(ship);
                    OpenScreen(19);
                }
                if (slot == 4 && ds9.GetPhaserTarget4() != 0)
                    slot++;
                if (slot == 4 && ds9.GetPhaserTarget4() == 0)
                {
                    ds9.SetPhaserTarget4(ship);
                    OpenScreen(19);
                }
                if (slot == 5 && ds9.GetPhaserTarget5() != 0)
                    slot++;
                if (slot == 5 && ds9.GetPhaserTarget5() == 0)
                {
                    ds9.SetPhaserTarget5(ship);
                    OpenScreen(19);
                }
                // `slot` exceeds 5 only when all five targets were nonzero, because each skip adds
                // exactly one. The request is refused with a spoken clip.
                if (slot > 5)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Unavailable.wav");
                    audio.SpeechPlay();
                    // Wait for the clip while pumping UI messages, as in the torpedo warnings, so
                    // `ExitScreen` runs only after playback ends.
                    while (audio.SpeechPlaying())
                        Application.DoEvents();
                    // `ExitScreen` on this failure path only. The success paths leave through
                    // `OpenScreen(19)`.
                    ExitScreen();
                }
            }
            // Player 4's target slots, handled the same way.
            if (player == 4)
            {
                if (slot == 1 && mckinley.GetPhaserTarget1() != 0)
                    slot++;
                if (slot == 1 && mckinley.GetPhaserTarget1() == 0)
                {
                    mckinley.SetPhaserTarget1(ship);
                    OpenScreen(19);
                }
                if (slot == 2 && mckinley.GetPhaserTarget2() != 0)
                    slot++;
                if (slot == 2 && mckinley.GetPhaserTarget2() == 0)
                {
                    mckinley.SetPhaserTarget2(ship);
                    OpenScreen(19);
                }
                if (slot == 3 && mckinley.GetPhaserTarget3() != 0)
                    slot++;
                if (slot == 3 && mckinley.GetPhaserTarget3() == 0)
                {
                    mckinley.SetPhaserTarget3(ship);
                    OpenScreen(19);
                }
                if (slot == 4 && mckinley.GetPhaserTarget4() != 0)
                    slot++;
                if (slot == 4 && mckinley.GetPhaserTarget4() == 0)
                {
                    mckinley.SetPhaserTarget4(ship);
                    OpenScreen(19);
                }
                if (slot == 5 && mckinley.GetPhaserTarget5() != 0)
                    slot++;
                if (slot == 5 && mckinley.GetPhaserTarget5() == 0)
                {
                    mckinley.SetPhaserTarget5(ship);
                    OpenScreen(19);
                }
                // All five of player 4's targets are occupied.
                if (slot > 5)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Unavailable.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                        Application.DoEvents();
                    ExitScreen();
                }
            }
            // Player 5's target slots.
            if (player == 5)
            {
                if (slot == 1 && defiant.GetPhaserTarget1() != 0)
                    slot++;
                if (slot == 1 && defiant.GetPhaserTarget1() == 0)
                {
                    defiant.SetPhaserTarget1(ship);
                    OpenScreen(19);
                }
                if (slot == 2 && defiant.GetPhaserTarget2() != 0)
                    slot++;
                if (slot == 2 && defiant.GetPhaserTarget2() == 0)
                {
                    defiant.SetPhaserTarget2(ship);
                    OpenScreen(19);
                }
                if (slot == 3 && defiant.GetPhaserTarget3() != 0)
                    slot++;
                if (slot == 3 && defiant.GetPhaserTarget3() == 0)
                {
                    defiant.SetPhaserTarget3(ship);
                    OpenScreen(19);
                }
                if (slot == 4 && defiant.GetPhaserTarget4() != 0)
                    slot++;
                if (slot == 4 && defiant.GetPhaserTarget4() == 0)
                {
                    defiant.SetPhaserTarget4(ship);
                    OpenScreen(19);
                }
                if (slot == 5 && defiant.GetPhaserTarget5() != 0)
                    slot++;
                if (slot == 5 && defiant.GetPhaserTarget5() == 0)
                {
                    defiant.SetPhaserTarget5(ship);
                    OpenScreen(19);
                }
                // All five of player 5's targets are occupied.
                if (slot > 5)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Unavailable.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                        Application.DoEvents();
                    ExitScreen();
                }
            }
            // Player 6's target slots.
            if (player == 6)
            {
                if (slot == 1 && enterprise.GetPhaserTarget1() != 0)
                    slot++;
                if (slot == 1 && enterprise.GetPhaserTarget1() == 0)
                {
                    enterprise.SetPhaserTarget1(ship);
                    OpenScreen(19);
                }
                if (slot == 2 && enterprise.GetPhaserTarget2() != 0)
                    slot++;
                if (slot == 2 && enterprise.GetPhaserTarget2() == 0)
                {
                    enterprise.SetPhaserTarget2(ship);
                    OpenScreen(19);
                }
                if (slot == 3 && enterprise.GetPhaserTarget3() != 0)
                    slot++;
                if (slot == 3 && enterprise.GetPhaserTarget3() == 0)
                {
                    enterprise.SetPhaserTarget3(ship);
                    OpenScreen(19);
                }
                if (slot == 4 && enterprise.GetPhaserTarget4() != 0)
                    slot++;
                if (slot == 4 && enterprise.GetPhaserTarget4() == 0)
                {
                    enterprise.SetPhaserTarget4(ship);
                    OpenScreen(19);
                }
                if (slot == 5 && enterprise.GetPhaserTarget5() != 0)
                    slot++;
                if (slot == 5 && enterprise.GetPhaserTarget5() == 0)
                {
                    enterprise.SetPhaserTarget5(ship);
                    OpenScreen(19);
                }
                // All five of player 6's targets are occupied.
                if (slot > 5)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Unavailable.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                        Application.DoEvents();
                    ExitScreen();
                }
            }
            // Player 7's target slots.
            if (player == 7)
            {
                if (slot == 1 && monarchy.GetPhaserTarget1() != 0)
                    slot++;
                if (slot == 1 && monarchy.GetPhaserTarget1() == 0)
                {
                    monarchy.SetPhaserTarget1(ship);
                    OpenScreen(19);
                }
                if (slot == 2 && monarchy.GetPhaserTarget2() != 0)
                    slot++;
                if (slot == 2 && monarchy.GetPhaserTarget2() == 0)
                {
                    monarchy.SetPhaserTarget2(ship);
                    OpenScreen(19);
                }
                if (slot == 3 && monarchy.GetPhaserTarget3() != 0)
                    slot++;
                if (slot == 3 && monarchy.GetPhaserTarget3() == 0)
                {
                    monarchy.SetPhaserTarget3(ship);
                    OpenScreen(19);
                }
                if (slot == 4 && monarchy.GetPhaserTarget4() != 0)
                    slot++;
                if (slot == 4 && monarchy.GetPhaserTarget4() == 0)
                {
                    monarchy.SetPhaserTarget4(ship);
                    OpenScreen(19);
                }
                if (slot == 5 && monarchy.GetPhaserTarget5() != 0)
                    slot++;
                if (slot == 5 && monarchy.GetPhaserTarget5() == 0)
                {
                    monarchy.SetPhaserTarget5(ship);
                    OpenScreen(19);
                }
                // All five of player 7's targets are occupied.
                if (slot > 5)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Unavailable.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                        Application.DoEvents();
                    ExitScreen();
                }
            }
            // Player 8's target slots.
            if (player == 8)
            {
                if (slot == 1 && seleya.GetPhaserTarget1() != 0)
                    slot++;
                if (slot == 1 && seleya.GetPhaserTarget1() == 0)
                {
                    seleya.SetPhaserTarget1(ship);
                    OpenScreen(19);
                }
                if (slot == 2 && seleya.GetPhaserTarget2() != 0)
                    slot++;
                if (slot == 2 && seleya.GetPhaserTarget2() == 0)
                {
                    seleya.SetPhaserTarget2(ship);
                    OpenScreen(19);
                }
                if (slot == 3 && seleya.GetPhaserTarget3() != 0)
                    slot++;
                if (slot == 3 && seleya.GetPhaserTarget3() == 0)
                {
                    seleya.SetPhaserTarget3(ship);
                    OpenScreen(19);
                }
                if (slot == 4 && seleya.GetPhaserTarget4() != 0)
                    slot++;
                if (slot == 4 && seleya.GetPhaserTarget4() == 0)
                {
                    seleya.SetPhaserTarget4(ship);
                    OpenScreen(19);
                }
                if (slot == 5 && seleya.GetPhaserTarget5() != 0)
                    slot++;
                if (slot == 5 && seleya.GetPhaserTarget5() == 0)
                {
                    seleya.SetPhaserTarget5(ship);
                    OpenScreen(19);
                }
                // All five of player 8's targets are occupied.
                if (slot > 5)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Unavailable.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                        Application.DoEvents();
                    ExitScreen();
                }
            }
            // Player 9's target slots, the last mapped player number. Other values fall through
            // with no effect.
            if (player == 9)
            {
                if (slot == 1 && sovereign.GetPhaserTarget1() != 0)
                    slot++;
                if (slot == 1 && sovereign.GetPhaserTarget1() == 0)
                {
                    sovereign.SetPhaserTarget1(ship);
                    OpenScreen(19);
                }
                if (slot == 2 && sovereign.GetPhaserTarget2() != 0)
                    slot++;
                if (slot == 2 && sovereign.GetPhaserTarget2() == 0)
                {
                    sovereign.SetPhaserTarget2(ship);
                    OpenScreen(19);
                }
                if (slot == 3 && sovereign.GetPhaserTarget3() != 0)
                    slot++;
                if (slot == 3 && sovereign.GetPhaserTarget3() == 0)
                {
                    sovereign.SetPhaserTarget3(ship);
                    OpenScreen(19);
                }
                if (slot == 4 && sovereign.GetPhaserTarget4() != 0)
                    slot++;
                if (slot == 4 && sovereign.GetPhaserTarget4() == 0)
                {
                    sovereign.SetPhaserTarget4(ship);
                    OpenScreen(19);
                }
                if (slot == 5 && sovereign.GetPhaserTarget5() != 0)
                    slot++;
                if (slot == 5 && sovereign.GetPhaserTarget5() == 0)
                {
                    sovereign.SetPhaserTarget5(ship);
                    OpenScreen(19);
                }
                // All five of player 9's targets are occupied, so the unavailable clip plays and
                // the screen closes.
                if (slot > 5)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Unavailable.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                        Application.DoEvents();
                    ExitScreen();
                }
            }
        }
    }
}
