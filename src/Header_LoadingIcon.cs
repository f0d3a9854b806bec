/*
 * Shows and spins its sprite only while the Main component on the Anchor object reports loading,
 * and hides the sprite otherwise.
 */
using UnityEngine;

public class Header_LoadingIcon : MonoBehaviour {

	float mAngle,mRotationSpeed;
	UISprite sprite;
	// Use this for initialization
	void Start () {
		mAngle = 0;
		mRotationSpeed = 1;
		sprite = GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
        if(GameObject.Find("Anchor").GetComponent<Main>().IsLoading()){
            sprite.gameObject.active = true;

            mAngle += mRotationSpeed * Time.deltaTime;
		    // Rotate adds to the current rotation, and mAngle keeps growing while loading lasts,
		    // so the spin speeds up over time.
		    sprite.gameObject.transform.Rotate(0, 0, mAngle);
        }else
            sprite.gameObject.active = false;
	}

	void FixedUpdate(){
	}
}
