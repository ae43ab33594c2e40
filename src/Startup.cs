/*
 * Runs a loading screen: it waits one second, then loads the scene at build index 1 asynchronously
 * and copies the load progress into the fill image each frame, while Update scrolls the stripe
 * texture sideways.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class Startup : MonoBehaviour
{
	public Image fill;
	public RawImage stripes;
	public float stripeScrollSpeed = 1f;
	
	void Awake () 
	{
		fill.fillAmount = 0f;
		StartCoroutine( LoadScene());
	}

	private void Update()
	{
		stripes.uvRect = new Rect(stripes.uvRect.x + stripeScrollSpeed * Time.deltaTime, 0f, stripes.uvRect.width, 1f);
	}
	
	IEnumerator LoadScene () 
	{
		yield return new WaitForSeconds(1f);
		AsyncOperation op = SceneManager.LoadSceneAsync(1);
		while(!op.isDone)
		{
			fill.fillAmount = op.progress;
			yield return 0;
		}
	}	
}
