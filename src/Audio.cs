/*
 * Wraps a DirectSound device in a Windows Form and drives three groups of secondary buffers: one
 * music buffer, a set of speech buffers holding number clips keyed by value, and compass-word
 * buffers played in sequence. AcquireAudio must run first, because it creates the device and the
 * buffer descriptions that MusicOpen and NumberOpen pass to each new buffer. Each Open method
 * closes its slot before loading, so a slot holds at most one buffer, and each Close method stops,
 * disposes and nulls it. GetSoundDirection and GetSoundDistance only compute DirectSound pan and
 * volume numbers from angles and a distance; they touch no buffer and leave applying the result to
 * the caller.
 */
using Microsoft.DirectX.DirectSound;
using System.Windows.Forms;

namespace OBNERIX
{
    public partial class Audio : Form
    {
        /// <summary>
        /// Selects how GetSoundDirection reads its angles: false uses the target angle alone as an
        /// absolute bearing, true uses the target angle relative to the player angle.
        /// </summary>
        private bool g_3D; //when ON(true) or OFF(false)

        /// <summary>
        /// Creates the shared device and the three buffer descriptions once; later calls find a
        /// non-null device and change nothing, so the descriptions keep the settings from the first
        /// call.
        /// </summary>
        public void AcquireAudio()
        {
            if (g_devAudio == null)
            {
                g_devAudio = new Device();
                // DirectSound needs a cooperative level before buffers can be played, and Normal
                // ties the device to this form's window.
                g_devAudio.SetCooperativeLevel(this, CooperativeLevel.Normal);
                // The descriptions are kept in fields so every later buffer of a kind is built
                // with the same control flags.
                g_dscMusicSettings = new BufferDescription();
                g_dscSpeechSettings = new BufferDescription();
                g_dscSoundSettings = new BufferDescription();
                // DirectSound only lets a buffer change volume, frequency or pan if the matching
                // control flag was set at creation. Music buffers get volume only, speech adds
                // frequency, and LocateInSoftware mixes all three kinds in software rather than on
                // hardware voices.
                g_dscMusicSettings.LocateInSoftware = true;
                g_dscMusicSettings.ControlVolume = true;
                g_dscSpeechSettings.LocateInSoftware = true;
                g_dscSpeechSettings.ControlFrequency = true;
                g_dscSpeechSettings.ControlVolume = true;
                // This is the only description with ControlPan, so only buffers built from it can
                // take the value from GetSoundDirection.
                g_dscSoundSettings.LocateInSoftware = true;
                g_dscSoundSettings.ControlFrequency = true;
                g_dscSoundSettings.ControlPan = true;
                g_dscSoundSettings.ControlVolume = true;
            }
        }

