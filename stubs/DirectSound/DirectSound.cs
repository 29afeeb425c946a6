// Stand-in for the Managed DirectX sound device (Microsoft.DirectX.DirectSound), a Windows-only API
// that no registry serves. It plays nothing: each Play prints one line, "play <file> pan=<Pan>
// volume=<Volume>" (" loop" added when looping), and Status.Playing lasts as long as the WAV would.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal = 1 }

    [Flags]
    public enum BufferPlayFlags { Default = 0, Looping = 1 }

    public class Device
    {
        /// <summary>
        /// Does nothing in this stub, unlike DirectSound, where a device must be given a
        /// cooperative level with its owner window before its buffers can play.
        /// </summary>
        public void SetCooperativeLevel(Control owner, CooperativeLevel level) { }
    }

    public class BufferDescription
    {
        public bool LocateInSoftware { get; set; }
        public bool ControlVolume { get; set; }
        public bool ControlFrequency { get; set; }
        public bool ControlPan { get; set; }
    }

    public class BufferStatus
    {
        private readonly SecondaryBuffer buffer;
        internal BufferStatus(SecondaryBuffer buffer) { this.buffer = buffer; }
        public bool Playing { get { return buffer.IsPlaying(); } }
    }

    public class SecondaryBuffer : IDisposable
    {
        private readonly string file;
        private readonly TimeSpan length;
        private DateTime end = DateTime.MinValue;
        private bool looping;

        public int Volume { get; set; }
        public int Pan { get; set; }
        public BufferStatus Status { get { return new BufferStatus(this); } }

        public SecondaryBuffer(string file, BufferDescription description, Device device)
        {
            this.file = file;
            using (var reader = new BinaryReader(File.OpenRead(file)))
            {
                // RIFF header: "RIFF" size "WAVE", then chunks; "fmt " holds the byte rate, "data" the size.
                reader.ReadBytes(12);
                int byteRate = 0;
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    string id = new string(reader.ReadChars(4));
                    int size = reader.ReadInt32();
                    if (id == "fmt ")
                    {
                        reader.ReadBytes(8);
                        byteRate = reader.ReadInt32();
                        reader.ReadBytes(size - 12);
                    }
                    else if (id == "data")
                    {
                        if (byteRate > 0) length = TimeSpan.FromSeconds((double)size / byteRate);
                        break;
                    }
                    else reader.ReadBytes(size);
                }
            }
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            looping = (flags & BufferPlayFlags.Looping) != 0;
            end = DateTime.Now + length;
            Console.WriteLine("play " + file + " pan=" + Pan + " volume=" + Volume + (looping ? " loop" : ""));
        }

        public void Stop()
        {
            looping = false;
            end = DateTime.MinValue;
        }

        /// <summary>
        /// The offset is ignored in this stub, unlike DirectSound, which moves the buffer's play
        /// cursor to it.
        /// </summary>
        public void SetCurrentPosition(int position) { }

        internal bool IsPlaying() { return looping || DateTime.Now < end; }

        public void Dispose() { Stop(); }
    }
}
