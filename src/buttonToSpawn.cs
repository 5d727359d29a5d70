using UnityEngine;


public class buttonToSpawn : MonoBehaviour {
	
	public GameObject blockTest;
	
	// Use this for initialization
	void Start () {
	
}
	
	// Update is called once per frame
	void Update () {

}
	
	public void onButtonClick(){
		spawnBlock();
		Debug.Log ("Clicked Button");
	}
	
	void spawnBlock(){
		
		// Mouse position is in screen pixels and is used directly as world x and y at depth 0.
		Instantiate(blockTest, new Vector3(Input.mousePosition.x, Input.mousePosition.y,0), transform.rotation);
	}
}
