/*
 * Extends Starship with Federation weapon and self-destruct state: a float phaser pool, an int
 * quantum count, a phaser repair countdown, an autodestruct countdown, one deflector shot with its
 * target, and five numbered shot/target slots each for phasers, photons and quantums. Every member
 * is a plain accessor over one private field. The phaser pool, quantum count and phaser repair
 * subtractions floor at zero, but the autodestruct subtraction does not. The slots are separate
 * fields, so code that fills them by index must call the matching numbered method.
 */
namespace OBNERIX {
    public class Federation : Starship {
        /// <summary>
        /// No method here advances this countdown on its own; it changes only through
        /// SetAutodestructTime and SubtractAutodestructTime.
        /// </summary>
        private int g_AutodestructTime = 0;
        /// <summary>
        /// The deflector shot is a float, like the phaser shots, and is paired with an int target
        /// that the class stores without range checks.
        /// </summary>
        private float g_DeflectorShot = 0.0f;
        private int g_DeflectorTarget = 0;
        /// <summary>
        /// Phaser pool held as a float; SetPhasers stores any value as given, negatives included.
        /// </summary>
        private float g_Phasers = 0.0f;
        private int g_PhaserRepairTime = 0;
        /// <summary>
        /// The five phaser slots hold float shot amounts, and each pairs with the g_PhaserTarget
        /// field of the same number below.
        /// </summary>
        private float g_PhaserShot1 = 0.0f;
        private float g_PhaserShot2 = 0.0f;
        private float g_PhaserShot3 = 0.0f;
        private float g_PhaserShot4 = 0.0f;
        private float g_PhaserShot5 = 0.0f;
        /// <summary>
        /// Targets are stored unvalidated; nothing here ties them to a range or checks that a
        /// slot's shot is nonzero.
        /// </summary>
        private int g_PhaserTarget1 = 0;
        private int g_PhaserTarget2 = 0;
        private int g_PhaserTarget3 = 0;
        private int g_PhaserTarget4 = 0;
        private int g_PhaserTarget5 = 0;
        /// <summary>
        /// The photon shot and target fields mirror the phaser slots, with one pair for each number
        /// from 1 to 5.
        /// </summary>
        private int g_PhotonShot1 = 0;
        private int g_PhotonShot2 = 0;
        private int g_PhotonShot3 = 0;
        private int g_PhotonShot4 = 0;
        private int g_PhotonShot5 = 0;
        private int g_PhotonTarget1 = 0;
        private int g_PhotonTarget2 = 0;
        private int g_PhotonTarget3 = 0;
        private int g_PhotonTarget4 = 0;
        private int g_PhotonTarget5 = 0;
        /// <summary>
        /// Sovereign declares its own g_Quantums and methods with these names, and those hide the
        /// ones here when called through a Sovereign or Defiant reference.
        /// </summary>
        private int g_Quantums = 0;
        private int g_QuantumShot1 = 0;
        private int g_QuantumShot2 = 0;
        private int g_QuantumShot3 = 0;
        private int g_QuantumShot4 = 0;
        private int g_QuantumShot5 = 0;
        private int g_QuantumTarget1 = 0;
        private int g_QuantumTarget2 = 0;
        private int g_QuantumTarget3 = 0;
        private int g_QuantumTarget4 = 0;
        private int g_QuantumTarget5 = 0;
    
        public void SetAutodestructTime(int time) {
            g_AutodestructTime = time;
        }
        public int GetAutodestructTime() {
            return g_AutodestructTime;
        }
        /// <summary>
        /// Not clamped, unlike the other Subtract methods: 1 minus 3 stores -2, so a test for
        /// exactly 0 would miss the crossing.
        /// </summary>
        public void SubtractAutodestructTime(int time) {
            g_AutodestructTime -= time;
        }
    
        /// <summary>
        /// Setting a deflector shot overwrites the previous one, since there is one deflector slot
        /// against five for each other weapon.
        /// </summary>
        public void SetDeflectorShot(float shot) {
            g_DeflectorShot = shot;
        }
        public float GetDeflectorShot() {
            return g_DeflectorShot;
        }
        public void SetDeflectorTarget(int target) {
            g_DeflectorTarget = target;
        }
        public int GetDeflectorTarget() {
            return g_DeflectorTarget;
        }
    
