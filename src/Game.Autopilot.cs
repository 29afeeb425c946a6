/*
 * Steers each of five ships, by fixed index 5 to 9, toward its chosen target whenever autopilot is
 * engaged, one ship after another with the same pattern. For each living ship on autopilot, a dead
 * or cloaked target cancels autopilot with a spoken notice. Otherwise the ship's course is pointed
 * at the target, and the flat X–Z distance to the target sets its warp. Targets 3 and 4 and the
 * other four ships are docked with when closer than 1, while targets 35 to 38 only stop the ship
 * on arrival. Sounds and speech are awaited with DoEvents loops, so the method does not return
 * until every announcement ends.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
    public partial class Game : System.Windows.Forms.Form
    {


        /// <summary>
        /// Ships are handled in the fixed order 5, 6, 7, 8, 9. Docking also edits the partner ship,
        /// so a docking made in an earlier block has already changed a later ship's docked flag,
        /// target and warp before that ship's own block reads them in the same call.
        /// </summary>
        public void UpdateFederationAutopilot()
        {

            // These locals are shared by all five blocks. The timer, position and distance values
            // are only refreshed inside a block that passes its autopilot test. PlayerWarp first
            // holds a distance and only afterwards a warp value.
            float PlayerCourse = 0;
            int PowerRepairTime = 0;
            float PlayerWarp = 0, PlayerX = 0, PlayerZ = 0, TargetX = 0, TargetZ = 0;
            int PlayerIndex = 0;
            int TargetIndex = 0, WarpRepairTime = 0;
            // 5 is the defiant's index, used here for GetXState, GetZState and SpeakName, and by
            // the other blocks when they dock with it.
            PlayerIndex = 5;
            TargetIndex = defiant.GetTarget();
            // A living ship on autopilot whose target is dead gets autopilot off and target 0,
            // then SpeakName and the autopilot-off clip play while the loop pumps messages until
            // SpeechPlaying is false. Running this before the cloak check matters. With autopilot
            // already off, the cloak check below fails, so a target that is both dead and cloaked
            // produces one notice, not two.
            if (defiant.GetAutopilot() == true && defiant.GetKilled() == false && GetKilledState(TargetIndex) == true) { defiant.SetAutopilot(false); defiant.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            // A cloaked target cancels the autopilot exactly as a dead one does, with the same
            // reset and clip. The position block below is then skipped because autopilot is off.
            if (defiant.GetAutopilot() == true && defiant.GetKilled() == false && GetCloakState(TargetIndex) == true) { defiant.SetAutopilot(false); defiant.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            // Reached only when both checks left autopilot on. A destroyed ship is skipped
            // entirely and keeps its autopilot flag. TargetIndex still holds the value read before
            // the checks.
            if (defiant.GetAutopilot() == true && defiant.GetKilled() == false)
            {
                // A nonzero power or warp repair timer blocks every warp change below, but the
                // course is still updated. A ship under repair therefore turns toward its target
                // without its warp being changed here.
                PowerRepairTime = defiant.GetPowerRepairTime();
                WarpRepairTime = defiant.GetWarpRepairTime();
                PlayerX = GetXState(PlayerIndex);
                PlayerZ = GetZState(PlayerIndex);
                TargetX = GetXState(TargetIndex);
                TargetZ = GetZState(TargetIndex);
                // Direction and Distance are given only X and Z, and Distance receives 0 for both
                // third coordinates, so height plays no part.
                PlayerCourse = math.Direction(PlayerX, PlayerZ, TargetX, TargetZ);
                // The distance is stored as PlayerWarp because the branches below turn it into the
                // warp, either directly or less 0.5.
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, TargetX, TargetZ, 0f);
                defiant.SetCourse(PlayerCourse);
                // Target 3 closer than 1 docks the defiant. dftCloak and its cloak are cleared,
                // autopilot is turned off, docked is set and warp is zeroed before any sound, so
                // the state is final even while the method waits. Sound 13 is placed at the origin
                // and awaited. Then SpeakName for the ship, the docked-with clip and SpeakName for
                // the target play in turn, each finishing before the next starts.
                if (TargetIndex == 3 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                // From 1 to 9 inclusive, with no repairs pending, warp is the distance minus 0.5.
                // A distance of 4.2 gives warp 3.7, and exactly 1.0 gives 0.5, so the ship slows
                // as it closes. Past 9, none of these branches touches the warp, which stays as it
                // was. Under 1, the docking branch above has already run instead.
                if (TargetIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                // Target 4 follows the same rule as target 3. Neither of them has a partner whose
                // state is changed on docking.
                if (TargetIndex == 4 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                // Docking with ship 6 also sets that ship docked, points its target at 5 and
                // zeroes its warp, so both sides record the pairing. Its autopilot flag is not
                // touched here. The enterprise block runs later in this call and reads that new
                // target.
                if (TargetIndex == 6 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); enterprise.SetDocked(true); enterprise.SetTarget(PlayerIndex); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 6 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                // Ships 7, 8 and 9 are docked with in the same way, and each partner receives
                // target 5.
                if (TargetIndex == 7 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); monarchy.SetDocked(true); monarchy.SetTarget(PlayerIndex); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 7 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                if (TargetIndex == 8 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); seleya.SetDocked(true); seleya.SetTarget(PlayerIndex); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 8 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                if (TargetIndex == 9 && PlayerWarp < 1f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); sovereign.SetDocked(true); sovereign.SetTarget(PlayerIndex); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 9 && PlayerWarp >= 1f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                // Targets 35 to 38 never dock and play no sound. The ship stops only when the
                // distance is exactly 0. Otherwise, within 9 and with no repairs pending, warp is
                // set to the full distance without the 0.5 offset, so 4.2 gives warp 4.2 and 0.5
                // gives warp 0.5 rather than a stop.
                if (TargetIndex == 37 && PlayerWarp == 0f) { defiant.SetAutopilot(false); defiant.SetWarp(0f); }
                if (TargetIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { defiant.SetWarp(PlayerWarp); }
                if (TargetIndex == 35 && PlayerWarp == 0f) { defiant.SetAutopilot(false); defiant.SetWarp(0f); }
                if (TargetIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { defiant.SetWarp(PlayerWarp); }
                if (TargetIndex == 36 && PlayerWarp == 0f) { defiant.SetAutopilot(false); defiant.SetWarp(0f); }
                if (TargetIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { defiant.SetWarp(PlayerWarp); }
                if (TargetIndex == 38 && PlayerWarp == 0f) { defiant.SetAutopilot(false); defiant.SetWarp(0f); }
                // Any target index not listed, such as 0 or the defiant's own 5, matches none of
                // these branches, so only the course set above changes.
                if (TargetIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { defiant.SetWarp(PlayerWarp); }
            }

            // The enterprise at index 6 follows the same steps. Its docking branches leave cloak
            // state alone, since only the defiant block touches dftCloak and SetCloak.
            PlayerIndex = 6;
            TargetIndex = enterprise.GetTarget();
            // If the defiant block just docked with the enterprise, its target now reads as 5, and
            // this check tests the defiant.
            if (enterprise.GetAutopilot() == true && enterprise.GetKilled() == false && GetKilledState(TargetIndex) == true) { enterprise.SetAutopilot(false); enterprise.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (enterprise.GetAutopilot() == true && enterprise.GetKilled() == false && GetCloakState(TargetIndex) == true) { enterprise.SetAutopilot(false); enterprise.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (enterprise.GetAutopilot() == true && enterprise.GetKilled() == false)
            {
                // Timers are read fresh for this ship, replacing the defiant's values left in the
                // shared locals.
                PowerRepairTime = enterprise.GetPowerRepairTime();
                WarpRepairTime = enterprise.GetWarpRepairTime();
                PlayerX = GetXState(PlayerIndex);
                PlayerZ = GetZState(PlayerIndex);
                TargetX = GetXState(TargetIndex);
                TargetZ = GetZState(TargetIndex);
                PlayerCourse = math.Direction(PlayerX, PlayerZ, TargetX, TargetZ);
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, TargetX, TargetZ, 0f);
                // The course is set on every call while autopilot is on, even when no warp branch
                // fires, so the heading follows the target's current position.
                enterprise.SetCourse(PlayerCourse);

                // With the distance under 1, the approach test on the next line cannot also pass,
                // so a ship either docks or sets warp in one call, never both.
                if (TargetIndex == 3 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                if (TargetIndex == 4 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                // Target 5 docks with the defiant, which is given target 6 and zero warp. Index 6
                // is the one ship number absent from this list, so an enterprise aimed at itself
                // only has its course set.
                if (TargetIndex == 5 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); defiant.SetDocked(true); defiant.SetTarget(PlayerIndex); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 5 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                // Docking with the monarchy gives it target 6. The monarchy block runs next in
                // this call and reads that target through GetTarget.
                if (TargetIndex == 7 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); monarchy.SetDocked(true); monarchy.SetTarget(PlayerIndex); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 7 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                if (TargetIndex == 8 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); seleya.SetDocked(true); seleya.SetTarget(PlayerIndex); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 8 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                if (TargetIndex == 9 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); sovereign.SetDocked(true); sovereign.SetTarget(PlayerIndex); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 9 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                // The same arrival rule for targets 35 to 38 applies here. A distance of 7.5 sets
                // warp 7.5, while 9.5 leaves the warp unchanged.
                if (TargetIndex == 37 && PlayerWarp == 0f) { enterprise.SetAutopilot(false); enterprise.SetWarp(0f); }
                if (TargetIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { enterprise.SetWarp(PlayerWarp); }
                if (TargetIndex == 35 && PlayerWarp == 0f) { enterprise.SetAutopilot(false); enterprise.SetWarp(0f); }
                if (TargetIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { enterprise.SetWarp(PlayerWarp); }
                if (TargetIndex == 36 && PlayerWarp == 0f) { enterprise.SetAutopilot(false); enterprise.SetWarp(0f); }
                if (TargetIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { enterprise.SetWarp(PlayerWarp); }
                if (TargetIndex == 38 && PlayerWarp == 0f) { enterprise.SetAutopilot(false); enterprise.SetWarp(0f); }
                if (TargetIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { enterprise.SetWarp(PlayerWarp); }

            }
            // The monarchy at index 7. A docking by the defiant or enterprise earlier in this call
            // may already have set its target to 5 or 6.
            PlayerIndex = 7;
            TargetIndex = monarchy.GetTarget();
            if (monarchy.GetAutopilot() == true && monarchy.GetKilled() == false && GetKilledState(TargetIndex) == true) { monarchy.SetAutopilot(false); monarchy.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (monarchy.GetAutopilot() == true && monarchy.GetKilled() == false && GetCloakState(TargetIndex) == true) { monarchy.SetAutopilot(false); monarchy.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (monarchy.GetAutopilot() == true && monarchy.GetKilled() == false)
            {
                PowerRepairTime = monarchy.GetPowerRepairTime();
                WarpRepairTime = monarchy.GetWarpRepairTime();
                PlayerX = GetXState(PlayerIndex);
                PlayerZ = GetZState(PlayerIndex);
                TargetX = GetXState(TargetIndex);
                TargetZ = GetZState(TargetIndex);
                PlayerCourse = math.Direction(PlayerX, PlayerZ, TargetX, TargetZ);
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, TargetX, TargetZ, 0f);
                monarchy.SetCourse(PlayerCourse);
                // For example, a distance of 0.6 to target 3 docks here, while 1.6 sets warp 1.1
                // on the next line, provided neither repair timer is running.
                if (TargetIndex == 3 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (TargetIndex == 4 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                // Docking partners here are 5, 6, 8 and 9. The monarchy's own 7 is absent.
                if (TargetIndex == 5 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); defiant.SetDocked(true); defiant.SetTarget(PlayerIndex); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 5 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (TargetIndex == 6 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); enterprise.SetDocked(true); enterprise.SetTarget(PlayerIndex); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 6 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (TargetIndex == 8 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); seleya.SetDocked(true); seleya.SetTarget(PlayerIndex); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 8 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (TargetIndex == 9 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); sovereign.SetDocked(true); sovereign.SetTarget(PlayerIndex); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 9 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (TargetIndex == 37 && PlayerWarp == 0f) { monarchy.SetAutopilot(false); monarchy.SetWarp(0f); }
                if (TargetIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { monarchy.SetWarp(PlayerWarp); }
                if (TargetIndex == 35 && PlayerWarp == 0f) { monarchy.SetAutopilot(false); monarchy.SetWarp(0f); }
                if (TargetIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { monarchy.SetWarp(PlayerWarp); }
                if (TargetIndex == 36 && PlayerWarp == 0f) { monarchy.SetAutopilot(false); monarchy.SetWarp(0f); }
                if (TargetIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { monarchy.SetWarp(PlayerWarp); }
                if (TargetIndex == 38 && PlayerWarp == 0f) { monarchy.SetAutopilot(false); monarchy.SetWarp(0f); }
                if (TargetIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { monarchy.SetWarp(PlayerWarp); }
            }


            // The seleya at index 8. Docking by any of the three earlier ships may already have
            // changed its target in this call.
            PlayerIndex = 8;
            TargetIndex = seleya.GetTarget();
            // This notice blocks like the others. SpeechOpen replaces whatever speech buffer was
            // open, and the loop keeps pumping messages until the clip ends.
            if (seleya.GetAutopilot() == true && seleya.GetKilled() == false && GetKilledState(TargetIndex) == true) { seleya.SetAutopilot(false); seleya.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (seleya.GetAutopilot() == true && seleya.GetKilled() == false && GetCloakState(TargetIndex) == true) { seleya.SetAutopilot(false); seleya.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (seleya.GetAutopilot() == true && seleya.GetKilled() == false)
            {
                PowerRepairTime = seleya.GetPowerRepairTime();
                WarpRepairTime = seleya.GetWarpRepairTime();
                // The literal 8 equals PlayerIndex in this block, so the positions are this ship's
                // own, as in the other blocks.
                PlayerX = GetXState(8);
                PlayerZ = GetZState(8);
                TargetX = GetXState(TargetIndex);
                TargetZ = GetZState(TargetIndex);
                PlayerCourse = math.Direction(PlayerX, PlayerZ, TargetX, TargetZ);
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, TargetX, TargetZ, 0f);
                seleya.SetCourse(PlayerCourse);
                if (TargetIndex == 3 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (TargetIndex == 4 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                // Docking partners are 5, 6, 7 and 9. Target 8 gets only a course.
                if (TargetIndex == 5 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); defiant.SetDocked(true); defiant.SetTarget(PlayerIndex); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 5 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (TargetIndex == 6 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); enterprise.SetDocked(true); enterprise.SetTarget(PlayerIndex); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 6 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                // Docking with the monarchy gives it target 8. The monarchy block has already run,
                // so that target is only read on the next call.
                if (TargetIndex == 7 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); monarchy.SetDocked(true); monarchy.SetTarget(PlayerIndex); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 7 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (TargetIndex == 9 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); sovereign.SetDocked(true); sovereign.SetTarget(PlayerIndex); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 9 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (TargetIndex == 37 && PlayerWarp == 0f) { seleya.SetAutopilot(false); seleya.SetWarp(0f); }
                if (TargetIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { seleya.SetWarp(PlayerWarp); }
                if (TargetIndex == 35 && PlayerWarp == 0f) { seleya.SetAutopilot(false); seleya.SetWarp(0f); }
                if (TargetIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { seleya.SetWarp(PlayerWarp); }
                if (TargetIndex == 36 && PlayerWarp == 0f) { seleya.SetAutopilot(false); seleya.SetWarp(0f); }
                if (TargetIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { seleya.SetWarp(PlayerWarp); }
                if (TargetIndex == 38 && PlayerWarp == 0f) { seleya.SetAutopilot(false); seleya.SetWarp(0f); }
                if (TargetIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { seleya.SetWarp(PlayerWarp); }

            }
            // The sovereign at index 9 is handled last, so any docking with it earlier in this
            // call is already reflected in its target and warp.
            PlayerIndex = 9;
            TargetIndex = sovereign.GetTarget();
            if (sovereign.GetAutopilot() == true && sovereign.GetKilled() == false && GetKilledState(TargetIndex) == true) { sovereign.SetAutopilot(false); sovereign.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (sovereign.GetAutopilot() == true && sovereign.GetKilled() == false && GetCloakState(TargetIndex) == true) { sovereign.SetAutopilot(false); sovereign.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (sovereign.GetAutopilot() == true && sovereign.GetKilled() == false)
            {
                PowerRepairTime = sovereign.GetPowerRepairTime();
                WarpRepairTime = sovereign.GetWarpRepairTime();
                PlayerX = GetXState(PlayerIndex);
                PlayerZ = GetZState(PlayerIndex);
                TargetX = GetXState(TargetIndex);
                TargetZ = GetZState(TargetIndex);
                PlayerCourse = math.Direction(PlayerX, PlayerZ, TargetX, TargetZ);
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, TargetX, TargetZ, 0f);
                sovereign.SetCourse(PlayerCourse);
                // Each docking notice opens the docked-with clip only after the wait on sound 13,
                // so speech never overlaps the docking sound, and the two SpeakName calls come
                // before and after the clip.
                if (TargetIndex == 3 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                if (TargetIndex == 4 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                // Partners are 5 to 8. The sovereign's own index 9 is missing from the list.
                if (TargetIndex == 5 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); defiant.SetDocked(true); defiant.SetTarget(PlayerIndex); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 5 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                // Docking with the enterprise sets its target to 9. The enterprise block has
                // already run, so it reads that target on the next call.
                if (TargetIndex == 6 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); enterprise.SetDocked(true); enterprise.SetTarget(PlayerIndex); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 6 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                if (TargetIndex == 7 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); monarchy.SetDocked(true); monarchy.SetTarget(PlayerIndex); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 7 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                if (TargetIndex == 8 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); seleya.SetDocked(true); seleya.SetTarget(PlayerIndex); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(TargetIndex, false); }
                if (TargetIndex == 8 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                // For example, a distance of exactly 9 sets warp 9, the largest warp these
                // branches assign, while 9.01 leaves the warp unchanged.
                if (TargetIndex == 37 && PlayerWarp == 0f) { sovereign.SetAutopilot(false); sovereign.SetWarp(0f); }
                if (TargetIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { sovereign.SetWarp(PlayerWarp); }
                if (TargetIndex == 35 && PlayerWarp == 0f) { sovereign.SetAutopilot(false); sovereign.SetWarp(0f); }
                if (TargetIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { sovereign.SetWarp(PlayerWarp); }
                if (TargetIndex == 36 && PlayerWarp == 0f) { sovereign.SetAutopilot(false); sovereign.SetWarp(0f); }
                if (TargetIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { sovereign.SetWarp(PlayerWarp); }
                if (TargetIndex == 38 && PlayerWarp == 0f) { sovereign.SetAutopilot(false); sovereign.SetWarp(0f); }
                if (TargetIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PowerRepairTime == 0 && WarpRepairTime == 0) { sovereign.SetWarp(PlayerWarp); }
            }
        }
    }
}
