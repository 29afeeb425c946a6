using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
	public partial class Game: Form
	{
		public void UpdateTrager()
		{
			if (!trager.GetKilled() && starships != 0)
			{
				bool attack = true;
				float addition = 0, angle = 0, damage = 0, photonDamage = 0;
				int fire = 0, numTarget = 18, pickStarship = SelectEnemyTarget(numTarget);
				float subtraction = 0, warpFactor = 0;

				float traX = trager.GetX(), traZ = trager.GetZ();
				float xState = GetXState(pickStarship), zState = GetZState(pickStarship), courseState = GetCourseState(pickStarship);
				float angle1 = math.Direction(xState, zState, traX, traZ), range = math.Distance(traX, 0, traZ, xState, 0, zState);

				audio.SoundPosition(5, courseState, angle1, 0);
				audio.SoundPosition(6, courseState, angle1, 0);

				if (trager.GetDisruptors() < cdnDisruptors && trager.GetDisruptorRepairTime() == 0 && trager.GetPower() == cdnPower && trager.GetPowerRepairTime() == 0 && trager.GetShields() == cdnShields)
				{
					addition = cdnDisruptors - trager.GetDisruptors();
					trager.SubtractPower(addition);
					trager.AddDisruptors(addition);
				}

				if (trager.GetPower() == cdnPower && trager.GetPowerRepairTime() == 0 && trager.GetShields() < cdnShields && trager.GetShieldRepairTime() == 0)
				{
					addition = cdnShields - trager.GetShields();
					trager.SubtractPower(addition);
					trager.AddShields(addition);
				}

				if (trager.GetDisruptorRepairTime() == 0 && trager.GetLauncherRepairTime() == 0 && trager.GetPowerRepairTime() == 0 && trager.GetSensorRepairTime() == 0 && trager.GetShields() > 2000 && trager.GetShieldRepairTime() == 0)
				{
					angle = math.Direction(traX, traZ, xState, zState);
					trager.SetCourse(angle);

					if (range > shortRange && trager.GetWarpRepairTime() == 0) 
					{
						warpFactor = cdnWarp;
						trager.SetWarp(warpFactor);
					}

					if (range < shortRange && trager.GetWarpRepairTime() == 0)
					{
						warpFactor = GetWarpState(pickStarship);
						trager.SetWarp(warpFactor);
					}

					if (pickStarship == 5 && defiant.GetCloak() == false)
						attack = true;

					if (pickStarship == 5 && defiant.GetCloak() == true)
						attack = false;

					if (attack && range < shortRange)
					{
						audio.SoundPlay(1, false);
						while (audio.SoundPlaying(1))

							Application.DoEvents();
					}

					if (attack && range < shortRange)
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
						SpeakName(pickStarship, false);
					}

					if (attack && range < shortRange && trager.GetDisruptors() == cdnDisruptors && !GetKilledState(pickStarship))
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(5, false);

						while (audio.SoundPlaying(5))
							Application.DoEvents();

						System.Threading.Thread.Sleep(10);
						damage = math.RandomNumber(1000, (int)cdnDisruptors);
						trager.SubtractDisruptors(damage);
						AttackFederationVessel(pickStarship, damage);
					}

					if (attack && range < shortRange && trager.GetPhotons() > 60 && !GetKilledState(pickStarship))
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(6, false);

						while (audio.SoundPlaying(6))
							Application.DoEvents();

						fire = math.RandomNumber(30, 60);
						photonDamage = fire * photonYield;
						trager.SubtractPhotons(fire);
						AttackFederationVessel(pickStarship, photonDamage);
					}
				}

				if (trager.GetPowerRepairTime() == 0 && trager.GetDisruptorRepairTime() != 0 || trager.GetPowerRepairTime() == 0 && trager.GetLauncherRepairTime() != 0 || trager.GetPowerRepairTime() == 0 && trager.GetSensorRepairTime() != 0 || trager.GetPowerRepairTime() == 0 && trager.GetShields() <= 2000 || trager.GetPowerRepairTime() == 0 && trager.GetShieldRepairTime() != 0)
				{
					if (range < shortRange)
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
					}

					pickStarship = 38;
					xState = GetXState(pickStarship);
					zState = GetZState(pickStarship);
					angle = math.Direction(traX, traZ, xState, zState);
					trager.SetCourse(angle);

					if (trager.GetPowerRepairTime() == 0 && trager.GetWarpRepairTime() != 0)
						trager.SetWarp(impulse4);

					if (trager.GetPowerRepairTime() == 0 && trager.GetWarpRepairTime() == 0)
						trager.SetWarp(cdnWarp);
				}

				if (trager.GetPhotons() < 60 && !cardassia1.GetKilled() || trager.GetPhotons() < 60 && !cardassia2.GetKilled())
				{
					float c1X = cardassia1.GetX(), c1Z = cardassia1.GetZ();
					float c2X = cardassia2.GetX(), c2Z = cardassia2.GetZ();
					float range1 = math.Distance(traX, 0, traZ, c1X, 0, c1Z);
					float range2 = math.Distance(traX, 0, traZ, c2X, 0, c2Z);

					if (range1 < range2 && !cardassia1.GetKilled() || cardassia2.GetKilled())
					{
						range = range1;
						pickStarship = 12;
						angle = math.Direction(traX, traZ, c1X, c1Z);
						trager.SetCourse(angle);
					}

					if (range2< range1 && !cardassia2.GetKilled() || cardassia1.GetKilled())
					{
						range = range2;
						pickStarship = 13;
						angle = math.Direction(traX, traZ, c2X, c2Z);
						trager.SetCourse(angle);
					}

					if (range > shortRange && trager.GetPowerRepairTime() == 0 && trager.GetWarpRepairTime() == 0) 
						trager.SetWarp(cdnWarp);

					if (range < shortRange && range >= 1)
					{
						warpFactor = range - 0.5f;
						trager.SetWarp(warpFactor);
					}

					addition = cdnPower - trager.GetPower();
					subtraction = cdnDisruptors - trager.GetDisruptors();
					fire = cdnPhotons - trager.GetPhotons();

					if (pickStarship == 12 && range < 1)
					{
						cardassia1.SubtractPower(addition);
						cardassia1.SubtractPower(subtraction);
						cardassia1.SubtractPhotons(fire);
					}

					if (pickStarship == 13 && range < 1)
					{
						cardassia2.SubtractPower(addition);
						cardassia2.SubtractPower(subtraction);
						cardassia2.SubtractPhotons(fire);
					}

					if (range < 1)
					{
						trager.AddPower(addition);
						trager.AddDisruptors(subtraction);
						trager.AddPhotons(fire);
						trager.SetWarp(0);
					}
				}
			}
		}

		public void UpdateQonos1()
		{
			if (!qonos1.GetKilled() && starships != 0)
			{
				bool attack = true;
				float addition = 0, damage = 0, photonDamage = 0;
				int fire = 0, numTarget = 20, pickStarship = SelectEnemyTarget(numTarget);
				float qgOX = qonos1.GetX(), qgOZ = qonos1.GetZ();
				float xState = GetXState(pickStarship), zState = GetZState(pickStarship), courseState = GetCourseState(pickStarship);
				float angle = math.Direction(xState, zState, qgOX, qgOZ), range = math.Distance(qgOX, 0, qgOZ, xState, 0, zState);

				audio.SoundPosition(20, courseState, angle, 0);
				audio.SoundPosition(21, courseState, angle, 0);

				if (qonos1.GetDisruptors() < kgnDisruptors && qonos1.GetDisruptorRepairTime() == 0 && qonos1.GetPower() == ksbPower && qonos1.GetPowerRepairTime() == 0 && qonos1.GetShields() == ksbShields)
				{
					addition = kgnDisruptors - qonos1.GetDisruptors();
					qonos1.SubtractPower(addition);
					qonos1.AddDisruptors(addition);
				}

				if (qonos1.GetPower() == ksbPower && qonos1.GetPowerRepairTime() == 0 && qonos1.GetShields() < ksbShields && qonos1.GetShieldRepairTime() == 0)
				{
					addition = ksbShields - qonos1.GetShields();
					qonos1.SubtractPower(addition);
					qonos1.AddShields(addition);
				}

				if (qonos1.GetDisruptorRepairTime() == 0 && qonos1.GetLauncherRepairTime() == 0 && qonos1.GetPowerRepairTime() == 0 && qonos1.GetSensorRepairTime() == 0)
				{
					if (pickStarship == 5 && defiant.GetCloak() == false)
						attack = true;

					if (pickStarship == 5 && defiant.GetCloak() == true)
						attack = false;

					if (attack && range < shortRange)
					{
						audio.SoundPlay(1, false);
						while (audio.SoundPlaying(1))
							Application.DoEvents();
					}

					if (attack && range < shortRange)
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
						SpeakName(pickStarship, false);
					}

					if (attack && range < shortRange && qonos1.GetDisruptors() == kgnDisruptors && !GetKilledState(pickStarship))
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(20, false);

						while (audio.SoundPlaying(20))
							Application.DoEvents();

						System.Threading.Thread.Sleep(10);
						damage = math.RandomNumber(1500, (int)kgnDisruptors);
						qonos1.SubtractDisruptors(damage);
						AttackFederationVessel(pickStarship, damage);
					}

					if (attack && range < shortRange && qonos1.GetPhotons() > 60 && !GetKilledState(pickStarship))
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(21, false);

						while (audio.SoundPlaying(21))
							Application.DoEvents();

						fire = math.RandomNumber(30, 60);
						photonDamage = fire * photonYield;
						qonos1.SubtractPhotons(fire);
						AttackFederationVessel(pickStarship, photonDamage);
					}
				}
			}
		}

		public void UpdateQonos2()
		{
			if (!qonos2.GetKilled() && starships != 0)
			{
				bool attack = true;
				float addition = 0, damage = 0, photonDamage = 0;
				int fire = 0, numTarget = 21, pickStarship = SelectEnemyTarget(numTarget);
				float qgX = qonos2.GetX(), qgZ = qonos2.GetZ();
				float xState = GetXState(pickStarship), zState = GetZState(pickStarship), courseState = GetCourseState(pickStarship);
				float angle = math.Direction(xState, zState, qgX, qgZ), range = math.Distance(qgX, 0, qgZ, xState, 0, zState);

				audio.SoundPosition(20, courseState, angle, 0);
				audio.SoundPosition(21, courseState, angle, 0);

				if (qonos2.GetDisruptors() < kgnDisruptors && qonos2.GetDisruptorRepairTime() == 0 && qonos2.GetPower() == ksbPower && qonos2.GetPowerRepairTime() == 0 && qonos2.GetShields() == ksbShields)
				{
					addition = kgnDisruptors - qonos2.GetDisruptors();
					qonos2.SubtractPower(addition);
					qonos2.AddDisruptors(addition);
				}

				if (qonos2.GetPower() == ksbPower && qonos2.GetPowerRepairTime() == 0 && qonos2.GetShields() < ksbShields && qonos2.GetShieldRepairTime() == 0)
				{
					addition = ksbShields - qonos2.GetShields();
					qonos2.SubtractPower(addition);
					qonos2.AddShields(addition);
				}

				if (qonos2.GetDisruptorRepairTime() == 0 && qonos2.GetLauncherRepairTime() == 0 && qonos2.GetPowerRepairTime() == 0 && qonos2.GetSensorRepairTime() == 0)
				{
					if (pickStarship == 5 && defiant.GetCloak() == false)
						attack = true;

					if (pickStarship == 5 && defiant.GetCloak() == true)
						attack = false;

					if (attack && range < shortRange)
					{
						audio.SoundPlay(1, false);
						while (audio.SoundPlaying(1))
							Application.DoEvents();
					}

					if (attack && range < shortRange)
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
						SpeakName(pickStarship, false);
					}

					if (attack && range < shortRange && qonos2.GetDisruptors() == kgnDisruptors && !GetKilledState(pickStarship))
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(20, false);

						while (audio.SoundPlaying(20))
							Application.DoEvents();

						System.Threading.Thread.Sleep(10);
						damage = math.RandomNumber(1500, (int)kgnDisruptors);
						qonos2.SubtractDisruptors(damage);
						AttackFederationVessel(pickStarship, damage);
					}

					if (attack && range < shortRange && qonos2.GetPhotons() > 60 && !GetKilledState(pickStarship))
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(21, false);

						while (audio.SoundPlaying(21))
							Application.DoEvents();

						fire = math.RandomNumber(30, 60);
						photonDamage = fire * photonYield;
						qonos2.SubtractPhotons(fire);
						AttackFederationVessel(pickStarship, photonDamage);
					}
				}
			}
		}

		public void UpdateBortas()
		{
			if (!bortas.GetKilled() && starships != 0)
			{
				bool attack = true;
				float addition = 0, angle = 0, damage = 0, photonDamage = 0;
				int fire = 0, numTarget = 22, pickStarship = SelectEnemyTarget(numTarget);
				float subtraction = 0, warpFactor = 0;

				float borX = bortas.GetX(), borZ = bortas.GetZ();
				float xState = GetXState(pickStarship), zState = GetZState(pickStarship), courseState = GetCourseState(pickStarship);
				float angle1 = math.Direction(xState, zState, borX, borZ), range = math.Distance(borX, 0, borZ, xState, 0, zState);

				audio.SoundPosition(7, courseState, angle1, 0);
				audio.SoundPosition(20, courseState, angle1, 0);
				audio.SoundPosition(21, courseState, angle1, 0);

				if (bortas.GetDisruptors() < kgnDisruptors && bortas.GetDisruptorRepairTime() == 0 && bortas.GetPower() == kgnPower && bortas.GetPowerRepairTime() == 0 && bortas.GetShields() == kgnShields)
				{
					addition = kgnDisruptors - bortas.GetDisruptors();
					bortas.SubtractPower(addition);
					bortas.AddDisruptors(addition);
				}

				if (bortas.GetPower() == kgnPower && bortas.GetPowerRepairTime() == 0 && bortas.GetShields() < kgnShields && bortas.GetShieldRepairTime() == 0)
				{
					addition = kgnShields - bortas.GetShields();
					bortas.SubtractPower(addition);
					bortas.AddShields(addition);
				}

				if (bortas.GetCloakRepairTime() == 0 && bortas.GetDisruptorRepairTime() == 0 && bortas.GetLauncherRepairTime() == 0 && bortas.GetPowerRepairTime() == 0 && bortas.GetSensorRepairTime() == 0 && bortas.GetShields() > 2000 && bortas.GetShieldRepairTime() == 0)
				{
					angle = math.Direction(borX, borZ, xState, zState);
					bortas.SetCourse(angle);

					if (range > shortRange && bortas.GetWarpRepairTime() == 0) 
					{
						warpFactor = kgnWarp;
						bortas.SetWarp(warpFactor);
					}

					if (range < shortRange && bortas.GetWarpRepairTime() == 0)
					{
						warpFactor = GetWarpState(pickStarship);
						bortas.SetWarp(warpFactor);
					}

					if (pickStarship == 5 && defiant.GetCloak() == false)
						attack = true;

					if (pickStarship == 5 && defiant.GetCloak() == true)
						attack = false;

					if (attack && range < shortRange && bortas.GetCloak() == true)
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Status_Decloaking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(7, false);
						while (audio.SoundPlaying(7))
							Application.DoEvents();
						bortas.SetCloak(false);
					}

					if (attack == false && bortas.GetCloak() == false || range > shortRange && bortas.GetCloak() == false)
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Status_Cloaking.wav"); 
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(7, false);
						while (audio.SoundPlaying(7))
							Application.DoEvents();
						bortas.SetCloak(true);
					}

					if (attack && range < shortRange)
					{
						audio.SoundPlay(1, false);
						while (audio.SoundPlaying(1))
							Application.DoEvents();
					}

					if (attack && range < shortRange)
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Status_Attacking.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
						SpeakName(pickStarship, false);
					}

					if (attack && range < shortRange && bortas.GetDisruptors() == kgnDisruptors && !GetKilledState(pickStarship))
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Firing_Disruptors.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(20, false);

						while (audio.SoundPlaying(20))
							Application.DoEvents();

						System.Threading.Thread.Sleep(10);
						damage = math.RandomNumber(1500, (int)kgnDisruptors);
						bortas.SubtractDisruptors(damage);
						AttackFederationVessel(pickStarship, damage);
					}

					if (attack && range < shortRange && bortas.GetPhotons() > 60 && !GetKilledState(pickStarship))
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Firing_Photons.wav");
						audio.SpeechPlay();

						while (audio.SpeechPlaying())
							Application.DoEvents();

						audio.SoundPlay(21, false);

						while (audio.SoundPlaying(21))
							Application.DoEvents();

						fire = math.RandomNumber(30, 60);
						photonDamage = fire * photonYield;
						bortas.SubtractPhotons(fire);
						AttackFederationVessel(pickStarship, photonDamage);
					}
				}

				if (bortas.GetPowerRepairTime() == 0 && bortas.GetCloakRepairTime() != 0 || bortas.GetPowerRepairTime() == 0 && bortas.GetDisruptorRepairTime() != 0 || bortas.GetPowerRepairTime() == 0 && bortas.GetLauncherRepairTime() != 0 || bortas.GetPowerRepairTime() == 0 && bortas.GetSensorRepairTime() != 0 || bortas.GetPowerRepairTime() == 0 && bortas.GetShields() <= 2000 || bortas.GetPowerRepairTime() == 0 && bortas.GetShieldRepairTime() != 0)
				{
					if (range < shortRange)
					{
						SpeakName(numTarget, false);
						audio.SpeechOpen("System\\Status_Retreating.wav");
						audio.SpeechPlay();
						while (audio.SpeechPlaying())
							Application.DoEvents();
					}

					pickStarship = 38;
					xState = GetXState(pickStarship);
					zState = GetZState(pickStarship);
					angle = math.Direction(borX, borZ, xState, zState);
					bortas.SetCourse(angle);

					if (bortas.GetPowerRepairTime() == 0 && bortas.GetWarpRepairTime() != 0)
						bortas.SetWarp(impulse4);

					if (bortas.GetPowerRepairTime() == 0 && bortas.GetWarpRepairTime() == 0)
						bortas.SetWarp(kgnWarp);

					if (bortas.GetCloakRepairTime() == 0 && bortas.GetPowerRepairTime() == 0)
						bortas.SetCloak(true);
				}

				if (bortas.GetPhotons() < 60 && !qonos1.GetKilled() || bortas.GetPhotons() < 60 && !qonos2.GetKilled())
				{
					float q1X = qonos1.GetX(), q1Z = qonos1.GetZ(), q2X = qonos2.GetX(), q2Z = qonos2.GetZ();
					float range1 = math.Distance(borX, 0, borZ, q1X, 0, q1Z) , range2 = math.Distance(borX, 0, borZ, q2X, 0, q2Z);

					if (range1 < range2 && !qonos1.GetKilled() || qonos2.GetKilled())
					{
						range = range1;
						pickStarship = 20;
						angle = math.Direction(borX, borZ, q1X, q1Z);
						bortas.SetCourse(angle);
					}

					if (range2 < range1 && !qonos2.GetKilled() || qonos1.GetKilled())
					{
						range = range2;
						pickStarship = 21;
						angle = math.Direction(borX, borZ, q2X, q2Z);
						bortas.SetCourse(angle);
					}

					if (range > shortRange && bortas.GetPowerRepairTime() == 0 && bortas.GetWarpRepairTime() == 0) 
						bortas.SetWarp(kgnWarp);

					if (range < shortRange && range >= 1)
					{
						warpFactor = range - 0.5f;
						bortas.SetWarp(warpFactor);
					}

					addition = kgnPower - bortas.GetPower();
					subtraction = kgnDisruptors - bortas.GetDisruptors();
					fire = kgnPhotons - bortas.GetPhotons();

					if (pickStarship == 20 && range < 1)
					{
						qonos1.SubtractPower(addition);
						qonos1.SubtractPower(subtraction);
						qonos1.SubtractPhotons(fire);
					}

					if (pickStarship == 21 && range < 1)
					{
						qonos2.SubtractPower(addition);
						qonos2.SubtractPower(subtraction);
						qonos2.SubtractPhotons(fire);
					}

					if (range < 1)
					{
						bortas.AddPower(addition);
						bortas.AddDisruptors(subtraction);
						bortas.AddPhotons(fire);
						bortas.SetWarp(0);
					}
				}
			}
		}
	}
}
