/*
 * Voices sensor reports and weapon-readiness checks for an audio-driven game, as part of the
 * partial Game class. Each method reads values from the ship object picked by the player number,
 * calls ScanShips with a range, and then tests the scanShip, scanEnemies and per-ship scan fields
 * that the code checks right after that call. Depending on the results, it either opens a
 * follow-up screen or plays spoken clips and returns through ExitScreen. Each clip plays to its
 * end in a DoEvents loop before the next check runs, so several reports queue up in a fixed order.
 * The weapon methods set weapon and item before screen 32 is opened.
 */
using System.Windows.Forms;

namespace OBNERIX
{
	public partial class Game
	{
        /// <summary>
        /// Speaks every ship whose flag the wide scan set, giving its name, direction and distance
        /// in turn. This method passes 250 to ScanShips where ShortRangeScan passes 15, and it
        /// passes true to SpeakName where that method passes false. The flags are tested in a fixed
        /// numeric order, so the spoken list follows ship numbers and not nearness.
        /// </summary>
        public void LongRangeScan()
        {
            // Screen 23 is opened first; the ExitScreen call at the end runs on every path through
            // this method, including the path where nothing is found.
            OpenScreen(23);
            // Sound 24 plays, and the loop below holds this method until it ends. DoEvents keeps
            // pumping Windows messages during the wait, so the form goes on handling events. The
            // scan results are read only after the sound has finished.
            audio.SoundPlay(24, false);
            while (audio.SoundPlaying(24)) Application.DoEvents();
            // The results come back through fields, not a return value: the code reads scanShip
            // and the per-ship flags right after this call with range 250.
            ScanShips(250);
            // When scanShip is false, the "nothing" clip plays and waits to finish; the per-ship
            // tests below still run afterwards.
            if (!scanShip)
            {
                audio.SpeechOpen("System\\Vessel_Nothing.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // Each block passes one number to all three Speak calls. Numbers 3 to 9 are the same
            // values the other methods here use as player numbers to pick a ship object.
            if (scanDS9)
            {
                SpeakName(3, true);
                SpeakDirection(3);
                SpeakDistance(3);
            }
            if (scanMckinley)
            {
                SpeakName(4, true);
                SpeakDirection(4);
                SpeakDistance(4);
            }
            if (scanDefiant)
            {
                SpeakName(5, true);
                SpeakDirection(5);
                SpeakDistance(5);
            }
            if (scanEnterprise)
            {
                SpeakName(6, true);
                SpeakDirection(6);
                SpeakDistance(6);
            }
            if (scanMonarchy)
            {
                SpeakName(7, true); 
                SpeakDirection(7);
                SpeakDistance(7);
            }
            if (scanSeleya)
            {
                SpeakName(8, true);
                SpeakDirection(8);
                SpeakDistance(8);
            }
            if (scanSovereign)
            {
                SpeakName(9, true);
                SpeakDirection(9);
                SpeakDistance(9);
            }
            // No flag in this method uses 11, 19 or 27, so the numbers passed run 3–10, 12–18,
            // 20–26 and 28–34.
            if (scanBorg)
            {
                SpeakName(10, true);
                SpeakDirection(10);
                SpeakDistance(10);
            }

            if (scanCardassia1)
            {
                SpeakName(12, true);
                SpeakDirection(12);
                SpeakDistance(12);
            }
            if (scanCardassia2)
            {
                SpeakName(13, true); 
                SpeakDirection(13);
                SpeakDistance(13);
            }
            if (scanKraxon)
            {
                SpeakName(14, true);
                SpeakDirection(14);
                SpeakDistance(14);
            }
            if (scanPrakesh)
            {
                SpeakName(15, true);
                SpeakDirection(15);
                SpeakDistance(15);
            }
            if (scanRavinok)
            {
                SpeakName(16, true); 
                SpeakDirection(16);
                SpeakDistance(16);
            }
            if (scanReklar)
            {
                SpeakName(17, true); 
                SpeakDirection(17);
                SpeakDistance(17);
            }
            if (scanTrager)
            {
                SpeakName(18, true); 
                SpeakDirection(18);
                SpeakDistance(18);
            }

            if (scanQonos1)
            {
                SpeakName(20, true); 
                SpeakDirection(20);
                SpeakDistance(20);
            }
            if (scanQonos2)
            {
                SpeakName(21, true);
                SpeakDirection(21);
                SpeakDistance(21);
            }
            if (scanBortas)
            {
                SpeakName(22, true); 
                SpeakDirection(22);
                SpeakDistance(22);
            }
            if (scanDrovna)
            {
                SpeakName(23, true); 
                SpeakDirection(23);
                SpeakDistance(23);
            }
            if (scanQuvat)
            {
                SpeakName(24, true); 
                SpeakDirection(24);
                SpeakDistance(24);
            }
            if (scanTohkaht)
            {
                SpeakName(25, true); 
                SpeakDirection(25);
                SpeakDistance(25);
            }
            if (scanVornak)
            {
                SpeakName(26, true); 
                SpeakDirection(26);
                SpeakDistance(26);
            }
            if (scanRomulus1)
            {
                SpeakName(28, true); 
                SpeakDirection(28);
                SpeakDistance(28);
            }
            if (scanRomulus2)
            {
                SpeakName(29, true); 
                SpeakDirection(29);
                SpeakDistance(29);
            }

            if (scanDeranas)
            {
                SpeakName(30, true); 
                SpeakDirection(30);
                SpeakDistance(30);
            }
            if (scanDevoras)
            {
                SpeakName(31, true); 
                SpeakDirection(31);
                SpeakDistance(31);
            }
            if (scanGoraxus)
            {
                SpeakName(32, true); 
                SpeakDirection(32);
                SpeakDistance(32);
            }
            if (scanKazara)
            {
                SpeakName(33, true); 
                SpeakDirection(33);
                SpeakDistance(33);
            }
            if (scanTerix)
            {
                SpeakName(34, true); 
                SpeakDirection(34);
                SpeakDistance(34);
            }
            // ExitScreen is the last step, after every flagged ship has gone through its three
            // Speak calls.
            ExitScreen();
        }
        /// <summary>
        /// Opens menu screen 26 only when the player's power and sensor repair timers are both 0
        /// and the short-range scan found a ship. Otherwise it speaks each problem it found and
        /// leaves. Unlike the two scan methods, it does not wait for sound 24 before scanning, and
        /// it takes its range from the shortRange field rather than a literal.
        /// </summary>
        public void ShortRangeMenu()
        {
            
            // Both timers start at 0, so a player value outside 3–9 reads as undamaged and no
            // power or sensor clip plays.
            int pr = 0;
            int sr = 0;

            // The player number picks which ship object is queried; each block makes the same pair
            // of calls on a different object.
            if (player == 3)
            {
                pr = ds9.GetPowerRepairTime();
                sr = ds9.GetSensorRepairTime();
            }
            if (player == 4)
            {
                pr = mckinley.GetPowerRepairTime();
                sr = mckinley.GetSensorRepairTime();
            }
            if (player == 5)
            {
                pr = defiant.GetPowerRepairTime();
                sr = defiant.GetSensorRepairTime();
            }
            if (player == 6)
            {
                pr = enterprise.GetPowerRepairTime();
                sr = enterprise.GetSensorRepairTime();
            }
            if (player == 7)
            {
                pr = monarchy.GetPowerRepairTime();
                sr = monarchy.GetSensorRepairTime();
            }
            if (player == 8)
            {
                pr = seleya.GetPowerRepairTime();
                sr = seleya.GetSensorRepairTime();
            }
            if (player == 9)
            {
                pr = sovereign.GetPowerRepairTime();
                sr = sovereign.GetSensorRepairTime();
            }
            
            // Sound 24 is started but not waited on here, so the scan and any speech that follows
            // begin while it may still be playing.
            audio.SoundPlay(24, false);
            ScanShips(shortRange);
            if (!scanShip)
            {
                // screen is set directly to 23 rather than through OpenScreen, and the ExitScreen
                // call below is then taken because scanShip is false.
                screen = 23;
                audio.SpeechOpen("System\\Vessel_Nothing.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // On the menu path, item is reset to 0 after screen 26 opens and before SpeakScreen is
            // called.
            if (pr == 0 && sr == 0 && scanShip)
            {
                OpenScreen(26);
                item = 0;
                SpeakScreen();
            }

            // The failure checks are independent of each other. For example, with no ship in range
            // and both timers non-zero, three clips play one after another: nothing, then power,
            // then sensors.
            if (pr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }

            // The sensor branch sets screen 7 just as the power branch does, so it makes no
            // difference which of the two ran last.
            if (sr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // Exit is taken when a timer is positive or nothing was found. When both timers are 0
            // and a ship was found, the method returns with screen 26 open.
            if (pr > 0 || sr > 0 || !scanShip)
            {
                ExitScreen();
            }
        }
        /// <summary>
        /// Gives the same spoken report as LongRangeScan, but passes 15 to ScanShips and false to
        /// SpeakName. It reads no repair timers, so power or sensor damage does not stop this
        /// report, unlike ShortRangeMenu.
        /// </summary>
        public void ShortRangeScan()
        {
            OpenScreen(23);
            audio.SoundPlay(24, false);
            while (audio.SoundPlaying(24)) Application.DoEvents();
            // This is a fixed 15, whereas ShortRangeMenu and the three Ready methods pass the
            // shortRange field.
            ScanShips(15);
            if (!scanShip)
            {
                audio.SpeechOpen("System\\Vessel_Nothing.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // SpeakName gets false here where LongRangeScan passes true; the direction and
            // distance calls are the same in both.
            if (scanDS9)
            {
                SpeakName(3, false); 
                SpeakDirection(3);
                SpeakDistance(3);
            }
            if (scanMckinley)
            {
                SpeakName(4, false); 
                SpeakDirection(4);
                SpeakDistance(4);
            }
            if (scanDefiant)
            {
                SpeakName(5, false); 
                SpeakDirection(5);
                SpeakDistance(5);
            }
            if (scanEnterprise)
            {
                SpeakName(6, false);
                SpeakDirection(6);
                SpeakDistance(6);
            }
            if (scanMonarchy)
            {
                SpeakName(7, false); 
                SpeakDirection(7);
                SpeakDistance(7);
            }
            if (scanSeleya)
            {
                SpeakName(8, false); 
                SpeakDirection(8);
                SpeakDistance(8);
            }
            if (scanSovereign)
            {
                SpeakName(9, false); 
                SpeakDirection(9);
                SpeakDistance(9);
            }
            if (scanBorg)
            {
                SpeakName(10, false); 
                SpeakDirection(10);
                SpeakDistance(10);
            }

            if (scanCardassia1)
            {
                SpeakName(12, false); 
                SpeakDirection(12);
                SpeakDistance(12);
            }
            if (scanCardassia2)
            {
                SpeakName(13, false); 
                SpeakDirection(13);
                SpeakDistance(13);
            }
            if (scanKraxon)
            {
                SpeakName(14, false); 
                SpeakDirection(14);
                SpeakDistance(14);
            }
            if (scanPrakesh)
            {
                SpeakName(15, false); 
                SpeakDirection(15);
                SpeakDistance(15);
            }
            if (scanRavinok)
            {
                SpeakName(16, false); 
                SpeakDirection(16);
                SpeakDistance(16);
            }
            if (scanReklar)
            {
                SpeakName(17, false); 
                SpeakDirection(17);
                SpeakDistance(17);
            }
            if (scanTrager)
            {
                SpeakName(18, false); 
                SpeakDirection(18);
                SpeakDistance(18);
            }

            if (scanQonos1)
            {
                SpeakName(20, false); 
                SpeakDirection(20);
                SpeakDistance(20);
            }
            if (scanQonos2)
            {
                SpeakName(21, false); 
                SpeakDirection(21);
                SpeakDistance(21);
            }
            if (scanBortas)
            {
                SpeakName(22, false); 
                SpeakDirection(22);
                SpeakDistance(22);
            }
            if (scanDrovna)
            {
                SpeakName(23, false); 
                SpeakDirection(23);
                SpeakDistance(23);
            }
            if (scanQuvat)
            {
                SpeakName(24, false); 
                SpeakDirection(24);
                SpeakDistance(24);
            }
            if (scanTohkaht)
            {
                SpeakName(25, false); 
                SpeakDirection(25);
                SpeakDistance(25);
            }
            if (scanVornak)
            {
                SpeakName(26, false); 
                SpeakDirection(26);
                SpeakDistance(26);
            }
            if (scanRomulus1)
            {
                SpeakName(28, false); 
                SpeakDirection(28);
                SpeakDistance(28);
            }
            if (scanRomulus2)
            {
                SpeakName(29, false); 
                SpeakDirection(29);
                SpeakDistance(29);
            }

            if (scanDeranas)
            {
                SpeakName(30, false); 
                SpeakDirection(30);
                SpeakDistance(30);
            }
            if (scanDevoras)
            {
                SpeakName(31, false); 
                SpeakDirection(31);
                SpeakDistance(31);
            }
            if (scanGoraxus)
            {
                SpeakName(32, false); 
                SpeakDirection(32);
                SpeakDistance(32);
            }
            if (scanKazara)
            {
                SpeakName(33, false); 
                SpeakDirection(33);
                SpeakDistance(33);
            }
            if (scanTerix)
            {
                SpeakName(34, false); 
                SpeakDirection(34);
                SpeakDistance(34);
            }
            // Leaves the screen 23 opened at the start, on every path through this method.
            ExitScreen();
        }
        /// <summary>
        /// Reads the player's phaser level, the phaser, power and sensor repair timers and the
        /// phaser target-5 value, then scans at short range. It opens screen 32 only when enemies
        /// are in range, ph is above 0 and the other four values are all 0. Each failed condition
        /// plays its own clip, in the order no enemy, no power, phasers, power, sensors,
        /// unavailable, and then ExitScreen is called.
        /// </summary>
        public void ReadyPhasers()
        {
            // item and weapon are set before any check, so they hold 0 and 1 even when the method
            // exits instead of opening screen 32.
            item = 0;
            // The phaser level is a float, unlike the int counts in the two torpedo methods, so
            // the ph == 0 test below is an exact float comparison.
            float ph = 0;
            int pt = 0;
            int pr = 0;
            int sr = 0;
            // t5 holds the GetPhaserTarget5 value; any non-zero value blocks screen 32 and plays
            // the Status_Unavailable clip.
            int t5 = 0;
            // weapon is 1 here, 2 in ReadyPhotons and 3 in ReadyQuantums.
            weapon = 1;
            
            // Uses the same player-to-ship dispatch as ShortRangeMenu, with two phaser-specific
            // getters added. A player outside 3–9 leaves ph at 0, so the no-power clip plays and
            // the method exits.
            if (player == 3)
            {
                ph = ds9.GetPhasers();
                pt = ds9.GetPhaserRepairTime();
                pr = ds9.GetPowerRepairTime();
                sr = ds9.GetSensorRepairTime();
                t5 = ds9.GetPhaserTarget5();
            }
            if (player == 4)
            {
                ph = mckinley.GetPhasers();
                pt = mckinley.GetPhaserRepairTime();
                pr = mckinley.GetPowerRepairTime();
                sr = mckinley.GetSensorRepairTime();
                t5 = mckinley.GetPhaserTarget5();
            }
            if (player == 5)
            {
                ph = defiant.GetPhasers();
                pt = defiant.GetPhaserRepairTime();
                pr = defiant.GetPowerRepairTime();
                sr = defiant.GetSensorRepairTime();
                t5 = defiant.GetPhaserTarget5();
            }
            if (player == 6)
            {
                ph = enterprise.GetPhasers();
                pt = enterprise.GetPhaserRepairTime();
                pr = enterprise.GetPowerRepairTime();
                sr = enterprise.GetSensorRepairTime();
                t5 = enterprise.GetPhaserTarget5();
            }
            if (player == 7)
            {
                ph = monarchy.GetPhasers();
                pt = monarchy.GetPhaserRepairTime();
                pr = monarchy.GetPowerRepairTime();
                sr = monarchy.GetSensorRepairTime();
                t5 = monarchy.GetPhaserTarget5();
            }
            if (player == 8)
            {
                ph = seleya.GetPhasers();
                pt = seleya.GetPhaserRepairTime();
                pr = seleya.GetPowerRepairTime();
                sr = seleya.GetSensorRepairTime();
                t5 = seleya.GetPhaserTarget5();
            }
            if (player == 9)
            {
                ph = sovereign.GetPhasers();
                pt = sovereign.GetPhaserRepairTime();
                pr = sovereign.GetPowerRepairTime();
                sr = sovereign.GetSensorRepairTime();
                t5 = sovereign.GetPhaserTarget5();
            }

            // As in ShortRangeMenu, sound 24 is not waited on before the scan.
            audio.SoundPlay(24, false);
            ScanShips(shortRange);
            // This gate tests scanEnemies, not scanShip as the scan methods do, so the outcome
            // depends on the enemy flag the scan leaves. This branch opens screen 23, while the
            // later failure branches set screen to 7 directly.
            if (!scanEnemies)
            {
                OpenScreen(23);
                audio.SpeechOpen("System\\Vessel_Nothing.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // Worked case: ph 40.5, pt, pr, sr and t5 all 0, and enemies in range, so screen 32
            // opens, no clip plays and no exit follows. With ph 40.5 but pt 3, screen 32 stays
            // closed, only the phasers-offline clip plays, and ExitScreen runs.
            if (scanEnemies && ph > 0 && pt == 0 && pr == 0 && sr == 0 && t5 == 0)
            {
                OpenScreen(32);
            }
            // The checks do not exclude one another: with ph at 0 and no enemies in range, the
            // "nothing" clip plays first and then the no-power clip.
            if (ph == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Power.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // Each clip blocks in its own DoEvents loop, so the offline reports below play one
            // after another and never overlap.
            if (pt != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Phasers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            if (pr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            if (sr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // A non-zero target-5 value gets the generic Status_Unavailable clip rather than a
            // clip of its own.
            if (t5 != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_Unavailable.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // Exit runs when no enemy was found, ph is 0, or any of the four values is non-zero.
            // The screen-32 path skips this and returns with that screen open.
            if (!scanEnemies || ph == 0 || pt != 0 || pr != 0 || sr != 0 || t5 != 0)
            {
                ExitScreen();
            }
        }
        /// <summary>
        /// Follows the same flow as ReadyPhasers, but sets weapon to 2, takes the count from
        /// GetPhotons, reads the launcher repair timer in place of the phaser one, and uses
        /// GetPhotonTarget5 for the last check.
        /// </summary>
        public void ReadyPhotons()
        {
            item = 0;
            // Named ph as in ReadyPhasers, but here it holds the photon count as an int.
            int ph = 0;
            int lr = 0;
            int pr = 0;
            int sr = 0;
            int t5 = 0;
            weapon = 2;

            if (player == 3)
            {
                ph = ds9.GetPhotons();
                // ReadyQuantums reads the launcher timer through the same getter, so one non-zero
                // launcher repair value blocks both torpedo types.
                lr = ds9.GetLauncherRepairTime();
                pr = ds9.GetPowerRepairTime();
                sr = ds9.GetSensorRepairTime();
                t5 = ds9.GetPhotonTarget5();
            }
            if (player == 4)
            {
                ph = mckinley.GetPhotons();
                lr = mckinley.GetLauncherRepairTime();
                pr = mckinley.GetPowerRepairTime();
                sr = mckinley.GetSensorRepairTime();
                t5 = mckinley.GetPhotonTarget5();
            }
            if (player == 5)
            {
                ph = defiant.GetPhotons();
                lr = defiant.GetLauncherRepairTime();
                pr = defiant.GetPowerRepairTime();
                sr = defiant.GetSensorRepairTime();
                t5 = defiant.GetPhotonTarget5();
            }
            if (player == 6)
            {
                ph = enterprise.GetPhotons();
                lr = enterprise.GetLauncherRepairTime();
                pr = enterprise.GetPowerRepairTime();
                sr = enterprise.GetSensorRepairTime();
                t5 = enterprise.GetPhotonTarget5();
            }
            if (player == 7)
            {
                ph = monarchy.GetPhotons();
                lr = monarchy.GetLauncherRepairTime();
                pr = monarchy.GetPowerRepairTime();
                sr = monarchy.GetSensorRepairTime();
                t5 = monarchy.GetPhotonTarget5();
            }
            if (player == 8)
            {
                ph = seleya.GetPhotons();
                lr = seleya.GetLauncherRepairTime();
                pr = seleya.GetPowerRepairTime();
                sr = seleya.GetSensorRepairTime();
                t5 = seleya.GetPhotonTarget5();
            }
            if (player == 9)
            {
                ph = sovereign.GetPhotons();
                lr = sovereign.GetLauncherRepairTime();
                pr = sovereign.GetPowerRepairTime();
                sr = sovereign.GetSensorRepairTime();
                t5 = sovereign.GetPhotonTarget5();
            }

            // Sound 24 again starts without a wait, and the short-range scan follows straight
            // away.
            audio.SoundPlay(24, false);
            ScanShips(shortRange);
            if (!scanEnemies)
            {
                OpenScreen(23);
                audio.SpeechOpen("System\\Vessel_Nothing.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // Worked case: ph 5, all timers 0, t5 0 and enemies in range, so screen 32 opens. With
            // ph 5 and lr 2, only the launchers-offline clip plays, then ExitScreen.
            if (scanEnemies && ph > 0 && lr == 0 && pr == 0 && sr == 0 && t5 == 0)
            {
                OpenScreen(32);
            }
            // A zero count plays Status_No_Torpedoes, not the no-power clip that phasers use.
            if (ph == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // The launcher clip here stands where the phasers-offline clip stands in ReadyPhasers.
            if (lr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            if (pr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            if (sr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            if (t5 != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_Unavailable.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // Exit runs when no enemy was found, the count is 0, or the launcher, power, sensor or
            // target-5 value is non-zero; the screen-32 path returns without it.
            if (!scanEnemies || ph == 0 || lr != 0 || pr != 0 || sr != 0 || t5 != 0)
            {
                ExitScreen();
            }
        }
        /// <summary>
        /// Works like ReadyPhotons, but sets weapon to 3, takes the count from GetQuantums and uses
        /// GetQuantumTarget5 for the last check. Everything else, including the launcher timer and
        /// the clips, is shared with photons.
        /// </summary>
        public void ReadyQuantums()
        {
            item = 0;
            int ph = 0;
            int lr = 0;
            int pr = 0;
            int sr = 0;
            int t5 = 0;
            // weapon 3 is the only value on this path that differs from the photon path before
            // screen 32 opens.
            weapon = 3;

            if (player == 3)
            {
                // The quantum count fills ph, so a count of 0 plays the same no-torpedoes clip as
                // photons.
                ph = ds9.GetQuantums();
                lr = ds9.GetLauncherRepairTime();
                pr = ds9.GetPowerRepairTime();
                sr = ds9.GetSensorRepairTime();
                t5 = ds9.GetQuantumTarget5();
            }
            if (player == 4)
            {
                ph = mckinley.GetQuantums();
                lr = mckinley.GetLauncherRepairTime();
                pr = mckinley.GetPowerRepairTime();
                sr = mckinley.GetSensorRepairTime();
                t5 = mckinley.GetQuantumTarget5();
            }
            if (player == 5)
            {
                ph = defiant.GetQuantums();
                lr = defiant.GetLauncherRepairTime();
                pr = defiant.GetPowerRepairTime();
                sr = defiant.GetSensorRepairTime();
                t5 = defiant.GetQuantumTarget5();
            }
            if (player == 6)
            {
                ph = enterprise.GetQuantums();
                lr = enterprise.GetLauncherRepairTime();
                pr = enterprise.GetPowerRepairTime();
                sr = enterprise.GetSensorRepairTime();
                t5 = enterprise.GetQuantumTarget5();
            }
            if (player == 7)
            {
                ph = monarchy.GetQuantums();
                lr = monarchy.GetLauncherRepairTime();
                pr = monarchy.GetPowerRepairTime();
                sr = monarchy.GetSensorRepairTime();
                t5 = monarchy.GetQuantumTarget5();
            }
            if (player == 8)
            {
                ph = seleya.GetQuantums();
                lr = seleya.GetLauncherRepairTime();
                pr = seleya.GetPowerRepairTime();
                sr = seleya.GetSensorRepairTime();
                t5 = seleya.GetQuantumTarget5();
            }
            if (player == 9)
            {
                ph = sovereign.GetQuantums();
                lr = sovereign.GetLauncherRepairTime();
                pr = sovereign.GetPowerRepairTime();
                sr = sovereign.GetSensorRepairTime();
                t5 = sovereign.GetQuantumTarget5();
            }

            audio.SoundPlay(24, false);
            ScanShips(shortRange);
            if (!scanEnemies)
            {
                OpenScreen(23);
                audio.SpeechOpen("System\\Vessel_Nothing.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // The gate has the same shape as in ReadyPhotons: enemies found, a count above 0, and
            // four zero values.
            if (scanEnemies && ph > 0 && lr == 0 && pr == 0 && sr == 0 && t5 == 0)
            {
                OpenScreen(32);
            }
            // The clip is shared with ReadyPhotons, so an empty quantum store sounds the same as
            // an empty photon store.
            if (ph == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            if (lr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            if (pr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            if (sr != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Sensors_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            if (t5 != 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_Unavailable.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying()) Application.DoEvents();
            }
            // Exit runs when any check above fails; when screen 32 was opened, the method returns
            // with it still open.
            if (!scanEnemies || ph == 0 || lr != 0 || pr != 0 || sr != 0 || t5 != 0)
            {
                ExitScreen();
            }
        }
	}
}
