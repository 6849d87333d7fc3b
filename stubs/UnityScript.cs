// Stand-in for the UnityScript runtime's namespace UnityScript.Lang: the game's scripts only name it
// in a using directive, so it holds nothing of its own.
namespace UnityScript.Lang
{
	internal static class Extensions
	{
	}
}
