using UnityEngine;

/// <summary>
/// Shares the state delegate's code space with 1001, 1002 and CharacterState values.
/// </summary>
public class StateType {
	// ShamanCharacter State Codes (GameManager.ShamanCharacterStateEvent)
	public const int ShamanChangeDone = 301;	// Character Camera Position Setting
	public const int BubbleStart = 901;			// Bubble Mode Start
	public const int BubbleEnd = 902;			// Bubble Mode End
	public const int ShamanDead = 10001;		// Game Over
}
