/*
 * Stores the first contact point of each striker collision with this object in
 * GameController.StrikerVelocityControl.
 */
using UnityEngine;

public class OuterBoardScript : MonoBehaviour
{

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.name== "Striker")
        {
            ContactPoint collisionPoint = collision.contacts[0];
            GameController.Instance.StrikerVelocityControl = collisionPoint.point;
        }
    }

}
