/*
 * Adds cloak state, disruptor strength and two repair countdowns to a Starship. The four fields
 * are reached only through the Get, Set, Add and Subtract methods. Only the Subtract methods clamp
 * at zero, so a countdown can never drop below zero through them. Add and Set take any value,
 * including a negative one.
 */
using System.Windows.Forms;

namespace OBNERIX
{
  /// <summary>
  /// Romulan Star Empire Class
  /// </summary>
	public class Romulan : Starship
	{

    //cloak
    public bool GetCloak()
		{
      return g_Cloak;
		}
    public void SetCloak(bool cloak)
		{
      g_Cloak = cloak;
		}

    //cloak repair
		public void AddCloakRepairTime(int time)
		{
      g_CloakRepairTime += time;
		}
    public int GetCloakRepairTime()
		{
      return g_CloakRepairTime;
		}
    public void SetCloakRepairTime(int time)
		{
      g_CloakRepairTime = time;
		}
    /// <summary>
    /// Example: a repair time of 3 minus 5 gives -2, which is clamped to 0, so a check for zero
    /// then reports the cloak repaired.
    /// </summary>
    public void SubtractCloakRepairTime(int time)
		{
      g_CloakRepairTime -= time;
      if (g_CloakRepairTime < 0)
        g_CloakRepairTime = 0;
		}

    //disruptors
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
    /// <summary>
    /// Same floor for strength, for example 2.5 minus 4 leaves 0 rather than -1.5.
    /// </summary>
    public void SubtractDisruptors(float disruptors)
		{
      g_Disruptors -= disruptors;
      if (g_Disruptors < 0)
        g_Disruptors = 0;
		}

    //disruptor repair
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
      if (g_DisruptorRepairTime < 0)
        g_DisruptorRepairTime = 0;
		}

    /// <summary>
    /// A new instance starts uncloaked, with no disruptor strength and no repair pending.
    /// </summary>
    private bool g_Cloak = false;
    private int g_CloakRepairTime = 0;
    private float g_Disruptors = 0f;
    private int g_DisruptorRepairTime = 0;
    }

}