        /// <summary>
        /// Adds with no upper cap and no sign check, so a negative argument can lower the pool
        /// below zero without clamping.
        /// </summary>
        public void AddPhasers(float phasers) {
            g_Phasers += phasers;
        }
        public float GetPhasers() {
            return g_Phasers;
        }
        public void SetPhasers(float phasers) {
            g_Phasers = phasers;
        }
        /// <summary>
        /// Clamps to 0.0 so the pool does not read negative after this call: 5.0 minus 7.5 gives
        /// -2.5, stored as 0.0.
        /// </summary>
        public void SubtractPhasers(float phasers) {
            g_Phasers -= phasers;
            if (g_Phasers < 0.0f) {
                g_Phasers = 0.0f;
            }
        }
    
        /// <summary>
        /// The repair countdown accumulates, so adding 4 to a remaining 2 gives 6.
        /// </summary>
        public void AddPhaserRepairTime(int time) {
            g_PhaserRepairTime += time;
        }
        public int GetPhaserRepairTime() {
            return g_PhaserRepairTime;
        }
        public void SetPhaserRepairTime(int time) {
            g_PhaserRepairTime = time;
        }
        /// <summary>
        /// Floors at zero, so a decrement larger than what remains stops at 0: 3 minus 5 stores 0.
        /// </summary>
        public void SubtractPhaserRepairTime(int time) {
            g_PhaserRepairTime -= time;
            if (g_PhaserRepairTime < 0) {
                g_PhaserRepairTime = 0;
            }
        }
    
        /// <summary>
        /// Slot 1 of five parallel phaser slots; the setter and getter pass the float through
        /// unchanged.
        /// </summary>
        public void SetPhaserShot1(float shot) {
            g_PhaserShot1 = shot;
        }
        public float GetPhaserShot1() {
            return g_PhaserShot1;
        }
        public void SetPhaserTarget1(int target) {
            g_PhaserTarget1 = target;
        }
        public int GetPhaserTarget1() {
            return g_PhaserTarget1;
        }
    
        public void SetPhaserShot2(float shot) {
            g_PhaserShot2 = shot;
        }
        public float GetPhaserShot2() {
            return g_PhaserShot2;
        }
        public void SetPhaserTarget2(int target) {
            g_PhaserTarget2 = target;
        }
        public int GetPhaserTarget2() {
            return g_PhaserTarget2;
        }
    
        public void SetPhaserShot3(float shot) {
            g_PhaserShot3 = shot;
        }
        public float GetPhaserShot3() {
            return g_PhaserShot3;
        }
        public void SetPhaserTarget3(int target) {
            g_PhaserTarget3 = target;
        }
        public int GetPhaserTarget3() {
            return g_PhaserTarget3;
        }
    
        public void SetPhaserShot4(float shot) {
            g_PhaserShot4 = shot;
        }
        public float GetPhaserShot4() {
            return g_PhaserShot4;
        }
        public void SetPhaserTarget4(int target) {
            g_PhaserTarget4 = target;
        }
        public int GetPhaserTarget4() {
            return g_PhaserTarget4;
        }
    
        /// <summary>
        /// Slot 5 is the last one, and with no array behind the slots a sixth slot needs new fields
        /// and methods.
        /// </summary>
        public void SetPhaserShot5(float shot) {
            g_PhaserShot5 = shot;
        }
        public float GetPhaserShot5() {
            return g_PhaserShot5;
        }
        public void SetPhaserTarget5(int target) {
            g_PhaserTarget5 = target;
        }
        public int GetPhaserTarget5() {
            return g_PhaserTarget5;
        }
    
        /// <summary>
        /// Photon slot 1 takes an int shot, so a float value needs an explicit cast, which
        /// truncates toward zero (2.9 becomes 2).
        /// </summary>
        public void SetPhotonShot1(int shot) {
            g_PhotonShot1 = shot;
        }
        public int GetPhotonShot1() {
            return g_PhotonShot1;
        }
        public void SetPhotonTarget1(int target) {
            g_PhotonTarget1 = target;
        }
        public int GetPhotonTarget1() {
            return g_PhotonTarget1;
        }
    
