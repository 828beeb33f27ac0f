/*
 * Serializable enum of five states, numbered in declaration order from Idle 0 to Jumping 4.
 */
using System;

[Serializable()]
public enum CharacterState {
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping,
}
