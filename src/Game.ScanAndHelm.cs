/*
 * Handles the helm and sensor commands for the Federation ship the player controls, and plays
 * spoken feedback for each one. Helm requests check the selected ship's power, repair timers and
 * tractor-beam flag before they call SetWarp. Any failed check sets screen to Screen.Error and
 * plays a clip. ScanShips turns positions, kill state and cloak state into a set of boolean scan
 * fields, and EnemyMenu and LongRangeMenu read those fields to decide whether to open a sensor
 * screen. Each speech clip runs to its end inside a DoEvents loop before the next step, so several
 * messages play one after another.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
  /// <summary>Star Trek: Final Countdown
  /// EXtended Release</summary>
  public partial class Game : System.Windows.Forms.Form
  {
    #region SetFederation

    /// <summary>Set Impulse</summary>
    /// <param name="impulse">Impulse Speed</param>
    public void SetFederationImpulse(float impulse)
    {
      // DS9 and McKinley have no impulse handling here. They only get the unavailable clip, and
      // the ship checks below do not match them, so control goes straight to ExitScreen.
      if (player == (int)Ships.DS9 || player == (int)Ships.Mckinley)
      {
        screen = (int)Screen.Error;
        audio.SpeechOpen("System\\Status_Unavailable.wav");
        audio.SpeechPlay();
        // SpeechPlaying is polled while Application.DoEvents keeps the form's message loop
        // running. The call returns only when the clip ends, so the next clip queued by a later
        // check cannot overlap this one.
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      #region Captain.KirkDefiant
      // Each of the five mobile ships has a block of the same shape, with only the ship field
      // changed. A change to one captain's rules must be copied to the other four.
      if (player == (int)Ships.Defiant)
      {
        // Impulse goes through the same SetWarp setter as warp, but only power and the power
        // repair timer are checked here. The tractor beam and the warp repair timer do not block
        // it, and the docked flag is not cleared.
        if (defiant.GetPower() > 0)
        {
          if (defiant.GetPowerRepairTime() == 0)
          {
            defiant.SetWarp(impulse);
            SpeakWarp(player);
          }
        }
        // These two failure checks are independent. With power at 0 and a repair timer running,
        // the Power_Off_Line clip plays twice in a row.
        if (defiant.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (defiant.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.PicardEnterprise
      // Same rules as the Defiant block, applied to enterprise.
      if (player == (int)Ships.Enterprise)
      {
        if (enterprise.GetPower() > 0)
        {
          if (enterprise.GetPowerRepairTime() == 0)
          {
            enterprise.SetWarp(impulse);
            SpeakWarp(player);
          }
        }
        if (enterprise.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (enterprise.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.BakMonarchy
      // Same rules as the Defiant block, applied to monarchy.
      if (player == (int)Ships.Monarchy)
      {
        if (monarchy.GetPower() > 0)
        {
          if (monarchy.GetPowerRepairTime() == 0)
          {
            monarchy.SetWarp(impulse);
            SpeakWarp(player);
          }
        }
        if (monarchy.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (monarchy.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.RensalierSeleya
      // Same rules as the Defiant block, applied to seleya.
      if (player == (int)Ships.Seleya)
      {
        if (seleya.GetPower() > 0)
        {
          if (seleya.GetPowerRepairTime() == 0)
          {
            seleya.SetWarp(impulse);
            SpeakWarp(player);
          }
        }
        if (seleya.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (seleya.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.PicardSovereign
      // Same rules as the Defiant block, applied to sovereign.
      if (player == (int)Ships.Sovereign)
      {
        if (sovereign.GetPower() > 0)
        {
          if (sovereign.GetPowerRepairTime() == 0)
          {
            sovereign.SetWarp(impulse);
            SpeakWarp(player);
          }
        }
        if (sovereign.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (sovereign.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      // ExitScreen runs after every path, whether the speed changed or not, and it runs only after
      // any error clip has finished.
      ExitScreen();
    }

    /// <summary>Set Federation Vessel</summary>
    /// <param name="ship">Federation Ship</param>
    public void SetFederationVessel(int ship)
    {
      // For each ship there is a pair of checks. A living ship becomes the player's ship, and
      // UpdateFederationAlert runs for it. A destroyed ship only plays the destroyed clip and
      // leaves player as it was. A value that matches no Federation ship changes nothing.
      if (ship == (int)Ships.DS9 && !ds9.GetKilled())
      {
        player = (int)Ships.DS9;
        UpdateFederationAlert();
      }
      // After a destroyed ship is refused, the status branches below still run, but for the
      // previous player ship, not the one that was asked for.
      if (ship == (int)Ships.DS9 && ds9.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == (int)Ships.Mckinley && !mckinley.GetKilled())
      {
        player = (int)Ships.Mckinley;
        UpdateFederationAlert();
      }
      if (ship == (int)Ships.Mckinley && mckinley.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == (int)Ships.Defiant && !defiant.GetKilled())
      {
        player = (int)Ships.Defiant;
        UpdateFederationAlert();
      }
      if (ship == (int)Ships.Defiant && defiant.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == (int)Ships.Enterprise && !enterprise.GetKilled())
      {
        player = (int)Ships.Enterprise;
        UpdateFederationAlert();
      }
      if (ship == (int)Ships.Enterprise && enterprise.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == (int)Ships.Monarchy && !monarchy.GetKilled())
      {
        player = (int)Ships.Monarchy;
        UpdateFederationAlert();
      }
      if (ship == (int)Ships.Monarchy && monarchy.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == (int)Ships.Seleya && !seleya.GetKilled())
      {
        player = (int)Ships.Seleya;
        UpdateFederationAlert();
      }
      if (ship == (int)Ships.Seleya && seleya.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == (int)Ships.Sovereign && !sovereign.GetKilled())
      {
        player = (int)Ships.Sovereign;
        UpdateFederationAlert();
      }
      if (ship == (int)Ships.Sovereign && sovereign.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      // status picks the follow-up. With 1, a status report is spoken for the current player and
      // the screen stays open. With 0, the name is spoken and the screen is exited. Any other
      // value does neither.
      if (status == 1)
      {
        SpeakStatusReport(player);
      }
      if (status == 0)
      {
        SpeakName(player, false);
        ExitScreen();
      }
    }

    /// <summary>Set Federation Mobility</summary>
    /// <param name="ship">Ships That Can Be Damaged By Tractor Beam</param>
    public void SetFederationMobility(int ship)
    {
      // Puts the given ship in the tractor beam and clears the flag on each of the other six
      // Federation ships. After the call, at most one of them is flagged. A non-Federation value
      // clears all seven and speaks nothing.
      if (ship == (int)Ships.DS9)
      {
        ds9.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      // For each ship, the clear step comes right after its set step. The conditions are exact
      // opposites, so a ship's flag is set or cleared, never both.
      if (ship != (int)Ships.DS9) { ds9.SetInTractorBeam(false); }
      if (ship == (int)Ships.Mckinley)
      {
        mckinley.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != (int)Ships.Mckinley) { mckinley.SetInTractorBeam(false); }
      if (ship == (int)Ships.Defiant)
      {
        // Only the five mobile ships have their speed set to 0 when they are caught. DS9 and
        // McKinley only get the flag.
        defiant.SetWarp(0);
        defiant.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != (int)Ships.Defiant) { defiant.SetInTractorBeam(false); }
      if (ship == (int)Ships.Enterprise)
      {
        enterprise.SetWarp(0);
        enterprise.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != (int)Ships.Enterprise) { enterprise.SetInTractorBeam(false); }
      if (ship == (int)Ships.Monarchy)
      {
        monarchy.SetWarp(0);
        monarchy.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != (int)Ships.Monarchy) { monarchy.SetInTractorBeam(false); }
      if (ship == (int)Ships.Seleya)
      {
        seleya.SetWarp(0);
        seleya.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != (int)Ships.Seleya) { seleya.SetInTractorBeam(false); }
      if (ship == (int)Ships.Sovereign)
      {
        sovereign.SetWarp(0);
        sovereign.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      // Clearing a flag does not restore any speed that was set to 0 earlier. A freed ship stays
      // stopped until a new warp or impulse command.
      if (ship != (int)Ships.Sovereign) { sovereign.SetInTractorBeam(false); }
    }

    /// <summary>Set Warp</summary>
    /// <param name="warp">Warp Factor</param>
    public void SetFederationWarp(float warp)
    {
      // DS9 and McKinley refuse warp in the same way as impulse. Neither ship below matches them,
      // so only ExitScreen follows.
      if (player == (int)Ships.DS9 || player == (int)Ships.Mckinley)
      {
        screen = (int)Screen.Error;
        audio.SpeechOpen("System\\Status_Unavailable.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      #region Captain.KirkDefiant
      if (player == (int)Ships.Defiant)
      {
        if (defiant.GetPower() > 0)
        {
          // Warp is stricter than impulse. Power must be above 0, the power repair timer must be
          // 0, the ship must not be in a tractor beam, and the warp repair timer must be 0.
          if (defiant.GetPowerRepairTime() == 0 
              && !defiant.GetInTractorBeam() && defiant.GetWarpRepairTime() == 0)
          {
            // The docked flag is cleared before the new speed is stored, so a docked ship that
            // goes to warp is no longer marked docked. A warp request refused by any check leaves
            // the docked flag as it was.
            defiant.SetDocked(false);
            defiant.SetWarp(warp);
            // Success gives sound effect 26 instead of a spoken clip. The false argument is passed
            // the same way as in the menu code's call to sound 24.
            audio.SoundPlay(26, false);
          }
        }
        // The failure checks run in a fixed order: power, power repair, tractor beam, warp repair.
        // Every failing check plays its own clip. For example, a ship in a tractor beam with the
        // warp timer at 5 hears Status_In_Tractor_Beam and then Warp_Off_Line.
        if (defiant.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (defiant.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        // SetFederationMobility sets this flag. While it holds, warp is refused, even though
        // SetFederationImpulse would still accept a new speed.
        if (defiant.GetInTractorBeam())
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        // A warp repair timer blocks only warp. Impulse ignores it.
        if (defiant.GetWarpRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.PicardEnterprise
      // Same rules as the Defiant block, applied to enterprise.
      if (player == (int)Ships.Enterprise)
      {
        if (enterprise.GetPower() > 0)
        {
          if (enterprise.GetPowerRepairTime() == 0 
              && !enterprise.GetInTractorBeam() && enterprise.GetWarpRepairTime() == 0)
          {
            enterprise.SetDocked(false);
            enterprise.SetWarp(warp);
            audio.SoundPlay(26, false);
          }
        }
        if (enterprise.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (enterprise.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (enterprise.GetInTractorBeam())
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (enterprise.GetWarpRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.BakMonarchy
      // Same rules as the Defiant block, applied to monarchy.
      if (player == (int)Ships.Monarchy)
      {
        if (monarchy.GetPower() > 0)
        {
          if (monarchy.GetPowerRepairTime() == 0 
              && !monarchy.GetInTractorBeam() && monarchy.GetWarpRepairTime() == 0)
          {
            monarchy.SetDocked(false);
            monarchy.SetWarp(warp);
            audio.SoundPlay(26, false);
          }
        }
        if (monarchy.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (monarchy.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (monarchy.GetInTractorBeam())
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (monarchy.GetWarpRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.RensalierSeleya
      // Same rules as the Defiant block, applied to seleya.
      if (player == (int)Ships.Seleya)
      {
        if (seleya.GetPower() > 0)
        {
          if (seleya.GetPowerRepairTime() == 0 
              && !seleya.GetInTractorBeam() && seleya.GetWarpRepairTime() == 0)
          {
            seleya.SetDocked(false);
            seleya.SetWarp(warp);
            audio.SoundPlay(26, false);
          }
        }
        if (seleya.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (seleya.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (seleya.GetInTractorBeam())
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (seleya.GetWarpRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.PicardSovereign
      // Same rules as the Defiant block, applied to sovereign.
      if (player == (int)Ships.Sovereign)
      {
        if (sovereign.GetPower() > 0)
        {
          if (sovereign.GetPowerRepairTime() == 0 
              && !sovereign.GetInTractorBeam() && sovereign.GetWarpRepairTime() == 0)
          {
            sovereign.SetDocked(false);
            sovereign.SetWarp(warp);
            audio.SoundPlay(26, false);
          }
        }
        if (sovereign.GetPower() == 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (sovereign.GetPowerRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (sovereign.GetInTractorBeam())
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (sovereign.GetWarpRepairTime() > 0)
        {
          screen = (int)Screen.Error;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      // As with impulse, the screen is exited on success and on failure alike, after all clips
      // have finished.
      ExitScreen();
    }
    #endregion

    #region Scanning Ships

    /// <summary>Scan Ships</summary>
    /// <param name="range">Maximum Range</param>
    public void ScanShips(float range)
    {
      // Set all scan value fields to false
      scanShip = false;
      // The reset has to come first, because the checks below only ever set flags to true. Without
      // it, a ship seen by an earlier scan would still show as in range. Any flag that no check
      // below sets is simply left false.
      scanEnemies = false;
      scanBajor = false;
      scanEarth = false;
      scanDS9 = false;
      scanMckinley = false;
      scanDefiant = false;
      scanEnterprise = false;
      scanMonarchy = false;
      scanSeleya = false;
      scanSovereign = false;
      scanBorg = false;
      scanCardassia = false;
      scanCardassia1 = false;
      scanCardassia2 = false;
      scanKraxon = false;
      scanPrakesh = false;
      scanRavinok = false;
      scanReklar = false;
      scanTrager = false;
      scanQonos = false;
      scanQonos1 = false;
      scanQonos2 = false;
      scanBortas = false;
      scanDrovna = false;
      scanQuvat = false;
      scanTohkaht = false;
      scanVornak = false;
      scanRomulus = false;
      scanRomulus1 = false;
      scanRomulus2 = false;
      scanDeranas = false;
      scanDevoras = false;
      scanGoraxus = false;
      scanKazara = false;
      scanTerix = false;
      // The player's X and Z are read once through GetXState and GetZState. The same x1 and z1 are
      // reused for every target, and x2, z2 and dist are overwritten for each ship in turn.
      float dist = 0;
      float x1 = GetXState(player);
      float z1 = GetZState(player);
      float x2 = 0, z2 = 0;
      // DS9
      x2 = ds9.GetX();
      z2 = ds9.GetZ();
      // Both y arguments are 0, so only the X and Z coordinates feed the distance. Ships at
      // different heights are compared as if they lay on one plane.
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      // A Federation ship counts if it is not the player's own ship, is not killed, and its
      // distance is at most range. The test is inclusive, so a ship exactly at range is included.
      // Federation hits set scanShip but never scanEnemies.
      if (player != (int)Ships.DS9 && !ds9.GetKilled() && dist <= range)
      {
        scanDS9 = true;
        scanShip = true;
      }
      // McKinley
      x2 = mckinley.GetX();
      z2 = mckinley.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Mckinley && !mckinley.GetKilled() && dist <= range)
      {
        scanMckinley = true;
        scanShip = true;
      }
      // Defiant
      x2 = defiant.GetX();
      z2 = defiant.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      // Defiant is the only Federation ship with a cloak check. While it is cloaked, it is left
      // out even when it is in range.
      if (player != (int)Ships.Defiant && !defiant.GetKilled()
          && !defiant.GetCloak() && dist <= range)
      {
        scanDefiant = true;
        scanShip = true;
      }
      // Enterprise-D
      x2 = enterprise.GetX();
      z2 = enterprise.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Enterprise && !enterprise.GetKilled() && dist <= range)
      {
        scanEnterprise = true;
        scanShip = true;
      }
      // Monarchy
      x2 = monarchy.GetX();
      z2 = monarchy.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Monarchy && !monarchy.GetKilled() && dist <= range)
      {
        scanMonarchy = true;
        scanShip = true;
      }
      // Seleya
      x2 = seleya.GetX();
      z2 = seleya.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Seleya && !seleya.GetKilled() && dist <= range)
      {
        scanSeleya = true;
        scanShip = true;
      }
      // Sovereign
      x2 = sovereign.GetX();
      z2 = sovereign.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Sovereign && !sovereign.GetKilled() && dist <= range)
      {
        scanSovereign = true;
        scanShip = true;
      }
      // Borg
      x2 = borg.GetX();
      z2 = borg.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      // Hostile hits set three flags: the ship's own flag, scanEnemies, which EnemyMenu reads, and
      // scanShip, which LongRangeMenu reads.
      if (player != (int)Ships.Borg && !borg.GetKilled() && dist <= range)
      {
        scanBorg = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Cardassia1
      x2 = cardassia1.GetX();
      z2 = cardassia1.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Cardassia1 && !cardassia1.GetKilled() && dist <= range)
      {
        scanCardassia1 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Cardassia2
      x2 = cardassia2.GetX();
      z2 = cardassia2.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Cardassia2 && !cardassia2.GetKilled() && dist <= range)
      {
        scanCardassia2 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Kraxon
      x2 = kraxon.GetX();
      z2 = kraxon.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Kraxon && !kraxon.GetKilled() && dist <= range)
      {
        scanKraxon = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Prakesh
      x2 = prakesh.GetX();
      z2 = prakesh.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Prakesh && !prakesh.GetKilled() && dist <= range)
      {
        scanPrakesh = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Ravinok
      x2 = ravinok.GetX();
      z2 = ravinok.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Ravinok && !ravinok.GetKilled() && dist <= range)
      {
        scanRavinok = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Reklar
      x2 = reklar.GetX();
      z2 = reklar.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Reklar && !reklar.GetKilled() && dist <= range)
      {
        scanReklar = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Trager
      x2 = trager.GetX();
      z2 = trager.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Trager && !trager.GetKilled() && dist <= range)
      {
        scanTrager = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Qonos1
      x2 = qonos1.GetX();
      z2 = qonos1.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Qonos1 && !qonos1.GetKilled() && dist <= range)
      {
        scanQonos1 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Qonos2
      x2 = qonos2.GetX();
      z2 = qonos2.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Qonos2 && !qonos2.GetKilled() && dist <= range)
      {
        scanQonos2 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Bortas
      x2 = bortas.GetX();
      z2 = bortas.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      // Bortas, Drovna, Quvat, Tohkaht and Vornak are also hidden while cloaked. Qonos1 and Qonos2
      // have no cloak test.
      if (player != (int)Ships.Bortas && !bortas.GetKilled()
          && !bortas.GetCloak() && dist <= range)
      {
        scanBortas = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Drovna
      x2 = drovna.GetX();
      z2 = drovna.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Drovna && !drovna.GetKilled()
          && !drovna.GetCloak() && dist <= range)
      {
        scanDrovna = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Quvat
      x2 = quvat.GetX();
      z2 = quvat.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Quvat && !quvat.GetKilled()
          && !quvat.GetCloak() && dist <= range)
      {
        scanQuvat = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Tohkaht
      x2 = tohkaht.GetX();
      z2 = tohkaht.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Tohkaht && !tohkaht.GetKilled()
          && !tohkaht.GetCloak() && dist <= range)
      {
        scanTohkaht = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Vornak
      x2 = vornak.GetX();
      z2 = vornak.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Vornak && !vornak.GetKilled()
          && !vornak.GetCloak() && dist <= range)
      {
        scanVornak = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Romulus1
      x2 = romulus1.GetX();
      z2 = romulus1.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      // Romulus1 and Romulus2 have no cloak test, so they show whenever they are alive and in
      // range. The five ships after them are skipped while cloaked.
      if (player != (int)Ships.Romulus1 && !romulus1.GetKilled() && dist <= range)
      {
        scanRomulus1 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Romulus2
      x2 = romulus2.GetX();
      z2 = romulus2.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Romulus2 && !romulus2.GetKilled() && dist <= range)
      {
        scanRomulus2 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Deranas
      x2 = deranas.GetX();
      z2 = deranas.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Deranas && !deranas.GetKilled()
          && !deranas.GetCloak() && dist <= range)
      {
        scanDeranas = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Devoras
      x2 = devoras.GetX();
      z2 = devoras.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Devoras && !devoras.GetKilled()
          && !devoras.GetCloak() && dist <= range)
      {
        scanDevoras = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Goraxus
      x2 = goraxus.GetX();
      z2 = goraxus.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Goraxus && !goraxus.GetKilled()
          && !goraxus.GetCloak() && dist <= range)
      {
        scanGoraxus = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Kazara
      x2 = kazara.GetX();
      z2 = kazara.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Kazara && !kazara.GetKilled()
          && !kazara.GetCloak() && dist <= range)
      {
        scanKazara = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Terix
      x2 = terix.GetX();
      z2 = terix.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != (int)Ships.Terix && !terix.GetKilled()
          && !terix.GetCloak() && dist <= range)
      {
        scanTerix = true;
        scanEnemies = true;
        scanShip = true;
      }
    }
    #endregion

    #region Enemies Menu

    /// <summary>Enemies Menu</summary>
    public void EnemyMenu()
    {
      // Both timers default to 0. If player matches none of the seven Federation ships, the menu
      // acts as if power and sensors are working.
      int tempPowerRepairTime = 0, tempSensorRepairTime = 0;
      if (player == (int)Ships.DS9)
      {
        tempPowerRepairTime = ds9.GetPowerRepairTime();
        tempSensorRepairTime = ds9.GetSensorRepairTime();
      }
      if (player == (int)Ships.Mckinley)
      {
        tempPowerRepairTime = mckinley.GetPowerRepairTime();
        tempSensorRepairTime = mckinley.GetSensorRepairTime();
      }
      if (player == (int)Ships.Defiant)
      {
        tempPowerRepairTime = defiant.GetPowerRepairTime();
        tempSensorRepairTime = defiant.GetSensorRepairTime();
      }
      if (player == (int)Ships.Enterprise)
      {
        tempPowerRepairTime = enterprise.GetPowerRepairTime();
        tempSensorRepairTime = enterprise.GetSensorRepairTime();
      }
      if (player == (int)Ships.Monarchy)
      {
        tempPowerRepairTime = monarchy.GetPowerRepairTime();
        tempSensorRepairTime = monarchy.GetSensorRepairTime();
      }
      if (player == (int)Ships.Seleya)
      {
        tempPowerRepairTime = seleya.GetPowerRepairTime();
        tempSensorRepairTime = seleya.GetSensorRepairTime();
      }
      if (player == (int)Ships.Sovereign)
      {
        tempPowerRepairTime = sovereign.GetPowerRepairTime();
        tempSensorRepairTime = sovereign.GetSensorRepairTime();
      }
      // The sweep sound and the short-range scan run before any timer check, so the scan fields
      // are refreshed even when power or sensors are down.
      audio.SoundPlay(24, false);
      ScanShips(shortRange);
      // The test reads only scanEnemies, which ScanShips set just above. Federation ships in range
      // do not count here. Screen 23 is set without any ExitScreen at this point, because the exit
      // comes from the final check.
      if (!scanEnemies)
      {
        screen = 23;
        audio.SpeechOpen("System\\Vessel_Nothing.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      // The Enemy screen opens only when nothing is wrong and an enemy was found. If the scan
      // finds nothing while sensors are down, the clips stack: sensor repair time 3 with no
      // enemies plays Vessel_Nothing and then Sensors_Off_Line.
      if (tempPowerRepairTime == 0 && tempSensorRepairTime == 0 && scanEnemies)
      {
        OpenScreen((int)Screen.Enemy);
        // item is set to 0 after OpenScreen returns, so SpeakScreen sees 0 whatever OpenScreen did
        // to item.
        item = 0;
        SpeakScreen();
      }
      // These clips are tested with != 0, so a timer below 0 also plays the error. The exit check
      // below uses > 0, so a negative timer with enemies found would play the clip and not exit.
      if (tempPowerRepairTime != 0)
      {
        screen = (int)Screen.Error;
        audio.SpeechOpen("System\\Power_Off_Line.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (tempSensorRepairTime != 0)
      {
        screen = (int)Screen.Error;
        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      // This is the one place the menu closes. It runs once for any mix of failures, after every
      // queued clip has played.
      if (tempPowerRepairTime > 0 || tempSensorRepairTime > 0 || !scanEnemies)
      {
        ExitScreen();
      }
    }

    /// <summary>Long Range Sensors</summary>
    public void LongRangeMenu()
    {
      // item is zeroed here as well as after OpenScreen, so it is already 0 on the paths that do
      // not open the long-range screen.
      item = 0;
      int tempPowerRepairTime = 0, tempSensorRepairTime = 0;
      if (player == (int)Ships.DS9)
      {
        tempPowerRepairTime = ds9.GetPowerRepairTime();
        tempSensorRepairTime = ds9.GetSensorRepairTime();
      }
      if (player == (int)Ships.Mckinley)
      {
        tempPowerRepairTime = mckinley.GetPowerRepairTime();
        tempSensorRepairTime = mckinley.GetSensorRepairTime();
      }
      if (player == (int)Ships.Defiant)
      {
        tempPowerRepairTime = defiant.GetPowerRepairTime();
        tempSensorRepairTime = defiant.GetSensorRepairTime();
      }
      if (player == (int)Ships.Enterprise)
      {
        tempPowerRepairTime = enterprise.GetPowerRepairTime();
        tempSensorRepairTime = enterprise.GetSensorRepairTime();
      }
      if (player == (int)Ships.Monarchy)
      {
        tempPowerRepairTime = monarchy.GetPowerRepairTime();
        tempSensorRepairTime = monarchy.GetSensorRepairTime();
      }
      if (player == (int)Ships.Seleya)
      {
        tempPowerRepairTime = seleya.GetPowerRepairTime();
        tempSensorRepairTime = seleya.GetSensorRepairTime();
      }
      if (player == (int)Ships.Sovereign)
      {
        tempPowerRepairTime = sovereign.GetPowerRepairTime();
        tempSensorRepairTime = sovereign.GetSensorRepairTime();
      }
      audio.SoundPlay(24, false);
      // The long-range sweep uses longRange, not shortRange, and reports on the full set of
      // in-range ships.
      ScanShips(longRange);
      // The long-range menu tests scanShip, not scanEnemies. A single living, uncloaked Federation
      // ship in range is enough to open it.
      if (!scanShip)
      {
        screen = 23;
        audio.SpeechOpen("System\\Vessel_Nothing.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      // The screen opens only when both timers are 0 and at least one vessel was found. The error
      // clips and the closing logic then work the same way as in EnemyMenu.
      if (tempPowerRepairTime == 0 && tempSensorRepairTime == 0 && scanShip)
      {
        OpenScreen((int)Screen.LongRange);
        item = 0;
        SpeakScreen();
      }
      if (tempPowerRepairTime != 0)
      {
        screen = (int)Screen.Error;
        audio.SpeechOpen("System\\Power_Off_Line.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (tempSensorRepairTime != 0)
      {
        screen = (int)Screen.Error;
        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      // Any failure, or an empty scan, exits once after all the clips. On success the LongRange
      // screen stays open with item 0.
      if (tempPowerRepairTime > 0 || tempSensorRepairTime > 0 || !scanShip)
      {
        ExitScreen();
      }
    }
    #endregion
  }
}
