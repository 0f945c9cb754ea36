/*
 * A RimWorld power plant that, on each rare tick, reads the temperatures of the cells in front of
 * and behind it. It moves 5% of their difference from the hotter indoor room to the colder one,
 * then sets its power output from that difference. The inspect panel shows the last readings.
 */
using System;
using System.Text;
using RimWorld;
using Verse;

namespace RimworldThermoelectricGenerator
{
	public class Building_ThermoelectricGenerator : Building_PowerPlant
	{
		private float efficiency = 1f;

		private float totalLife;
		private float delta;
		private float frontTemperature;
		private float backTemperature;

		public override void TickRare()
		{
			var backCell = Position + IntVec3.South.RotatedBy(Rotation);
			var frontCell = Position + IntVec3.North.RotatedBy(Rotation);
			if (!GenGrid.Impassable(frontCell) && !GenGrid.Impassable(backCell))
			{
				frontTemperature = frontCell.GetTemperature();
				backTemperature = backCell.GetTemperature();
				delta = Math.Abs(frontTemperature - backTemperature);
				if (backCell.GetRoom().Temperature > frontCell.GetRoom().Temperature)
				{
					if (!backCell.GetRoom().UsesOutdoorTemperature)
					{
						backCell.GetRoom().Temperature -= delta * 0.05f;
					}
					if (!frontCell.GetRoom().UsesOutdoorTemperature)
					{
						frontCell.GetRoom().Temperature += delta * 0.05f;
					}
				}
				else
				{
					if (!frontCell.GetRoom().UsesOutdoorTemperature)
					{
						frontCell.GetRoom().Temperature -= delta * 0.05f;
					}
					if (!backCell.GetRoom().UsesOutdoorTemperature)
					{
						backCell.GetRoom().Temperature += delta * 0.05f;
					}
				}
			}

			if (delta >= 25)
			{
				// Efficiency drops by 0.2% per degree above 25; for example, a delta of 75 gives 1
				// - 50/100/5 = 0.9, and the 0.25 floor is reached at a delta of 400.
				efficiency = 1 - (delta - 25) / 100 / 5;
			}
			else
			{
				efficiency = 1;
			}
			if (efficiency <= 0.25f)
			{
				efficiency = 0.25f;
			}

			// For example, a delta of 75 gives 75 × 0.9 × 2 = 135.
			var newpower = (delta * efficiency) * 2;

			powerComp.PowerOutput = newpower;
			// Adds each rare tick's output value.
			totalLife += newpower;
		}

		public override string GetInspectString()
		{
			var stringBuilder = new StringBuilder();
			stringBuilder.Append(base.GetInspectString());
			stringBuilder.Append("\r\nLifetime Production: " + (int)totalLife + "W");
			stringBuilder.Append("\r\nEfficiency: " + (int)(efficiency * 100) + "%");
			stringBuilder.Append("\r\nDelta: " + delta + " (" + frontTemperature + "-" + backTemperature + ")");
			return stringBuilder.ToString();
		}
	}
}
