/*
 * Pig that falls like the other animals; tapping it spawns three bacon copies at its position,
 * then hides the pig and scores a point.
 */
using System.Collections.Generic;
using UnityEngine;

public class PigBehaviour : AnimalsBehaviour {

    public GameObject Bacon;
    private List<GameObject> _bacons;

    private void InstantiateBacons()
    {
        // A new list is made on each tap, so earlier bacon pieces are no longer referenced here.
        _bacons = new List<GameObject>();
        _bacons.Add(Instantiate(Bacon) as GameObject);
        _bacons.Add(Instantiate(Bacon) as GameObject);
        _bacons.Add(Instantiate(Bacon) as GameObject);

        foreach(GameObject bacon in _bacons)
        {
            bacon.transform.position = transform.position;
            bacon.SetActive(true);
        }

        // Two pieces get a sideways push, one left and one right, plus a downward push; the third
        // gets no added force.
        _bacons[0].rigidbody.AddForce(Vector3.left * 40);
        _bacons[0].rigidbody.AddForce(Vector3.down * 20);

        _bacons[1].rigidbody.AddForce(Vector3.right * 40);
        _bacons[1].rigidbody.AddForce(Vector3.down * 20);
    }

	#region implemented abstract members of AnimalsBehaviour

    public override void DownBehaviour()
    {
        transform.position += new Vector3(0, (DropRate - DropRateHandler) * Time.deltaTime, 0);
    }

    public override void OnTouch()
    {
        InstantiateBacons();
        gameObject.SetActive(false);
        MainGame.Points++;
    }

	#endregion
}