        /// <summary>
        /// Maps an angle in degrees to a DirectSound pan between -10000 (full left) and 10000 (full
        /// right) in 20-degree steps, with 0 as the centre; the pan grows from the front towards
        /// 180 on each side.
        /// </summary>
        public int GetSoundDirection(float pa, float ta) //pa=player angle ta=target angle
        {
            int i_pan = 0;
            int i_dir = 0;
            // Without 3D, pa plays no part; angles below 0 or above 360 match no range and give
            // pan 0.
            if (g_3D == false)
            {
                // The cast truncates toward zero, so 0.9 becomes 0 and gets a centred pan, and
                // 45.9 becomes 45.
                i_dir = (int)(ta);
                // Angles 1 to 179 pan right: 45 lands in 41..60 and gives 1500, and 170 lands in
                // 161..179 and gives 10000.
                if (i_dir > 0 && i_dir < 180)
                {
                    if (i_dir > 0 && i_dir <= 20) i_pan = 300;
                    if (i_dir > 20 && i_dir <= 40) i_pan = 800;
                    if (i_dir > 40 && i_dir <= 60) i_pan = 1500;
                    if (i_dir > 60 && i_dir <= 80) i_pan = 2400;
                    if (i_dir > 80 && i_dir <= 100) i_pan = 3500;
                    if (i_dir > 100 && i_dir <= 120) i_pan = 4800;
                    if (i_dir > 120 && i_dir <= 140) i_pan = 6300;
                    if (i_dir > 140 && i_dir <= 160) i_pan = 8000;
                    if (i_dir > 160 && i_dir < 180) i_pan = 10000;
                }

                // Angles 181 to 359 mirror the right side with negative pans, strongest just past
                // 180: 190 gives -10000 and 350 gives -300.
                if (i_dir > 180 && i_dir < 360)
                {
                    if (i_dir > 180 && i_dir <= 200) i_pan = -10000;
                    if (i_dir > 200 && i_dir <= 220) i_pan = -8000;
                    if (i_dir > 220 && i_dir <= 240) i_pan = -6300;
                    if (i_dir > 240 && i_dir <= 260) i_pan = -4800;
                    if (i_dir > 260 && i_dir <= 280) i_pan = -3500;
                    if (i_dir > 280 && i_dir <= 300) i_pan = -2400;
                    if (i_dir > 300 && i_dir <= 320) i_pan = -1500;
                    if (i_dir > 320 && i_dir <= 340) i_pan = -800;
                    if (i_dir > 340 && i_dir < 360) i_pan = -300;
                }
                // Straight ahead and straight behind fall in neither range and keep the centred
                // pan of 0.
                switch (i_dir)
                {
                    case 0:
                    case 180:
                    case 360:
                        {
                            i_pan = 0;
                        }
                        break;
                }
            }
            // In 3D mode the pan follows the target's bearing measured from the player angle.
            if (g_3D == true)
            {
                // Each angle is truncated separately before subtracting, then a single +360 wraps
                // a negative difference: ta = 30, pa = 350 gives -320, then 40, so pan 800, while
                // ta = 350, pa = 10 gives 340 and pan -800. One wrap is enough only when both
                // angles lie within 0..360; a result still outside 1..359 gives 0.
                i_dir = (int)(ta) - (int)(pa);
                if (i_dir < 0)
                {
                    i_dir = i_dir + 360;
                }
                // The same 20-degree table as the absolute case, applied to the relative angle.
                if (i_dir > 0 && i_dir < 180)
                {
                    if (i_dir > 0 && i_dir <= 20) i_pan = 300;
                    if (i_dir > 20 && i_dir <= 40) i_pan = 800;
                    if (i_dir > 40 && i_dir <= 60) i_pan = 1500;
                    if (i_dir > 60 && i_dir <= 80) i_pan = 2400;
                    if (i_dir > 80 && i_dir <= 100) i_pan = 3500;
                    if (i_dir > 100 && i_dir <= 120) i_pan = 4800;
                    if (i_dir > 120 && i_dir <= 140) i_pan = 6300;
                    if (i_dir > 140 && i_dir <= 160) i_pan = 8000;
                    if (i_dir > 160 && i_dir < 180) i_pan = 10000;
                }
                if (i_dir > 180 && i_dir < 360)
                {
                    if (i_dir > 180 && i_dir <= 200) i_pan = -10000;
                    if (i_dir > 200 && i_dir <= 220) i_pan = -8000;
                    if (i_dir > 220 && i_dir <= 240) i_pan = -6300;
                    if (i_dir > 240 && i_dir <= 260) i_pan = -4800;
                    if (i_dir > 260 && i_dir <= 280) i_pan = -3500;
                    if (i_dir > 280 && i_dir <= 300) i_pan = -2400;
                    if (i_dir > 300 && i_dir <= 320) i_pan = -1500;
                    if (i_dir > 320 && i_dir <= 340) i_pan = -800;
                    if (i_dir > 340 && i_dir < 360) i_pan = -300;
                }
                // A relative angle of 0, 180 or 360 means the target is directly ahead of or
                // behind the player, so the pan stays centred.
                switch (i_dir)
                {
                    case 0:
                    case 180:
                    case 360:
                        {
                            i_pan = 0;
                        }
                        break;
                }
            }
            return i_pan;
        }

