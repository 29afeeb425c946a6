/*
 * Adds a cloak on/off flag and a cloak repair countdown to everything Defiant inherits from
 * Sovereign, and floors the countdown at zero when time is subtracted.
 */
using System.Windows.Forms;

namespace OBNERIX {
public class Defiant : Sovereign
{
	//Cloak-data
	private bool g_Cloak = false;
	private int g_CloakRepairTime = 0;

	//Cloak-metoder
	public bool GetCloak()
	{
		return g_Cloak;
	}
	public void SetCloak(bool cloak)
	{
		g_Cloak = cloak;
	}
	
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
		// Floor at zero, so 3 minus 5 stores 0 rather than -2.
		if(g_CloakRepairTime < 0)
		    g_CloakRepairTime = 0;
	}
}
}
