/*
 * Cardassian extends Starship with a disruptor level and a disruptor repair time. Each is handled
 * through Add, Get, Set and Subtract. Subtract clamps at zero, while Add and Set accept any value.
 */
namespace OBNERIX
{
    /// <summary>
    /// Summary description for Cardassian.
    /// </summary>
    public class Cardassian : Starship
    {
        private float g_Disruptors = 0f;
        private int g_DisruptorRepairTime = 0;

        public void AddDisruptors(float disruptors)
        {
            g_Disruptors += disruptors;
        }
        public float GetDisruptors()
        {
            return g_Disruptors;
        }
        public void SetDisruptors(float disruptors)
        {
            g_Disruptors = disruptors;
        }
        public void SubtractDisruptors(float disruptors)
        {
            g_Disruptors -= disruptors;
            // Example: disruptors at 2 minus 5 gives -3, which is reset to 0, so repeated
            // subtracts never leave a negative level.
            if (g_Disruptors < 0)
            {
                g_Disruptors = 0;
            }
        }
        public void AddDisruptorRepairTime(int time)
        {
            g_DisruptorRepairTime += time;
        }
        public int GetDisruptorRepairTime()
        {
            return g_DisruptorRepairTime;
        }
        public void SetDisruptorRepairTime(int time)
        {
            g_DisruptorRepairTime = time;
        }
        public void SubtractDisruptorRepairTime(int time)
        {
            g_DisruptorRepairTime -= time;
            // The repair time uses the same floor: 1 minus 3 ends at 0.
            if (g_DisruptorRepairTime < 0)
            {
                g_DisruptorRepairTime = 0;
            }
        }
    }
}
