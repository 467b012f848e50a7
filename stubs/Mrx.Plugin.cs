// Stand-in for the CAD host's plug-in API: keeps outlines, solids and xdata in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Mrx.Plugin
{
    public struct Point
    {
        public double X, Y, Z;

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public static class CCreateObject
    {
        public static Dictionary<ulong, Point[]> Plines = new();
        public static Dictionary<ulong, string> Solids = new();
        static ulong lastId;

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            Plines[++lastId] = MemoryMarshal.CreateReadOnlySpan(ref first, count).ToArray();
            return lastId;
        }

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            var a = angle * Math.PI / 180;
            Plines[id] = Plines[id].Select(p => new Point(p.X * Math.Cos(a) - p.Y * Math.Sin(a), p.X * Math.Sin(a) + p.Y * Math.Cos(a), p.Z)).ToArray();
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            Plines[id] = Plines[id].Select(p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z)).ToArray();
        }

        public static ulong Loft(IEnumerable<ulong> sections)
        {
            Solids[++lastId] = "loft(" + string.Join(",", sections) + ")";
            return lastId;
        }

        public static void Subtract(ulong solid, ulong other)
        {
            Solids[solid] += " - " + Solids[other];
            Solids.Remove(other);
        }
    }

    public static class Tools
    {
        public static List<(ulong id, string key, string value)> XData = new();

        public static void AddXData(ulong id, string key, string value)
        {
            XData.Add((id, key, value));
        }
    }
}
