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
      if (player == Captain.DS9 || player == Captain.McKinley)
      {
        screen = Screen.Farpoint;
        audio.SpeechOpen("System\\Status_Unavailable.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      #region Captain.KirkDefiant
      if (player == Captain.KirkDefiant)
      {
        if (defiant.GetPower() > 0)
        {
          if (defiant.GetPowerRepairTime() == 0)
          {
            defiant.SetWarp(impulse);
            SpeakWarp(player);
          }
        }
        if (defiant.GetPower() == 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (defiant.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.PicardEnterprise
      if (player == Captain.PicardEnterprise)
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
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (enterprise.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.BakMonarchy
      if (player == Captain.BakMonarchy)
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
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (monarchy.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.RensalierSeleya
      if (player == Captain.RensalierSeleya)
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
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (seleya.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.PicardSovereign
      if (player == Captain.PicardSovereign)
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
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (sovereign.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      ExitScreen();
    }

    /// <summary>Set Federation Vessel</summary>
    /// <param name="ship">Federation Ship</param>
    public void SetFederationVessel(int ship)
    {
      if (ship == Captain.DS9 && !ds9.GetKilled())
      {
        player = Captain.DS9;
        UpdateFederationAlert();
      }
      if (ship == Captain.DS9 && ds9.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == Captain.McKinley && !mckinley.GetKilled())
      {
        player = Captain.McKinley;
        UpdateFederationAlert();
      }
      if (ship == Captain.McKinley && mckinley.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == Captain.KirkDefiant && !defiant.GetKilled())
      {
        player = Captain.KirkDefiant;
        UpdateFederationAlert();
      }
      if (ship == Captain.KirkDefiant && defiant.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == Captain.PicardEnterprise && !enterprise.GetKilled())
      {
        player = Captain.PicardEnterprise;
        UpdateFederationAlert();
      }
      if (ship == Captain.PicardEnterprise && enterprise.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == Captain.BakMonarchy && !monarchy.GetKilled())
      {
        player = Captain.BakMonarchy;
        UpdateFederationAlert();
      }
      if (ship == Captain.BakMonarchy && monarchy.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == Captain.RensalierSeleya && !seleya.GetKilled())
      {
        player = Captain.RensalierSeleya;
        UpdateFederationAlert();
      }
      if (ship == Captain.RensalierSeleya && seleya.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship == Captain.PicardSovereign && !sovereign.GetKilled())
      {
        player = Captain.PicardSovereign;
        UpdateFederationAlert();
      }
      if (ship == Captain.PicardSovereign && sovereign.GetKilled())
      {
        audio.SpeechOpen("System\\Status_Destroyed.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (status == StatusReport.On)
      {
        SpeakStatusReport(player);
      }
      if (status == StatusReport.Off)
      {
        SpeakName(player, false);
        ExitScreen();
      }
    }

    /// <summary>Set Federation Mobility</summary>
    /// <param name="ship">Ships That Can Be Damaged By Tractor Beam</param>
    public void SetFederationMobility(int ship)
    {
      if (ship == Captain.DS9)
      {
        ds9.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != Captain.DS9) { ds9.SetInTractorBeam(false); }
      if (ship == Captain.McKinley)
      {
        mckinley.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != Captain.McKinley) { mckinley.SetInTractorBeam(false); }
      if (ship == Captain.KirkDefiant)
      {
        defiant.SetWarp(Impulse.Stop);
        defiant.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != Captain.KirkDefiant) { defiant.SetInTractorBeam(false); }
      if (ship == Captain.PicardEnterprise)
      {
        enterprise.SetWarp(Impulse.Stop);
        enterprise.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != Captain.PicardEnterprise) { enterprise.SetInTractorBeam(false); }
      if (ship == Captain.BakMonarchy)
      {
        monarchy.SetWarp(Impulse.Stop);
        monarchy.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != Captain.BakMonarchy) { monarchy.SetInTractorBeam(false); }
      if (ship == Captain.RensalierSeleya)
      {
        seleya.SetWarp(Impulse.Stop);
        seleya.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != Captain.RensalierSeleya) { seleya.SetInTractorBeam(false); }
      if (ship == Captain.PicardSovereign)
      {
        sovereign.SetWarp(Impulse.Stop);
        sovereign.SetInTractorBeam(true);
        SpeakName(ship, false);
        audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (ship != Captain.PicardSovereign) { sovereign.SetInTractorBeam(false); }
    }

    /// <summary>Set Warp</summary>
    /// <param name="warp">Warp Factor</param>
    public void SetFederationWarp(float warp)
    {
      if (player == Captain.DS9 || player == Captain.McKinley)
      {
        screen = Screen.Farpoint;
        audio.SpeechOpen("System\\Status_Unavailable.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      #region Captain.KirkDefiant
      if (player == Captain.KirkDefiant)
      {
        if (defiant.GetPower() > 0)
        {
          if (defiant.GetPowerRepairTime() == 0 
              && !defiant.GetInTractorBeam() && defiant.GetWarpRepairTime() == 0)
          {
            defiant.SetDocked(false);
            defiant.SetWarp(warp);
            audio.SoundPlay(26, false);
          }
        }
        if (defiant.GetPower() == 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (defiant.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (defiant.GetInTractorBeam())
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (defiant.GetWarpRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.PicardEnterprise
      if (player == Captain.PicardEnterprise)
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
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (enterprise.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (enterprise.GetInTractorBeam())
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (enterprise.GetWarpRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.BakMonarchy
      if (player == Captain.BakMonarchy)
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
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (monarchy.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (monarchy.GetInTractorBeam())
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (monarchy.GetWarpRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.RensalierSeleya
      if (player == Captain.RensalierSeleya)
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
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (seleya.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (seleya.GetInTractorBeam())
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (seleya.GetWarpRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
      #region Captain.PicardSovereign
      if (player == Captain.PicardSovereign)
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
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (sovereign.GetPowerRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Power_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (sovereign.GetInTractorBeam())
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Status_In_Tractor_Beam.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
        if (sovereign.GetWarpRepairTime() > 0)
        {
          screen = Screen.Farpoint;
          audio.SpeechOpen("System\\Warp_Off_Line.wav");
          audio.SpeechPlay();
          while (audio.SpeechPlaying()) { Application.DoEvents(); }
        }
      }
      #endregion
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
      float dist = 0;
      float x1 = GetXState(player);
      float z1 = GetZState(player);
      float x2 = 0, z2 = 0;
      // DS9
      x2 = ds9.GetX();
      z2 = ds9.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.DS9 && !ds9.GetKilled() && dist <= range)
      {
        scanDS9 = true;
        scanShip = true;
      }
      // McKinley
      x2 = mckinley.GetX();
      z2 = mckinley.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.McKinley && !mckinley.GetKilled() && dist <= range)
      {
        scanMckinley = true;
        scanShip = true;
      }
      // Defiant
      x2 = defiant.GetX();
      z2 = defiant.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.KirkDefiant && !defiant.GetKilled()
          && !defiant.GetCloak() && dist <= range)
      {
        scanDefiant = true;
        scanShip = true;
      }
      // Enterprise-D
      x2 = enterprise.GetX();
      z2 = enterprise.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.PicardEnterprise && !enterprise.GetKilled() && dist <= range)
      {
        scanEnterprise = true;
        scanShip = true;
      }
      // Monarchy
      x2 = monarchy.GetX();
      z2 = monarchy.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.BakMonarchy && !monarchy.GetKilled() && dist <= range)
      {
        scanMonarchy = true;
        scanShip = true;
      }
      // Seleya
      x2 = seleya.GetX();
      z2 = seleya.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.RensalierSeleya && !seleya.GetKilled() && dist <= range)
      {
        scanSeleya = true;
        scanShip = true;
      }
      // Sovereign
      x2 = sovereign.GetX();
      z2 = sovereign.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.PicardSovereign && !sovereign.GetKilled() && dist <= range)
      {
        scanSovereign = true;
        scanShip = true;
      }
      // Borg
      x2 = borg.GetX();
      z2 = borg.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Borg && !borg.GetKilled() && dist <= range)
      {
        scanBorg = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Cardassia1
      x2 = cardassia1.GetX();
      z2 = cardassia1.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Cardassia1 && !cardassia1.GetKilled() && dist <= range)
      {
        scanCardassia1 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Cardassia2
      x2 = cardassia2.GetX();
      z2 = cardassia2.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Cardassia2 && !cardassia2.GetKilled() && dist <= range)
      {
        scanCardassia2 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Kraxon
      x2 = kraxon.GetX();
      z2 = kraxon.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Kraxon && !kraxon.GetKilled() && dist <= range)
      {
        scanKraxon = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Prakesh
      x2 = prakesh.GetX();
      z2 = prakesh.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Prakesh && !prakesh.GetKilled() && dist <= range)
      {
        scanPrakesh = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Ravinok
      x2 = ravinok.GetX();
      z2 = ravinok.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Ravinok && !ravinok.GetKilled() && dist <= range)
      {
        scanRavinok = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Reklar
      x2 = reklar.GetX();
      z2 = reklar.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Reklar && !reklar.GetKilled() && dist <= range)
      {
        scanReklar = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Trager
      x2 = trager.GetX();
      z2 = trager.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Trager && !trager.GetKilled() && dist <= range)
      {
        scanTrager = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Qonos1
      x2 = qonos1.GetX();
      z2 = qonos1.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Qonos1 && !qonos1.GetKilled() && dist <= range)
      {
        scanQonos1 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Qonos2
      x2 = qonos2.GetX();
      z2 = qonos2.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Qonos2 && !qonos2.GetKilled() && dist <= range)
      {
        scanQonos2 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Bortas
      x2 = bortas.GetX();
      z2 = bortas.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Bortas && !bortas.GetKilled()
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
      if (player != Captain.Drovna && !drovna.GetKilled()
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
      if (player != Captain.Quvat && !quvat.GetKilled()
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
      if (player != Captain.Tohkaht && !tohkaht.GetKilled()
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
      if (player != Captain.Vornak && !vornak.GetKilled()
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
      if (player != Captain.Romulus1 && !romulus1.GetKilled() && dist <= range)
      {
        scanRomulus1 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Romulus2
      x2 = romulus2.GetX();
      z2 = romulus2.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Romulus2 && !romulus2.GetKilled() && dist <= range)
      {
        scanRomulus2 = true;
        scanEnemies = true;
        scanShip = true;
      }
      // Deranas
      x2 = deranas.GetX();
      z2 = deranas.GetZ();
      dist = math.Distance(x1, 0, z1, x2, 0, z2);
      if (player != Captain.Deranas && !deranas.GetKilled()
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
      if (player != Captain.Devoras && !devoras.GetKilled()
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
      if (player != Captain.Goraxus && !goraxus.GetKilled()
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
      if (player != Captain.Kazara && !kazara.GetKilled()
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
      if (player != Captain.Terix && !terix.GetKilled()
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
      int tempPowerRepairTime = 0, tempSensorRepairTime = 0;
      if (player == Captain.DS9)
      {
        tempPowerRepairTime = ds9.GetPowerRepairTime();
        tempSensorRepairTime = ds9.GetSensorRepairTime();
      }
      if (player == Captain.McKinley)
      {
        tempPowerRepairTime = mckinley.GetPowerRepairTime();
        tempSensorRepairTime = mckinley.GetSensorRepairTime();
      }
      if (player == Captain.KirkDefiant)
      {
        tempPowerRepairTime = defiant.GetPowerRepairTime();
        tempSensorRepairTime = defiant.GetSensorRepairTime();
      }
      if (player == Captain.PicardEnterprise)
      {
        tempPowerRepairTime = enterprise.GetPowerRepairTime();
        tempSensorRepairTime = enterprise.GetSensorRepairTime();
      }
      if (player == Captain.BakMonarchy)
      {
        tempPowerRepairTime = monarchy.GetPowerRepairTime();
        tempSensorRepairTime = monarchy.GetSensorRepairTime();
      }
      if (player == Captain.RensalierSeleya)
      {
        tempPowerRepairTime = seleya.GetPowerRepairTime();
        tempSensorRepairTime = seleya.GetSensorRepairTime();
      }
      if (player == Captain.PicardSovereign)
      {
        tempPowerRepairTime = sovereign.GetPowerRepairTime();
        tempSensorRepairTime = sovereign.GetSensorRepairTime();
      }
      audio.SoundPlay(24, false);
      ScanShips(shortRange);
      if (!scanEnemies)
      {
        screen = 23;
        audio.SpeechOpen("System\\Vessel_Nothing.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (tempPowerRepairTime == 0 && tempSensorRepairTime == 0 && scanEnemies)
      {
        OpenScreen(Screen.TargetScan);
        item = 0;
        SpeakScreen();
      }
      if (tempPowerRepairTime != 0)
      {
        screen = Screen.Farpoint;
        audio.SpeechOpen("System\\Power_Off_Line.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (tempSensorRepairTime != 0)
      {
        screen = Screen.Farpoint;
        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (tempPowerRepairTime > 0 || tempSensorRepairTime > 0 || !scanEnemies)
      {
        ExitScreen();
      }
    }

    /// <summary>Long Range Sensors</summary>
    public void LongRangeMenu()
    {
      item = 0;
      int tempPowerRepairTime = 0, tempSensorRepairTime = 0;
      if (player == Captain.DS9)
      {
        tempPowerRepairTime = ds9.GetPowerRepairTime();
        tempSensorRepairTime = ds9.GetSensorRepairTime();
      }
      if (player == Captain.McKinley)
      {
        tempPowerRepairTime = mckinley.GetPowerRepairTime();
        tempSensorRepairTime = mckinley.GetSensorRepairTime();
      }
      if (player == Captain.KirkDefiant)
      {
        tempPowerRepairTime = defiant.GetPowerRepairTime();
        tempSensorRepairTime = defiant.GetSensorRepairTime();
      }
      if (player == Captain.PicardEnterprise)
      {
        tempPowerRepairTime = enterprise.GetPowerRepairTime();
        tempSensorRepairTime = enterprise.GetSensorRepairTime();
      }
      if (player == Captain.BakMonarchy)
      {
        tempPowerRepairTime = monarchy.GetPowerRepairTime();
        tempSensorRepairTime = monarchy.GetSensorRepairTime();
      }
      if (player == Captain.RensalierSeleya)
      {
        tempPowerRepairTime = seleya.GetPowerRepairTime();
        tempSensorRepairTime = seleya.GetSensorRepairTime();
      }
      if (player == Captain.PicardSovereign)
      {
        tempPowerRepairTime = sovereign.GetPowerRepairTime();
        tempSensorRepairTime = sovereign.GetSensorRepairTime();
      }
      audio.SoundPlay(24, false);
      ScanShips(longRange);
      if (!scanShip)
      {
        screen = 23;
        audio.SpeechOpen("System\\Vessel_Nothing.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (tempPowerRepairTime == 0 && tempSensorRepairTime == 0 && scanShip)
      {
        OpenScreen(Screen.LongRangeSensors);
        item = 0;
        SpeakScreen();
      }
      if (tempPowerRepairTime != 0)
      {
        screen = Screen.Farpoint;
        audio.SpeechOpen("System\\Power_Off_Line.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (tempSensorRepairTime != 0)
      {
        screen = Screen.Farpoint;
        audio.SpeechOpen("System\\Sensors_Off_Line.wav");
        audio.SpeechPlay();
        while (audio.SpeechPlaying()) { Application.DoEvents(); }
      }
      if (tempPowerRepairTime > 0 || tempSensorRepairTime > 0 || !scanShip)
      {
        ExitScreen();
      }
    }
    #endregion
  }
}
