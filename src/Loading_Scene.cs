using UnityEngine;

public class Loading_Scene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
    void Update()
    {
        // Time.time counts from startup; the bar grows until 3s, then level 1 loads at 3.5s.
        if (Time.time >= 3.5f)
        {
            Application.LoadLevel(1);
        }
        else if (Time.time < 3.0f && Random.Range(1, 40) < 5)
        {
            Vector3 scale = transform.localScale;
            scale.x = Time.time / 3.0f;
            transform.localScale = scale;
        }
    }
}
