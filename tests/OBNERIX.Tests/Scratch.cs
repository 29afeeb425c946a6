using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
namespace OBNERIX.Tests
{
    public class Scratch
    {
        static string Pos(Driver d, string f) { var s = d.Get<Starship>(f); return f + "(" + s.GetX() + "," + s.GetZ() + " c" + s.GetCourse() + " w" + s.GetWarp() + " p" + s.GetPower() + " s" + s.GetShields() + " wr" + s.GetWarpRepairTime() + " pr" + s.GetPowerRepairTime() + ")"; }
        [Fact]
        public void Explore()
        {
            using (var d = new Driver().Start())
            {
                var names = new[] { "prakesh", "reklar", "bortas", "deranas", "cardassia1" };
                File.WriteAllText("/tmp/h6/s.txt", string.Join(" ", names.Select(n => Pos(d, n))) + "\n");
                Space.Calm(d);
                d.Keys(Keys.M, Keys.E);
                File.AppendAllText("/tmp/h6/s.txt", string.Join(" ", names.Select(n => Pos(d, n))) + "\n");
                d.Keys(Keys.M, Keys.E);
                File.AppendAllText("/tmp/h6/s.txt", string.Join(" ", names.Select(n => Pos(d, n))) + "\n");
            }
        }
    }
}
