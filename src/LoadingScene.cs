using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen, build index 0: after a short pause it opens build index SceneNumber + 1.
/// </summary>
public class LoadingScene : MonoBehaviour
{
	public static int SceneNumber;

	IEnumerator Start ()
	{
		yield return new WaitForSeconds (1.5f);
		SceneManager.LoadScene (SceneNumber + 1);
	}
}
