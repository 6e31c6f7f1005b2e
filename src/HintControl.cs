using UnityEngine;

public class HintControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A left click on this object asks for a hint and passes its name as the hint to give.
	/// </summary>
	void OnMouseOver()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			GlobalVariables.hint = true;
			GlobalVariables.hintName = this.gameObject.name;

		}
	}
}
