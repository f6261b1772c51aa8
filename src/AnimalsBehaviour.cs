/*
 * Shared base for falling animals: while Game.GameState is Running, each frame ticks a speed-up
 * timer, lets the subclass move the animal down, checks the lower limit and a first-touch tap,
 * then shifts it sideways by device tilt. Passing below y -6 hides the animal and costs a life. A
 * tap on its collider calls the subclass OnTouch.
 */
using UnityEngine;

public abstract class AnimalsBehaviour : MonoBehaviour 
{
		private GameObject _animal;
		private float _currentRate;
		/// <summary>
		/// Static, so every animal reads and raises the same speed-up value, and NewGame resets it
		/// to 0.
		/// </summary>
		private static float _dropRateHandler;
		public float DropRate;
		public float AcelerometerInfluence;
		public float SpeedUpRate;
	
		public static float DropRateHandler
		{
			get{ return _dropRateHandler; }
			set{ _dropRateHandler = value;}
		}
	
	
		// Use this for initialization
		void Start () 
		{
		
		}
	
		// Update is called once per frame
		void Update () 
		{	
			if (Game.GameState == Game.State.Running)
			{
				_currentRate += Time.deltaTime;

				if (_currentRate >= SpeedUpRate)
				{
					_currentRate = 0;
					// Each instance adds 0.5 when its own timer fills, so the shared speed-up
					// grows faster when more animals are active.
					DropRateHandler += 0.5f;
                }
		
                DownBehaviour();
				VerifyBounds();
				VerifyTouch();
				
				float accelerometer = Input.acceleration.x * Time.deltaTime * AcelerometerInfluence;
				
				transform.Translate(accelerometer, 0, 0);
				
				// Keeps tilt from pushing the animal past x -2.5 or 2.5.
				transform.position = new Vector3(Mathf.Clamp(transform.position.x, -2.5f, 2.5f), transform.position.y, transform.position.z);
			}
		}

		private void VerifyBounds()
		{
			if (transform.position.y < -6)
			{
				gameObject.SetActive(false);
				MainGame.Life--;
			}
			
		}
	
		private void VerifyTouch()
		{
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) 
			{
				var ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit,10)) 
				{
					if (hit.collider.gameObject == gameObject)
						OnTouch();
				}
			}
		}
	
		public abstract void DownBehaviour();
		public abstract void OnTouch();
}
