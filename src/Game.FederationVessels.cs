/*
 * Handles the Game form's Federation ships: destroying a ship whose shields are gone, choosing the
 * player's next surviving ship, and restocking phasers from ship power or torpedoes from a docked
 * target ship. Ships are identified by the numbers 3 to 9, and each number is mapped by hand to
 * one ship field (ds9, mckinley, defiant, enterprise, monarchy, seleya, sovereign). The methods
 * share the fields player, screen, starships, enemies, status and the audio object. Every spoken
 * cue is followed by a loop that pumps window messages until playback ends, so the cues play one
 * after another and each method returns only when its audio is done. Both restock methods end by
 * calling ExitScreen.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
    public partial class Game : Form
    {
        /// <summary>
        /// Check the state of the starship's shields. Speak the starship designation if destroyed.
        /// </summary>
        public void KillFederationVessel(int ship)
        {
            //Federation DS9
            if (ship == 3 && ds9.GetKilled() == false && ds9.GetShields() <= 0)
            {
                // The killed flag is set before any audio plays, so a later call for the same ship
                // fails the GetKilled() == false test and the ship is announced only once. Ship 3
                // does not change starships, so losing it never brings that count to zero for
                // SelectFederationVessel.
                ds9.SetKilled(true);
                // Sound 14 is started without looping because the second argument is false. The
                // loop below waits for it to finish, so the spoken name starts only after the
                // sound ends.
                audio.SoundPlay(14, false);
                while (audio.SoundPlaying(14))
                {
                    // DoEvents lets the form keep processing window messages, such as painting and
                    // input, while this method is blocked waiting for playback.
                    System.Windows.Forms.Application.DoEvents();
                }
                // The ship's name is spoken first and the shared destroyed clip second. Together
                // they announce which ship was lost and then its status.
                SpeakName(ship, false);
                // SpeechOpen loads the clip from a path relative to the working folder. SpeechPlay
                // starts it, and SpeechPlaying is polled until it stops so the next cue cannot cut
                // it off.
                audio.SpeechOpen("System\\Status_Destroyed.wav");
                audio.SpeechPlay();
                // Without this wait the method would return while the clip was still playing, and
                // a following speech call could replace it.
                while (audio.SpeechPlaying())
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            //Federation McKinley
            if (ship == 4 && mckinley.GetKilled() == false && mckinley.GetShields() <= 0)
            {
                // McKinley follows the same order as DS9: killed flag, sound 14, name, then the
                // destroyed clip. Like DS9, it leaves starships unchanged.
                mckinley.SetKilled(true);
                audio.SoundPlay(14, false);
                while (audio.SoundPlaying(14))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Status_Destroyed.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            //Federation Defiant
            if (ship == 5 && defiant.GetKilled() == false && defiant.GetShields() <= 0)
            {
                // From ship 5 upward, each first kill lowers starships by one.
                // SelectFederationVessel tests this count for zero to end the game. Example: with
                // starships at 5, losing Defiant and then Enterprise leaves 3.
                starships--;
                // The flag is set after the decrement but still inside the guard, so both happen
                // together exactly once per ship.
                defiant.SetKilled(true);
                audio.SoundPlay(14, false);
                while (audio.SoundPlaying(14))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Status_Destroyed.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            //Federation Enterprise E
            if (ship == 6 && enterprise.GetKilled() == false && enterprise.GetShields() <= 0)
            {
                // This is the same guarded sequence for ship 6. Because the decrement is inside
                // the GetKilled() == false test, repeated calls while shields stay at or below
                // zero do not count the loss twice.
                starships--;
                enterprise.SetKilled(true);
                audio.SoundPlay(14, false);
                while (audio.SoundPlaying(14))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Status_Destroyed.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            //Federation Monarchy
            if (ship == 7 && monarchy.GetKilled() == false && monarchy.GetShields() <= 0)
            {
                // Ship 7 counts down starships the same way. A ship whose shields are still above
                // zero does not enter this block.
                starships--;
                monarchy.SetKilled(true);
                audio.SoundPlay(14, false);
                while (audio.SoundPlaying(14))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Status_Destroyed.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            //Federation Seleya
            if (ship == 8 && seleya.GetKilled() == false && seleya.GetShields() <= 0)
            {
                // Ship 8 follows the identical pattern: decrement, flag, sound 14, name, destroyed
                // clip.
                starships--;
                seleya.SetKilled(true);
                audio.SoundPlay(14, false);
                while (audio.SoundPlaying(14))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Status_Destroyed.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            //Federation Sovereign
            if (ship == 9 && sovereign.GetKilled() == false && sovereign.GetShields() <= 0)
            {
                // Ship 9 is the last branch. A ship number outside 3 to 9 matches no condition,
                // and the method returns without changing state or playing audio.
                starships--;
                sovereign.SetKilled(true);
                audio.SoundPlay(14, false);
                while (audio.SoundPlaying(14))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Status_Destroyed.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Select the first surviving Federation ship for the player.
        /// </summary>
        public void SelectFederationVessel()
        {
            // Both counts must be nonzero to choose a ship. The test at the end covers the
            // opposite case, so exactly one of the two blocks runs per call.
            if (starships != 0 && enemies != 0)
            {
                // player is reset to 5 here, so Defiant is always the first candidate, whatever
                // ship was active before.
                player = 0;
                player = 5;
                // The checks run in ascending order, and each one tests the value left by the
                // previous step. This lets player move past consecutive killed ships and stop at
                // the first survivor. Example: Defiant and Enterprise killed and Monarchy alive
                // gives 5, then 6, then 7, and the Seleya check is skipped because player is no
                // longer 8.
                if (player == 5 && defiant.GetKilled() == true)
                {
                    player++;
                }
                if (player == 6 && enterprise.GetKilled() == true)
                {
                    player++;
                }
                if (player == 7 && monarchy.GetKilled() == true)
                {
                    player++;
                }
                // If ships 5 through 8 are all killed, this step moves player to 9, and the method
                // does not test Sovereign's killed flag.
                if (player == 8 && seleya.GetKilled() == true)
                {
                    player++;
                }

                // With status 1, the alert display is refreshed and a status report is spoken for
                // the chosen ship. ExitScreen is not called in this branch.
                if (status == 1)
                {
                    UpdateFederationAlert();
                    SpeakStatusReport(player);
                }
                // With status 0, the chosen ship's name is announced and ExitScreen runs. Any
                // other status value still changes player but neither refreshes the alert nor
                // speaks.
                if (status == 0)
                {
                    UpdateFederationAlert();
                    SpeakName(player, false);
                    ExitScreen();
                }
            }
            // When either side has no ships left, EndGame runs instead. player keeps its earlier
            // value because the selection block was skipped.
            if (starships == 0 || enemies == 0)
            {
                EndGame();
            }
        }

        /// <summary>
        /// Restock phasers on the Federation vessel if conditions allow.
        /// </summary>
        public void RestockFederationPhasers()
        {
            // restock is a float shared by every branch. Only the branch matching player assigns
            // it, and at most one branch can run because player holds a single number.
            float restock = 0;

            //U.S.S. Deep Space 9
            if (player == 3)
            {
                // The three refusal checks are separate ifs rather than else-ifs. A ship with both
                // phasers and power offline hears each matching message in turn, and each one sets
                // screen to 7.
                if (ds9.GetPhaserRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // Power at or below zero blocks the restock, because the restocked amount is taken
                // from the ship's power.
                if (ds9.GetPower() <= 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Power.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // A power repair in progress blocks the restock even when the ship still has power
                // left.
                if (ds9.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // The restock runs only when phasers are below fedPhasers and none of the three
                // refusal conditions above held. If phasers are already at fedPhasers and nothing
                // is offline, no block runs, nothing is spoken, and screen keeps its earlier
                // value.
                if (ds9.GetPhasers() < fedPhasers && ds9.GetPhaserRepairTime() == 0 && ds9.GetPower() > 0 && ds9.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    // The amount is the shortfall to the maximum, capped at the power available.
                    // Example: fedPhasers 100, phasers 40 and power 30 give a shortfall of 60,
                    // capped to 30, so SubtractPower(30) and AddPhasers(30) are called.
                    restock = fedPhasers - ds9.GetPhasers();
                    if (restock > ds9.GetPower())
                    {
                        restock = ds9.GetPower();
                    }
                    // Power is reduced and phasers raised by the same restock value, so power is
                    // converted into phasers one for one.
                    ds9.SubtractPower(restock);
                    ds9.AddPhasers(restock);
                    // Sound 25 is placed at the origin and played once without waiting. Only the
                    // spoken confirmation after it is waited on, so the two may overlap.
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Phasers_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S. McKinley
            if (player == 4)
            {
                // McKinley uses the same three refusal checks and the same fedPhasers cap as DS9.
                if (mckinley.GetPhaserRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (mckinley.GetPower() <= 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Power.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (mckinley.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // The restock condition repeats the negation of every refusal check, so a refused
                // ship cannot also be restocked in the same call.
                if (mckinley.GetPhasers() < fedPhasers && mckinley.GetPhaserRepairTime() == 0 && mckinley.GetPower() > 0 && mckinley.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    // Example: with mckinley at phasers 90, fedPhasers 100 and power 50, the
                    // shortfall of 10 is below the power, so 10 is moved.
                    restock = fedPhasers - mckinley.GetPhasers();
                    if (restock > mckinley.GetPower())
                    {
                        restock = mckinley.GetPower();
                    }
                    mckinley.SubtractPower(restock);
                    mckinley.AddPhasers(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Phasers_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S Defiant
            if (player == 5)
            {
                // Unlike the other branches, Defiant sets screen to 7 before its checks. screen
                // therefore stays 7 when no message plays and no restock happens, and only the
                // restock block changes it to 23.
                screen = 7;
                if (defiant.GetPhaserRepairTime() > 0)
                {
                    audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (defiant.GetPower() <= 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Power.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (defiant.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // Defiant's maximum is dftPhasers rather than fedPhasers, so both its eligibility
                // and its shortfall are measured against its own cap.
                if (defiant.GetPhasers() < dftPhasers && defiant.GetPhaserRepairTime() == 0 && defiant.GetPower() > 0 && defiant.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    // Example: dftPhasers 60, phasers 20 and power 100 give a shortfall of 40,
                    // which is under the power, so 40 is moved.
                    restock = dftPhasers - defiant.GetPhasers();
                    if (restock > defiant.GetPower())
                    {
                        restock = defiant.GetPower();
                    }
                    defiant.SubtractPower(restock);
                    defiant.AddPhasers(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Phasers_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S. Enterprise
            if (player == 6)
            {
                // Enterprise returns to the fedPhasers cap and the usual order, where screen is
                // set only inside a matching refusal or restock block.
                if (enterprise.GetPhaserRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (enterprise.GetPower() <= 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Power.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (enterprise.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // All four conditions are read again from the ship rather than cached, so the
                // values are the ones left after the messages above finished playing.
                if (enterprise.GetPhasers() < fedPhasers && enterprise.GetPhaserRepairTime() == 0 && enterprise.GetPower() > 0 && enterprise.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    restock = fedPhasers - enterprise.GetPhasers();
                    if (restock > enterprise.GetPower())
                    {
                        restock = enterprise.GetPower();
                    }
                    enterprise.SubtractPower(restock);
                    enterprise.AddPhasers(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Phasers_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S. Monarchy
            if (player == 7)
            {
                // Monarchy's branch matches Enterprise's apart from the ship field it reads and
                // writes.
                if (monarchy.GetPhaserRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (monarchy.GetPower() <= 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Power.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (monarchy.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // A ship with power left but below the shortfall is still restocked, only
                // partially, and the rest of the shortfall remains for a later call.
                if (monarchy.GetPhasers() < fedPhasers && monarchy.GetPhaserRepairTime() == 0 && monarchy.GetPower() > 0 && monarchy.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    restock = fedPhasers - monarchy.GetPhasers();
                    if (restock > monarchy.GetPower())
                    {
                        restock = monarchy.GetPower();
                    }
                    monarchy.SubtractPower(restock);
                    monarchy.AddPhasers(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Phasers_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S Seleya
            if (player == 8)
            {
                // Seleya follows the same checks, cap and transfer order as the other fedPhasers
                // ships.
                if (seleya.GetPhaserRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (seleya.GetPower() <= 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Power.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (seleya.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (seleya.GetPhasers() < fedPhasers && seleya.GetPhaserRepairTime() == 0 && seleya.GetPower() > 0 && seleya.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    restock = fedPhasers - seleya.GetPhasers();
                    if (restock > seleya.GetPower())
                    {
                        restock = seleya.GetPower();
                    }
                    seleya.SubtractPower(restock);
                    seleya.AddPhasers(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Phasers_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S. Sovereign
            if (player == 9)
            {
                // Sovereign is the last branch. A player value with no branch here skips straight
                // to ExitScreen without speaking.
                if (sovereign.GetPhaserRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (sovereign.GetPower() <= 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Power.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (sovereign.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (sovereign.GetPhasers() < fedPhasers && sovereign.GetPhaserRepairTime() == 0 && sovereign.GetPower() > 0 && sovereign.GetPowerRepairTime() == 0)
                {
                    // Only the restock path sets screen to 23. Every refusal path sets 7, so the
                    // final value shows whether the last block to run was a refusal or a restock.
                    screen = 23;
                    restock = fedPhasers - sovereign.GetPhasers();
                    if (restock > sovereign.GetPower())
                    {
                        restock = sovereign.GetPower();
                    }
                    sovereign.SubtractPower(restock);
                    sovereign.AddPhasers(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Phasers_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            // ExitScreen runs after every branch, including when player matches none of them, so
            // the method leaves the current screen once its messages finish.
            ExitScreen();
        }

        /// <summary>
        /// Restock torpedo launchers on the player vessel if conditions allow.
        /// </summary>
        public void RestockFederationPhotons()
        {
            // target, photons and restock are ints here, unlike the float used for phasers. Only
            // players 5 to 9 have branches, so for 3 or 4 the method goes straight to ExitScreen.
            int target = 0;
            int photons = 0;
            int restock = 0;

            //U.S.S. Defiant
            if (player == 5)
            {
                // The player's current target is the ship the torpedoes are taken from.
                // GetPhotonsState(target) returns the number that is tested against zero and used
                // as the cap below.
                target = defiant.GetTarget();
                photons = GetPhotonsState(target);
                // A result of zero triggers the no-torpedoes message. As with phasers, the refusal
                // checks are separate ifs, so several messages can play in a row.
                if (photons == 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // The ship must be docked for torpedoes to move, so an undocked ship is refused
                // with its own message.
                if (defiant.GetDocked() == false)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Not_Docked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // A launcher repair in progress blocks the transfer. This photon restock checks
                // the launcher repair time and not the phaser repair time.
                if (defiant.GetLauncherRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // A power repair in progress also blocks it, but unlike the phaser restock the
                // ship's power level is never checked here.
                if (defiant.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // The transfer needs photons above zero, the ship docked, and both launchers and
                // power online. If every check passes, no refusal message has played.
                if (photons > 0 && defiant.GetDocked() == true && defiant.GetLauncherRepairTime() == 0 && defiant.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    // The amount is the shortfall against dftPhotons, capped at what the target
                    // reports. Example: dftPhotons 10, Defiant holding 4 and target holding 3 give
                    // 6, capped to 3, so the target is debited 3 and Defiant credited 3.
                    restock = dftPhotons - defiant.GetPhotons();
                    if (restock > photons)
                    {
                        restock = photons;
                    }
                    // The target number selects which ship is debited. This list covers 3, 4 and 6
                    // to 9, leaving out 5, Defiant's own number.
                    if (target == 3)
                    {
                        ds9.SubtractPhotons(restock);
                    }
                    if (target == 4)
                    {
                        mckinley.SubtractPhotons(restock);
                    }
                    if (target == 6)
                    {
                        enterprise.SubtractPhotons(restock);
                    }
                    if (target == 7)
                    {
                        monarchy.SubtractPhotons(restock);
                    }
                    if (target == 8)
                    {
                        seleya.SubtractPhotons(restock);
                    }
                    if (target == 9)
                    {
                        sovereign.SubtractPhotons(restock);
                    }
                    // The player ship is credited after the target is debited, with the same
                    // restock value. When a target branch matches, the two counts change by equal
                    // and opposite amounts.
                    defiant.AddPhotons(restock);
                    // Sound 25 plays once at the origin without waiting, and the confirmation
                    // speech that follows is waited on.
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Photons_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S. Enterprise
            if (player == 6)
            {
                // Enterprise reads its own target and follows the same refusal order: no
                // torpedoes, not docked, launchers offline, power offline.
                target = enterprise.GetTarget();
                photons = GetPhotonsState(target);
                if (photons == 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (enterprise.GetDocked() == false)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Not_Docked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (enterprise.GetLauncherRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (enterprise.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // Docking, launcher and power state are read again here, so this test sees the
                // same ship state the refusal checks saw.
                if (photons > 0 && enterprise.GetDocked() == true && enterprise.GetLauncherRepairTime() == 0 && enterprise.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    // Enterprise and the later ships measure their shortfall against fedPhotons.
                    // Example: fedPhotons 12, holding 12 gives 0, so SubtractPhotons(0) and
                    // AddPhotons(0) are called and the confirmation still plays.
                    restock = fedPhotons - enterprise.GetPhotons();
                    if (restock > photons)
                    {
                        restock = photons;
                    }
                    if (target == 3)
                    {
                        ds9.SubtractPhotons(restock);
                    }
                    if (target == 4)
                    {
                        mckinley.SubtractPhotons(restock);
                    }
                    // In Enterprise's list 5 is present and 6, its own number, is left out.
                    if (target == 5)
                    {
                        defiant.SubtractPhotons(restock);
                    }
                    if (target == 7)
                    {
                        monarchy.SubtractPhotons(restock);
                    }
                    if (target == 8)
                    {
                        seleya.SubtractPhotons(restock);
                    }
                    if (target == 9)
                    {
                        sovereign.SubtractPhotons(restock);
                    }
                    // The credit uses the restock value after capping, so the player never
                    // receives more than the target reported.
                    enterprise.AddPhotons(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Photons_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S. Monarchy
            if (player == 7)
            {
                // Monarchy uses the same sequence with its own target, docking and repair state.
                target = monarchy.GetTarget();
                photons = GetPhotonsState(target);
                if (photons == 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (monarchy.GetDocked() == false)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Not_Docked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (monarchy.GetLauncherRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (monarchy.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (photons > 0 && monarchy.GetDocked() == true && monarchy.GetLauncherRepairTime() == 0 && monarchy.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    // Example: fedPhotons 12, Monarchy holding 5 and target holding 20 give a
                    // shortfall of 7, which is under 20, so 7 moves.
                    restock = fedPhotons - monarchy.GetPhotons();
                    if (restock > photons)
                    {
                        restock = photons;
                    }
                    // Monarchy's debit list leaves out 7, its own number, and covers 3 to 6, 8 and
                    // 9.
                    if (target == 3)
                    {
                        ds9.SubtractPhotons(restock);
                    }
                    if (target == 4)
                    {
                        mckinley.SubtractPhotons(restock);
                    }
                    if (target == 5)
                    {
                        defiant.SubtractPhotons(restock);
                    }
                    if (target == 6)
                    {
                        enterprise.SubtractPhotons(restock);
                    }
                    if (target == 8)
                    {
                        seleya.SubtractPhotons(restock);
                    }
                    if (target == 9)
                    {
                        sovereign.SubtractPhotons(restock);
                    }
                    monarchy.AddPhotons(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Photons_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S. Seleya
            if (player == 8)
            {
                // Seleya reads its target first. The cap from GetPhotonsState is fixed for the
                // rest of this branch even while messages play.
                target = seleya.GetTarget();
                photons = GetPhotonsState(target);
                if (photons == 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (seleya.GetDocked() == false)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Not_Docked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (seleya.GetLauncherRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (seleya.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // The same four conditions gate the transfer, and screen becomes 23 only when all
                // of them hold.
                if (photons > 0 && seleya.GetDocked() == true && seleya.GetLauncherRepairTime() == 0 && seleya.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    restock = fedPhotons - seleya.GetPhotons();
                    if (restock > photons)
                    {
                        restock = photons;
                    }
                    // Seleya's debit list leaves out 8, its own number.
                    if (target == 3)
                    {
                        ds9.SubtractPhotons(restock);
                    }
                    if (target == 4)
                    {
                        mckinley.SubtractPhotons(restock);
                    }
                    if (target == 5)
                    {
                        defiant.SubtractPhotons(restock);
                    }
                    if (target == 6)
                    {
                        enterprise.SubtractPhotons(restock);
                    }
                    if (target == 7)
                    {
                        monarchy.SubtractPhotons(restock);
                    }
                    if (target == 9)
                    {
                        sovereign.SubtractPhotons(restock);
                    }
                    seleya.AddPhotons(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Photons_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            //U.S.S. Sovereign
            if (player == 9)
            {
                // Sovereign is the last photon branch and uses fedPhotons as its cap.
                target = sovereign.GetTarget();
                photons = GetPhotonsState(target);
                if (photons == 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (sovereign.GetDocked() == false)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Status_Not_Docked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (sovereign.GetLauncherRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (sovereign.GetPowerRepairTime() > 0)
                {
                    screen = 7;
                    audio.SpeechOpen("System\\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                if (photons > 0 && sovereign.GetDocked() == true && sovereign.GetLauncherRepairTime() == 0 && sovereign.GetPowerRepairTime() == 0)
                {
                    screen = 23;
                    // A shortfall larger than the target's count is reduced to that count, so the
                    // target is not asked for more than GetPhotonsState reported.
                    restock = fedPhotons - sovereign.GetPhotons();
                    if (restock > photons)
                    {
                        restock = photons;
                    }
                    // Sovereign's debit list covers 3 to 8 and leaves out 9, its own number.
                    if (target == 3)
                    {
                        ds9.SubtractPhotons(restock);
                    }
                    if (target == 4)
                    {
                        mckinley.SubtractPhotons(restock);
                    }
                    if (target == 5)
                    {
                        defiant.SubtractPhotons(restock);
                    }
                    if (target == 6)
                    {
                        enterprise.SubtractPhotons(restock);
                    }
                    if (target == 7)
                    {
                        monarchy.SubtractPhotons(restock);
                    }
                    if (target == 8)
                    {
                        seleya.SubtractPhotons(restock);
                    }
                    // The credit comes last, after exactly one debit for a target from 3 to 8.
                    sovereign.AddPhotons(restock);
                    audio.SoundPosition(25, 0, 0, 0);
                    audio.SoundPlay(25, false);
                    audio.SpeechOpen("System\\Photons_Restocked.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying())
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            // ExitScreen runs after all branches, including when the player's number has no photon
            // branch, so the method ends the same way whether the transfer happened or was
            // refused.
            ExitScreen();
        }
    }
}
