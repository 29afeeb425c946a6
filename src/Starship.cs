/*
 * Starship extends Generic with ship-system state: autopilot, docked and in-tractor-beam flags,
 * hull damage, a photon count, power, shields, warp, and repair times for the launcher, power,
 * sensors, shields and warp. Every numeric value except warp follows one pattern: Add and Set
 * store without bounds, Get reads, and Subtract clamps the result at zero. Warp has only Get and
 * Set, so any change must be read, computed and written back by the caller. Borg and Cardassian
 * derive from this class and add their own systems the same way. Nothing here links one value to
 * another.
 */
namespace OBNERIX
{
    /// <summary>
    /// Summary description for Starship.
    /// </summary>
    public class Starship : Generic
    {
        private bool g_Autopilot = false;
        private bool g_Docked = false;
        /// <summary>
        /// Hull damage rises through AddHullDamage and falls through SubtractHullDamage, which
        /// floors it at 0. No upper bound is kept.
        /// </summary>
        private float g_HullDamage = 0f;
        private bool g_InTractorBeam = false;
        private int g_LauncherRepairTime = 0;
        /// <summary>
        /// Photons is an int count. SubtractPhotons(3) with 2 left gives 0, so the result does not
        /// show how many were actually removed.
        /// </summary>
        private int g_Photons = 0;
        /// <summary>
        /// Power and shields are floats, and only their Subtract methods apply a floor.
        /// </summary>
        private float g_Power = 0f;
        private int g_PowerRepairTime = 0;
        private int g_SensorRepairTime = 0;
        private float g_Shields = 0f;
        private int g_ShieldRepairTime = 0;
        /// <summary>
        /// Warp has no Add or Subtract and no floor. SetWarp stores a negative value as given.
        /// </summary>
        private float g_Warp = 0f;
        private int g_WarpRepairTime = 0;

        public bool GetAutopilot()
        {
            return g_Autopilot;
        }
        public void SetAutopilot(bool status)
        {
            g_Autopilot = status;
        }
        public bool GetDocked()
        {
            return g_Docked;
        }
        public void SetDocked(bool status)
        {
            g_Docked = status;
        }
        public void AddHullDamage(float damage)
        {
            g_HullDamage += damage;
        }
        public float GetHullDamage()
        {
            return g_HullDamage;
        }
        public void SetHullDamage(float damage)
        {
            g_HullDamage = damage;
        }
        public void SubtractHullDamage(float damage)
        {
            g_HullDamage -= damage;
            // Hull damage of 1.5 minus 4 gives 0.
            if (g_HullDamage < 0)
            {
                g_HullDamage = 0;
            }
        }
        /// <summary>
        /// Only a stored flag. Setting it changes no other field.
        /// </summary>
        public bool GetInTractorBeam()
        {
            return g_InTractorBeam;
        }
        public void SetInTractorBeam(bool beam)
        {
            g_InTractorBeam = beam;
        }
        public void AddLauncherRepairTime(int time)
        {
            g_LauncherRepairTime += time;
        }
        public int GetLauncherRepairTime()
        {
            return g_LauncherRepairTime;
        }
        public void SetLauncherRepairTime(int time)
        {
            g_LauncherRepairTime = time;
        }
        public void SubtractLauncherRepairTime(int time)
        {
            g_LauncherRepairTime -= time;
            if (g_LauncherRepairTime < 0)
            {
                g_LauncherRepairTime = 0;
            }
        }
        public void AddPhotons(int photons)
        {
            g_Photons += photons;
        }
        public int GetPhotons()
        {
            return g_Photons;
        }
        public void SetPhotons(int photons)
        {
            g_Photons = photons;
        }
        public void SubtractPhotons(int photons)
        {
            g_Photons -= photons;
            // Two photons left minus 3 gives 0.
            if (g_Photons < 0)
            {
                g_Photons = 0;
            }
        }
        public void AddPower(float power)
        {
            g_Power += power;
        }
        public float GetPower()
        {
            return g_Power;
        }
        public void SetPower(float power)
        {
            g_Power = power;
        }
        public void SubtractPower(float power)
        {
            g_Power -= power;
            // Power of 2.5 minus 4 gives 0, not -1.5.
            if (g_Power < 0)
            {
                g_Power = 0;
            }
        }
        public void AddPowerRepairTime(int time)
        {
            g_PowerRepairTime += time;
        }
        public int GetPowerRepairTime()
        {
            return g_PowerRepairTime;
        }
        public void SetPowerRepairTime(int time)
        {
            g_PowerRepairTime = time;
        }
        public void SubtractPowerRepairTime(int time)
        {
            g_PowerRepairTime -= time;
            // The repair-time fields share this floor. A power repair time of 3 minus 7 ends at 0.
            if (g_PowerRepairTime < 0)
            {
                g_PowerRepairTime = 0;
            }
        }
        public void AddSensorRepairTime(int time)
        {
            g_SensorRepairTime += time;
        }
        public int GetSensorRepairTime()
        {
            return g_SensorRepairTime;
        }
        public void SetSensorRepairTime(int time)
        {
            g_SensorRepairTime = time;
        }
        public void SubtractSensorRepairTime(int time)
        {
            g_SensorRepairTime -= time;
            if (g_SensorRepairTime < 0)
            {
                g_SensorRepairTime = 0;
            }
        }
        public void AddShields(float shields)
        {
            g_Shields += shields;
        }
        public float GetShields()
        {
            return g_Shields;
        }
        public void SetShields(float shields)
        {
            g_Shields = shields;
        }
        public void SubtractShields(float shields)
        {
            g_Shields -= shields;
            // Shields clamp at 0. Reaching 0 does not change hull damage or any other field.
            if (g_Shields < 0)
            {
                g_Shields = 0;
            }
        }
        public void AddShieldRepairTime(int time)
        {
            g_ShieldRepairTime += time;
        }
        public int GetShieldRepairTime()
        {
            return g_ShieldRepairTime;
        }
        public void SetShieldRepairTime(int time)
        {
            g_ShieldRepairTime = time;
        }
        public void SubtractShieldRepairTime(int time)
        {
            g_ShieldRepairTime -= time;
            if (g_ShieldRepairTime < 0)
            {
                g_ShieldRepairTime = 0;
            }
        }
        public float GetWarp()
        {
            return g_Warp;
        }
        public void SetWarp(float warp)
        {
            g_Warp = warp;
        }
        public void AddWarpRepairTime(int time)
        {
            g_WarpRepairTime += time;
        }
        public int GetWarpRepairTime()
        {
            return g_WarpRepairTime;
        }
        public void SetWarpRepairTime(int time)
        {
            g_WarpRepairTime = time;
        }
        public void SubtractWarpRepairTime(int time)
        {
            g_WarpRepairTime -= time;
            // A warp repair time of 2 minus 6 ends at 0, even though warp itself has no floor.
            if (g_WarpRepairTime < 0)
            {
                g_WarpRepairTime = 0;
            }
        }
    }
}