        /// <summary>
        /// Converts a distance into a DirectSound volume in hundredths of a decibel, where 0 is
        /// full volume and -10000 is the minimum. Up to 10 it drops 500 per whole unit; beyond 10
        /// it jumps straight to -10000.
        /// </summary>
        public int GetSoundDistance(float distance) //distance=meters
        {
            int i_vol = 0;
            if (distance <= 10)
            {
                // The distance is truncated before multiplying: 0.8 gives 0, 3.7 gives 3 and so
                // -1500, and exactly 10 gives -5000.
                i_vol = (-500) * (int)(distance);
            }
            if (distance > 10)
            {
                i_vol = -10000;
            }
            return i_vol;
        }

        /// <summary>
        /// Releases the music buffer and clears the field, so MusicPlaying reports false and
        /// MusicOpen can load a new file; a second call finds null and does nothing.
        /// </summary>
        public void MusicClose()
        {
            if (g_dsMusic != null)
            {
                // Stopping first silences the clip before the buffer is released.
                g_dsMusic.Stop();
                g_dsMusic.Dispose();
                g_dsMusic = null;
            }
        }

        /// <summary>
        /// Starts the loaded music once or looping; with no music open it does nothing. The first
        /// Play argument is the priority, 0 here, not a start position.
        /// </summary>
        public void MusicPlay(bool loop)
        {
            if (g_dsMusic != null)
            {
                if (loop == false) g_dsMusic.Play(0, BufferPlayFlags.Default);
            }
            // Only one of the two blocks plays, chosen by loop.
            if (g_dsMusic != null)
            {
                if (loop == true) g_dsMusic.Play(0, BufferPlayFlags.Looping);
            }
        }

        /// <summary>
        /// Gives false when no music is loaded; otherwise gives the buffer's live playing flag,
        /// which turns false once a non-looping clip ends or after MusicStop.
        /// </summary>
        public bool MusicPlaying()
        {
            if (g_dsMusic == null)
            {
                return false;
            }
            else
            {
                return g_dsMusic.Status.Playing;
            }
        }

        /// <summary>
        /// Replaces the current music with a clip loaded from file using the music description, so
        /// AcquireAudio must have run first to supply the device and that description.
        /// </summary>
        public void MusicOpen(string file)
        {
            MusicClose();
            // MusicClose has just cleared the field, so this check always passes; if the
            // SecondaryBuffer constructor throws, the field stays null and no old buffer is left
            // behind.
            if (g_dsMusic == null)
            {
                g_dsMusic = new SecondaryBuffer(file, g_dscMusicSettings, g_devAudio);
            }
        }

        /// <summary>
        /// Halts playback but, unlike MusicClose, keeps the buffer loaded so MusicPlay can start it
        /// again without reopening the file.
        /// </summary>
        public void MusicStop()
        {
            if (g_dsMusic != null)
            {
                g_dsMusic.Stop();
            }
        }

        /// <summary>
        /// Maps a 1..100 scale to a DirectSound volume by integer division of -1000, so higher
        /// numbers are louder but the steps shrink quickly.
        /// </summary>
        public void MusicVolume(int volume) //volume(1-100)
        {
            // Clamping first keeps the divisor from reaching 0 and bounds the result: 1 gives
            // -1000, 2 gives -500, 3 gives -333, 50 gives -20 and 100 gives -10, a range of at
            // most 10 dB of cut.
            if (volume < 1) volume = 1;
            if (volume > 100) volume = 100;

            // With no music loaded the clamped value is dropped; it is not stored for a later
            // MusicOpen.
            if (g_dsMusic != null)
            {
                // The parameter is reused to hold the computed volume.
                volume = (-1000) / volume;
                g_dsMusic.Volume = volume;
            }
        }

