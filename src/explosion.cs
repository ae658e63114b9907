/*
 * When the object collides with anything tagged terrain or Player, this spawns the smoke prefab at
 * its position and rotation and destroys the object. It ignores all other collisions.
 */
using UnityEngine;

public class explosion : MonoBehaviour {
		public GameObject smoke;

		void Start () {
			
		}
		
		void Update () {
			
		}
		void OnCollisionEnter2D(Collision2D collision)
		{
						if (collision.gameObject.tag == "terrain") 
						{
								Instantiate (smoke,transform.position,transform.rotation);
								Destroy (gameObject);
						}
				if (collision.gameObject.tag == "Player") 
				{
					Instantiate (smoke,transform.position,transform.rotation);
					Destroy (gameObject);
				}
			
		}
	}
