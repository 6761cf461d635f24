/// <summary>
/// What ended a game; one for each SBTotalDeathsBy statistic.
/// </summary>
public enum WaysToDie { Butcher, TRex, ElectricFence, Grill, Grinder, MeatFactory, RoadKill, Tornado }
