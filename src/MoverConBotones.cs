/*
 * Moves the ship vertically toward touches. Each touch that begins or moves is projected into the
 * world at the ship's depth. If it lands at or left of the ship and inside the play band, the ship
 * steps toward that y.
 */
using UnityEngine;

public class MoverConBotones : MonoBehaviour {
    float speed;
    float tilt;
    float mitadScreenY;
    float posicionscreenX;
    private Rigidbody rb;
    public GameObject nave;

    DisparoPlayer disparoController;
    int contar = 0;
    float rotation = 0;

    void Start()
    {
        speed = 12f;
        tilt = 5f;
        mitadScreenY = Screen.height / 2f;
        posicionscreenX = Screen.width / 6f;
        rb = GetComponent<Rigidbody>();
        GameObject disparo = GameObject.FindGameObjectWithTag("GameController");

        if(disparo != null)
        {
        	disparoController = disparo.GetComponent<DisparoPlayer>();
        }
    }

    void FixedUpdate()
    {
        if (Input.touchCount == 0)
        {
            return;
        }

    	Touch[] touch = Input.touches;
		for (var i = 0; i < Input.touchCount; i++)
        {
        	Vector3 touchPosition = Input.GetTouch(i).position;
        	
	        if(touch[i].phase == TouchPhase.Began || touch[i].phase == TouchPhase.Moved )
	        {

	             float distance_to_screen = Camera.main.WorldToScreenPoint(nave.transform.position).z;


	             Vector3 pos_move = Camera.main.ScreenToWorldPoint(new Vector3(touchPosition.x, touchPosition.y, distance_to_screen));

	             // Only y strictly between -5 and 4 is accepted, and the x test uses the ship's
	             // local position.
	             if(pos_move.x <= nave.transform.localPosition.x && pos_move.y < 4 && pos_move.y > -5)
	             {

		             float speedMovement = speed * Time.fixedDeltaTime;

		             Vector3 toMove = new Vector3( nave.transform.position.x,
		                     pos_move.y,
		                   nave.transform.position.z
		                   );
		             // The ship moves at most 12 units per second per touch, so two qualifying
		             // touches in one step both move it.
		             nave.transform.position = Vector3.MoveTowards(nave.transform.position, toMove ,speedMovement);
		         }

		     }

        }

    }
}
