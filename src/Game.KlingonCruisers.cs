using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;


namespace OBNERIX
{
	public partial class Game : Form
	{
		public void UpdateDrovna()
		{
			if(!drovna.GetKilled() && starships != 0)
			{
				bool removeCloak = true;
				float kemsToRepair = 0;
				float damage = 0;
				float torpedoesDamage = 0;
				int qty = 0;

				int origVessel = 23;
				int selVessel = SelectEnemyTarget(origVessel);

				float warpToMove = 0;
				float x1 = drovna.GetX();
				float z1 = drovna.GetZ();
				float x2 = GetXState(selVessel); 
				float z2 = GetZState(selVessel);
				float enemyCourse = GetCourseState(selVessel);
				float bearingToTarget = math.Direction(x2, z2, x1, z1);
				float distanceToTarget = math.Distance(x1, 0, z1, x2, 0, z2);

				audio.SoundPosition(7, enemyCourse, bearingToTarget, 0);
				audio.SoundPosition(20, enemyCourse, bearingToTarget, 0);
				audio.SoundPosition(21, enemyCourse, bearingToTarget, 0);

				if(drovna.GetDisruptors() < kgnDisruptors && drovna.GetDisruptorRepairTime() == 0
					&& drovna.GetPower() == kgnPower && drovna.GetPowerRepairTime() == 0
					&& drovna.GetShields() == kgnShields)
				{
					kemsToRepair = kgnDisruptors - drovna.GetDisruptors();
					drovna.SubtractPower(kemsToRepair);
					drovna.AddDisruptors(kemsToRepair);
				}

				if(drovna.GetPower() == kgnPower && drovna.GetPowerRepairTime() == 0
					&& drovna.GetShields() < kgnShields && drovna.GetShieldRepairTime() == 0)
				{
					kemsToRepair = kgnShields - drovna.GetShields();
					drovna.SubtractPower(kemsToRepair);
					drovna.AddShields(kemsToRepair);
				}

				if(drovna.GetCloakRepairTime() == 0 && drovna.GetDisruptorRepairTime() == 0
					&& drovna.GetLauncherRepairTime() == 0 && drovna.GetPowerRepairTime() == 0
					&& drovna.GetSensorRepairTime() == 0 && drovna.GetShields() > 2000
					&& drovna.GetShieldRepairTime() == 0)
				{
					warpToMove = math.Direction(x1, z1, x2, z2);
					drovna.SetCourse(warpToMove);

					if(distanceToTarget > shortRange && drovna.GetWarpRepairTime() == 0)
					{
						warpToMove = kgnWarp;
						drovna.SetWarp(warpToMove);
					}

					if(distanceToTarget < shortRange && drovna.GetWarpRepairTime() == 0)
					{
						warpToMove = GetWarpState(selVessel);
						drovna.SetWarp(warpToMove);
					}

					if(selVessel == 5 && !defiant.GetCloak())
					{
						removeCloak = true;
					}

					if(selVessel == 5 && defiant.GetCloak())
					{
						removeCloak = false;
					}

					if(removeCloak && distanceToTarget < shortRange && drovna.GetCloak())
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Decloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						drovna.SetCloak(false);
					}
					
					if(!removeCloak && !drovna.GetCloak() || distanceToTarget > shortRange && !drovna.GetCloak())
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Cloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						drovna.SetCloak(true);
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						audio.SoundPlay(1,false);
						while(audio.SoundPlaying(1))
						{
							Application.DoEvents();
						}
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						SpeakName(selVessel,false);
					}

					if(removeCloak && distanceToTarget < shortRange && drovna.GetDisruptors() == kgnDisruptors
						&& !GetKilledState(selVessel))
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(20,false);
						while(audio.SoundPlaying(20))
						{
							Application.DoEvents();
						}

						Thread.Sleep(10);
						damage = math.RandomNumber(1500, (int) kgnDisruptors);
						drovna.SubtractDisruptors(damage);
						AttackFederationVessel(selVessel, damage);
					}

