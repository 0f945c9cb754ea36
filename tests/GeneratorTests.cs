/*
 * Each test sets the temperatures of the rooms North (front) and South (back) of the generator,
 * calls TickRare, then checks both rooms and the inspect string. The room map is static and shared
 * by all tests.
 */
using Verse;
using Xunit;

namespace RimworldThermoelectricGenerator.Tests
{
	public class GeneratorTests
	{
		private readonly Room front = new Room();
		private readonly Room back = new Room();
		private readonly Building_ThermoelectricGenerator building = new Building_ThermoelectricGenerator();

		/// <summary>
		/// xUnit makes a fresh instance for each test, so re-adding both rooms here undoes the
		/// removal in the blocked-side test.
		/// </summary>
		public GeneratorTests()
		{
			GenGrid.Rooms[IntVec3.North] = front;
			GenGrid.Rooms[IntVec3.South] = back;
		}

		[Fact]
		public void PowerComesFromTheDifferenceOfTheTwoSides()
		{
			front.Temperature = 10;
			building.TickRare();
			// 20 W is twice the 10-degree gap.
			Assert.StartsWith("Power output: 20 W", building.GetInspectString());
		}

		[Theory]
		[InlineData(30, 0, false, 28.5f, 1.5f)]
		[InlineData(0, 30, false, 1.5f, 28.5f)]
		[InlineData(30, 0, true, 28.5f, 0)]
		[InlineData(0, 30, true, 1.5f, 30)]
		public void HeatMovesFromTheWarmerRoomToTheColderOneLeavingOutdoorsAlone(float frontTemperature, float backTemperature, bool backOutdoor, float frontAfter, float backAfter)
		{
			front.Temperature = frontTemperature;
			back.Temperature = backTemperature;
			back.UsesOutdoorTemperature = backOutdoor;
			building.TickRare();
			Assert.Equal(frontAfter, front.Temperature);
			Assert.Equal(backAfter, back.Temperature);
		}

		[Fact]
		public void InspectStringShowsLifetimeProductionEfficiencyAndDelta()
		{
			front.Temperature = 10;
			building.TickRare();
			building.TickRare();
			// The first tick gives 20 W and leaves 9.5 and 0.5. The second gives 18 W from the
			// 9-degree gap, so lifetime is 20 + 18 = 38.
			Assert.Equal("Power output: 18 W\r\nLifetime Production: 38W\r\nEfficiency: 100%\r\nDelta: 9 (9.5-0.5)", building.GetInspectString());
		}

		[Theory]
		[InlineData(75, "Efficiency: 90%")]
		[InlineData(1000, "Efficiency: 25%")]
		public void EfficiencyFallsAbove25DegreesToAFloorOfAQuarter(float frontTemperature, string efficiency)
		{
			front.Temperature = frontTemperature;
			building.TickRare();
			Assert.Contains(efficiency, building.GetInspectString());
		}

		[Fact]
		public void BlockedSideMovesNoHeatAndRepeatsThePreviousReading()
		{
			front.Temperature = 10;
			building.TickRare();
			GenGrid.Rooms.Remove(IntVec3.South);
			building.TickRare();
			// With the back cell a wall, the expected reading repeats the first tick's 20 W,
			// making 40.
			Assert.Equal(9.5f, front.Temperature);
			Assert.Equal("Power output: 20 W\r\nLifetime Production: 40W\r\nEfficiency: 100%\r\nDelta: 10 (10-0)", building.GetInspectString());
		}
	}
}
