/*
 * Speaks the highlighted menu entry aloud by choosing a recorded clip from the pair of fields
 * screen and item, and handing that clip's path to the audio object. SpeakScreen is the only
 * method here. It reads the shared fields screen, item, bridge, menus, status and weapon but never
 * changes them, so callers must set them before the call. Each screen value has its own block of
 * item checks. Within a block, item 0 is usually the menu's spoken title and the higher numbers
 * are its options, often ending with an exit entry. A screen or item with no entry produces no
 * sound.
 */
namespace OBNERIX
{
    public partial class Game
    {
        /// <summary>
        /// Plays at most one clip per call. The screen values tested are all distinct, and inside
        /// each block the conditions on item (and on bridge, menus, status or weapon where they
        /// appear) cannot hold together. The checks can therefore run as separate if statements
        /// without else and still never start two clips. Nothing is returned. A screen with no
        /// block, such as 3, 4 or 7, or an item past a block's last entry, reaches no audio call at
        /// all.
        /// </summary>
        public void SpeakScreen()
        {
            // Screen 1 opens with the autodestruct title at item 0. Items 1 to 10 speak the number
            // equal to the item, using two-digit file names 01 to 09 and then 10, so item 7 opens
            // 07.wav. Item 11 is abort and item 12 is exit, so any added number option has to push
            // those two entries along.
            if (screen == 1)
            {
            	// Each path is a verbatim string, so the backslash between the System folder and
            	// the file name stays a literal character rather than an escape. Every entry in
            	// this method calls SpeechOpen with the path and then SpeechPlay, in that order.
            	if (item == 0) { audio.SpeechOpen(@"System\Menu_Autodestruct.wav");        audio.SpeechPlay(); };
            	if (item == 1) { audio.SpeechOpen(@"System\01.wav");        audio.SpeechPlay(); };
            	if (item == 2) { audio.SpeechOpen(@"System\02.wav");        audio.SpeechPlay(); };
            	if (item == 3) { audio.SpeechOpen(@"System\03.wav");        audio.SpeechPlay(); };
            	if (item == 4) { audio.SpeechOpen(@"System\04.wav");        audio.SpeechPlay(); };
            	if (item == 5) { audio.SpeechOpen(@"System\05.wav");        audio.SpeechPlay(); };
            	if (item == 6) { audio.SpeechOpen(@"System\06.wav");        audio.SpeechPlay(); };
            	if (item == 7) { audio.SpeechOpen(@"System\07.wav");        audio.SpeechPlay(); };
            	if (item == 8) { audio.SpeechOpen(@"System\08.wav");        audio.SpeechPlay(); };
            	if (item == 9) { audio.SpeechOpen(@"System\09.wav");        audio.SpeechPlay(); };
            	// The 10.wav clip is shared: screen 19 plays the same file at item 1.
            	if (item == 10) { audio.SpeechOpen(@"System\10.wav");        audio.SpeechPlay(); };
            	// Option_Abort.wav is shared with screen 16, where it sits at item 2.
            	if (item == 11) { audio.SpeechOpen(@"System\Option_Abort.wav");        audio.SpeechPlay(); };
                // Option_Exit.wav is the common exit clip. Many blocks end with it, at whatever
                // item follows their last option.
                if (item == 12) { audio.SpeechOpen(@"System\Option_Exit.wav");        audio.SpeechPlay(); };
            };
            // Screen 2 has a title and then four options named Enemy, Starbase, Starship and
            // Starsystem. Their file names line up with the titles spoken on screens 6, 27, 28 and
            // 29. Item 5 is exit.
            if (screen == 2)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Autopilot.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Enemy.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Starbase.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Starship.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Starsystem.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 5 has no item 0 entry, so highlighting item 0 here is silent. Screen 22 plays
            // the same yes and no clips at items 1 and 2 but does add a title at item 0.
            if (screen == 5)
            {
                if (item == 1) { audio.SpeechOpen(@"System\Option_Yes.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_No.wav"); audio.SpeechPlay(); };
            };
            // Screen 6 speaks a fixed table of 34 named bodies after its title. Items 1 and 2 are
            // the Bajor and Earth planets, 3 to 9 are seven named vessels, and 10 is the Borg
            // Cube. Items 11, 19 and 27 are the Cardassia, Qonos and Romulus planets, each
            // followed by seven vessel clips. Screens 26 and 32 repeat this item-to-file table
            // exactly, so an edit to one list needs the same edit in the others to keep the spoken
            // names in step.
            if (screen == 6)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Enemy.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Planet_Bajor.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Planet_Earth.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Vessel_DS9.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Vessel_Mckinley.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Vessel_Defiant.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Vessel_Enterprise.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\Vessel_Monarchy.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\Vessel_Seleya.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\Vessel_Sovereign.wav"); audio.SpeechPlay(); };
                // Item 10 is the single Borg Cube entry, placed between the first group of vessels
                // and the Cardassia planet at item 11.
                if (item == 10) { audio.SpeechOpen(@"System\Vessel_Borg_Cube.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\Planet_Cardassia.wav"); audio.SpeechPlay(); };
                if (item == 12) { audio.SpeechOpen(@"System\Vessel_Cardassia1.wav"); audio.SpeechPlay(); };
                if (item == 13) { audio.SpeechOpen(@"System\Vessel_Cardassia2.wav"); audio.SpeechPlay(); };
                if (item == 14) { audio.SpeechOpen(@"System\Vessel_Kraxon.wav"); audio.SpeechPlay(); };
                if (item == 15) { audio.SpeechOpen(@"System\Vessel_Prakesh.wav"); audio.SpeechPlay(); };
                if (item == 16) { audio.SpeechOpen(@"System\Vessel_Ravinok.wav"); audio.SpeechPlay(); };
                if (item == 17) { audio.SpeechOpen(@"System\Vessel_Reklar.wav"); audio.SpeechPlay(); };
                if (item == 18) { audio.SpeechOpen(@"System\Vessel_Trager.wav"); audio.SpeechPlay(); };
                // Item 19 starts the Qonos group. For example, item 22 here is Bortas, and the
                // same item number plays the same file on screens 26 and 32.
                if (item == 19) { audio.SpeechOpen(@"System\Planet_Qonos.wav"); audio.SpeechPlay(); };
                if (item == 20) { audio.SpeechOpen(@"System\Vessel_Qonos1.wav"); audio.SpeechPlay(); };
                if (item == 21) { audio.SpeechOpen(@"System\Vessel_Qonos2.wav"); audio.SpeechPlay(); };
                if (item == 22) { audio.SpeechOpen(@"System\Vessel_Bortas.wav"); audio.SpeechPlay(); };
                if (item == 23) { audio.SpeechOpen(@"System\Vessel_Drovna.wav"); audio.SpeechPlay(); };
                if (item == 24) { audio.SpeechOpen(@"System\Vessel_Quvat.wav"); audio.SpeechPlay(); };
                if (item == 25) { audio.SpeechOpen(@"System\Vessel_Tohkaht.wav"); audio.SpeechPlay(); };
                if (item == 26) { audio.SpeechOpen(@"System\Vessel_Vornak.wav"); audio.SpeechPlay(); };
                if (item == 27) { audio.SpeechOpen(@"System\Planet_Romulus.wav"); audio.SpeechPlay(); };
                if (item == 28) { audio.SpeechOpen(@"System\Vessel_Romulus1.wav"); audio.SpeechPlay(); };
                if (item == 29) { audio.SpeechOpen(@"System\Vessel_Romulus2.wav"); audio.SpeechPlay(); };
                if (item == 30) { audio.SpeechOpen(@"System\Vessel_Deranas.wav"); audio.SpeechPlay(); };
                if (item == 31) { audio.SpeechOpen(@"System\Vessel_Devoras.wav"); audio.SpeechPlay(); };
                if (item == 32) { audio.SpeechOpen(@"System\Vessel_Goraxus.wav"); audio.SpeechPlay(); };
                if (item == 33) { audio.SpeechOpen(@"System\Vessel_Kazara.wav"); audio.SpeechPlay(); };
                if (item == 34) { audio.SpeechOpen(@"System\Vessel_Terix.wav"); audio.SpeechPlay(); };
            };
            // Screen 8 lists experience levels from beginner at item 1 to expert at item 4, plus a
            // bonus option at item 5. This block has no exit entry.
            if (screen == 8)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Experience.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Beginner.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Intermediate.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Advanced.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Expert.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Bonus.wav"); audio.SpeechPlay(); };
            };
            // On screen 9, items 1 to 24 speak a course value in steps of 15. The clip number is
            // (item - 1) * 15, so item 1 gives 0.wav, item 5 gives 60.wav and item 24 gives
            // 345.wav. Item 25 is exit. The number files are shared across blocks: for example,
            // 30.wav, 60.wav and 90.wav are also played on screens 19, 20 and 21.
            if (screen == 9)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Course.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\0.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\15.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\30.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\45.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\60.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\75.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\90.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\105.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\120.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\135.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\150.wav"); audio.SpeechPlay(); };
                if (item == 12) { audio.SpeechOpen(@"System\165.wav"); audio.SpeechPlay(); };
                if (item == 13) { audio.SpeechOpen(@"System\180.wav"); audio.SpeechPlay(); };
                if (item == 14) { audio.SpeechOpen(@"System\195.wav"); audio.SpeechPlay(); };
                if (item == 15) { audio.SpeechOpen(@"System\210.wav"); audio.SpeechPlay(); };
                if (item == 16) { audio.SpeechOpen(@"System\225.wav"); audio.SpeechPlay(); };
                if (item == 17) { audio.SpeechOpen(@"System\240.wav"); audio.SpeechPlay(); };
                if (item == 18) { audio.SpeechOpen(@"System\255.wav"); audio.SpeechPlay(); };
                if (item == 19) { audio.SpeechOpen(@"System\270.wav"); audio.SpeechPlay(); };
                if (item == 20) { audio.SpeechOpen(@"System\285.wav"); audio.SpeechPlay(); };
                if (item == 21) { audio.SpeechOpen(@"System\300.wav"); audio.SpeechPlay(); };
                if (item == 22) { audio.SpeechOpen(@"System\315.wav"); audio.SpeechPlay(); };
                if (item == 23) { audio.SpeechOpen(@"System\330.wav"); audio.SpeechPlay(); };
                if (item == 24) { audio.SpeechOpen(@"System\345.wav"); audio.SpeechPlay(); };
                if (item == 25) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 10's options Autopilot, Course, Impulse and Warp share their names with the
            // titles of screens 2, 9, 13 and 34. Items 1 and 2 play the same clips as items 1 and
            // 2 of screen 30.
            if (screen == 10)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Helm.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Autopilot.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Course.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Impulse.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Warp.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 11's five class options run in file-name alphabetical order, Borg through
            // Romulan, with exit at item 6.
            if (screen == 11)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Information.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Borg_Cubes.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Cardassian_Cruisers.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Federation_Starships.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Klingon_Cruisers.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Romulan_Warbirds.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // On screen 13, item n for 1 to 4 names n quarters of impulse: item 2 speaks half and
            // item 4 speaks full. Item 5 is exit.
            if (screen == 13)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Impulse.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_One_Quarter.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Half.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Three_Quarter.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Full.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 14 keeps the item positions of screen 6: planets at 1, 2, 11, 19 and 27, and
            // the Borg Cube at 10. Its vessel slots, however, use generic numbered clips instead
            // of ship names, so item 22 plays Vessel_Klingon_Cruiser1 where screen 6 plays Bortas.
            // Item 0 speaks the scanning status rather than a menu title, as screen 26 also does.
            if (screen == 14)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Status_Scanning.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Planet_Bajor.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Planet_Earth.wav"); audio.SpeechPlay(); };
                // Item 3 opens Starbase2 and item 4 opens Starbase1. The Cardassian, Klingon and
                // Romulan starbase pairs at 12 and 13, 20 and 21, and 28 and 29 run 1 then 2. Keep
                // each pairing as listed rather than assuming one numbering rule.
                if (item == 3) { audio.SpeechOpen(@"System\Vessel_Federation_Starbase2.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Vessel_Federation_Starbase1.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Vessel_Federation_Starship1.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Vessel_Federation_Starship2.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\Vessel_Federation_Starship3.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\Vessel_Federation_Starship4.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\Vessel_Federation_Starship5.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\Vessel_Borg_Cube.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\Planet_Cardassia.wav"); audio.SpeechPlay(); };
                if (item == 12) { audio.SpeechOpen(@"System\Vessel_Cardassian_Starbase1.wav"); audio.SpeechPlay(); };
                if (item == 13) { audio.SpeechOpen(@"System\Vessel_Cardassian_Starbase2.wav"); audio.SpeechPlay(); };
                // Items 14 to 18 map cruiser numbers 1 to 5 in order. The same layout repeats for
                // the Klingon group at 22 to 26 and the Romulan warbirds at 30 to 34.
                if (item == 14) { audio.SpeechOpen(@"System\Vessel_Cardassian_Cruiser1.wav"); audio.SpeechPlay(); };
                if (item == 15) { audio.SpeechOpen(@"System\Vessel_Cardassian_Cruiser2.wav"); audio.SpeechPlay(); };
                if (item == 16) { audio.SpeechOpen(@"System\Vessel_Cardassian_Cruiser3.wav"); audio.SpeechPlay(); };
                if (item == 17) { audio.SpeechOpen(@"System\Vessel_Cardassian_Cruiser4.wav"); audio.SpeechPlay(); };
                if (item == 18) { audio.SpeechOpen(@"System\Vessel_Cardassian_Cruiser5.wav"); audio.SpeechPlay(); };
                if (item == 19) { audio.SpeechOpen(@"System\Planet_Qonos.wav"); audio.SpeechPlay(); };
                if (item == 20) { audio.SpeechOpen(@"System\Vessel_Klingon_Starbase1.wav"); audio.SpeechPlay(); };
                if (item == 21) { audio.SpeechOpen(@"System\Vessel_Klingon_Starbase2.wav"); audio.SpeechPlay(); };
                if (item == 22) { audio.SpeechOpen(@"System\Vessel_Klingon_Cruiser1.wav"); audio.SpeechPlay(); };
                if (item == 23) { audio.SpeechOpen(@"System\Vessel_Klingon_Cruiser2.wav"); audio.SpeechPlay(); };
                if (item == 24) { audio.SpeechOpen(@"System\Vessel_Klingon_Cruiser3.wav"); audio.SpeechPlay(); };
                if (item == 25) { audio.SpeechOpen(@"System\Vessel_Klingon_Cruiser4.wav"); audio.SpeechPlay(); };
                if (item == 26) { audio.SpeechOpen(@"System\Vessel_Klingon_Cruiser5.wav"); audio.SpeechPlay(); };
                if (item == 27) { audio.SpeechOpen(@"System\Planet_Romulus.wav"); audio.SpeechPlay(); };
                if (item == 28) { audio.SpeechOpen(@"System\Vessel_Romulan_Starbase1.wav"); audio.SpeechPlay(); };
                if (item == 29) { audio.SpeechOpen(@"System\Vessel_Romulan_Starbase2.wav"); audio.SpeechPlay(); };
                if (item == 30) { audio.SpeechOpen(@"System\Vessel_Romulan_Warbird1.wav"); audio.SpeechPlay(); };
                if (item == 31) { audio.SpeechOpen(@"System\Vessel_Romulan_Warbird2.wav"); audio.SpeechPlay(); };
                if (item == 32) { audio.SpeechOpen(@"System\Vessel_Romulan_Warbird3.wav"); audio.SpeechPlay(); };
                if (item == 33) { audio.SpeechOpen(@"System\Vessel_Romulan_Warbird4.wav"); audio.SpeechPlay(); };
                if (item == 34) { audio.SpeechOpen(@"System\Vessel_Romulan_Warbird5.wav"); audio.SpeechPlay(); };
            };
            // Screen 15 is the main menu, with a title and ten options. Each option's name matches
            // a menu title spoken elsewhere: Helm 10, Ops 18, Tactical 31, Information 11, Restock
            // 24, Status 30, Settings 25, Vessels 33, Move 16 and Quit 22. Its last item, 10, is
            // quit rather than exit.
            if (screen == 15)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Main.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Helm.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Ops.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Tactical.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Information.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Restock.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Option_Status.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\Option_Settings.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\Option_Vessels.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\Option_Move.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\Option_Quit.wav"); audio.SpeechPlay(); };
            };
            // Screen 16 offers only engage at item 1 and abort at item 2, with no exit entry.
            if (screen == 16)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Move.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Engage.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Abort.wav"); audio.SpeechPlay(); };
            };
            // Screen 18 has two range options, short and long, with exit at item 3.
            if (screen == 18)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Ops.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Short_Range.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Long_Range.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // On screen 19, item n for 1 to 10 speaks n * 10, so item 4 opens 40.wav and item 10
            // opens 100.wav. Item 11 is exit.
            if (screen == 19)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Phasers.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\10.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\20.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\30.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\40.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\50.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\60.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\70.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\80.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\90.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\100.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // On screen 20, item n for 1 to 10 speaks n * 30, so item 4 opens 120.wav and item 10
            // opens 300.wav. Item 11 is exit.
            if (screen == 20)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Photons.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\30.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\60.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\90.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\120.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\150.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\180.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\210.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\240.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\270.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\300.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // On screen 21, item n for 1 to 10 speaks n * 15, from 15 up to 150. It has no 0
            // entry, so the same file sits one item later on screen 9: 45.wav is item 3 here but
            // item 4 there.
            if (screen == 21)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Quantums.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\15.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\30.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\45.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\60.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\75.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\90.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\105.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\120.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\135.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\150.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 22 has a title at item 0 followed by yes at 1 and no at 2, the same clips
            // screen 5 uses.
            if (screen == 22)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Quit.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Yes.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_No.wav"); audio.SpeechPlay(); };
            };
            // Screen 24 lists five resources in file-name alphabetical order, with exit at item 6.
            // The same Phasers, Photons, Power, Quantums and Shields clips appear on screen 30 at
            // items 4, 5, 6, 7 and 9.
            if (screen == 24)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Restock.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Phasers.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Photons.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Power.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Quantums.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Shields.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // On screen 25, items 1 to 3 speak a setting together with its current state. The
            // matching field chooses the clip: 0 gives the Off file and 1 gives the On file, so
            // with menus equal to 1, item 2 plays Option_Menus_On.wav. A field holding any other
            // value makes that item silent. The state is read at call time, so the clip reflects
            // whatever value the field holds when SpeakScreen runs.
            if (screen == 25)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Settings.wav"); audio.SpeechPlay(); };
                if (bridge == 0 && item == 1) { audio.SpeechOpen(@"System\Option_Bridge_Off.wav"); audio.SpeechPlay(); };
                if (bridge == 1 && item == 1) { audio.SpeechOpen(@"System\Option_Bridge_On.wav"); audio.SpeechPlay(); };
                if (menus == 0 && item == 2) { audio.SpeechOpen(@"System\Option_Menus_Off.wav"); audio.SpeechPlay(); };
                if (menus == 1 && item == 2) { audio.SpeechOpen(@"System\Option_Menus_On.wav"); audio.SpeechPlay(); };
                if (status == 0 && item == 3) { audio.SpeechOpen(@"System\Option_Status_Off.wav"); audio.SpeechPlay(); };
                if (status == 1 && item == 3) { audio.SpeechOpen(@"System\Option_Status_On.wav"); audio.SpeechPlay(); };
                // Items 4 and 5 do not depend on any field, so they always speak the same clip.
                if (item == 4) { audio.SpeechOpen(@"System\Option_Save_Settings.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 27 offers the DS9 and Mckinley options, with exit at item 3. Screen 33 reuses
            // both clips at items 1 and 2.
            if (screen == 27)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Starbase.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_DS9.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Mckinley.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 28 lists five starship options, with exit at item 6. Screen 33 plays the same
            // five clips two items later, for example Defiant at item 3 there.
            if (screen == 28)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Starship.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Defiant.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Enterprise.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Monarchy.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Seleya.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Sovereign.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 29 lists four space regions in file-name alphabetical order, with exit at
            // item 5.
            if (screen == 29)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Starsystem.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Cardassian_Space.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Federation_Space.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Klingon_Space.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Romulan_Space.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 26 is tested after screen 29 although its number is lower. The order of these
            // blocks has no effect, because only one screen value can match. Its table matches
            // screen 6 entry for entry from item 1 to 34. Only item 0 differs, speaking the
            // scanning status as screen 14 does.
            if (screen == 26)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Status_Scanning.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Planet_Bajor.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Planet_Earth.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Vessel_DS9.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Vessel_Mckinley.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Vessel_Defiant.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Vessel_Enterprise.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\Vessel_Monarchy.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\Vessel_Seleya.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\Vessel_Sovereign.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\Vessel_Borg_Cube.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\Planet_Cardassia.wav"); audio.SpeechPlay(); };
                if (item == 12) { audio.SpeechOpen(@"System\Vessel_Cardassia1.wav"); audio.SpeechPlay(); };
                if (item == 13) { audio.SpeechOpen(@"System\Vessel_Cardassia2.wav"); audio.SpeechPlay(); };
                if (item == 14) { audio.SpeechOpen(@"System\Vessel_Kraxon.wav"); audio.SpeechPlay(); };
                if (item == 15) { audio.SpeechOpen(@"System\Vessel_Prakesh.wav"); audio.SpeechPlay(); };
                if (item == 16) { audio.SpeechOpen(@"System\Vessel_Ravinok.wav"); audio.SpeechPlay(); };
                if (item == 17) { audio.SpeechOpen(@"System\Vessel_Reklar.wav"); audio.SpeechPlay(); };
                if (item == 18) { audio.SpeechOpen(@"System\Vessel_Trager.wav"); audio.SpeechPlay(); };
                if (item == 19) { audio.SpeechOpen(@"System\Planet_Qonos.wav"); audio.SpeechPlay(); };
                if (item == 20) { audio.SpeechOpen(@"System\Vessel_Qonos1.wav"); audio.SpeechPlay(); };
                if (item == 21) { audio.SpeechOpen(@"System\Vessel_Qonos2.wav"); audio.SpeechPlay(); };
                if (item == 22) { audio.SpeechOpen(@"System\Vessel_Bortas.wav"); audio.SpeechPlay(); };
                if (item == 23) { audio.SpeechOpen(@"System\Vessel_Drovna.wav"); audio.SpeechPlay(); };
                if (item == 24) { audio.SpeechOpen(@"System\Vessel_Quvat.wav"); audio.SpeechPlay(); };
                if (item == 25) { audio.SpeechOpen(@"System\Vessel_Tohkaht.wav"); audio.SpeechPlay(); };
                if (item == 26) { audio.SpeechOpen(@"System\Vessel_Vornak.wav"); audio.SpeechPlay(); };
                if (item == 27) { audio.SpeechOpen(@"System\Planet_Romulus.wav"); audio.SpeechPlay(); };
                if (item == 28) { audio.SpeechOpen(@"System\Vessel_Romulus1.wav"); audio.SpeechPlay(); };
                if (item == 29) { audio.SpeechOpen(@"System\Vessel_Romulus2.wav"); audio.SpeechPlay(); };
                if (item == 30) { audio.SpeechOpen(@"System\Vessel_Deranas.wav"); audio.SpeechPlay(); };
                if (item == 31) { audio.SpeechOpen(@"System\Vessel_Devoras.wav"); audio.SpeechPlay(); };
                if (item == 32) { audio.SpeechOpen(@"System\Vessel_Goraxus.wav"); audio.SpeechPlay(); };
                if (item == 33) { audio.SpeechOpen(@"System\Vessel_Kazara.wav"); audio.SpeechPlay(); };
                if (item == 34) { audio.SpeechOpen(@"System\Vessel_Terix.wav"); audio.SpeechPlay(); };
            };
            // Screen 30 lists eleven report options, with exit at item 12. Items 1 and 2 reuse
            // screen 10's Autopilot and Course clips, and 11 reuses its Warp clip. Items 4 to 7
            // and 9 reuse the screen 24 restock clips.
            if (screen == 30)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Status.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Autopilot.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Course.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Damage_Report.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Phasers.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Photons.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Option_Power.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\Option_Quantums.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\Option_Sector.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\Option_Shields.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\Option_Status_Report.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\Option_Warp.wav"); audio.SpeechPlay(); };
                if (item == 12) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // On screen 31, item 1 is cloak. Items 2 to 4 name the three weapons whose titles are
            // spoken on screens 19, 20 and 21. Item 5 names autodestruct, the title of screen 1.
            // Item 6 is exit.
            if (screen == 31)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Tactical.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_Cloak.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Phasers.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Photons.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Quantums.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Autodestruct.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // Screen 32 speaks the screen 6 table at items 1 to 34, but its item 0 prompt depends
            // on the weapon field.
            if (screen == 32)
            {
                // A weapon value of 1, 2 or 3 chooses the phasers, photons or quantums targeting
                // prompt. Any other value, 0 included, leaves item 0 silent.
                if (item == 0 && weapon == 1) { audio.SpeechOpen(@"System\Target_Phasers.wav"); audio.SpeechPlay(); };
                if (item == 0 && weapon == 2) { audio.SpeechOpen(@"System\Target_Photons.wav"); audio.SpeechPlay(); };
                if (item == 0 && weapon == 3) { audio.SpeechOpen(@"System\Target_Quantums.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Planet_Bajor.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Planet_Earth.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Vessel_DS9.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Vessel_Mckinley.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Vessel_Defiant.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Vessel_Enterprise.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\Vessel_Monarchy.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\Vessel_Seleya.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\Vessel_Sovereign.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\Vessel_Borg_Cube.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\Planet_Cardassia.wav"); audio.SpeechPlay(); };
                if (item == 12) { audio.SpeechOpen(@"System\Vessel_Cardassia1.wav"); audio.SpeechPlay(); };
                if (item == 13) { audio.SpeechOpen(@"System\Vessel_Cardassia2.wav"); audio.SpeechPlay(); };
                if (item == 14) { audio.SpeechOpen(@"System\Vessel_Kraxon.wav"); audio.SpeechPlay(); };
                if (item == 15) { audio.SpeechOpen(@"System\Vessel_Prakesh.wav"); audio.SpeechPlay(); };
                if (item == 16) { audio.SpeechOpen(@"System\Vessel_Ravinok.wav"); audio.SpeechPlay(); };
                if (item == 17) { audio.SpeechOpen(@"System\Vessel_Reklar.wav"); audio.SpeechPlay(); };
                if (item == 18) { audio.SpeechOpen(@"System\Vessel_Trager.wav"); audio.SpeechPlay(); };
                if (item == 19) { audio.SpeechOpen(@"System\Planet_Qonos.wav"); audio.SpeechPlay(); };
                if (item == 20) { audio.SpeechOpen(@"System\Vessel_Qonos1.wav"); audio.SpeechPlay(); };
                if (item == 21) { audio.SpeechOpen(@"System\Vessel_Qonos2.wav"); audio.SpeechPlay(); };
                if (item == 22) { audio.SpeechOpen(@"System\Vessel_Bortas.wav"); audio.SpeechPlay(); };
                if (item == 23) { audio.SpeechOpen(@"System\Vessel_Drovna.wav"); audio.SpeechPlay(); };
                if (item == 24) { audio.SpeechOpen(@"System\Vessel_Quvat.wav"); audio.SpeechPlay(); };
                if (item == 25) { audio.SpeechOpen(@"System\Vessel_Tohkaht.wav"); audio.SpeechPlay(); };
                if (item == 26) { audio.SpeechOpen(@"System\Vessel_Vornak.wav"); audio.SpeechPlay(); };
                if (item == 27) { audio.SpeechOpen(@"System\Planet_Romulus.wav"); audio.SpeechPlay(); };
                if (item == 28) { audio.SpeechOpen(@"System\Vessel_Romulus1.wav"); audio.SpeechPlay(); };
                if (item == 29) { audio.SpeechOpen(@"System\Vessel_Romulus2.wav"); audio.SpeechPlay(); };
                if (item == 30) { audio.SpeechOpen(@"System\Vessel_Deranas.wav"); audio.SpeechPlay(); };
                if (item == 31) { audio.SpeechOpen(@"System\Vessel_Devoras.wav"); audio.SpeechPlay(); };
                if (item == 32) { audio.SpeechOpen(@"System\Vessel_Goraxus.wav"); audio.SpeechPlay(); };
                if (item == 33) { audio.SpeechOpen(@"System\Vessel_Kazara.wav"); audio.SpeechPlay(); };
                if (item == 34) { audio.SpeechOpen(@"System\Vessel_Terix.wav"); audio.SpeechPlay(); };
            };
            // Screen 33 lists seven vessels: DS9 and Mckinley, then the five starships in screen
            // 28's order. Exit is at item 8.
            if (screen == 33)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Vessels.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\Option_DS9.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\Option_Mckinley.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\Option_Defiant.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\Option_Enterprise.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\Option_Monarchy.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\Option_Seleya.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\Option_Sovereign.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
            // On screen 34, item 1 speaks 0.wav, and items 2 to 10 speak item - 1 from the
            // two-digit files, so item 6 opens 05.wav. These are the clips screen 1 plays at items
            // 1 to 9, shifted one place. Item 11 speaks Maximum instead of a further number, and
            // item 12 is exit.
            if (screen == 34)
            {
                if (item == 0) { audio.SpeechOpen(@"System\Menu_Warp.wav"); audio.SpeechPlay(); };
                if (item == 1) { audio.SpeechOpen(@"System\0.wav"); audio.SpeechPlay(); };
                if (item == 2) { audio.SpeechOpen(@"System\01.wav"); audio.SpeechPlay(); };
                if (item == 3) { audio.SpeechOpen(@"System\02.wav"); audio.SpeechPlay(); };
                if (item == 4) { audio.SpeechOpen(@"System\03.wav"); audio.SpeechPlay(); };
                if (item == 5) { audio.SpeechOpen(@"System\04.wav"); audio.SpeechPlay(); };
                if (item == 6) { audio.SpeechOpen(@"System\05.wav"); audio.SpeechPlay(); };
                if (item == 7) { audio.SpeechOpen(@"System\06.wav"); audio.SpeechPlay(); };
                if (item == 8) { audio.SpeechOpen(@"System\07.wav"); audio.SpeechPlay(); };
                if (item == 9) { audio.SpeechOpen(@"System\08.wav"); audio.SpeechPlay(); };
                if (item == 10) { audio.SpeechOpen(@"System\09.wav"); audio.SpeechPlay(); };
                if (item == 11) { audio.SpeechOpen(@"System\Option_Maximum.wav"); audio.SpeechPlay(); };
                if (item == 12) { audio.SpeechOpen(@"System\Option_Exit.wav"); audio.SpeechPlay(); };
            };
        }
    }
}
