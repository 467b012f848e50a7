/*
 * Defines what a draw method returns: a key array and a callback that takes text and numeric
 * parameters and appends the ids it creates to a shared list. Also holds helpers that read a
 * family's numbers from config.txt and loft outline pairs into a hollow solid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mrx.Plugin;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[] IDTitle, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> func) DrawMethod();
    }

    public class FamilyConfig
    {
        public Dictionary<string, double> d;
    }

    public static class DrawMethodExtensions
    {
        public static FamilyConfig config(this IDrawMethod m, string 族名)
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(FamilyConfig).Assembly.Location), "config.txt");
            // The first line whose first word is the family name wins, and First throws when no
            // line matches.
            var words = File.ReadLines(path).Select(l => l.Split(' ')).First(w => w[0] == 族名);
            return new FamilyConfig { d = words.Skip(1).Select(w => w.Split('=')).ToDictionary(w => w[0], w => double.Parse(w[1])) };
        }

        // tempIds holds each station's outer outline, then its inner one.
        public static void BuildTunnel(this IDrawMethod m, List<ulong> tempIds)
        {
            // Ids 1,2,3,4 give the body loft(1,3) and the bore loft(2,4), and the solid's id then
            // lands at index 4.
            var body = CCreateObject.Loft(tempIds.Where((id, i) => i % 2 == 0));
            var bore = CCreateObject.Loft(tempIds.Where((id, i) => i % 2 == 1));
            CCreateObject.Subtract(body, bore);
            tempIds.Add(body);
        }
    }
}