					if(removeCloak && distanceToTarget < shortRange && drovna.GetPhotons() > 60
						&& !GetKilledState(selVessel))
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(21,false);
						while(audio.SoundPlaying(21))
						{
							Application.DoEvents();
						}

						qty = math.RandomNumber(30,60);
						torpedoesDamage = qty * photonYield;
						drovna.SubtractPhotons(qty);
						AttackFederationVessel(selVessel,torpedoesDamage);
					}
				}

				if(drovna.GetPowerRepairTime() == 0 && drovna.GetCloakRepairTime() != 0
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetDisruptorRepairTime() != 0
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetLauncherRepairTime() != 0
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetSensorRepairTime() != 0
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetShields() <= 2000
					|| drovna.GetPowerRepairTime() == 0 && drovna.GetShieldRepairTime() != 0)
				{
					if(distanceToTarget < shortRange)
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
					}

					selVessel = 38; ///This is the risa location for the Drovna to retreat.
					x2 = GetXState(selVessel); 
					z2 = GetZState(selVessel);
					warpToMove = math.Direction(x1, z1, x2, z2);
					drovna.SetCourse(warpToMove);

					if(drovna.GetPowerRepairTime() == 0 && drovna.GetWarpRepairTime() != 0)
					{
						drovna.SetWarp(impulse4);
					}

					if(drovna.GetPowerRepairTime() == 0 && drovna.GetWarpRepairTime() == 0)
					{
						drovna.SetWarp(kgnWarp);
					}

					if(drovna.GetCloakRepairTime() == 0 && drovna.GetPowerRepairTime() == 0)
					{
						drovna.SetCloak(true);
					}
				}

				if(drovna.GetPhotons() < 60 && !qonos1.GetKilled() || drovna.GetPhotons() < 60 && !qonos2.GetKilled())
				{
					float x11 = qonos1.GetX();
					float z11 = qonos1.GetZ();
					float x21 = qonos2.GetX();
					float z21 = qonos2.GetZ();
					float distance1 = math.Distance(x1,0,z1,x11,0,z11);
					float distance2 = math.Distance(x1,0,z1,x21,0,z21);

					if(distance1 < distance2 && !qonos1.GetKilled() || qonos2.GetKilled())
					{
						distanceToTarget = distance1;

						selVessel = 20; ///This is for a standby location for the Drovna to go for resupply.
						warpToMove = math.Direction(x1, z1, x11, z11);
						drovna.SetCourse(warpToMove);
					}

					if(distance2 < distance1 && !qonos2.GetKilled() || qonos1.GetKilled())
					{
						distanceToTarget = distance2;

						selVessel = 21; ///This is for a standby location for the Drovna to go for resupply.
						warpToMove = math.Direction(x1, z1, x21, z21);
						drovna.SetCourse(warpToMove);
					}

					if(distanceToTarget > shortRange && drovna.GetPowerRepairTime() == 0
						&& drovna.GetWarpRepairTime() == 0)
					{
						drovna.SetWarp(kgnWarp);
					}

					if(distanceToTarget < shortRange && distanceToTarget >= 1)
					{
						warpToMove = distanceToTarget - 0.5f;
						drovna.SetWarp(warpToMove);
					}

					kemsToRepair = kgnPower - drovna.GetPower();
					damage = kgnDisruptors - drovna.GetDisruptors();
					qty = kgnPhotons - drovna.GetPhotons();

					if(selVessel == 20 && distanceToTarget < 1)
					{
						qonos1.SubtractPower(kemsToRepair);
						qonos1.SubtractPower(damage);
						qonos1.SubtractPhotons(qty);
					}

					if(selVessel == 21 && distanceToTarget < 1)
					{
						qonos2.SubtractPower(kemsToRepair);
						qonos2.SubtractPower(damage);
						qonos2.SubtractPhotons(qty);
					}

					if(distanceToTarget < 1)
					{
						drovna.AddPower(kemsToRepair);
						drovna.AddDisruptors(damage);
						drovna.AddPhotons(qty);
						drovna.SetWarp(0);
					}
				}
			}
		}

		public void UpdateQuvat()
		{
			if(!quvat.GetKilled() && starships != 0)
			{
				bool removeCloak = true;
				float kemsToRepair = 0;
				float damage = 0;
				float torpedoesDamage = 0;
				int qty = 0;

				int origVessel = 24;
				int selVessel = SelectEnemyTarget(origVessel);

				float warpToMove = 0;
				float x1 = quvat.GetX();
				float z1 = quvat.GetZ();
				float x2 = GetXState(selVessel); 
				float z2 = GetZState(selVessel);
				float enemyCourse = GetCourseState(selVessel);
				float bearingToTarget = math.Direction(x2, z2, x1, z1);
				float distanceToTarget = math.Distance(x1, 0, z1, x2, 0, z2);
				audio.SoundPosition(7, enemyCourse, bearingToTarget, 0);
				audio.SoundPosition(20, enemyCourse, bearingToTarget, 0);
				audio.SoundPosition(21, enemyCourse, bearingToTarget, 0);

				if(quvat.GetDisruptors() < kgnDisruptors && quvat.GetDisruptorRepairTime() == 0
					&& quvat.GetPower() == kgnPower && quvat.GetPowerRepairTime() == 0
					&& quvat.GetShields() == kgnShields)
				{
					kemsToRepair = kgnDisruptors - quvat.GetDisruptors();
					quvat.SubtractPower(kemsToRepair);
					quvat.AddDisruptors(kemsToRepair);
				}

				if(quvat.GetPower() == kgnPower && quvat.GetPowerRepairTime() == 0
					&& quvat.GetShields() < kgnShields && quvat.GetShieldRepairTime() == 0)
				{
					kemsToRepair = kgnShields - quvat.GetShields();
					quvat.SubtractPower(kemsToRepair);
					quvat.AddShields(kemsToRepair);
				}

				if(quvat.GetCloakRepairTime() == 0 && quvat.GetDisruptorRepairTime() == 0
					&& quvat.GetLauncherRepairTime() == 0 && quvat.GetPowerRepairTime() == 0
					&& quvat.GetSensorRepairTime() == 0 && quvat.GetShields() > 2000
					&& quvat.GetShieldRepairTime() == 0)
				{
					warpToMove = math.Direction(x1, z1, x2, z2);
					quvat.SetCourse(warpToMove);

					if(distanceToTarget > shortRange && quvat.GetWarpRepairTime() == 0)
					{
						warpToMove = kgnWarp;
						quvat.SetWarp(warpToMove);
					}

					if(distanceToTarget < shortRange && quvat.GetWarpRepairTime() == 0)
					{
						warpToMove = GetWarpState(selVessel);
						quvat.SetWarp(warpToMove);
					}

					if(selVessel == 5 && !defiant.GetCloak())
					{
						removeCloak = true;
					}

					if(selVessel == 5 && defiant.GetCloak())
					{
						removeCloak = false;
					}

					if(removeCloak && distanceToTarget < shortRange && quvat.GetCloak())
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Decloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						quvat.SetCloak(false);
					}
					
					if(!removeCloak && !quvat.GetCloak() || distanceToTarget > shortRange && !quvat.GetCloak())
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Cloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						quvat.SetCloak(true);
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						audio.SoundPlay(1,false);
						while(audio.SoundPlaying(1))
						{
							Application.DoEvents();
						}
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						SpeakName(selVessel,false);
					}

					if(removeCloak && distanceToTarget < shortRange && quvat.GetDisruptors() == kgnDisruptors
						&& !GetKilledState(selVessel))
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(20,false);
						while(audio.SoundPlaying(20))
						{
							Application.DoEvents();
						}

						Thread.Sleep(10);
						damage = math.RandomNumber(1500, (int) kgnDisruptors);
						quvat.SubtractDisruptors(damage);
						AttackFederationVessel(selVessel,damage);
					}

					if(removeCloak && distanceToTarget < shortRange && quvat.GetPhotons() > 60
						&& !GetKilledState(selVessel))
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(21,false);
						while(audio.SoundPlaying(21))
						{
							Application.DoEvents();
						}

						qty = math.RandomNumber(30,60);
						torpedoesDamage = qty * photonYield;
						quvat.SubtractPhotons(qty);
						AttackFederationVessel(selVessel,torpedoesDamage);
					}
				}

				if(quvat.GetPowerRepairTime() == 0 && quvat.GetCloakRepairTime() != 0
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetDisruptorRepairTime() != 0
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetLauncherRepairTime() != 0
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetSensorRepairTime() != 0
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetShields() <= 2000
					|| quvat.GetPowerRepairTime() == 0 && quvat.GetShieldRepairTime() != 0)
				{
					if(distanceToTarget < shortRange)
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
					}

					selVessel = 38; ///This is the risa location for the Quvat to retreat.
					x2 = GetXState(selVessel); 
					z2 = GetZState(selVessel);
					warpToMove = math.Direction(x1, z1, x2, z2);
					quvat.SetCourse(warpToMove);

					if(quvat.GetPowerRepairTime() == 0 && quvat.GetWarpRepairTime() != 0)
					{
						quvat.SetWarp(impulse4);
					}

					if(quvat.GetPowerRepairTime() == 0 && quvat.GetWarpRepairTime() == 0)
					{
						quvat.SetWarp(kgnWarp);
					}

					if(quvat.GetCloakRepairTime() == 0 && quvat.GetPowerRepairTime() == 0)
					{
						quvat.SetCloak(true);
					}
				}

				if(quvat.GetPhotons() < 60 && !qonos1.GetKilled() || quvat.GetPhotons() < 60 && !qonos2.GetKilled())
				{
					float x11 = qonos1.GetX();
					float z11 = qonos1.GetZ();
					float x21 = qonos2.GetX();
					float z21 = qonos2.GetZ();
					float distance1 = math.Distance(x1,0,z1,x11,0,z11);
					float distance2 = math.Distance(x1,0,z1,x21,0,z21);

					if(distance1 < distance2 && !qonos1.GetKilled() || qonos2.GetKilled())
					{
						distanceToTarget = distance1;

						selVessel = 20; ///This is for a standby location for the Quvat to go for resupply.
						warpToMove = math.Direction(x1, z1, x11, z11);
						quvat.SetCourse(warpToMove);
					}

					if(distance2 < distance1 && !qonos2.GetKilled() || qonos1.GetKilled())
					{
						distanceToTarget = distance2;

						selVessel = 21; ///This is for a standby location for the Quvat to go for resupply.
						warpToMove = math.Direction(x1, z1, x21, z21);
						quvat.SetCourse(warpToMove);
					}

					if(distanceToTarget > shortRange && quvat.GetPowerRepairTime() == 0
						&& quvat.GetWarpRepairTime() == 0)
					{
						quvat.SetWarp(kgnWarp);
					}

					if(distanceToTarget < shortRange && distanceToTarget >= 1)
					{
						warpToMove = distanceToTarget - 0.5f;
						quvat.SetWarp(warpToMove);
					}

					kemsToRepair = kgnPower - quvat.GetPower();
					damage = kgnDisruptors - quvat.GetDisruptors();
					qty = kgnPhotons - quvat.GetPhotons();

					if(selVessel == 20 && distanceToTarget < 1)
					{
						qonos1.SubtractPower(kemsToRepair);
						qonos1.SubtractPower(damage);
						qonos1.SubtractPhotons(qty);
					}

					if(selVessel == 21 && distanceToTarget < 1)
					{
						qonos2.SubtractPower(kemsToRepair);
						qonos2.SubtractPower(damage);
						qonos2.SubtractPhotons(qty);
					}

					if(distanceToTarget < 1)
					{
						quvat.AddPower(kemsToRepair);
						quvat.AddDisruptors(damage);
						quvat.AddPhotons(qty);
						quvat.SetWarp(0);
					}
				}
			}
		}

		public void UpdateTohkaht()
		{
			if(!tohkaht.GetKilled() && starships != 0)
			{
				bool removeCloak = true;
				float kemsToRepair = 0;
				float damage = 0;
				float torpedoesDamage = 0;
				int qty = 0;

				int origVessel = 25;
				int selVessel = SelectEnemyTarget(origVessel);

				float warpToMove = 0;
				float x1 = tohkaht.GetX();
				float z1 = tohkaht.GetZ();
				float x2 = GetXState(selVessel); 
				float z2 = GetZState(selVessel);
				float enemyCourse = GetCourseState(selVessel);
				float bearingToTarget = math.Direction(x2, z2, x1, z1);
				float distanceToTarget = math.Distance(x1, 0, z1, x2, 0, z2);
				audio.SoundPosition(7, enemyCourse, bearingToTarget, 0);
				audio.SoundPosition(20, enemyCourse, bearingToTarget, 0);
				audio.SoundPosition(21, enemyCourse, bearingToTarget, 0);

				if(tohkaht.GetDisruptors() < kgnDisruptors && tohkaht.GetDisruptorRepairTime() == 0
					&& tohkaht.GetPower() == kgnPower && tohkaht.GetPowerRepairTime() == 0
					&& tohkaht.GetShields() == kgnShields)
				{
					kemsToRepair = kgnDisruptors - tohkaht.GetDisruptors();
					tohkaht.SubtractPower(kemsToRepair);
					tohkaht.AddDisruptors(kemsToRepair);
				}

				if(tohkaht.GetPower() == kgnPower && tohkaht.GetPowerRepairTime() == 0
					&& tohkaht.GetShields() < kgnShields && tohkaht.GetShieldRepairTime() == 0)
				{
					kemsToRepair = kgnShields - tohkaht.GetShields();
					tohkaht.SubtractPower(kemsToRepair);
					tohkaht.AddShields(kemsToRepair);
				}

				if(tohkaht.GetCloakRepairTime() == 0 && tohkaht.GetDisruptorRepairTime() == 0
					&& tohkaht.GetLauncherRepairTime() == 0 && tohkaht.GetPowerRepairTime() == 0
					&& tohkaht.GetSensorRepairTime() == 0 && tohkaht.GetShields() > 2000
					&& tohkaht.GetShieldRepairTime() == 0)
				{
					warpToMove = math.Direction(x1, z1, x2, z2);
					tohkaht.SetCourse(warpToMove);

					if(distanceToTarget > shortRange && tohkaht.GetWarpRepairTime() == 0)
					{
						warpToMove = kgnWarp;
						tohkaht.SetWarp(warpToMove);
					}

					if(distanceToTarget < shortRange && tohkaht.GetWarpRepairTime() == 0)
					{
						warpToMove = GetWarpState(selVessel);
						tohkaht.SetWarp(warpToMove);
					}

					if(selVessel == 5 && !defiant.GetCloak())
					{
						removeCloak = true;
					}

					if(selVessel == 5 && defiant.GetCloak())
					{
						removeCloak = false;
					}

					if(removeCloak && distanceToTarget < shortRange && tohkaht.GetCloak())
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Decloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						tohkaht.SetCloak(false);
					}
					
					if(!removeCloak && !tohkaht.GetCloak() || distanceToTarget > shortRange && !tohkaht.GetCloak())
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Cloaking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(7,false);
						while(audio.SoundPlaying(7))
						{
							Application.DoEvents();
						}

						tohkaht.SetCloak(true);
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						audio.SoundPlay(1,false);
						while(audio.SoundPlaying(1))
						{
							Application.DoEvents();
						}
					}

					if(removeCloak && distanceToTarget < shortRange)
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
						SpeakName(selVessel,false);
					}

					if(removeCloak && distanceToTarget < shortRange && tohkaht.GetDisruptors() == kgnDisruptors
						&& !GetKilledState(selVessel))
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(20,false);
						while(audio.SoundPlaying(20))
						{
							Application.DoEvents();
						}

						Thread.Sleep(10);
						damage = math.RandomNumber(1500, (int) kgnDisruptors);
						tohkaht.SubtractDisruptors(damage);
						AttackFederationVessel(selVessel,damage);
					}

					if(removeCloak && distanceToTarget < shortRange && tohkaht.GetPhotons() > 60
						&& !GetKilledState(selVessel))
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}

						audio.SoundPlay(21,false);
						while(audio.SoundPlaying(21))
						{
							Application.DoEvents();
						}

						qty = math.RandomNumber(30,60);
						torpedoesDamage = qty * photonYield;
						tohkaht.SubtractPhotons(qty);
						AttackFederationVessel(selVessel,torpedoesDamage);
					}
				}

				if(tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetCloakRepairTime() != 0
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetDisruptorRepairTime() != 0
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetLauncherRepairTime() != 0
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetSensorRepairTime() != 0
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetShields() <= 2000
					|| tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetShieldRepairTime() != 0)
				{
					if(distanceToTarget < shortRange)
					{
						SpeakName(origVessel,false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while(audio.SpeechPlaying())
						{
							Application.DoEvents();
						}
					}

					selVessel = 38; ///This is the risa location for the Tok'kaht to retreat.
					x2 = GetXState(selVessel); 
					z2 = GetZState(selVessel);
					warpToMove = math.Direction(x1, z1, x2, z2);
					tohkaht.SetCourse(warpToMove);

					if(tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetWarpRepairTime() != 0)
					{
						tohkaht.SetWarp(impulse4);
					}

					if(tohkaht.GetPowerRepairTime() == 0 && tohkaht.GetWarpRepairTime() == 0)
					{
						tohkaht.SetWarp(kgnWarp);
					}

					if(tohkaht.GetCloakRepairTime() == 0 && tohkaht.GetPowerRepairTime() == 0)
					{
						tohkaht.SetCloak(true);
					}
				}

				if(tohkaht.GetPhotons() < 60 && !qonos1.GetKilled() || tohkaht.GetPhotons() < 60 && !qonos2.GetKilled())
				{
					float x11 = qonos1.GetX();
					float z11 = qonos1.GetZ();
					float x21 = qonos2.GetX();
					float z21 = qonos2.GetZ();
					float distance1 = math.Distance(x1,0,z1,x11,0,z11);
					float distance2 = math.Distance(x1,0,z1,x21,0,z21);

					if(distance1 < distance2 && !qonos1.GetKilled() || qonos2.GetKilled())
					{
						distanceToTarget = distance1;

						selVessel = 20; ///This is for a standby location for the Tok'kaht to go for resupply.
						warpToMove = math.Direction(x1, z1, x11, z11);
						tohkaht.SetCourse(warpToMove);
					}

					if(distance2 < distance1 && !qonos2.GetKilled() || qonos1.GetKilled())
					{
						distanceToTarget = distance2;

						selVessel = 21; ///This is for a standby location for the Tok'kaht to go for resupply.
						warpToMove = math.Direction(x1, z1, x21, z21);
						tohkaht.SetCourse(warpToMove);
					}

					if(distanceToTarget > shortRange && tohkaht.GetPowerRepairTime() == 0
						&& tohkaht.GetWarpRepairTime() == 0)
					{
						tohkaht.SetWarp(kgnWarp);
					}

					if(distanceToTarget < shortRange && distanceToTarget >= 1)
					{
						warpToMove = distanceToTarget - 0.5f;
						tohkaht.SetWarp(warpToMove);
					}

					kemsToRepair = kgnPower - tohkaht.GetPower();
					damage = kgnDisruptors - tohkaht.GetDisruptors();
					qty = kgnPhotons - tohkaht.GetPhotons();

					if(selVessel == 20 && distanceToTarget < 1)
					{
						qonos1.SubtractPower(kemsToRepair);
						qonos1.SubtractPower(damage);
						qonos1.SubtractPhotons(qty);
					}

					if(selVessel == 21 && distanceToTarget < 1)
					{
						qonos2.SubtractPower(kemsToRepair);
						qonos2.SubtractPower(damage);
						qonos2.SubtractPhotons(qty);
					}

					if(distanceToTarget < 1)
					{
						tohkaht.AddPower(kemsToRepair);
						tohkaht.AddDisruptors(damage);
						tohkaht.AddPhotons(qty);
						tohkaht.SetWarp(0);
					}
				}
			}
		}

	}
}
