/*
 * Speaks a damage report for one of the player's ship objects by chaining recorded speech clips.
 * SpeakDamageReport maps an integer code from 3 to 9 to a ship object and reads each system's
 * repair time from it. It then plays either a single all-normal clip or, for every system with a
 * nonzero time, four parts: an off-line clip, a repair-time clip, the spoken number and a moves
 * clip. Each clip is opened, started and waited on in a loop that pumps Windows messages, so clips
 * never overlap and the form stays responsive. OpenScreen and ExitScreen frame the whole report
 * and must stay paired around the speech.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;


namespace OBNERIX {
    public partial class Game : System.Windows.Forms.Form {
        #region "Systems"
        /// <summary>
        /// The ship argument selects which object is read: 3 is ds9, 4 mckinley, 5 defiant, 6
        /// enterprise, 7 monarchy, 8 seleya and 9 sovereign. Any other value matches no branch, so
        /// only OpenScreen and ExitScreen run and nothing is spoken. The method returns only after
        /// the last clip of the report has finished playing, so the caller is held for the whole
        /// spoken report.
        /// </summary>
        public void SpeakDamageReport(int ship) {
            // Holds the repair time of the system being reported. Each off-line block assigns it
            // before speaking it, so its starting zero is never spoken.
            int timeint = 0;
            // Runs before any speech and is matched by the ExitScreen call at the end. No branch
            // returns early, so every call reaches both, whatever the ship value.
            OpenScreen(23);
            // The ship blocks are separate if statements rather than an else-if chain. Because
            // ship holds a single value, at most one of them runs per call.
            if (ship == 3) {
                // The normal clip plays only when all five repair times are zero. In that case
                // every system test below is false as well, so the player hears either this clip
                // alone or a list of off-line systems, never both. Ship 3 has no warp or cloak
                // test, so neither is ever reported for it.
                if (ds9.GetPhaserRepairTime() == 0 && ds9.GetPowerRepairTime() == 0 && ds9.GetSensorRepairTime() == 0 && ds9.GetShieldRepairTime() == 0 && ds9.GetLauncherRepairTime() == 0) {
                    // The paths are relative strings passed straight to SpeechOpen, and the file
                    // name alone decides which sentence is heard.
                    audio.SpeechOpen(@"System\Status_Normal.wav");
                    audio.SpeechPlay();
                    // Polls until the clip ends. Without this loop the next SpeechOpen would run
                    // at once, while this clip is still playing.
                    while (audio.SpeechPlaying() == true) {
                        // Application.DoEvents processes pending window messages, so the form
                        // keeps painting and taking input during playback. Those messages can run
                        // other event handlers of this form before the report is over, so any
                        // handler that starts speech can interleave with it.
                        Application.DoEvents();
                    }
                }
                // Any nonzero phaser time, negative ones included, counts as off line. The getter
                // is called again on the next line, so the test and the spoken number come from
                // two separate reads.
                if (ds9.GetPhaserRepairTime() != 0) {
                    // Example: a phaser repair time of 3 is stored here and leads to the spoken
                    // sequence phasers off line, repair time, three, moves.
                    timeint = ds9.GetPhaserRepairTime();
                    audio.SpeechOpen(@"System\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // Every system shares this repair-time clip; only the off-line clip before it
                    // says which system is meant.
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    // Same wait as above. It keeps the repair-time phrase from being cut off by
                    // the number that follows.
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // The time is turned into decimal text with ToString, so 12 is passed as "12".
                    // No polling loop follows this call here, so the gap before the moves clip
                    // depends on how SpeakNumber itself plays the number.
                    audio.SpeakNumber(timeint.ToString());
                    // Ends this system's sentence. Every reported system uses the same four parts
                    // in the same order: off-line clip, repair-time clip, number, moves clip.
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    // Waiting here keeps the moves clip from overlapping the next system's
                    // off-line clip, or from being cut short by ExitScreen when it is the last
                    // clip.
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Power is reported after phasers. The order of these blocks is the order the
                // player hears, so moving a block changes the spoken report.
                if (ds9.GetPowerRepairTime() != 0) {
                    // timeint is overwritten here, so the phaser value stored earlier cannot leak
                    // into the power sentence.
                    timeint = ds9.GetPowerRepairTime();
                    audio.SpeechOpen(@"System\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Each block tests its own getter on its own, so one call can report several
                // systems. For example, a sensor time of 2 and a shield time of 5 give two full
                // sentences, sensors first.
                if (ds9.GetSensorRepairTime() != 0) {
                    timeint = ds9.GetSensorRepairTime();
                    audio.SpeechOpen(@"System\Sensors_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // Same number step as for phasers. The value comes from the sensor getter's
                    // second read on the assignment line above.
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Shields follow sensors. The block is reached whether or not the blocks before it
                // spoke.
                if (ds9.GetShieldRepairTime() != 0) {
                    timeint = ds9.GetShieldRepairTime();
                    audio.SpeechOpen(@"System\Shields_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Launchers are the last system checked for ds9. After this block, control passes
                // over the remaining ship tests, which all fail, to ExitScreen.
                if (ds9.GetLauncherRepairTime() != 0) {
                    timeint = ds9.GetLauncherRepairTime();
                    audio.SpeechOpen(@"System\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // For a launcher time of 1 this passes "1", and the player hears launchers off
                    // line, repair time, one, moves.
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
            }
            // Ship 4 reads the mckinley object with the same five systems in the same order as
            // ship 3, and likewise has no warp test.
            if (ship == 4) {
                // As with ship 3, the normal clip needs the phaser, power, sensor, shield and
                // launcher times all to be zero. One nonzero value suppresses it and starts that
                // system's sentence below.
                if (mckinley.GetPhaserRepairTime() == 0 && mckinley.GetPowerRepairTime() == 0 && mckinley.GetSensorRepairTime() == 0 && mckinley.GetShieldRepairTime() == 0 && mckinley.GetLauncherRepairTime() == 0) {
                    audio.SpeechOpen(@"System\Status_Normal.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Each mckinley block calls its getter twice, once in the test and once in the
                // assignment, in the same way as the ds9 blocks.
                if (mckinley.GetPhaserRepairTime() != 0) {
                    timeint = mckinley.GetPhaserRepairTime();
                    audio.SpeechOpen(@"System\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // The spoken number is whatever the phaser getter returned on the assignment
                    // line, which may differ from the read in the test if the getter's value
                    // changes between calls.
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Power second for mckinley, matching the order used for ds9.
                if (mckinley.GetPowerRepairTime() != 0) {
                    timeint = mckinley.GetPowerRepairTime();
                    audio.SpeechOpen(@"System\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Sensors third; the block runs whenever the sensor time is nonzero.
                if (mckinley.GetSensorRepairTime() != 0) {
                    timeint = mckinley.GetSensorRepairTime();
                    audio.SpeechOpen(@"System\Sensors_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Shields fourth for mckinley.
                if (mckinley.GetShieldRepairTime() != 0) {
                    timeint = mckinley.GetShieldRepairTime();
                    audio.SpeechOpen(@"System\Shields_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Launchers close the mckinley report. Because the normal test above did not pass,
                // at least one of these five blocks has spoken by now.
                if (mckinley.GetLauncherRepairTime() != 0) {
                    timeint = mckinley.GetLauncherRepairTime();
                    audio.SpeechOpen(@"System\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // Passes the launcher time as text; for 10 the string is "10".
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
            }
            // Ship 5 is the only branch that reads a cloak repair time. This gives seven systems
            // for the defiant object, spoken in this order: cloak, phasers, power, sensors,
            // shields, launchers, warp.
            if (ship == 5) {
                // The defiant normal test covers all seven times, cloak and warp included. One
                // nonzero value among them suppresses the normal clip.
                if (defiant.GetCloakRepairTime() == 0 && defiant.GetPhaserRepairTime() == 0 && defiant.GetPowerRepairTime() == 0 && defiant.GetSensorRepairTime() == 0 && defiant.GetShieldRepairTime() == 0 && defiant.GetLauncherRepairTime() == 0 && defiant.GetWarpRepairTime() == 0) {
                    audio.SpeechOpen(@"System\Status_Normal.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Cloak comes before phasers, so for defiant it is the first sentence the player
                // hears whenever the cloak is off line.
                if (defiant.GetCloakRepairTime() != 0) {
                    timeint = defiant.GetCloakRepairTime();
                    // Cloak_Off_Line is opened only in this block.
                    audio.SpeechOpen(@"System\Cloak_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // The cloak time is spoken as its decimal text between the shared repair-time
                    // and moves clips.
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // From here on the defiant blocks follow the same order as the other ships,
                // starting with phasers.
                if (defiant.GetPhaserRepairTime() != 0) {
                    timeint = defiant.GetPhaserRepairTime();
                    audio.SpeechOpen(@"System\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Power for defiant; its value is read twice from the getter, like every other
                // system here.
                if (defiant.GetPowerRepairTime() != 0) {
                    timeint = defiant.GetPowerRepairTime();
                    audio.SpeechOpen(@"System\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Sensors for defiant.
                if (defiant.GetSensorRepairTime() != 0) {
                    timeint = defiant.GetSensorRepairTime();
                    audio.SpeechOpen(@"System\Sensors_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Shields for defiant.
                if (defiant.GetShieldRepairTime() != 0) {
                    timeint = defiant.GetShieldRepairTime();
                    audio.SpeechOpen(@"System\Shields_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Launchers for defiant; warp is still checked after this block.
                if (defiant.GetLauncherRepairTime() != 0) {
                    timeint = defiant.GetLauncherRepairTime();
                    audio.SpeechOpen(@"System\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Warp is the last defiant system. Example: a cloak time of 4 and a warp time of
                // 1, all others zero, give cloak off line, repair time, four, moves, then warp off
                // line, repair time, one, moves.
                if (defiant.GetWarpRepairTime() != 0) {
                    timeint = defiant.GetWarpRepairTime();
                    // Warp_Off_Line is used only by the ships that have a warp test, that is codes
                    // 5 to 9.
                    audio.SpeechOpen(@"System\Warp_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // The warp time goes through the same number step as the other systems.
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
            }
            // Ships 6 to 9 share one layout: six systems, no cloak, and warp checked after
            // launchers. Ship 6 reads the enterprise object.
            if (ship == 6) {
                // All six times must be zero for the normal clip. No cloak time is read for
                // enterprise.
                if (enterprise.GetPhaserRepairTime() == 0 && enterprise.GetPowerRepairTime() == 0 && enterprise.GetSensorRepairTime() == 0 && enterprise.GetShieldRepairTime() == 0 && enterprise.GetLauncherRepairTime() == 0 && enterprise.GetWarpRepairTime() == 0) {
                    audio.SpeechOpen(@"System\Status_Normal.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Phasers first for enterprise. The test is inequality with zero, as in every
                // block.
                if (enterprise.GetPhaserRepairTime() != 0) {
                    timeint = enterprise.GetPhaserRepairTime();
                    audio.SpeechOpen(@"System\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Power second for enterprise.
                if (enterprise.GetPowerRepairTime() != 0) {
                    timeint = enterprise.GetPowerRepairTime();
                    audio.SpeechOpen(@"System\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Sensors third for enterprise.
                if (enterprise.GetSensorRepairTime() != 0) {
                    timeint = enterprise.GetSensorRepairTime();
                    audio.SpeechOpen(@"System\Sensors_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Shields fourth for enterprise.
                if (enterprise.GetShieldRepairTime() != 0) {
                    timeint = enterprise.GetShieldRepairTime();
                    audio.SpeechOpen(@"System\Shields_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Launchers fifth for enterprise, placed before warp just as in the defiant
                // branch.
                if (enterprise.GetLauncherRepairTime() != 0) {
                    timeint = enterprise.GetLauncherRepairTime();
                    audio.SpeechOpen(@"System\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Warp is the final system for enterprise. After it, control falls through the
                // remaining ship tests to ExitScreen.
                if (enterprise.GetWarpRepairTime() != 0) {
                    timeint = enterprise.GetWarpRepairTime();
                    audio.SpeechOpen(@"System\Warp_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // The enterprise warp time is spoken here; a value of 7 is passed as "7".
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
            }
            // Ship 7 reads the monarchy object with the same six-system layout and order as ship
            // 6.
            if (ship == 7) {
                // Normal is spoken only when phaser, power, sensor, shield, launcher and warp
                // times are all zero for monarchy.
                if (monarchy.GetPhaserRepairTime() == 0 && monarchy.GetPowerRepairTime() == 0 && monarchy.GetSensorRepairTime() == 0 && monarchy.GetShieldRepairTime() == 0 && monarchy.GetLauncherRepairTime() == 0 && monarchy.GetWarpRepairTime() == 0) {
                    audio.SpeechOpen(@"System\Status_Normal.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Phasers first for monarchy.
                if (monarchy.GetPhaserRepairTime() != 0) {
                    timeint = monarchy.GetPhaserRepairTime();
                    audio.SpeechOpen(@"System\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Power second for monarchy.
                if (monarchy.GetPowerRepairTime() != 0) {
                    timeint = monarchy.GetPowerRepairTime();
                    audio.SpeechOpen(@"System\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Sensors third for monarchy.
                if (monarchy.GetSensorRepairTime() != 0) {
                    timeint = monarchy.GetSensorRepairTime();
                    audio.SpeechOpen(@"System\Sensors_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Shields fourth for monarchy.
                if (monarchy.GetShieldRepairTime() != 0) {
                    timeint = monarchy.GetShieldRepairTime();
                    audio.SpeechOpen(@"System\Shields_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Launchers fifth for monarchy.
                if (monarchy.GetLauncherRepairTime() != 0) {
                    timeint = monarchy.GetLauncherRepairTime();
                    audio.SpeechOpen(@"System\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Warp closes the monarchy report. A warp time alone, with all else zero, produces
                // just this one sentence.
                if (monarchy.GetWarpRepairTime() != 0) {
                    timeint = monarchy.GetWarpRepairTime();
                    audio.SpeechOpen(@"System\Warp_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // The monarchy warp time is spoken as text, in the same way as in the other
                    // branches.
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
            }
            // Ship 8 reads the seleya object, again with six systems and warp last.
            if (ship == 8) {
                // The seleya normal test checks the same six getters as ships 6, 7 and 9.
                if (seleya.GetPhaserRepairTime() == 0 && seleya.GetPowerRepairTime() == 0 && seleya.GetSensorRepairTime() == 0 && seleya.GetShieldRepairTime() == 0 && seleya.GetLauncherRepairTime() == 0 && seleya.GetWarpRepairTime() == 0) {
                    audio.SpeechOpen(@"System\Status_Normal.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Phasers first for seleya.
                if (seleya.GetPhaserRepairTime() != 0) {
                    timeint = seleya.GetPhaserRepairTime();
                    audio.SpeechOpen(@"System\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Power second for seleya.
                if (seleya.GetPowerRepairTime() != 0) {
                    timeint = seleya.GetPowerRepairTime();
                    audio.SpeechOpen(@"System\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Sensors third for seleya.
                if (seleya.GetSensorRepairTime() != 0) {
                    timeint = seleya.GetSensorRepairTime();
                    audio.SpeechOpen(@"System\Sensors_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Shields fourth for seleya.
                if (seleya.GetShieldRepairTime() != 0) {
                    timeint = seleya.GetShieldRepairTime();
                    audio.SpeechOpen(@"System\Shields_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Launchers fifth for seleya.
                if (seleya.GetLauncherRepairTime() != 0) {
                    timeint = seleya.GetLauncherRepairTime();
                    audio.SpeechOpen(@"System\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Warp last for seleya, followed by the sovereign test, which fails for this ship
                // code.
                if (seleya.GetWarpRepairTime() != 0) {
                    timeint = seleya.GetWarpRepairTime();
                    audio.SpeechOpen(@"System\Warp_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // The seleya warp time is passed to SpeakNumber as decimal text.
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
            }
            // Ship 9 reads sovereign and is the highest code handled. Larger values, like those
            // below 3, reach ExitScreen without any speech.
            if (ship == 9) {
                // The sovereign report is either this single normal clip or one four-part sentence
                // for each nonzero time below.
                if (sovereign.GetPhaserRepairTime() == 0 && sovereign.GetPowerRepairTime() == 0 && sovereign.GetSensorRepairTime() == 0 && sovereign.GetShieldRepairTime() == 0 && sovereign.GetLauncherRepairTime() == 0 && sovereign.GetWarpRepairTime() == 0) {
                    audio.SpeechOpen(@"System\Status_Normal.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Phasers first for sovereign.
                if (sovereign.GetPhaserRepairTime() != 0) {
                    timeint = sovereign.GetPhaserRepairTime();
                    audio.SpeechOpen(@"System\Phasers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Power second for sovereign.
                if (sovereign.GetPowerRepairTime() != 0) {
                    timeint = sovereign.GetPowerRepairTime();
                    audio.SpeechOpen(@"System\Power_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Sensors third for sovereign.
                if (sovereign.GetSensorRepairTime() != 0) {
                    timeint = sovereign.GetSensorRepairTime();
                    audio.SpeechOpen(@"System\Sensors_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Shields fourth for sovereign.
                if (sovereign.GetShieldRepairTime() != 0) {
                    timeint = sovereign.GetShieldRepairTime();
                    audio.SpeechOpen(@"System\Shields_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Launchers fifth for sovereign.
                if (sovereign.GetLauncherRepairTime() != 0) {
                    timeint = sovereign.GetLauncherRepairTime();
                    audio.SpeechOpen(@"System\Launchers_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
                // Warp is the last block of the whole method. Its moves clip, when spoken, is the
                // final clip before ExitScreen.
                if (sovereign.GetWarpRepairTime() != 0) {
                    timeint = sovereign.GetWarpRepairTime();
                    audio.SpeechOpen(@"System\Warp_Off_Line.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    audio.SpeechOpen(@"System\Status_Repair_Time.wav");
                    audio.SpeechPlay();
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                    // The sovereign warp time is spoken here, before the closing moves clip.
                    audio.SpeakNumber(timeint.ToString());
                    audio.SpeechOpen(@"System\Status_Moves.wav");
                    audio.SpeechPlay();
                    // This last wait makes sure the final clip has finished before ExitScreen
                    // runs.
                    while (audio.SpeechPlaying() == true) {
                        Application.DoEvents();
                    }
                }
            }
            // Runs after whichever branch matched, or right away when ship is outside 3 to 9.
            // Every wait loop has finished by now, so no clip played by this method is still
            // sounding, and this call closes the pairing begun by OpenScreen at the start.
            ExitScreen();
        }
        #endregion
    }
}
