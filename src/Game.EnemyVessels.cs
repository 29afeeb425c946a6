/*
 * Sets up the enemy fleet for a new game and applies weapon hits to individual enemy ships, as
 * part of the Game form. CreateEnemyVessels first derives per-faction power and shield figures
 * from the experience level. It then takes one of two complementary branches. At experience 5
 * every named escort is flagged killed and only the borg vessel is placed and reset. At any other
 * level the borg is flagged killed, and three factions of seven escorts each are placed in their
 * own map quadrant around a flagship. AttackEnemyVessel maps an integer ship id to one of these
 * vessel objects and, if that ship is still alive, subtracts the hit from its shields and passes
 * the id on to DamageEnemyVessel.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds enemy vessel state from the current experience value. Each escort it revives
		/// gets fresh stats, repair times of 0, target 0 and a new position, so none of those
		/// values set before this call survive. Coordinates come from math.RandomNumber, with a 10
		/// ms sleep before each draw. At experience 5 that is 2 sleeps, at least 20 ms. Otherwise
		/// it is 21 ships times 2 sleeps, at least 420 ms during which the calling thread is
		/// blocked.
		/// </summary>
		public void CreateEnemyVessels()
		{
			// Scratch coordinates reused for every ship. Each pair is drawn just before the block
			// that consumes it, so a block must stay directly after its own draws, or it would
			// take the previous ship's position.
			float x = 0;
			float z = 0;
		
		// NEXT SET VARIABLES BASED ON DIFFICULTY LEVEL
		
			cdnPower = 4000 * experience;
			cdnShields = 4000 * experience;
		
			// The csb, ksb and rsb figures come from the matching base: power times 5 and shields
			// times 2. For example, experience 3 gives cdnShields 12000 and csbShields 24000,
			// kgnShields 15000 and ksbShields 30000, and rmnShields 18000 and rsbShields 36000. No
			// vessel in this method receives any of these power values; the only SetPower call is
			// the borg's, with borgPower.
			csbPower = cdnPower * 5;
			csbShields = cdnShields * 2;
		
			kgnPower = 5000 * experience;
			kgnShields = 5000 * experience;
		
			ksbPower = kgnPower * 5;
			ksbShields = kgnShields * 2;
		
			rmnPower = 6000 * experience;
			rmnShields = 6000 * experience;
		
			rsbPower = rmnPower * 5;
			rsbShields = rmnShields * 2;
		
		// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
		
			if (experience == 5)
			{
				// Level 5 is the borg-only game. All 21 escorts of the three factions are flagged
				// killed, and only the borg is revived below. The flagship objects cardassia,
				// qonos and romulus are not touched in this branch and keep whatever state they
				// already had.
				cardassia1.SetKilled(true);
				cardassia2.SetKilled(true);
				kraxon.SetKilled(true);
				prakesh.SetKilled(true);
				ravinok.SetKilled(true);
				reklar.SetKilled(true);
				trager.SetKilled(true);
				qonos1.SetKilled(true);
				qonos2.SetKilled(true);
				bortas.SetKilled(true);
				drovna.SetKilled(true);
				quvat.SetKilled(true);
				tohkaht.SetKilled(true);
				vornak.SetKilled(true);
				romulus1.SetKilled(true);
				romulus2.SetKilled(true);
				deranas.SetKilled(true);
				devoras.SetKilled(true);
				goraxus.SetKilled(true);
				kazara.SetKilled(true);
				terix.SetKilled(true);
			
				System.Threading.Thread.Sleep(10);
				// The borg's position is drawn from the 1 to 100 band on both axes, the same x
				// band the Cardassian escorts use.
				x = math.RandomNumber(1, 100);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(1, 100);
			
				// Course, warp and every repair time are zeroed, while cutting beam, power and
				// shields come from the borg fields, which this method does not compute.
				borg.SetCourse(0);
				borg.SetCuttingBeam(borgCuttingBeam);
				borg.SetCuttingBeamRepairTime(0);
				borg.SetKilled(false);
				borg.SetPower(borgPower);
				borg.SetPowerRepairTime(0);
				borg.SetSensorRepairTime(0);
				borg.SetShields(borgShields);
				borg.SetShieldRepairTime(0);
				borg.SetTractorBeamRepairTime(0);
				borg.SetWarp(0);
				borg.SetWarpRepairTime(0);
				borg.SetX(x);
				borg.SetZ(z);
			}
		
			// This test is the exact complement of the one above, so exactly one branch runs per
			// call. The borg is flagged killed so it takes no part in the three-faction game.
			if (experience != 5)
			{
				borg.SetKilled(true);
			
			// BATTLESHIP 1 - CARDASSIAN
			
				cardassia.SetKilled(false);
				// Each faction flagship gets fixed shields of 50000, independent of experience,
				// and a fixed position at the centre of its faction's quadrant: Cardassian (50,
				// 150), Klingon (150, 50) and Romulan (150, 150).
				cardassia.SetShields(50000);
				cardassia.SetX(50);
				cardassia.SetZ(150);
			
			// NEXT GENERATE RANDOM X AND Z COORDINATES
			
				System.Threading.Thread.Sleep(10);
				// Cardassian escorts draw x from RandomNumber(1, 100) and z from RandomNumber(101,
				// 200), the quadrant around the flagship at (50, 150). Every later Cardassian
				// block repeats this pair of ranges.
				x = math.RandomNumber(1, 100);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				cardassia1.SetCourse(180);
				// cardassia1 and cardassia2 take csbPhotons and csbShields, whose shields are
				// double the cdn value. The other five Cardassian escorts take cdnPhotons and
				// cdnShields. All seven share cdnDisruptors and course 180.
				cardassia1.SetDisruptors(cdnDisruptors);
				cardassia1.SetDisruptorRepairTime(0);
				cardassia1.SetKilled(false);
				cardassia1.SetLauncherRepairTime(0);
				cardassia1.SetPhotons(csbPhotons);
				cardassia1.SetSensorRepairTime(0);
				cardassia1.SetShields(csbShields);
				cardassia1.SetShieldRepairTime(0);
				// Target 0 is written to each escort, so no target held from before this call
				// carries into the new game.
				cardassia1.SetTarget(0);
				cardassia1.SetX(x);
				cardassia1.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(1, 100);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				cardassia2.SetCourse(180);
				cardassia2.SetDisruptors(cdnDisruptors);
				cardassia2.SetDisruptorRepairTime(0);
				cardassia2.SetKilled(false);
				cardassia2.SetLauncherRepairTime(0);
				cardassia2.SetPhotons(csbPhotons);
				cardassia2.SetSensorRepairTime(0);
				cardassia2.SetShields(csbShields);
				cardassia2.SetShieldRepairTime(0);
				cardassia2.SetTarget(0);
				cardassia2.SetX(x);
				cardassia2.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(1, 100);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				kraxon.SetCourse(180);
				// From kraxon on, Cardassian escorts also get warp 7 and a zero warp repair time,
				// which cardassia1 and cardassia2 are not given here.
				kraxon.SetDisruptors(cdnDisruptors);
				kraxon.SetDisruptorRepairTime(0);
				kraxon.SetKilled(false);
				kraxon.SetLauncherRepairTime(0);
				kraxon.SetPhotons(cdnPhotons);
				kraxon.SetSensorRepairTime(0);
				kraxon.SetShields(cdnShields);
				kraxon.SetShieldRepairTime(0);
				kraxon.SetTarget(0);
				kraxon.SetWarp(7);
				kraxon.SetWarpRepairTime(0);
				kraxon.SetX(x);
				kraxon.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(1, 100);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				prakesh.SetCourse(180);
				prakesh.SetDisruptors(cdnDisruptors);
				prakesh.SetDisruptorRepairTime(0);
				prakesh.SetKilled(false);
				prakesh.SetLauncherRepairTime(0);
				prakesh.SetPhotons(cdnPhotons);
				prakesh.SetSensorRepairTime(0);
				prakesh.SetShields(cdnShields);
				prakesh.SetShieldRepairTime(0);
				prakesh.SetTarget(0);
				prakesh.SetWarp(7);
				prakesh.SetWarpRepairTime(0);
				prakesh.SetX(x);
				prakesh.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(1, 100);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				ravinok.SetCourse(180);
				ravinok.SetDisruptors(cdnDisruptors);
				ravinok.SetDisruptorRepairTime(0);
				ravinok.SetKilled(false);
				ravinok.SetLauncherRepairTime(0);
				ravinok.SetPhotons(cdnPhotons);
				ravinok.SetSensorRepairTime(0);
				ravinok.SetShields(cdnShields);
				ravinok.SetShieldRepairTime(0);
				ravinok.SetTarget(0);
				ravinok.SetWarp(7);
				ravinok.SetWarpRepairTime(0);
				ravinok.SetX(x);
				ravinok.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(1, 100);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				reklar.SetCourse(180);
				reklar.SetDisruptors(cdnDisruptors);
				reklar.SetDisruptorRepairTime(0);
				reklar.SetKilled(false);
				reklar.SetLauncherRepairTime(0);
				reklar.SetPhotons(cdnPhotons);
				reklar.SetSensorRepairTime(0);
				reklar.SetShields(cdnShields);
				reklar.SetShieldRepairTime(0);
				reklar.SetTarget(0);
				reklar.SetWarp(7);
				reklar.SetWarpRepairTime(0);
				reklar.SetX(x);
				reklar.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(1, 100);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				trager.SetCourse(180);
				trager.SetDisruptors(cdnDisruptors);
				trager.SetDisruptorRepairTime(0);
				trager.SetKilled(false);
				trager.SetLauncherRepairTime(0);
				trager.SetPhotons(cdnPhotons);
				trager.SetSensorRepairTime(0);
				trager.SetShields(cdnShields);
				trager.SetShieldRepairTime(0);
				trager.SetTarget(0);
				trager.SetWarp(7);
				trager.SetWarpRepairTime(0);
				trager.SetX(x);
				trager.SetZ(z);
			
			// BATTLESHIP 2 - KLINGON
			
				qonos.SetKilled(false);
				qonos.SetShields(50000);
				qonos.SetX(150);
				qonos.SetZ(50);
			
			// NEXT GENERATE RANDOM X AND Z COORDINATES
			
				System.Threading.Thread.Sleep(10);
				// Klingon escorts use the opposite bands: x from 101 to 200 and z from 1 to 100,
				// around the flagship at (150, 50). All seven Klingon escorts take course 270.
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(1, 100);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				qonos1.SetCourse(270);
				// qonos1 and qonos2 mirror cardassia1 and cardassia2: they take ksb photons and
				// shields, with no warp setting and no cloak.
				qonos1.SetDisruptors(kgnDisruptors);
				qonos1.SetDisruptorRepairTime(0);
				qonos1.SetKilled(false);
				qonos1.SetLauncherRepairTime(0);
				qonos1.SetPhotons(ksbPhotons);
				qonos1.SetSensorRepairTime(0);
				qonos1.SetShields(ksbShields);
				qonos1.SetShieldRepairTime(0);
				qonos1.SetTarget(0);
				qonos1.SetX(x);
				qonos1.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(1, 100);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				qonos2.SetCourse(270);
				qonos2.SetDisruptors(kgnDisruptors);
				qonos2.SetDisruptorRepairTime(0);
				qonos2.SetKilled(false);
				qonos2.SetLauncherRepairTime(0);
				qonos2.SetPhotons(ksbPhotons);
				qonos2.SetSensorRepairTime(0);
				qonos2.SetShields(ksbShields);
				qonos2.SetShieldRepairTime(0);
				qonos2.SetTarget(0);
				qonos2.SetX(x);
				qonos2.SetZ(z);
			
				// The next five Klingon escorts, bortas to vornak, are cloaked with
				// SetCloak(true), run at warp 7, and use kgnPhotons and kgnShields.
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(1, 100);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				bortas.SetCloak(true);
				bortas.SetCourse(270);
				bortas.SetDisruptors(kgnDisruptors);
				bortas.SetDisruptorRepairTime(0);
				bortas.SetKilled(false);
				bortas.SetLauncherRepairTime(0);
				bortas.SetPhotons(kgnPhotons);
				bortas.SetSensorRepairTime(0);
				bortas.SetShields(kgnShields);
				bortas.SetShieldRepairTime(0);
				bortas.SetTarget(0);
				bortas.SetWarp(7);
				bortas.SetWarpRepairTime(0);
				bortas.SetX(x);
				bortas.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(1, 100);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				drovna.SetCloak(true);
				drovna.SetCourse(270);
				drovna.SetDisruptors(kgnDisruptors);
				drovna.SetDisruptorRepairTime(0);
				drovna.SetKilled(false);
				drovna.SetLauncherRepairTime(0);
				drovna.SetPhotons(kgnPhotons);
				drovna.SetSensorRepairTime(0);
				drovna.SetShields(kgnShields);
				drovna.SetShieldRepairTime(0);
				drovna.SetTarget(0);
				drovna.SetWarp(7);
				drovna.SetWarpRepairTime(0);
				drovna.SetX(x);
				drovna.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(1, 100);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				quvat.SetCloak(true);
				quvat.SetCourse(270);
				quvat.SetDisruptors(kgnDisruptors);
				quvat.SetDisruptorRepairTime(0);
				quvat.SetKilled(false);
				quvat.SetLauncherRepairTime(0);
				quvat.SetPhotons(kgnPhotons);
				quvat.SetSensorRepairTime(0);
				quvat.SetShields(kgnShields);
				quvat.SetShieldRepairTime(0);
				quvat.SetTarget(0);
				quvat.SetWarp(7);
				quvat.SetWarpRepairTime(0);
				quvat.SetX(x);
				quvat.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(1, 100);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				tohkaht.SetCloak(true);
				tohkaht.SetCourse(270);
				tohkaht.SetDisruptors(kgnDisruptors);
				tohkaht.SetDisruptorRepairTime(0);
				tohkaht.SetKilled(false);
				tohkaht.SetLauncherRepairTime(0);
				tohkaht.SetPhotons(kgnPhotons);
				tohkaht.SetSensorRepairTime(0);
				tohkaht.SetShields(kgnShields);
				tohkaht.SetShieldRepairTime(0);
				tohkaht.SetTarget(0);
				tohkaht.SetWarp(7);
				tohkaht.SetWarpRepairTime(0);
				tohkaht.SetX(x);
				tohkaht.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(1, 100);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				vornak.SetCloak(true);
				vornak.SetCourse(270);
				vornak.SetDisruptors(kgnDisruptors);
				vornak.SetDisruptorRepairTime(0);
				vornak.SetKilled(false);
				vornak.SetLauncherRepairTime(0);
				vornak.SetPhotons(kgnPhotons);
				vornak.SetSensorRepairTime(0);
				vornak.SetShields(kgnShields);
				vornak.SetShieldRepairTime(0);
				vornak.SetTarget(0);
				vornak.SetWarp(7);
				vornak.SetWarpRepairTime(0);
				vornak.SetX(x);
				vornak.SetZ(z);
			
			// BATTLESHIP 3 - ROMULAN
			
				romulus.SetKilled(false);
				romulus.SetShields(50000);
				romulus.SetX(150);
				romulus.SetZ(150);
			
			// NEXT GENERATE RANDOM X AND Z COORDINATES
			
				System.Threading.Thread.Sleep(10);
				// Romulan escorts fill the remaining quadrant, with x and z both from 101 to 200,
				// around the flagship at (150, 150).
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				romulus1.SetCourse(180);
				// romulus1 and romulus2 use rsb photons and shields and course 180. The other five
				// Romulan escorts are cloaked, take course 270 and warp 7, and use rmnPhotons and
				// rmnShields.
				romulus1.SetDisruptors(rmnDisruptors);
				romulus1.SetDisruptorRepairTime(0);
				romulus1.SetKilled(false);
				romulus1.SetLauncherRepairTime(0);
				romulus1.SetPhotons(rsbPhotons);
				romulus1.SetSensorRepairTime(0);
				romulus1.SetShields(rsbShields);
				romulus1.SetShieldRepairTime(0);
				romulus1.SetTarget(0);
				romulus1.SetX(x);
				romulus1.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				romulus2.SetCourse(180);
				romulus2.SetDisruptors(rmnDisruptors);
				romulus2.SetDisruptorRepairTime(0);
				romulus2.SetKilled(false);
				romulus2.SetLauncherRepairTime(0);
				romulus2.SetPhotons(rsbPhotons);
				romulus2.SetSensorRepairTime(0);
				romulus2.SetShields(rsbShields);
				romulus2.SetShieldRepairTime(0);
				romulus2.SetTarget(0);
				romulus2.SetX(x);
				romulus2.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				deranas.SetCloak(true);
				deranas.SetCourse(270);
				deranas.SetDisruptors(rmnDisruptors);
				deranas.SetDisruptorRepairTime(0);
				deranas.SetKilled(false);
				deranas.SetLauncherRepairTime(0);
				deranas.SetPhotons(rmnPhotons);
				deranas.SetSensorRepairTime(0);
				deranas.SetShields(rmnShields);
				deranas.SetShieldRepairTime(0);
				deranas.SetTarget(0);
				deranas.SetWarp(7);
				deranas.SetWarpRepairTime(0);
				deranas.SetX(x);
				deranas.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				devoras.SetCloak(true);
				devoras.SetCourse(270);
				devoras.SetDisruptors(rmnDisruptors);
				devoras.SetDisruptorRepairTime(0);
				devoras.SetKilled(false);
				devoras.SetLauncherRepairTime(0);
				devoras.SetPhotons(rmnPhotons);
				devoras.SetSensorRepairTime(0);
				devoras.SetShields(rmnShields);
				devoras.SetShieldRepairTime(0);
				devoras.SetTarget(0);
				devoras.SetWarp(7);
				devoras.SetWarpRepairTime(0);
				devoras.SetX(x);
				devoras.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				goraxus.SetCloak(true);
				goraxus.SetCourse(270);
				goraxus.SetDisruptors(rmnDisruptors);
				goraxus.SetDisruptorRepairTime(0);
				goraxus.SetKilled(false);
				goraxus.SetLauncherRepairTime(0);
				goraxus.SetPhotons(rmnPhotons);
				goraxus.SetSensorRepairTime(0);
				goraxus.SetShields(rmnShields);
				goraxus.SetShieldRepairTime(0);
				goraxus.SetTarget(0);
				goraxus.SetWarp(7);
				goraxus.SetWarpRepairTime(0);
				goraxus.SetX(x);
				goraxus.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				kazara.SetCloak(true);
				kazara.SetCourse(270);
				kazara.SetDisruptors(rmnDisruptors);
				kazara.SetDisruptorRepairTime(0);
				kazara.SetKilled(false);
				kazara.SetLauncherRepairTime(0);
				kazara.SetPhotons(rmnPhotons);
				kazara.SetSensorRepairTime(0);
				kazara.SetShields(rmnShields);
				kazara.SetShieldRepairTime(0);
				kazara.SetTarget(0);
				kazara.SetWarp(7);
				kazara.SetWarpRepairTime(0);
				kazara.SetX(x);
				kazara.SetZ(z);
			
				System.Threading.Thread.Sleep(10);
				x = math.RandomNumber(101, 200);
				System.Threading.Thread.Sleep(10);
				z = math.RandomNumber(101, 200);
			
			// FINALLY ASSIGN A BATTLESHIP'S STATS BASED ON PLAYER'S DIFFICULTY SETTING
			
				terix.SetCloak(true);
				terix.SetCourse(270);
				terix.SetDisruptors(rmnDisruptors);
				terix.SetDisruptorRepairTime(0);
				terix.SetKilled(false);
				terix.SetLauncherRepairTime(0);
				terix.SetPhotons(rmnPhotons);
				terix.SetSensorRepairTime(0);
				terix.SetShields(rmnShields);
				terix.SetShieldRepairTime(0);
				terix.SetTarget(0);
				terix.SetWarp(7);
				terix.SetWarpRepairTime(0);
				terix.SetX(x);
				terix.SetZ(z);
			}
		}
		
		/// <summary>
		/// Applies one hit to the enemy ship named by an integer id. Ids follow the creation order
		/// in CreateEnemyVessels: 10 is the borg, 12 to 18 are the Cardassian escorts from
		/// cardassia1 to trager, 20 to 26 are the Klingon escorts from qonos1 to vornak, and 28 to
		/// 34 are the Romulan escorts from romulus1 to terix. Ids with no branch here, such as 11,
		/// 19 or 27, only reach KillEnemyVessel.
		/// </summary>
		public void AttackEnemyVessel(int ship, float hit)
		{
			// KillEnemyVessel runs before any shields are reduced, so the GetKilled checks below
			// see whatever state it leaves for this id. A ship already flagged killed takes no
			// shield loss, and DamageEnemyVessel is not called for it.
			KillEnemyVessel(ship);
			
		// BORG ATTACKED
		
			if(ship == 10)
			{
				// Each branch follows the same two steps: subtract the hit from shields, then pass
				// the id to DamageEnemyVessel after the shields are already reduced. For example,
				// ship 22 with hit 1500 lowers bortas's shields by 1500 and then calls
				// DamageEnemyVessel(22). The ids are all distinct, so at most one branch matches
				// per call.
				if (borg.GetKilled() == false)
				{
					borg.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
		// CARDASSIAN ATTACKED
		
			if(ship == 12)
			{
				// Ids 12 to 18 follow the Cardassian creation order exactly, so reordering ships
				// in CreateEnemyVessels does not change which object an id reaches. The mapping
				// lives only in these branches.
				if (cardassia1.GetKilled() == false)
				{
					cardassia1.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 13)
			{
				if (cardassia2.GetKilled() == false)
				{
					cardassia2.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 14)
			{
				if (kraxon.GetKilled() == false)
				{
					kraxon.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 15)
			{
				if (prakesh.GetKilled() == false)
				{
					prakesh.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 16)
			{
				if (ravinok.GetKilled() == false)
				{
					ravinok.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 17)
			{
				if (reklar.GetKilled() == false)
				{
					reklar.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 18)
			{
				if (trager.GetKilled() == false)
				{
					trager.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
		// KLINGON ATTACKED
		
			if(ship == 20)
			{
				// Klingon ids start at 20, skipping 19. A new Klingon escort needs both a block in
				// CreateEnemyVessels and a branch here with its own id.
				if (qonos1.GetKilled() == false)
				{
					qonos1.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 21)
			{
				if (qonos2.GetKilled() == false)
				{
					qonos2.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}

			if(ship == 22)
			{
				if (bortas.GetKilled() == false)
				{
					bortas.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 23)
			{
				if (drovna.GetKilled() == false)
				{
					drovna.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 24)
			{
				if (quvat.GetKilled() == false)
				{
					quvat.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 25)
			{
				if (tohkaht.GetKilled() == false)
				{
					tohkaht.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 26)
			{
				if (vornak.GetKilled() == false)
				{
					vornak.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
		// ROMULAN ATTACKED
		
			if(ship == 28)
			{
				// Romulan ids 28 to 34 follow the same pattern, and 27 has no branch here.
				if (romulus1.GetKilled() == false)
				{
					romulus1.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}

			if(ship == 29)
			{
				if (romulus2.GetKilled() == false)
				{
					romulus2.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 30)
			{
				if (deranas.GetKilled() == false)
				{
					deranas.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 31)
			{
				if (devoras.GetKilled() == false)
				{
					devoras.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 32)
			{
				if (goraxus.GetKilled() == false)
				{
					goraxus.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			if(ship == 33)
			{
				if (kazara.GetKilled() == false)
				{
					kazara.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		
			// terix, id 34, is the highest id handled. A hit with any larger id changes no shields
			// in this method.
			if(ship == 34)
			{
				if (terix.GetKilled() == false)
				{
					terix.SubtractShields(hit);
					DamageEnemyVessel(ship);
				}
			}
		}
	}
}
