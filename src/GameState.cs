/*
 * Names four game phases: Ready, Play, High and End.
 */
using UnityEngine;

public enum GameState{
	Ready,Play,High,End
}
