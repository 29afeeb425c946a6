/*
 * Runs the per-pass behaviour of four computer-controlled ships of the Game form. Each method
 * handles one ship field (kraxon, prakesh, ravinok, reklar) and its own index (14 to 17), and
 * otherwise follows the same steps. It picks an enemy, positions the weapon sounds, recharges
 * disruptors or shields from power, then either attacks or retreats, and finally seeks resupply
 * from cardassia1 or cardassia2 when photons run low. The steps run in order on shared Game fields
 * (audio, math, the cdn maxima, shortRange, defiant), so later steps can replace the course and
 * warp set by earlier ones. Every sound and speech clip is waited out with Application.DoEvents,
 * so each call blocks until its audio finishes.
 */
using Microsoft.DirectX.DirectSound;
using System.Threading;
using System.Windows.Forms;

namespace OBNERIX
{   
    public partial class Game : Form
    {        
        // Cardassian - Gul Kraxon
        public void UpdateKraxon()
        {
            // The whole pass runs only while this ship is alive and starships is nonzero;
            // otherwise the call does nothing. Course and warp persist between calls through the
            // kraxon object, while every local here is rebuilt on each call.
            if (kraxon.GetKilled() == false && starships != 0)
            {
                // attack starts true, so any target other than index 5 is always attacked once the
                // attack block is entered; only the cloak test below can clear it.
                bool attack=true; 
                float power=0, damage, disruptors, shields, shipX, shipZ, targetX, targetZ, targetCourse, cTo, distance; 
                int photons=0;
                // from is this ship's own index, passed to SelectEnemyTarget and to SpeakName; the
                // other three methods use 15, 16 and 17.
                int from = 14, to;                
                // to indexes the chosen enemy for every GetXState, GetZState, GetCourseState,
                // GetWarpState and GetKilledState call. The retreat and resupply sections later
                // reassign it to 38, 12 or 13, so its meaning changes partway through the method.
                to = SelectEnemyTarget(from);              
                float warp=0; 
                shipX = kraxon.GetX();
                shipZ = kraxon.GetZ();
                targetX = GetXState(to);
                targetZ = GetZState(to);
                targetCourse = GetCourseState(to);
                // This bearing runs from the target toward this ship, the reverse of the steering
                // bearing computed in the attack block. It is used only to place the weapon sounds
                // as heard from the target's side.
                cTo = math.Direction(targetX, targetZ, shipX, shipZ);
                // Distance is taken in the X–Z plane, with both Y arguments passed as 0. Every
                // shortRange test up to the resupply block compares against this value.
                distance = math.Distance(shipX, 0, shipZ, targetX, 0, targetZ);
                // Set sound positioning
                audio.SoundPosition(5, targetCourse, cTo, 0);
                // Buffers 5 and 6 are the ones played when disruptors and photons fire below. They
                // are positioned here, before any firing, from the target's course and the bearing
                // computed above.
                audio.SoundPosition(6, targetCourse, cTo, 0);
                // Re-charge energy weapons
                if (kraxon.GetDisruptors() < cdnDisruptors && kraxon.GetDisruptorRepairTime() == 0 && kraxon.GetPower() == cdnPower && kraxon.GetPowerRepairTime() == 0 && kraxon.GetShields() == cdnShields)
                {
                    // The full deficit is paid one-for-one from power. For example, if
                    // cdnDisruptors were 5000 and the bank held 3000, 2000 would leave power and
                    // enter the bank. This block needs shields at cdnShields and the shield block
                    // needs them below it, so at most one recharge runs per pass.
                    disruptors = cdnDisruptors - kraxon.GetDisruptors(); 
                    kraxon.SubtractPower(disruptors); 
                    kraxon.AddDisruptors(disruptors);
                }
                // Re-charge shields                
                if (kraxon.GetPower() == cdnPower && kraxon.GetPowerRepairTime() == 0 && kraxon.GetShields() < cdnShields && kraxon.GetShieldRepairTime() == 0)
                {
                    // Shields are topped up the same way, with power charged for the whole gap.
                    // Both recharges need power exactly at cdnPower, so once one has run neither
                    // can run again until power is back at the maximum. Within this method, only
                    // the resupply transfer restores it.
                    shields = cdnShields - kraxon.GetShields(); 
                    kraxon.SubtractPower(shields); 
                    kraxon.AddShields(shields);
                }
                // Attack                
                if (kraxon.GetDisruptorRepairTime() == 0 && kraxon.GetLauncherRepairTime() == 0 && kraxon.GetPowerRepairTime() == 0 && kraxon.GetSensorRepairTime() == 0 && kraxon.GetShields() > 2000 && kraxon.GetShieldRepairTime() == 0)
                {
                    // Steering needs the opposite bearing, from ship to target, so cTo is
                    // recomputed and the sound bearing is overwritten.
                    cTo = math.Direction(shipX, shipZ, targetX, targetZ); 
                    kraxon.SetCourse(cTo); 
                    // Beyond shortRange the ship closes at cdnWarp. Inside it, the ship takes the
                    // target's own warp so it keeps pace instead of overshooting. At exactly
                    // shortRange, or with warp under repair, neither branch sets warp and the
                    // previous value stays.
                    if (distance > shortRange && kraxon.GetWarpRepairTime() == 0)
                    {
                        warp = cdnWarp; 
                        kraxon.SetWarp(warp);
                    }
                    if (distance < shortRange && kraxon.GetWarpRepairTime() == 0)
                    {
                        warp = GetWarpState(to); 
                        kraxon.SetWarp(warp);
                    }
                    // Index 5 is tied to the defiant's cloak. While cloaked, attack is cleared, so
                    // the ship still steers and matches speed but sounds no alert and fires
                    // nothing.
                    if (to == 5 && defiant.GetCloak() == false)
                    {
                        attack = true;
                    }
                    if (to == 5 && defiant.GetCloak() == true)
                    {
                        attack = false;
                    }
                    // Sound the alert
                    if (attack == true && distance < shortRange)
                    {
                        // Each clip is followed by a busy-wait that pumps window messages with
                        // Application.DoEvents. This keeps the form responsive while the method
                        // blocks until the clip ends, which is what makes the alert, speech and
                        // weapon sounds play strictly one after another.
                        audio.SoundPlay(1, false); 
                        while (audio.SoundPlaying(1) == true) 
                        {
                            Application.DoEvents(); 
                        }
                    }
                    if (attack == true && distance < shortRange)
                    {
                        // The announcement order is this ship's name, then the attacking clip,
                        // then the target's name.
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Status_Attacking.wav"); 
                        audio.SpeechPlay(); 
                        while (audio.SpeechPlaying() == true) 
                        {
                            Application.DoEvents(); 
                        }
                        SpeakName(to, false);
                    }
                    // Fire disruptors                    
                    if (attack == true && distance < shortRange && kraxon.GetDisruptors() == cdnDisruptors && GetKilledState(to) == false)
                    {
                        // Disruptors fire only from a bank that is exactly full (cdnDisruptors)
                        // and at a target not yet killed. After a shot, the recharge step at the
                        // top of a later pass must refill the bank before the next shot.
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Firing_Disruptors.wav"); 
                        audio.SpeechPlay(); 
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents(); 
                        }
                        audio.SoundPlay(5, false); 
                        while (audio.SoundPlaying(5) == true) 
                        {
                            Application.DoEvents(); 
                        }
                        // The pause follows the weapon sound and comes just before damage is drawn
                        // and applied.
                        Thread.Sleep(10); 
                        // Damage is a random amount from 1000 up to cdnDisruptors, cast to int for
                        // RandomNumber. The same amount is drained from the bank and passed to
                        // AttackFederationVessel, so a bigger hit costs more power to recharge.
                        damage = math.RandomNumber(1000, (int)cdnDisruptors); 
                        kraxon.SubtractDisruptors(damage); 
                        AttackFederationVessel(to, damage);
                    }
                    // Fire photons                    
                    if (attack == true && distance < shortRange && kraxon.GetPhotons() > 60 && GetKilledState(to) == false)
                    {
                        // The killed state is read again here, so a target reported killed after
                        // the disruptor hit is not fired on. Otherwise both weapons may fire in
                        // the same pass.
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Firing_Photons.wav"); 
                        audio.SpeechPlay(); 
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents(); 
                        }
                        audio.SoundPlay(6, false); 
                        while (audio.SoundPlaying(6) == true)
                        {
                            Application.DoEvents(); 
                        }
                        // With a draw of 40, for example, 40 rounds are removed and damage is 40 *
                        // photonYield. Since more than 60 rounds were held and the draw is at most
                        // 60, the store stays above zero after firing.
                        photons = math.RandomNumber(30, 60); 
                        damage = photons * photonYield; 
                        kraxon.SubtractPhotons(photons); 
                        AttackFederationVessel(to, damage);
                    }
                }
                // Out of warp power / disruptors damaged / launchers damaged / sensors damaged / shields <= 2000
                if (kraxon.GetPowerRepairTime() == 0 && kraxon.GetDisruptorRepairTime() != 0 || kraxon.GetPowerRepairTime() == 0 && kraxon.GetLauncherRepairTime() != 0 || kraxon.GetPowerRepairTime() == 0 && kraxon.GetSensorRepairTime() != 0 || kraxon.GetPowerRepairTime() == 0 && kraxon.GetShields() <= 2000 || kraxon.GetPowerRepairTime() == 0 && kraxon.GetShieldRepairTime() != 0)
                {
                    // This section needs power working plus a disruptor, launcher, sensor or
                    // shield repair, or shields at 2000 or less. That makes it exclusive with the
                    // attack block. With power under repair neither block runs, and the ship keeps
                    // its last course and warp. The retreat is spoken only within shortRange of
                    // the enemy.
                    if (distance < shortRange)
                    {
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Status_Retreating.wav"); 
                        audio.SpeechPlay(); 
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents(); 
                        }
                    }
                    // Index 38 is the retreat destination, read through the same state accessors
                    // as an enemy. shipX and shipZ are still the positions read at the start of
                    // the pass.
                    to = 38; 
                    targetX = GetXState(to); 
                    targetZ = GetZState(to); 
                    cTo = math.Direction(shipX, shipZ, targetX, targetZ); 
                    kraxon.SetCourse(cTo);
                    // With warp under repair the ship falls back to impulse4; otherwise it flees
                    // at cdnWarp.
                    if (kraxon.GetPowerRepairTime() == 0 && kraxon.GetWarpRepairTime() != 0)
                    {
                        kraxon.SetWarp(impulse4);
                    }
                    if (kraxon.GetPowerRepairTime() == 0 && kraxon.GetWarpRepairTime() == 0)
                    {
                        kraxon.SetWarp(cdnWarp);
                    }
                }

