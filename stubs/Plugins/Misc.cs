// Stand-ins of small asset-store parts: the scene loader (bl_SceneLoaderUtils), the lives counter
// (ExaGames.Common.LivesManager), the waypoint walker (AgentSpawner), the Beautify image effect and
// Mesh Baker's ShaderTextureProperty.
using UnityEngine;
using UnityEngine.SceneManagement;

public class bl_SceneLoader
{
	public void LoadLevel(string scene) => SceneManager.LoadScene(scene);
}

public static class bl_SceneLoaderUtils
{
	public static bl_SceneLoader GetLoader { get; } = new bl_SceneLoader();
}

namespace ExaGames.Common
{
	public class LivesManager : MonoBehaviour
	{
		public int lives;
		public void informLivesChanged() => Debug.Log("LIVES " + lives);
	}
}

public class WaypointManager : MonoBehaviour
{
	/// <summary>The objects walking along the waypoints.</summary>
	public GameObject[] objectToMove = new GameObject[0];
}

public class AgentSpawner : MonoBehaviour
{
	public WaypointManager m_waypointManager;
}

namespace BeautifyEffect
{
	public class Beautify : MonoBehaviour
	{
		public static Beautify instance;
		public bool bloom;
		void Awake() { instance = this; }
	}
}

namespace DigitalOpus.MB.Core
{
	public class ShaderTextureProperty { }
}