        /// <summary>
        /// Releases the speech buffer for one number slot. Slots exist for 0 through 20, the tens
        /// 30 to 90, 100 and 1000; any other number matches no branch and the call does nothing.
        /// Each slot is stopped, disposed and nulled like the music buffer.
        /// </summary>
        public void NumberClose(int number)
        {
            // Each branch tests its own value, so a call touches at most one slot.
            if (number == 0)
            {
                if (g_dsSpeak0 != null)
                {
                    g_dsSpeak0.Stop();
                    g_dsSpeak0.Dispose();
                    g_dsSpeak0 = null;
                }
            }
            if (number == 1)
            {
                if (g_dsSpeak1 != null)
                {
                    g_dsSpeak1.Stop();
                    g_dsSpeak1.Dispose();
                    g_dsSpeak1 = null;
                }
            }
            if (number == 2)
            {
                if (g_dsSpeak2 != null)
                {
                    g_dsSpeak2.Stop();
                    g_dsSpeak2.Dispose();
                    g_dsSpeak2 = null;
                }
            }
            if (number == 3)
            {
                if (g_dsSpeak3 != null)
                {
                    g_dsSpeak3.Stop();
                    g_dsSpeak3.Dispose();
                    g_dsSpeak3 = null;
                }
            }
            if (number == 4)
            {
                if (g_dsSpeak4 != null)
                {
                    g_dsSpeak4.Stop();
                    g_dsSpeak4.Dispose();
                    g_dsSpeak4 = null;
                }
            }
            if (number == 5)
            {
                if (g_dsSpeak5 != null)
                {
                    g_dsSpeak5.Stop();
                    g_dsSpeak5.Dispose();
                    g_dsSpeak5 = null;
                }
            }
            if (number == 6)
            {
                if (g_dsSpeak6 != null)
                {
                    g_dsSpeak6.Stop();
                    g_dsSpeak6.Dispose();
                    g_dsSpeak6 = null;
                }
            }
            if (number == 7)
            {
                if (g_dsSpeak7 != null)
                {
                    g_dsSpeak7.Stop();
                    g_dsSpeak7.Dispose();
                    g_dsSpeak7 = null;
                }
            }
            if (number == 8)
            {
                if (g_dsSpeak8 != null)
                {
                    g_dsSpeak8.Stop();
                    g_dsSpeak8.Dispose();
                    g_dsSpeak8 = null;
                }
            }
            if (number == 9)
            {
                if (g_dsSpeak9 != null)
                {
                    g_dsSpeak9.Stop();
                    g_dsSpeak9.Dispose();
                    g_dsSpeak9 = null;
                }
            }
            if (number == 10)
            {
                if (g_dsSpeak10 != null)
                {
                    g_dsSpeak10.Stop();
                    g_dsSpeak10.Dispose();
                    g_dsSpeak10 = null;
                }
            }
            if (number == 11)
            {
                if (g_dsSpeak11 != null)
                {
                    g_dsSpeak11.Stop();
                    g_dsSpeak11.Dispose();
                    g_dsSpeak11 = null;
                }
            }
            if (number == 12)
            {
                if (g_dsSpeak12 != null)
                {
                    g_dsSpeak12.Stop();
                    g_dsSpeak12.Dispose();
                    g_dsSpeak12 = null;
                }
            }
            if (number == 13)
            {
                if (g_dsSpeak13 != null)
                {
                    g_dsSpeak13.Stop();
                    g_dsSpeak13.Dispose();
                    g_dsSpeak13 = null;
                }
            }
            if (number == 14)
            {
                if (g_dsSpeak14 != null)
                {
                    g_dsSpeak14.Stop();
                    g_dsSpeak14.Dispose();
                    g_dsSpeak14 = null;
                }
            }
            if (number == 15)
            {
                if (g_dsSpeak15 != null)
                {
                    g_dsSpeak15.Stop();
                    g_dsSpeak15.Dispose();
                    g_dsSpeak15 = null;
                }
            }
            if (number == 16)
            {
                if (g_dsSpeak16 != null)
                {
                    g_dsSpeak16.Stop();
                    g_dsSpeak16.Dispose();
                    g_dsSpeak16 = null;
                }
            }
            if (number == 17)
            {
                if (g_dsSpeak17 != null)
                {
                    g_dsSpeak17.Stop();
                    g_dsSpeak17.Dispose();
                    g_dsSpeak17 = null;
                }
            }
            if (number == 18)
            {
                if (g_dsSpeak18 != null)
                {
                    g_dsSpeak18.Stop();
                    g_dsSpeak18.Dispose();
                    g_dsSpeak18 = null;
                }
            }
            if (number == 19)
            {
                if (g_dsSpeak19 != null)
                {
                    g_dsSpeak19.Stop();
                    g_dsSpeak19.Dispose();
                    g_dsSpeak19 = null;
                }
            }
            if (number == 20)
            {
                if (g_dsSpeak20 != null)
                {
                    g_dsSpeak20.Stop();
                    g_dsSpeak20.Dispose();
                    g_dsSpeak20 = null;
                }
            }
            if (number == 30)
            {
                if (g_dsSpeak30 != null)
                {
                    g_dsSpeak30.Stop();
                    g_dsSpeak30.Dispose();
                    g_dsSpeak30 = null;
                }
            }
            if (number == 40)
            {
                if (g_dsSpeak40 != null)
                {
                    g_dsSpeak40.Stop();
                    g_dsSpeak40.Dispose();
                    g_dsSpeak40 = null;
                }
            }
            if (number == 50)
            {
                if (g_dsSpeak50 != null)
                {
                    g_dsSpeak50.Stop();
                    g_dsSpeak50.Dispose();
                    g_dsSpeak50 = null;
                }
            }
            if (number == 60)
            {
                if (g_dsSpeak60 != null)
                {
                    g_dsSpeak60.Stop();
                    g_dsSpeak60.Dispose();
                    g_dsSpeak60 = null;
                }
            }
            if (number == 70)
            {
                if (g_dsSpeak70 != null)
                {
                    g_dsSpeak70.Stop();
                    g_dsSpeak70.Dispose();
                    g_dsSpeak70 = null;
                }
            }
            if (number == 80)
            {
                if (g_dsSpeak80 != null)
                {
                    g_dsSpeak80.Stop();
                    g_dsSpeak80.Dispose();
                    g_dsSpeak80 = null;
                }
            }
            if (number == 90)
            {
                if (g_dsSpeak90 != null)
                {
                    g_dsSpeak90.Stop();
                    g_dsSpeak90.Dispose();
                    g_dsSpeak90 = null;
                }
            }
            // 100 and 1000 use the Hundred and Thousand fields rather than numbered ones.
            if (number == 100)
            {
                if (g_dsSpeakHundred != null)
                {
                    g_dsSpeakHundred.Stop();
                    g_dsSpeakHundred.Dispose();
                    g_dsSpeakHundred = null;
                }
            }
            if (number == 1000)
            {
                if (g_dsSpeakThousand != null)
                {
                    g_dsSpeakThousand.Stop();
                    g_dsSpeakThousand.Dispose();
                    g_dsSpeakThousand = null;
                }
            }
        }

