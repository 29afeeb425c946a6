using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
    public partial class Game : System.Windows.Forms.Form
    {


        public void UpdateFederationAutopilot()
        {

            float PlayerCourse = 0;
            int PlayerPower = 0;
            float PlayerWarp = 0, PlayerX = 0, PlayerZ = 0, ShipX = 0, ShipZ = 0;
            int PlayerIndex = 0;
            int ShipIndex = 0, Repair = 0;
            PlayerIndex = 5;
            ShipIndex = defiant.GetTarget();
            if (defiant.GetAutopilot() == true && defiant.GetKilled() == false && GetKilledState(ShipIndex) == true) { defiant.SetAutopilot(false); defiant.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (defiant.GetAutopilot() == true && defiant.GetKilled() == false && GetCloakState(ShipIndex) == true) { defiant.SetAutopilot(false); defiant.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (defiant.GetAutopilot() == true && defiant.GetKilled() == false)
            {
                PlayerPower = defiant.GetPowerRepairTime();
                Repair = defiant.GetWarpRepairTime();
                PlayerX = GetXState(PlayerIndex);
                PlayerZ = GetZState(PlayerIndex);
                ShipX = GetXState(ShipIndex);
                ShipZ = GetZState(ShipIndex);
                PlayerCourse = math.Direction(PlayerX, PlayerZ, ShipX, ShipZ);
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, ShipX, ShipZ, 0f);
                defiant.SetCourse(PlayerCourse);
                if (ShipIndex == 3 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                if (ShipIndex == 4 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                if (ShipIndex == 6 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); enterprise.SetDocked(true); enterprise.SetTarget(PlayerIndex); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 6 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                if (ShipIndex == 7 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); monarchy.SetDocked(true); monarchy.SetTarget(PlayerIndex); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 7 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                if (ShipIndex == 8 && PlayerWarp < 1.0f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); seleya.SetDocked(true); seleya.SetTarget(PlayerIndex); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 8 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                if (ShipIndex == 9 && PlayerWarp < 1f) { dftCloak = 0; defiant.SetCloak(false); defiant.SetAutopilot(false); defiant.SetDocked(true); defiant.SetWarp(0f); sovereign.SetDocked(true); sovereign.SetTarget(PlayerIndex); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 9 && PlayerWarp >= 1f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; defiant.SetWarp(PlayerWarp); }
                if (ShipIndex == 37 && PlayerWarp == 0f) { defiant.SetAutopilot(false); defiant.SetWarp(0f); }
                if (ShipIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { defiant.SetWarp(PlayerWarp); }
                if (ShipIndex == 35 && PlayerWarp == 0f) { defiant.SetAutopilot(false); defiant.SetWarp(0f); }
                if (ShipIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { defiant.SetWarp(PlayerWarp); }
                if (ShipIndex == 36 && PlayerWarp == 0f) { defiant.SetAutopilot(false); defiant.SetWarp(0f); }
                if (ShipIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { defiant.SetWarp(PlayerWarp); }
                if (ShipIndex == 38 && PlayerWarp == 0f) { defiant.SetAutopilot(false); defiant.SetWarp(0f); }
                if (ShipIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { defiant.SetWarp(PlayerWarp); }
            }

            PlayerIndex = 6;
            ShipIndex = enterprise.GetTarget();
            if (enterprise.GetAutopilot() == true && enterprise.GetKilled() == false && GetKilledState(ShipIndex) == true) { enterprise.SetAutopilot(false); enterprise.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (enterprise.GetAutopilot() == true && enterprise.GetKilled() == false && GetCloakState(ShipIndex) == true) { enterprise.SetAutopilot(false); enterprise.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (enterprise.GetAutopilot() == true && enterprise.GetKilled() == false)
            {
                PlayerPower = enterprise.GetPowerRepairTime();
                Repair = enterprise.GetWarpRepairTime();
                PlayerX = GetXState(PlayerIndex);
                PlayerZ = GetZState(PlayerIndex);
                ShipX = GetXState(ShipIndex);
                ShipZ = GetZState(ShipIndex);
                PlayerCourse = math.Direction(PlayerX, PlayerZ, ShipX, ShipZ);
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, ShipX, ShipZ, 0f);
                enterprise.SetCourse(PlayerCourse);

                if (ShipIndex == 3 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                if (ShipIndex == 4 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                if (ShipIndex == 5 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); defiant.SetDocked(true); defiant.SetTarget(PlayerIndex); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 5 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                if (ShipIndex == 7 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); monarchy.SetDocked(true); monarchy.SetTarget(PlayerIndex); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 7 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                if (ShipIndex == 8 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); seleya.SetDocked(true); seleya.SetTarget(PlayerIndex); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 8 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                if (ShipIndex == 9 && PlayerWarp < 1.0f) { enterprise.SetAutopilot(false); enterprise.SetDocked(true); enterprise.SetWarp(0f); sovereign.SetDocked(true); sovereign.SetTarget(PlayerIndex); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 9 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; enterprise.SetWarp(PlayerWarp); }
                if (ShipIndex == 37 && PlayerWarp == 0f) { enterprise.SetAutopilot(false); enterprise.SetWarp(0f); }
                if (ShipIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { enterprise.SetWarp(PlayerWarp); }
                if (ShipIndex == 35 && PlayerWarp == 0f) { enterprise.SetAutopilot(false); enterprise.SetWarp(0f); }
                if (ShipIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { enterprise.SetWarp(PlayerWarp); }
                if (ShipIndex == 36 && PlayerWarp == 0f) { enterprise.SetAutopilot(false); enterprise.SetWarp(0f); }
                if (ShipIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { enterprise.SetWarp(PlayerWarp); }
                if (ShipIndex == 38 && PlayerWarp == 0f) { enterprise.SetAutopilot(false); enterprise.SetWarp(0f); }
                if (ShipIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { enterprise.SetWarp(PlayerWarp); }

            }
            PlayerIndex = 7;
            ShipIndex = monarchy.GetTarget();
            if (monarchy.GetAutopilot() == true && monarchy.GetKilled() == false && GetKilledState(ShipIndex) == true) { monarchy.SetAutopilot(false); monarchy.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (monarchy.GetAutopilot() == true && monarchy.GetKilled() == false && GetCloakState(ShipIndex) == true) { monarchy.SetAutopilot(false); monarchy.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (monarchy.GetAutopilot() == true && monarchy.GetKilled() == false)
            {
                PlayerPower = monarchy.GetPowerRepairTime();
                Repair = monarchy.GetWarpRepairTime();
                PlayerX = GetXState(PlayerIndex);
                PlayerZ = GetZState(PlayerIndex);
                ShipX = GetXState(ShipIndex);
                ShipZ = GetZState(ShipIndex);
                PlayerCourse = math.Direction(PlayerX, PlayerZ, ShipX, ShipZ);
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, ShipX, ShipZ, 0f);
                monarchy.SetCourse(PlayerCourse);
                if (ShipIndex == 3 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (ShipIndex == 4 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (ShipIndex == 5 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); defiant.SetDocked(true); defiant.SetTarget(PlayerIndex); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 5 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (ShipIndex == 6 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); enterprise.SetDocked(true); enterprise.SetTarget(PlayerIndex); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 6 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (ShipIndex == 8 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); seleya.SetDocked(true); seleya.SetTarget(PlayerIndex); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 8 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (ShipIndex == 9 && PlayerWarp < 1.0f) { monarchy.SetAutopilot(false); monarchy.SetDocked(true); monarchy.SetWarp(0f); sovereign.SetDocked(true); sovereign.SetTarget(PlayerIndex); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 9 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; monarchy.SetWarp(PlayerWarp); }
                if (ShipIndex == 37 && PlayerWarp == 0f) { monarchy.SetAutopilot(false); monarchy.SetWarp(0f); }
                if (ShipIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { monarchy.SetWarp(PlayerWarp); }
                if (ShipIndex == 35 && PlayerWarp == 0f) { monarchy.SetAutopilot(false); monarchy.SetWarp(0f); }
                if (ShipIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { monarchy.SetWarp(PlayerWarp); }
                if (ShipIndex == 36 && PlayerWarp == 0f) { monarchy.SetAutopilot(false); monarchy.SetWarp(0f); }
                if (ShipIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { monarchy.SetWarp(PlayerWarp); }
                if (ShipIndex == 38 && PlayerWarp == 0f) { monarchy.SetAutopilot(false); monarchy.SetWarp(0f); }
                if (ShipIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { monarchy.SetWarp(PlayerWarp); }
            }


            PlayerIndex = 8;
            ShipIndex = seleya.GetTarget();
            if (seleya.GetAutopilot() == true && seleya.GetKilled() == false && GetKilledState(ShipIndex) == true) { seleya.SetAutopilot(false); seleya.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (seleya.GetAutopilot() == true && seleya.GetKilled() == false && GetCloakState(ShipIndex) == true) { seleya.SetAutopilot(false); seleya.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (seleya.GetAutopilot() == true && seleya.GetKilled() == false)
            {
                PlayerPower = seleya.GetPowerRepairTime();
                Repair = seleya.GetWarpRepairTime();
                PlayerX = GetXState(8);
                PlayerZ = GetZState(8);
                ShipX = GetXState(ShipIndex);
                ShipZ = GetZState(ShipIndex);
                PlayerCourse = math.Direction(PlayerX, PlayerZ, ShipX, ShipZ);
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, ShipX, ShipZ, 0f);
                seleya.SetCourse(PlayerCourse);
                if (ShipIndex == 3 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (ShipIndex == 4 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (ShipIndex == 5 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); defiant.SetDocked(true); defiant.SetTarget(PlayerIndex); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 5 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (ShipIndex == 6 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); enterprise.SetDocked(true); enterprise.SetTarget(PlayerIndex); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 6 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (ShipIndex == 7 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); monarchy.SetDocked(true); monarchy.SetTarget(PlayerIndex); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 7 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (ShipIndex == 9 && PlayerWarp < 1.0f) { seleya.SetAutopilot(false); seleya.SetDocked(true); seleya.SetWarp(0f); sovereign.SetDocked(true); sovereign.SetTarget(PlayerIndex); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 9 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; seleya.SetWarp(PlayerWarp); }
                if (ShipIndex == 37 && PlayerWarp == 0f) { seleya.SetAutopilot(false); seleya.SetWarp(0f); }
                if (ShipIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { seleya.SetWarp(PlayerWarp); }
                if (ShipIndex == 35 && PlayerWarp == 0f) { seleya.SetAutopilot(false); seleya.SetWarp(0f); }
                if (ShipIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { seleya.SetWarp(PlayerWarp); }
                if (ShipIndex == 36 && PlayerWarp == 0f) { seleya.SetAutopilot(false); seleya.SetWarp(0f); }
                if (ShipIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { seleya.SetWarp(PlayerWarp); }
                if (ShipIndex == 38 && PlayerWarp == 0f) { seleya.SetAutopilot(false); seleya.SetWarp(0f); }
                if (ShipIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { seleya.SetWarp(PlayerWarp); }

            }
            PlayerIndex = 9;
            ShipIndex = sovereign.GetTarget();
            if (sovereign.GetAutopilot() == true && sovereign.GetKilled() == false && GetKilledState(ShipIndex) == true) { sovereign.SetAutopilot(false); sovereign.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (sovereign.GetAutopilot() == true && sovereign.GetKilled() == false && GetCloakState(ShipIndex) == true) { sovereign.SetAutopilot(false); sovereign.SetTarget(0); SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Autopilot_Off.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } }
            if (sovereign.GetAutopilot() == true && sovereign.GetKilled() == false)
            {
                PlayerPower = sovereign.GetPowerRepairTime();
                Repair = sovereign.GetWarpRepairTime();
                PlayerX = GetXState(PlayerIndex);
                PlayerZ = GetZState(PlayerIndex);
                ShipX = GetXState(ShipIndex);
                ShipZ = GetZState(ShipIndex);
                PlayerCourse = math.Direction(PlayerX, PlayerZ, ShipX, ShipZ);
                PlayerWarp = math.Distance(PlayerX, PlayerZ, 0f, ShipX, ShipZ, 0f);
                sovereign.SetCourse(PlayerCourse);
                if (ShipIndex == 3 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 3 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                if (ShipIndex == 4 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 4 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                if (ShipIndex == 5 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); defiant.SetDocked(true); defiant.SetTarget(PlayerIndex); defiant.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 5 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                if (ShipIndex == 6 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); enterprise.SetDocked(true); enterprise.SetTarget(PlayerIndex); enterprise.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 6 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                if (ShipIndex == 7 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); monarchy.SetDocked(true); monarchy.SetTarget(PlayerIndex); monarchy.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 7 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                if (ShipIndex == 8 && PlayerWarp < 1.0f) { sovereign.SetAutopilot(false); sovereign.SetDocked(true); sovereign.SetWarp(0f); seleya.SetDocked(true); seleya.SetTarget(PlayerIndex); seleya.SetWarp(0f); audio.SoundPosition(13, 0f, 0f, 0f); audio.SoundPlay(13, false); while (audio.SoundPlaying(13) == true) { Application.DoEvents(); } SpeakName(PlayerIndex, false); audio.SpeechOpen("System\\Status_Docked_With.wav"); audio.SpeechPlay(); while (audio.SpeechPlaying() == true) { Application.DoEvents(); } SpeakName(ShipIndex, false); }
                if (ShipIndex == 8 && PlayerWarp >= 1.0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { PlayerWarp = PlayerWarp - 0.5f; sovereign.SetWarp(PlayerWarp); }
                if (ShipIndex == 37 && PlayerWarp == 0f) { sovereign.SetAutopilot(false); sovereign.SetWarp(0f); }
                if (ShipIndex == 37 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { sovereign.SetWarp(PlayerWarp); }
                if (ShipIndex == 35 && PlayerWarp == 0f) { sovereign.SetAutopilot(false); sovereign.SetWarp(0f); }
                if (ShipIndex == 35 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { sovereign.SetWarp(PlayerWarp); }
                if (ShipIndex == 36 && PlayerWarp == 0f) { sovereign.SetAutopilot(false); sovereign.SetWarp(0f); }
                if (ShipIndex == 36 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { sovereign.SetWarp(PlayerWarp); }
                if (ShipIndex == 38 && PlayerWarp == 0f) { sovereign.SetAutopilot(false); sovereign.SetWarp(0f); }
                if (ShipIndex == 38 && PlayerWarp > 0f && PlayerWarp <= 9f && PlayerPower == 0 && Repair == 0) { sovereign.SetWarp(PlayerWarp); }
            }
        }
    }
}
