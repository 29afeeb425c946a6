/*
 * Routes each key press on the game form to an action chosen by the current value of the screen
 * field: a chain of equality tests picks the screen, and a switch on the key code inside it picks
 * the call. Most screens share the same list navigation (Up, Down, Home, End, Space, Enter,
 * Escape) and add letter or digit shortcuts that either open another screen by number through
 * OpenScreen or call a ship action such as warp, impulse, autopilot, vessel or autodestruct. Keys
 * not listed for a screen, and any screen value missing from the chain, cause no call at all. The
 * handler keeps no state of its own: it reads screen, player, experience and the warp and impulse
 * fields, and leaves every change to the methods it calls.
 */
using System.Media;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
    public partial class Game : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs for each key press that reaches the form. Every branch compares the same screen
        /// value for equality, so at most one branch runs and the order of the branches has no
        /// effect on the result. None of the switches has a default case, so a key missing from the
        /// chosen switch simply ends the method without any call.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs key)
        {
            // Screen 1 sets the autodestruct value from a digit or from A. It is opened with 4
            // from the tactical screen 3 and with D from screen 31, and its Left key goes to
            // screen 31.
            if (screen == 1)
            {
                // Only the number row digits are matched here; the numeric keypad keys have their
                // own Keys values (NumPad0 to NumPad9) and fall through with no action.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.IMEConvert:
                    case Keys.IMENonconvert:
                    case Keys.IMEAccept:
                    case Keys.IMEModeChange:
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Right:
                    case Keys.Select:
                    case Keys.Print:
                    case Keys.Execute:
                    case Keys.PrintScreen:
                    case Keys.Insert:
                    case Keys.Delete:
                    case Keys.Help:
                        // Right sits on this no-op list, so on screen 1 it does not select the
                        // current item; only Space and Enter do that here.
                        break;
                    // D1 to D9 share one call. For these keys KeyValue is the character code of
                    // the digit, 49 for D1 up to 57 for D9, so subtracting 48 gives the digit
                    // itself.
                    case Keys.D1:
                            case Keys.D2:
                            case Keys.D3:
                            case Keys.D4:
                            case Keys.D5:
                            case Keys.D6:
                            case Keys.D7:
                            case Keys.D8:
                            case Keys.D9:
                        // Worked example: pressing 7 gives KeyValue 55, and 55 - 48 = 7 is passed
                        // to SetFederationAutodestruct; pressing 1 gives 49 - 48 = 1.
                        SetFederationAutodestruct((int) key.KeyValue - 48);
                        break;
                    // D0 is kept out of the subtraction above, which would give 0; it passes 10
                    // instead, so the number row reads 1 to 9 followed by 10.
                    case Keys.D0:
                        SetFederationAutodestruct(10);
                        break;
                    // Down, End, Home and Up move within the current screen's items; the same four
                    // cases recur in almost every screen below and are left uncommented there.
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    // Escape leaves through ExitScreen; where it returns to is decided by
                    // ExitScreen, not by this handler.
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    // Left jumps sideways to screen 31, the screen whose D key opens this one, so
                    // the two screens can be toggled with Left and D.
                    case Keys.Left:
                        OpenScreen(31);
                        break;
                    // Space and Enter both call SelectScreenItem, so either key confirms the
                    // current item; this pairing is repeated on almost every screen.
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                    // A passes -1, a value outside the 1 to 10 range that the digit keys produce.
                    case Keys.A:
                        SetFederationAutodestruct(-1);
                        break;
                }
            }
            
            else if (screen == 2)
            {
                // Screen 2 is opened with A from screens 3 and 10 and with Left from screen 6. B,
                // S and Y open screens 27, 28 and 29, each of which passes numbers to
                // SetFederationAutopilot, while F goes through EnemyMenu instead of a screen
                // number.
                switch (key.KeyCode)
                {
                    case Keys.B:
                        OpenScreen(27);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    // F uses a menu method rather than OpenScreen, so which screen or list follows
                    // is decided inside EnemyMenu.
                    case Keys.F:
                        EnemyMenu();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    // Left is the way back to screen 10, the screen whose A key leads here.
                    case Keys.Left:
                        OpenScreen(10);
                        break;
                    case Keys.S:
                        OpenScreen(28);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    // Unlike most screens, Right does the same as Space and Enter here and selects
                    // the current item.
                    case Keys.Right:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                    case Keys.Y:
                        OpenScreen(29);
                        break;
                    
                }
            }

            else if (screen == 9)
            {
                // Screen 9, opened with C from screens 3 and 10, offers only list navigation; Left
                // returns to screen 10 and Right is ignored.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Right:
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Left:
                        OpenScreen(10);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }
            
            //------ This function controls everyting that happens in the Tactical screen ------
            else if (screen == 3)
            {
                // The tactical screen has no Up, Down, Home, End, Space, Enter or Escape case, so
                // list navigation does nothing here and every action is a direct shortcut.
                switch (key.KeyCode)
                {
                    // These letters are listed with no action; they behave exactly like any other
                    // unlisted key, since the switch has no default.
                    case Keys.B:
                    case Keys.E:
                    case Keys.F:
                    case Keys.G:
                    case Keys.H:
                    case Keys.J:
                    case Keys.K:
                    case Keys.N:
                    case Keys.O:
                    case Keys.P:
                    case Keys.T:
                        break;
                    // The number row holds the combat shortcuts: 1 to 3 ready phasers, photons and
                    // quantums, 4 opens the autodestruct screen 1, and 5 calls SetFederationCloak.
                    // Screen 31 offers the same actions under the letters P, T, Q, D and C.
                    case Keys.D1:
                        ReadyPhasers();
                        break;
                    case Keys.D2:
                        ReadyPhotons();
                        break;
                    case Keys.D3:
                        ReadyQuantums();
                        break;
                    case Keys.D4:
                        // Opening screen 1 from here means its digit keys then set the
                        // autodestruct value instead of readying weapons.
                        OpenScreen(1);
                        break;
                    case Keys.D5:
                        SetFederationCloak();
                        break;
                    // Letters open other screens by number: A 2, C 9, I 13, M 16, Q 22, R 24, U
                    // 30, V 33, W 34, and F1 opens the hub screen 15.
                    case Keys.A:
                        OpenScreen(2);
                        break;
                    case Keys.C:
                        OpenScreen(9);
                        break;
                    // D speaks the damage report straight away without leaving the tactical
                    // screen; screen 30 has the same call on D.
                    case Keys.D:
                        SpeakDamageReport(player);
                        break;
                    case Keys.F1:
                        OpenScreen(15);
                        break;
                    case Keys.I:
                        OpenScreen(13);
                        break;
                    case Keys.L:
                        // L and S open the long and short range choices through menu methods
                        // rather than numbered screens; screen 18 has the same two keys.
                        LongRangeMenu();
                        break;
                    case Keys.M:
                        OpenScreen(16);
                        break;
                    case Keys.Q:
                        OpenScreen(22);
                        break;
                    case Keys.R:
                        OpenScreen(24);
                        break;
                    case Keys.S:
                        ShortRangeMenu();
                        break;
                    case Keys.U:
                        OpenScreen(30);
                        break;
                    case Keys.V:
                        OpenScreen(33);
                        break;
                    case Keys.W:
                        OpenScreen(34);
                        break;
                }
            }

            else if (screen == 5)
            {
                // Screen 5 is a yes or no prompt: Y starts a game with the stored experience value
                // and N closes the whole form rather than only leaving the screen.
                switch (key.KeyCode)
                {
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.N:
                        // Close is called on the form itself; the Y key on screen 22 makes the
                        // same call.
                        this.Close();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                    case Keys.Y:
                        // experience is passed as it stands, whereas screen 8 passes fixed numbers
                        // 1 to 5 to the same StartGame method.
                        StartGame(experience);
                        break;
                }
            }
            
            else if (screen == 6)
            {
                // Screen 6 offers only list navigation; Left goes to screen 2 and Right is
                // ignored.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Right:
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Left:
                        OpenScreen(2);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }
            
            else if (screen == 8)
            {
                // Screen 8, the screen that Escape on screen 12 opens, starts a game from a
                // letter: B 1, I 2, A 3, E 4, O 5. There is no Escape case, so Escape does nothing
                // on this screen.
                switch (key.KeyCode)
                {
                    // A passes 3, not 1; the letters do not follow alphabetical order in the
                    // values they pass, so check the list above before changing one.
                    case Keys.A:
                        StartGame(3);
                        break;
                    case Keys.B:
                        StartGame(1);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.E:
                        StartGame(4);
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.I:
                        StartGame(2);
                        break;
                    case Keys.O:
                        StartGame(5);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 10)
            {
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Right:
                    // B is on the no-op list here, as it is on the tactical screen, so it does not
                    // open screen 27 as it does on screen 2.
                    case Keys.B:
                        break;
                    case Keys.A:
                        OpenScreen(2);
                        break;
                    case Keys.C:
                        OpenScreen(9);
                        break;
                    case Keys.I:
                        OpenScreen(13);
                        break;
                    case Keys.W:
                        OpenScreen(34);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Left:
                        // Left goes forward to screen 15 rather than back, and screen 15 returns
                        // here with H.
                        OpenScreen(15);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 11)
            {
                switch (key.KeyCode)
                {
                    case Keys.B:
                        SpeakInformation(cubes);
                        break;
                    case Keys.C:
                        SpeakInformation(cardassians);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.F:
                        SpeakInformation(starships);
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.K:
                        SpeakInformation(klingons);
                        break;
                    case Keys.L:
                        // L goes back to screen 15, the screen that opened this one.
                        OpenScreen(15);
                        break;
                    case Keys.N:
                        SpeakInformation(romulans);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 12)
            {
                // Screen 12 reacts only to Escape; every other key is ignored while it is showing.
                if (key.KeyCode == Keys.Escape)
                {
                    // Escape stops IntroTimer and the speech before opening screen 8, so neither
                    // keeps running once screen 8 is shown.
                    IntroTimer.Enabled = false;
                    audio.SpeechStop();
                    OpenScreen(8);
                }
            }

            //------ This function controls everyting that happens in the Impulse screen ------
            else if (screen == 13)
            {
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Right:
                    case Keys.G:
                        break;
                    case Keys.F:
                        // The value passed is whatever impulse4 holds when the key is pressed, not
                        // a constant, so changing those fields changes what these keys set.
                        SetFederationImpulse(impulse4);
                        break;
                    case Keys.H:
                        SetFederationImpulse(impulse2);
                        break;
                    case Keys.O:
                        SetFederationImpulse(impulse1);
                        break;
                    case Keys.T:
                        SetFederationImpulse(impulse3);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Left:
                        OpenScreen(10);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }
            
            else if (screen == 14)
            {
                // Screen 14 offers only list navigation, with Left and Right both ignored. No
                // OpenScreen call in this handler passes 14.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 15)
            {
                // Screen 15 is the hub, reached with F1 on the tactical screen, Left on screens 10
                // and 18, and L on screen 11. Its letters open most other screens, and Right
                // selects the current item as on screen 2.
                switch (key.KeyCode)
                {
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    // H leads to screen 10, whose Left key leads back here.
                    case Keys.H:
                        OpenScreen(10);
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.I:
                        OpenScreen(11);
                        break;
                    // L and T both open screen 31, so either key reaches the combat shortcut
                    // screen.
                    case Keys.L:
                        OpenScreen(31);
                        break;
                    case Keys.M:
                        OpenScreen(16);
                        break;
                    case Keys.O:
                        // O opens screen 18, the only way to it in this handler.
                        OpenScreen(18);
                        break;
                    case Keys.Q:
                        OpenScreen(22);
                        break;
                    case Keys.R:
                        OpenScreen(24);
                        break;
                    case Keys.Right:
                        SelectScreenItem();
                        break;
                    case Keys.S:
                        // S opens screen 25, the only way to it in this handler.
                        OpenScreen(25);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.T:
                        OpenScreen(31);
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.U:
                        OpenScreen(30);
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                    case Keys.V:
                        OpenScreen(33);
                        break;
                }
            }

            else if (screen == 16)
            {
                // Screen 16, opened with M from screens 3 and 15, can be left three ways: A, Left
                // and Escape all call ExitScreen. E calls EndMove.
                switch (key.KeyCode)
                {
                    case Keys.A:
                        ExitScreen();
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    // E calls only EndMove and not ExitScreen, so any change of screen after
                    // ending the move is up to EndMove.
                    case Keys.E:
                        EndMove();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Left:
                        ExitScreen();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }
            
            else if (screen == 18)
            {
                // Screen 18, opened with O from screen 15, offers the short and long range menus
                // on S and L, the same calls the tactical screen makes; Left returns to screen 15.
                switch (key.KeyCode)
                {
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.L:
                        LongRangeMenu();
                        break;
                    case Keys.Left:
                        OpenScreen(15);
                        break;
                    case Keys.S:
                        ShortRangeMenu();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            //------ This function controls everyting that happens in the QuitScreen screen ------
            else if (screen == 22)
            {
                // Screen 22 is opened with Q from screens 3 and 15. Y closes the form, while N,
                // Left and Escape all call ExitScreen, so only Y ends anything.
                switch (key.KeyCode)
                {
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Left:
                        ExitScreen();
                        break;
                    case Keys.N:
                        ExitScreen();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                    case Keys.Y:
                        // Close is called at once; there is no second prompt after Y.
                        Close();
                        break;
                }
            }
            
            else if (screen == 19)
            {
                // Screens 19, 20 and 21 have the same navigation-only switch, with Left and Right
                // ignored. None of these numbers appears in any OpenScreen call in this handler.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 20)
            {
                // Same navigation-only layout as screen 19.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 21)
            {
                // Same navigation-only layout as screen 19.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            //------ This function controls everyting that happens in the Restock screen ------
            else if (screen == 24)
            {
                // Screen 24 is opened with R from screens 3 and 15. Each letter restocks one
                // system: P phasers, T photons, Q quantums, H shields, O power. Screen 30 uses the
                // same letters to speak the same five systems, so a letter means the same system
                // on both screens. There is no Left case here.
                switch (key.KeyCode)
                {
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Q:
                        RestockFederationQuantums();
                        break;
                    case Keys.H:
                        RestockFederationShields();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.O:
                        RestockFederationPower();
                        break;
                    case Keys.P:
                        RestockFederationPhasers();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.T:
                        RestockFederationPhotons();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 25)
            {
                // Screen 25, opened with S from screen 15, offers only list navigation with Left
                // and Right ignored.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 26)
            {
                // Screen 26 offers only list navigation with Left and Right ignored; no OpenScreen
                // call in this handler passes 26.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 27)
            {
                // Screen 27, opened with B from screen 2, passes autopilot codes: D 3, K 4. Screen
                // 33 pairs D and K with the same numbers when it calls SetFederationVessel.
                switch (key.KeyCode)
                {
                    case Keys.D:
                        SetFederationAutopilot(3);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.K:
                        SetFederationAutopilot(4);
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 28)
            {
                // Screen 28, opened with S from screen 2, passes F 5, E 6, O 7, Y 8, N 9. Screen
                // 33 uses these same letter and number pairs for SetFederationVessel, so a letter
                // keeps its number across screens 27, 28 and 33.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                        break;
                    case Keys.E:
                        SetFederationAutopilot(6);
                        break;
                    case Keys.F:
                        SetFederationAutopilot(5);
                        break;
                    case Keys.N:
                        SetFederationAutopilot(9);
                        break;
                    case Keys.O:
                        SetFederationAutopilot(7);
                        break;
                    case Keys.Y:
                        SetFederationAutopilot(8);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 29)
            {
                // Screen 29, opened with Y from screen 2, passes C 35, F 36, K 37, R 38, numbers
                // well above the 3 to 9 range used by screens 27 and 28, so the two ranges do not
                // overlap.
                switch (key.KeyCode)
                {
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.C:
                        SetFederationAutopilot(35);
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.F:
                        SetFederationAutopilot(36);
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.K:
                        SetFederationAutopilot(37);
                        break;
                    case Keys.R:
                        SetFederationAutopilot(38);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 30)
            {
                // Screen 30, opened with U from screens 3 and 15, speaks one fact about the
                // player's ship per letter. Most reports are followed by ExitScreen, so the screen
                // closes after one answer.
                switch (key.KeyCode)
                {
                    // Each spoken report comes before ExitScreen, so the report call runs while
                    // screen 30 is still the current screen.
                    case Keys.A:
                        SpeakAutopilot(player);
                        ExitScreen();
                        break;
                    case Keys.C:
                        SpeakCourse(player);
                        ExitScreen();
                        break;
                    // D and S speak their reports without calling ExitScreen, so the screen stays
                    // open for another question.
                    case Keys.D:
                        SpeakDamageReport(player);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.H:
                        SpeakShields(player);
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.L:
                        SpeakSector(player);
                        ExitScreen();
                        break;
                    case Keys.O:
                        SpeakPower(player);
                        ExitScreen();
                        break;
                    case Keys.P:
                        SpeakPhasers(player);
                        ExitScreen();
                        break;
                    case Keys.Q:
                        SpeakQuantums(player);
                        ExitScreen();
                        break;
                    // S, like D, speaks and leaves the screen open.
                    case Keys.S:
                        SpeakStatusReport(player);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.T:
                        SpeakPhotons(player);
                        ExitScreen();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                    // V is the only report that passes a second argument, false, to its speak
                    // method.
                    case Keys.V:
                        SpeakName(player, false);
                        ExitScreen();
                        break;
                    case Keys.W:
                        SpeakWarp(player);
                        ExitScreen();
                        break;
                }
            }

            else if (screen == 31)
            {
                // Screen 31 is opened with Left from screen 1 and with L or T from screen 15. It
                // repeats the tactical screen's combat actions under letters: P, T and Q ready
                // phasers, photons and quantums, C calls SetFederationCloak, and D opens screen 1.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                    // R and S are ignored here even though they open screen 24 and the short range
                    // menu on the tactical screen.
                    case Keys.R:
                    case Keys.S:
                        break;
                    case Keys.C:
                        SetFederationCloak();
                        break;
                    case Keys.D:
                        // D opens screen 1, whose Left key returns here.
                        OpenScreen(1);
                        break;
                    case Keys.P:
                        ReadyPhasers();
                        break;
                    case Keys.Q:
                        ReadyQuantums();
                        break;
                    case Keys.T:
                        ReadyPhotons();
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 32)
            {
                // Screen 32 offers only list navigation with Left and Right ignored; no OpenScreen
                // call in this handler passes 32.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }

            else if (screen == 33)
            {
                // Screen 33, opened with V from screens 3 and 15, passes a vessel number per
                // letter: D 3, K 4, F 5, E 6, O 7, Y 8, N 9, matching the autopilot numbers of
                // screens 27 and 28.
                switch (key.KeyCode)
                {
                    case Keys.D:
                        SetFederationVessel(3);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.E:
                        SetFederationVessel(6);
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.F:
                        SetFederationVessel(5);
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    case Keys.K:
                        SetFederationVessel(4);
                        break;
                    case Keys.O:
                        SetFederationVessel(7);
                        break;
                    case Keys.N:
                        SetFederationVessel(9);
                        break;
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                    case Keys.Y:
                        SetFederationVessel(8);
                        break;
                }
            }

            //------ This function controls everyting that happens in the Warp screen ------
            else if (screen == 34)
            {
                // Screen 34 is opened with W from screens 3 and 10. Each digit gets its own case
                // and passes its own value as a float, from 0 to 9; unlike screen 1, D0 gives 0
                // here rather than 10.
                switch (key.KeyCode)
                {
                    // Nothing happens with these keys.
                    case Keys.IMEConvert:
                    case Keys.IMENonconvert:
                    case Keys.IMEAccept:
                    case Keys.IMEModeChange:
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Select:
                    case Keys.Print:
                    case Keys.Execute:
                    case Keys.PrintScreen:
                    case Keys.Insert:
                    case Keys.Delete:
                    case Keys.Help:
                        break;
                    // Worked example: pressing 0 passes 0f and pressing 9 passes 9f; no arithmetic
                    // on KeyValue is done on this screen.
                    case Keys.D0:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(0f);
                        break;
                    case Keys.D1:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(1f);
                        break;
                    case Keys.D2:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(2f);
                        break;
                    case Keys.D3:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(3f);
                        break;
                    case Keys.D4:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(4f);
                        break;
                    case Keys.D5:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(5f);
                        break;
                    case Keys.D6:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(6f);
                        break;
                    case Keys.D7:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(7f);
                        break;
                    case Keys.D8:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(8f);
                        break;
                    case Keys.D9:
                        // Each one tells the warp drive a value.
                        SetFederationWarp(9f);
                        break;
                    case Keys.Down:
                        ScreenDown();
                        break;
                    case Keys.End:
                        ScreenBottom();
                        break;
                    case Keys.Escape:
                        ExitScreen();
                        break;
                    case Keys.Home:
                        ScreenTop();
                        break;
                    // M passes a stored warp field instead of a digit, and which field depends on
                    // player.
                    case Keys.M:
                        // Only player value 5 takes dftWarp; any other value, including 0, takes
                        // fedWarp. Both paths end in the same SetFederationWarp call.
                        if (player == 5)
                        {
                            SetFederationWarp(dftWarp);
                        }
                        else
                        {
                            SetFederationWarp(fedWarp);
                        }
                        break;
                    // Space and Enter select as elsewhere; Left and Right are on this screen's
                    // no-op list.
                    case Keys.Space:
                        SelectScreenItem();
                        break;
                    case Keys.Enter:
                        SelectScreenItem();
                        break;
                    case Keys.Up:
                        ScreenUp();
                        break;
                }
            }
        }
    }
}
