/*
 * Drives the game's audio menu flow. GameStartup loads every numbered clip, every sound-effect
 * slot and the theme music, then hands off to IntroTimer on screen 12. StartGame sets the fleet
 * sizes for a level, builds the vessels and ends on screen 3 or 15 through ExitScreen. EndGame
 * picks a win or lose speech from the enemies and starships counts. Navigation works on two shared
 * fields, screen and item: OpenScreen resets item to 0, ScreenUp/Down/Top/Bottom move it,
 * SetScreenBoundry wraps it for each screen, and NextShip/PrierShip skip ship entries whose scan
 * flag is false before SpeakScreen announces the result.
 */
using System.Windows.Forms;

namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		public void GameStartup()
		{
			// The audio object is acquired and switched to non-3D mode before any clip is opened
			// into it.
			audio.AcquireAudio();
			audio.Use3D(false);
			// Number clips are keyed by the value in their file name: every value from 0 to 20,
			// then the tens from 30 to 90, with 100 and 1000 stored under word-named files. Values
			// such as 21 or 35 have no clip of their own.
			audio.NumberOpen(0, "System\\0.wav");
			audio.NumberOpen(1, "System\\01.wav");
			audio.NumberOpen(2, "System\\02.wav");
			audio.NumberOpen(3, "System\\03.wav");
			audio.NumberOpen(4, "System\\04.wav");
			audio.NumberOpen(5, "System\\05.wav");
			audio.NumberOpen(6, "System\\06.wav");
			audio.NumberOpen(7, "System\\07.wav");
			audio.NumberOpen(8, "System\\08.wav");
			audio.NumberOpen(9, "System\\09.wav");
			audio.NumberOpen(10, "System\\10.wav");
			audio.NumberOpen(11, "System\\11.wav");
			audio.NumberOpen(12, "System\\12.wav");
			audio.NumberOpen(13, "System\\13.wav");
			audio.NumberOpen(14, "System\\14.wav");
			audio.NumberOpen(15, "System\\15.wav");
			audio.NumberOpen(16, "System\\16.wav");
			audio.NumberOpen(17, "System\\17.wav");
			audio.NumberOpen(18, "System\\18.wav");
			audio.NumberOpen(19, "System\\19.wav");
			audio.NumberOpen(20, "System\\20.wav");
			audio.NumberOpen(30, "System\\30.wav");
			audio.NumberOpen(40, "System\\40.wav");
			audio.NumberOpen(50, "System\\50.wav");
			audio.NumberOpen(60, "System\\60.wav");
			audio.NumberOpen(70, "System\\70.wav");
			audio.NumberOpen(80, "System\\80.wav");
			audio.NumberOpen(90, "System\\90.wav");
			audio.NumberOpen(100, "System\\Hundred.wav");
			audio.NumberOpen(1000, "System\\Thousand.wav");
			// Sound effects fill slots 1 through 26, one file each, opened out of numeric order.
			// The slot number is the handle used elsewhere: 4 by StartGame, 10 by ExitScreen, 11
			// by OpenScreen, and all 26 by StopSounds.
			audio.SoundOpen(1, "Sounds\\Federation_Alert.wav");
			audio.SoundOpen(4, "Sounds\\Federation_Bridge.wav"); // Bridge Sound
			audio.SoundOpen(8, "Sounds\\Federation_Computer1.wav");
			audio.SoundOpen(9, "Sounds\\Federation_Computer2.wav");
			audio.SoundOpen(10, "Sounds\\Federation_Computer3.wav");
			audio.SoundOpen(11, "Sounds\\Federation_Computer4.wav");
			audio.SoundOpen(19, "Sounds\\Federation_Hale.wav");
			audio.SoundOpen(24, "Sounds\\Federation_Scan.wav");
			audio.SoundOpen(12, "Sounds\\Defiant_Phaser.wav");
			audio.SoundOpen(16, "Sounds\\Federation_Phaser.wav");
			audio.SoundOpen(17, "Sounds\\Federation_Photons.wav");
			audio.SoundOpen(18, "Sounds\\Federation_Quantums.wav");
			audio.SoundOpen(13, "Sounds\\Federation_Docked.wav");
			audio.SoundOpen(15, "Sounds\\Ship_System_Fail.wav"); // Federatation System Failure
			audio.SoundOpen(25, "Sounds\\Federation_Transporter.wav");
			audio.SoundOpen(26, "Sounds\\Federation_Warp.wav");
			audio.SoundOpen(2, "Sounds\\Borg_Cutting_Beam.wav");
			audio.SoundOpen(3, "Sounds\\Borg_Tractor_Beam.wav");
			audio.SoundOpen(5, "Sounds\\Cardassian_Disruptor.wav");
			audio.SoundOpen(6, "Sounds\\Cardassian_Photons.wav");
			audio.SoundOpen(7, "Sounds\\Ship_Cloak.wav");
			audio.SoundOpen(20, "Sounds\\Klingon_Disruptor.wav");
			audio.SoundOpen(21, "Sounds\\Klingon_Photons.wav");
			audio.SoundOpen(22, "Sounds\\Romulan_Disruptor.wav");
			audio.SoundOpen(23, "Sounds\\Romulan_Photons.wav");
			audio.SoundOpen(14, "Sounds\\Ship_Explode.wav");
			// The theme is played with false passed to MusicPlay, and StartGame later stops it
			// with MusicStop.
			audio.MusicOpen("Music\\Theme.wav");
			audio.MusicPlay(false);
			// Startup leaves screen at 12 and enables IntroTimer, so whatever follows the intro
			// happens in that timer's Tick handler rather than here.
			screen = 12;
			IntroTimer.Enabled = true;
		}
		public void StopSounds()
		{
			// BridgeTimer is switched off together with the sounds, which undoes both things
			// StartGame enables when bridge is 1.
			BridgeTimer.Enabled = false;
			// Each of the 26 effect slots opened in GameStartup is stopped here; numbered clips,
			// speech and music are not touched.
			audio.SoundStop(4);
			audio.SoundStop(8);
			audio.SoundStop(9);
			audio.SoundStop(10);
			audio.SoundStop(11);
			audio.SoundStop(19);
			audio.SoundStop(1);
			audio.SoundStop(24);
			audio.SoundStop(16);
			audio.SoundStop(12);
			audio.SoundStop(17);
			audio.SoundStop(18);
			audio.SoundStop(15);
			audio.SoundStop(25);
			audio.SoundStop(13);
			audio.SoundStop(26);
			audio.SoundStop(2);
			audio.SoundStop(3);
			audio.SoundStop(5);
			audio.SoundStop(6);
			audio.SoundStop(7);
			audio.SoundStop(20);
			audio.SoundStop(21);
			audio.SoundStop(22);
			audio.SoundStop(23);
			audio.SoundStop(14);
		}
		public void EndGame()
		{
			// The three outcomes are tested independently. Enemies left with no starships loses,
			// all enemies gone with starships left wins, and both at zero also loses. While both
			// counts are above zero none of them match and nothing happens. Every outcome opens
			// screen 5 first and only then stops sounds, so the speech that follows plays with the
			// effect slots silenced.
			if ((enemies > 0) && (starships == 0))
			{
				OpenScreen(5);
				StopSounds();
				audio.SpeechOpen("System\\Loose.wav");
				audio.SpeechPlay();
			}
			if ((enemies == 0) && (starships > 0))
			{
				OpenScreen(5);
				StopSounds();
				audio.SpeechOpen("System\\Win.wav");
				audio.SpeechPlay();
			}
			if ((enemies == 0) && (starships == 0))
			{
				OpenScreen(5);
				StopSounds();
				audio.SpeechOpen("System\\Loose.wav");
				audio.SpeechPlay();
			}
		}
		public void StartGame(int level)
		{
			// Settings are reloaded on every start, and experience takes the level number, which
			// also chooses the fleet below.
			LoadSettings();
			experience = level;
			audio.MusicStop();
			// In demo mode the move count restarts and demoTime is set to 20 for the new game.
			if (demo)
			{
				moves = 0;
				demoTime = 20;
			}
			// Every level except 5 gets fifteen enemies, five each of cardassians, klingons and
			// romulans, so enemies equals their sum. Level 5 instead has a single cube as its only
			// enemy. Starships is 5 in both cases, and these are the counts EndGame later compares
			// with zero.
			if (level != 5)
			{
				cardassians = 5;
				cubes = 0;
				enemies = 15;
				klingons = 5;
				romulans = 5;
				starships = 5;
			}
			if (level == 5)
			{
				cardassians = 0;
				cubes = 1;
				enemies = 1;
				klingons = 0;
				romulans = 0;
				starships = 5;
			}
			// Both fleets are built only after the counts above are set, and a federation vessel
			// is selected before ExitScreen leaves the game on screen 3 or 15.
			CreateFederationVessels();
			CreateEnemyVessels();
			if (bridge == 1)
			{
				// Slot 4 is started with true and BridgeTimer is enabled only when bridge is 1;
				// StopSounds turns both off again.
				audio.SoundPlay(4, true);
				BridgeTimer.Enabled = true;
			}
			SelectFederationVessel();
			ExitScreen();
		}
		public void ExitScreen()
		{
			// Slot 10 plays on every exit, then menus picks the screen: 0 goes to 3 and 1 goes to
			// 15. Any other menus value leaves screen as it was, with no OpenScreen call and so no
			// slot 11 sound.
			audio.SoundPlay(10, false); // esc sound
			if (menus == 0)
			{
				OpenScreen(3);
			}
			if (menus == 1)
			{
				OpenScreen(15);
			}
		}
		public void OpenScreen(int newScreen)
		{
			audio.SoundPlay(11, false); // next
			screen = newScreen;
			// With item at 0 no entry is current when the screen is spoken. The first ScreenDown
			// then lands on item 1, or on 10 for screens 6 and 32.
			item = 0;
			SpeakScreen();
		}
		public void SetScreenBoundry()
		{
			// Wraps item into each screen's range: below the first entry goes to the last, and
			// above the last goes to the first. For screen 2 (items 1 to 5), item 0 becomes 5 and
			// item 6 becomes 1. Within a screen the low test runs before the high test, so one
			// call wraps at most once. Screens with no pair here, such as 3, 7 or 12, keep item
			// unchanged.
			if ((screen == 1) && (item < 1))
			{
				item = 12;
			}
			if ((screen == 1) && (item > 12))
			{
				item = 1;
			}
			if ((screen == 2) && (item < 1))
			{
				item = 5;
			}
			if ((screen == 2) && (item > 5))
			{
				item = 1;
			}
		 	// Screen 5, the one EndGame opens, has two entries.
		 	if ((screen == 5) && (item < 1))
			{
				item = 2;
			}
			if ((screen == 5) && (item > 2))
			{
				item = 1;
			}
			// Screens 6 and 32 list only entries 10 to 34, so their low bound is 10. After a wrap
			// the walk goes on to a scanned ship: item 9 becomes 34 and PrierShip moves down from
			// there, while item 35 becomes 10 and NextShip moves up.
			if ((screen == 6) && (item < 10))
			{
				item = 34;
				PrierShip();
			}
			if ((screen == 6) && (item > 34))
			{
				item = 10;
				NextShip();
			}
			if ((screen == 8) && (item < 1))
			{
				item = 5;
			}
			if ((screen == 8) && (item > 5))
			{
				item = 1;
			}
			if ((screen == 9) && (item < 1))
			{
				item = 25;
			}
			if ((screen == 9) && (item > 25))
			{
				item = 1;
			}
			if ((screen == 10) && (item < 1))
			{
				item = 5;
			}
			if ((screen == 10) && (item > 5))
			{
				item = 1;
			}
			if ((screen == 11) && (item < 1))
			{
				item = 6;
			}
			if ((screen == 11) && (item > 6))
			{
				item = 1;
			}
			if ((screen == 13) && (item < 1))
			{
				item = 5;
			}
			if ((screen == 13) && (item > 5))
			{
				item = 1;
			}
			// Screens 14 and 26 span all entries from 1 to 34 with the same ship skipping. No
			// second wrap follows the walk, so if no scanned ship is found item stays where the
			// walk leaves it: 0 from PrierShip or 35 from NextShip.
			if ((screen == 14) && (item < 1))
			{
				item = 34;
				PrierShip();
			}
			if ((screen == 14) && (item > 34))
			{
				item = 1;
				NextShip();
			}
			if ((screen == 15) && (item < 1))
			{
				item = 10;
			}
			if ((screen == 15) && (item > 10))
			{
				item = 1;
			}
			if ((screen == 16) && (item < 1))
			{
				item = 2;
			}
			if ((screen == 16) && (item > 2))
			{
				item = 1;
			}
			if ((screen == 18) && (item < 1))
			{
				item = 3;
			}
			if ((screen == 18) && (item > 3))
			{
				item = 1;
			}
			if ((screen == 19) && (item < 1))
			{
				item = 11;
			}
			if ((screen == 19) && (item > 11))
			{
				item = 1;
			}
			if ((screen == 20) && (item < 1))
			{
				item = 11;
			}
			if ((screen == 20) && (item > 11))
			{
				item = 1;
			}
			if ((screen == 21) && (item < 1))
			{
				item = 11;
			}
			if ((screen == 21) && (item > 11))
			{
				item = 1;
			}
			if ((screen == 22) && (item < 1))
			{
				item = 2;
			}
			if ((screen == 22) && (item > 2))
			{
				item = 1;
			}
			if ((screen == 24) && (item < 1))
			{
				item = 6;
			}
			if ((screen == 24) && (item > 6))
			{
				item = 1;
			}
			if ((screen == 25) && (item < 1))
			{
				item = 5;
			}
			if ((screen == 25) && (item > 5))
			{
				item = 1;
			}
			if ((screen == 26) && (item < 1))
			{
				item = 34;
				PrierShip();
			}
			if ((screen == 26) && (item > 34))
			{
				item = 1;
				NextShip();
			}
			if ((screen == 27) && (item < 1))
			{
				item = 3;
			}
			if ((screen == 27) && (item > 3))
			{
				item = 1;
			}
			if ((screen == 28) && (item < 1))
			{
				item = 6;
			}
			if ((screen == 28) && (item > 6))
			{
				item = 1;
			}
			if ((screen == 29) && (item < 1))
			{
				item = 5;
			}
			if ((screen == 29) && (item > 5))
			{
				item = 1;
			}
			if ((screen == 30) && (item < 1))
			{
				item = 12;
			}
			if ((screen == 30) && (item > 12))
			{
				item = 1;
			}
			if ((screen == 31) && (item < 1))
			{
				item = 6;
			}
			if ((screen == 31) && (item > 6))
			{
				item = 1;
			}
			if ((screen == 32) && (item < 10))
			{
				item = 34;
				PrierShip();
			}
			if ((screen == 32) && (item > 34))
			{
				item = 10;
				NextShip();
			}
			if ((screen == 33) && (item < 1))
			{
				item = 8;
			}
			if ((screen == 33) && (item >  8))
			{
				item = 1;
			}
			if ((screen == 34) && (item < 1))
			{
				item = 12;
			}
			if ((screen == 34) && (item > 12))
			{
				item = 1;
			}
		}
		public void NextShip()
		{
			// Moves item up to the first entry at or after it whose scan flag is set; entries 1 to
			// 34 map to scanBajor through scanTerix in this order. Each pair of tests either keeps
			// item when the flag is true or increments it, so the next pair sees the new value.
			// For example, item 3 with scanDS9 and scanMckinley false and scanDefiant true ends at
			// 5. An item of 0 or above 34 on entry is left alone, and if no later flag is set item
			// ends at 35.
			if ((item == 1) && scanBajor)
			{
				item = 1;
			}
			if ((item == 1) && !scanBajor)
			{
				item++;
			}
			if ((item == 2) && scanEarth)
			{
				item = 2;
			}
			if ((item == 2) && !scanEarth)
			{
				item++;
			}
			if ((item == 3) && scanDS9)
			{
				item = 3;
			}
			if ((item == 3) && !scanDS9)
			{
				item++;
			}
			if ((item == 4) && scanMckinley)
			{
				item = 4;
			}
			if ((item == 4) && !scanMckinley)
			{
				item++;
			}
			if ((item == 5) && scanDefiant)
			{
				item = 5;
			}
			if ((item == 5) && !scanDefiant)
			{
				item++;
			}
			if ((item == 6) && scanEnterprise)
			{
				item = 6;
			}
			if ((item == 6) && !scanEnterprise)
			{
				item++;
			}
			if ((item == 7) && scanMonarchy)
			{
				item = 7;
			}
			if ((item == 7) && !scanMonarchy)
			{
				item++;
			}
			if ((item == 8) && scanSeleya)
			{
				item = 8;
			}
			if ((item == 8) && !scanSeleya)
			{
				item++;
			}
			if ((item == 9) && scanSovereign)
			{
				item = 9;
			}
			if ((item == 9) && !scanSovereign)
			{
				item++;
			}
			if ((item == 10) && scanBorg)
			{
				item = 10;
			}
			if ((item == 10) && !scanBorg)
			{
				item++;
			}
			if ((item == 11) && scanCardassia)
			{
				item = 11;
			}
			if ((item == 11) && !scanCardassia)
			{
				item++;
			}
			if ((item == 12) && scanCardassia1)
			{
				item = 12;
			}
			if ((item == 12) && !scanCardassia1)
			{
				item++;
			}
			if ((item == 13) && scanCardassia2)
			{
				item = 13;
			}
			if ((item == 13) && !scanCardassia2)
			{
				item++;
			}
			if ((item == 14) && scanKraxon)
			{
				item = 14;
			}
			if ((item == 14) && !scanKraxon)
			{
				item++;
			}
			if ((item == 15) && scanPrakesh)
			{
				item = 15;
			}
			if ((item == 15) && !scanPrakesh)
			{
				item++;
			}
			if ((item == 16) && scanRavinok)
			{
				item = 16;
			}
			if ((item == 16) && !scanRavinok)
			{
				item++;
			}
			if ((item == 17) && scanReklar)
			{
				item = 17;
			}
			if ((item == 17) && !scanReklar)
			{
				item++;
			}
			if ((item == 18) && scanTrager)
			{
				item = 18;
			}
			if ((item == 18) && !scanTrager)
			{
				item++;
			}
			if ((item == 19) && scanQonos)
			{
				item = 19;
			}
			if ((item == 19) && !scanQonos)
			{
				item++;
			}
			if ((item == 20) && scanQonos1)
			{
				item = 20;
			}
			if ((item == 20) && !scanQonos1)
			{
				item++;
			}
			if ((item == 21) && scanQonos2)
			{
				item = 21;
			}
			if ((item == 21) && !scanQonos2)
			{
				item++;
			}
			if ((item == 22) && scanBortas)
			{
				item = 22;
			}
			if ((item == 22) && !scanBortas)
			{
				item++;
			}
			if ((item == 23) && scanDrovna)
			{
				item = 23;
			}
			if ((item == 23) && !scanDrovna)
			{
				item++;
			}
			if ((item == 24) && scanQuvat)
			{
				item = 24;
			}
			if ((item == 24) && !scanQuvat)
			{
				item++;
			}
			if ((item == 25) && scanTohkaht)
			{
				item = 25;
			}
			if ((item == 25) && !scanTohkaht)
			{
				item++;
			}
			if ((item == 26) && scanVornak)
			{
				item = 26;
			}
			if ((item == 26) && !scanVornak)
			{
				item++;
			}
			if ((item == 27) && scanRomulus)
			{
				item = 27;
			}
			if ((item == 27) && !scanRomulus)
			{
				item++;
			}
			if ((item == 28) && scanRomulus1)
			{
				item = 28;
			}
			if ((item == 28) && !scanRomulus1)
			{
				item++;
			}
			if ((item == 29) && scanRomulus2)
			{
				item = 29;
			}
			if ((item == 29) && !scanRomulus2)
			{
				item++;
			}
			if ((item == 30) && scanDeranas)
			{
				item = 30;
			}
			if ((item == 30) && !scanDeranas)
			{
				item++;
			}
			if ((item == 31) && scanDevoras)
			{
				item = 31;
			}
			if ((item == 31) && !scanDevoras)
			{
				item++;
			}
			if ((item == 32) && scanGoraxus)
			{
				item = 32;
			}
			if ((item == 32) && !scanGoraxus)
			{
				item++;
			}
			if ((item == 33) && scanKazara)
			{
				item = 33;
			}
			if ((item == 33) && !scanKazara)
			{
				item++;
			}
			if ((item == 34) && scanTerix)
			{
				item = 34;
			}
			if ((item == 34) && !scanTerix)
			{
				item++;
			}
		}
		public void PrierShip()
		{
			// Mirror of NextShip, walking down from 34 to 1. Item settles on the nearest entry at
			// or before it whose scan flag is set; for example, 12 with scanCardassia1 false and
			// scanCardassia true ends at 11. With no such entry it falls to 0, and an item above
			// 34 is not changed.
			if ((item == 34) && scanTerix)
			{
				item = 34;
			}
			if ((item == 34) && !scanTerix)
			{
				item--;
			}
			if ((item == 33) && scanKazara)
			{
				item = 33;
			}
			if ((item == 33) && !scanKazara)
			{
				item--;
			}
			if ((item == 32) && scanGoraxus)
			{
				item = 32;
			}
			if ((item == 32) && !scanGoraxus)
			{
				item--;
			}
			if ((item == 31) && scanDevoras)
			{
				item = 31;
			}
			if ((item == 31) && !scanDevoras)
			{
				item--;
			}
			if ((item == 30) && scanDeranas)
			{
				item = 30;
			}
			if ((item == 30) && !scanDeranas)
			{
				item--;
			}
			if ((item == 29) && scanRomulus2)
			{
				item = 29;
			}
			if ((item == 29) && !scanRomulus2)
			{
				item--;
			}
			if ((item == 28) && scanRomulus1)
			{
				item = 28;
			}
			if ((item == 28) && !scanRomulus1)
			{
				item--;
			}
			if ((item == 27) && scanRomulus)
			{
				item = 27;
			}
			if ((item == 27) && !scanRomulus)
			{
				item--;
			}
			if ((item == 26) && scanVornak)
			{
				item = 26;
			}
			if ((item == 26) && !scanVornak)
			{
				item--;
			}
			if ((item == 25) && scanTohkaht)
			{
				item = 25;
			}
			if ((item == 25) && !scanTohkaht)
			{
				item--;
			}
			if ((item == 24) && scanQuvat)
			{
				item = 24;
			}
			if ((item == 24) && !scanQuvat)
			{
				item--;
			}
			if ((item == 23) && scanDrovna)
			{
				item = 23;
			}
			if ((item == 23) && !scanDrovna)
			{
				item--;
			}
			if ((item == 22) && scanBortas)
			{
				item = 22;
			}
			if ((item == 22) && !scanBortas)
			{
				item--;
			}
			if ((item == 21) && scanQonos2)
			{
				item = 21;
			}
			if ((item == 21) && !scanQonos2)
			{
				item--;
			}
			if ((item == 20) && scanQonos1)
			{
				item = 20;
			}
			if ((item == 20) && !scanQonos1)
			{
				item--;
			}
			if ((item == 19) && scanQonos)
			{
				item = 19;
			}
			if ((item == 19) && !scanQonos)
			{
				item--;
			}
			if ((item == 18) && scanTrager)
			{
				item = 18;
			}
			if ((item == 18) && !scanTrager)
			{
				item--;
			}
			if ((item == 17) && scanReklar)
			{
				item = 17;
			}
			if ((item == 17) && !scanReklar)
			{
				item--;
			}
			if ((item == 16) && scanRavinok)
			{
				item = 16;
			}
			if ((item == 16) && !scanRavinok)
			{
				item--;
			}
			if ((item == 15) && scanPrakesh)
			{
				item = 15;
			}
			if ((item == 15) && !scanPrakesh)
			{
				item--;
			}
			if ((item == 14) && scanKraxon)
			{
				item = 14;
			}
			if ((item == 14) && !scanKraxon)
			{
				item--;
			}
			if ((item == 13) && scanCardassia2)
			{
				item = 13;
			}
			if ((item == 13) && !scanCardassia2)
			{
				item--;
			}
			if ((item == 12) && scanCardassia1)
			{
				item = 12;
			}
			if ((item == 12) && !scanCardassia1)
			{
				item--;
			}
			if ((item == 11) && scanCardassia)
			{
				item = 11;
			}
			if ((item == 11) && !scanCardassia)
			{
				item--;
			}
			if ((item == 10) && scanBorg)
			{
				item = 10;
			}
			if ((item == 10) && !scanBorg)
			{
				item--;
			}
			if ((item == 9) && scanSovereign)
			{
				item = 9;
			}
			if ((item == 9) && !scanSovereign)
			{
				item--;
			}
			if ((item == 8) && scanSeleya)
			{
				item = 8;
			}
			if ((item == 8) && !scanSeleya)
			{
				item--;
			}
			if ((item == 7) && scanMonarchy)
			{
				item = 7;
			}
			if ((item == 7) && !scanMonarchy)
			{
				item--;
			}
			if ((item == 6) && scanEnterprise)
			{
				item = 6;
			}
			if ((item == 6) && !scanEnterprise)
			{
				item--;
			}
			if ((item == 5) && scanDefiant)
			{
				item = 5;
			}
			if ((item == 5) && !scanDefiant)
			{
				item--;
			}
			if ((item == 4) && scanMckinley)
			{
				item = 4;
			}
			if ((item == 4) && !scanMckinley)
			{
				item--;
			}
			if ((item == 3) && scanDS9)
			{
				item = 3;
			}
			if ((item == 3) && !scanDS9)
			{
				item--;
			}
			if ((item == 2) && scanEarth)
			{
				item = 2;
			}
			if ((item == 2) && !scanEarth)
			{
				item--;
			}
			if ((item == 1) && scanBajor)
			{
				item = 1;
			}
			if ((item == 1) && !scanBajor)
			{
				item--;
			}
		}
		public void ScreenBottom()
		{
			// Item 0 lies below every screen's first entry, so the wrap in SetScreenBoundry
			// selects the last entry. That is 12 on screen 1, or 34 followed by a PrierShip walk
			// on the ship screens.
			item = 0;
			SetScreenBoundry();
			SpeakScreen();
		}
		public void ScreenDown()
		{
			// Steps forward one entry. On screens 6 and 32 anything below 10, such as the 1
			// reached right after OpenScreen, jumps to 10. The four ship screens then skip
			// unscanned ships, and the wrap runs last, so a 35 reached past the final ship returns
			// to the first scanned one.
			item++;
			if (((screen == 6) || (screen == 32)) && (item < 10))
			{
				item = 10;
			}
			if ((screen == 6) || (screen == 14) || (screen == 26) || (screen == 32))
			{
				NextShip();
			}
			SetScreenBoundry();
			SpeakScreen();
		}
		public void ScreenTop()
		{
			// 35 exceeds every upper bound in SetScreenBoundry (the largest is 34), so the wrap
			// selects the first entry. That is 1 on most screens, or 10 followed by a NextShip
			// walk on screens 6 and 32. Screens without bounds keep 35.
			item = 35;
			SetScreenBoundry();
			SpeakScreen();
		}
		public void ScreenUp()
		{
			// Steps back one entry, skips unscanned ships on the four ship screens, then wraps. On
			// screen 14 at item 1, item drops to 0, PrierShip leaves 0 alone, and the wrap moves
			// it to 34 and walks down to the last scanned ship.
			item--;
			if ((screen == 6) || (screen == 14) || (screen == 26) || (screen == 32))
			{
				PrierShip();
			}
			SetScreenBoundry();
			SpeakScreen();
		}
	}
}
