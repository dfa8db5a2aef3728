/*
 * Declares a three-value axis enum and a seven-state touch-control enum, each with explicit
 * integer values.
 */
using UnityEngine;

public enum ConstraintAxis {
X = 0,
Y = 1,
Z = 2,
}

public enum ControlState {
WaitingForFirstTouch = 0,
WaitingForSecondTouch = 1,
MovingCharacter = 2,
WaitingForMovement = 3,
ZoomingCamera = 4,
RotatingCamera = 5,
WaitingForNoFingers = 6,
}
