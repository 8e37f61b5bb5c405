/*
 * Each frame, checks how much of the level named by levelName has streamed in. Once that reaches
 * 1, it waits two seconds in a coroutine and then loads the level. Mouse clicks are passed to
 * MovingControls.
 */
using System.Collections;
using UnityEngine;

public class Loading : MonoBehaviour
{
	public static string levelName = "Loading";
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private GUITexture menuScreenButtonStrip;
	private GUITexture downStrip;
	private float min;
	private float angle = 10f;
	private Vector2 deltaPivot = Vector2.zero;
	private Vector3 _homePos = new Vector3(0f, 0.9f, 6f);
	private Vector3 _backPos = new Vector3(0f, 0f, 5f);
	private Vector3 _moreGamesPos = new Vector3(0.865f, 0.91f, 10f);
	private Vector3 _continuePos = new Vector3(0.82f, 0f, 5f);
	private Vector3 _wheelPos = new Vector3(0.4f, 1.2f, 6f);
	public static int getLevelName;
	private void Start()
	{
	}

	private void Update()
	{
		// Grows by 100 per second, because it is scaled by frame time and so does not depend on
		// the frame rate.
		this.angle += 100f * Time.deltaTime;
		if (this.min <= Application.GetStreamProgressForLevel(Loading.levelName))
		{
			this.min += 1f;
		}
		// A streaming progress of exactly 1 means the level is fully available to load.
		if (Application.GetStreamProgressForLevel(Loading.levelName) == 1f)
		{
			base.StartCoroutine(this.wait());
		}
		if (Input.GetMouseButtonDown(0))
		{
			this.MovingControls(Input.mousePosition);
		}
	}

	private void MovingControls(Vector2 position)
	{
	}

	private void OnGUI()
	{
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = matrix;
	}

	private IEnumerator wait()
	{
		// The wait uses scaled game time, so Time.timeScale changes its real length.
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(Loading.levelName);
	}
}
