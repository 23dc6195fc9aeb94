using UnityEngine;

public class FPS : MonoBehaviour 
{
    [SerializeField] private UILabel _label;

    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Instantaneous rate from one frame, e.g. deltaTime 0.016 gives 62.5.
        float fps = 1.0f / Time.deltaTime;

        // "0." format rounds to a whole number, so 62.5 shows as "FPS : 63".
        _label.text = string.Format("FPS : {0:0.}", fps);
	}
}
