/*
 * Moves a laser back and forth on a sine wave: the color transform's Y scale swings between bounds
 * taken from the start and end markers, and the beam is placed at the end of that scaled length
 * along one axis. With randomMove the speed drifts smoothly toward random targets. It pauses while
 * StaticScript.kurtynaActive is true.
 */
using UnityEngine;

public class laser : MonoBehaviour {
	public Transform beam;
	
	public Transform color;
	public Transform start;
	public Transform end;
	
	private float lewo;
	private float prawo;
	
	public float offset;
	public float speed = 1;
	
	public bool randomMove = false;
	public float randomSpeed = 10;
	private float target;
	private float speedRef;
	
	private float beamPosition;
	
	public bool pionowy;
	public bool pionowyWLewo;
	public bool upSideDown; 


	private float speedCopy;

	// Use this for initialization
	void Start () {
		lewo = start.transform.localPosition.x * 0.694478798f;
		prawo = end.transform.localPosition.x * 0.694478798f;
		
		// Keeps the inspector speed so random targets stay between 50% and 150% of it even after
		// speed drifts.
		speedCopy = speed;
	}
	
	void FixedUpdate () {
		if(!StaticScript.kurtynaActive){
	
					if(randomMove){
						// This window can cover several consecutive fixed steps, so the target may
						// be rerolled more than once per second.
						if(Time.timeSinceLevelLoad %1 <0.1f){
							target =	Random.Range(speedCopy*0.5f,speedCopy*1.5f);
						}
						speed = Mathf.SmoothDamp(speed, target , ref speedRef, randomSpeed);
					}
					
					// offset counts half-turns: offset 1 shifts the phase by π, so two lasers move
					// opposite; with offset 0.5 at time 0, alpha is 1 and the scale equals prawo.
					float alpha = (Mathf.Sin(Time.timeSinceLevelLoad*speed+ offset *Mathf.PI) + 1)/2;
					color.transform.localScale = new Vector3(color.transform.localScale.x, Mathf.Lerp(lewo, prawo, alpha), color.transform.localScale.z);
					
					if(pionowy == true){
						if(pionowyWLewo){
							// The scaled length is multiplied by this object's own scale on that
							// axis, so the beam stays at the segment's end when the laser is
							// resized.
							beamPosition = color.transform.position.y - color.transform.localScale.y * 1.439656857f * transform.localScale.y;
							beam.transform.position = new Vector2(beam.transform.position.x,  beamPosition);
						}else{
							beamPosition = color.transform.position.y + color.transform.localScale.y * 1.439656857f * transform.localScale.y;
							beam.transform.position = new Vector2(beam.transform.position.x,  beamPosition);
						}	
					}else{
						if(upSideDown){
							beamPosition = color.transform.position.x - color.transform.localScale.y * 1.439656857f * transform.localScale.x;
							beam.transform.position = new Vector2(beamPosition, beam.transform.position.y);
						}else{
							beamPosition = color.transform.position.x + color.transform.localScale.y * 1.439656857f * transform.localScale.x;
							beam.transform.position = new Vector2(beamPosition, beam.transform.position.y);
						}
					
					}
		}
	}
}
