/*
 * Launches photon torpedoes from the starship the player field selects; values 3 to 9 stand for
 * ds9, mckinley, defiant, enterprise, monarchy, seleya and sovereign. Unlike the phaser path, the
 * count is used as given, with no multiplier. The matching block speaks a message for each of
 * three blocking conditions, namely an empty magazine, a launcher under repair or power under
 * repair, and waits for each message to finish. With none of them, it caps the count at the
 * torpedoes left and stores it in the first empty one of five photon shot slots. ExitScreen always
 * runs last.
 */
using System.Runtime.Remoting;
using System.Windows.Forms;
using DirectSound = Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
    public partial class Game : System.Windows.Forms.Form
    {
        // Selects how many photons will be launched at once
        public void SelectPhotons(int shot)
        {
            // slot walks through the five photon slots of the one ship whose block matches player.
            int slot = 1;

            // The DS9 checks run one after another without else, so several messages can play back
            // to back, for example no torpedoes followed by launchers off line. Each one sets
            // screen to 7 while it plays.
            if (player == 3 && ds9.GetPhotons() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                // Blocks until the speech ends while Application.DoEvents keeps window messages
                // flowing, so other handlers, timers included, can run during the wait.
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // Launcher damage is tracked by its own repair time, separate from the phaser repair
            // time that SelectPhasers checks.
            if (player == 3 && ds9.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // This power repair time is the same value SelectPhasers tests, so a power outage
            // blocks both weapons.
            if (player == 3 && ds9.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // A launch needs torpedoes on hand, no launcher repair and no power repair. The three
            // failure branches above never return, so this condition alone keeps a blocked ship
            // from firing.
            if (player == 3 && ds9.GetPhotons() > 0 && ds9.GetLauncherRepairTime() == 0 && ds9.GetPowerRepairTime() == 0)
            {
                // Make sure we are not shooting more photons than we have
                if (shot > ds9.GetPhotons())
                {
                    // For example, 3 requested with 2 in stock loads 2 and empties the magazine. A
                    // request of 0 passes through unchanged and stores 0, which the next call sees
                    // as an empty slot again.
                    shot = ds9.GetPhotons();
                }

                // A non-zero slot is in flight and is skipped; the first empty one is loaded, and
                // slot stays at its number so the later tests fail. With slot 1 holding 2 and slot
                // 2 empty, slot becomes 2 and only slot 2 is loaded.
                if (slot == 1 && ds9.GetPhotonShot1() != 0)
                {
                    slot++;
                }
                if (slot == 1 && ds9.GetPhotonShot1() == 0)
                {
                    // Torpedoes are removed before the count is stored, and both calls receive the
                    // same shot value.
                    ds9.SubtractPhotons(shot);
                    ds9.SetPhotonShot1(shot);
                }
                if (slot == 2 && ds9.GetPhotonShot2() != 0)
                {
                    slot++;
                }
                if (slot == 2 && ds9.GetPhotonShot2() == 0)
                {
                    ds9.SubtractPhotons(shot);
                    ds9.SetPhotonShot2(shot);
                }
                if (slot == 3 && ds9.GetPhotonShot3() != 0)
                {
                    slot++;
                }
                if (slot == 3 && ds9.GetPhotonShot3() == 0)
                {
                    ds9.SubtractPhotons(shot);
                    ds9.SetPhotonShot3(shot);
                }
                if (slot == 4 && ds9.GetPhotonShot4() != 0)
                {
                    slot++;
                }
                if (slot == 4 && ds9.GetPhotonShot4() == 0)
                {
                    ds9.SubtractPhotons(shot);
                    ds9.SetPhotonShot4(shot);
                }
                // If all five slots are busy, slot reaches 6, no torpedo is removed and no message
                // is spoken.
                if (slot == 5 && ds9.GetPhotonShot5() != 0)
                {
                    slot++;
                }
                if (slot == 5 && ds9.GetPhotonShot5() == 0)
                {
                    ds9.SubtractPhotons(shot);
                    ds9.SetPhotonShot5(shot);
                }
            }

            // McKinley, player 4, runs the same three spoken checks as DS9 against its own
            // counters.
            if (player == 4 && mckinley.GetPhotons() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 4 && mckinley.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 4 && mckinley.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // McKinley launches only when all three conditions pass at once.
            if (player == 4 && mckinley.GetPhotons() > 0 && mckinley.GetLauncherRepairTime() == 0 && mckinley.GetPowerRepairTime() == 0)
            {
                // Make sure we are not shooting more photons than we have
                if (shot > mckinley.GetPhotons())
                {
                    // The count is capped at McKinley's own stock, not at any shared total.
                    shot = mckinley.GetPhotons();
                }

                // The first free McKinley slot receives the whole capped count.
                if (slot == 1 && mckinley.GetPhotonShot1() != 0)
                {
                    slot++;
                }
                if (slot == 1 && mckinley.GetPhotonShot1() == 0)
                {
                    mckinley.SubtractPhotons(shot);
                    mckinley.SetPhotonShot1(shot);
                }
                if (slot == 2 && mckinley.GetPhotonShot2() != 0)
                {
                    slot++;
                }
                if (slot == 2 && mckinley.GetPhotonShot2() == 0)
                {
                    mckinley.SubtractPhotons(shot);
                    mckinley.SetPhotonShot2(shot);
                }
                if (slot == 3 && mckinley.GetPhotonShot3() != 0)
                {
                    slot++;
                }
                if (slot == 3 && mckinley.GetPhotonShot3() == 0)
                {
                    mckinley.SubtractPhotons(shot);
                    mckinley.SetPhotonShot3(shot);
                }
                if (slot == 4 && mckinley.GetPhotonShot4() != 0)
                {
                    slot++;
                }
                if (slot == 4 && mckinley.GetPhotonShot4() == 0)
                {
                    mckinley.SubtractPhotons(shot);
                    mckinley.SetPhotonShot4(shot);
                }
                if (slot == 5 && mckinley.GetPhotonShot5() != 0)
                {
                    slot++;
                }
                if (slot == 5 && mckinley.GetPhotonShot5() == 0)
                {
                    mckinley.SubtractPhotons(shot);
                    mckinley.SetPhotonShot5(shot);
                }
            }

            // Defiant, player 5, uses the same order of checks. Here, unlike the phaser path, the
            // Defiant gets no separate multiplier.
            if (player == 5 && defiant.GetPhotons() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 5 && defiant.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 5 && defiant.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // The Defiant's firing condition, cap and slot search mirror those of DS9.
            if (player == 5 && defiant.GetPhotons() > 0 && defiant.GetLauncherRepairTime() == 0 && defiant.GetPowerRepairTime() == 0)
            {
                // Make sure we are not shooting more photons than we have
                if (shot > defiant.GetPhotons())
                {
                    shot = defiant.GetPhotons();
                }

                if (slot == 1 && defiant.GetPhotonShot1() != 0)
                {
                    slot++;
                }
                if (slot == 1 && defiant.GetPhotonShot1() == 0)
                {
                    defiant.SubtractPhotons(shot);
                    defiant.SetPhotonShot1(shot);
                }
                if (slot == 2 && defiant.GetPhotonShot2() != 0)
                {
                    slot++;
                }
                if (slot == 2 && defiant.GetPhotonShot2() == 0)
                {
                    defiant.SubtractPhotons(shot);
                    defiant.SetPhotonShot2(shot);
                }
                if (slot == 3 && defiant.GetPhotonShot3() != 0)
                {
                    slot++;
                }
                if (slot == 3 && defiant.GetPhotonShot3() == 0)
                {
                    defiant.SubtractPhotons(shot);
                    defiant.SetPhotonShot3(shot);
                }
                if (slot == 4 && defiant.GetPhotonShot4() != 0)
                {
                    slot++;
                }
                if (slot == 4 && defiant.GetPhotonShot4() == 0)
                {
                    defiant.SubtractPhotons(shot);
                    defiant.SetPhotonShot4(shot);
                }
                if (slot == 5 && defiant.GetPhotonShot5() != 0)
                {
                    slot++;
                }
                if (slot == 5 && defiant.GetPhotonShot5() == 0)
                {
                    defiant.SubtractPhotons(shot);
                    defiant.SetPhotonShot5(shot);
                }
            }

            // Enterprise, player 6, uses the same three checks, each with its own message and
            // wait.
            if (player == 6 && enterprise.GetPhotons() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 6 && enterprise.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 6 && enterprise.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // Once the Enterprise passes all three checks, it loads one slot with the capped
            // count.
            if (player == 6 && enterprise.GetPhotons() > 0 && enterprise.GetLauncherRepairTime() == 0 && enterprise.GetPowerRepairTime() == 0)
            {
                // Make sure we are not shooting more photons than we have
                if (shot > enterprise.GetPhotons())
                {
                    shot = enterprise.GetPhotons();
                }

                if (slot == 1 && enterprise.GetPhotonShot1() != 0)
                {
                    slot++;
                }
                if (slot == 1 && enterprise.GetPhotonShot1() == 0)
                {
                    enterprise.SubtractPhotons(shot);
                    enterprise.SetPhotonShot1(shot);
                }
                if (slot == 2 && enterprise.GetPhotonShot2() != 0)
                {
                    slot++;
                }
                if (slot == 2 && enterprise.GetPhotonShot2() == 0)
                {
                    enterprise.SubtractPhotons(shot);
                    enterprise.SetPhotonShot2(shot);
                }
                if (slot == 3 && enterprise.GetPhotonShot3() != 0)
                {
                    slot++;
                }
                if (slot == 3 && enterprise.GetPhotonShot3() == 0)
                {
                    enterprise.SubtractPhotons(shot);
                    enterprise.SetPhotonShot3(shot);
                }
                if (slot == 4 && enterprise.GetPhotonShot4() != 0)
                {
                    slot++;
                }
                if (slot == 4 && enterprise.GetPhotonShot4() == 0)
                {
                    enterprise.SubtractPhotons(shot);
                    enterprise.SetPhotonShot4(shot);
                }
                if (slot == 5 && enterprise.GetPhotonShot5() != 0)
                {
                    slot++;
                }
                if (slot == 5 && enterprise.GetPhotonShot5() == 0)
                {
                    enterprise.SubtractPhotons(shot);
                    enterprise.SetPhotonShot5(shot);
                }
            }

            // Monarchy, player 7, uses the same checks against its own photon and repair counters.
            if (player == 7 && monarchy.GetPhotons() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 7 && monarchy.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 7 && monarchy.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // The Monarchy fires only when stock, launcher and power are all available.
            if (player == 7 && monarchy.GetPhotons() > 0 && monarchy.GetLauncherRepairTime() == 0 && monarchy.GetPowerRepairTime() == 0)
            {
                // Make sure we are not shooting more photons than we have
                if (shot > monarchy.GetPhotons())
                {
                    shot = monarchy.GetPhotons();
                }

                if (slot == 1 && monarchy.GetPhotonShot1() != 0)
                {
                    slot++;
                }
                if (slot == 1 && monarchy.GetPhotonShot1() == 0)
                {
                    monarchy.SubtractPhotons(shot);
                    monarchy.SetPhotonShot1(shot);
                }
                if (slot == 2 && monarchy.GetPhotonShot2() != 0)
                {
                    slot++;
                }
                if (slot == 2 && monarchy.GetPhotonShot2() == 0)
                {
                    monarchy.SubtractPhotons(shot);
                    monarchy.SetPhotonShot2(shot);
                }
                if (slot == 3 && monarchy.GetPhotonShot3() != 0)
                {
                    slot++;
                }
                if (slot == 3 && monarchy.GetPhotonShot3() == 0)
                {
                    monarchy.SubtractPhotons(shot);
                    monarchy.SetPhotonShot3(shot);
                }
                if (slot == 4 && monarchy.GetPhotonShot4() != 0)
                {
                    slot++;
                }
                if (slot == 4 && monarchy.GetPhotonShot4() == 0)
                {
                    monarchy.SubtractPhotons(shot);
                    monarchy.SetPhotonShot4(shot);
                }
                if (slot == 5 && monarchy.GetPhotonShot5() != 0)
                {
                    slot++;
                }
                if (slot == 5 && monarchy.GetPhotonShot5() == 0)
                {
                    monarchy.SubtractPhotons(shot);
                    monarchy.SetPhotonShot5(shot);
                }
            }

            // Seleya, player 8, follows the same pattern.
            if (player == 8 && seleya.GetPhotons() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 8 && seleya.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 8 && seleya.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // Seleya's cap and slot search behave exactly as described for DS9.
            if (player == 8 && seleya.GetPhotons() > 0 && seleya.GetLauncherRepairTime() == 0 && seleya.GetPowerRepairTime() == 0)
            {
                // Make sure we are not shooting more photons than we have
                if (shot > seleya.GetPhotons())
                {
                    shot = seleya.GetPhotons();
                }

                if (slot == 1 && seleya.GetPhotonShot1() != 0)
                {
                    slot++;
                }
                if (slot == 1 && seleya.GetPhotonShot1() == 0)
                {
                    seleya.SubtractPhotons(shot);
                    seleya.SetPhotonShot1(shot);
                }
                if (slot == 2 && seleya.GetPhotonShot2() != 0)
                {
                    slot++;
                }
                if (slot == 2 && seleya.GetPhotonShot2() == 0)
                {
                    seleya.SubtractPhotons(shot);
                    seleya.SetPhotonShot2(shot);
                }
                if (slot == 3 && seleya.GetPhotonShot3() != 0)
                {
                    slot++;
                }
                if (slot == 3 && seleya.GetPhotonShot3() == 0)
                {
                    seleya.SubtractPhotons(shot);
                    seleya.SetPhotonShot3(shot);
                }
                if (slot == 4 && seleya.GetPhotonShot4() != 0)
                {
                    slot++;
                }
                if (slot == 4 && seleya.GetPhotonShot4() == 0)
                {
                    seleya.SubtractPhotons(shot);
                    seleya.SetPhotonShot4(shot);
                }
                if (slot == 5 && seleya.GetPhotonShot5() != 0)
                {
                    slot++;
                }
                if (slot == 5 && seleya.GetPhotonShot5() == 0)
                {
                    seleya.SubtractPhotons(shot);
                    seleya.SetPhotonShot5(shot);
                }
            }

            // Sovereign, player 9, is the last block. Player values outside 3 to 9 skip every
            // block, and only ExitScreen runs.
            if (player == 9 && sovereign.GetPhotons() == 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Status_No_Torpedoes.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 9 && sovereign.GetLauncherRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Launchers_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if (player == 9 && sovereign.GetPowerRepairTime() > 0)
            {
                screen = 7;
                audio.SpeechOpen("System\\Power_Off_Line.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // The Sovereign launches only when it has torpedoes and neither repair timer is
            // running.
            if (player == 9 && sovereign.GetPhotons() > 0 && sovereign.GetLauncherRepairTime() == 0 && sovereign.GetPowerRepairTime() == 0)
            {
                // Make sure we are not shooting more photons than we have
                if (shot > sovereign.GetPhotons())
                {
                    shot = sovereign.GetPhotons();
                }

                if (slot == 1 && sovereign.GetPhotonShot1() != 0)
                {
                    slot++;
                }
                if (slot == 1 && sovereign.GetPhotonShot1() == 0)
                {
                    sovereign.SubtractPhotons(shot);
                    sovereign.SetPhotonShot1(shot);
                }
                if (slot == 2 && sovereign.GetPhotonShot2() != 0)
                {
                    slot++;
                }
                if (slot == 2 && sovereign.GetPhotonShot2() == 0)
                {
                    sovereign.SubtractPhotons(shot);
                    sovereign.SetPhotonShot2(shot);
                }
                if (slot == 3 && sovereign.GetPhotonShot3() != 0)
                {
                    slot++;
                }
                if (slot == 3 && sovereign.GetPhotonShot3() == 0)
                {
                    sovereign.SubtractPhotons(shot);
                    sovereign.SetPhotonShot3(shot);
                }
                if (slot == 4 && sovereign.GetPhotonShot4() != 0)
                {
                    slot++;
                }
                if (slot == 4 && sovereign.GetPhotonShot4() == 0)
                {
                    sovereign.SubtractPhotons(shot);
                    sovereign.SetPhotonShot4(shot);
                }
                if (slot == 5 && sovereign.GetPhotonShot5() != 0)
                {
                    slot++;
                }
                // This is the last Sovereign slot; if it is busy as well, no slot is loaded and no
                // torpedo is removed.
                if (slot == 5 && sovereign.GetPhotonShot5() == 0)
                {
                    sovereign.SubtractPhotons(shot);
                    sovereign.SetPhotonShot5(shot);
                }
            }

            // ExitScreen runs after every outcome. It plays slot 10 and, when menus is 0 or 1,
            // replaces screen 7 with screen 3 or 15.
            ExitScreen();
        }
    }
}
