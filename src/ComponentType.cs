/*
 * Declares module fittings as empty subclasses of one base, so each fitting differs from the
 * others only by its class, and the name BaseType reports comes from that class.
 */
namespace Planetbase
{
	/// <summary>
	/// A module fitting; each one is a class of its own, listed in ComponentTypeList.
	/// </summary>
	public class ComponentType : BaseType
	{
	}

	/// <summary>
	/// A fitting's name is its class name, so renaming a class here changes what a case-insensitive
	/// name lookup matches.
	/// </summary>
	public class MaizePad : ComponentType {}
	public class WheatPad : ComponentType {}
	public class RicePad : ComponentType {}
	public class PeaPad : ComponentType {}
	public class PotatoPad : ComponentType {}
	public class OnionPad : ComponentType {}
	public class LettucePad : ComponentType {}
	public class TomatoPad : ComponentType {}
	public class MushroomPad : ComponentType {}
	public class RadishPad : ComponentType {}
	public class MedicinalPad : ComponentType {}
	/// <summary>
	/// GmTomatoPad contains TomatoPad and GmOnionPad contains OnionPad, so a search by name
	/// fragment can land on either one, depending on which comes first.
	/// </summary>
	public class GmTomatoPad : ComponentType {}
	public class GmOnionPad : ComponentType {}
	public class Bed : ComponentType {}
	public class SickBayBed : ComponentType {}
	public class Bunk : ComponentType {}
	public class Bench : ComponentType {}
	public class VideoScreen : ComponentType {}
	public class Treadmill : ComponentType {}
	public class ExerciseBar : ComponentType {}
	public class DrinkingFountain : ComponentType {}
	public class Workbench : ComponentType {}
	public class TissueSynthesizer : ComponentType {}
	public class MetalProcessor : ComponentType {}
	public class BioplasticProcessor : ComponentType {}
	public class MealMaker : ComponentType {}
	/// <summary>
	/// TableSmall, BarTable and BarTableNoChairs all contain Table, and SickBayBed contains Bed, so
	/// the shorter fragment alone can match several fittings.
	/// </summary>
	public class Table : ComponentType {}
	public class TableSmall : ComponentType {}
	public class BarTable : ComponentType {}
	public class BarTableNoChairs : ComponentType {}
	public class DrinksMachine : ComponentType {}
	public class BotAutoRepair : ComponentType {}
	public class BotWorkshop : ComponentType {}
	public class SparesWorkshop : ComponentType {}
	public class ArmsWorkshop : ComponentType {}
	public class SemiconductorFoundry : ComponentType {}
	public class DecorativePlant : ComponentType {}
	public class PineTree : ComponentType {}
	public class OakTree : ComponentType {}
	public class SecurityConsole : ComponentType {}
	public class RadioConsole : ComponentType {}
	public class TelescopeConsole : ComponentType {}
	public class Armory : ComponentType {}
}
