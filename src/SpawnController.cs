/*
 * Object-pool spawner: Start creates MaxSpawnAnimals inactive copies of the prefab. Every
 * RateSpawn seconds, Update reactivates the first inactive copy at a random x between MinWidth and
 * MaxWidth, at the spawner's height. Animals hidden after a tap or a miss rejoin the pool this
 * way.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpawnController : MonoBehaviour 
{
	public GameObject AnimalPrefab;
	public int MaxSpawnAnimals;
	public float MinWidth;
	public float MaxWidth;
	public double RateSpawn;
	private double _currentRateSpawn;
	private List<GameObject> _animals;
    // Use this for initialization
    void Start () 
	{
		_animals = new List<GameObject>();
		
		AddAnimal(AnimalPrefab, MaxSpawnAnimals);
	}
	
    // Update is called once per frame
    void Update () 
	{
		
        if (_currentRateSpawn >= RateSpawn)
        {
            Spawn();
            _currentRateSpawn = 0;
        }
        _currentRateSpawn += Time.deltaTime;
	}
	
	private void Spawn()
	{
		foreach (GameObject animal in _animals)
		{
			if (!animal.activeSelf)
			{
				animal.transform.position = new Vector3(Random.Range(MinWidth, MaxWidth), transform.position.y, transform.position.z);
				animal.SetActive(true);
				// Stops after one, so at most one animal appears per interval, and none appears if
				// all are active.
				break;
			}
		}
	}
	
	private void AddAnimal(GameObject animal, int quantity)
	{
		for (int i = 0; i < quantity; i++)
		{
			var gameObj = Instantiate(animal) as GameObject;
			
			gameObj.SetActive(false);
			
			_animals.Add(Instantiate(gameObj) as GameObject);
        }
    }
}
