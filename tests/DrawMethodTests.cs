/*
 * Tests the tunnel draw method against the in-memory host stub. The stub's stores are static and
 * shared across tests, so ids are read from tempIds rather than written as numbers.
 */
using System.Collections.Generic;
using System.Linq;
using DrawMethod_Tunnel;
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    readonly DrawMethod_SD_BZ_YDLG_N___SD_BZ_YDLG_W m = new();
    readonly Dictionary<string, string> s = new() { ["族名"] = "SD_BZ_YDLG" };
    readonly Dictionary<string, double> d = new() { ["P"] = 0.02, ["x"] = 10, ["y"] = 20, ["z"] = 3, ["北偏角"] = 90 };
    readonly List<ulong> tempIds = new();

    /// <summary>
    /// Rounds to at most three decimals, so floating-point residue in computed coordinates does not
    /// break the string comparisons.
    /// </summary>
    static string Text(Point p) => $"{p.X:0.###},{p.Y:0.###},{p.Z:0.###}";

    [Fact]
    public void HandsTheHostItsKey()
    {
        Assert.Equal(new[] { "SD_BZ_YDLG_N---SD_BZ_YDLG_W" }, m.DrawMethod().IDTitle);
    }

    [Fact]
    public void DrawsBothOutlinesTurnedAndMoved()
    {
        m.DrawMethod().func(s, d, tempIds);
        Assert.Equal(new[] { "10,22,4.54", "10,23.2,4.54", "10,23.2,3.54", "10,22,3.54" }, CCreateObject.Plines[tempIds[0]].Select(Text));
        Assert.Equal("10,22.1,4.44", Text(CCreateObject.Plines[tempIds[1]][0]));
        Assert.Contains((tempIds[0], "族名", "SD_BZ_YDLG"), Tools.XData);
        Assert.Contains((tempIds[0], "北偏角", "90"), Tools.XData);
        Assert.DoesNotContain(Tools.XData, x => x.id == tempIds[1]);
    }

    [Fact]
    public void BuildsTheTunnelFromTheOutlines()
    {
        m.DrawMethod().func(s, d, tempIds);
        m.DrawMethod().func(s, d, tempIds);
        // Given no numbers, the third call is expected to add only the solid, at index 4, lofting
        // the outer outlines minus the inner ones.
        m.DrawMethod().func(s, new(), tempIds);
        Assert.Equal($"loft({tempIds[0]},{tempIds[2]}) - loft({tempIds[1]},{tempIds[3]})", CCreateObject.Solids[tempIds[4]]);
    }
}
