/*
 * Shared enumerations for rocket guidance, rocket models, turret firing modes, reloader states,
 * random-movement axis sets and texture colour schemes.
 */
using UnityEngine;

public enum RocketGuidanceTypes { Balistic, Homing };

public enum RocketTypes { RocketType1, RocketType2, RocketType3, RocketType4, RocketType5, RocketType6, RocketType7, RocketType8, RocketType9, RocketType10 }
public enum RocketTurretModes { SingleFire, VolleyFire }
				
public enum RocketReloaderStates { StartLoading, Loading, FinishedLoading, InActive }

public enum RandomMoveCoordinates { None, XY, XZ, YZ, XYZ }

public enum TextureColorSchemes { Normal, Hyper, LevelColors };