        /// <summary>
        /// Loads file into the speech slot for number with the speech description, after closing
        /// whatever that slot held. For a number with no slot, both the close and the load are
        /// skipped and file is never read.
        /// </summary>
        public void NumberOpen(int number, string file)
        {
            NumberClose(number);
            // NumberClose has already nulled the matching slot, so the inner checks always pass;
            // as in MusicOpen, a load that throws leaves the slot null.
            if (number == 0)
            {
                if (g_dsSpeak0 == null)
                {
                    g_dsSpeak0 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 1)
            {
                if (g_dsSpeak1 == null)
                {
                    g_dsSpeak1 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 2)
            {
                if (g_dsSpeak2 == null)
                {
                    g_dsSpeak2 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 3)
            {
                if (g_dsSpeak3 == null)
                {
                    g_dsSpeak3 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 4)
            {
                if (g_dsSpeak4 == null)
                {
                    g_dsSpeak4 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 5)
            {
                if (g_dsSpeak5 == null)
                {
                    g_dsSpeak5 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 6)
            {
                if (g_dsSpeak6 == null)
                {
                    g_dsSpeak6 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 7)
            {
                if (g_dsSpeak7 == null)
                {
                    g_dsSpeak7 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 8)
            {
                if (g_dsSpeak8 == null)
                {
                    g_dsSpeak8 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 9)
            {
                if (g_dsSpeak9 == null)
                {
                    g_dsSpeak9 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 10)
            {
                if (g_dsSpeak10 == null)
                {
                    g_dsSpeak10 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 11)
            {
                if (g_dsSpeak11 == null)
                {
                    g_dsSpeak11 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 12)
            {
                if (g_dsSpeak12 == null)
                {
                    g_dsSpeak12 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 13)
            {
                if (g_dsSpeak13 == null)
                {
                    g_dsSpeak13 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 14)
            {
                if (g_dsSpeak14 == null)
                {
                    g_dsSpeak14 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 15)
            {
                if (g_dsSpeak15 == null)
                {
                    g_dsSpeak15 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 16)
            {
                if (g_dsSpeak16 == null)
                {
                    g_dsSpeak16 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 17)
            {
                if (g_dsSpeak17 == null)
                {
                    g_dsSpeak17 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 18)
            {
                if (g_dsSpeak18 == null)
                {
                    g_dsSpeak18 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 19)
            {
                if (g_dsSpeak19 == null)
                {
                    g_dsSpeak19 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 20)
            {
                if (g_dsSpeak20 == null)
                {
                    g_dsSpeak20 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 30)
            {
                if (g_dsSpeak30 == null)
                {
                    g_dsSpeak30 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 40)
            {
                if (g_dsSpeak40 == null)
                {
                    g_dsSpeak40 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 50)
            {
                if (g_dsSpeak50 == null)
                {
                    g_dsSpeak50 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 60)
            {
                if (g_dsSpeak60 == null)
                {
                    g_dsSpeak60 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 70)
            {
                if (g_dsSpeak70 == null)
                {
                    g_dsSpeak70 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 80)
            {
                if (g_dsSpeak80 == null)
                {
                    g_dsSpeak80 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 90)
            {
                if (g_dsSpeak90 == null)
                {
                    g_dsSpeak90 = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 100)
            {
                if (g_dsSpeakHundred == null)
                {
                    g_dsSpeakHundred = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
            if (number == 1000)
            {
                if (g_dsSpeakThousand == null)
                {
                    g_dsSpeakThousand = new SecondaryBuffer(file, g_dscSpeechSettings, g_devAudio);
                }
            }
        }

        /// <summary>
        /// Speaks the compass point for a heading in degrees using 16 sectors of 22.5 degrees. The
        /// four cardinal and four intercardinal points each have one clip, and the points between
        /// them are spoken as two clips, e.g. 20 degrees plays north then northeast. All eight
        /// compass buffers must be loaded before this runs, since they are played directly.
        /// </summary>
        public void SpeakCompassDirection(float direction)
        {
            // North wraps around 0: anything above 348.75 or at most 11.25 matches, which also
            // catches negative headings and values above 360. The other ranges exclude their lower
            // edge and include their upper one, so 11.25 is north alone and every number except
            // NaN reaches exactly one branch.
            if (direction > 348.75 || direction <= 11.25)
            {
                g_dsSpeakNorth.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 11.25 && direction <= 33.75)
            {
                g_dsSpeakNorth.Play(0, BufferPlayFlags.Default);
                // Waiting for the first word keeps the two clips from overlapping, and DoEvents
                // keeps the form's message loop running during the wait. The caller is held until
                // the first clip ends, but the second clip plays on after this method returns.
                while (g_dsSpeakNorth.Status.Playing)
                {
                    Application.DoEvents();
                }
                g_dsSpeakNorthEast.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 33.75 && direction <= 56.25)
            {
                g_dsSpeakNorthEast.Play(0, BufferPlayFlags.Default);
            }
            // East-northeast says east first, then northeast; every in-between sector names the
            // nearest cardinal point first and the intercardinal point second.
            if (direction > 56.25 && direction <= 78.75)
            {
                g_dsSpeakEast.Play(0, BufferPlayFlags.Default);
                while (g_dsSpeakEast.Status.Playing)
                {
                    Application.DoEvents();
                }
                g_dsSpeakNorthEast.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 78.75 && direction <= 101.25)
            {
                g_dsSpeakEast.Play(0, BufferPlayFlags.Default);
            }
            // East-southeast, from 101.25 to 123.75, plays east then southeast.
            if (direction > 101.25 && direction <= 123.75)
            {
                g_dsSpeakEast.Play(0, BufferPlayFlags.Default);
                while (g_dsSpeakEast.Status.Playing)
                {
                    Application.DoEvents();
                }
                g_dsSpeakSouthEast.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 123.75 && direction <= 146.25)
            {
                g_dsSpeakSouthEast.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 146.25 && direction <= 168.75)
            {
                g_dsSpeakSouth.Play(0, BufferPlayFlags.Default);
                while (g_dsSpeakSouth.Status.Playing)
                {
                    Application.DoEvents();
                }
                g_dsSpeakSouthEast.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 168.75 && direction <= 191.25)
            {
                g_dsSpeakSouth.Play(0, BufferPlayFlags.Default);
            }
            // South-southwest, from 191.25 to 213.75, plays south then southwest.
            if (direction > 191.25 && direction <= 213.75)
            {
                g_dsSpeakSouth.Play(0, BufferPlayFlags.Default);
                while (g_dsSpeakSouth.Status.Playing)
                {
                    Application.DoEvents();
                }
                g_dsSpeakSouthWest.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 213.75 && direction <= 236.25)
            {
                g_dsSpeakSouthWest.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 236.25 && direction <= 258.75)
            {
                g_dsSpeakWest.Play(0, BufferPlayFlags.Default);
                while (g_dsSpeakWest.Status.Playing)
                {
                    Application.DoEvents();
                }
                g_dsSpeakSouthWest.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 258.75 && direction <= 281.25)
            {
                g_dsSpeakWest.Play(0, BufferPlayFlags.Default);
            }
            // West-northwest, from 281.25 to 303.75, plays west then northwest.
            if (direction > 281.25 && direction <= 303.75)
            {
                g_dsSpeakWest.Play(0, BufferPlayFlags.Default);
                while (g_dsSpeakWest.Status.Playing)
                {
                    Application.DoEvents();
                }
                g_dsSpeakNorthWest.Play(0, BufferPlayFlags.Default);
            }
            if (direction > 303.75 && direction <= 326.25)
            {
                g_dsSpeakNorthWest.Play(0, BufferPlayFlags.Default);
            }
            // North-northwest is the last sector before the north wrap at 348.75 and plays north
            // then northwest.
            if (direction > 326.25 && direction <= 348.75)
            {
                g_dsSpeakNorth.Play(0, BufferPlayFlags.Default);
                while (g_dsSpeakNorth.Status.Playing)
                {
                    Application.DoEvents();
                }
                g_dsSpeakNorthWest.Play(0, BufferPlayFlags.Default);
            }
        }
    }
}
