using UnityEngine;

public class levelSelectScript : MonoBehaviour {

	/// <summary>
	/// Static, so the chosen level outlives scene loads. It reads 0 until setLevel is called.
	/// </summary>
	static int nextLevel;	

	// Use this for initialization
	void Start () 
	{

	}

	public static void setLevel(int i)
	{
		nextLevel = i;
	}

	public static int getLevel()
	{
		return nextLevel;
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
