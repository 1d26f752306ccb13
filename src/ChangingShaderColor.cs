/*
 * Sets the color of the material in sha by checking whether this object's parent or root is named
 * Jeep1 (white) or Jeep4 (a fixed Color32).
 */
using UnityEngine;

public class ChangingShaderColor : MonoBehaviour 
{
	public Material sha;
	private bool Once = true;
	// Use this for initialization
	void Start () 
	{
		// Start goes by the root object's name, while Update goes by the direct parent's name.
		if(transform.root.gameObject.name == "Jeep1")
		{
			sha.color = Color.white;
		}
		else if(transform.root.gameObject.name == "Jeep4")
		{
			sha.color = new Color32(83, 83, 161, 1);
		}
	}
	// Update is called once per frame
	void Update () 
	{
		// Outside the CarSelection scene, the component disables itself right after its first
		// correction. In CarSelection it keeps checking every frame.
		if(Application.loadedLevelName != "CarSelection")
		{
			if(Once)
			{
				if(transform.parent.gameObject.name == "Jeep1")
				{
					if(sha.color != Color.white)
					{
						sha.color = Color.white;
						GetComponent<ChangingShaderColor>().enabled = false;
					}
				}
				else if(transform.parent.gameObject.name == "Jeep4")
				{
					if(sha.color != new Color32(83, 82, 161, 1))
					{
						sha.color = new Color32(83, 83, 161, 1);
						GetComponent<ChangingShaderColor>().enabled = false;
					}
				}
			}
		}
		else
		{
			
			if(transform.parent.gameObject.name == "Jeep1")
			{
				if(sha.color != Color.white)
				{
					sha.color = Color.white;
				}
			}
			else if(transform.parent.gameObject.name == "Jeep4")
			{
				if(sha.color != new Color32(83, 82, 161, 1))
				{
					sha.color = new Color32(83, 83, 161, 1);
				}
			}
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.GetComponent<PathFollow> () != null)
		{
		}
	}
}
