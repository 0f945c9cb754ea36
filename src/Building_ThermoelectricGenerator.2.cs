/*
 * Each rare tick, sets power output from the temperature gap between the cells in front of and
 * behind the generator, and moves their rooms' temperatures toward each other.
 */
namespace RimworldThermoelectricGenerator
{
	using System;
	using RimWorld;
	using Verse;

	public class Building_ThermoelectricGenerator : Building_PowerPlant
	{
		public override void TickRare()
		{
			IntVec3 backCell = Position + IntVec3.South.RotatedBy(Rotation);
			IntVec3 frontCell = Position + IntVec3.North.RotatedBy(Rotation);
			// Output stays zero when either cell is impassable.
			float powerOutput = 0f;
			if (!frontCell.Impassable() && !backCell.Impassable())
			{
				float frontTemperature = frontCell.GetTemperature();
				float backTemperature = backCell.GetTemperature();
				// Cells at 30 and 10 degrees give 20 * 10 = 200.
				powerOutput = Math.Abs(frontTemperature - backTemperature) * 10f;
				// Compares rooms, not cells; the warmer room loses 0.01 and the colder gains 0.01
				// per call.
				if (backCell.GetRoom().Temperature > frontCell.GetRoom().Temperature)
				{
					Room warmerRoom = backCell.GetRoom();
					warmerRoom.Temperature = warmerRoom.Temperature - 0.01f;
					Room colderRoom = frontCell.GetRoom();
					colderRoom.Temperature = colderRoom.Temperature + 0.01f;
				}
				else
				{
					Room warmerRoom = frontCell.GetRoom();
					warmerRoom.Temperature = warmerRoom.Temperature - 0.01f;
					Room colderRoom = backCell.GetRoom();
					colderRoom.Temperature = colderRoom.Temperature + 0.01f;
				}
			}
			powerComp.PowerOutput = powerOutput;
		}

		public Building_ThermoelectricGenerator () { }
	}
}
