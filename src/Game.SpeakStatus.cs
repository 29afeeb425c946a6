/*
 * Speaks a ship's location, weapon counts, shield level, warp speed and repair notices, and chains
 * these with the methods of the other partial file into one spoken status report. Every clip
 * follows the same open, play and wait sequence on the shared audio object, with
 * Application.DoEvents pumping the form's messages until playback stops, so the order of calls is
 * the order heard. Location is read as x and z values from GetXState and GetZState. These are
 * turned first into one of four 100-by-100 regions and then into a letter and a number for 40-wide
 * bands. Repair notices test one ship field per integer id and speak only when that repair time is
 * zero.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
    public partial class Game : System.Windows.Forms.Form
    {
        /// <summary>
        /// Speaks the region clip, then the X band letter, then the Z band number. Each test uses
        /// an exclusive lower bound and an inclusive upper bound, so the four regions do not
        /// overlap and a point on a border goes to the lower region. A coordinate at or below 0 or
        /// above 200 matches no region, and the band method for that axis is then silent as well.
        /// </summary>
        public void SpeakSector(int ship)
        {
            float xSector = GetXState(ship);
            float zSector = GetZState(ship);
            // This region is x in (0,100] and z in (100,200]. For example, x = 60, z = 150 plays
            // the Cardassian clip, then B from SpeakSectorX and 04 from SpeakSectorZ.
            if ((xSector > 0) && (xSector <= 100) && (zSector > 100) && (zSector <= 200))
            {
                audio.SpeechOpen("System\\Starsystem_Cardassian_Space.wav");
                audio.SpeechPlay();
                // Waits for the region clip to end, pumping messages through Application.DoEvents,
                // before any band clip is opened. Other event handlers of the form can run during
                // this wait. Every other clip in these methods is waited for the same way.
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // The point x = 100, z = 100 lands here, because both values fail the strict
            // greater-than-100 tests of the other three regions.
            if ((xSector > 0) && (xSector <= 100) && (zSector > 0) && (zSector <= 100))
            {
                audio.SpeechOpen("System\\Starsystem_Federation_Space.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // For example, x = 150, z = 30 is spoken as the Klingon clip followed by D and 01.
            if ((xSector > 100) && (xSector <= 200) && (zSector > 0) && (zSector <= 100))
            {
                audio.SpeechOpen("System\\Starsystem_Klingon_Space.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // Only points with both x and z above 100 reach this region. Together the four tests
            // cover (0,200] on each axis, the same span the two band methods cover.
            if ((xSector > 100) && (xSector <= 200) && (zSector > 100) && (zSector <= 200))
            {
                audio.SpeechOpen("System\\Starsystem_Romulan_Space.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // The band calls run whether or not a region matched. A point with a valid x but a z
            // outside 0 to 200 therefore still gets its letter spoken, though no region or number.
            SpeakSectorX(xSector);
            SpeakSectorZ(zSector);
        }
        /// <summary>
        /// Maps an x value to one of five letter clips, A to E, for the bands (0,40], (40,80],
        /// (80,120], (120,160] and (160,200]. The bands share no values, so at most one clip plays:
        /// x = 80 gives B and x = 80.5 gives C. Values at or below 0, or above 200, play nothing.
        /// </summary>
        public void SpeakSectorX(float position)
        {
            if ((position > 0) && (position <= 40))
            {
                audio.SpeechOpen("System\\A.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((position > 40) && (position <= 80))
            {
                audio.SpeechOpen("System\\B.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((position > 80) && (position <= 120))
            {
                audio.SpeechOpen("System\\C.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((position > 120) && (position <= 160))
            {
                audio.SpeechOpen("System\\D.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // The top band ends at 200, the same upper limit SpeakSector uses for its regions.
            if ((position > 160) && (position <= 200))
            {
                audio.SpeechOpen("System\\E.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Uses the same five 40-wide bands as SpeakSectorX, applied to z and spoken as the clips
        /// 01 to 05 instead of letters. For example, z = 121 falls in (120,160] and plays 04. A z
        /// of 0 or less, or above 200, plays nothing.
        /// </summary>
        public void SpeakSectorZ(float position)
        {
            if ((position > 0) && (position <= 40))
            {
                audio.SpeechOpen("System\\01.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((position > 40) && (position <= 80))
            {
                audio.SpeechOpen("System\\02.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((position > 80) && (position <= 120))
            {
                audio.SpeechOpen("System\\03.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((position > 120) && (position <= 160))
            {
                audio.SpeechOpen("System\\04.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // The last band includes exactly 200, so z = 200 is still spoken as 05.
            if ((position > 160) && (position <= 200))
            {
                audio.SpeechOpen("System\\05.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Speaks the ship name and the sensors-repaired clip when the ship with this id reports a
        /// sensor repair time of zero. The ids and ship fields match SpeakPowerRepairs: 3 to 34
        /// without 11, 19 and 27. Any other id, or a nonzero repair time, leaves the method silent,
        /// and at most one block can match.
        /// </summary>
        public void SpeakSensorRepairs(int ship)
        {
            if ((ship == 3) && (ds9.GetSensorRepairTime() == 0))
            {
                // SpeakName runs before the clip is opened, so the ship's name is heard first.
                // Every repair block passes false as its second argument.
                SpeakName(ship,false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 4) && (mckinley.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 5) && (defiant.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 6) && (enterprise.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 7) && (monarchy.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 8) && (seleya.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 9) && (sovereign.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // Id 10, tested against borg, has sensor, power and shield repair notices but no
            // phaser repair notice.
            if ((ship == 10) && (borg.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 12) && (cardassia1.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 13) && (cardassia2.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 14) && (kraxon.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 15) && (prakesh.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 16) && (ravinok.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 17) && (reklar.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 18) && (trager.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // The ids jump from 18 to 20 here, so id 19 has no sensor notice.
            if ((ship == 20) && (qonos1.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 21) && (qonos2.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 22) && (bortas.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 23) && (drovna.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 24) && (quvat.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 25) && (tohkaht.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 26) && (vornak.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 28) && (romulus1.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 29) && (romulus2.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 30) && (deranas.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 31) && (devoras.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 32) && (goraxus.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 33) && (kazara.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 34) && (terix.GetSensorRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Sensors_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Speaks the quantum heading and waits for it to finish, then speaks the raw
        /// GetQuantumsState count, unscaled, the same way SpeakPhotons handles photons.
        /// </summary>
        public void SpeakQuantums(int ship)
        {
            audio.SpeechOpen("System\\Status_Quantums.wav");
            audio.SpeechPlay();
            while (audio.SpeechPlaying())
            {
                Application.DoEvents();
            }
            int torpedoes = GetQuantumsState(ship);
            // The count is passed to SpeakNumber as plain digits, so a count of 0 is spoken as "0"
            // rather than skipped.
            audio.SpeakNumber(torpedoes.ToString());
        }
        /// <summary>
        /// Speaks the shield heading, then the shield state scaled by math.Percentage against the
        /// maximum for the ship's group. The groups are 3-4, 5-9, 10, 12-13, 14-18, 20-21, 22-26,
        /// 28-29 and 30-34. Here ship 5 falls in the 5-9 group with fedShields, while SpeakPower
        /// scales ship 5 by dftPower. Ids outside every group, such as 11, are spoken as the
        /// truncated raw state.
        /// </summary>
        public void SpeakShields(int ship)
        {
            audio.SpeechOpen("System\\Status_Shields.wav");
            audio.SpeechPlay();
            while (audio.SpeechPlaying())
            {
                Application.DoEvents();
            }
            // The cast drops any fractional part before scaling, and the Percentage result is
            // truncated again by its own cast.
            int shields = (int)GetShieldState(ship);
            if ((ship == 3) || (ship == 4))
            {
                shields = (int)math.Percentage(shields, sbShields);
            }
            // For ship 7 only this test holds, so the value is scaled against fedShields once. No
            // later test can rewrite it, because the ranges do not overlap.
            if ((ship >= 5) && (ship <= 9))
            {
                shields = (int)math.Percentage(shields, fedShields);
            }
            if (ship == 10)
            {
                shields = (int)math.Percentage(shields, borgShields);
            }
            if ((ship == 12) || (ship == 13))
            {
                shields = (int)math.Percentage(shields, csbShields);
            }
            if ((ship >= 14) && (ship <= 18))
            {
                shields = (int)math.Percentage(shields, cdnShields);
            }
            if ((ship == 20) || (ship == 21))
            {
                shields = (int)math.Percentage(shields, ksbShields);
            }
            if ((ship >= 22) && (ship <= 26))
            {
                shields = (int)math.Percentage(shields, kgnShields);
            }
            if ((ship == 28) || (ship == 29))
            {
                shields = (int)math.Percentage(shields, rsbShields);
            }
            if ((ship >= 30) && (ship <= 34))
            {
                shields = (int)math.Percentage(shields, rmnShields);
            }
            audio.SpeakNumber(shields.ToString());
        }
        /// <summary>
        /// Speaks the ship name and the shields-repaired clip when that ship's shield repair time
        /// is zero. It uses the same id-to-field mapping as the power and sensor repair methods.
        /// Unlisted ids, such as 11, 19 and 27, and nonzero repair times produce no sound.
        /// </summary>
        public void SpeakShieldRepairs(int ship)
        {
            if ((ship == 3) && (ds9.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 4) && (mckinley.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 5) && (defiant.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 6) && (enterprise.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 7) && (monarchy.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 8) && (seleya.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 9) && (sovereign.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 10) && (borg.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 12) && (cardassia1.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 13) && (cardassia2.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 14) && (kraxon.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 15) && (prakesh.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 16) && (ravinok.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 17) && (reklar.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 18) && (trager.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 20) && (qonos1.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 21) && (qonos2.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 22) && (bortas.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 23) && (drovna.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 24) && (quvat.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 25) && (tohkaht.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 26) && (vornak.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 28) && (romulus1.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 29) && (romulus2.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 30) && (deranas.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 31) && (devoras.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 32) && (goraxus.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((ship == 33) && (kazara.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // Id 34, tested against terix, is the highest id that any repair method in these files
            // handles.
            if ((ship == 34) && (terix.GetShieldRepairTime() == 0))
            {
                SpeakName(ship, false);
                audio.SpeechOpen("System\\Shields_Repaired.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Reads out a full status report for one ship as a fixed sequence: name, autopilot, docked
        /// state, sector, course, warp, phasers, photons, quantums, power and shields. The speaking
        /// methods wait for their clips before going on, so reordering these calls reorders what is
        /// heard. OpenScreen(23) runs before any speech and ExitScreen runs after the last section,
        /// so the two bracket the whole report.
        /// </summary>
        public void SpeakStatusReport(int ship)
        {
            OpenScreen(23);
            SpeakName(ship, false);
            SpeakAutopilot(ship);
            SpeakDocked(ship);
            SpeakSector(ship);
            SpeakCourse(ship);
            SpeakWarp(ship);
            SpeakPhasers(ship);
            SpeakPhotons(ship);
            SpeakQuantums(ship);
            SpeakPower(ship);
            SpeakShields(ship);
            // Reached only after every section returns. SpeakSector and SpeakWarp wait in their
            // playback loops before returning, so this line runs well after the report started.
            ExitScreen();
        }
        /// <summary>
        /// Speaks a warp state in one of three forms. Speeds of 0 and fractional speeds up to 0.8
        /// get a single clip. Speeds from 1 to 9 get the warp clip plus a number, and speeds above
        /// 9 get the warp clip plus the maximum clip. The branches cover 0, (0,0.8] in four
        /// 0.2-wide steps, [1,9] and above 9. Each test is separate, but the ranges do not overlap,
        /// so at most one branch plays.
        /// </summary>
        public void SpeakWarp(int ship)
        {
            float warp = GetWarpState(ship);
            // The cast truncates toward zero, so warp 3.7 becomes 3 and 9.0 becomes 9. The value
            // warpRound is used only in the 1-to-9 branch.
            int warpRound = (int)warp;
            // This is an exact float comparison, so only a state of exactly 0 counts as drifting.
            // A state of 0.0001 goes to the one-quarter branch instead.
            if (warp == 0)
            {
                audio.SpeechOpen("System\\Status_Drifting.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // Fractions are named in 0.2 steps: 0.1 is one quarter, 0.3 is half, 0.5 is three
            // quarter and 0.7 is full.
            if ((warp > 0) && (warp <= 0.2f))
            {
                audio.SpeechOpen("System\\Status_One_Quarter.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((warp > 0.2f) && (warp <= 0.4f))
            {
                audio.SpeechOpen("System\\Status_Half.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((warp > 0.4f) && (warp <= 0.6f))
            {
                audio.SpeechOpen("System\\Status_Three_Quarter.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            if ((warp > 0.6f) && (warp <= 0.8f))
            {
                audio.SpeechOpen("System\\Status_Full.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
            // Both ends are inclusive, so exactly 1 and exactly 9 are spoken as numbers. A speed
            // of 9.5 goes to the next branch instead.
            if ((warp >= 1) && (warp <= 9))
            {
                audio.SpeechOpen("System\\Status_Warp.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
                // SpeakNumber receives the truncated value after the warp clip has finished, so
                // 4.9 is read as 4.
                audio.SpeakNumber(warpRound.ToString());
            }
            // Above 9 no number is spoken. The warp clip is followed by the maximum clip, and each
            // is waited for in turn.
            if (warp > 9)
            {
                audio.SpeechOpen("System\\Status_Warp.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
                audio.SpeechOpen("System\\Status_Maximum.wav");
                audio.SpeechPlay();
                while (audio.SpeechPlaying())
                {
                    Application.DoEvents();
                }
            }
        }
    }
}
