/*
 * Instantiates a random room prefab at this object's position and rotation once in Start, and
 * again each time genRoom is set true, recording the chosen index.
 */
using UnityEngine;

public class RoomGen : MonoBehaviour {
	
	public GameObject[] roomToGenerate;
	public bool genRoom = false;
	public int lastGeneratedRoom;
	
	// Use this for initialization
	void Start () {
		generateRoom();
	}
	
	// Update is called once per frame
	void Update () {
		if (genRoom == true){
			// Cleared first so that one request makes exactly one room.
			genRoom = false;
			generateRoom();
		}
	}
	
	
	void generateRoom(){
		int listNum = Random.Range(0, roomToGenerate.Length);
		Instantiate(roomToGenerate[listNum], transform.position, transform.rotation);
		SaveReferenceToPreviousRoom(listNum);
	}
	
	void SaveReferenceToPreviousRoom(int preRoom){
		lastGeneratedRoom = preRoom;
		Debug.Log(lastGeneratedRoom);
	}
	
}
