/*
 * Works as a screen-space button. Every frame it tests the mouse against a rectangle built from
 * the sprite's bounds. A press inside raises the parameterless event, and a release inside raises
 * the other event with nameOfParent.
 */
using UnityEngine;

public class Dialogbtn : MonoBehaviour {
	tk2dSprite sprite ;
	public  int nameOfParent;
	public Sprite texture1;
	public Sprite texture2;
	public event System.Action<int> TouchDown_Click_Event_with_int_params;
	public event System.Action TouchDown_Click_Event;
	
	GameObject obj ;
	MeshRenderer render;
	private iTween.EaseType easeType;
	// Use this for initialization
	void Start () {
		sprite =  this.gameObject.GetComponent<tk2dSprite>();
 	}
	
	// Update is called once per frame
	void Update () {

		
	  // Flips y so the point uses the same top-left origin as the rectangle from createRect.
	  Vector2 mousePt = new Vector2(Input.mousePosition.x,Screen.height-Input.mousePosition.y);

			if(Input.GetMouseButtonDown(0)){

				if(createRect().Contains(mousePt) && TouchDown_Click_Event!=null){
	           TouchDown_Click_Event();

				}
			 }
	  else if(Input.GetMouseButtonUp(0)){
		if( createRect().Contains(mousePt)  && TouchDown_Click_Event_with_int_params != null){
	           TouchDown_Click_Event_with_int_params(nameOfParent);
		}

			}
	
}

    Rect createRect()
    {
        // Centres a rectangle on the object's screen position. Its size is the sprite bounds times
        // 100, passed through Utils.getX and Utils.getY, with y measured from the top of the
        // screen.
        return new Rect(Camera.main.WorldToScreenPoint(transform.position).x - Utils.getX(sprite.GetBounds().size.x*100f) / 2, Screen.height - Camera.main.WorldToScreenPoint(transform.position).y - Utils.getY(sprite.GetBounds().size.y*100f) / 2, Utils.getX(sprite.GetBounds().size.x*100f), Utils.getY(sprite.GetBounds().size.y*100f));
    }


}
