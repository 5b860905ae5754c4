/*
 * Fade modes: in, out or both, each optionally after a collision.
 */
using UnityEngine;

public enum FadeInOutStatus {
	In,
	Out,
	InOut,
	In_OutAfterCollision,
	InAfterCollision,
	OutAfterCollision,
	InOutAfterCollision
}