        public void SetPhotonShot2(int shot) {
            g_PhotonShot2 = shot;
        }
        public int GetPhotonShot2() {
            return g_PhotonShot2;
        }
        public void SetPhotonTarget2(int target) {
            g_PhotonTarget2 = target;
        }
        public int GetPhotonTarget2() {
            return g_PhotonTarget2;
        }
    
        public void SetPhotonShot3(int shot) {
            g_PhotonShot3 = shot;
        }
        public int GetPhotonShot3() {
            return g_PhotonShot3;
        }
        public void SetPhotonTarget3(int target) {
            g_PhotonTarget3 = target;
        }
        public int GetPhotonTarget3() {
            return g_PhotonTarget3;
        }
    
        public void SetPhotonShot4(int shot) {
            g_PhotonShot4 = shot;
        }
        public int GetPhotonShot4() {
            return g_PhotonShot4;
        }
        public void SetPhotonTarget4(int target) {
            g_PhotonTarget4 = target;
        }
        public int GetPhotonTarget4() {
            return g_PhotonTarget4;
        }
    
        public void SetPhotonShot5(int shot) {
            g_PhotonShot5 = shot;
        }
        public int GetPhotonShot5() {
            return g_PhotonShot5;
        }
        public void SetPhotonTarget5(int target) {
            g_PhotonTarget5 = target;
        }
        public int GetPhotonTarget5() {
            return g_PhotonTarget5;
        }
    
        /// <summary>
        /// These methods are non-virtual, so on a Sovereign or Defiant reference the Sovereign
        /// method of this name runs instead and updates a different counter.
        /// </summary>
        public void AddQuantums(int quantums) {
            g_Quantums += quantums;
        }
        public int GetQuantums() {
            return g_Quantums;
        }
        public void SetQuantums(int quantums) {
            g_Quantums = quantums;
        }
        /// <summary>
        /// Uses the same zero floor as the phaser pool but on an int: 2 minus 5 stores 0.
        /// </summary>
        public void SubtractQuantums(int quantums) {
            g_Quantums -= quantums;
            if (g_Quantums < 0) {
                g_Quantums = 0;
            }
        }
    
        /// <summary>
        /// Quantum slot 1; like the photon slots, its shots are ints with no clamping or range
        /// check.
        /// </summary>
        public void SetQuantumShot1(int shot) {
            g_QuantumShot1 = shot;
        }
        public int GetQuantumShot1() {
            return g_QuantumShot1;
        }
        public void SetQuantumTarget1(int target) {
            g_QuantumTarget1 = target;
        }
        public int GetQuantumTarget1() {
            return g_QuantumTarget1;
        }
    
        public void SetQuantumShot2(int shot) {
            g_QuantumShot2 = shot;
        }
        public int GetQuantumShot2() {
            return g_QuantumShot2;
        }
        public void SetQuantumTarget2(int target) {
            g_QuantumTarget2 = target;
        }
        public int GetQuantumTarget2() {
            return g_QuantumTarget2;
        }
    
        public void SetQuantumShot3(int shot) {
            g_QuantumShot3 = shot;
        }
        public int GetQuantumShot3() {
            return g_QuantumShot3;
        }
        public void SetQuantumTarget3(int target) {
            g_QuantumTarget3 = target;
        }
        public int GetQuantumTarget3() {
            return g_QuantumTarget3;
        }
    
        public void SetQuantumShot4(int shot) {
            g_QuantumShot4 = shot;
        }
        public int GetQuantumShot4() {
            return g_QuantumShot4;
        }
        public void SetQuantumTarget4(int target) {
            g_QuantumTarget4 = target;
        }
        public int GetQuantumTarget4() {
            return g_QuantumTarget4;
        }
    
        public void SetQuantumShot5(int shot) {
            g_QuantumShot5 = shot;
        }
        public int GetQuantumShot5() {
            return g_QuantumShot5;
        }
        public void SetQuantumTarget5(int target) {
            g_QuantumTarget5 = target;
        }
        public int GetQuantumTarget5() {
            return g_QuantumTarget5;
        }
    }
}
