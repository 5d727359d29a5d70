using UnityEngine;

public class GridCreation : MonoBehaviour {
	
	public Transform cellPrefab;
	public Transform bgTile1;
	public Transform bgTile2;
	public Vector3 Size;

	// Use this for initialization
	void Start () {
		
		CreateGrid ();
		CreateBackgroundGrid ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void CreateGrid() {
		// One cell per integer x,y from 0 to Size.x-1 and Size.y-1, all at depth Size.z.
		for (int h = 0; h < Size.x; h++) { //Row
			for (int v = 0; v < Size.y; v++){ //grid of each cube in width
				
				Object C = Instantiate(cellPrefab, new Vector3(h, v, Size.z), Quaternion.identity);
				
				C.name = (""+h+v+Size.z);
			}
		}
	}
	
	void CreateBackgroundGrid() {
		for (int h = 0; h < Size.x; h++) { //Row
			for (int v = 0; v < Size.y; v++){ //grid of each cube in width
				// Integer Range(0, 2) yields 0 or 1, so each tile has even odds.
				int listNum = Random.Range(0, 2);
				Object C;
				
				if (listNum == 0){
				// Background tiles sit at depth 0 whatever Size.z is.
				C = Instantiate(bgTile1, new Vector3(h, v, 0), Quaternion.identity);	
				} else {
				C = Instantiate(bgTile2, new Vector3(h, v, 0), Quaternion.identity);
				}
				
				C.name = "BG"+h+v+Size.z;
			}
		}
	}
}
