using UnityEngine;

/// <summary>
/// Reports the player's progress to the game portal's page that hosts the web build.
/// </summary>
[System.Serializable]
public class KongregateAPI : MonoBehaviour
{
	/// <summary>
	/// Submits the "GameCompleted" statistic when the player escapes.
	/// </summary>
	public static void win()
	{
		Application.ExternalCall("kongregate.stats.submit", "GameCompleted", 1);
	}
}
