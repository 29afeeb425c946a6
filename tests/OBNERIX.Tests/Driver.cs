using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBNERIX.Tests
{
    /// <summary>Runs a Game as Main does and reads what it speaks from the sound stand-in's play lines.</summary>
    public sealed class Driver : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly StringWriter output = new StringWriter();
        readonly TextWriter console = Console.Out;
        public readonly Game Game;

        public Driver()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Console.SetOut(output);
            Game = new Game();
            Game.GameStartup();
        }

        /// <summary>The intro timer's twenty ticks, as its timer would deliver them.</summary>
        public Driver Intro()
        {
            var tick = typeof(Game).GetMethod("IntroTimer_Tick", Any);
            for (int i = 0; i < 20; i++) tick.Invoke(Game, new object[] { null, EventArgs.Empty });
            return this;
        }

        /// <summary>Skips the intro and chooses a level with its key on the experience menu.</summary>
        public Driver Start(Keys level = System.Windows.Forms.Keys.B)
        {
            Keys(System.Windows.Forms.Keys.Escape, level);
            Clear();
            return this;
        }

        public Driver Keys(params Keys[] keys)
        {
            var onKeyDown = typeof(Game).GetMethod("OnKeyDown", Any);
            foreach (var k in keys) onKeyDown.Invoke(Game, new object[] { new KeyEventArgs(k) });
            return this;
        }

        /// <summary>The files played since the last Clear, in order.</summary>
        public List<string> Plays
        {
            get
            {
                return output.ToString().Split('\n').Where(l => l.StartsWith("play "))
                    .Select(l => l.Substring(5).Split(' ')[0]).ToList();
            }
        }

        /// <summary>The speech files (System\...) played since the last Clear.</summary>
        public List<string> Speech { get { return Plays.Where(p => p.StartsWith("System\\")).ToList(); } }

        public string Output { get { return output.ToString(); } }

        public void Clear() { output.GetStringBuilder().Clear(); }

        public T Get<T>(string field) { return (T)typeof(Game).GetField(field, Any).GetValue(Game); }

        public void Set(string field, object value) { typeof(Game).GetField(field, Any).SetValue(Game, value); }

        /// <summary>Puts a vessel at x, z by its own setters.</summary>
        public Driver Place(string vessel, float x, float z)
        {
            var v = Get<Generic>(vessel);
            v.SetX(x);
            v.SetZ(z);
            return this;
        }

        public object Call(string method, params object[] args) { return typeof(Game).GetMethod(method, Any).Invoke(Game, args); }

        public void Dispose()
        {
            Console.SetOut(console);
            Game.Dispose();
        }
    }
}
