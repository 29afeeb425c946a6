/*
 * Resolves, one after another, every weapon volley queued on seven allied ships held by the Game
 * form. Ships are visited in a fixed order, and each living ship walks fifteen slots: five phaser,
 * five photon and five quantum, each slot pairing a target id with a stored shot. A slot aimed at
 * a target that GetKilledState reports as killed gives its shot back to the ship's stock. Any
 * other non-empty slot plays a spoken cue and a positioned weapon sound, pumping the message loop
 * until each ends, then clears the slot and hands the damage to AttackEnemyVessel. All slot state
 * lives on the ship objects, while the audio, math and yield fields are shared members of the
 * form.
 */
using Microsoft.DirectX.DirectSound;
using System.Windows.Forms;
using System.Timers;
namespace OBNERIX
{
	public partial class Game : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs synchronously and returns only after every non-empty slot of every ship that was
		/// alive at its turn has been either refunded or fired, so its duration grows with the
		/// number of cues played. A ship with all fifteen slots aimed at living targets waits out
		/// fifteen speeches and fifteen weapon sounds. A dead ship is skipped, and an empty slot
		/// (target id 0) costs nothing. Because the waits call Application.DoEvents, other window
		/// events can run while the method is still in progress.
		/// </summary>
		public void FireFederationWeapons()
		{
			// These locals are shared by every block below and overwritten per ship or per slot.
			// course, thisX and thisZ are set once when a ship's block starts and reused for all
			// fifteen of that ship's slots.
			float course = 0f;
			float shot = 0f;
			// Holds the target id of the slot being handled. It is a float, so every use casts it
			// back with (int), which truncates toward zero; whole-number ids up to 16,777,216
			// round-trip through a float exactly.
			float setShot = 0f;
			// True when GetKilledState reported the slot's target as killed. It chooses between
			// the refund branch and the firing branch, and since neither branch changes it,
			// exactly one of the two runs for each slot.
			bool status = false;
			// phasers is a float while photons and quantums are ints, matching the amounts passed
			// back to AddPhasers, AddPhotons and AddQuantums on the refund path.
			float phasers = 0f;
			int photons = 0;
			int quantums = 0;
			// Not the enemy id: each ship's block sets it to its own constant, 3 for ds9 up to 9
			// for sovereign, and passes it to SpeakName ahead of every firing cue.
			int target = 0;
			float targetX = 0f;
			float targetZ = 0f;
			float thisX = 0f;
			float thisZ = 0f;
			// Bearing from the firing ship to the slot's target, recomputed for every non-empty
			// slot and used to position the weapon sound.
			float bearing = 0f;
			// A killed ship is skipped entirely: its queued slots are neither fired nor refunded
			// and keep their values.
			if (!ds9.GetKilled())
			{
				// Course and position are sampled once here, before any cue plays, so all of ds9's
				// slots use the same course and origin even though the message loop runs between
				// them.
				course = ds9.GetCourse(); // get course
				thisX = ds9.GetX(); // get x
				thisZ = ds9.GetZ(); // get z
				// A target id of 0 marks an empty slot; any other value means a phaser amount is
				// queued against that id.
				if (ds9.GetPhaserTarget1() != 0)
				{
					// 3 is the value ds9 passes to SpeakName for each of its volleys.
					target = 3;
					// The slot's target id, held in the float setShot and cast back wherever an
					// int id is needed.
					setShot = ds9.GetPhaserTarget1();
					// The target's x and z as returned for this id; together with ds9's own x and
					// z they give the bearing below.
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					// math.Direction takes the origin first and the destination second, so the
					// bearing runs from ds9 toward the target.
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// The killed check happens once, here, before any audio plays; the branch it
					// selects stands for the rest of this slot.
					status = GetKilledState(((int)(setShot)));
					// Refund path: a shot aimed at a target already reported killed goes back to
					// the ship's phaser stock instead of being fired.
					if (status)
					{
						// Example: if slot 1 holds 40 when its target is dead, AddPhasers(40)
						// returns it to stock, then the shot becomes 0f and the target 0, so the
						// next call sees an empty slot.
						phasers = ds9.GetPhaserShot1();
						ds9.AddPhasers(phasers);
						// Clearing both shot and target is what stops the same shot from being
						// refunded or fired again on a later call.
						ds9.SetPhaserShot1(0f);
						ds9.SetPhaserTarget1(0);
					}
					// Firing path: announce, play the weapon sound, then apply damage. Damage is
					// never applied before both cues have finished.
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						// The firing speech follows SpeakName, and the loop below holds the method
						// until it ends so the speech does not overlap the weapon sound.
						audio.SpeechPlay();
						// Busy-wait on the speech. Application.DoEvents pumps pending window
						// messages each pass so the form stays responsive, which also lets other
						// event handlers run in the middle of this method.
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Sound slot 16 is placed from the ship's course and the bearing to the
						// target before it plays, giving the phaser cue its position.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						// Waits for sound slot 16 to stop, so the hit is applied only after the
						// weapon sound has finished.
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// The shot is read only after both waits, so the amount fired is whatever
						// the slot holds at this moment. Phaser amounts are passed as stored, with
						// no yield multiplier.
						shot = ds9.GetPhaserShot1();
						// The slot is cleared before AttackEnemyVessel runs, so this shot is
						// already spent and cannot be fired again on a later call.
						ds9.SetPhaserShot1(0f);
						ds9.SetPhaserTarget1(0);
						// Damage goes to the enemy id held in setShot, truncated to int, with the
						// raw phaser amount.
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 2 repeats slot 1's sequence on its own target and shot fields. Slots
				// run strictly in order, so slot 1's cues and damage finish before slot 2 starts.
				if (ds9.GetPhaserTarget2() != 0)
				{
					target = 3;
					setShot = ds9.GetPhaserTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					// Recomputed for this slot's target; thisX and thisZ still hold the values
					// sampled at the top of ds9's block.
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Checked after slot 1 has already called AttackEnemyVessel, so any change
					// that call made to a shared target's killed state decides whether this slot
					// fires or is refunded.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = ds9.GetPhaserShot2();
						// Refunded into the same phaser stock as slot 1, so stock grows by the sum
						// of every slot whose target was already dead.
						ds9.AddPhasers(phasers);
						ds9.SetPhaserShot2(0f);
						ds9.SetPhaserTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Same sound slot 16 as phaser slot 1; the previous wait ran until slot 16
						// stopped, so it is idle when repositioned here.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Read after the cues and then zeroed, so slot 2's shot is counted once
						// whether it is refunded or fired.
						shot = ds9.GetPhaserShot2();
						ds9.SetPhaserShot2(0f);
						ds9.SetPhaserTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 3. Like every slot, it is skipped outright when its target id is 0,
				// without touching the stock.
				if (ds9.GetPhaserTarget3() != 0)
				{
					target = 3;
					setShot = ds9.GetPhaserTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// If GetKilledState reports this id as killed, only the refund branch below
					// runs.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Example: a stored 25.5 comes back to ds9's stock as 25.5, since phaser
						// amounts stay float throughout.
						phasers = ds9.GetPhaserShot3();
						ds9.AddPhasers(phasers);
						ds9.SetPhaserShot3(0f);
						ds9.SetPhaserTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Positioned from the course captured at block entry rather than a fresh
						// read, so a course change during the earlier waits does not move this
						// cue.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Taken after the waits; the slot's shot and target are both zeroed before
						// damage is dealt.
						shot = ds9.GetPhaserShot3();
						ds9.SetPhaserShot3(0f);
						ds9.SetPhaserTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 4. Its id may match another slot's id; each slot is handled
				// independently, so two slots on one target produce two separate volleys.
				if (ds9.GetPhaserTarget4() != 0)
				{
					target = 3;
					setShot = ds9.GetPhaserTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// The check uses the id cast from setShot, the same id later passed to
					// AttackEnemyVessel.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// The amount is read before the slot is zeroed; reversing those two steps
						// would return 0 to stock.
						phasers = ds9.GetPhaserShot4();
						ds9.AddPhasers(phasers);
						ds9.SetPhaserShot4(0f);
						ds9.SetPhaserTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						// Each speech is opened, played and waited on in turn, so the spoken cues
						// in this method never overlap one another.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Phaser slot 4's amount goes to AttackEnemyVessel unchanged; only the
						// photon and quantum slots are scaled by a yield.
						shot = ds9.GetPhaserShot4();
						ds9.SetPhaserShot4(0f);
						ds9.SetPhaserTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last of ds9's five phaser slots; the photon slots start only after all phaser
				// slots have finished.
				if (ds9.GetPhaserTarget5() != 0)
				{
					target = 3;
					setShot = ds9.GetPhaserTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Same refund as the other phaser slots: amount back to stock, then shot
						// 0f and target 0 so the slot reads as empty.
						phasers = ds9.GetPhaserShot5();
						ds9.AddPhasers(phasers);
						ds9.SetPhaserShot5(0f);
						ds9.SetPhaserTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Sound slot 16 is positioned anew for each phaser slot, since each target
						// can lie on a different bearing.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Slot 5 makes the final phaser damage call for ds9 in this pass.
						shot = ds9.GetPhaserShot5();
						ds9.SetPhaserShot5(0f);
						ds9.SetPhaserTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slots hold a whole count of torpedoes rather than an amount, with their
				// own target fields; 0 again means empty.
				if (ds9.GetPhotonTarget1() != 0)
				{
					target = 3;
					setShot = ds9.GetPhotonTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// As with phasers, the killed state decides whether the queued torpedoes are
					// returned or launched.
					status = GetKilledState(((int)(setShot)));
					// Refund path for photons: the count goes back to the torpedo stock, not the
					// phaser stock.
					if (status)
					{
						// Example: a slot holding 3 torpedoes aimed at a dead ship calls
						// AddPhotons(3) and is then cleared with SetPhotonShot1(0) and
						// SetPhotonTarget1(0).
						photons = ds9.GetPhotonShot1();
						ds9.AddPhotons(photons);
						ds9.SetPhotonShot1(0);
						ds9.SetPhotonTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						// The photon announcement uses the Firing_Photons speech instead of the
						// phaser one; the waiting pattern is the same.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Photon cues use sound slot 17 on every ship.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Damage is the torpedo count times photonYield. Example: a count of 3
						// with a photonYield of 20 gives AttackEnemyVessel 60. A count of 0 with a
						// nonzero target still plays both cues and deals 0.
						shot = (photonYield * ds9.GetPhotonShot1());
						// Count and target are cleared after the damage has been computed, so the
						// multiplication uses the queued count.
						ds9.SetPhotonShot1(0);
						ds9.SetPhotonTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 2 follows slot 1: the refund returns the raw count, while firing
				// multiplies it by photonYield.
				if (ds9.GetPhotonTarget2() != 0)
				{
					target = 3;
					setShot = ds9.GetPhotonTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Evaluated after photon slot 1's damage, so a target that slot destroyed
					// turns this slot into a refund.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = ds9.GetPhotonShot2();
						// Refunds add whole torpedoes; the yield only applies when a torpedo is
						// fired, so stock is never credited with scaled damage.
						ds9.AddPhotons(photons);
						ds9.SetPhotonShot2(0);
						ds9.SetPhotonTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Sound slot 17 is reused for every photon slot; the previous wait
						// guarantees it has stopped before this reposition.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 2 torpedoes at a photonYield of 15 deal 30.
						shot = (photonYield * ds9.GetPhotonShot2());
						ds9.SetPhotonShot2(0);
						ds9.SetPhotonTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 3 of ds9; an id of 0 leaves the count in place and plays nothing.
				if (ds9.GetPhotonTarget3() != 0)
				{
					target = 3;
					setShot = ds9.GetPhotonTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Read after every earlier ds9 slot has dealt its damage, so an earlier hit
					// that leaves this target killed sends these torpedoes back to stock.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = ds9.GetPhotonShot3();
						// The count returned here is the same int that firing would have
						// multiplied, unchanged.
						ds9.AddPhotons(photons);
						ds9.SetPhotonShot3(0);
						ds9.SetPhotonTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// The bearing from ds9 to this slot's target positions slot 17 before
						// playback.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// photonYield is read at fire time, so the value it holds now scales this
						// slot.
						shot = (photonYield * ds9.GetPhotonShot3());
						ds9.SetPhotonShot3(0);
						ds9.SetPhotonTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 4 of ds9, handled only once slot 3's cues and damage are complete.
				if (ds9.GetPhotonTarget4() != 0)
				{
					target = 3;
					setShot = ds9.GetPhotonTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Killed targets divert the count to the refund branch; living ones get the
					// full announce, sound and damage sequence.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: a single torpedo returns as AddPhotons(1), and the slot
						// is left at count 0, target 0.
						photons = ds9.GetPhotonShot4();
						ds9.AddPhotons(photons);
						ds9.SetPhotonShot4(0);
						ds9.SetPhotonTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Repositions slot 17 for this target's bearing and then plays it; the
						// loop below waits for it to stop.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Scaled damage for photon slot 4, computed before the slot is cleared.
						shot = (photonYield * ds9.GetPhotonShot4());
						ds9.SetPhotonShot4(0);
						ds9.SetPhotonTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last photon slot of ds9; quantum slots follow.
				if (ds9.GetPhotonTarget5() != 0)
				{
					target = 3;
					setShot = ds9.GetPhotonTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					// The last photon slot sees the effects of all nine earlier ds9 attacks on
					// shared targets.
					if (status)
					{
						photons = ds9.GetPhotonShot5();
						ds9.AddPhotons(photons);
						ds9.SetPhotonShot5(0);
						ds9.SetPhotonTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 17's position uses the course captured when ds9's block began.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						shot = (photonYield * ds9.GetPhotonShot5());
						ds9.SetPhotonShot5(0);
						ds9.SetPhotonTarget5(0);
						// Final torpedo volley from ds9's photon slots in this pass.
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slots work like photon slots: an int count, refunded raw through
				// AddQuantums or fired scaled by quantumYield.
				if (ds9.GetQuantumTarget1() != 0)
				{
					target = 3;
					setShot = ds9.GetQuantumTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Example: 2 quantum torpedoes aimed at a dead target call AddQuantums(2)
						// and leave the slot at count 0, target 0.
						quantums = ds9.GetQuantumShot1();
						ds9.AddQuantums(quantums);
						ds9.SetQuantumShot1(0);
						ds9.SetQuantumTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						// Quantum volleys use the Firing_Quantums speech.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Quantum cues use sound slot 18 on every ship.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Damage is count times quantumYield. Example: 2 torpedoes at a
						// quantumYield of 30 deal 60. The yield is read here, at fire time.
						shot = (quantumYield * ds9.GetQuantumShot1());
						ds9.SetQuantumShot1(0);
						ds9.SetQuantumTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 2 of ds9; empty when its target id is 0.
				if (ds9.GetQuantumTarget2() != 0)
				{
					target = 3;
					setShot = ds9.GetQuantumTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Decided once before the cues; the choice is not revisited after the waits.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = ds9.GetQuantumShot2();
						// Returns the unscaled count to the quantum stock, then the two clears
						// make the slot empty.
						ds9.AddQuantums(quantums);
						ds9.SetQuantumShot2(0);
						ds9.SetQuantumTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Sound slot 18 is repositioned for this target; the previous quantum wait
						// left it stopped.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 1 quantum torpedo at a quantumYield of 30 deals 30.
						shot = (quantumYield * ds9.GetQuantumShot2());
						ds9.SetQuantumShot2(0);
						ds9.SetQuantumTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 3 of ds9, reached only after the two earlier quantum slots have
				// fully run.
				if (ds9.GetQuantumTarget3() != 0)
				{
					target = 3;
					setShot = ds9.GetQuantumTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// An earlier slot of any weapon type that left this target killed makes this
					// slot a refund.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = ds9.GetQuantumShot3();
						// Refund example: AddQuantums(4) for four quantum torpedoes at a dead
						// target.
						ds9.AddQuantums(quantums);
						ds9.SetQuantumShot3(0);
						ds9.SetQuantumTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Same origin and course as every other ds9 slot; only the bearing changes
						// with the target.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Computed from the count still in the slot after the waits, then the slot
						// is zeroed.
						shot = (quantumYield * ds9.GetQuantumShot3());
						ds9.SetQuantumShot3(0);
						ds9.SetQuantumTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 4 of ds9.
				if (ds9.GetQuantumTarget4() != 0)
				{
					target = 3;
					setShot = ds9.GetQuantumTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// The id is cast to int for the killed check exactly as for the position
					// lookups above.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = ds9.GetQuantumShot4();
						// Returned to stock before clearing, so the count is not lost.
						ds9.AddQuantums(quantums);
						ds9.SetQuantumShot4(0);
						ds9.SetQuantumTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 plays from this target's bearing; the wait below holds damage
						// until it stops.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 3 torpedoes at a quantumYield of 25 deal 75.
						shot = (quantumYield * ds9.GetQuantumShot4());
						ds9.SetQuantumShot4(0);
						ds9.SetQuantumTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last of ds9's fifteen slots; mckinley's block follows whether or not this slot
				// fired.
				if (ds9.GetQuantumTarget5() != 0)
				{
					target = 3;
					setShot = ds9.GetQuantumTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// The last ds9 slot sees the state left by all fourteen earlier ds9 slots.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = ds9.GetQuantumShot5();
						// Refund leaves ds9's quantum stock larger by this slot's count.
						ds9.AddQuantums(quantums);
						ds9.SetQuantumShot5(0);
						ds9.SetQuantumTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Positioned with ds9's captured course and this target's bearing.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Scaled damage for ds9's final slot; after the clears below, ds9 holds no
						// queued quantum volley in slot 5.
						shot = (quantumYield * ds9.GetQuantumShot5());
						ds9.SetQuantumShot5(0);
						ds9.SetQuantumTarget5(0);
						// Last damage call in ds9's block.
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
			} // killed

//------------------------------------------------------------
			
			if (!mckinley.GetKilled())
			{
				// mckinley's block starts only after ds9's slots are done; its course and position
				// are read now and reused for every mckinley slot.
				course = mckinley.GetCourse(); // get course
				thisX = mckinley.GetX(); // get x
				thisZ = mckinley.GetZ(); // get z
				// Phaser slot 1 of mckinley; a nonzero id means a phaser amount is queued against
				// that enemy.
				if (mckinley.GetPhaserTarget1() != 0)
				{
					// 4 is the value mckinley passes to SpeakName for each volley.
					target = 4;
					setShot = mckinley.GetPhaserTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Any damage ds9 dealt earlier in this call has already been applied, so a
					// target it left killed is refunded here rather than fired on.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: a stored 35 goes back through AddPhasers(35), and the
						// slot then reads 0f with target 0.
						phasers = mckinley.GetPhaserShot1();
						mckinley.AddPhasers(phasers);
						mckinley.SetPhaserShot1(0f);
						mckinley.SetPhaserTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// mckinley's phasers use sound slot 16, positioned from this ship's course
						// and the bearing just computed.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Taken as stored after the cues; the slot is emptied before
						// AttackEnemyVessel so the amount is spent exactly once.
						shot = mckinley.GetPhaserShot1();
						mckinley.SetPhaserShot1(0f);
						mckinley.SetPhaserTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 2 of mckinley, started only after slot 1 has finished its cues and
				// damage.
				if (mckinley.GetPhaserTarget2() != 0)
				{
					target = 4;
					setShot = mckinley.GetPhaserTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Each slot runs its own killed check, so slot 1's hit can turn slot 2 into a
					// refund when both aim at the same id.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = mckinley.GetPhaserShot2();
						mckinley.AddPhasers(phasers);
						mckinley.SetPhaserShot2(0f);
						mckinley.SetPhaserTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						// The speech is waited out before the weapon sound starts; DoEvents keeps
						// window messages flowing meanwhile.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// No yield applies: the phaser amount in the slot is the damage dealt.
						shot = mckinley.GetPhaserShot2();
						mckinley.SetPhaserShot2(0f);
						mckinley.SetPhaserTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 3; target id 0 skips the whole block.
				if (mckinley.GetPhaserTarget3() != 0)
				{
					target = 4;
					setShot = mckinley.GetPhaserTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// The amount is fetched first and zeroed afterward, so the stock receives
						// the real value.
						phasers = mckinley.GetPhaserShot3();
						mckinley.AddPhasers(phasers);
						mckinley.SetPhaserShot3(0f);
						mckinley.SetPhaserTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 16 is moved to this target's bearing before playback.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Phaser slot 3's amount is read after both waits and sent unscaled.
						shot = mckinley.GetPhaserShot3();
						mckinley.SetPhaserShot3(0f);
						mckinley.SetPhaserTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 4 of mckinley.
				if (mckinley.GetPhaserTarget4() != 0)
				{
					target = 4;
					setShot = mckinley.GetPhaserTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					// Bearing from mckinley's position sampled at block start to the target's
					// reported x and z.
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = mckinley.GetPhaserShot4();
						mckinley.AddPhasers(phasers);
						mckinley.SetPhaserShot4(0f);
						mckinley.SetPhaserTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Example: 35 stored deals 35, since phaser amounts are not multiplied.
						shot = mckinley.GetPhaserShot4();
						mckinley.SetPhaserShot4(0f);
						mckinley.SetPhaserTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last phaser slot of mckinley.
				if (mckinley.GetPhaserTarget5() != 0)
				{
					target = 4;
					setShot = mckinley.GetPhaserTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// The killed flag is read once before the audio and is not read again after
					// the waits.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = mckinley.GetPhaserShot5();
						mckinley.AddPhasers(phasers);
						mckinley.SetPhaserShot5(0f);
						mckinley.SetPhaserTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Same sound slot as the other phaser slots of this ship.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Last phaser damage from mckinley in this pass.
						shot = mckinley.GetPhaserShot5();
						mckinley.SetPhaserShot5(0f);
						mckinley.SetPhaserTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 1 of mckinley: an int torpedo count aimed at the id in the photon
				// target field.
				if (mckinley.GetPhotonTarget1() != 0)
				{
					target = 4;
					setShot = mckinley.GetPhotonTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// The refund returns the unscaled count, e.g. AddPhotons(4) for four
						// torpedoes.
						photons = mckinley.GetPhotonShot1();
						mckinley.AddPhotons(photons);
						mckinley.SetPhotonShot1(0);
						mckinley.SetPhotonTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Sound slot 17 for mckinley's torpedoes, positioned like the phaser cue.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: four torpedoes at a photonYield of 25 deal 100.
						shot = (photonYield * mckinley.GetPhotonShot1());
						mckinley.SetPhotonShot1(0);
						mckinley.SetPhotonTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 2 of mckinley.
				if (mckinley.GetPhotonTarget2() != 0)
				{
					target = 4;
					setShot = mckinley.GetPhotonTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Targets already killed by any earlier slot in this call are caught here.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = mckinley.GetPhotonShot2();
						mckinley.AddPhotons(photons);
						mckinley.SetPhotonShot2(0);
						mckinley.SetPhotonTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						// Firing_Photons is opened, played and waited on before sound slot 17
						// plays.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Count times photonYield; a count of 0 deals 0 after playing the cues.
						shot = (photonYield * mckinley.GetPhotonShot2());
						mckinley.SetPhotonShot2(0);
						mckinley.SetPhotonTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 3 of mckinley.
				if (mckinley.GetPhotonTarget3() != 0)
				{
					target = 4;
					setShot = mckinley.GetPhotonTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Torpedoes at a dead target return to mckinley's own photon stock, not to
						// the ship that killed the target.
						photons = mckinley.GetPhotonShot3();
						mckinley.AddPhotons(photons);
						mckinley.SetPhotonShot3(0);
						mckinley.SetPhotonTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// The count is read after the waits, multiplied, and only then cleared
						// together with the target.
						shot = (photonYield * mckinley.GetPhotonShot3());
						mckinley.SetPhotonShot3(0);
						mckinley.SetPhotonTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 4 of mckinley.
				if (mckinley.GetPhotonTarget4() != 0)
				{
					target = 4;
					setShot = mckinley.GetPhotonTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhotons(2) for a two-torpedo slot whose target is
						// dead.
						photons = mckinley.GetPhotonShot4();
						mckinley.AddPhotons(photons);
						mckinley.SetPhotonShot4(0);
						mckinley.SetPhotonTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 17 is repositioned per slot because each target may lie on a
						// different bearing from mckinley.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 2 torpedoes at a photonYield of 25 deal 50.
						shot = (photonYield * mckinley.GetPhotonShot4());
						mckinley.SetPhotonShot4(0);
						mckinley.SetPhotonTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last photon slot of mckinley; quantum slots follow.
				if (mckinley.GetPhotonTarget5() != 0)
				{
					target = 4;
					setShot = mckinley.GetPhotonTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// The check runs after every earlier photon and phaser slot of this ship.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = mckinley.GetPhotonShot5();
						mckinley.AddPhotons(photons);
						mckinley.SetPhotonShot5(0);
						mckinley.SetPhotonTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Positioned from mckinley's captured course, whatever the ship's course
						// is now.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Scaled by the current photonYield before the slot is emptied.
						shot = (photonYield * mckinley.GetPhotonShot5());
						mckinley.SetPhotonShot5(0);
						mckinley.SetPhotonTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 1 of mckinley; counts are refunded raw and fired scaled by
				// quantumYield.
				if (mckinley.GetQuantumTarget1() != 0)
				{
					target = 4;
					setShot = mckinley.GetQuantumTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddQuantums(3) for three quantum torpedoes at a dead
						// target.
						quantums = mckinley.GetQuantumShot1();
						mckinley.AddQuantums(quantums);
						mckinley.SetQuantumShot1(0);
						mckinley.SetQuantumTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Sound slot 18 carries every quantum cue.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 3 torpedoes at a quantumYield of 40 deal 120.
						shot = (quantumYield * mckinley.GetQuantumShot1());
						mckinley.SetQuantumShot1(0);
						mckinley.SetQuantumTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 2 of mckinley.
				if (mckinley.GetQuantumTarget2() != 0)
				{
					target = 4;
					setShot = mckinley.GetQuantumTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddQuantums(1) for a single quantum torpedo at a dead
						// target.
						quantums = mckinley.GetQuantumShot2();
						mckinley.AddQuantums(quantums);
						mckinley.SetQuantumShot2(0);
						mckinley.SetQuantumTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						// The quantum speech plays to its end before slot 18 starts.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 1 torpedo at a quantumYield of 40 deals 40.
						shot = (quantumYield * mckinley.GetQuantumShot2());
						mckinley.SetQuantumShot2(0);
						mckinley.SetQuantumTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 3 of mckinley.
				if (mckinley.GetQuantumTarget3() != 0)
				{
					target = 4;
					setShot = mckinley.GetQuantumTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// The target's killed state as it stands after all earlier damage in this
					// call.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = mckinley.GetQuantumShot3();
						mckinley.AddQuantums(quantums);
						mckinley.SetQuantumShot3(0);
						mckinley.SetQuantumTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Placed at this target's bearing before playback; damage waits for it to
						// stop.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Read, scaled and only then cleared, so the count used is the queued one.
						shot = (quantumYield * mckinley.GetQuantumShot3());
						mckinley.SetQuantumShot3(0);
						mckinley.SetQuantumTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 4 of mckinley.
				if (mckinley.GetQuantumTarget4() != 0)
				{
					target = 4;
					setShot = mckinley.GetQuantumTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Killed targets take the refund branch; there is no partial refund or partial
					// fire.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = mckinley.GetQuantumShot4();
						mckinley.AddQuantums(quantums);
						mckinley.SetQuantumShot4(0);
						mckinley.SetQuantumTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 is idle here because the previous quantum wait ran until it
						// stopped.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 5 torpedoes at a quantumYield of 20 deal 100.
						shot = (quantumYield * mckinley.GetQuantumShot4());
						mckinley.SetQuantumShot4(0);
						mckinley.SetQuantumTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last slot of mckinley; control moves to defiant afterward whether or not this
				// slot fired.
				if (mckinley.GetQuantumTarget5() != 0)
				{
					target = 4;
					setShot = mckinley.GetQuantumTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Evaluated after the fourteen earlier mckinley slots.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = mckinley.GetQuantumShot5();
						mckinley.AddQuantums(quantums);
						mckinley.SetQuantumShot5(0);
						mckinley.SetQuantumTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Uses the bearing from mckinley's block-start position to this target.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Final quantum damage from mckinley in this pass.
						shot = (quantumYield * mckinley.GetQuantumShot5());
						mckinley.SetQuantumShot5(0);
						mckinley.SetQuantumTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
			} // killed

//------------------------------------------------------------

			if (!defiant.GetKilled())
			{
				// defiant's block differs from the others in two ways: its phaser cue plays from
				// sound slot 12, and every volley it fires turns its cloak off.
				course = defiant.GetCourse(); // get course
				thisX = defiant.GetX(); // get x
				thisZ = defiant.GetZ(); // get z
				// Phaser slot 1 of defiant; a zero id skips it, leaving the cloak untouched.
				if (defiant.GetPhaserTarget1() != 0)
				{
					// 5 is the value defiant passes to SpeakName for each volley.
					target = 5;
					setShot = defiant.GetPhaserTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// The killed check runs after ds9 and mckinley have fired, so their damage is
					// already reflected.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// The refund path returns the amount and clears the slot but does not
						// touch the cloak.
						phasers = defiant.GetPhaserShot1();
						defiant.AddPhasers(phasers);
						defiant.SetPhaserShot1(0f);
						defiant.SetPhaserTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// defiant's phaser cue is placed and played on sound slot 12, not the slot
						// 16 used by the other ships; its torpedo cues still use 17 and 18.
						audio.SoundPosition(12, course, bearing, 0);
						audio.SoundPlay(12, false);
						while ((audio.SoundPlaying(12) == true))
						{
							Application.DoEvents();
						}
						// Firing drops the cloak: dftCloak is zeroed and SetCloak(false) is called
						// after both cues have finished but before damage is applied.
						dftCloak = 0;
						defiant.SetCloak(false);
						// Phaser amount taken as stored, with no yield, then the slot is cleared.
						shot = defiant.GetPhaserShot1();
						defiant.SetPhaserShot1(0f);
						defiant.SetPhaserTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 2 of defiant.
				if (defiant.GetPhaserTarget2() != 0)
				{
					target = 5;
					setShot = defiant.GetPhaserTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// A target slot 1 left killed turns this slot into a refund, which leaves the
					// cloak setting alone.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = defiant.GetPhaserShot2();
						defiant.AddPhasers(phasers);
						defiant.SetPhaserShot2(0f);
						defiant.SetPhaserTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 12 is repositioned for this target before it plays again.
						audio.SoundPosition(12, course, bearing, 0);
						audio.SoundPlay(12, false);
						while ((audio.SoundPlaying(12) == true))
						{
							Application.DoEvents();
						}
						// dftCloak is set to 0 again even when an earlier slot already cleared it.
						dftCloak = 0;
						defiant.SetCloak(false);
						shot = defiant.GetPhaserShot2();
						defiant.SetPhaserShot2(0f);
						defiant.SetPhaserTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 3 of defiant.
				if (defiant.GetPhaserTarget3() != 0)
				{
					target = 5;
					setShot = defiant.GetPhaserTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: a stored 20 returns through AddPhasers(20) and the cloak
						// stays as it was.
						phasers = defiant.GetPhaserShot3();
						defiant.AddPhasers(phasers);
						defiant.SetPhaserShot3(0f);
						defiant.SetPhaserTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Same slot 12 cue, placed at this target's bearing.
						audio.SoundPosition(12, course, bearing, 0);
						audio.SoundPlay(12, false);
						while ((audio.SoundPlaying(12) == true))
						{
							Application.DoEvents();
						}
						// Every fired slot, whichever weapon, ends with the cloak off.
						dftCloak = 0;
						defiant.SetCloak(false);
						shot = defiant.GetPhaserShot3();
						defiant.SetPhaserShot3(0f);
						defiant.SetPhaserTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 4 of defiant.
				if (defiant.GetPhaserTarget4() != 0)
				{
					target = 5;
					setShot = defiant.GetPhaserTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// The amount is read before the slot is zeroed, so stock receives the real
						// value.
						phasers = defiant.GetPhaserShot4();
						defiant.AddPhasers(phasers);
						defiant.SetPhaserShot4(0f);
						defiant.SetPhaserTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 12 plays to its end before the cloak is dropped and damage applied.
						audio.SoundPosition(12, course, bearing, 0);
						audio.SoundPlay(12, false);
						while ((audio.SoundPlaying(12) == true))
						{
							Application.DoEvents();
						}
						// The cloak is dropped only after both waits, so during the cues defiant's
						// cloak state is unchanged.
						dftCloak = 0;
						defiant.SetCloak(false);
						shot = defiant.GetPhaserShot4();
						defiant.SetPhaserShot4(0f);
						defiant.SetPhaserTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last phaser slot of defiant.
				if (defiant.GetPhaserTarget5() != 0)
				{
					target = 5;
					setShot = defiant.GetPhaserTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Evaluated after the four earlier defiant phaser slots.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = defiant.GetPhaserShot5();
						defiant.AddPhasers(phasers);
						defiant.SetPhaserShot5(0f);
						defiant.SetPhaserTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// defiant's last phaser cue on slot 12.
						audio.SoundPosition(12, course, bearing, 0);
						audio.SoundPlay(12, false);
						while ((audio.SoundPlaying(12) == true))
						{
							Application.DoEvents();
						}
						// Cloak off before the last phaser damage call.
						dftCloak = 0;
						defiant.SetCloak(false);
						shot = defiant.GetPhaserShot5();
						defiant.SetPhaserShot5(0f);
						defiant.SetPhaserTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// defiant's photon slots use the shared sound slot 17 but still drop the cloak
				// when fired.
				if (defiant.GetPhotonTarget1() != 0)
				{
					target = 5;
					setShot = defiant.GetPhotonTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhotons(2) for a two-torpedo slot at a dead target,
						// cloak untouched.
						photons = defiant.GetPhotonShot1();
						defiant.AddPhotons(photons);
						defiant.SetPhotonShot1(0);
						defiant.SetPhotonTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Photon cue on slot 17 here, unlike defiant's phaser cue on slot 12.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Torpedo fire drops the cloak exactly as phaser fire does.
						dftCloak = 0;
						defiant.SetCloak(false);
						// Example: 2 torpedoes at a photonYield of 20 deal 40.
						shot = (photonYield * defiant.GetPhotonShot1());
						defiant.SetPhotonShot1(0);
						defiant.SetPhotonTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 2 of defiant.
				if (defiant.GetPhotonTarget2() != 0)
				{
					target = 5;
					setShot = defiant.GetPhotonTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Decides refund or fire once, before any cue.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = defiant.GetPhotonShot2();
						defiant.AddPhotons(photons);
						defiant.SetPhotonShot2(0);
						defiant.SetPhotonTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 17 repositioned for this slot's target.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Cloak cleared again on this fired slot.
						dftCloak = 0;
						defiant.SetCloak(false);
						shot = (photonYield * defiant.GetPhotonShot2());
						defiant.SetPhotonShot2(0);
						defiant.SetPhotonTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 3 of defiant.
				if (defiant.GetPhotonTarget3() != 0)
				{
					target = 5;
					setShot = defiant.GetPhotonTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Returns the raw torpedo count to defiant's stock.
						photons = defiant.GetPhotonShot3();
						defiant.AddPhotons(photons);
						defiant.SetPhotonShot3(0);
						defiant.SetPhotonTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Plays from the bearing between defiant's captured position and this
						// target.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						dftCloak = 0;
						defiant.SetCloak(false);
						// Count times the current photonYield, computed after the cloak is dropped
						// and before the slot is cleared.
						shot = (photonYield * defiant.GetPhotonShot3());
						defiant.SetPhotonShot3(0);
						defiant.SetPhotonTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 4 of defiant.
				if (defiant.GetPhotonTarget4() != 0)
				{
					target = 5;
					setShot = defiant.GetPhotonTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Any earlier kill in this call makes this slot a refund.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = defiant.GetPhotonShot4();
						defiant.AddPhotons(photons);
						defiant.SetPhotonShot4(0);
						defiant.SetPhotonTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 17 waits to finish before the cloak and damage steps.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Only the fired branch touches the cloak; a refunded slot does not.
						dftCloak = 0;
						defiant.SetCloak(false);
						shot = (photonYield * defiant.GetPhotonShot4());
						defiant.SetPhotonShot4(0);
						defiant.SetPhotonTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last photon slot of defiant.
				if (defiant.GetPhotonTarget5() != 0)
				{
					target = 5;
					setShot = defiant.GetPhotonTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhotons(1) for one torpedo at a dead target.
						photons = defiant.GetPhotonShot5();
						defiant.AddPhotons(photons);
						defiant.SetPhotonShot5(0);
						defiant.SetPhotonTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Same photon cue slot as every other ship.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						dftCloak = 0;
						defiant.SetCloak(false);
						// Example: 4 torpedoes at a photonYield of 10 deal 40.
						shot = (photonYield * defiant.GetPhotonShot5());
						defiant.SetPhotonShot5(0);
						defiant.SetPhotonTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 1 of defiant; firing also drops the cloak.
				if (defiant.GetQuantumTarget1() != 0)
				{
					target = 5;
					setShot = defiant.GetQuantumTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddQuantums(2), with the cloak left as it was.
						quantums = defiant.GetQuantumShot1();
						defiant.AddQuantums(quantums);
						defiant.SetQuantumShot1(0);
						defiant.SetQuantumTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Quantum cue on sound slot 18, placed at this target's bearing.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Cloak off before quantum damage is dealt.
						dftCloak = 0;
						defiant.SetCloak(false);
						// Example: 2 torpedoes at a quantumYield of 30 deal 60.
						shot = (quantumYield * defiant.GetQuantumShot1());
						defiant.SetQuantumShot1(0);
						defiant.SetQuantumTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 2 of defiant.
				if (defiant.GetQuantumTarget2() != 0)
				{
					target = 5;
					setShot = defiant.GetQuantumTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Checked after all five phaser and five photon slots of defiant.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = defiant.GetQuantumShot2();
						defiant.AddQuantums(quantums);
						defiant.SetQuantumShot2(0);
						defiant.SetQuantumTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 repositioned for this target.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Cloak cleared again for this fired slot.
						dftCloak = 0;
						defiant.SetCloak(false);
						shot = (quantumYield * defiant.GetQuantumShot2());
						defiant.SetQuantumShot2(0);
						defiant.SetQuantumTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 3 of defiant.
				if (defiant.GetQuantumTarget3() != 0)
				{
					target = 5;
					setShot = defiant.GetQuantumTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// The count returns unscaled to defiant's quantum stock.
						quantums = defiant.GetQuantumShot3();
						defiant.AddQuantums(quantums);
						defiant.SetQuantumShot3(0);
						defiant.SetQuantumTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Plays after the Firing_Quantums speech has ended.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						dftCloak = 0;
						defiant.SetCloak(false);
						// Computed after the waits, then the slot is emptied.
						shot = (quantumYield * defiant.GetQuantumShot3());
						defiant.SetQuantumShot3(0);
						defiant.SetQuantumTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 4 of defiant.
				if (defiant.GetQuantumTarget4() != 0)
				{
					target = 5;
					setShot = defiant.GetQuantumTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Killed targets are refunded; living ones are fired on after the cues.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = defiant.GetQuantumShot4();
						defiant.AddQuantums(quantums);
						defiant.SetQuantumShot4(0);
						defiant.SetQuantumTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 at this slot's bearing; damage waits for it to stop.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Cloak off, matching every other fired defiant slot.
						dftCloak = 0;
						defiant.SetCloak(false);
						shot = (quantumYield * defiant.GetQuantumShot4());
						defiant.SetQuantumShot4(0);
						defiant.SetQuantumTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last slot of defiant; enterprise follows.
				if (defiant.GetQuantumTarget5() != 0)
				{
					target = 5;
					setShot = defiant.GetQuantumTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddQuantums(3) for three torpedoes at a dead target.
						quantums = defiant.GetQuantumShot5();
						defiant.AddQuantums(quantums);
						defiant.SetQuantumShot5(0);
						defiant.SetQuantumTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// defiant's final cue in this pass, on slot 18.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// After this, any defiant slot that fired in this call has left dftCloak
						// at 0.
						dftCloak = 0;
						defiant.SetCloak(false);
						// Example: 3 torpedoes at a quantumYield of 25 deal 75.
						shot = (quantumYield * defiant.GetQuantumShot5());
						defiant.SetQuantumShot5(0);
						defiant.SetQuantumTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
			} // killed

//-----------------------------------------------------

			if (!enterprise.GetKilled())
			{
				// enterprise's block follows the plain pattern: phasers on sound slot 16, photons
				// on 17, quantums on 18, and no cloak handling.
				course = enterprise.GetCourse(); // get course
				thisX = enterprise.GetX(); // get x
				thisZ = enterprise.GetZ(); // get z
				// Phaser slot 1 of enterprise; id 0 means nothing is queued.
				if (enterprise.GetPhaserTarget1() != 0)
				{
					// 6 is the value enterprise passes to SpeakName.
					target = 6;
					setShot = enterprise.GetPhaserTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Reflects damage dealt by ds9, mckinley and defiant earlier in this call.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: a stored 50 returns through AddPhasers(50).
						phasers = enterprise.GetPhaserShot1();
						enterprise.AddPhasers(phasers);
						enterprise.SetPhaserShot1(0f);
						enterprise.SetPhaserTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 16 placed from enterprise's captured course and this target's
						// bearing.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Unscaled phaser amount, read after the waits.
						shot = enterprise.GetPhaserShot1();
						enterprise.SetPhaserShot1(0f);
						enterprise.SetPhaserTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 2 of enterprise.
				if (enterprise.GetPhaserTarget2() != 0)
				{
					target = 6;
					setShot = enterprise.GetPhaserTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// A target enterprise's slot 1 left killed makes this slot a refund.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = enterprise.GetPhaserShot2();
						enterprise.AddPhasers(phasers);
						enterprise.SetPhaserShot2(0f);
						enterprise.SetPhaserTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						// Speech finishes before the weapon sound starts, keeping the two cues
						// apart.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Slot cleared before damage so the amount is spent once.
						shot = enterprise.GetPhaserShot2();
						enterprise.SetPhaserShot2(0f);
						enterprise.SetPhaserTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 3 of enterprise.
				if (enterprise.GetPhaserTarget3() != 0)
				{
					target = 6;
					setShot = enterprise.GetPhaserTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Fetch then zero: the order keeps the refunded amount intact.
						phasers = enterprise.GetPhaserShot3();
						enterprise.AddPhasers(phasers);
						enterprise.SetPhaserShot3(0f);
						enterprise.SetPhaserTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 16 repositioned for this target.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Phaser damage equals the stored amount.
						shot = enterprise.GetPhaserShot3();
						enterprise.SetPhaserShot3(0f);
						enterprise.SetPhaserTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 4 of enterprise.
				if (enterprise.GetPhaserTarget4() != 0)
				{
					target = 6;
					setShot = enterprise.GetPhaserTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Decided once, before the cues.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = enterprise.GetPhaserShot4();
						enterprise.AddPhasers(phasers);
						enterprise.SetPhaserShot4(0f);
						enterprise.SetPhaserTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Waits for slot 16 to stop before damage.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Read after the waits; whatever the slot holds then is fired.
						shot = enterprise.GetPhaserShot4();
						enterprise.SetPhaserShot4(0f);
						enterprise.SetPhaserTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last phaser slot of enterprise.
				if (enterprise.GetPhaserTarget5() != 0)
				{
					target = 6;
					setShot = enterprise.GetPhaserTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhasers(12.5) for a stored 12.5.
						phasers = enterprise.GetPhaserShot5();
						enterprise.AddPhasers(phasers);
						enterprise.SetPhaserShot5(0f);
						enterprise.SetPhaserTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Same slot 16 cue, different bearing.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Final phaser damage from enterprise.
						shot = enterprise.GetPhaserShot5();
						enterprise.SetPhaserShot5(0f);
						enterprise.SetPhaserTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 1 of enterprise: a torpedo count aimed at the id in the photon
				// target field.
				if (enterprise.GetPhotonTarget1() != 0)
				{
					target = 6;
					setShot = enterprise.GetPhotonTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Returns the count unscaled, e.g. AddPhotons(3).
						photons = enterprise.GetPhotonShot1();
						enterprise.AddPhotons(photons);
						enterprise.SetPhotonShot1(0);
						enterprise.SetPhotonTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Sound slot 17 carries enterprise's photon cue.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 3 torpedoes at a photonYield of 30 deal 90.
						shot = (photonYield * enterprise.GetPhotonShot1());
						enterprise.SetPhotonShot1(0);
						enterprise.SetPhotonTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 2 of enterprise.
				if (enterprise.GetPhotonTarget2() != 0)
				{
					target = 6;
					setShot = enterprise.GetPhotonTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Earlier hits from any ship in this call are already reflected.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = enterprise.GetPhotonShot2();
						enterprise.AddPhotons(photons);
						enterprise.SetPhotonShot2(0);
						enterprise.SetPhotonTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						// Firing_Photons plays to its end first.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Scaled by photonYield, then cleared.
						shot = (photonYield * enterprise.GetPhotonShot2());
						enterprise.SetPhotonShot2(0);
						enterprise.SetPhotonTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 3 of enterprise.
				if (enterprise.GetPhotonTarget3() != 0)
				{
					target = 6;
					setShot = enterprise.GetPhotonTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund keeps the stock in whole torpedoes.
						photons = enterprise.GetPhotonShot3();
						enterprise.AddPhotons(photons);
						enterprise.SetPhotonShot3(0);
						enterprise.SetPhotonTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 17 repositioned for this target's bearing.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 1 torpedo at a photonYield of 30 deals 30.
						shot = (photonYield * enterprise.GetPhotonShot3());
						enterprise.SetPhotonShot3(0);
						enterprise.SetPhotonTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 4 of enterprise.
				if (enterprise.GetPhotonTarget4() != 0)
				{
					target = 6;
					setShot = enterprise.GetPhotonTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Killed target means refund; otherwise the full fire sequence.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = enterprise.GetPhotonShot4();
						enterprise.AddPhotons(photons);
						enterprise.SetPhotonShot4(0);
						enterprise.SetPhotonTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Waits for slot 17 to stop before damage.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Count read after the waits, then multiplied.
						shot = (photonYield * enterprise.GetPhotonShot4());
						enterprise.SetPhotonShot4(0);
						enterprise.SetPhotonTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last photon slot of enterprise.
				if (enterprise.GetPhotonTarget5() != 0)
				{
					target = 6;
					setShot = enterprise.GetPhotonTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhotons(5) for five torpedoes.
						photons = enterprise.GetPhotonShot5();
						enterprise.AddPhotons(photons);
						enterprise.SetPhotonShot5(0);
						enterprise.SetPhotonTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Uses enterprise's block-start course.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Final photon damage from enterprise.
						shot = (photonYield * enterprise.GetPhotonShot5());
						enterprise.SetPhotonShot5(0);
						enterprise.SetPhotonTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 1 of enterprise.
				if (enterprise.GetQuantumTarget1() != 0)
				{
					target = 6;
					setShot = enterprise.GetQuantumTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Returns the raw count, e.g. AddQuantums(2).
						quantums = enterprise.GetQuantumShot1();
						enterprise.AddQuantums(quantums);
						enterprise.SetQuantumShot1(0);
						enterprise.SetQuantumTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Quantum cue on sound slot 18.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 2 torpedoes at a quantumYield of 50 deal 100.
						shot = (quantumYield * enterprise.GetQuantumShot1());
						enterprise.SetQuantumShot1(0);
						enterprise.SetQuantumTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 2 of enterprise.
				if (enterprise.GetQuantumTarget2() != 0)
				{
					target = 6;
					setShot = enterprise.GetQuantumTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Checked after every earlier enterprise slot.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = enterprise.GetQuantumShot2();
						enterprise.AddQuantums(quantums);
						enterprise.SetQuantumShot2(0);
						enterprise.SetQuantumTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						// The quantum speech is waited out before slot 18 plays.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Scaled then cleared.
						shot = (quantumYield * enterprise.GetQuantumShot2());
						enterprise.SetQuantumShot2(0);
						enterprise.SetQuantumTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 3 of enterprise.
				if (enterprise.GetQuantumTarget3() != 0)
				{
					target = 6;
					setShot = enterprise.GetQuantumTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddQuantums(1).
						quantums = enterprise.GetQuantumShot3();
						enterprise.AddQuantums(quantums);
						enterprise.SetQuantumShot3(0);
						enterprise.SetQuantumTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 placed at this target's bearing.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Count times the current quantumYield.
						shot = (quantumYield * enterprise.GetQuantumShot3());
						enterprise.SetQuantumShot3(0);
						enterprise.SetQuantumTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 4 of enterprise.
				if (enterprise.GetQuantumTarget4() != 0)
				{
					target = 6;
					setShot = enterprise.GetQuantumTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Decided before the audio and not re-read.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = enterprise.GetQuantumShot4();
						enterprise.AddQuantums(quantums);
						enterprise.SetQuantumShot4(0);
						enterprise.SetQuantumTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 finishes before damage.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 4 torpedoes at a quantumYield of 10 deal 40.
						shot = (quantumYield * enterprise.GetQuantumShot4());
						enterprise.SetQuantumShot4(0);
						enterprise.SetQuantumTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last slot of enterprise; monarchy follows.
				if (enterprise.GetQuantumTarget5() != 0)
				{
					target = 6;
					setShot = enterprise.GetQuantumTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund returns the unscaled count.
						quantums = enterprise.GetQuantumShot5();
						enterprise.AddQuantums(quantums);
						enterprise.SetQuantumShot5(0);
						enterprise.SetQuantumTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// enterprise's final cue in this pass.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Final quantum damage from enterprise.
						shot = (quantumYield * enterprise.GetQuantumShot5());
						enterprise.SetQuantumShot5(0);
						enterprise.SetQuantumTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
			} // killed

//---------------------------------------------

			if (!monarchy.GetKilled())
			{
				// monarchy's course and position are read only after enterprise's slots have all
				// run, and held for its fifteen slots.
				course = monarchy.GetCourse(); // get course
				thisX = monarchy.GetX(); // get x
				thisZ = monarchy.GetZ(); // get z
				// Phaser slot 1 of monarchy.
				if (monarchy.GetPhaserTarget1() != 0)
				{
					// 7 is the value monarchy passes to SpeakName.
					target = 7;
					setShot = monarchy.GetPhaserTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Damage from the four earlier ships in this call is already applied.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: a stored 30 returns through AddPhasers(30).
						phasers = monarchy.GetPhaserShot1();
						monarchy.AddPhasers(phasers);
						monarchy.SetPhaserShot1(0f);
						monarchy.SetPhaserTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 16 from monarchy's captured course and this bearing.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Unscaled phaser amount, read after the cues.
						shot = monarchy.GetPhaserShot1();
						monarchy.SetPhaserShot1(0f);
						monarchy.SetPhaserTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 2 of monarchy.
				if (monarchy.GetPhaserTarget2() != 0)
				{
					target = 7;
					setShot = monarchy.GetPhaserTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Slot 1's damage has already been dealt when this check runs.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = monarchy.GetPhaserShot2();
						monarchy.AddPhasers(phasers);
						monarchy.SetPhaserShot2(0f);
						monarchy.SetPhaserTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						// Speech first, then the weapon sound.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Cleared before damage so it fires once.
						shot = monarchy.GetPhaserShot2();
						monarchy.SetPhaserShot2(0f);
						monarchy.SetPhaserTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 3 of monarchy.
				if (monarchy.GetPhaserTarget3() != 0)
				{
					target = 7;
					setShot = monarchy.GetPhaserTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Amount fetched before zeroing.
						phasers = monarchy.GetPhaserShot3();
						monarchy.AddPhasers(phasers);
						monarchy.SetPhaserShot3(0f);
						monarchy.SetPhaserTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 16 repositioned for this target.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Damage equals the stored amount.
						shot = monarchy.GetPhaserShot3();
						monarchy.SetPhaserShot3(0f);
						monarchy.SetPhaserTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 4 of monarchy.
				if (monarchy.GetPhaserTarget4() != 0)
				{
					target = 7;
					setShot = monarchy.GetPhaserTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Checked once, before any cue.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = monarchy.GetPhaserShot4();
						monarchy.AddPhasers(phasers);
						monarchy.SetPhaserShot4(0f);
						monarchy.SetPhaserTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Waits for slot 16 before damage.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Whatever the slot holds after the waits is fired.
						shot = monarchy.GetPhaserShot4();
						monarchy.SetPhaserShot4(0f);
						monarchy.SetPhaserTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last phaser slot of monarchy.
				if (monarchy.GetPhaserTarget5() != 0)
				{
					target = 7;
					setShot = monarchy.GetPhaserTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhasers(8).
						phasers = monarchy.GetPhaserShot5();
						monarchy.AddPhasers(phasers);
						monarchy.SetPhaserShot5(0f);
						monarchy.SetPhaserTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Same cue slot, this target's bearing.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Final phaser damage from monarchy.
						shot = monarchy.GetPhaserShot5();
						monarchy.SetPhaserShot5(0f);
						monarchy.SetPhaserTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 1 of monarchy.
				if (monarchy.GetPhotonTarget1() != 0)
				{
					target = 7;
					setShot = monarchy.GetPhotonTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Raw count back to stock, e.g. AddPhotons(2).
						photons = monarchy.GetPhotonShot1();
						monarchy.AddPhotons(photons);
						monarchy.SetPhotonShot1(0);
						monarchy.SetPhotonTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Photon cue on sound slot 17.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 2 torpedoes at a photonYield of 40 deal 80.
						shot = (photonYield * monarchy.GetPhotonShot1());
						monarchy.SetPhotonShot1(0);
						monarchy.SetPhotonTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 2 of monarchy.
				if (monarchy.GetPhotonTarget2() != 0)
				{
					target = 7;
					setShot = monarchy.GetPhotonTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Sees any kill made by earlier slots.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = monarchy.GetPhotonShot2();
						monarchy.AddPhotons(photons);
						monarchy.SetPhotonShot2(0);
						monarchy.SetPhotonTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						// Firing_Photons plays to its end first.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Scaled by photonYield, then cleared.
						shot = (photonYield * monarchy.GetPhotonShot2());
						monarchy.SetPhotonShot2(0);
						monarchy.SetPhotonTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 3 of monarchy.
				if (monarchy.GetPhotonTarget3() != 0)
				{
					target = 7;
					setShot = monarchy.GetPhotonTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund stays in whole torpedoes.
						photons = monarchy.GetPhotonShot3();
						monarchy.AddPhotons(photons);
						monarchy.SetPhotonShot3(0);
						monarchy.SetPhotonTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 17 repositioned for this target.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 3 torpedoes at a photonYield of 40 deal 120.
						shot = (photonYield * monarchy.GetPhotonShot3());
						monarchy.SetPhotonShot3(0);
						monarchy.SetPhotonTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 4 of monarchy.
				if (monarchy.GetPhotonTarget4() != 0)
				{
					target = 7;
					setShot = monarchy.GetPhotonTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Refund or fire, decided once.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = monarchy.GetPhotonShot4();
						monarchy.AddPhotons(photons);
						monarchy.SetPhotonShot4(0);
						monarchy.SetPhotonTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Waits for slot 17 before damage.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Count read after the waits.
						shot = (photonYield * monarchy.GetPhotonShot4());
						monarchy.SetPhotonShot4(0);
						monarchy.SetPhotonTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last photon slot of monarchy.
				if (monarchy.GetPhotonTarget5() != 0)
				{
					target = 7;
					setShot = monarchy.GetPhotonTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhotons(1).
						photons = monarchy.GetPhotonShot5();
						monarchy.AddPhotons(photons);
						monarchy.SetPhotonShot5(0);
						monarchy.SetPhotonTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Uses monarchy's block-start course.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Final photon damage from monarchy.
						shot = (photonYield * monarchy.GetPhotonShot5());
						monarchy.SetPhotonShot5(0);
						monarchy.SetPhotonTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 1 of monarchy.
				if (monarchy.GetQuantumTarget1() != 0)
				{
					target = 7;
					setShot = monarchy.GetQuantumTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Raw count back, e.g. AddQuantums(3).
						quantums = monarchy.GetQuantumShot1();
						monarchy.AddQuantums(quantums);
						monarchy.SetQuantumShot1(0);
						monarchy.SetQuantumTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Quantum cue on sound slot 18.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 3 torpedoes at a quantumYield of 20 deal 60.
						shot = (quantumYield * monarchy.GetQuantumShot1());
						monarchy.SetQuantumShot1(0);
						monarchy.SetQuantumTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 2 of monarchy.
				if (monarchy.GetQuantumTarget2() != 0)
				{
					target = 7;
					setShot = monarchy.GetQuantumTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Checked after every earlier monarchy slot.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = monarchy.GetQuantumShot2();
						monarchy.AddQuantums(quantums);
						monarchy.SetQuantumShot2(0);
						monarchy.SetQuantumTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						// Quantum speech waited out first.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Scaled then cleared.
						shot = (quantumYield * monarchy.GetQuantumShot2());
						monarchy.SetQuantumShot2(0);
						monarchy.SetQuantumTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 3 of monarchy.
				if (monarchy.GetQuantumTarget3() != 0)
				{
					target = 7;
					setShot = monarchy.GetQuantumTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddQuantums(2).
						quantums = monarchy.GetQuantumShot3();
						monarchy.AddQuantums(quantums);
						monarchy.SetQuantumShot3(0);
						monarchy.SetQuantumTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 at this target's bearing.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Count times the current quantumYield.
						shot = (quantumYield * monarchy.GetQuantumShot3());
						monarchy.SetQuantumShot3(0);
						monarchy.SetQuantumTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 4 of monarchy.
				if (monarchy.GetQuantumTarget4() != 0)
				{
					target = 7;
					setShot = monarchy.GetQuantumTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Decided before the audio.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = monarchy.GetQuantumShot4();
						monarchy.AddQuantums(quantums);
						monarchy.SetQuantumShot4(0);
						monarchy.SetQuantumTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 finishes before damage.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 1 torpedo at a quantumYield of 20 deals 20.
						shot = (quantumYield * monarchy.GetQuantumShot4());
						monarchy.SetQuantumShot4(0);
						monarchy.SetQuantumTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last slot of monarchy; seleya follows.
				if (monarchy.GetQuantumTarget5() != 0)
				{
					target = 7;
					setShot = monarchy.GetQuantumTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund returns the unscaled count.
						quantums = monarchy.GetQuantumShot5();
						monarchy.AddQuantums(quantums);
						monarchy.SetQuantumShot5(0);
						monarchy.SetQuantumTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// monarchy's final cue in this pass.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Final quantum damage from monarchy.
						shot = (quantumYield * monarchy.GetQuantumShot5());
						monarchy.SetQuantumShot5(0);
						monarchy.SetQuantumTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
			} // killed

//-------------------------------------------

			if (!seleya.GetKilled())
			{
				// seleya's course and position are read after monarchy has finished and used for
				// all of seleya's slots.
				course = seleya.GetCourse(); // get course
				thisX = seleya.GetX(); // get x
				thisZ = seleya.GetZ(); // get z
				// Phaser slot 1 of seleya.
				if (seleya.GetPhaserTarget1() != 0)
				{
					// 8 is the value seleya passes to SpeakName.
					target = 8;
					setShot = seleya.GetPhaserTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Damage from the five earlier ships is already reflected.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: a stored 45 returns through AddPhasers(45).
						phasers = seleya.GetPhaserShot1();
						seleya.AddPhasers(phasers);
						seleya.SetPhaserShot1(0f);
						seleya.SetPhaserTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 16 from seleya's captured course and this bearing.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Unscaled amount read after the cues.
						shot = seleya.GetPhaserShot1();
						seleya.SetPhaserShot1(0f);
						seleya.SetPhaserTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 2 of seleya.
				if (seleya.GetPhaserTarget2() != 0)
				{
					target = 8;
					setShot = seleya.GetPhaserTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Slot 1's hit is already applied when this runs.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = seleya.GetPhaserShot2();
						seleya.AddPhasers(phasers);
						seleya.SetPhaserShot2(0f);
						seleya.SetPhaserTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						// Speech plays to its end before the weapon sound.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Cleared before damage.
						shot = seleya.GetPhaserShot2();
						seleya.SetPhaserShot2(0f);
						seleya.SetPhaserTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 3 of seleya.
				if (seleya.GetPhaserTarget3() != 0)
				{
					target = 8;
					setShot = seleya.GetPhaserTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Fetched before zeroing.
						phasers = seleya.GetPhaserShot3();
						seleya.AddPhasers(phasers);
						seleya.SetPhaserShot3(0f);
						seleya.SetPhaserTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 16 repositioned.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Damage equals the stored amount.
						shot = seleya.GetPhaserShot3();
						seleya.SetPhaserShot3(0f);
						seleya.SetPhaserTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 4 of seleya.
				if (seleya.GetPhaserTarget4() != 0)
				{
					target = 8;
					setShot = seleya.GetPhaserTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Checked once, before the cues.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = seleya.GetPhaserShot4();
						seleya.AddPhasers(phasers);
						seleya.SetPhaserShot4(0f);
						seleya.SetPhaserTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Waits for slot 16 before damage.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Fired as the slot holds it after the waits.
						shot = seleya.GetPhaserShot4();
						seleya.SetPhaserShot4(0f);
						seleya.SetPhaserTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last phaser slot of seleya.
				if (seleya.GetPhaserTarget5() != 0)
				{
					target = 8;
					setShot = seleya.GetPhaserTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhasers(15).
						phasers = seleya.GetPhaserShot5();
						seleya.AddPhasers(phasers);
						seleya.SetPhaserShot5(0f);
						seleya.SetPhaserTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Same cue slot, this bearing.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Final phaser damage from seleya.
						shot = seleya.GetPhaserShot5();
						seleya.SetPhaserShot5(0f);
						seleya.SetPhaserTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 1 of seleya.
				if (seleya.GetPhotonTarget1() != 0)
				{
					target = 8;
					setShot = seleya.GetPhotonTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Raw count back, e.g. AddPhotons(4).
						photons = seleya.GetPhotonShot1();
						seleya.AddPhotons(photons);
						seleya.SetPhotonShot1(0);
						seleya.SetPhotonTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Photon cue on sound slot 17.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 4 torpedoes at a photonYield of 15 deal 60.
						shot = (photonYield * seleya.GetPhotonShot1());
						seleya.SetPhotonShot1(0);
						seleya.SetPhotonTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 2 of seleya.
				if (seleya.GetPhotonTarget2() != 0)
				{
					target = 8;
					setShot = seleya.GetPhotonTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Sees kills made by earlier slots.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = seleya.GetPhotonShot2();
						seleya.AddPhotons(photons);
						seleya.SetPhotonShot2(0);
						seleya.SetPhotonTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						// Firing_Photons plays first.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Scaled then cleared.
						shot = (photonYield * seleya.GetPhotonShot2());
						seleya.SetPhotonShot2(0);
						seleya.SetPhotonTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 3 of seleya.
				if (seleya.GetPhotonTarget3() != 0)
				{
					target = 8;
					setShot = seleya.GetPhotonTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund stays in whole torpedoes.
						photons = seleya.GetPhotonShot3();
						seleya.AddPhotons(photons);
						seleya.SetPhotonShot3(0);
						seleya.SetPhotonTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 17 repositioned.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 2 torpedoes at a photonYield of 15 deal 30.
						shot = (photonYield * seleya.GetPhotonShot3());
						seleya.SetPhotonShot3(0);
						seleya.SetPhotonTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 4 of seleya.
				if (seleya.GetPhotonTarget4() != 0)
				{
					target = 8;
					setShot = seleya.GetPhotonTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Refund or fire, decided once.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = seleya.GetPhotonShot4();
						seleya.AddPhotons(photons);
						seleya.SetPhotonShot4(0);
						seleya.SetPhotonTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Waits for slot 17 before damage.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Count read after the waits.
						shot = (photonYield * seleya.GetPhotonShot4());
						seleya.SetPhotonShot4(0);
						seleya.SetPhotonTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last photon slot of seleya.
				if (seleya.GetPhotonTarget5() != 0)
				{
					target = 8;
					setShot = seleya.GetPhotonTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhotons(3).
						photons = seleya.GetPhotonShot5();
						seleya.AddPhotons(photons);
						seleya.SetPhotonShot5(0);
						seleya.SetPhotonTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Uses seleya's block-start course.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Final photon damage from seleya.
						shot = (photonYield * seleya.GetPhotonShot5());
						seleya.SetPhotonShot5(0);
						seleya.SetPhotonTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 1 of seleya.
				if (seleya.GetQuantumTarget1() != 0)
				{
					target = 8;
					setShot = seleya.GetQuantumTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Raw count back, e.g. AddQuantums(2).
						quantums = seleya.GetQuantumShot1();
						seleya.AddQuantums(quantums);
						seleya.SetQuantumShot1(0);
						seleya.SetQuantumTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Quantum cue on sound slot 18.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 2 torpedoes at a quantumYield of 35 deal 70.
						shot = (quantumYield * seleya.GetQuantumShot1());
						seleya.SetQuantumShot1(0);
						seleya.SetQuantumTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 2 of seleya.
				if (seleya.GetQuantumTarget2() != 0)
				{
					target = 8;
					setShot = seleya.GetQuantumTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Checked after all earlier seleya slots.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = seleya.GetQuantumShot2();
						seleya.AddQuantums(quantums);
						seleya.SetQuantumShot2(0);
						seleya.SetQuantumTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						// Quantum speech waited out first.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Scaled then cleared.
						shot = (quantumYield * seleya.GetQuantumShot2());
						seleya.SetQuantumShot2(0);
						seleya.SetQuantumTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 3 of seleya.
				if (seleya.GetQuantumTarget3() != 0)
				{
					target = 8;
					setShot = seleya.GetQuantumTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddQuantums(1).
						quantums = seleya.GetQuantumShot3();
						seleya.AddQuantums(quantums);
						seleya.SetQuantumShot3(0);
						seleya.SetQuantumTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 at this bearing.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Count times the current quantumYield.
						shot = (quantumYield * seleya.GetQuantumShot3());
						seleya.SetQuantumShot3(0);
						seleya.SetQuantumTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 4 of seleya.
				if (seleya.GetQuantumTarget4() != 0)
				{
					target = 8;
					setShot = seleya.GetQuantumTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Decided before the audio.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = seleya.GetQuantumShot4();
						seleya.AddQuantums(quantums);
						seleya.SetQuantumShot4(0);
						seleya.SetQuantumTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 finishes before damage.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 3 torpedoes at a quantumYield of 35 deal 105.
						shot = (quantumYield * seleya.GetQuantumShot4());
						seleya.SetQuantumShot4(0);
						seleya.SetQuantumTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last slot of seleya; sovereign follows.
				if (seleya.GetQuantumTarget5() != 0)
				{
					target = 8;
					setShot = seleya.GetQuantumTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund returns the unscaled count.
						quantums = seleya.GetQuantumShot5();
						seleya.AddQuantums(quantums);
						seleya.SetQuantumShot5(0);
						seleya.SetQuantumTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// seleya's final cue in this pass.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Final quantum damage from seleya.
						shot = (quantumYield * seleya.GetQuantumShot5());
						seleya.SetQuantumShot5(0);
						seleya.SetQuantumTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
			} // killed

//------------------------------------------

			if (!sovereign.GetKilled())
			{
				// sovereign is handled last, so its killed checks reflect every volley the other
				// six ships fired in this call.
				course = sovereign.GetCourse(); // get course
				thisX = sovereign.GetX(); // get x
				thisZ = sovereign.GetZ(); // get z
				// Phaser slot 1 of sovereign.
				if (sovereign.GetPhaserTarget1() != 0)
				{
					// 9 is the value sovereign passes to SpeakName.
					target = 9;
					setShot = sovereign.GetPhaserTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Sees damage from all six earlier ships.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: a stored 60 returns through AddPhasers(60).
						phasers = sovereign.GetPhaserShot1();
						sovereign.AddPhasers(phasers);
						sovereign.SetPhaserShot1(0f);
						sovereign.SetPhaserTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 16 from sovereign's captured course and this bearing.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Unscaled amount read after the cues.
						shot = sovereign.GetPhaserShot1();
						sovereign.SetPhaserShot1(0f);
						sovereign.SetPhaserTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 2 of sovereign.
				if (sovereign.GetPhaserTarget2() != 0)
				{
					target = 9;
					setShot = sovereign.GetPhaserTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Slot 1's hit is already applied.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = sovereign.GetPhaserShot2();
						sovereign.AddPhasers(phasers);
						sovereign.SetPhaserShot2(0f);
						sovereign.SetPhaserTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						// Speech plays to its end first.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Cleared before damage.
						shot = sovereign.GetPhaserShot2();
						sovereign.SetPhaserShot2(0f);
						sovereign.SetPhaserTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 3 of sovereign.
				if (sovereign.GetPhaserTarget3() != 0)
				{
					target = 9;
					setShot = sovereign.GetPhaserTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Fetched before zeroing.
						phasers = sovereign.GetPhaserShot3();
						sovereign.AddPhasers(phasers);
						sovereign.SetPhaserShot3(0f);
						sovereign.SetPhaserTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 16 repositioned.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Damage equals the stored amount.
						shot = sovereign.GetPhaserShot3();
						sovereign.SetPhaserShot3(0f);
						sovereign.SetPhaserTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Phaser slot 4 of sovereign.
				if (sovereign.GetPhaserTarget4() != 0)
				{
					target = 9;
					setShot = sovereign.GetPhaserTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Checked once, before the cues.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						phasers = sovereign.GetPhaserShot4();
						sovereign.AddPhasers(phasers);
						sovereign.SetPhaserShot4(0f);
						sovereign.SetPhaserTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Waits for slot 16 before damage.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Fired as held after the waits.
						shot = sovereign.GetPhaserShot4();
						sovereign.SetPhaserShot4(0f);
						sovereign.SetPhaserTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last phaser slot of sovereign.
				if (sovereign.GetPhaserTarget5() != 0)
				{
					target = 9;
					setShot = sovereign.GetPhaserTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhasers(22).
						phasers = sovereign.GetPhaserShot5();
						sovereign.AddPhasers(phasers);
						sovereign.SetPhaserShot5(0f);
						sovereign.SetPhaserTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Phasers.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Same cue slot, this bearing.
						audio.SoundPosition(16, course, bearing, 0);
						audio.SoundPlay(16, false);
						while ((audio.SoundPlaying(16) == true))
						{
							Application.DoEvents();
						}
						// Final phaser damage from sovereign.
						shot = sovereign.GetPhaserShot5();
						sovereign.SetPhaserShot5(0f);
						sovereign.SetPhaserTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 1 of sovereign.
				if (sovereign.GetPhotonTarget1() != 0)
				{
					target = 9;
					setShot = sovereign.GetPhotonTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Raw count back, e.g. AddPhotons(2).
						photons = sovereign.GetPhotonShot1();
						sovereign.AddPhotons(photons);
						sovereign.SetPhotonShot1(0);
						sovereign.SetPhotonTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Photon cue on sound slot 17.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 2 torpedoes at a photonYield of 50 deal 100.
						shot = (photonYield * sovereign.GetPhotonShot1());
						sovereign.SetPhotonShot1(0);
						sovereign.SetPhotonTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 2 of sovereign.
				if (sovereign.GetPhotonTarget2() != 0)
				{
					target = 9;
					setShot = sovereign.GetPhotonTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Sees kills made by earlier slots.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = sovereign.GetPhotonShot2();
						sovereign.AddPhotons(photons);
						sovereign.SetPhotonShot2(0);
						sovereign.SetPhotonTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						// Firing_Photons plays first.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Scaled then cleared.
						shot = (photonYield * sovereign.GetPhotonShot2());
						sovereign.SetPhotonShot2(0);
						sovereign.SetPhotonTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 3 of sovereign.
				if (sovereign.GetPhotonTarget3() != 0)
				{
					target = 9;
					setShot = sovereign.GetPhotonTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund stays in whole torpedoes.
						photons = sovereign.GetPhotonShot3();
						sovereign.AddPhotons(photons);
						sovereign.SetPhotonShot3(0);
						sovereign.SetPhotonTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 17 repositioned.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Example: 1 torpedo at a photonYield of 50 deals 50.
						shot = (photonYield * sovereign.GetPhotonShot3());
						sovereign.SetPhotonShot3(0);
						sovereign.SetPhotonTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Photon slot 4 of sovereign.
				if (sovereign.GetPhotonTarget4() != 0)
				{
					target = 9;
					setShot = sovereign.GetPhotonTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Refund or fire, decided once.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						photons = sovereign.GetPhotonShot4();
						sovereign.AddPhotons(photons);
						sovereign.SetPhotonShot4(0);
						sovereign.SetPhotonTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Waits for slot 17 before damage.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Count read after the waits.
						shot = (photonYield * sovereign.GetPhotonShot4());
						sovereign.SetPhotonShot4(0);
						sovereign.SetPhotonTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last photon slot of sovereign.
				if (sovereign.GetPhotonTarget5() != 0)
				{
					target = 9;
					setShot = sovereign.GetPhotonTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddPhotons(6).
						photons = sovereign.GetPhotonShot5();
						sovereign.AddPhotons(photons);
						sovereign.SetPhotonShot5(0);
						sovereign.SetPhotonTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Uses sovereign's block-start course.
						audio.SoundPosition(17, course, bearing, 0);
						audio.SoundPlay(17, false);
						while ((audio.SoundPlaying(17) == true))
						{
							Application.DoEvents();
						}
						// Final photon damage from sovereign.
						shot = (photonYield * sovereign.GetPhotonShot5());
						sovereign.SetPhotonShot5(0);
						sovereign.SetPhotonTarget5(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 1 of sovereign.
				if (sovereign.GetQuantumTarget1() != 0)
				{
					target = 9;
					setShot = sovereign.GetQuantumTarget1();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Raw count back, e.g. AddQuantums(4).
						quantums = sovereign.GetQuantumShot1();
						sovereign.AddQuantums(quantums);
						sovereign.SetQuantumShot1(0);
						sovereign.SetQuantumTarget1(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Quantum cue on sound slot 18.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 4 torpedoes at a quantumYield of 15 deal 60.
						shot = (quantumYield * sovereign.GetQuantumShot1());
						sovereign.SetQuantumShot1(0);
						sovereign.SetQuantumTarget1(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 2 of sovereign.
				if (sovereign.GetQuantumTarget2() != 0)
				{
					target = 9;
					setShot = sovereign.GetQuantumTarget2();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Checked after all earlier sovereign slots.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = sovereign.GetQuantumShot2();
						sovereign.AddQuantums(quantums);
						sovereign.SetQuantumShot2(0);
						sovereign.SetQuantumTarget2(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						// Quantum speech waited out first.
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Scaled then cleared.
						shot = (quantumYield * sovereign.GetQuantumShot2());
						sovereign.SetQuantumShot2(0);
						sovereign.SetQuantumTarget2(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 3 of sovereign.
				if (sovereign.GetQuantumTarget3() != 0)
				{
					target = 9;
					setShot = sovereign.GetQuantumTarget3();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund example: AddQuantums(2).
						quantums = sovereign.GetQuantumShot3();
						sovereign.AddQuantums(quantums);
						sovereign.SetQuantumShot3(0);
						sovereign.SetQuantumTarget3(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 at this bearing.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Count times the current quantumYield.
						shot = (quantumYield * sovereign.GetQuantumShot3());
						sovereign.SetQuantumShot3(0);
						sovereign.SetQuantumTarget3(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Quantum slot 4 of sovereign.
				if (sovereign.GetQuantumTarget4() != 0)
				{
					target = 9;
					setShot = sovereign.GetQuantumTarget4();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					// Decided before the audio.
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						quantums = sovereign.GetQuantumShot4();
						sovereign.AddQuantums(quantums);
						sovereign.SetQuantumShot4(0);
						sovereign.SetQuantumTarget4(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Slot 18 finishes before damage.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Example: 2 torpedoes at a quantumYield of 15 deal 30.
						shot = (quantumYield * sovereign.GetQuantumShot4());
						sovereign.SetQuantumShot4(0);
						sovereign.SetQuantumTarget4(0);
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
				// Last slot of the last ship.
				if (sovereign.GetQuantumTarget5() != 0)
				{
					target = 9;
					setShot = sovereign.GetQuantumTarget5();
					targetX = GetXState(((int)(setShot)));
					targetZ = GetZState(((int)(setShot)));
					bearing = math.Direction(thisX, thisZ, targetX, targetZ);
					status = GetKilledState(((int)(setShot)));
					if (status)
					{
						// Refund returns the unscaled count.
						quantums = sovereign.GetQuantumShot5();
						sovereign.AddQuantums(quantums);
						sovereign.SetQuantumShot5(0);
						sovereign.SetQuantumTarget5(0);
					}
					if (!status)
					{
						// speakname
						SpeakName(target, false);
						// firingnow
						audio.SpeechOpen("System\\Firing_Quantums.wav");
						audio.SpeechPlay();
						while ((audio.SpeechPlaying() == true))
						{
							Application.DoEvents();
						}
						// Final cue of the whole method.
						audio.SoundPosition(18, course, bearing, 0);
						audio.SoundPlay(18, false);
						while ((audio.SoundPlaying(18) == true))
						{
							Application.DoEvents();
						}
						// Last damage computation; once the clears and the call below run, every
						// slot that was non-empty when visited has been set to target 0.
						shot = (quantumYield * sovereign.GetQuantumShot5());
						sovereign.SetQuantumShot5(0);
						sovereign.SetQuantumTarget5(0);
						// Returns after this call; no further cues or damage follow.
						AttackEnemyVessel(((int)(setShot)), shot);
					} // status
				} // settarget
			} // killed
		}
	}
}
