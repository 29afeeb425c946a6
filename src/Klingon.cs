/*
 * Keeps a cloak flag and cloak repair countdown, plus a float disruptor pool and its repair
 * countdown, on top of Starship. Each quantity has add, get, set and subtract methods, and only
 * the subtractions clamp, flooring at zero.
 */
using System.Windows.Forms;

namespace OBNERIX {
public class Klingon : Starship
{
	//Cloak-data
	private bool g_Cloak = false;
	/// <summary>
	/// This field is separate from Defiant's field of the same name, and the two classes share no
	/// cloak state.
	/// </summary>
	private int g_CloakRepairTime = 0;
	//disruptor-data
	private float g_Disruptors = 0.0f;
	private int g_DisruptorRepairTime = 0;
	
	//Cloak-metoder
	public bool GetCloak()
	{
		return g_Cloak;
	}
	public void SetCloak(bool cloak)
	{
		g_Cloak = cloak;
	}
	
	/// <summary>
	/// Add does not clamp, so a negative argument can push the countdown below zero.
	/// </summary>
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
	public void SubtractCloakRepairTime(int time)
	{
		g_CloakRepairTime -= time;
		if(g_CloakRepairTime < 0)
		    g_CloakRepairTime = 0;
	}
	
	//Disruptor-metoder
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
		// Float floor: 2.5 minus 4.0 gives -1.5, which is reset to 0.0.
		if(g_Disruptors < 0.0f)
			g_Disruptors = 0.0f;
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
		if(g_DisruptorRepairTime < 0)
		    g_DisruptorRepairTime = 0;
	}
}
}
