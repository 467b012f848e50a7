/*
 * Runs the tunnel draw method once per input line of key=value words, then prints its key and, for
 * each collected id, either the outline's points and xdata or the solid's description.
 */
#:project ../src/DrawMethod_Tunnel.csproj
using Mrx.Plugin;

var (IDTitle, func) = new DrawMethod_Tunnel.DrawMethod_SD_BZ_YDLG_N___SD_BZ_YDLG_W().DrawMethod();
var tempIds = new List<ulong>();
while (Console.ReadLine() is string line)
{
    var pairs = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(w => w.Split('='));
    // Numeric values go to d and the rest to s: "x=10 族名=SD" gives d {x:10} and s {族名:SD}.
    var d = pairs.Where(p => double.TryParse(p[1], out _)).ToDictionary(p => p[0], p => double.Parse(p[1]));
    var s = pairs.Where(p => !d.ContainsKey(p[0])).ToDictionary(p => p[0], p => p[1]);
    func(s, d, tempIds);
}
Console.WriteLine(IDTitle[0]);
foreach (var id in tempIds)
{
    var record = CCreateObject.Plines.TryGetValue(id, out var ps)
        ? string.Join(" ", ps.Select(p => $"({p.X:0.###},{p.Y:0.###},{p.Z:0.###})").Concat(Tools.XData.Where(x => x.id == id).Select(x => $"{x.key}={x.value}")))
        : CCreateObject.Solids[id];
    Console.WriteLine($"{id}: {record}");
}
