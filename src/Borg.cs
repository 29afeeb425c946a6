/*
 * Borg extends Starship with a cutting-beam level and six time values: repair times for the
 * cutting beam and the tractor beam, and adapt times for deflector, phaser, photon and quantum.
 * Each value has the same four accessors. Add and Set store the result without bounds, Get reads
 * it, and Subtract lowers it but never leaves it below zero. Callers can therefore subtract any
 * amount without checking for overshoot. A negative value can still be stored through Set, or
 * through Add with a negative amount.
 */
using OBNERIX;

namespace OBNERIX
{
    /// <summary>
    /// Summary description for Borg.
    /// </summary>
    public class Borg : Starship
    {
        /// <summary>
        /// Cutting-beam level as a float. Only SubtractCuttingBeam keeps it at or above zero.
        /// AddCuttingBeam and SetCuttingBeam apply no bounds.
        /// </summary>
        private float g_CuttingBeam = 0f;
        private int g_CuttingBeamRepairTime = 0;
        /// <summary>
        /// The four adapt times are independent counters. Nothing in this class links one to
        /// another or to the repair times.
        /// </summary>
        private int g_DeflectorAdaptTime = 0;
        private int g_PhaserAdaptTime = 0;
        private int g_PhotonAdaptTime = 0;
        private int g_QuantumAdaptTime = 0;
        /// <summary>
        /// The tractor-beam repair time lives here. The in-tractor-beam flag is on Starship, and no
        /// code in this class connects the two.
        /// </summary>
        private int g_TractorBeamRepairTime = 0;
        public void AddCuttingBeam(float beam)
        {
            g_CuttingBeam += beam;
        }
        public float GetCuttingBeam()
        {
            return g_CuttingBeam;
        }
        public void SetCuttingBeam(float beam)
        {
            g_CuttingBeam = beam;
        }
        public void SubtractCuttingBeam(float beam)
        {
            g_CuttingBeam -= beam;
            // Floor at zero. Example: a beam of 3.5 minus 5 gives -1.5, which is reset to 0.
            if (g_CuttingBeam < 0)
            {
                g_CuttingBeam = 0;
            }
        }
        public void AddCuttingBeamRepairTime(int time)
        {
            g_CuttingBeamRepairTime += time;
        }
        public int GetCuttingBeamRepairTime()
        {
            return g_CuttingBeamRepairTime;
        }
        public void SetCuttingBeamRepairTime(int time)
        {
            g_CuttingBeamRepairTime = time;
        }
        public void SubtractCuttingBeamRepairTime(int time)
        {
            g_CuttingBeamRepairTime -= time;
            // Every time field below uses this same floor. A repair time of 4 minus 10 ends at 0,
            // not -6.
            if (g_CuttingBeamRepairTime < 0)
            {
                g_CuttingBeamRepairTime = 0;
            }
        }
        public void AddDeflectorAdaptTime(int time)
        {
            g_DeflectorAdaptTime += time;
        }
        public int GetDeflectorAdaptTime()
        {
            return g_DeflectorAdaptTime;
        }
        public void SetDeflectorAdaptTime(int time)
        {
            g_DeflectorAdaptTime = time;
        }
        public void SubtractDeflectorAdaptTime(int time)
        {
            g_DeflectorAdaptTime -= time;
            // An adapt time of 2 minus 3 becomes 0. A further subtract keeps it at 0.
            if (g_DeflectorAdaptTime < 0)
            {
                g_DeflectorAdaptTime = 0;
            }
        }
        public void AddPhaserAdaptTime(int time)
        {
            g_PhaserAdaptTime += time;
        }
        public int GetPhaserAdaptTime()
        {
            return g_PhaserAdaptTime;
        }
        public void SetPhaserAdaptTime(int time)
        {
            g_PhaserAdaptTime = time;
        }
        public void SubtractPhaserAdaptTime(int time)
        {
            g_PhaserAdaptTime -= time;
            if (g_PhaserAdaptTime < 0)
            {
                g_PhaserAdaptTime = 0;
            }
        }
        public void AddPhotonAdaptTime(int time)
        {
            g_PhotonAdaptTime += time;
        }
        public int GetPhotonAdaptTime()
        {
            return g_PhotonAdaptTime;
        }
        public void SetPhotonAdaptTime(int time)
        {
            g_PhotonAdaptTime = time;
        }
        public void SubtractPhotonAdaptTime(int time)
        {
            g_PhotonAdaptTime -= time;
            // As with the other adapt times, a negative argument raises the value, and no upper
            // limit is checked.
            if (g_PhotonAdaptTime < 0)
            {
                g_PhotonAdaptTime = 0;
            }
        }
        public void AddQuantumAdaptTime(int time)
        {
            g_QuantumAdaptTime += time;
        }
        public int GetQuantumAdaptTime()
        {
            return g_QuantumAdaptTime;
        }
        public void SetQuantumAdaptTime(int time)
        {
            g_QuantumAdaptTime = time;
        }
        public void SubtractQuantumAdaptTime(int time)
        {
            g_QuantumAdaptTime -= time;
            if (g_QuantumAdaptTime < 0)
            {
                g_QuantumAdaptTime = 0;
            }
        }
        public void AddTractorBeamRepairTime(int time)
        {
            g_TractorBeamRepairTime += time;
        }
        public int GetTractorBeamRepairTime()
        {
            return g_TractorBeamRepairTime;
        }
        public void SetTractorBeamRepairTime(int time)
        {
            g_TractorBeamRepairTime = time;
        }
        public void SubtractTractorBeamRepairTime(int time)
        {
            g_TractorBeamRepairTime -= time;
            // A tractor-beam repair time of 1 minus 5 ends at 0, the same as the other five time
            // fields.
            if (g_TractorBeamRepairTime < 0)
            {
                g_TractorBeamRepairTime = 0;
            }
        }
    }
}
