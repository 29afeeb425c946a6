/*
 * Declares the form's screen, sound and ship numbering, and announces by voice when a ship's warp
 * drive has been repaired. SpeakWarpRepairs takes a raw ship number that matches a Ships ordinal.
 * It picks the matching ship object and checks its warp repair time. Only when that time has
 * reached zero does it speak the ship's name and then play the shared warp-repaired clip through
 * the audio object. The call blocks until the clip ends while still pumping window messages, so
 * any speech the caller starts next follows it rather than cutting it off.
 */
using System.Windows.Forms;


namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		/// <summary>
		/// Nothing is pinned to 0 and every later member takes the next integer in order, so
		/// inserting or reordering members shifts the values of everything after the change.
		/// </summary>
		private enum Screen 
		{
			Nothing = 0,
			Autodestruct,
			Autopilot,
			Default,
			Deflector,
			End,
			Enemy,
			Error,
			Experience,
			 Course,
			Helm,
			Information,
			Intro,
			Impulse,
			LongRange,
			Main,
			Move,
			Moving,
			Ops,
			Phasers,
			Photons,
			Quantums,
			Quit,
			Report,
			     Restock,
			Settings,
			ShortRange,
			Starbase,
			Starship,
			Starsystem,
			Status,
			Tactical,
			Target,
			Vessel,
			Warp
			
		}
		/// <summary>
		/// Nothing is 0 and the rest are numbered implicitly in declaration order, so any code
		/// holding these as integers depends on this exact order.
		/// </summary>
		private enum Sound 
		{
			Nothing = 0,
			Alert,
			BorgCuttingBeam,
			BorgTractorBeam,
			Bridge,
			CardassianDisruptor,
			CardassianPhotons,
			Cloak,
			Computer1,
			Computer2,
			Computer3,
			Computer4,
			DfntPhaser,
			Dock,
			Explode,
			Fail,
			FedPhaser,
			FedPhotons,
			FedQuantums,
			Hale,
			KlingonDisruptor,
			KlingonPhotons,
			RomulanDisruptor,
			RomulanPhotons,
			Scan,
			Transport,
			Warp
		}
		/// <summary>
		/// The ordinals here are the ship numbers SpeakWarpRepairs compares against as plain ints.
		/// For example, Defiant is 5, Kraxon 14, Bortas 22 and Terix 34. Adding or moving a member
		/// changes those values and silently breaks the mapping, so new entries belong at the end.
		/// </summary>
		private enum Ships
		{
			Nothing = 0,
			Bajor,
			Earth,
			DS9,
			Mckinley,
			Defiant,
			Enterprise,
			Monarchy,
			Seleya,
			Sovereign,
			Borg,
			Cardassia,
			Cardassia1,
			Cardassia2,
			Kraxon,
			Prakesh,
			Ravinok,
			Reklar,
			Trager,
			Qonos,
			Qonos1,
			Qonos2,
			Bortas,
			Drovna,
			Quvat,
			Tohkaht,
			Vornak,
			Romulus,
			Romulus1,
			Romulus2,
			Deranas,
			Devoras,
			Goraxus,
			Kazara,
			Terix,
			CardassianSpace,
			FederationSpace,
			KlingonSpace,
			RomulanSpace
		}
	        
	/// <summary>
	/// Each branch tests one ship number and that ship's repair time, so at most one announcement
	/// plays per call. For ship 6 with Enterprise's warp repair time at 0, the name is spoken and
	/// then the clip plays. If that time is still 2, nothing happens. Numbers with no branch
	/// produce nothing: planets, homeworld entries such as 19 or 27, the space regions from 35 up,
	/// and 0.
	/// </summary>
	public void SpeakWarpRepairs(int ship)
	{
		//Starfleet
		if (ship == 5 && defiant.GetWarpRepairTime() == 0) 
		{
			// The name is spoken first, with false as the second argument, so the player hears
			// which ship before the repaired message.
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 6 && enterprise.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			// Application.DoEvents keeps the window responsive during the wait. Other event
			// handlers, including ones that start speech, can therefore run before this method
			// returns.
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 7 && monarchy.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 8 && seleya.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 9 && sovereign.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 10 && borg.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		//Cardassian Union
		if (ship == 14 && kraxon.GetWarpRepairTime() == 0) 
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 15 && prakesh.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 16 && ravinok.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 17 && reklar.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 18 && trager.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}		
		//Klingon Empire
		if (ship == 22 && bortas.GetWarpRepairTime() == 0) 
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 23 && drovna.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 24 && quvat.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 25 && tohkaht.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 26 && vornak.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		//Romulan Star Empire
		if (ship == 30 && deranas.GetWarpRepairTime() == 0) 
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 31 && devoras.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 32 && goraxus.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 33 && kazara.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
		if (ship == 34 && terix.GetWarpRepairTime() == 0)
		{
			SpeakName(ship, false);
			audio.SpeechOpen("System\\Warp_Repaired.wav");
			audio.SpeechPlay();
			while (audio.SpeechPlaying())
				Application.DoEvents();
		}
	}
	}
	}
