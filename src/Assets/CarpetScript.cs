/*
 * Halts every object that hits the carpet, and for objects whose name contains "Coin" also clears
 * rotation, finds the same-named entry in GameController's TokenList, parks the object at (100,
 * 100, 100) and passes that entry's index to ArcPointsCalculations.
 */
using UnityEngine;

public class CarpetScript : MonoBehaviour
{
    private GameObject temp;

    void OnCollisionEnter(Collision collision)
    {
        collision.gameObject.transform.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        if (collision.gameObject.name.Contains("Coin"))
        {
            collision.gameObject.transform.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            collision.gameObject.transform.eulerAngles = new Vector3(0,0,0);
            // Matching is by name only, and the break means only the first same-named token in the
            // list is handled.
            for (var i = 0; i < GameController.Instance.TokenList.Count; i++)
            {
                if (collision.gameObject.name == GameController.Instance.TokenList[i].gameObject.name)
                {
                    collision.gameObject.transform.position = new Vector3(100, 100, 100);
                    GameController.Instance.ArcPointsCalculations(i, -1, -1);
                    break;
                }
            }
        }
    }
}
