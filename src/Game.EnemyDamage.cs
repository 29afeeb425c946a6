/*
 * Knocks out one randomly drawn system on a single allied ship once that ship's shields sink to a
 * quarter or less of its group's full strength, and announces it aloud. The vessel number first
 * picks a group, which fixes both the shield threshold (shieldThreshold) and the bounds passed to
 * math.RandomNumber for the system code (systemCode). A repair time is then drawn once, and only the
 * ship block whose number matches can act, and within it only the system block equal to systemCode.
 * Every sound is played to its end before the next starts (alarm 15, the ship's name, then the
 * off-line clip), with Application.DoEvents keeping the form's message loop turning during each
 * wait.
 */
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
   public partial class Game : System.Windows.Forms.Form
   {
      /// <summary>
      /// Vessel numbers 12 to 18, 20 to 26 and 28 to 34 are handled. Any other number, such as 19
      /// or 27, leaves shieldThreshold and systemCode at 0, matches no ship block below, and the call does
      /// nothing beyond its pauses and the repair-time draw.
      /// </summary>
      public void DamageEnemyVessel(int vessel)
      {
         // System codes that systemCode is compared against. They must line up with the bounds each
         // group passes to math.RandomNumber: a drawn code that a ship has no block for yields
         // only the alarm and the spoken name.
         int Cloak = 1;
         int Disruptors = 2;
         int Launchers = 3;
         int Power = 4;
         int Sensors = 5;
         int Shields = 6;
         // Warp (7) is tested only in the blocks for vessels 14 to 18, 22 to 26 and 30 to 34; the
         // other ships have no Warp case.
         int Warp = 7;

         // shieldThreshold is the shield level at or below which a ship loses a system. Both it and systemCode
         // keep these zero starting values when the vessel number belongs to no group.
         float shieldThreshold = 0F;
         int systemCode = 0;

         //CSB Allies
         if (vessel == 12 || vessel == 13) //CSB1
         {
            // Each group pauses the thread for 10 ms before drawing from math.RandomNumber.
            // Because this runs on the form's thread, that pause also holds off message handling.
            Thread.Sleep(10);

            // A quarter of the group's full shield value. If csbShields were 400, shieldThreshold would
            // be 100, and vessel 12 or 13 would qualify at 100 shields or fewer, including exactly
            // 100.
            shieldThreshold = 0.25F * csbShields;
            // Vessels 12 and 13 draw their code with a lower bound of 2, so Cloak (1) cannot come
            // up. Their blocks only handle Disruptors, Launchers, Power, Sensors and Shields.
            systemCode = math.RandomNumber(2, 7);
         }

         //CDN Allies
         if (vessel >= 14 && vessel <= 18)
         {
            // Vessels 14 to 18 form one range check, not a list of equalities, so every number in
            // between belongs to this group.
            Thread.Sleep(10);

            // The same quarter rule applied to cdnShields: a full value of 600 would give a
            // threshold of 150.
            shieldThreshold = 0.25F * cdnShields;
            // The upper bound is 8 here rather than 7, which keeps code 7 inside the draw for
            // ships whose blocks include a Warp case.
            systemCode = math.RandomNumber(2, 8);
         }

         //Northern Kazon Allies
         if (vessel == 20 || vessel == 21)
         {
            // Vessels 20 and 21 are the pair for this group; the numbers 19 and 27 on either side
            // of the Kazon ranges belong to no group at all.
            Thread.Sleep(10);

            // The threshold comes from ksbShields. A ship whose shields already sit at 0 always
            // passes the test, since 0 is at or below any non-negative shieldThreshold.
            shieldThreshold = 0.25F * ksbShields;
            // Same bounds as vessels 12 and 13. The blocks for 20 and 21 likewise have no Cloak or
            // Warp case.
            systemCode = math.RandomNumber(2, 7);
         }

         //Southern Kazon Allies
         if (vessel >= 22 && vessel <= 26)
         {
            // Vessels 22 to 26 are the first group whose draw starts at 1.
            Thread.Sleep(10);

            // With kgnShields at 200, shieldThreshold is 50, so a ship reporting 50 shields loses a
            // system and one reporting 51 does not.
            shieldThreshold = 0.25F * kgnShields;
            // A lower bound of 1 lets Cloak (1) be drawn, and the blocks for 22 to 26 are among
            // those that test it.
            systemCode = math.RandomNumber(1, 8);
         }

         //Romulan Allies
         if (vessel == 28 || vessel == 29)
         {
            // Vessels 28 and 29 mirror the two-ship groups above.
            Thread.Sleep(10);

            // The threshold is taken from rsbShields and compared with each ship's own GetShields
            // value, not with a running total.
            shieldThreshold = 0.25F * rsbShields;
            // Same bounds as the other two-ship groups, so these blocks handle codes 2 to 6.
            systemCode = math.RandomNumber(2, 7);
         }

         // Vessels 30 to 34 use rmnShields and the widest code bounds (1 and 8), like vessels 22
         // to 26.
         if (vessel >= 30 && vessel <= 34)
         {
            Thread.Sleep(10);

            // Example: rmnShields of 1000 gives shieldThreshold 250, so a ship at 240 shields qualifies.
            shieldThreshold = 0.25F * rmnShields;
            // Cloak, Warp and the five shared systems can all be drawn for this group, and all
            // seven have blocks on these ships.
            systemCode = math.RandomNumber(1, 8);
         }

         // This pause runs on every call, even for an unknown vessel number, before the repair
         // time is drawn.
         Thread.Sleep(10);
         // Drawn once per call, whether or not any ship qualifies, and shared by whichever system
         // fails. With repairTime 3, a disruptor failure adds 3 to that timer. A Power failure never
         // uses repairTime.
         int repairTime = math.RandomNumber(1, 10);

         /****************************/
         /* Cardassian Vessel/Allies */
         /****************************/
         /*** Cardassia 1 ***/
         if (vessel == 12 && cardassia1.GetKilled() == false && cardassia1.GetShields() <= shieldThreshold)
         {
            // Alarm 15 plays first. The loop waits for it to end while Application.DoEvents lets
            // queued form messages, including other event handlers, run before the next line.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            // The name is spoken only after the alarm has finished, so the two sounds never
            // overlap.
            SpeakName(vessel, false);

            // At most one of the system blocks below runs, since systemCode holds a single code and
            // each block tests a different one.
            if (systemCode == Disruptors)
            {
               // Disruptors are zeroed and then given repair time from the shared draw. With repairTime
               // 4, four is passed to AddDisruptorRepairTime.
               cardassia1.SetDisruptors(0);
               cardassia1.AddDisruptorRepairTime(repairTime);

               // SpeechOpen loads the clip before SpeechPlay starts it. Swapping the two would
               // play whatever clip was loaded before.
               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               // The wait keeps this clip from being cut off by a later SpeechOpen, and it ends
               // this call's audio for the ship.
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               // A launcher failure only adds repair time; no launcher value is changed here.
               cardassia1.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // A Power failure zeroes disruptors, power and shields together and sets no repair
               // timer. On vessels 12, 13, 20, 21, 28 and 29 it leaves warp untouched.
               cardassia1.SetDisruptors(0);
               cardassia1.SetPower(0);
               cardassia1.SetShields(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensors get their repair time through a Set call rather than an Add call, and
               // nothing else on the ship is changed.
               cardassia1.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields are zeroed before their timer is set. With repairTime 7, seven is passed to
               // SetShieldRepairTime.
               cardassia1.SetShields(0);
               cardassia1.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Cardassia 2 ***/
         if (vessel == 13 && cardassia2.GetKilled() == false && cardassia2.GetShields() <= shieldThreshold)
         {
            // Vessel 13 runs the same sequence as vessel 12 against the same csbShields threshold,
            // acting on the cardassia2 object instead.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // Only cardassia2 changes here; a failure on one ship of a pair never touches the
               // other.
               cardassia2.SetDisruptors(0);
               cardassia2.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               cardassia2.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // As with vessel 12, losing power leaves warp and every repair timer as they were.
               cardassia2.SetDisruptors(0);
               cardassia2.SetPower(0);
               cardassia2.SetShields(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // The repairTime used here is the same draw that any other system would have received
               // this call.
               cardassia2.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // The alarm, name and clip all play before this method returns, so the caller waits
               // for the full announcement.
               cardassia2.SetShields(0);
               cardassia2.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Kraxon ***/
         if (vessel == 14 && kraxon.GetKilled() == false && kraxon.GetShields() <= shieldThreshold)
         {
            // Vessel 14 is the first ship with a Warp case. Its group's wider draw is what makes
            // code 7 reachable.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // The disruptor timer uses an Add call, while sensors, shields and warp use Set
               // calls.
               kraxon.SetDisruptors(0);
               kraxon.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               // Kraxon's launchers, like every ship's, keep their current value and only gain
               // time.
               kraxon.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // For this group, a Power failure also zeroes warp, the only difference from the
               // Power case of vessels 12 and 13.
               kraxon.SetDisruptors(0);
               kraxon.SetPower(0);
               kraxon.SetShields(0);
               kraxon.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // A sensor failure changes only the sensor repair time; shields and power stay as
               // they were.
               kraxon.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Zeroing shields here means a later call for this ship will still find it at or
               // below shieldThreshold.
               kraxon.SetShields(0);
               kraxon.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp is zeroed and then timed from the shared draw. With repairTime 5, five is passed
               // to SetWarpRepairTime.
               kraxon.SetWarp(0);
               kraxon.SetWarpRepairTime(repairTime);

               // Each ship's block has its own copy of every announcement sequence, so a change to
               // one clip path has to be made in every block that plays it.
               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Prakesh ***/
         if (vessel == 15 && prakesh.GetKilled() == false && prakesh.GetShields() <= shieldThreshold)
         {
            // Vessel 15 runs the same checks as vessel 14 against the cdnShields threshold.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // Disruptors zeroed and timed, just as on the other ships of this group.
               prakesh.SetDisruptors(0);
               prakesh.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               prakesh.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // A Power failure on prakesh zeroes four values (disruptors, power, shields, warp)
               // and starts no timer.
               prakesh.SetDisruptors(0);
               prakesh.SetPower(0);
               prakesh.SetShields(0);
               prakesh.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Only the sensor timer moves on this path.
               prakesh.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields reach 0, and the shield timer takes this call's single repairTime draw.
               prakesh.SetShields(0);
               prakesh.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // The warp case exists for vessels 14 to 18, matching their draw's upper bound of
               // 8.
               prakesh.SetWarp(0);
               prakesh.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }


         /*** Ravinok ***/
         if (vessel == 16 && ravinok.GetKilled() == false && ravinok.GetShields() <= shieldThreshold)
         {
            // Vessel 16 follows the same alarm-then-name order, each step waiting on its own
            // playing check.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // Ravinok's disruptor block zeroes the weapon before adding repair time.
               ravinok.SetDisruptors(0);
               ravinok.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               ravinok.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure clears disruptors, power, shields and warp in one step.
               ravinok.SetDisruptors(0);
               ravinok.SetPower(0);
               ravinok.SetShields(0);
               ravinok.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensors: repair time only.
               ravinok.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // The shields are zeroed here and, separately, in the Power case, but only this
               // case gives them a repair time.
               ravinok.SetShields(0);
               ravinok.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp is zeroed and timed.
               ravinok.SetWarp(0);
               ravinok.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Reklar ***/
         if (vessel == 17 && reklar.GetKilled() == false && reklar.GetShields() <= shieldThreshold)
         {
            // Vessel 17 mirrors the other cdnShields ships.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // Disruptor loss on reklar with repairTime 2 passes 2 to AddDisruptorRepairTime.
               reklar.SetDisruptors(0);
               reklar.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               reklar.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure zeroes all four values and leaves the timers unchanged.
               reklar.SetDisruptors(0);
               reklar.SetPower(0);
               reklar.SetShields(0);
               reklar.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // The sensor repair time is set from the shared draw.
               reklar.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // The shields drop to 0 and the repair clock starts.
               reklar.SetShields(0);
               reklar.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed; this is the last case tested for reklar.
               reklar.SetWarp(0);
               reklar.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Trager ***/
         if (vessel == 18 && trager.GetKilled() == false && trager.GetShields() <= shieldThreshold)
         {
            // Vessel 18 closes the cdnShields range of 14 to 18.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // Disruptor loss on trager.
               trager.SetDisruptors(0);
               trager.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               trager.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // The full Power set, warp included, as on the rest of this group.
               trager.SetDisruptors(0);
               trager.SetPower(0);
               trager.SetShields(0);
               trager.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensors: timer only.
               trager.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               trager.SetShields(0);
               trager.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed from the same repairTime as any other case would have used.
               trager.SetWarp(0);
               trager.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Qonos 1 ***/
         if (vessel == 20 && qonos1.GetKilled() == false && qonos1.GetShields() <= shieldThreshold)
         {
            // Vessel 20 is tested against the ksbShields threshold and, like 12 and 13, has no
            // Cloak or Warp case.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // Disruptors zeroed and timed on qonos1.
               qonos1.SetDisruptors(0);
               qonos1.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               qonos1.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure here clears three values; warp is not touched on this ship.
               qonos1.SetDisruptors(0);
               qonos1.SetPower(0);
               qonos1.SetShields(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor repair time set.
               qonos1.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               qonos1.SetShields(0);
               qonos1.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Qonos 2 ***/
         if (vessel == 21 && qonos2.GetKilled() == false && qonos2.GetShields() <= shieldThreshold)
         {
            // Vessel 21 pairs with 20 under the same threshold and code bounds.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // Disruptor loss on qonos2.
               qonos2.SetDisruptors(0);
               qonos2.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               qonos2.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Three values cleared on power loss, warp excluded.
               qonos2.SetDisruptors(0);
               qonos2.SetPower(0);
               qonos2.SetShields(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               qonos2.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed; this is the last case for this ship.
               qonos2.SetShields(0);
               qonos2.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }


         /**********************/
         /* Klingon Vessel/Ally*/
         /**********************/
         /*** Bortas ***/
         if (vessel == 22 && bortas.GetKilled() == false && bortas.GetShields() <= shieldThreshold)
         {
            // Vessel 22 is the first block with a Cloak case, reachable because its group's draw
            // starts at 1.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // The cloak is switched off rather than zeroed, then given repair time. With repairTime
               // 6, six is passed to AddCloakRepairTime.
               bortas.SetCloak(false);
               bortas.AddCloakRepairTime(repairTime);

               // Played only when code 1 was drawn; ships outside 22 to 26 and 30 to 34 have no
               // cloak clip.
               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptors zeroed and timed on bortas.
               bortas.SetDisruptors(0);
               bortas.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               bortas.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // A Power failure zeroes disruptors, power, shields and warp but leaves the cloak
               // setting alone.
               bortas.SetDisruptors(0);
               bortas.SetPower(0);
               bortas.SetShields(0);
               bortas.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer only.
               bortas.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               bortas.SetShields(0);
               bortas.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed.
               bortas.SetWarp(0);
               bortas.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Drovna ***/
         if (vessel == 23 && drovna.GetKilled() == false && drovna.GetShields() <= shieldThreshold)
         {
            // Vessel 23 shares the kgnShields threshold and the full seven-case set.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // Cloak switched off and timed on drovna.
               drovna.SetCloak(false);
               drovna.AddCloakRepairTime(repairTime);

               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptor loss.
               drovna.SetDisruptors(0);
               drovna.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               drovna.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure clears four values; the cloak is unaffected.
               drovna.SetDisruptors(0);
               drovna.SetPower(0);
               drovna.SetShields(0);
               drovna.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               drovna.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               drovna.SetShields(0);
               drovna.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed.
               drovna.SetWarp(0);
               drovna.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Quvat ***/
         if (vessel == 24 && quvat.GetKilled() == false && quvat.GetShields() <= shieldThreshold)
         {
            // Vessel 24, tested against kgnShields.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // Cloak off and timed on quvat.
               quvat.SetCloak(false);
               quvat.AddCloakRepairTime(repairTime);

               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptors zeroed and timed.
               quvat.SetDisruptors(0);
               quvat.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               quvat.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // The four-value power loss, as for the rest of this group.
               quvat.SetDisruptors(0);
               quvat.SetPower(0);
               quvat.SetShields(0);
               quvat.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               quvat.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               quvat.SetShields(0);
               quvat.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed.
               quvat.SetWarp(0);
               quvat.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Tohkaht ***/
         if (vessel == 25 && tohkaht.GetKilled() == false && tohkaht.GetShields() <= shieldThreshold)
         {
            // Vessel 25, same threshold and cases.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // Cloak off and timed on tohkaht.
               tohkaht.SetCloak(false);
               tohkaht.AddCloakRepairTime(repairTime);

               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptor loss.
               tohkaht.SetDisruptors(0);
               tohkaht.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               tohkaht.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure zeroes four values.
               tohkaht.SetDisruptors(0);
               tohkaht.SetPower(0);
               tohkaht.SetShields(0);
               tohkaht.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               tohkaht.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               tohkaht.SetShields(0);
               tohkaht.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed.
               tohkaht.SetWarp(0);
               tohkaht.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Vornak ***/
         if (vessel == 26 && vornak.GetKilled() == false && vornak.GetShields() <= shieldThreshold)
         {
            // Vessel 26 ends the 22 to 26 range.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // Cloak off and timed on vornak.
               vornak.SetCloak(false);
               vornak.AddCloakRepairTime(repairTime);

               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptors zeroed and timed.
               vornak.SetDisruptors(0);
               vornak.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               vornak.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure zeroes four values.
               vornak.SetDisruptors(0);
               vornak.SetPower(0);
               vornak.SetShields(0);
               vornak.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               vornak.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               vornak.SetShields(0);
               vornak.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed.
               vornak.SetWarp(0);
               vornak.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }


         /************************/
         /* Romulan Vessel/Allies*/
         /************************/
         /*** Romulus 1 ***/
         if (vessel == 28 && romulus1.GetKilled() == false && romulus1.GetShields() <= shieldThreshold)
         {
            // Vessel 28 uses the rsbShields threshold and, like the other two-ship groups, has
            // five cases.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // Disruptor loss on romulus1.
               romulus1.SetDisruptors(0);
               romulus1.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               romulus1.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure clears disruptors, power and shields only.
               romulus1.SetDisruptors(0);
               romulus1.SetPower(0);
               romulus1.SetShields(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               romulus1.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               romulus1.SetShields(0);
               romulus1.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Romulus 2 ***/
         if (vessel == 29 && romulus2.GetKilled() == false && romulus2.GetShields() <= shieldThreshold)
         {
            // Vessel 29, the second ship of the rsbShields pair.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Disruptors)
            {
               // Disruptor loss on romulus2.
               romulus2.SetDisruptors(0);
               romulus2.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               romulus2.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Three values cleared on power loss, warp excluded.
               romulus2.SetDisruptors(0);
               romulus2.SetPower(0);
               romulus2.SetShields(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               romulus2.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               romulus2.SetShields(0);
               romulus2.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }


         /***********************/
         /* Ferengi Vessel/Ally */
         /***********************/
         /*** Deranas ***/
         if (vessel == 30 && deranas.GetKilled() == false && deranas.GetShields() <= shieldThreshold)
         {
            // Vessel 30 begins the rmnShields range and, like 22 to 26, has all seven cases.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // Cloak off and timed on deranas.
               deranas.SetCloak(false);
               deranas.AddCloakRepairTime(repairTime);

               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptor loss.
               deranas.SetDisruptors(0);
               deranas.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               deranas.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Four values zeroed on power loss.
               deranas.SetDisruptors(0);
               deranas.SetPower(0);
               deranas.SetShields(0);
               deranas.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               deranas.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               deranas.SetShields(0);
               deranas.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed.
               deranas.SetWarp(0);
               deranas.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Devoras ***/
         if (vessel == 31 && devoras.GetKilled() == false && devoras.GetShields() <= shieldThreshold)
         {
            // Vessel 31, same threshold and cases as 30.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // Cloak off and timed on devoras.
               devoras.SetCloak(false);
               devoras.AddCloakRepairTime(repairTime);

               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptors zeroed and timed.
               devoras.SetDisruptors(0);
               devoras.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               devoras.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Four values zeroed on power loss.
               devoras.SetDisruptors(0);
               devoras.SetPower(0);
               devoras.SetShields(0);
               devoras.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               devoras.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               devoras.SetShields(0);
               devoras.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed.
               devoras.SetWarp(0);
               devoras.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Goraxus ***/
         if (vessel == 32 && goraxus.GetKilled() == false && goraxus.GetShields() <= shieldThreshold)
         {
            // Vessel 32, tested against rmnShields.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // Cloak off and timed on goraxus.
               goraxus.SetCloak(false);
               goraxus.AddCloakRepairTime(repairTime);

               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptor loss.
               goraxus.SetDisruptors(0);
               goraxus.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               goraxus.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure zeroes four values.
               goraxus.SetDisruptors(0);
               goraxus.SetPower(0);
               goraxus.SetShields(0);
               goraxus.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               goraxus.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               goraxus.SetShields(0);
               goraxus.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed.
               goraxus.SetWarp(0);
               goraxus.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }


         /*************************/
         /* Orion Vessel/Allies   */
         /*************************/
         /*** Kazara ***/
         if (vessel == 33 && kazara.GetKilled() == false && kazara.GetShields() <= shieldThreshold)
         {
            // Vessel 33 still falls in the 30 to 34 range, so it uses the rmnShields threshold and
            // the 1 and 8 bounds.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // Cloak off and timed on kazara.
               kazara.SetCloak(false);
               kazara.AddCloakRepairTime(repairTime);

               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptors zeroed and timed.
               kazara.SetDisruptors(0);
               kazara.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               kazara.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure zeroes four values.
               kazara.SetDisruptors(0);
               kazara.SetPower(0);
               kazara.SetShields(0);
               kazara.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               kazara.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               kazara.SetShields(0);
               kazara.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed.
               kazara.SetWarp(0);
               kazara.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

         /*** Terix ***/
         if (vessel == 34 && terix.GetKilled() == false && terix.GetShields() <= shieldThreshold)
         {
            // Vessel 34 is the highest number handled; anything above it matches no block.
            audio.SoundPlay(15, false);
            while (audio.SoundPlaying(15)) { Application.DoEvents(); }

            SpeakName(vessel, false);

            if (systemCode == Cloak)
            {
               // Cloak off and timed on terix.
               terix.SetCloak(false);
               terix.AddCloakRepairTime(repairTime);

               audio.SpeechOpen("System\\Cloak_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Disruptors)
            {
               // Disruptor loss.
               terix.SetDisruptors(0);
               terix.AddDisruptorRepairTime(repairTime);

               audio.SpeechOpen("System\\Disruptors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Launchers)
            {
               terix.AddLauncherRepairTime(repairTime);

               audio.SpeechOpen("System\\Launchers_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Power)
            {
               // Power failure zeroes four values.
               terix.SetDisruptors(0);
               terix.SetPower(0);
               terix.SetShields(0);
               terix.SetWarp(0);

               audio.SpeechOpen("System\\Power_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Sensors)
            {
               // Sensor timer set.
               terix.SetSensorRepairTime(repairTime);

               audio.SpeechOpen("System\\Sensors_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Shields)
            {
               // Shields zeroed and timed.
               terix.SetShields(0);
               terix.SetShieldRepairTime(repairTime);

               audio.SpeechOpen("System\\Shields_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }

            if (systemCode == Warp)
            {
               // Warp zeroed and timed. After this clip finishes the method returns, with no value
               // reporting whether a system failed.
               terix.SetWarp(0);
               terix.SetWarpRepairTime(repairTime);

               audio.SpeechOpen("System\\Warp_Off_Line.wav");
               audio.SpeechPlay();
               while (audio.SpeechPlaying()) { Application.DoEvents(); }
            }
         }

      }
   }
}
