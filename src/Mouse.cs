using UnityEngine;

/// <summary>
/// Attach this to a camera. It drags the object under the pointer and rotates it a quarter turn on
/// a double click.
/// </summary>
public class Mouse : MonoBehaviour {
	
	float doubleClickStart = 0;
	
	float doubleClickLapseTime = 0.3f;
	
	RaycastHit rayHit ;
	
	GameObject collideObj;
	
	float distance ;
	
	Vector3 posObj ;
	
	// Use this for initialization
	void Start () {
		
	}
	
	bool lockObj = false ;
	
	// Update is called once per frame
	void  Update (){
		CheckDoubleClick();
		
		if( Input.GetMouseButton(0) ){
			// The camera shortcut property needs a Camera on this same object.
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			bool doesCollide = Physics.Raycast(ray.origin, ray.direction, out rayHit);
			
			// The hit object and its depth are grabbed only at the first frame of a press, so the
			// same piece is held until release; a press that begins over nothing holds nothing.
			if( !lockObj ) {
				collideObj = doesCollide ? rayHit.collider.gameObject : null ;
				distance = rayHit.distance ;
			}
			lockObj = true ;
			// The piece follows the ray at its original hit distance and keeps its own z.
			posObj = ray.origin + distance * ray.direction ;
			
			if( collideObj != null )
				collideObj.transform.position = new Vector3(posObj.x , posObj.y , collideObj.transform.position.z);
		}else{
			lockObj = false ;
		}
		
	}
	
	void CheckDoubleClick(){
		
		if(Input.GetMouseButtonUp(0)){
			// A second release within 0.3 seconds counts as a double click.
			if( Time.time - doubleClickStart < doubleClickLapseTime ){
				this.OnDoubleClick(  );
				
				// Setting -1 means a third quick release starts a new pair rather than firing
				// again.
				doubleClickStart = -1.0f;
			}else{
				doubleClickStart = Time.time;
			}
		}
		
	}
	
	void OnDoubleClick(){
		// It rotates the object that the last press picked, if any.
		if( collideObj != null )
			collideObj.transform.Rotate( new Vector3(0,0,90));
		
	}
}
