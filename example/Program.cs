using System;
using System.Xml.Linq;
using Verse;

// Does the game's part: lays out the cells in front of and behind the building, creates it from its def and ticks it.
Place(IntVec3.North, args[0]);
Place(IntVec3.South, args[1]);
var thingClass = XDocument.Load("Defs/ThingDefs/ThermoelectricGenerator.xml").Root.Element("ThingDef").Element("thingClass").Value;
var building = (Thing)Activator.CreateInstance(Type.GetType(thingClass + ", ThermoelectricGenerator", true));
var ticks = args.Length > 2 ? int.Parse(args[2]) : 1;
for (var i = 0; i < ticks; i++)
{
	building.TickRare();
	Console.WriteLine(building.GetInspectString());
}

static void Place(IntVec3 cell, string side)
{
	if (side != "wall")
	{
		var outdoor = side.StartsWith("out:");
		GenGrid.Rooms[cell] = new Room { UsesOutdoorTemperature = outdoor, Temperature = float.Parse(outdoor ? side.Substring(4) : side) };
	}
}