                // Re-charge photons conserving energy                
                if (kraxon.GetPhotons() < 60 && cardassia1.GetKilled() == false || kraxon.GetPhotons() < 60 && cardassia2.GetKilled() == false) // If photons < 60 and ship not killed                
                {
                    // This runs after attack and retreat, so any course or warp it sets replaces
                    // theirs for this pass. It looks for the nearer surviving supply ship, at
                    // index 12 (cardassia1) or 13 (cardassia2).
                    float cardassia1X = cardassia1.GetX();
                    float cardassia1Z = cardassia1.GetZ();
                    float cardassia2X = cardassia2.GetX();
                    float cardassia2Z = cardassia2.GetZ();
                    float cardassia1Dist = math.Distance(shipX, 0, shipZ, cardassia1X, 0, cardassia1Z);
                    float cardassia2Dist = math.Distance(shipX, 0, shipZ, cardassia2X, 0, cardassia2Z);
                    // cardassia1 is taken when it is nearer and alive, or when cardassia2 is dead.
                    // The second test runs afterwards and can override it, taking cardassia2 when
                    // that one is nearer and alive or cardassia1 is dead. Either way, distance now
                    // measures the gap to the chosen supply ship.
                    if (cardassia1Dist < cardassia2Dist && cardassia1.GetKilled() == false || cardassia2.GetKilled() == true)
                    {
                        distance = cardassia1Dist; 
                        to = 12; 
                        cTo = math.Direction(shipX, shipZ, cardassia1X, cardassia1Z); 
                        kraxon.SetCourse(cTo);
                    }
                    if (cardassia2Dist < cardassia1Dist && cardassia2.GetKilled() == false || cardassia1.GetKilled() == true)
                    {
                        distance = cardassia2Dist; 
                        to = 13; 
                        cTo = math.Direction(shipX, shipZ, cardassia2X, cardassia2Z); 
                        kraxon.SetCourse(cTo);
                    }
                    // Far from the supply ship, and with power and warp working, the ship travels
                    // at cdnWarp.
                    if (distance > shortRange && kraxon.GetPowerRepairTime() == 0 && kraxon.GetWarpRepairTime() == 0)
                    {
                        kraxon.SetWarp(cdnWarp);
                    }
                    if (distance < shortRange && distance >= 1)
                    {
                        // Inside shortRange, warp becomes distance minus 0.5, so the ship slows as
                        // it closes: at 4.0 it runs at 3.5, and at 1.5 at 1.0. Below 1 this branch
                        // stops and the transfer below takes over.
                        warp = distance - 0.5f; 
                        kraxon.SetWarp(warp);
                    }
                    // The deficits against the Cardassian maxima are what the supply ship gives up
                    // and this ship gains.
                    power = cdnPower - kraxon.GetPower(); 
                    disruptors = cdnDisruptors - kraxon.GetDisruptors(); 
                    photons = cdnPhotons - kraxon.GetPhotons();
                    if (to == 12 && distance < 1)
                    {
                        // The supply ship pays both the power and the disruptor deficits out of
                        // its power, since disruptors are charged from power. The photon deficit
                        // comes from its own store; for example, if cdnPhotons were 100 and this
                        // ship held 40, the supply ship would lose 60.
                        cardassia1.SubtractPower(power);
                        cardassia1.SubtractPower(disruptors);
                        cardassia1.SubtractPhotons(photons);
                    }
                    if (to == 13 && distance < 1)
                    {
                        cardassia2.SubtractPower(power);
                        cardassia2.SubtractPower(disruptors);
                        cardassia2.SubtractPhotons(photons);
                    }
                    if (distance < 1)
                    {
                        // Within 1 unit, the ship is raised to cdnPower, cdnDisruptors and
                        // cdnPhotons in one step and stopped with warp 0. Shields are not touched
                        // here, but with power full again the shield recharge can run on the next
                        // pass if shields are not under repair.
                        kraxon.AddPower(power); 
                        kraxon.AddDisruptors(disruptors); 
                        kraxon.AddPhotons(photons); 
                        kraxon.SetWarp(0);
                    }
                }
            }
        }
        // Gul Kraxon end

        // Cardassian - Gul Prakesh start
        public void UpdatePrakesh()
        {
            // This is the same decision pass as UpdateKraxon, reading and writing prakesh instead;
            // only the ship field and the self index differ.
            if (prakesh.GetKilled() == false && starships != 0)
            {
                bool attack = true;
                float power = 0, damage, disruptors, shields, shipX, shipZ, targetX, targetZ, targetCourse, cTo, distance;
                int photons = 0;
                // Index 15 identifies this ship to SelectEnemyTarget and SpeakName, so the enemy
                // picked here can differ from the one picked by the other three ships.
                int from = 15, to;
                to = SelectEnemyTarget(from);
                float warp = 0;
                shipX = prakesh.GetX();
                shipZ = prakesh.GetZ();
                targetX = GetXState(to);
                targetZ = GetZState(to);
                targetCourse = GetCourseState(to);
                cTo = math.Direction(targetX, targetZ, shipX, shipZ);
                // This planar distance to the enemy drives the recharge-independent choices below:
                // chase, pace, alert and fire.
                distance = math.Distance(shipX, 0, shipZ, targetX, 0, targetZ);
                // Set sound positioning
                audio.SoundPosition(5, targetCourse, cTo, 0);
                // All four methods share buffers 5 and 6, so each repositions them at the start of
                // its own pass, before it can fire.
                audio.SoundPosition(6, targetCourse, cTo, 0);
                // Re-charge energy weapons
                if (prakesh.GetDisruptors() < cdnDisruptors && prakesh.GetDisruptorRepairTime() == 0 && prakesh.GetPower() == cdnPower && prakesh.GetPowerRepairTime() == 0 && prakesh.GetShields() == cdnShields)
                {
                    // The recharge runs only with the disruptor bank short, disruptors and power
                    // working, power exactly at cdnPower and shields full. The cost equals the
                    // amount restored.
                    disruptors = cdnDisruptors - prakesh.GetDisruptors();
                    prakesh.SubtractPower(disruptors);
                    prakesh.AddDisruptors(disruptors);
                }
                // Re-charge shields
                if (prakesh.GetPower() == cdnPower && prakesh.GetPowerRepairTime() == 0 && prakesh.GetShields() < cdnShields && prakesh.GetShieldRepairTime() == 0)
                {
                    shields = cdnShields - prakesh.GetShields();
                    prakesh.SubtractPower(shields);
                    prakesh.AddShields(shields);
                }
                // Attack
                if (prakesh.GetDisruptorRepairTime() == 0 && prakesh.GetLauncherRepairTime() == 0 && prakesh.GetPowerRepairTime() == 0 && prakesh.GetSensorRepairTime() == 0 && prakesh.GetShields() > 2000 && prakesh.GetShieldRepairTime() == 0)
                {
                    // The bearing is reversed from the sound bearing so the ship heads at the
                    // target.
                    cTo = math.Direction(shipX, shipZ, targetX, targetZ);
                    prakesh.SetCourse(cTo);
                    if (distance > shortRange && prakesh.GetWarpRepairTime() == 0)
                    {
                        warp = cdnWarp;
                        prakesh.SetWarp(warp);
                    }
                    if (distance < shortRange && prakesh.GetWarpRepairTime() == 0)
                    {
                        // Within shortRange the ship copies the target's warp; the chase warp
                        // cdnWarp applies only beyond it.
                        warp = GetWarpState(to);
                        prakesh.SetWarp(warp);
                    }
                    if (to == 5 && defiant.GetCloak() == false)
                    {
                        attack = true;
                    }
                    if (to == 5 && defiant.GetCloak() == true)
                    {
                        // A cloaked defiant still draws pursuit but no fire, because every alert
                        // and weapon branch below requires attack to be true.
                        attack = false;
                    }
                    // Sound the alert
                    if (attack == true && distance < shortRange)
                    {
                        // Alert sound 1 is waited out with DoEvents before the spoken announcement
                        // starts.
                        audio.SoundPlay(1, false);
                        while (audio.SoundPlaying(1) == true)
                        {
                            Application.DoEvents();
                        }
                    }
                    if (attack == true && distance < shortRange)
                    {
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Status_Attacking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                        SpeakName(to, false);
                    }
                    // Fire disruptors
                    if (attack == true && distance < shortRange && prakesh.GetDisruptors() == cdnDisruptors && GetKilledState(to) == false)
                    {
                        // The disruptor branch requires a full bank, so a ship that fired last
                        // pass waits for the recharge step first.
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Firing_Disruptors.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(5, false);
                        while (audio.SoundPlaying(5) == true)
                        {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);
                        // Damage lies between 1000 and cdnDisruptors and leaves the bank lowered
                        // by the same amount.
                        damage = math.RandomNumber(1000, (int)cdnDisruptors);
                        prakesh.SubtractDisruptors(damage);
                        AttackFederationVessel(to, damage);
                    }
                    // Fire photons
                    if (attack == true && distance < shortRange && prakesh.GetPhotons() > 60 && GetKilledState(to) == false)
                    {
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Firing_Photons.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(6, false);
                        while (audio.SoundPlaying(6) == true)
                        {
                            Application.DoEvents();
                        }
                        // Rounds used are between 30 and 60, each worth photonYield damage.
                        photons = math.RandomNumber(30, 60);
                        damage = photons * photonYield;
                        prakesh.SubtractPhotons(photons);
                        AttackFederationVessel(to, damage);
                    }
                }
                // Out of warp power / disruptors damaged / launchers damaged / sensors damaged / shields <= 2000
                if (prakesh.GetPowerRepairTime() == 0 && prakesh.GetDisruptorRepairTime() != 0 || prakesh.GetPowerRepairTime() == 0 && prakesh.GetLauncherRepairTime() != 0 || prakesh.GetPowerRepairTime() == 0 && prakesh.GetSensorRepairTime() != 0 || prakesh.GetPowerRepairTime() == 0 && prakesh.GetShields() <= 2000 || prakesh.GetPowerRepairTime() == 0 && prakesh.GetShieldRepairTime() != 0)
                {
                    // The retreat clip is spoken only while the enemy is within shortRange. Beyond
                    // it, the ship turns away silently.
                    if (distance < shortRange)
                    {
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Status_Retreating.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                    }
                    // Retargeting to index 38 replaces the enemy coordinates with the
                    // destination's, but the ship's own position is unchanged.
                    to = 38;
                    targetX = GetXState(to);
                    targetZ = GetZState(to);
                    cTo = math.Direction(shipX, shipZ, targetX, targetZ);
                    prakesh.SetCourse(cTo);
                    if (prakesh.GetPowerRepairTime() == 0 && prakesh.GetWarpRepairTime() != 0)
                    {
                        // impulse4 is used only when warp is under repair; the outer condition
                        // already guarantees power is working.
                        prakesh.SetWarp(impulse4);
                    }
                    if (prakesh.GetPowerRepairTime() == 0 && prakesh.GetWarpRepairTime() == 0)
                    {
                        prakesh.SetWarp(cdnWarp);
                    }
                }
                // Re-charge photons conserving energy
                if (prakesh.GetPhotons() < 60 && cardassia1.GetKilled() == false || prakesh.GetPhotons() < 60 && cardassia2.GetKilled() == false) // If photons < 60 and ship not killed                
                {
                    float cardassia1X = cardassia1.GetX();
                    float cardassia1Z = cardassia1.GetZ();
                    float cardassia2X = cardassia2.GetX();
                    float cardassia2Z = cardassia2.GetZ();
                    float cardassia1Dist = math.Distance(shipX, 0, shipZ, cardassia1X, 0, cardassia1Z);
                    float cardassia2Dist = math.Distance(shipX, 0, shipZ, cardassia2X, 0, cardassia2Z);
                    // Base selection prefers the nearer living supply ship. A dead one is never
                    // chosen while the other lives, because the "other is dead" clause overrides
                    // the distance test.
                    if (cardassia1Dist < cardassia2Dist && cardassia1.GetKilled() == false || cardassia2.GetKilled() == true)
                    {
                        distance = cardassia1Dist;
                        to = 12;
                        cTo = math.Direction(shipX, shipZ, cardassia1X, cardassia1Z);
                        prakesh.SetCourse(cTo);
                    }
                    if (cardassia2Dist < cardassia1Dist && cardassia2.GetKilled() == false || cardassia1.GetKilled() == true)
                    {
                        distance = cardassia2Dist;
                        to = 13;
                        cTo = math.Direction(shipX, shipZ, cardassia2X, cardassia2Z);
                        prakesh.SetCourse(cTo);
                    }
                    if (distance > shortRange && prakesh.GetPowerRepairTime() == 0 && prakesh.GetWarpRepairTime() == 0)
                    {
                        prakesh.SetWarp(cdnWarp);
                    }
                    if (distance < shortRange && distance >= 1)
                    {
                        // The approach warp shrinks with the gap, so the ship ends up within 1
                        // unit instead of passing the supply ship.
                        warp = distance - 0.5f;
                        prakesh.SetWarp(warp);
                    }
                    power = cdnPower - prakesh.GetPower();
                    disruptors = cdnDisruptors - prakesh.GetDisruptors();
                    photons = cdnPhotons - prakesh.GetPhotons();
                    if (to == 12 && distance < 1)
                    {
                        cardassia1.SubtractPower(power);
                        // The disruptor deficit is charged to the supply ship's power, not to any
                        // disruptor store.
                        cardassia1.SubtractPower(disruptors);
                        cardassia1.SubtractPhotons(photons);
                    }
                    if (to == 13 && distance < 1)
                    {
                        cardassia2.SubtractPower(power);
                        cardassia2.SubtractPower(disruptors);
                        cardassia2.SubtractPhotons(photons);
                    }
                    if (distance < 1)
                    {
                        // The refill completes in the pass in which distance first drops below 1,
                        // and warp 0 holds the ship there.
                        prakesh.AddPower(power);
                        prakesh.AddDisruptors(disruptors);
                        prakesh.AddPhotons(photons);
                        prakesh.SetWarp(0);
                    }
                }
            }
        }
        // Gul Prakesh end

        // Cardassian - Gul Ravinok start
        public void UpdateRavinok()
        {
            // This repeats the pass of UpdateKraxon for ravinok, identified as index 16.
            if (ravinok.GetKilled() == false && starships != 0)
            {
                bool attack = true;
                float power = 0, damage, disruptors, shields, shipX, shipZ, targetX, targetZ, targetCourse, cTo, distance;
                int photons = 0;
                int from = 16, to;
                // The enemy index chosen here drives every state lookup until the retreat or
                // resupply section reassigns it.
                to = SelectEnemyTarget(from);
                float warp = 0;
                shipX = ravinok.GetX();
                shipZ = ravinok.GetZ();
                targetX = GetXState(to);
                targetZ = GetZState(to);
                targetCourse = GetCourseState(to);
                cTo = math.Direction(targetX, targetZ, shipX, shipZ);
                distance = math.Distance(shipX, 0, shipZ, targetX, 0, targetZ);
                // Set sound positioning
                audio.SoundPosition(5, targetCourse, cTo, 0);
                // Positioning uses the target's course and the target-to-ship bearing, so the
                // sound placement depends on where the target is facing.
                audio.SoundPosition(6, targetCourse, cTo, 0);
                // Re-charge energy weapons
                if (ravinok.GetDisruptors() < cdnDisruptors && ravinok.GetDisruptorRepairTime() == 0 && ravinok.GetPower() == cdnPower && ravinok.GetPowerRepairTime() == 0 && ravinok.GetShields() == cdnShields)
                {
                    // The disruptor top-up is charged one-for-one to power and can run only while
                    // shields are full.
                    disruptors = cdnDisruptors - ravinok.GetDisruptors();
                    ravinok.SubtractPower(disruptors);
                    ravinok.AddDisruptors(disruptors);
                }
                // Re-charge shields
                if (ravinok.GetPower() == cdnPower && ravinok.GetPowerRepairTime() == 0 && ravinok.GetShields() < cdnShields && ravinok.GetShieldRepairTime() == 0)
                {
                    // The shield top-up is charged to power and can run only while shields are
                    // below cdnShields and power is full.
                    shields = cdnShields - ravinok.GetShields();
                    ravinok.SubtractPower(shields);
                    ravinok.AddShields(shields);
                }
                // Attack
                if (ravinok.GetDisruptorRepairTime() == 0 && ravinok.GetLauncherRepairTime() == 0 && ravinok.GetPowerRepairTime() == 0 && ravinok.GetSensorRepairTime() == 0 && ravinok.GetShields() > 2000 && ravinok.GetShieldRepairTime() == 0)
                {
                    // Course is set toward the enemy only when every combat system is working and
                    // shields exceed 2000.
                    cTo = math.Direction(shipX, shipZ, targetX, targetZ);
                    ravinok.SetCourse(cTo);
                    if (distance > shortRange && ravinok.GetWarpRepairTime() == 0)
                    {
                        warp = cdnWarp;
                        ravinok.SetWarp(warp);
                    }
                    if (distance < shortRange && ravinok.GetWarpRepairTime() == 0)
                    {
                        // Matching the target's warp inside shortRange keeps the distance roughly
                        // steady while the weapons fire.
                        warp = GetWarpState(to);
                        ravinok.SetWarp(warp);
                    }
                    if (to == 5 && defiant.GetCloak() == false)
                    {                        
						attack = true;
                    }
                    if (to == 5 && defiant.GetCloak() == true)
                    {
                        // Index 5 cloaked clears attack; no other target index changes the flag.
                        attack = false;
                    }
                    // Sound the alert
                    if (attack == true && distance < shortRange)
                    {
                        // The blocking waits make this method's duration depend on clip lengths.
                        audio.SoundPlay(1, false);
                        while (audio.SoundPlaying(1) == true)
                        {
                            Application.DoEvents();
                        }
                    }
                    if (attack == true && distance < shortRange)
                    {
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Status_Attacking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                        SpeakName(to, false);
                    }
                    // Fire disruptors
                    if (attack == true && distance < shortRange && ravinok.GetDisruptors() == cdnDisruptors && GetKilledState(to) == false)
                    {
                        // Firing needs a full disruptor bank and a living target.
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Firing_Disruptors.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(5, false);
                        while (audio.SoundPlaying(5) == true)
                        {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);
                        // The random hit is drained from the bank and passed on as damage.
                        damage = math.RandomNumber(1000, (int)cdnDisruptors);
                        ravinok.SubtractDisruptors(damage);
                        AttackFederationVessel(to, damage);
                    }
                    // Fire photons
                    if (attack == true && distance < shortRange && ravinok.GetPhotons() > 60 && GetKilledState(to) == false)
                    {
                        // Photons need more than 60 rounds and a target still alive after any
                        // disruptor hit.
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Firing_Photons.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(6, false);
                        while (audio.SoundPlaying(6) == true)
                        {
                            Application.DoEvents();
                        }
                        photons = math.RandomNumber(30, 60);
                        damage = photons * photonYield;
                        ravinok.SubtractPhotons(photons);
                        AttackFederationVessel(to, damage);
                    }
                }
                // Out of warp power / disruptors damaged / launchers damaged / sensors damaged / shields <= 2000
                if (ravinok.GetPowerRepairTime() == 0 && ravinok.GetDisruptorRepairTime() != 0 || ravinok.GetPowerRepairTime() == 0 && ravinok.GetLauncherRepairTime() != 0 || ravinok.GetPowerRepairTime() == 0 && ravinok.GetSensorRepairTime() != 0 || ravinok.GetPowerRepairTime() == 0 && ravinok.GetShields() <= 2000 || ravinok.GetPowerRepairTime() == 0 && ravinok.GetShieldRepairTime() != 0)
                {
                    // The retreat is entered when power works but another combat system is under
                    // repair or shields are 2000 or less.
                    if (distance < shortRange)
                    {
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Status_Retreating.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                    }
                    to = 38;
                    targetX = GetXState(to);
                    targetZ = GetZState(to);
                    cTo = math.Direction(shipX, shipZ, targetX, targetZ);
                    ravinok.SetCourse(cTo);
                    // Power is already known to be working here, so only the warp repair state
                    // picks impulse4 or cdnWarp.
                    if (ravinok.GetPowerRepairTime() == 0 && ravinok.GetWarpRepairTime() != 0)
                    {
                        ravinok.SetWarp(impulse4);
                    }
                    if (ravinok.GetPowerRepairTime() == 0 && ravinok.GetWarpRepairTime() == 0)
                    {
                        ravinok.SetWarp(cdnWarp);
                    }
                }
                // Re-charge photons conserving energy
                if (ravinok.GetPhotons() < 60 && cardassia1.GetKilled() == false || ravinok.GetPhotons() < 60 && cardassia2.GetKilled() == false) // If photons < 60 and ship not killed                
                {
                    float cardassia1X = cardassia1.GetX();
                    float cardassia1Z = cardassia1.GetZ();
                    float cardassia2X = cardassia2.GetX();
                    float cardassia2Z = cardassia2.GetZ();
                    float cardassia1Dist = math.Distance(shipX, 0, shipZ, cardassia1X, 0, cardassia1Z);
                    float cardassia2Dist = math.Distance(shipX, 0, shipZ, cardassia2X, 0, cardassia2Z);
                    // Of the two supply ships, the nearer living one wins; the second test can
                    // replace the first one's choice.
                    if (cardassia1Dist < cardassia2Dist && cardassia1.GetKilled() == false || cardassia2.GetKilled() == true)
                    {
                        distance = cardassia1Dist;
                        to = 12;
                        cTo = math.Direction(shipX, shipZ, cardassia1X, cardassia1Z);
                        ravinok.SetCourse(cTo);
                    }
                    if (cardassia2Dist < cardassia1Dist && cardassia2.GetKilled() == false || cardassia1.GetKilled() == true)
                    {
                        distance = cardassia2Dist;
                        to = 13;
                        cTo = math.Direction(shipX, shipZ, cardassia2X, cardassia2Z);
                        ravinok.SetCourse(cTo);
                    }
                    if (distance > shortRange && ravinok.GetPowerRepairTime() == 0 && ravinok.GetWarpRepairTime() == 0)
                    {
                        ravinok.SetWarp(cdnWarp);
                    }
                    if (distance < shortRange && distance >= 1)
                    {
                        // For example, at a distance of 2.5 the approach warp is 2.0.
                        warp = distance - 0.5f;
                        ravinok.SetWarp(warp);
                    }
                    power = cdnPower - ravinok.GetPower();
                    disruptors = cdnDisruptors - ravinok.GetDisruptors();
                    photons = cdnPhotons - ravinok.GetPhotons();
                    if (to == 12 && distance < 1)
                    {
                        cardassia1.SubtractPower(power);
                        // The supply ship loses the power and disruptor deficits from its power
                        // and the photon deficit from its photons.
                        cardassia1.SubtractPower(disruptors);
                        cardassia1.SubtractPhotons(photons);
                    }
                    if (to == 13 && distance < 1)
                    {
                        cardassia2.SubtractPower(power);
                        cardassia2.SubtractPower(disruptors);
                        cardassia2.SubtractPhotons(photons);
                    }
                    if (distance < 1)
                    {
                        // This ship gains exactly those deficits, reaching the Cardassian maxima,
                        // and halts.
                        ravinok.AddPower(power);
                        ravinok.AddDisruptors(disruptors);
                        ravinok.AddPhotons(photons);
                        ravinok.SetWarp(0);
                    }
                }
            }
        }
        // Gul Ravinok end

        // Cardassian - Gul Reklar start
        public void UpdateReklar()
        {
            // This is the same pass once more for reklar, index 17, running only while reklar is
            // alive and starships is nonzero.
            if (reklar.GetKilled() == false && starships != 0)
            {
                bool attack = true;
                float power = 0, damage, disruptors, shields, shipX, shipZ, targetX, targetZ, targetCourse, cTo, distance;
                int photons = 0;
                int from = 17, to;
                to = SelectEnemyTarget(from);
                float warp = 0;
                shipX = reklar.GetX();
                shipZ = reklar.GetZ();
                targetX = GetXState(to);
                targetZ = GetZState(to);
                targetCourse = GetCourseState(to);
                // This bearing is taken from the target toward reklar, for sound placement only.
                cTo = math.Direction(targetX, targetZ, shipX, shipZ);
                distance = math.Distance(shipX, 0, shipZ, targetX, 0, targetZ);
                // Set sound positioning
                audio.SoundPosition(5, targetCourse, cTo, 0);
                audio.SoundPosition(6, targetCourse, cTo, 0);
                // Re-charge energy weapons
                if (reklar.GetDisruptors() < cdnDisruptors && reklar.GetDisruptorRepairTime() == 0 && reklar.GetPower() == cdnPower && reklar.GetPowerRepairTime() == 0 && reklar.GetShields() == cdnShields)
                {
                    // The disruptor deficit is paid from power.
                    disruptors = cdnDisruptors - reklar.GetDisruptors();
                    reklar.SubtractPower(disruptors);
                    reklar.AddDisruptors(disruptors);
                }
                // Re-charge shields
                if (reklar.GetPower() == cdnPower && reklar.GetPowerRepairTime() == 0 && reklar.GetShields() < cdnShields && reklar.GetShieldRepairTime() == 0)
                {
                    // The shield deficit is paid from power.
                    shields = cdnShields - reklar.GetShields();
                    reklar.SubtractPower(shields);
                    reklar.AddShields(shields);
                }
                // Attack
                if (reklar.GetDisruptorRepairTime() == 0 && reklar.GetLauncherRepairTime() == 0 && reklar.GetPowerRepairTime() == 0 && reklar.GetSensorRepairTime() == 0 && reklar.GetShields() > 2000 && reklar.GetShieldRepairTime() == 0)
                {
                    cTo = math.Direction(shipX, shipZ, targetX, targetZ);
                    reklar.SetCourse(cTo);
                    // Chase at cdnWarp beyond shortRange; inside it, the target's warp is matched.
                    if (distance > shortRange && reklar.GetWarpRepairTime() == 0)
                    {
                        warp = cdnWarp;
                        reklar.SetWarp(warp);
                    }
                    if (distance < shortRange && reklar.GetWarpRepairTime() == 0)
                    {
                        warp = GetWarpState(to);
                        reklar.SetWarp(warp);
                    }
                    if (to == 5 && defiant.GetCloak() == false)
                    {
                        attack = true;
                    }
                    // A cloaked target at index 5 is not attacked.
                    if (to == 5 && defiant.GetCloak() == true)
                    {
                        attack = false;
                    }
                    // Sound the alert
                    if (attack == true && distance < shortRange)
                    {
                        // The alert is played to its end before the speech starts.
                        audio.SoundPlay(1, false);
                        while (audio.SoundPlaying(1) == true)
                        {
                            Application.DoEvents();
                        }
                    }
                    if (attack == true && distance < shortRange)
                    {
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Status_Attacking.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                        SpeakName(to, false);
                    }
                    // Fire disruptors
                    if (attack == true && distance < shortRange && reklar.GetDisruptors() == cdnDisruptors && GetKilledState(to) == false)
                    {
                        // The disruptor shot needs a full bank.
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Firing_Disruptors.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(5, false);
                        while (audio.SoundPlaying(5) == true)
                        {
                            Application.DoEvents();
                        }
                        Thread.Sleep(10);
                        // Damage equals the amount drained from the bank.
                        damage = math.RandomNumber(1000, (int)cdnDisruptors);
                        reklar.SubtractDisruptors(damage);
                        AttackFederationVessel(to, damage);
                    }
                    // Fire photons
                    if (attack == true && distance < shortRange && reklar.GetPhotons() > 60 && GetKilledState(to) == false)
                    {
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Firing_Photons.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                        audio.SoundPlay(6, false);
                        while (audio.SoundPlaying(6) == true)
                        {
                            Application.DoEvents();
                        }
                        // Photon damage is the round count times photonYield.
                        photons = math.RandomNumber(30, 60);
                        damage = photons * photonYield;
                        reklar.SubtractPhotons(photons);
                        AttackFederationVessel(to, damage);
                    }
                }
                // Out of warp power / disruptors damaged / launchers damaged / sensors damaged / shields <= 2000
                if (reklar.GetPowerRepairTime() == 0 && reklar.GetDisruptorRepairTime() != 0 || reklar.GetPowerRepairTime() == 0 && reklar.GetLauncherRepairTime() != 0 || reklar.GetPowerRepairTime() == 0 && reklar.GetSensorRepairTime() != 0 || reklar.GetPowerRepairTime() == 0 && reklar.GetShields() <= 2000 || reklar.GetPowerRepairTime() == 0 && reklar.GetShieldRepairTime() != 0)
                {
                    // Retreat is spoken only within shortRange of the enemy.
                    if (distance < shortRange)
                    {
                        SpeakName(from, false);
                        audio.SpeechOpen("System\\Status_Retreating.wav");
                        audio.SpeechPlay();
                        while (audio.SpeechPlaying() == true)
                        {
                            Application.DoEvents();
                        }
                    }
                    // Head for index 38.
                    to = 38;
                    targetX = GetXState(to);
                    targetZ = GetZState(to);
                    cTo = math.Direction(shipX, shipZ, targetX, targetZ);
                    reklar.SetCourse(cTo);
                    // Use impulse4 with warp under repair, cdnWarp otherwise.
                    if (reklar.GetPowerRepairTime() == 0 && reklar.GetWarpRepairTime() != 0)
                    {
                        reklar.SetWarp(impulse4);
                    }
                    if (reklar.GetPowerRepairTime() == 0 && reklar.GetWarpRepairTime() == 0)
                    {
                        reklar.SetWarp(cdnWarp);
                    }
                }
                // Re-charge photons conserving energy
                if (reklar.GetPhotons() < 60 && cardassia1.GetKilled() == false || reklar.GetPhotons() < 60 && cardassia2.GetKilled() == false) // If photons < 60 and ship not killed                
                {
                    float cardassia1X = cardassia1.GetX();
                    float cardassia1Z = cardassia1.GetZ();
                    float cardassia2X = cardassia2.GetX();
                    float cardassia2Z = cardassia2.GetZ();
                    float cardassia1Dist = math.Distance(shipX, 0, shipZ, cardassia1X, 0, cardassia1Z);
                    float cardassia2Dist = math.Distance(shipX, 0, shipZ, cardassia2X, 0, cardassia2Z);
                    // Choose the nearer living supply ship; the second test can override the
                    // first.
                    if (cardassia1Dist < cardassia2Dist && cardassia1.GetKilled() == false || cardassia2.GetKilled() == true)
                    {
                        distance = cardassia1Dist;
                        to = 12;
                        cTo = math.Direction(shipX, shipZ, cardassia1X, cardassia1Z);
                        reklar.SetCourse(cTo);
                    }
                    if (cardassia2Dist < cardassia1Dist && cardassia2.GetKilled() == false || cardassia1.GetKilled() == true)
                    {
                        distance = cardassia2Dist;
                        to = 13;
                        cTo = math.Direction(shipX, shipZ, cardassia2X, cardassia2Z);
                        reklar.SetCourse(cTo);
                    }
                    if (distance > shortRange && reklar.GetPowerRepairTime() == 0 && reklar.GetWarpRepairTime() == 0)
                    {
                        reklar.SetWarp(cdnWarp);
                    }
                    if (distance < shortRange && distance >= 1)
                    {
                        // Warp is distance minus 0.5 during the approach.
                        warp = distance - 0.5f;
                        reklar.SetWarp(warp);
                    }
                    power = cdnPower - reklar.GetPower();
                    disruptors = cdnDisruptors - reklar.GetDisruptors();
                    photons = cdnPhotons - reklar.GetPhotons();
                    if (to == 12 && distance < 1)
                    {
                        // The supply ship pays power, disruptor and photon deficits.
                        cardassia1.SubtractPower(power);
                        cardassia1.SubtractPower(disruptors);
                        cardassia1.SubtractPhotons(photons);
                    }
                    if (to == 13 && distance < 1)
                    {
                        cardassia2.SubtractPower(power);
                        cardassia2.SubtractPower(disruptors);
                        cardassia2.SubtractPhotons(photons);
                    }
                    if (distance < 1)
                    {
                        // reklar is refilled to the maxima and stopped.
                        reklar.AddPower(power);
                        reklar.AddDisruptors(disruptors);
                        reklar.AddPhotons(photons);
                        reklar.SetWarp(0);
                    }
                }
            }
        }
        // Gul Reklar end
    }
}
