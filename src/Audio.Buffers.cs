/*
 * Holds the state that the Audio form keeps for DirectSound playback: one Device, three
 * BufferDescription objects and many SecondaryBuffer fields, all starting as null. Of these,
 * SoundOpen and SoundPlay use only g_devAudio, g_dscSoundSettings and the hundred numbered
 * g_dsSound fields. SoundOpen creates a buffer in an empty numbered slot, and SoundPlay starts it.
 * Both methods treat a null field as an empty slot, which is why every field here starts at null
 * and the constructor leaves them that way.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace OBNERIX
{
    /// <summary>
    /// Summary description for Audio.
    /// </summary>
    public partial class Audio : Form
    {
        /// <summary>
        /// Three buffer descriptions, each null until assigned elsewhere in the class. SoundOpen
        /// reads only g_dscSoundSettings and passes it to every SecondaryBuffer it creates, so all
        /// hundred numbered slots are built from the same description object.
        /// </summary>
        private BufferDescription g_dscMusicSettings = null;
        private BufferDescription g_dscSpeechSettings = null;
        private BufferDescription g_dscSoundSettings = null;
        /// <summary>
        /// The DirectSound device passed to each SecondaryBuffer constructor in SoundOpen. Whatever
        /// it holds when SoundOpen runs is what the new buffer is created on, and the constructor
        /// below does not set it.
        /// </summary>
        private Device g_devAudio = null;
        /// <summary>
        /// A single buffer field separate from the numbered slots; neither SoundOpen nor SoundPlay
        /// reads it.
        /// </summary>
        private SecondaryBuffer g_dsMusic = null;
        /// <summary>
        /// One SecondaryBuffer field per name, from g_dsSpeak0 through g_dsSpeakWest, each starting
        /// null. The numbered names run from g_dsSpeak0 to g_dsSpeak20 and then go up in tens to
        /// g_dsSpeak90, so a number such as 25 has no field of its own.
        /// </summary>
        private SecondaryBuffer g_dsSpeak0 = null;
        private SecondaryBuffer g_dsSpeak1 = null;
        private SecondaryBuffer g_dsSpeak2 = null;
        private SecondaryBuffer g_dsSpeak3 = null;
        private SecondaryBuffer g_dsSpeak4 = null;
        private SecondaryBuffer g_dsSpeak5 = null;
        private SecondaryBuffer g_dsSpeak6 = null;
        private SecondaryBuffer g_dsSpeak7 = null;
        private SecondaryBuffer g_dsSpeak8 = null;
        private SecondaryBuffer g_dsSpeak9 = null;
        private SecondaryBuffer g_dsSpeak10 = null;
        private SecondaryBuffer g_dsSpeak11 = null;
        private SecondaryBuffer g_dsSpeak12 = null;
        private SecondaryBuffer g_dsSpeak13 = null;
        private SecondaryBuffer g_dsSpeak14 = null;
        private SecondaryBuffer g_dsSpeak15 = null;
        private SecondaryBuffer g_dsSpeak16 = null;
        private SecondaryBuffer g_dsSpeak17 = null;
        private SecondaryBuffer g_dsSpeak18 = null;
        private SecondaryBuffer g_dsSpeak19 = null;
        private SecondaryBuffer g_dsSpeak20 = null;
        private SecondaryBuffer g_dsSpeak30 = null;
        private SecondaryBuffer g_dsSpeak40 = null;
        private SecondaryBuffer g_dsSpeak50 = null;
        private SecondaryBuffer g_dsSpeak60 = null;
        private SecondaryBuffer g_dsSpeak70 = null;
        private SecondaryBuffer g_dsSpeak80 = null;
        private SecondaryBuffer g_dsSpeak90 = null;
        private SecondaryBuffer g_dsSpeakHundred = null;
        private SecondaryBuffer g_dsSpeakThousand = null;
        private SecondaryBuffer g_dsSpeakEast = null;
        private SecondaryBuffer g_dsSpeakNorth = null;
        private SecondaryBuffer g_dsSpeakNorthEast = null;
        private SecondaryBuffer g_dsSpeakNorthWest = null;
        private SecondaryBuffer g_dsSpeakSouth = null;
        private SecondaryBuffer g_dsSpeakSouthEast = null;
        private SecondaryBuffer g_dsSpeakSouthWest = null;
        private SecondaryBuffer g_dsSpeakWest = null;

        /// <summary>
        /// Declared next to the speak fields but separate from them; neither SoundOpen nor
        /// SoundPlay touches it.
        /// </summary>
        private SecondaryBuffer g_dsSpeech = null;

        /// <summary>
        /// The one hundred numbered slots. SoundOpen and SoundPlay map an int to a field by
        /// comparing it with a literal, so number n always means g_dsSoundn. Adding or renaming a
        /// slot therefore means editing the matching if statements in both methods. A null field is
        /// how both methods recognise an empty slot: SoundOpen only fills a null slot, and
        /// SoundPlay skips one.
        /// </summary>
        private SecondaryBuffer g_dsSound1 = null;
        private SecondaryBuffer g_dsSound2 = null;
        private SecondaryBuffer g_dsSound3 = null;
        private SecondaryBuffer g_dsSound4 = null;
        private SecondaryBuffer g_dsSound5 = null;
        private SecondaryBuffer g_dsSound6 = null;
        private SecondaryBuffer g_dsSound7 = null;
        private SecondaryBuffer g_dsSound8 = null;
        private SecondaryBuffer g_dsSound9 = null;
        private SecondaryBuffer g_dsSound10 = null;
        private SecondaryBuffer g_dsSound11 = null;
        private SecondaryBuffer g_dsSound12 = null;
        private SecondaryBuffer g_dsSound13 = null;
        private SecondaryBuffer g_dsSound14 = null;
        private SecondaryBuffer g_dsSound15 = null;
        private SecondaryBuffer g_dsSound16 = null;
        private SecondaryBuffer g_dsSound17 = null;
        private SecondaryBuffer g_dsSound18 = null;
        private SecondaryBuffer g_dsSound19 = null;
        private SecondaryBuffer g_dsSound20 = null;
        private SecondaryBuffer g_dsSound21 = null;
        private SecondaryBuffer g_dsSound22 = null;
        private SecondaryBuffer g_dsSound23 = null;
        private SecondaryBuffer g_dsSound24 = null;
        private SecondaryBuffer g_dsSound25 = null;
        private SecondaryBuffer g_dsSound26 = null;
        private SecondaryBuffer g_dsSound27 = null;
        private SecondaryBuffer g_dsSound28 = null;
        private SecondaryBuffer g_dsSound29 = null;
        private SecondaryBuffer g_dsSound30 = null;
        private SecondaryBuffer g_dsSound31 = null;
        private SecondaryBuffer g_dsSound32 = null;
        private SecondaryBuffer g_dsSound33 = null;
        private SecondaryBuffer g_dsSound34 = null;
        private SecondaryBuffer g_dsSound35 = null;
        private SecondaryBuffer g_dsSound36 = null;
        private SecondaryBuffer g_dsSound37 = null;
        private SecondaryBuffer g_dsSound38 = null;
        private SecondaryBuffer g_dsSound39 = null;
        private SecondaryBuffer g_dsSound40 = null;
        private SecondaryBuffer g_dsSound41 = null;
        private SecondaryBuffer g_dsSound42 = null;
        private SecondaryBuffer g_dsSound43 = null;
        private SecondaryBuffer g_dsSound44 = null;
        private SecondaryBuffer g_dsSound45 = null;
        private SecondaryBuffer g_dsSound46 = null;
        private SecondaryBuffer g_dsSound47 = null;
        private SecondaryBuffer g_dsSound48 = null;
        private SecondaryBuffer g_dsSound49 = null;
        private SecondaryBuffer g_dsSound50 = null;
        private SecondaryBuffer g_dsSound51 = null;
        private SecondaryBuffer g_dsSound52 = null;
        private SecondaryBuffer g_dsSound53 = null;
        private SecondaryBuffer g_dsSound54 = null;
        private SecondaryBuffer g_dsSound55 = null;
        private SecondaryBuffer g_dsSound56 = null;
        private SecondaryBuffer g_dsSound57 = null;
        private SecondaryBuffer g_dsSound58 = null;
        private SecondaryBuffer g_dsSound59 = null;
        private SecondaryBuffer g_dsSound60 = null;
        private SecondaryBuffer g_dsSound61 = null;
        private SecondaryBuffer g_dsSound62 = null;
        private SecondaryBuffer g_dsSound63 = null;
        private SecondaryBuffer g_dsSound64 = null;
        private SecondaryBuffer g_dsSound65 = null;
        private SecondaryBuffer g_dsSound66 = null;
        private SecondaryBuffer g_dsSound67 = null;
        private SecondaryBuffer g_dsSound68 = null;
        private SecondaryBuffer g_dsSound69 = null;
        private SecondaryBuffer g_dsSound70 = null;
        private SecondaryBuffer g_dsSound71 = null;
        private SecondaryBuffer g_dsSound72 = null;
        private SecondaryBuffer g_dsSound73 = null;
        private SecondaryBuffer g_dsSound74 = null;
        private SecondaryBuffer g_dsSound75 = null;
        private SecondaryBuffer g_dsSound76 = null;
        private SecondaryBuffer g_dsSound77 = null;
        private SecondaryBuffer g_dsSound78 = null;
        private SecondaryBuffer g_dsSound79 = null;
        private SecondaryBuffer g_dsSound80 = null;
        private SecondaryBuffer g_dsSound81 = null;
        private SecondaryBuffer g_dsSound82 = null;
        private SecondaryBuffer g_dsSound83 = null;
        private SecondaryBuffer g_dsSound84 = null;
        private SecondaryBuffer g_dsSound85 = null;
        private SecondaryBuffer g_dsSound86 = null;
        private SecondaryBuffer g_dsSound87 = null;
        private SecondaryBuffer g_dsSound88 = null;
        private SecondaryBuffer g_dsSound89 = null;
        private SecondaryBuffer g_dsSound90 = null;
        private SecondaryBuffer g_dsSound91 = null;
        private SecondaryBuffer g_dsSound92 = null;
        private SecondaryBuffer g_dsSound93 = null;
        private SecondaryBuffer g_dsSound94 = null;
        private SecondaryBuffer g_dsSound95 = null;
        private SecondaryBuffer g_dsSound96 = null;
        private SecondaryBuffer g_dsSound97 = null;
        private SecondaryBuffer g_dsSound98 = null;
        private SecondaryBuffer g_dsSound99 = null;
        private SecondaryBuffer g_dsSound100 = null;

        /// <summary>
        /// Does no work, so right after new Audio() the device, every description and every buffer
        /// declared above is null. SoundOpen can only build buffers from g_devAudio and
        /// g_dscSoundSettings once other code has assigned them.
        /// </summary>
        public Audio()
        {
        }
    }
}
