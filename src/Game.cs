/*
 * Runs the game's main window, which holds all game state as fields: one object per named vessel,
 * per-faction weapon, shield, power and warp values, counters, and one sensor flag per vessel.
 * Main builds the form, calls GameStartup, then enters the message loop, and disposes the form
 * once the window closes. Two one-second timers drive sound on the UI thread. IntroTimer plays a
 * fixed schedule of narrated clips, then stops itself and opens screen 8. BridgeTimer repeats a
 * 61-second cycle of panned bridge sounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace OBNERIX {
  public partial class Game : System.Windows.Forms.Form {
    #region Field Declarations

    #region Components

    /// <summary>
    /// Ticks once a second and advances bridgeTime. Nothing in this class enables it, so the bridge
    /// loop stays silent until other code turns it on.
    /// </summary>
    private System.Windows.Forms.Timer BridgeTimer;
    /// <summary>
    /// Ticks once a second until IntroTimer_Tick sets Enabled to false at tick 20.
    /// </summary>
    private System.Windows.Forms.Timer IntroTimer;
    /// <summary>
    /// Owns both timers because they are created with it, so disposing it in Dispose also disposes
    /// them.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #endregion Components

    #region Objects

    Calculation math = new Calculation();
    /// <summary>
    /// Shared by both timer handlers. The bridge loop uses sound slots 8, 9 and 19 through SoundPan
    /// and SoundPlay, and the intro uses the SpeechOpen and SpeechPlay pair.
    /// </summary>
    Audio audio = new Audio();
    Federation bajor = new Federation();
    Federation earth = new Federation();
    Federation ds9 = new Federation();
    Federation mckinley = new Federation();
    Defiant defiant = new Defiant();
    Federation enterprise = new Federation();
    Federation monarchy = new Federation();
    Federation seleya = new Federation();
    Federation sovereign = new Federation();
    Borg borg = new Borg();
    Cardassian cardassia = new Cardassian();
    Cardassian cardassia1 = new Cardassian();
    Cardassian cardassia2 = new Cardassian();
    Cardassian kraxon = new Cardassian();
    Cardassian prakesh = new Cardassian();
    Cardassian ravinok = new Cardassian();
    Cardassian reklar = new Cardassian();
    Cardassian trager = new Cardassian();
    Klingon qonos = new Klingon();
    Klingon qonos1 = new Klingon();
    Klingon qonos2 = new Klingon();
    Klingon bortas = new Klingon();
    Klingon drovna = new Klingon();
    Klingon quvat = new Klingon();
    Klingon tohkaht = new Klingon();
    Klingon vornak = new Klingon();
    Romulan romulus = new Romulan();
    Romulan romulus1 = new Romulan();
    Romulan romulus2 = new Romulan();
    Romulan deranas = new Romulan();
    Romulan devoras = new Romulan();
    Romulan goraxus = new Romulan();
    Romulan kazara = new Romulan();
    Romulan terix = new Romulan();

    #endregion Objects

    #region Variables

    int bridge = 1;
    /// <summary>
    /// Holds the current second within the bridge cycle. BridgeTimer_Tick resets it to 0 once it
    /// passes 60.
    /// </summary>
    int bridgeTime = 0;
    int cardassians = 0;
    int cubes = 0;
    int degrees = 1;
    bool demo = false;
    int demoTime = 0;
    int enemies = 0;
    int experience = 0;
    int item = 0;
    /// <summary>
    /// Counts intro ticks. It is never reset here, so each clip in the schedule plays only once.
    /// </summary>
    int introTime = 0;
    int menus = 1;
    int moves = 0;
    int player = 0;
    int klingons = 0;
    int romulans = 0;
    int screen = 0;
    int starships = 0;
    int status = 0;
    int weapon = 0;

    #region Vessel Characteristics

    int dftCloak = 0;
    float dftPhasers = 10000;
    int dftPhotons = 90;
    float dftPower = 10000;
    int dftQuantums = 60;
    float dftWarp = 10;

    float fedPhasers = 5000;
    int fedPhotons = 300;
    float fedPower = 5000;
    int fedQuantums = 150;
    float fedShields = 5000;
    float fedWarp = 10;
    int sbPhotons = 3000;
    float sbPower = 25000;
    int sbQuantums = 1500;
    float sbShields = 5000;

    float borgCuttingBeam = 25000;
    float borgPower = 250000;
    float borgShields = 250000;
    float borgWarp = 10;

    float cdnDisruptors = 3000;
    int cdnPhotons = 200;
    float cdnPower = 0;
    float cdnShields = 0;
    float cdnWarp = 10;
    int csbPhotons = 1000;
    float csbPower = 0;
    float csbShields = 0;

    float kgnDisruptors = 3000;
    int kgnPhotons = 250;
    float kgnPower = 0;
    float kgnShields = 0;
    float kgnWarp = 10;
    int ksbPhotons = 1250;
    float ksbPower = 0;
    float ksbShields = 0;

    float rmnDisruptors = 3000;
    int rmnPhotons = 300;
    float rmnPower = 0;
    float rmnShields = 0;
    float rmnWarp = 10;
    int rsbPhotons = 1500;
    float rsbPower = 0;
    float rsbShields = 0;

    /// <summary>
    /// The four impulse settings step up by 0.2, from 0.2 to 0.8.
    /// </summary>
    float impulse1 = .2f;
    float impulse2 = .4f;
    float impulse3 = .6f;
    float impulse4 = .8f;
    float longRange = 50;
    float shortRange = 10;
    float photonYield = 50;
    float quantumYield = 100;
    #endregion Vessel Characteristics

    #region Sensor Settings

    /// <summary>
    /// Every sensor flag starts false, so nothing is scanned until other code sets a flag.
    /// </summary>
    bool scanShip = false;
    bool scanEnemies = false;
    bool scanBajor = false;
    bool scanEarth = false;
    bool scanDS9 = false;
    bool scanMckinley = false;
    bool scanDefiant = false;
    bool scanEnterprise = false;
    bool scanMonarchy = false;
    bool scanSeleya = false;
    bool scanSovereign = false;
    bool scanBorg = false;
    bool scanCardassia = false;
    bool scanCardassia1 = false;
    bool scanCardassia2 = false;
    bool scanKraxon = false;
    bool scanPrakesh = false;
    bool scanRavinok = false;
    bool scanReklar = false;
    bool scanTrager = false;
    bool scanQonos = false;
    bool scanQonos1 = false;
    bool scanQonos2 = false;
    bool scanBortas = false;
    bool scanDrovna = false;
    bool scanQuvat = false;
    bool scanTohkaht = false;
    bool scanVornak = false;
    bool scanRomulus = false;
    bool scanRomulus1 = false;
    bool scanRomulus2 = false;
    bool scanDeranas = false;
    bool scanDevoras = false;
    bool scanGoraxus = false;
    bool scanKazara = false;
    bool scanTerix = false;
    #endregion Sensor Settings

    #endregion Variables
    #endregion Field Declarations

    #region Constructors

    /// <summary>
    /// Get the game going.
    /// </summary>
    public Game() {
      // Specifically for the constructor, to create the form, components, data, etc.
      InitializeComponent();
    }

    #endregion Constructors

    #region General Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // The components container is disposed only on an explicit Dispose, not during finalization,
      // when the timers may already have been collected.
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      // Always runs, whichever way Dispose was reached, so the form's own window resources are
      // freed as well.
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.BridgeTimer = new System.Windows.Forms.Timer(this.components);
      this.IntroTimer = new System.Windows.Forms.Timer(this.components);
      // 
      // BridgeTimer
      // 
      this.BridgeTimer.Interval = 1000;
      this.BridgeTimer.Tick += new System.EventHandler(this.BridgeTimer_Tick);
      // 
      // IntroTimer
      // 
      this.IntroTimer.Interval = 1000;
      this.IntroTimer.Tick += new System.EventHandler(this.IntroTimer_Tick);
      // 
      // Game
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(292, 273);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "Game";
      this.Text = "Final Conflict";

    }
    #endregion

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main() {
      // The using block disposes the form, and with it the timers, after Application.Run returns
      // when the window closes.
      using (Game cs = new Game()) {
        // GameStartup runs before the message loop starts, and Timer ticks are only delivered
        // through that loop, so no tick can fire during startup.
        cs.GameStartup();
        Application.Run(cs);
      }
    }

    #endregion General Methods

    #region Events

    /// <summary>
    /// Each tick plays at most one sound, because every checked value of bridgeTime is distinct.
    /// Sound 8 plays at 10, 20, 30 and 40 with pans -2500, 2500, -7500 and 7500. Sound 9 plays at
    /// 15, 25, 35, 45 and 55, ending centred. Sound 19 plays centred at 50.
    /// </summary>
    void BridgeTimer_Tick(object sender, System.EventArgs e) {
      bridgeTime++;
      // Each pan is set before its play call, so the sound starts at the new position.
      if (bridgeTime == 10) {
        audio.SoundPan(8, -2500);
        audio.SoundPlay(8, false);
      }
      if (bridgeTime == 20) {
        audio.SoundPan(8, 2500);
        audio.SoundPlay(8, false);
      }
      if (bridgeTime == 30) {
        audio.SoundPan(8, -7500);
        audio.SoundPlay(8, false);
      }
      if (bridgeTime == 40) {
        audio.SoundPan(8, 7500);
        audio.SoundPlay(8, false);
      }
      if (bridgeTime == 15) {
        audio.SoundPan(9, 7500);
        audio.SoundPlay(9, false);
      }
      if (bridgeTime == 25) {
        audio.SoundPan(9, -7500);
        audio.SoundPlay(9, false);
      }
      if (bridgeTime == 35) {
        audio.SoundPan(9, -2500);
        audio.SoundPlay(9, false);
      }
      if (bridgeTime == 45) {
        audio.SoundPan(9, 2500);
        audio.SoundPlay(9, false);
      }
      if (bridgeTime == 55) {
        audio.SoundPan(9, 0);
        audio.SoundPlay(9, false);
      }
      if (bridgeTime == 50) {
        audio.SoundPan(19, 0);
        audio.SoundPlay(19, false);
      }
      // The tick that raises the count to 61 resets it to 0, and the next tick makes it 1, so the
      // cycle repeats every 61 ticks. For example, sound 8 plays again 61 seconds after it first
      // plays at count 10.
      if (bridgeTime > 60) {
        bridgeTime = 0;
      }
    }

    void IntroTimer_Tick(object sender, System.EventArgs e) {
      introTime++;
      // The clips start at seconds 3, 5, 8, 11 and 14. Each one is opened immediately before it
      // plays. The paths are relative, so they resolve against the process working directory.
      if (introTime == 3) {
        audio.SpeechOpen("System\\Intro_Star_Trek.wav");
        audio.SpeechPlay();
      }
      if (introTime == 5) {
        audio.SpeechOpen("System\\Intro_Title.wav");
        audio.SpeechPlay();
      }
      if (introTime == 8) {
        audio.SpeechOpen("System\\Intro_Version.wav");
        audio.SpeechPlay();
      }
      if (introTime == 11) {
        audio.SpeechOpen("System\\Intro_Author.wav");
        audio.SpeechPlay();
      }
      if (introTime == 14) {
        audio.SpeechOpen("System\\Intro_Trade_Marks.wav");
        audio.SpeechPlay();
      }
      // Disabling the timer first stops further ticks, so OpenScreen(8) is called only once.
      if (introTime == 20) {
        IntroTimer.Enabled = false;
        OpenScreen(8);
      }
    }

    #endregion Events
  }
}
