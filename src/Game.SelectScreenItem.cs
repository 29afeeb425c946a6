/*
 * Turns an Enter press into an action, and sets up and damages the player-side vessels.
 * SelectScreenItem reads the shared screen, item, weapon and player fields and acts on whichever
 * screen is current. Menu screens open other screens by number: the main menu (15) leads to the
 * courses, weapons, counts, settings and other screens. Leaf screens call a setter with a value
 * derived from the item, and most screens end with an item that calls ExitScreen.
 * CreateFederationVessels resets seven numbered vessels to a fresh state at random positions, and
 * places bajor and earth at fixed positions. AttackFederationVessel applies a hit using the vessel
 * numbers 3 to 9, which are also the numbers the vessel-ordinal screen produces.
 */
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
  public partial class Game : Form
  {
    #region Select

    //Determine what to do when the user presses enter
    public void SelectScreenItem()
    {
      // Every block below is a separate if on screen rather than an else-if chain, so all of them
      // are tested in order against the same item. If a called method changes screen to a number
      // tested further down, that later block also runs in the same press. An item with no
      // matching branch, including 0, falls through every block and does nothing. phasers is used
      // only by the phaser intensity screen.
      float phasers = 0;

      //Select autodestruct time
      if (screen == 1)
      {
        // Items 1 to 10 pass their own number and item 12 leaves the screen. Item 11 passes -1,
        // which is also the autodestruct time CreateFederationVessels gives each vessel. For
        // example, item 4 calls SetFederationAutodestruct(4).
        if (item == 1) SetFederationAutodestruct(1);
        if (item == 2) SetFederationAutodestruct(2);
        if (item == 3) SetFederationAutodestruct(3);
        if (item == 4) SetFederationAutodestruct(4);
        if (item == 5) SetFederationAutodestruct(5);
        if (item == 6) SetFederationAutodestruct(6);
        if (item == 7) SetFederationAutodestruct(7);
        if (item == 8) SetFederationAutodestruct(8);
        if (item == 9) SetFederationAutodestruct(9);
        if (item == 10) SetFederationAutodestruct(10);
        if (item == 11) SetFederationAutodestruct(-1);
        if (item == 12) ExitScreen();
      }

      //Enemy screen
      if (screen == 2)
      {
        // Item 1 hands off to EnemyMenu. Items 2 to 4 open screens 27, 28 and 29, the short-range
        // vessels, long-range vessels and hostiles menus, and each of those sets the autopilot
        // from its own items.
        if (item == 1) EnemyMenu();
        if (item == 2) OpenScreen(27);
        if (item == 3) OpenScreen(28);
        if (item == 4) OpenScreen(29);
        if (item == 5) ExitScreen();
      }

      //Help menu
      if (screen == 4)
      {
        if (item == 1)
        {
          // Each help item opens a clip with SpeechOpen and then calls SpeechPlay. Items 1 to 9
          // use the System folder file named by ten times the item, so item 3 opens
          // System\\30.wav.
          audio.SpeechOpen("System\\10.wav");
          audio.SpeechPlay();
        }
        if (item == 2)
        {
          audio.SpeechOpen("System\\20.wav");
          audio.SpeechPlay();
        }
        if (item == 3)
        {
          audio.SpeechOpen("System\\30.wav");
          audio.SpeechPlay();
        }
        if (item == 4)
        {
          audio.SpeechOpen("System\\40.wav");
          audio.SpeechPlay();
        }
        if (item == 5)
        {
          audio.SpeechOpen("System\\50.wav");
          audio.SpeechPlay();
        }
        if (item == 6)
        {
          audio.SpeechOpen("System\\60.wav");
          audio.SpeechPlay();
        }
        if (item == 7)
        {
          audio.SpeechOpen("System\\70.wav");
          audio.SpeechPlay();
        }
        if (item == 8)
        {
          audio.SpeechOpen("System\\80.wav");
          audio.SpeechPlay();
        }
        if (item == 9)
        {
          audio.SpeechOpen("System\\90.wav");
          audio.SpeechPlay();
        }
        if (item == 10)
        {
          // Item 10 differs from items 1 to 9: its file is outside the System folder and has a
          // different extension.
          audio.SpeechOpen("3104.gsf");
          audio.SpeechPlay();
        }
        if (item == 11) ExitScreen();
      }

      //Start game or quit
      if (screen == 5)
      {
        // Item 1 starts at the level held in experience, while the difficulty screen (8) passes an
        // explicit level. Item 2 calls Form.Close on this window.
        if (item == 1) StartGame(experience);
        if(item == 2)Close();
      }

      //Select autopilot ordinal
      if (screen == 6 && item != 0) SetFederationAutopilot(item);

      //Select difficulty level
      if (screen == 8)
      {
        // Items 1 to 5 pass their own number as the level, so item 3 calls StartGame(3). This
        // screen has no exit item.
        if (item == 1) StartGame(1);
        if (item == 2) StartGame(2);
        if (item == 3) StartGame(3);
        if (item == 4) StartGame(4);
        if (item == 5) StartGame(5);
      }
      
      //Select ordinal
      if (screen == 9)
	  {
        // For items 1 to 24 the course is (item - 1) * 15, covering 0 to 345 in steps of 15. For
        // example, item 7 gives (7 - 1) * 15 = 90. The leading zeros are ordinary decimal literals
        // in C#, so 015 is fifteen. Item 25 leaves the screen.
        if (item == 1) SetFederationCourse(000);
        if (item == 2) SetFederationCourse(015);
        if (item == 3) SetFederationCourse(030);
        if (item == 4) SetFederationCourse(045);
        if (item == 5) SetFederationCourse(060);
        if (item == 6) SetFederationCourse(075);
        if (item == 7) SetFederationCourse(090);
        if (item == 8) SetFederationCourse(105);
        if (item == 9) SetFederationCourse(120);
        if (item == 10) SetFederationCourse(135);
        if (item == 11) SetFederationCourse(150);
        if (item == 12) SetFederationCourse(165);
        if (item == 13) SetFederationCourse(180);
        if (item == 14) SetFederationCourse(195);
        if (item == 15) SetFederationCourse(210);
        if (item == 16) SetFederationCourse(225);
        if (item == 17) SetFederationCourse(240);
        if (item == 18) SetFederationCourse(255);
        if (item == 19) SetFederationCourse(270);
        if (item == 20) SetFederationCourse(285);
        if (item == 21) SetFederationCourse(300);
        if (item == 22) SetFederationCourse(315);
        if (item == 23) SetFederationCourse(330);
        if (item == 24) SetFederationCourse(345);
        if (item == 25) ExitScreen();
	  }

      //Courses
      if (screen == 10)
      {
        // The courses menu only opens other screens: 2 is the enemy screen, 9 the ordinal screen,
        // 13 the impulse course screen and 34 the warp speed screen.
        if (item == 1) OpenScreen(2);
        if (item == 2) OpenScreen(9);
        if (item == 3) OpenScreen(13);
        if (item == 4) OpenScreen(34);
        if (item == 5) ExitScreen();
      }

      //Counts
      if (screen == 11)
      {
        // Each item speaks the value one count field holds at the moment Enter is pressed.
        if (item == 1) SpeakInformation(cubes);
        if (item == 2) SpeakInformation(cardassians);
        if (item == 3) SpeakInformation(starships);
        if (item == 4) SpeakInformation(klingons);
        if (item == 5)SpeakInformation(romulans);
        if (item == 6) ExitScreen();
      }

      //Impulse course
      if (screen == 13)
      {
         // The other screens pass fixed numbers, but these four choices come from the impulse1 to
         // impulse4 fields, so whatever those hold at selection time is passed on.
         if (item == 1) SetFederationImpulse(impulse1);
         if (item == 2) SetFederationImpulse(impulse2);
         if (item == 3) SetFederationImpulse(impulse3);
         if (item == 4) SetFederationImpulse(impulse4);
         if (item == 5) ExitScreen();
      }
    
      //Locate
      if (screen == 14 && item != 0)
      {
        // Any nonzero item is taken as a vessel number. screen reads 23 during the three Speak
        // calls and is set back to 14 before the method moves on. No block below tests 23 or 14,
        // so nothing further fires. Here SpeakName gets true, while the locate target screen (26)
        // passes false.
        screen = 23;
        SpeakName(item, true);
        SpeakDirection(item);
        SpeakDistance(item);
        screen = 14;
      }

      //Main menu
      if (screen == 15)
      {
        // Each main menu item opens a screen by number: item 1 opens the courses menu (10) and
        // item 10 the end game screen (22). This screen has no exit item.
        if (item == 1) OpenScreen(10);
        if (item == 2) OpenScreen(18);
        if (item == 3) OpenScreen(31);
        if (item == 4) OpenScreen(11);
        if (item == 5) OpenScreen(24);
        if (item == 6) OpenScreen(30);
        if (item == 7) OpenScreen(25);
        if (item == 8) OpenScreen(33);
        if (item == 9) OpenScreen(16);
        if (item == 10) OpenScreen(22);
      }

      //Move menu
      if (screen == 16)
	  {
        // Item 1 calls EndMove and item 2 leaves the move menu without calling it.
        if (item == 1) EndMove();
        if (item == 2) ExitScreen();
	  }

      //Weapons menu
      if (screen == 18)
      {
        // ShortRangeMenu and LongRangeMenu are called directly rather than reached through
        // OpenScreen.
        if (item == 1) ShortRangeMenu();
        if (item == 2) LongRangeMenu();
        if (item == 3) ExitScreen();
      }

      //Phaser intensity
      if (screen == 19)
      {
        if (item == 1)
        {
          // For items 1 to 10 the intensity is item / 10, so item 4 passes 0.4f and item 10 passes
          // 1.0f. Item 11 leaves the screen.
          phasers = 0.1f;
          SelectPhasers(phasers);
        }
        if (item == 2)
        {
          phasers = 0.2f;
          SelectPhasers(phasers);
        }
        if (item == 3)
        {
          phasers = 0.3f;
          SelectPhasers(phasers);
        }
        if (item == 4)
        {
          phasers = 0.4f;
          SelectPhasers(phasers);
        }
        if (item == 5)
        {
          phasers = 0.5f;
          SelectPhasers(phasers);
        }
        if (item == 6)
        {
          phasers = 0.6f;
          SelectPhasers(phasers);
        }
        if (item == 7)
        {
          phasers = 0.7f;
          SelectPhasers(phasers);
        }
        if (item == 8)
        {
          phasers = 0.8f;
          SelectPhasers(phasers);
        }
        if (item == 9)
        {
          phasers = 0.9f;
          SelectPhasers(phasers);
        }
        if (item == 10)
        {
          phasers = 1.0f;
          SelectPhasers(phasers);
        }
        if (item == 11) ExitScreen();
      }

      //Photon count
      if (screen == 20)
      {
        // For items 1 to 10 the photon count is item * 30, so item 4 asks for 120 and item 10 for
        // 300.
        if (item == 1) SelectPhotons(30);
        if (item == 2) SelectPhotons(60);
        if (item == 3) SelectPhotons(90);
        if (item == 4) SelectPhotons(120);
        if (item == 5) SelectPhotons(150);
        if (item == 6) SelectPhotons(180);
        if (item == 7) SelectPhotons(210);
        if (item == 8) SelectPhotons(240);
        if (item == 9) SelectPhotons(270);
        if (item == 10)SelectPhotons(300);
        if (item == 11) ExitScreen();
      }

      //Quantum count
      if (screen == 21)
      {
        // The quantum count is item * 15, half the photon step: item 4 asks for 60 and item 10 for
        // 150.
        if (item == 1) SelectQuantums(15);
        if (item == 2) SelectQuantums(30);
        if (item == 3) SelectQuantums(45);
        if (item == 4) SelectQuantums(60);
        if (item == 5) SelectQuantums(75);
        if (item == 6) SelectQuantums(90);
        if (item == 7) SelectQuantums(105);
        if (item == 8) SelectQuantums(120);
        if (item == 9) SelectQuantums(135);
        if (item == 10) SelectQuantums(150);
        if (item == 11) ExitScreen();
      }

      //End game
      if (screen == 22)
      {
        // Item 1 closes the form, as quitting from screen 5 does. Item 2 returns without ending
        // the game.
        if (item == 1)Close();
        if (item == 2) ExitScreen();
      }
    
      //Reinforcements
      if (screen == 24)
      {
        // Each of items 1 to 5 calls one restock method, and item 6 leaves the screen.
        if (item == 1) RestockFederationPhasers();
        if (item == 2) RestockFederationPhotons();
        if (item == 3) RestockFederationPower();
        if (item == 4) RestockFederationQuantums();
        if (item == 5) RestockFederationShields();
        if (item == 6) ExitScreen();
      }
    
      //Settings
      if (screen == 25)
      {
        // Items 1 to 3 each call a setter that takes no argument, and item 4 saves the settings.
        if (item == 1) SetBridgeSounds();
        if (item == 2) SetMenus();
        if (item == 3) SetStatus();
        if (item == 4) SaveSettings();
        if (item == 5) ExitScreen();
      }

      //Locate target
      if (screen == 26 && item != 0)
      {
        // This follows the locate screen (14): screen reads 23 while the vessel is spoken, then
        // returns to 26. Here SpeakName gets false, and the vessel's shields are spoken as a
        // fourth value.
        screen = 23;
        SpeakName(item, false);
        SpeakDirection(item);
        SpeakDistance(item);
        SpeakShields(item);
        screen = 26;
      }

      //Short-range vessels menu
      if (screen == 27)
      {
        // The three vessel menus pass fixed autopilot values: 3 and 4 here, 5 to 9 on the
        // long-range menu and 35 to 38 on the hostiles menu. Screen 6 instead passes item
        // unchanged.
        if (item == 1) SetFederationAutopilot(3);
        if (item == 2) SetFederationAutopilot(4);
        if (item == 3) ExitScreen();
      }

      //Long-range vessels menu
      if (screen == 28)
      {
        // Item n passes n + 4, so item 1 gives 5 and item 5 gives 9.
        if (item == 1) SetFederationAutopilot(5);
        if (item == 2) SetFederationAutopilot(6);
        if (item == 3) SetFederationAutopilot(7);
        if (item == 4) SetFederationAutopilot(8);
        if (item == 5) SetFederationAutopilot(9);
        if (item == 6) ExitScreen();
      }

      //Hostiles menu
      if (screen == 29)
      {
        // Item n passes n + 34, from 35 for item 1 to 38 for item 4.
        if (item == 1) SetFederationAutopilot(35);
        if (item == 2) SetFederationAutopilot(36);
        if (item == 3) SetFederationAutopilot(37);
        if (item == 4) SetFederationAutopilot(38);
        if (item == 5) ExitScreen();
      }

      //Speak data menu
      if (screen == 30)
      {
        if (item == 1)
        {
          // Most data items set screen to 23, speak one value of the player's vessel and then call
          // ExitScreen. The speech therefore runs while screen reads 23, and the menu is left
          // afterwards.
          screen = 23;
          SpeakAutopilot(player);
          ExitScreen();
        }
        if (item == 2)
        {
          screen = 23;
          SpeakCourse(player);
          ExitScreen();
        }
        // The damage report and the status report (item 10) are the exceptions. They leave screen
        // at 30 and do not call ExitScreen.
        if (item == 3) SpeakDamageReport(player);
        if (item == 4)
        {
          screen = 23;
          SpeakPhasers(player);
          ExitScreen();
        }
        if (item == 5)
        {
          screen = 23;
          SpeakPhotons(player);
          ExitScreen();
        }
        if (item == 6)
        {
          screen = 23;
          SpeakPower(player);
          ExitScreen();
        }
        if (item == 7)
        {
          screen = 23;
          SpeakQuantums(player);
          ExitScreen();
        }
        if (item == 8)
        {
          screen = 23;
          SpeakSector(player);
          ExitScreen();
        }
        if (item == 9)
        {
          screen = 23;
          SpeakShields(player);
          ExitScreen();
        }
        if (item == 10) SpeakStatusReport(player);
        if (item == 11)
        {
          screen = 23;
          SpeakWarp(player);
          ExitScreen();
        }
        if (item == 12) ExitScreen();
      }

      //Fire weapons menu
      if (screen == 31)
      {
        // Item 1 calls SetFederationCloak, and items 2 to 4 each ready one weapon. Item 5 opens
        // screen 1, the autodestruct time screen.
        if (item == 1) SetFederationCloak();
        if (item == 2) ReadyPhasers();
        if (item == 3) ReadyPhotons();
        if (item == 4) ReadyQuantums();
        if (item == 5) OpenScreen(1);
        if (item == 6) ExitScreen();
      }
    
      //Select target
      if (screen == 32)
      {
        // weapon picks which Target method receives the nonzero item: 1 for phasers, 2 for
        // photons, 3 for quantums. Any other weapon value makes a press on this screen do nothing.
        if (item != 0 && weapon == 1) TargetPhasers(item);
        if (item != 0 && weapon == 2) TargetPhotons(item);
        if (item != 0 && weapon == 3) TargetQuantums(item);
      }

      //Select vessel ordinal
      if (screen == 33)
      {
        // The vessel number is item + 2, giving 3 to 9 for items 1 to 7. That is the same
        // numbering AttackFederationVessel uses, from ds9 (3) to sovereign (9). Item 8 leaves the
        // screen.
        if (item == 1) SetFederationVessel(3);
        if (item == 2) SetFederationVessel(4);
        if (item == 3) SetFederationVessel(5);
        if (item == 4) SetFederationVessel(6);
        if (item == 5) SetFederationVessel(7);
        if (item == 6) SetFederationVessel(8);
        if (item == 7) SetFederationVessel(9);
        if (item == 8) ExitScreen();
      }

      //Warp speed
      if (screen == 34)
    	{
        // For items 1 to 10 the warp is item - 1, so item 6 sets 5.00f.
        if (item == 1) SetFederationWarp(0.00f);
        if (item == 2) SetFederationWarp(1.00f);
        if (item == 3) SetFederationWarp(2.00f);
        if (item == 4) SetFederationWarp(3.00f);
        if (item == 5) SetFederationWarp(4.00f);
        if (item == 6) SetFederationWarp(5.00f);
        if (item == 7) SetFederationWarp(6.00f);
        if (item == 8) SetFederationWarp(7.00f);
        if (item == 9) SetFederationWarp(8.00f);
        if (item == 10) SetFederationWarp(9.00f);
        if (item == 11)
        {
          // Item 11 passes a stored value: dftWarp when player is 5, the number
          // AttackFederationVessel uses for defiant, and fedWarp for any other player. The two
          // conditions are complementary, so exactly one call runs.
          if (player == 5) SetFederationWarp(dftWarp);
          if (player != 5) SetFederationWarp(fedWarp);
        }
        if (item == 12) ExitScreen();
      }
    }
    #endregion

    #region Vessels

    //Create Federation vessels
    public void CreateFederationVessels()
    {
      // _x and _z are reused for every randomly placed vessel, and each pair is written to its
      // vessel before the next draw overwrites it. The 14 sleeps of 10 ms, one before each
      // coordinate draw, block the calling thread for at least 140 ms per call.
      float _x = 0;
      float _z = 0;

      //Bajor
      bajor.SetCourse(180);
      // bajor and earth get fixed coordinates and 50000 shields, and only part of their state is
      // set. bajor is never given SetKilled and earth is never given a course, so those values are
      // left as they were.
      bajor.SetShields(50000);
      bajor.SetX(49);
      bajor.SetZ(74);

      //Earth
      earth.SetKilled(false);
      earth.SetShields(50000);
      earth.SetX(50);
      earth.SetZ(19);
        
      //DS9
      Thread.Sleep(10);
	  // Each coordinate comes from math.RandomNumber(1, 100), drawn after a 10 ms pause.
	  _x = math.RandomNumber(1, 100);
      Thread.Sleep(10);
      _z = math.RandomNumber(1, 100);
      // -1 is also the value that item 11 of screen 1 sets.
      ds9.SetAutodestructTime(-1);
      ds9.SetCourse(0);
      ds9.SetKilled(false);
      // ds9 and mckinley take the shared fedPhasers but the sb-prefixed photons, power, quantums
      // and shields. Unlike the four fed-prefixed vessels and defiant, they get no
      // SetInTractorBeam call.
      ds9.SetPhasers(fedPhasers);
      ds9.SetPhaserRepairTime(0);
      // All five phaser shot and target slots, and the five photon slots below, are zeroed with
      // every repair time, so no weapon or repair state from earlier play remains.
      ds9.SetPhaserShot1(0);
      ds9.SetPhaserShot2(0);
      ds9.SetPhaserShot3(0);
      ds9.SetPhaserShot4(0);
      ds9.SetPhaserShot5(0);
      ds9.SetPhaserTarget1(0);
      ds9.SetPhaserTarget2(0);
      ds9.SetPhaserTarget3(0);
      ds9.SetPhaserTarget4(0);
      ds9.SetPhaserTarget5(0);
      ds9.SetPhotons(sbPhotons);
      ds9.SetLauncherRepairTime(0);
      ds9.SetPhotonShot1(0);
      ds9.SetPhotonShot2(0);
      ds9.SetPhotonShot3(0);
      ds9.SetPhotonShot4(0);
      ds9.SetPhotonShot5(0);
      ds9.SetPhotonTarget1(0);
      ds9.SetPhotonTarget2(0);
      ds9.SetPhotonTarget3(0);
      ds9.SetPhotonTarget4(0);
      ds9.SetPhotonTarget5(0);
      ds9.SetPower(sbPower);
      ds9.SetPowerRepairTime(0);
      ds9.SetQuantums(sbQuantums);
      ds9.SetSensorRepairTime(0);
      ds9.SetShields(sbShields);
      ds9.SetShieldRepairTime(0);
	  ds9.SetTarget(0);
	  ds9.SetWarp(0);
      ds9.SetWarpRepairTime(0);
      ds9.SetX(_x);
      ds9.SetZ(_z);

      //Mckinley
      Thread.Sleep(10);
	  _x = math.RandomNumber(1, 100);
      Thread.Sleep(10);
      _z = math.RandomNumber(1, 100);
      mckinley.SetAutodestructTime(-1);
      mckinley.SetCourse(0);
      mckinley.SetKilled(false);
      mckinley.SetPhasers(fedPhasers);
      mckinley.SetPhaserRepairTime(0);
      mckinley.SetPhaserShot1(0);
      mckinley.SetPhaserShot2(0);
      mckinley.SetPhaserShot3(0);
      mckinley.SetPhaserShot4(0);
      mckinley.SetPhaserShot5(0);
      mckinley.SetPhaserTarget1(0);
      mckinley.SetPhaserTarget2(0);
      mckinley.SetPhaserTarget3(0);
      mckinley.SetPhaserTarget4(0);
      mckinley.SetPhaserTarget5(0);
      mckinley.SetPhotons(sbPhotons);
      mckinley.SetLauncherRepairTime(0);
      mckinley.SetPhotonShot1(0);
      mckinley.SetPhotonShot2(0);
      mckinley.SetPhotonShot3(0);
      mckinley.SetPhotonShot4(0);
      mckinley.SetPhotonShot5(0);
      mckinley.SetPhotonTarget1(0);
      mckinley.SetPhotonTarget2(0);
      mckinley.SetPhotonTarget3(0);
      mckinley.SetPhotonTarget4(0);
      mckinley.SetPhotonTarget5(0);
      mckinley.SetPower(sbPower);
      mckinley.SetPowerRepairTime(0);
      mckinley.SetQuantums(sbQuantums);
      mckinley.SetSensorRepairTime(0);
      mckinley.SetShields(sbShields);
      mckinley.SetShieldRepairTime(0);
	  mckinley.SetTarget(0);
	  mckinley.SetWarp(0);
      mckinley.SetWarpRepairTime(0);
      mckinley.SetX(_x);
      mckinley.SetZ(_z);

      //Defiant
      Thread.Sleep(10);
	  _x = math.RandomNumber(1, 100);
      Thread.Sleep(10);
      _z = math.RandomNumber(1, 100);
      defiant.SetAutodestructTime(-1);
      defiant.SetCourse(0);
      // Only defiant has cloak state: the dftCloak field is zeroed together with the vessel's
      // cloak flag and cloak repair time.
      dftCloak = 0;
      defiant.SetCloak(false);
      defiant.SetCloakRepairTime(0);
      defiant.SetKilled(false);
      // defiant uses the dft-prefixed phasers, photons, power and quantums but the shared
      // fedShields.
      defiant.SetPhasers(dftPhasers);
      defiant.SetPhaserRepairTime(0);
      defiant.SetPhaserShot1(0);
      defiant.SetPhaserShot2(0);
      defiant.SetPhaserShot3(0);
      defiant.SetPhaserShot4(0);
      defiant.SetPhaserShot5(0);
      defiant.SetPhaserTarget1(0);
      defiant.SetPhaserTarget2(0);
      defiant.SetPhaserTarget3(0);
      defiant.SetPhaserTarget4(0);
      defiant.SetPhaserTarget5(0);
      defiant.SetPhotons(dftPhotons);
      defiant.SetLauncherRepairTime(0);
      defiant.SetPhotonShot1(0);
      defiant.SetPhotonShot2(0);
      defiant.SetPhotonShot3(0);
      defiant.SetPhotonShot4(0);
      defiant.SetPhotonShot5(0);
      defiant.SetPhotonTarget1(0);
      defiant.SetPhotonTarget2(0);
      defiant.SetPhotonTarget3(0);
      defiant.SetPhotonTarget4(0);
      defiant.SetPhotonTarget5(0);
      defiant.SetPower(dftPower);
      defiant.SetPowerRepairTime(0);
      defiant.SetQuantums(dftQuantums);
      defiant.SetSensorRepairTime(0);
      defiant.SetShields(fedShields);
      defiant.SetShieldRepairTime(0);
	  defiant.SetTarget(0);
      defiant.SetInTractorBeam(false);
	  defiant.SetWarp(0);
      defiant.SetWarpRepairTime(0);
      defiant.SetX(_x);
      defiant.SetZ(_z);

      //Enterprise
      Thread.Sleep(10);
	  _x = math.RandomNumber(1, 100);
      Thread.Sleep(10);
      _z = math.RandomNumber(1, 100);
      enterprise.SetAutodestructTime(-1);
      enterprise.SetCourse(0);
      enterprise.SetKilled(false);
      // enterprise, monarchy, seleya and sovereign all get the same fed-prefixed loadout and
      // differ only in their random position.
      enterprise.SetPhasers(fedPhasers);
      enterprise.SetPhaserRepairTime(0);
      enterprise.SetPhaserShot1(0);
      enterprise.SetPhaserShot2(0);
      enterprise.SetPhaserShot3(0);
      enterprise.SetPhaserShot4(0);
      enterprise.SetPhaserShot5(0);
      enterprise.SetPhaserTarget1(0);
      enterprise.SetPhaserTarget2(0);
      enterprise.SetPhaserTarget3(0);
      enterprise.SetPhaserTarget4(0);
      enterprise.SetPhaserTarget5(0);
      enterprise.SetPhotons(fedPhotons);
      enterprise.SetLauncherRepairTime(0);
      enterprise.SetPhotonShot1(0);
      enterprise.SetPhotonShot2(0);
      enterprise.SetPhotonShot3(0);
      enterprise.SetPhotonShot4(0);
      enterprise.SetPhotonShot5(0);
      enterprise.SetPhotonTarget1(0);
      enterprise.SetPhotonTarget2(0);
      enterprise.SetPhotonTarget3(0);
      enterprise.SetPhotonTarget4(0);
      enterprise.SetPhotonTarget5(0);
      enterprise.SetPower(fedPower);
      enterprise.SetPowerRepairTime(0);
      enterprise.SetQuantums(fedQuantums);
      enterprise.SetSensorRepairTime(0);
      enterprise.SetShields(fedShields);
      enterprise.SetShieldRepairTime(0);
	  enterprise.SetTarget(0);
      enterprise.SetInTractorBeam(false);
	  enterprise.SetWarp(0);
      enterprise.SetWarpRepairTime(0);
      enterprise.SetX(_x);
      enterprise.SetZ(_z);

      //Monarchy
      Thread.Sleep(10);
	  _x = math.RandomNumber (1,100);
      Thread.Sleep(10);
      _z = math.RandomNumber (1,100);
      monarchy.SetAutodestructTime(-1);
      monarchy.SetCourse(0);
      monarchy.SetKilled(false);
      monarchy.SetPhasers(fedPhasers);
      monarchy.SetPhaserRepairTime(0);
      monarchy.SetPhaserShot1(0);
      monarchy.SetPhaserShot2(0);
      monarchy.SetPhaserShot3(0);
      monarchy.SetPhaserShot4(0);
      monarchy.SetPhaserShot5(0);
      monarchy.SetPhaserTarget1(0);
      monarchy.SetPhaserTarget2(0);
      monarchy.SetPhaserTarget3(0);
      monarchy.SetPhaserTarget4(0);
      monarchy.SetPhaserTarget5(0);
      monarchy.SetPhotons(fedPhotons);
      monarchy.SetLauncherRepairTime(0);
      monarchy.SetPhotonShot1(0);
      monarchy.SetPhotonShot2(0);
      monarchy.SetPhotonShot3(0);
      monarchy.SetPhotonShot4(0);
      monarchy.SetPhotonShot5(0);
      monarchy.SetPhotonTarget1(0);
      monarchy.SetPhotonTarget2(0);
      monarchy.SetPhotonTarget3(0);
      monarchy.SetPhotonTarget4(0);
      monarchy.SetPhotonTarget5(0);
      monarchy.SetPower(fedPower);
      monarchy.SetPowerRepairTime(0);
      monarchy.SetQuantums(fedQuantums);
      monarchy.SetSensorRepairTime(0);
      monarchy.SetShields(fedShields);
      monarchy.SetShieldRepairTime(0);
	  monarchy.SetTarget(0);
      monarchy.SetInTractorBeam(false);
	  monarchy.SetWarp(0);
      monarchy.SetWarpRepairTime(0);
      monarchy.SetX(_x);
      monarchy.SetZ(_z);

      //Seleya
      Thread.Sleep(10);
	  _x = math.RandomNumber(1, 100);
      Thread.Sleep(10);
      _z = math.RandomNumber(1, 100);
      seleya.SetAutodestructTime(-1);
      seleya.SetCourse(0);
      seleya.SetKilled(false);
      seleya.SetPhasers(fedPhasers);
      seleya.SetPhaserRepairTime(0);
      seleya.SetPhaserShot1(0);
      seleya.SetPhaserShot2(0);
      seleya.SetPhaserShot3(0);
      seleya.SetPhaserShot4(0);
      seleya.SetPhaserShot5(0);
      seleya.SetPhaserTarget1(0);
      seleya.SetPhaserTarget2(0);
      seleya.SetPhaserTarget3(0);
      seleya.SetPhaserTarget4(0);
      seleya.SetPhaserTarget5(0);
      seleya.SetPhotons(fedPhotons);
      seleya.SetLauncherRepairTime(0);
      seleya.SetPhotonShot1(0);
      seleya.SetPhotonShot2(0);
      seleya.SetPhotonShot3(0);
      seleya.SetPhotonShot4(0);
      seleya.SetPhotonShot5(0);
      seleya.SetPhotonTarget1(0);
      seleya.SetPhotonTarget2(0);
      seleya.SetPhotonTarget3(0);
      seleya.SetPhotonTarget4(0);
      seleya.SetPhotonTarget5(0);
      seleya.SetPower(fedPower);
      seleya.SetPowerRepairTime(0);
      seleya.SetQuantums(fedQuantums);
      seleya.SetSensorRepairTime(0);
      seleya.SetShields(fedShields);
      seleya.SetShieldRepairTime(0);
	  seleya.SetTarget(0);
      seleya.SetInTractorBeam(false);
	  seleya.SetWarp(0);
      seleya.SetWarpRepairTime(0);
      seleya.SetX(_x);
      seleya.SetZ(_z);

      //Sovereign
      Thread.Sleep(10);
	  _x = math.RandomNumber(1, 100);
      Thread.Sleep(10);
      _z = math.RandomNumber(1, 100);
      sovereign.SetAutodestructTime(-1);
      sovereign.SetCourse(0);
      sovereign.SetKilled(false);
      sovereign.SetPhasers(fedPhasers);
      sovereign.SetPhaserRepairTime(0);
      sovereign.SetPhaserShot1(0);
      sovereign.SetPhaserShot2(0);
      sovereign.SetPhaserShot3(0);
      sovereign.SetPhaserShot4(0);
      sovereign.SetPhaserShot5(0);
      sovereign.SetPhaserTarget1(0);
      sovereign.SetPhaserTarget2(0);
      sovereign.SetPhaserTarget3(0);
      sovereign.SetPhaserTarget4(0);
      sovereign.SetPhaserTarget5(0);
      sovereign.SetPhotons(fedPhotons);
      sovereign.SetLauncherRepairTime(0);
      sovereign.SetPhotonShot1(0);
      sovereign.SetPhotonShot2(0);
      sovereign.SetPhotonShot3(0);
      sovereign.SetPhotonShot4(0);
      sovereign.SetPhotonShot5(0);
      sovereign.SetPhotonTarget1(0);
      sovereign.SetPhotonTarget2(0);
      sovereign.SetPhotonTarget3(0);
      sovereign.SetPhotonTarget4(0);
      sovereign.SetPhotonTarget5(0);
      sovereign.SetPower(fedPower);
      sovereign.SetPowerRepairTime(0);
      sovereign.SetQuantums(fedQuantums);
      sovereign.SetSensorRepairTime(0);
      sovereign.SetShields(fedShields);
      sovereign.SetShieldRepairTime(0);
	  sovereign.SetTarget(0);
      sovereign.SetInTractorBeam(false);
	  sovereign.SetWarp(0);
      sovereign.SetWarpRepairTime(0);
      sovereign.SetX(_x);
      sovereign.SetZ(_z);
    }

    //Attack a Federation vessel
    public void AttackFederationVessel(int ship, float hit)
    {
      // KillFederationVessel is called before this hit is taken off the shields, so it sees the
      // vessel as it was before the hit. The numbers 3 to 9 map to ds9, mckinley, defiant,
      // enterprise, monarchy, seleya and sovereign. Any other number gets only the
      // KillFederationVessel call.
      KillFederationVessel(ship);
      // A vessel already flagged killed takes neither the shield loss nor the
      // DamageFederationVessel call.
      if (ship == 3 && !(ds9.GetKilled()))
      {
        // The hit is subtracted before DamageFederationVessel runs, so that call sees the vessel
        // after this hit. The same order holds for every ship number below.
        ds9.SubtractShields(hit);
        DamageFederationVessel(ship);
      }
      if (ship == 4 && !(mckinley.GetKilled()))
      {
        mckinley.SubtractShields(hit);
        DamageFederationVessel(ship);
      }
      if (ship == 5 && !(defiant.GetKilled()))
      {
        defiant.SubtractShields(hit);
        DamageFederationVessel(ship);
      }
      if (ship == 6 && !(enterprise.GetKilled()))
      {
        enterprise.SubtractShields(hit);
        DamageFederationVessel(ship);
      }
      if (ship == 7 && !(monarchy.GetKilled()))
      {
        monarchy.SubtractShields(hit);
        DamageFederationVessel(ship);
      }
      if (ship == 8 && !(seleya.GetKilled()))
      {
        seleya.SubtractShields(hit);
        DamageFederationVessel(ship);
      }
      if (ship == 9 && !(sovereign.GetKilled()))
      {
        sovereign.SubtractShields(hit);
        DamageFederationVessel(ship);
      }
    }
    #endregion
  }
}
