// Stand-in for the iTween asset's iTweenPath (not the asset itself): a named path of nodes in the scene,
// which iTween.MoveTo follows when it is handed as "path".
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public Vector3[] nodes = new Vector3[0];

	static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	void Awake()
	{
		paths[pathName] = this;
	}

	/// <summary>The nodes of the path of that name in the loaded scene, else null.</summary>
	public static Vector3[] GetPath(string requestedName) =>
		paths.TryGetValue(requestedName, out iTweenPath path) && path != null ? path.nodes : null;
}
