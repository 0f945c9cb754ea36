// A plain stand-in for the game's Verse and RimWorld types that the mod uses, so that it builds and runs without the game.
using System.Collections.Generic;
using Verse;

namespace Verse
{
	public struct IntVec3
	{
		public static readonly IntVec3 North = new IntVec3 { z = 1 };
		public static readonly IntVec3 South = new IntVec3 { z = -1 };

		public int x;
		public int z;

		public static IntVec3 operator +(IntVec3 a, IntVec3 b)
		{
			return new IntVec3 { x = a.x + b.x, z = a.z + b.z };
		}

		public IntVec3 RotatedBy(Rot4 rot)
		{
			var c = this;
			for (var i = 0; i < rot.AsInt; i++)
			{
				// A quarter turn clockwise takes North (0, 1) to East (1, 0).
				c = new IntVec3 { x = c.z, z = -c.x };
			}
			return c;
		}
	}

	public struct Rot4
	{
		public int AsInt;
	}

	public class Thing
	{
		public IntVec3 Position;
		public Rot4 Rotation;

		public virtual void TickRare()
		{
		}

		public virtual string GetInspectString()
		{
			return "";
		}
	}

	public class Building : Thing
	{
	}

	public class Room
	{
		public float Temperature;
		public bool UsesOutdoorTemperature;
	}

	public static class GenGrid
	{
		// The one map: the room of each cell; a cell with no room is a wall.
		public static readonly Dictionary<IntVec3, Room> Rooms = new Dictionary<IntVec3, Room>();

		public static bool Impassable(this IntVec3 c)
		{
			return c.GetRoom() == null;
		}

		public static Room GetRoom(this IntVec3 c)
		{
			Room room;
			Rooms.TryGetValue(c, out room);
			return room;
		}

		public static float GetTemperature(this IntVec3 c)
		{
			return c.GetRoom().Temperature;
		}
	}
}

namespace RimWorld
{
	public class CompPowerTrader
	{
		public float PowerOutput;
	}

	public class Building_PowerPlant : Building
	{
		protected CompPowerTrader powerComp = new CompPowerTrader();

		public override string GetInspectString()
		{
			return "Power output: " + powerComp.PowerOutput + " W";
		}
	}
}
