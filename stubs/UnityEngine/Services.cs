// Stand-in of UnityEngine.SceneManagement (loads the scenes the host registered), and of the
// namespaces UnityEngine.SocialPlatforms and UnityEngine.Scripting, which the scripts name only.
// Also of UnityEngine.Advertisements (ads): IsReady answers from a setting, no ad is shown.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Loads the scene at the end of the frame, as Unity does.</summary>
		public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
	}
}

namespace UnityEngine.SocialPlatforms { internal static class Namespace { } }
namespace UnityEngine.Scripting { internal static class Namespace { } }

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		/// <summary>The stand-in's setting: whether an ad is ready (ready unless set otherwise).</summary>
		public static bool ready = true;
		public static bool IsReady() => ready;
	}
}
