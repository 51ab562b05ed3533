/*
 * Serializable enum of touch-input states: waiting, moving the character, zooming or rotating the
 * camera.
 */
using System;

[Serializable()]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers,
}
