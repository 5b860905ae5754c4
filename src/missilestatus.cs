/*
 * Flight phases of a missile; firing sets a missile to launch.
 */
using UnityEngine;

public enum missilestatus {
	waiting,
	launch,
	transition,
	orbit,
	descent,
	impact,
	done
}
