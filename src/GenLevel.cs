using UnityEngine;

public class GenLevel : MonoBehaviour {
	
	public bool generateOnStart = true;
	public GameObject[] Rooms;
	
	
	// Use this for initialization
	void Start () {
		if (generateOnStart == true){
			GenNumber();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Spawns one random room from Rooms at this object's position and rotation.
	/// </summary>
	void GenNumber(){
		//pick random list number
		//pass list number to CreateRoom
		//User the list number to generate room with Create Room method
		
		int listNumber = Random.Range(0, Rooms.Length);
		// The maximum is excluded, so the index stays valid; an empty Rooms array fails in
		// CreateRoom.
		CreateRoom(listNumber);
	}
	
	void CreateRoom(int randomNum){
		Instantiate(Rooms[randomNum], transform.position, transform.rotation);
		Debug.Log("Generated:" + randomNum);
		//Give the new room position of current transform.position
		//spawn new room from Rooms array with [randNum] list value
		// use transform.rotation for new room
		
		
		
	}
}
