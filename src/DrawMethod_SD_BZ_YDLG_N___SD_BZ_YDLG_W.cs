/*
 * Draws two nested rectangular outlines for the single ID "SD_BZ_YDLG_N---SD_BZ_YDLG_W" and
 * returns that ID with the drawing routine. Dimensions come from the family settings returned by
 * config for s["族名"]. Placement comes from the values in d. Both outlines are built in the plane y
 * = 0, rotated by 北偏角, moved to (x, y, z), and their ids are appended to tempIds. Only the first
 * outline receives the input data.
 */
using System;
using System.Collections.Generic;
using Mrx.Plugin;
using MainFormWithIterface;


namespace DrawMethod_Tunnel
{
    public class DrawMethod_SD_BZ_YDLG_N___SD_BZ_YDLG_W : IDrawMethod
    {
        public (string[] IDTitle, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> func) DrawMethod()
        {
            return (new string[] { "SD_BZ_YDLG_N---SD_BZ_YDLG_W" }, func);
            void func(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
            {
                // An empty d hands the work to BuildTunnel, so no outlines are drawn and no
                // placement keys are read.
                if (d.Count == 0)
                {
                    this.BuildTunnel(tempIds);
                    return;
                }
                var p = this.config(s["族名"]);
                var O1x = p.d["O1x"];
                var O1y = p.d["O1y"];
                var d1y = p.d["d1y"];
                var lmtop = p.d["lmtop"];
                var ydlgnbw = p.d["ydlgnbw"];
                var jxdh = p.d["jxdh"];
                var ydlgnh = p.d["ydlgnh"];
                var ydlgwh = p.d["ydlgwh"];
                var ydlgnw = p.d["ydlgnw"];
                var ydlgww = p.d["ydlgww"];
                var ydlggbh = p.d["ydlggbh"];


                // Indexing a Dictionary throws KeyNotFoundException if P, x, y, z or 北偏角 is
                // absent.
                var P = d["P"];
                var x = d["x"];
                var y = d["y"];
                var z = d["z"];
                var 北偏角 = d["北偏角"];


                // Both rectangles share the base height O1y+lmtop+jxdh+d1y*P. For example, O1y=0,
                // lmtop=2, jxdh=1, d1y=0.5 and P=2 give 0+2+1+1 = 4. The outer rectangle spans
                // ydlgww in x and drops ydlgwh below that base.
                Point[] ps1 = new Point[] { new Point( O1x+d1y, 0,O1y+ lmtop+ jxdh+ d1y*P), new Point( O1x+d1y+ydlgww,0, O1y+ lmtop+ jxdh+ d1y*P) ,new Point( O1x+d1y+ydlgww,0, O1y+ lmtop+ jxdh- ydlgwh+ d1y*P) ,new Point( O1x+d1y,0, O1y+ lmtop+ jxdh- ydlgwh+ d1y*P) };

                // The inner rectangle is shifted ydlgnbw in x and starts ydlggbh below the base
                // height. It is ydlgnw wide and ydlgnh tall.
                Point[] ps2 = new Point[] { new Point( O1x+d1y+ydlgnbw,0,  O1y+ lmtop+ jxdh- ydlggbh+ d1y*P) ,new Point( O1x+d1y+ydlgnbw+ydlgnw,0,  O1y+ lmtop+ jxdh- ydlggbh+ d1y*P) ,new Point( O1x+d1y+ydlgnbw+ydlgnw,0, O1y+ lmtop+ jxdh- ydlggbh- ydlgnh+ d1y*P) ,new Point( O1x+d1y+ydlgnbw,0, O1y+ lmtop+ jxdh- ydlggbh- ydlgnh+ d1y*P) };
                var id1 = CCreateObject.CreatePline(ref ps1[0], ps1.Length, true);
                var id2 = CCreateObject.CreatePline(ref ps2[0], ps2.Length, true);
                // The rotation is applied while the points still sit relative to the origin,
                // before the move to (x, y, z).
                CCreateObject.ObjectTransform_Z(id1, 北偏角); CCreateObject.ObjectTransform_Z(id2, 北偏角);
                CCreateObject.ObjectMove(id1, new Point(0, 0, 0), new Point(x, y, z));
                CCreateObject.ObjectMove(id2, new Point(0, 0, 0), new Point(x, y, z));
                // Only id1 receives the data, and the numbers are stored as strings.
                foreach (var i in s)
                {
                    Tools.AddXData(id1, i.Key, i.Value);
                }
                foreach (var i in d)
                {
                    Tools.AddXData(id1, i.Key, i.Value.ToString());
                }
                tempIds.Add(id1);
                tempIds.Add(id2);
            }
        }
    }
}
